using System.ComponentModel;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// The channel, and the collection in it, an upload goes to.
	/// </summary>
	public interface IUploadDestinationViewModel : INotifyPropertyChanged
	{
		IUploadableChannelListerViewModel ChannelListerViewModel { get; }
		IUploadableChannelViewModel DestinationChannel { get; }
		IUploadableCollectionViewModel DestinationCollection { get; }
		bool CanUploadTo { get; }
		void SetDefaultDestination(long channelId, long collectionId);
		void InitSessionContext(ISessionContext sessionContext);
	}
}
