/*
 * Lets a channel hand out its channel manager view model, from which UploadDestinationViewModel
 * reads CanUploadTo.
 */
namespace Renmevik.ViewModel.Publisher
{
	public interface IChannelManagerViewModelProvider
	{
		IChannelManagerViewModel ChannelManagerViewModel { get; }
	}
}
