using System;
using System.Collections.Generic;
using System.Windows.Input;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// The channels the user can upload to, with their collections, and the selected one.
	/// </summary>
	public interface IUploadableChannelListerViewModel : IContentListerWithPagingViewModel, ISearchViewModel
	{
		bool ListTrialChannel { get; set; }
		bool ChainCollectionRetrieval { get; set; }
		IUploadableChannelViewModel SelectedChannel { get; set; }
		long SelectedChannelId { get; set; }
		ICommand SelectChannelCommand { get; }
		List<IUploadableChannelViewModel> UploadableChannelList { get; }
		Exception Error { get; }
		void InitSessionContext(ISessionContext sessionContext);
	}
}
