/*
 * Read-only view of a filter tree: its root nodes, every node in one flat list, the selected node,
 * and two busy flags for retrieving and updating data.
 */
using System.ComponentModel;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A tree of filter nodes.
	/// </summary>
	public interface IFilterTreeViewModel : INotifyPropertyChanged
	{
		IFilterListViewModel Filters { get; }
		IFilterListViewModel FlatFilters { get; }
		bool HasFilters { get; }
		IFilterViewModel SelectedFilter { get; }
		bool IsRetrievingData { get; }
		bool IsUpdatingData { get; }
	}
}
