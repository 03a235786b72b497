/*
 * Presenter item view model for a match. It adds the match itself and a favorite state that can be
 * toggled by method or by command.
 */
using System.Windows.Input;
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	public interface IPresenterItemMatchViewModel : IPresenterItemViewModel
	{
		IPresenterItemMatch Match { get; }
		bool IsMatchFavorite { get; }
		bool CanToggleMatchFavorite { get; }
		void ToggleMatchFavorite();
		ICommand ToggleMatchFavoriteCommand { get; }
	}
}
