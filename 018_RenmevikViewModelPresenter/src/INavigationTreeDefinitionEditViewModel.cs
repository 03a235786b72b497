using System.ComponentModel;
using Renmevik.Library.Base;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// Edits the levels of the selected navigation tree definition.
	/// </summary>
	public interface INavigationTreeDefinitionEditViewModel : INotifyPropertyChanged
	{
		NavigationTreeDefinition NavigationTreeDefinition { get; set; }
		int NavigationTreeDefinitionIndex { get; set; }
		bool IsDirty { get; set; }
	}
}
