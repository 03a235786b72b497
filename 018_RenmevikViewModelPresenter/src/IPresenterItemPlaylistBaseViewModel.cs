/*
 * Presenter item view model that also exposes a playlist base.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public interface IPresenterItemPlaylistBaseViewModel : IPresenterItemViewModel
	{
		IPlaylistBase PlaylistBase { get; }
	}
}
