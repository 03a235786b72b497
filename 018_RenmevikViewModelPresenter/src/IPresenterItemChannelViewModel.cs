/*
 * Presenter item view model that also exposes its item as a channel.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public interface IPresenterItemChannelViewModel : IPresenterItemViewModel
	{
		IPresenterItemChannel Channel { get; }
	}
}
