/*
 * A filter tree node as bindings see it: name and source, links to parent and children, check,
 * selection and expansion state, and search flags, with each change raised through
 * INotifyPropertyChanged.
 */
using System.ComponentModel;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A node of a filter tree.
	/// </summary>
	public interface IFilterViewModel : INotifyPropertyChanged
	{
		string Name { get; }
		bool HasParent { get; }
		IFilterViewModel Parent { get; set; }
		bool HasChildren { get; }
		IFilterListViewModel Children { get; set; }
		bool HasBrothers { get; }
		bool IsSelected { get; set; }
		bool IsChecked { get; set; }
		bool ShowHasCheckedChildren { get; set; }
		bool IsExpanded { get; set; }
		bool IsExpandable { get; }
		bool IsFound { get; }
		bool IsVisibleAnyway { get; }
		FilterSourceEnum FilterSource { get; }
		void ExpandCollapse(bool expand);
	}
}
