using System;
using System.ComponentModel;
using Renmevik.Common;
using Renmevik.Library.Publishing;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// Follows one publishing job: its state, and resuming or cancelling it.
	/// </summary>
	public interface IPublishingJobViewModel : INotifyPropertyChanged, IDisposable
	{
		IPublishingJob PublishingJob { get; set; }
		BackgroundWorkerState State { get; }
		double Progress { get; }
		Exception Error { get; }
		bool CanResume { get; }
		void Resume();
		bool CanCancel { get; }
		void Cancel();
	}
}
