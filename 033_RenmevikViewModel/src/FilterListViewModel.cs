using System.Collections;
using System.Collections.Generic;

namespace Renmevik.ViewModel
{
	public class FilterListViewModel : IFilterListViewModel
	{
		private readonly List<IFilterViewModel> m_filters = new List<IFilterViewModel>();

		public int Count
		{
			get { return m_filters.Count; }
		}

		public void Add(IFilterViewModel filter)
		{
			m_filters.Add(filter);
		}

		/// <summary>
		/// Adds the node unless one of the same name is there.
		/// </summary>
		public void AddUnique(IFilterViewModel filter)
		{
			if (GetFilter(filter.Name) == null) m_filters.Add(filter);
		}

		public bool Remove(IFilterViewModel filter)
		{
			return m_filters.Remove(filter);
		}

		public void Clear()
		{
			m_filters.Clear();
		}

		public IFilterViewModel GetFilter(string name)
		{
			return m_filters.Find(filter => filter.Name == name);
		}

		public void UncheckAll()
		{
			foreach (IFilterViewModel filter in m_filters)
			{
				filter.IsChecked = false;
				filter.ShowHasCheckedChildren = false;
			}
		}

		/// <summary>
		/// Marks each node that has a checked node below it.
		/// </summary>
		public void SetShowHasCheckedChildrenOnFullList()
		{
			foreach (IFilterViewModel filter in m_filters)
			{
				filter.ShowHasCheckedChildren = HasCheckedDescendant(filter);
			}
		}

		/// <summary>
		/// Records a node just checked: its ancestors now have a checked node below them.
		/// </summary>
		public void AddCheckedModifiedFilter(IFilterViewModel filter)
		{
			if (!m_filters.Contains(filter)) m_filters.Add(filter);
			for (IFilterViewModel parent = filter.Parent; parent != null; parent = parent.Parent)
			{
				parent.ShowHasCheckedChildren = true;
			}
		}

		static bool HasCheckedDescendant(IFilterViewModel filter)
		{
			if (!filter.HasChildren) return false;
			foreach (IFilterViewModel child in filter.Children)
			{
				if (child.IsChecked || HasCheckedDescendant(child)) return true;
			}
			return false;
		}

		public IEnumerator<IFilterViewModel> GetEnumerator()
		{
			return m_filters.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
