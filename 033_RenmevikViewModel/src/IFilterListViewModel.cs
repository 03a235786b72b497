using System.Collections.Generic;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The nodes of one level of a filter tree, or all the nodes of a tree.
	/// </summary>
	public interface IFilterListViewModel : IEnumerable<IFilterViewModel>
	{
		int Count { get; }
		void Add(IFilterViewModel filter);
		void AddUnique(IFilterViewModel filter);
		bool Remove(IFilterViewModel filter);
		void Clear();
		IFilterViewModel GetFilter(string name);
		void UncheckAll();
		void SetShowHasCheckedChildrenOnFullList();
		void AddCheckedModifiedFilter(IFilterViewModel filter);
	}
}
