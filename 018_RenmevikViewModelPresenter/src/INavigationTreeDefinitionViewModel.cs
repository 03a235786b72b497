using System.ComponentModel;
using Renmevik.Library.Base;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// A row of the list of navigation tree definitions.
	/// </summary>
	public interface INavigationTreeDefinitionViewModel : INotifyPropertyChanged
	{
		int Index { get; set; }
		NavigationTreeDefinition NavigationTreeDefinition { get; set; }
		string DisplayedName { get; }
		string EditedName { get; set; }
		bool IsEditing { get; set; }
		bool IsDirty { get; set; }
		void Init(int index, NavigationTreeDefinition navigationTreeDefinition);
		void RefreshDisplayedName();
	}
}
