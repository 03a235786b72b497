using System;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// A channel a document can be uploaded to, or the proxy of a personal channel still to create.
	/// </summary>
	public interface IUploadableChannelViewModel : IDisposable
	{
		long Id { get; }
		string Name { get; }
		bool IsTrialProxy { get; }
		IUploadableCollectionListerViewModel UploadableCollectionListViewModel { get; }
	}
}
