namespace Renmevik.ViewModel
{
	/// <summary>
	/// A node of a filter tree: its place in the tree and its check, selection and expansion state.
	/// </summary>
	public abstract class FilterViewModelBase : ViewModelBase, IFilterViewModel
	{
		private readonly string m_name;
		private readonly FilterSourceEnum m_filterSource;
		private IFilterViewModel m_parent;
		private IFilterListViewModel m_children;
		private bool m_isSelected;
		private bool m_isChecked;
		private bool m_showHasCheckedChildren;
		private bool m_isExpanded;
		private bool m_isFound;
		private bool m_isVisibleAnyway;

		protected FilterViewModelBase(string name, FilterSourceEnum filterSource)
		{
			m_name = name;
			m_filterSource = filterSource;
		}

		public virtual string Name
		{
			get { return m_name; }
		}

		public FilterSourceEnum FilterSource
		{
			get { return m_filterSource; }
		}

		public bool HasParent
		{
			get { return m_parent != null; }
		}

		public IFilterViewModel Parent
		{
			get { return m_parent; }
			set
			{
				m_parent = value;
				RaisePropertyChanged("Parent");
			}
		}

		public bool HasChildren
		{
			get { return m_children != null && m_children.Count > 0; }
		}

		public IFilterListViewModel Children
		{
			get { return m_children; }
			set
			{
				m_children = value;
				RaisePropertyChanged("Children");
				RaisePropertyChanged("HasChildren");
				RaisePropertyChanged("IsExpandable");
			}
		}

		/// <summary>
		/// True when the node shares its level with other nodes.
		/// </summary>
		public bool HasBrothers
		{
			get { return HasParent && m_parent.Children != null && m_parent.Children.Count > 1; }
		}

		public bool IsSelected
		{
			get { return m_isSelected; }
			set
			{
				if (m_isSelected == value) return;
				m_isSelected = value;
				RaisePropertyChanged("IsSelected");
			}
		}

		public bool IsChecked
		{
			get { return m_isChecked; }
			set
			{
				if (m_isChecked == value) return;
				m_isChecked = value;
				RaisePropertyChanged("IsChecked");
			}
		}

		public bool ShowHasCheckedChildren
		{
			get { return m_showHasCheckedChildren; }
			set
			{
				if (m_showHasCheckedChildren == value) return;
				m_showHasCheckedChildren = value;
				RaisePropertyChanged("ShowHasCheckedChildren");
			}
		}

		public bool IsExpanded
		{
			get { return m_isExpanded; }
			set
			{
				if (m_isExpanded == value) return;
				m_isExpanded = value;
				RaisePropertyChanged("IsExpanded");
			}
		}

		public bool IsExpandable
		{
			get { return HasChildren; }
		}

		/// <summary>
		/// True when the node matches the text searched in the tree.
		/// </summary>
		public bool IsFound
		{
			get { return m_isFound; }
			set
			{
				m_isFound = value;
				RaisePropertyChanged("IsFound");
			}
		}

		/// <summary>
		/// True when the node stays shown during a search that it does not match.
		/// </summary>
		public bool IsVisibleAnyway
		{
			get { return m_isVisibleAnyway; }
			set
			{
				m_isVisibleAnyway = value;
				RaisePropertyChanged("IsVisibleAnyway");
			}
		}

		/// <summary>
		/// Expands the node (and so shows its children) or collapses it.
		/// </summary>
		public void ExpandCollapse(bool expand)
		{
			IsExpanded = expand;
		}
	}
}
