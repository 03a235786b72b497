/*
 * Describes a view model for the list of navigation tree definitions. After Init with the
 * presenter context, it exposes an observable collection of row view models, a settable selection,
 * an edit view model, a read-only IsDirty, and add, remove, save and cancel operations.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// Edits the list of navigation tree definitions of the current channel.
	/// </summary>
	public interface INavigationTreeDefinitionListEditViewModel : INotifyPropertyChanged, IRefreshableViewModel, IActivatableViewModel
	{
		void Init(IPresenterContext presenterContext);
		ObservableCollection<INavigationTreeDefinitionViewModel> NavigationTreeDefinitionVMList { get; }
		INavigationTreeDefinitionViewModel SelectedNavigationTreeDefinitionVM { get; set; }
		INavigationTreeDefinitionEditViewModel NavigationTreeDefinitionEditVM { get; }
		bool IsDirty { get; }
		void AddNavigationTreeDefinition();
		void RemoveNavigationTreeDefinition();
		void SaveNavigationTreeDefinitionList();
		void CancelNavigationTreeDefinitionList();
	}
}
