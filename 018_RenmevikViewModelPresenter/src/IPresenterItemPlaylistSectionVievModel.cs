/*
 * Presenter item view model that also exposes a playlist section.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public interface IPresenterItemPlaylistSectionVievModel : IPresenterItemViewModel
	{
		IPlaylistSection PlaylistSection { get; }
	}
}
