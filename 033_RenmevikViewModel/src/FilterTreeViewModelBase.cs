using System.ComponentModel;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A tree of filter nodes over a presenter context: the root nodes, every node in one flat
	/// list, the selected node, and the retrieving and updating state that freezes the presenter.
	/// </summary>
	public abstract class FilterTreeViewModelBase : ViewModelBase, IFilterTreeViewModel
	{
		private readonly IFilterListViewModel m_filters = new FilterListViewModel();
		private readonly IFilterListViewModel m_flatFilters = new FilterListViewModel();
		private IFilterViewModel m_selectedFilter;
		private int m_expandCollapseAllFilterState = (int)ExpandCollapseEnum.Collapse;
		private bool m_isRetrievingData;
		private bool m_isUpdatingData;
		private UserChannelRights m_userChannelRights;

		public IPresenterContext PresenterContext { get; protected set; }

		public IFilterListViewModel Filters
		{
			get { return m_filters; }
		}

		public IFilterListViewModel FlatFilters
		{
			get { return m_flatFilters; }
		}

		public bool HasFilters
		{
			get { return m_filters.Count > 0; }
		}

		public IFilterViewModel SelectedFilter
		{
			get { return m_selectedFilter; }
		}

		/// <summary>
		/// True while the tree shows the result of a search in its nodes.
		/// </summary>
		public bool IsInSearchMode { get; protected set; }

		/// <summary>
		/// Set by the view while the multi-selection key is held.
		/// </summary>
		public bool IsCtrlKeyPressed { get; set; }

		/// <summary>
		/// Expand-all or collapse-all (an ExpandCollapseEnum value): applied to every node and to
		/// the nodes added later.
		/// </summary>
		public int ExpandCollapseAllFilterState
		{
			get { return m_expandCollapseAllFilterState; }
			set
			{
				m_expandCollapseAllFilterState = value;
				foreach (IFilterViewModel filter in m_flatFilters)
				{
					filter.ExpandCollapse(value == (int)ExpandCollapseEnum.Expand);
				}
				RaisePropertyChanged("ExpandCollapseAllFilterState");
			}
		}

		public bool IsRetrievingData
		{
			get { return m_isRetrievingData; }
		}

		public bool IsUpdatingData
		{
			get { return m_isUpdatingData; }
		}

		public UserChannelRights UserChannelRights
		{
			get { return m_userChannelRights; }
		}

		/// <summary>
		/// Rebuilds the flat list from the roots, depth first, and follows every node's changes.
		/// </summary>
		protected void SetFlatFilters()
		{
			foreach (IFilterViewModel filter in m_flatFilters)
			{
				filter.PropertyChanged -= OnFilterPropertyChanged;
			}
			m_flatFilters.Clear();
			AddToFlatFilters(m_filters);
		}

		void AddToFlatFilters(IFilterListViewModel filters)
		{
			foreach (IFilterViewModel filter in filters)
			{
				m_flatFilters.Add(filter);
				filter.PropertyChanged += OnFilterPropertyChanged;
				if (filter.HasChildren) AddToFlatFilters(filter.Children);
			}
		}

		void OnFilterPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			IFilterViewModel filter = sender as IFilterViewModel;
			if (e.PropertyName == "IsSelected" && filter != null && filter.IsSelected && filter != m_selectedFilter)
			{
				IFilterViewModel previous = m_selectedFilter;
				m_selectedFilter = filter;
				if (previous != null) previous.IsSelected = false;
				RaisePropertyChanged("SelectedFilter");
			}
			OnFiltersPropertyChanged(sender, e);
		}

		/// <summary>
		/// Called for every change of a node of the tree.
		/// </summary>
		protected virtual void OnFiltersPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
		}

		protected void ResetSelectedFilter()
		{
			if (m_selectedFilter == null) return;
			IFilterViewModel previous = m_selectedFilter;
			m_selectedFilter = null;
			previous.IsSelected = false;
			RaisePropertyChanged("SelectedFilter");
		}

		protected void SetIsRetrievingData(bool isRetrievingData, FreezeContext freezeContext)
		{
			m_isRetrievingData = isRetrievingData;
			Freeze(isRetrievingData, freezeContext);
			RaisePropertyChanged("IsRetrievingData");
		}

		protected void SetIsUpdatingData(bool isUpdatingData, FreezeContext freezeContext)
		{
			m_isUpdatingData = isUpdatingData;
			Freeze(isUpdatingData, freezeContext);
			RaisePropertyChanged("IsUpdatingData");
		}

		void Freeze(bool freeze, FreezeContext freezeContext)
		{
			IFreezeManager freezeManager = PresenterContext != null ? PresenterContext.FreezeManager : null;
			if (freezeManager == null) return;
			if (freeze) freezeManager.Freeze(freezeContext);
			else freezeManager.Unfreeze(freezeContext);
		}

		/// <summary>
		/// The name a node shows for a keyword: its last value.
		/// </summary>
		protected string GetFilterName(Keyword keyword)
		{
			return keyword.Count > 0 ? keyword[keyword.Count - 1] : string.Empty;
		}

		/// <summary>
		/// The user's rights on the current channel while the tree is active; none otherwise.
		/// </summary>
		protected void InitUserChannelRights(bool isActive)
		{
			m_userChannelRights = null;
			if (isActive && PresenterContext != null)
			{
				IPresenterItemChannel channel = PresenterContext.LocationManager.GetCurrentChannel();
				if (channel != null)
					m_userChannelRights = channel.UserChannelBond;
			}
			RaisePropertyChanged("UserChannelRights");
		}
	}
}
