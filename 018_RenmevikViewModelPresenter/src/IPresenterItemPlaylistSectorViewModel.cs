/*
 * Sector view model that also exposes its item as a playlist sector.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public interface IPresenterItemPlaylistSectorViewModel : IPresenterItemSectorViewModel
	{
		IPlaylistSector PlaylistSector { get; }
	}
}
