/*
 * Drives publishing one item without its media. Login comes through the settable LoginViewModel
 * and LoginSettings, the destination through UploadDestinationViewModel, and the running job is
 * followed through PublishingJobViewModel. InitPresenterContext supplies the session context, and
 * Activate switches IsActive.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using Renmevik.Model.Session;
using Renmevik.ViewModel.Session;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// Publishes one item, without its media, to the destination picked in UploadDestinationViewModel.
	/// </summary>
	public interface IMedialessPublisherViewModel : INotifyPropertyChanged, IDisposable
	{
		ICommand PublishDocumentCommand { get; }
		ILoginViewModel LoginViewModel { get; set; }
		ILoginSettings LoginSettings { get; set; }
		IPublishingJobViewModel PublishingJobViewModel { get; }
		IUploadDestinationViewModel UploadDestinationViewModel { get; }
		void InitPresenterContext(ISessionContext sessionContext);
		bool IsActive { get; }
		void Activate(bool activate);
	}
}
