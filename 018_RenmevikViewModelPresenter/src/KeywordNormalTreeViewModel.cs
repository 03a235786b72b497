/*
 * Builds and drives a tree of keyword filters for a presenter. Once activated, it asks a
 * filter-list retriever for the available keywords and turns each multi-value keyword into a chain
 * of parent and child nodes. It then checks the nodes that match the keyword filters already held
 * by the search filter context. When the user checks a node, the tree's checked state is read back
 * into one document and one segment keyword filter, which replace the context's keyword filters.
 * Changes to the context, location or navigation path mark the list as stale, and guard flags keep
 * check changes made by code from being treated as user clicks.
 */
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using System.Collections.Generic;
using System.ComponentModel;

namespace Renmevik.ViewModel.Presenter
{
	public class KeywordNormalTreeViewModel : FilterTreeViewModelBase, IKeywordNormalTreeViewModel, IFilterTreeViewModel, IRefreshableViewModel, IServiceViewModel, IActivatableViewModel
	{
		/// <summary>
		/// Set once in Init; its FilterListRetrieved and FilterListRetrieveError events deliver the
		/// results of RetrieveFilters.
		/// </summary>
		private IFilterListDataRetriever m_filterListDataRetriever = null;
		/// <summary>
		/// Marks the keyword list as stale; RetrieveFilters fetches only while this is true and the
		/// view model is activated, and clears it before requesting.
		/// </summary>
		private bool m_filterNeedToBeRetrieved = false;
		private bool m_isActivated = false;
		/// <summary>
		/// Set while OnFiltersPropertyChanged is rewriting check states, so the IsChecked changes
		/// it causes do not re-enter it.
		/// </summary>
		private bool m_isOnPropertyChanging = false;
		/// <summary>
		/// Working filters, one per source, that hold either the tree's checked keywords or a copy
		/// of the context's keyword filters; Filter sends new filters built from their item lists.
		/// </summary>
		private KeywordFilter m_documentKeywordFilter = new KeywordFilter(IFilter.FilterSourceFlags.Document);
		private KeywordFilter m_segmentKeywordFilter = new KeywordFilter(IFilter.FilterSourceFlags.Segment);
		/// <summary>
		/// These two flags are set while UncheckAll and InitCheckedKeywords change check states, so
		/// OnFiltersPropertyChanged and Filter ignore the resulting IsChecked events.
		/// </summary>
		private bool m_isUncheckingAll = false;
		private bool m_isInitingCheckedKeywords = false;
		public bool IsActivated
		{
			get
			{
				return m_isActivated;
			}
		}

		/// <summary>
		/// Init must run before anything that calls RetrieveFilters, which throws while the
		/// retriever or presenter context is unset; marking the list stale here makes the first
		/// fetch happen now if already activated, otherwise on Activate.
		/// </summary>
		public void Init(IPresenterContext presenterContext, ILibraryDataRetrieverFactory dataRetrieverFactory)
		{
			Guard.ArgumentNull("dataRetrieverFactory", dataRetrieverFactory);
			InitPresenterContext(presenterContext);
			InitFilterListDataRetriever(dataRetrieverFactory.CreateFilterListDataRetriever());
			m_filterNeedToBeRetrieved = true;
			RetrieveFilters();
		}

		public void Filter()
		{
			// Pushes the tree's selection to the filter context, but not while inactive, frozen or
			// empty, or while check states are being set by code.
			if (IsActivated && !IsFrozen && !m_isInitingCheckedKeywords && !m_isUncheckingAll && HasFilters)
			{
				GetCurrentKeywordFiltersFromTreeView();
				// With items from both sources both filters are sent together; the final else also
				// runs when both lists are empty, so an empty document filter then replaces all
				// keyword filters.
				if (IsDocumentKeywordFilterDefined && IsSegmentKeywordFilterDefined)
				{
					KeywordFilter documentKeywordFilter = new KeywordFilter(m_documentKeywordFilter.KeywordFilterItemList, m_documentKeywordFilter.FilterSource);
					KeywordFilter segmentKeywordFilter = new KeywordFilter(m_segmentKeywordFilter.KeywordFilterItemList, m_segmentKeywordFilter.FilterSource);
					List<KeywordFilter> keywordFilterList = new List<KeywordFilter>();
					keywordFilterList.Add(documentKeywordFilter);
					keywordFilterList.Add(segmentKeywordFilter);
					PresenterContext.SearchContext.FilterContext.ReplaceAllKeywordFilter(keywordFilterList);
				}
				else if (IsSegmentKeywordFilterDefined)
				{
					KeywordFilter segmentKeywordFilter = new KeywordFilter(m_segmentKeywordFilter.KeywordFilterItemList, m_segmentKeywordFilter.FilterSource);
					PresenterContext.SearchContext.FilterContext.ReplaceAllKeywordFilter(segmentKeywordFilter);
				}
				else
				{
					KeywordFilter documentKeywordFilter = new KeywordFilter(m_documentKeywordFilter.KeywordFilterItemList, m_documentKeywordFilter.FilterSource);
					PresenterContext.SearchContext.FilterContext.ReplaceAllKeywordFilter(documentKeywordFilter);
				}
			}
		}

		public bool CanRefresh
		{
			get
			{
				return IsActivated && !IsRetrievingData;
			}
		}

		public void Refresh()
		{
			if (CanRefresh)
			{
				// Unlike some event handlers, which only mark the list stale, Refresh marks it and
				// fetches at once.
				m_filterNeedToBeRetrieved = true;
				RetrieveFilters();
			}
		}

		#region IActivatableViewModel Members

		/// <summary>
		/// Indicates if the model has to be retrieved
		/// </summary>
		/// <param name="isActive">The new activation status</param>
		public void Activate(bool isActive)
		{
			m_isActivated = isActive;
			// If this starts a retrieval, IsRetrievingData makes InitCheckedKeywords skip and
			// OnFilterListRetrieved applies the checked keywords once the list arrives; otherwise
			// the current tree is synced with the context right away.
			RetrieveFilters();
			InitCheckedKeywords();
		}

		#endregion

		protected override void OnFiltersPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only user-driven IsChecked changes are handled; the flags drop changes made by this
			// method itself, by UncheckAll and by InitCheckedKeywords.
			if (BindableObject.IsProperty(sender, e, "IsChecked") && !m_isOnPropertyChanging && !m_isUncheckingAll && !m_isInitingCheckedKeywords)
			{
				m_isOnPropertyChanging = true;
				IFilterViewModel filter = sender as IFilterViewModel;
				if (filter != null)
				{
					filter.IsSelected = true;
					// Without Ctrl the selection is single: the node's subtree is left as the only
					// checked one, unless it was just unchecked while nothing else was checked.
					// Unchecking B while A is checked unchecks A and re-checks B; unchecking B
					// when it was alone clears everything.
					if (!IsCtrlKeyPressed)
					{
						bool isOtherFiltersChecked = filter.IsChecked || IsOtherFiltersChecked(filter, Filters);
						// Called directly rather than through UncheckAll, since
						// m_isOnPropertyChanging already keeps the resulting events out.
						FlatFilters.UncheckAll();
						if (isOtherFiltersChecked)
						{
							CheckFilterAndChildren(filter);
						}
					}
					else
					{
						// With Ctrl the choice is additive: checking adds the subtree, while
						// unchecking removes the subtree and also unchecks the chain of checked
						// ancestors above it, which would otherwise still cover this node.
						if (filter.IsChecked)
						{
							CheckFilterAndChildren(filter);
						}
						else
						{
							UncheckFilterAndChildren(filter);
							UncheckFilterAncestors(filter);
							UnsetShowHasCheckedChildrenFilterAndAncestors(filter);
						}
					}
					// The checked-children markers are recomputed over the whole flat list after
					// the targeted changes above.
					FlatFilters.SetShowHasCheckedChildrenOnFullList();
				}
				Filter();
				m_isOnPropertyChanging = false;
			}
		}

		private bool IsDocumentKeywordFilterDefined
		{
			get
			{
				// True only when the filter exists and has at least one item.
				return m_documentKeywordFilter != null && m_documentKeywordFilter.KeywordFilterItemList != null && m_documentKeywordFilter.KeywordFilterItemList.Count > 0;
			}
		}
		private bool IsSegmentKeywordFilterDefined
		{
			get
			{
				return m_segmentKeywordFilter != null && m_segmentKeywordFilter.KeywordFilterItemList != null && m_segmentKeywordFilter.KeywordFilterItemList.Count > 0;
			}
		}

		private void InitPresenterContext(IPresenterContext presenterContext)
		{
			Guard.ArgumentNull("presenterContext", presenterContext);
			// Affects the presenter context
			PresenterContext = presenterContext;
			PresenterContext.PropertyChanged += OnPresenterContextPropertyChanged;
			// Listens to the FiltersModified event
			PresenterContext.FilterManager.FiltersModified += OnFiltersModified;
			// Listens to the property changed events
			PresenterContext.LocationManager.PropertyChanged += OnLocationManagerPropertyChanged;
			PresenterContext.SearchContext.FilterContext.PropertyChanged += OnFilterContextPropertyChanged;
			PresenterContext.SearchContext.NavigationContext.PropertyChanged += OnNavigationContextPropertyChanged;
		}

		private void InitFilterListDataRetriever(IFilterListDataRetriever filterListDataRetriever)
		{
			Guard.ArgumentNull("filterListDataRetriever", filterListDataRetriever);
			m_filterListDataRetriever = filterListDataRetriever;
			m_filterListDataRetriever.FilterListRetrieved += OnFilterListRetrieved;
			m_filterListDataRetriever.FilterListRetrieveError += OnFilterListRetrieveError;
		}

		private void InitCheckedKeywords()
		{
			// Runs only on a settled list: while a fetch is due or pending, OnFilterListRetrieved
			// calls this once the list is in place. The flag keeps the check changes from running
			// Filter and writing back to the context.
			if (IsActivated && !m_filterNeedToBeRetrieved && !IsRetrievingData)
			{
				m_isInitingCheckedKeywords = true;
				InitKeywordFilters();
				ApplyKeywordFiltersInTreeView();
				FlatFilters.SetShowHasCheckedChildrenOnFullList();
				m_isInitingCheckedKeywords = false;
			}
		}

		private void InitKeywordFilters()
		{
			if (m_documentKeywordFilter == null)
			{
				throw new MemberNullException("m_documentKeywordFilter");
			}
			if (m_segmentKeywordFilter == null)
			{
				throw new MemberNullException("m_segmentKeywordFilter");
			}
			if (PresenterContext == null)
			{
				throw new MemberNullException("PresenterContext");
			}
			// Each source is cleared first, so a source absent from the context leaves an empty
			// working filter.
			m_documentKeywordFilter.KeywordFilterItemList.Clear();
			if (PresenterContext.SearchContext.FilterContext.HasKeywordFilterSource(IFilter.FilterSourceFlags.Document))
			{
				m_documentKeywordFilter.KeywordFilterItemList.AddRange(PresenterContext.SearchContext.FilterContext.GetKeywordFilter(IFilter.FilterSourceFlags.Document)
					.GetClonedKeywordFilterItemList());
			}
			m_segmentKeywordFilter.KeywordFilterItemList.Clear();
			if (PresenterContext.SearchContext.FilterContext.HasKeywordFilterSource(IFilter.FilterSourceFlags.Segment))
			{
				m_segmentKeywordFilter.KeywordFilterItemList.AddRange(PresenterContext.SearchContext.FilterContext.GetKeywordFilter(IFilter.FilterSourceFlags.Segment)
					.GetClonedKeywordFilterItemList());
			}
		}

		private void GetCurrentKeywordFiltersFromTreeView()
		{
			// Only top-level nodes are walked here; AddCheckedKeyword descends into unchecked
			// nodes.
			if (HasFilters)
			{
				m_documentKeywordFilter.KeywordFilterItemList.Clear();
				m_segmentKeywordFilter.KeywordFilterItemList.Clear();
				foreach (IKeywordNormalViewModel keyword in Filters)
				{
					AddCheckedKeyword(keyword);
				}
			}
		}

		private void ApplyKeywordFiltersInTreeView()
		{
			if (HasFilters)
			{
				// Starts from an unchecked tree so keywords no longer in the context do not stay
				// checked.
				UncheckAll();
				foreach (KeywordFilterItem keywordFilterItem in m_documentKeywordFilter.KeywordFilterItemList)
				{
					Keyword keyword = GetKeyword(keywordFilterItem);
					// Matching compares each flat entry's full keyword and stops at the first
					// match, without looking at the entry's source; a match is checked together
					// with all its descendants.
					foreach (IKeywordNormalViewModel keywordVM in FlatFilters)
					{
						if (keywordVM.Keyword.CompareTo(keyword) == 0)
						{
							keywordVM.IsChecked = true;
							CheckFilterAndChildren(keywordVM);
							break;
						}
					}
				}
				foreach (KeywordFilterItem keywordFilterItem in m_segmentKeywordFilter.KeywordFilterItemList)
				{
					Keyword keyword = GetKeyword(keywordFilterItem);
					foreach (IKeywordNormalViewModel keywordVM in FlatFilters)
					{
						if (keywordVM.Keyword.CompareTo(keyword) == 0)
						{
							keywordVM.IsChecked = true;
							CheckFilterAndChildren(keywordVM);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Converts a keyword filter item into a keyword object
		/// </summary>
		/// <param name="keywordFilterItem">The keyword filter item</param>
		/// <returns>The keyword</returns>
		private Keyword GetKeyword(KeywordFilterItem keywordFilterItem)
		{
			// Only Equal items yield a keyword, deep-copied from the item; every other predicate
			// returns null.
			Keyword keyword = new Keyword();
            switch (keywordFilterItem.Predicate)
            {
                case KeywordFilterItem.PredicateEnum.Equal:
                    {
                        keywordFilterItem.Keyword.DeepCopyTo(keyword);
                        break;
                    }
                case KeywordFilterItem.PredicateEnum.NotEqual:
                    {
                        return null;
                    }
                case KeywordFilterItem.PredicateEnum.StartingBy:
                    {
                        return null;
                    }
                case KeywordFilterItem.PredicateEnum.EndingBy:
                    {
                        return null;
                    }
                default:
                    {
                        return null;
                    }
            }
			return keyword;
		}

		private void UncheckAll()
		{
			if (HasFilters)
			{
				// The flag makes OnFiltersPropertyChanged and Filter ignore the IsChecked events
				// raised by unchecking.
				m_isUncheckingAll = true;
				FlatFilters.UncheckAll();
				m_isUncheckingAll = false;
			}
		}

		private void RetrieveFilters()
		{
			// Throws if Init has not run. The stale flag is cleared before the request, so an
			// invalidation arriving during the fetch sets it again for the next one. The request
			// uses the session, location context, navigation path and DocumentIsTarget, which is
			// why changes to those mark the list stale.
			if (m_filterListDataRetriever == null)
			{
				throw new MemberNullException("m_filterListDataRetriever");
			}
			if (PresenterContext == null)
			{
				throw new MemberNullException("PresenterContext");
			}
			if (IsActivated && m_filterNeedToBeRetrieved)
			{
				SetIsRetrievingData(true);
				m_filterNeedToBeRetrieved = false;
				m_filterListDataRetriever.RetrieveFilterList(PresenterContext.SessionManager, PresenterContext.LocationManager.LocationContext, 
					PresenterContext.SearchContext.NavigationContext.NavigationPath, PresenterContext.DocumentIsTarget);

			}
		}

		private void SetIsRetrievingData(bool isRetrievingData)
		{
			// Every change of the retrieving state here is tagged with the IsRetrievingKeyword
			// freeze context.
			SetIsRetrievingData(isRetrievingData, FreezeContext.IsRetrievingKeyword);
		}

		private IKeywordNormalViewModel GetOrAddKeyword(IKeywordNormalViewModel parentKeywordVM, IFilterListViewModel keywordVMList, Keyword keyword, 
			FilterSourceEnum filterSource)
		{
			if (keywordVMList == null)
			{
				keywordVMList = new FilterListViewModel();
			}

			// Finds a node by name in the given list or creates it: a root is added to the list, a
			// child is created through the parent's AddChild, which attaches it to the parent's
			// Children. A new node starts expanded only when the tree-wide state is Expand.
			string keywordName = GetFilterName(keyword);
			IKeywordNormalViewModel keywordVM = keywordVMList.GetFilter(keywordName) as IKeywordNormalViewModel;
			if (keywordVM == null)
			{
				if (parentKeywordVM == null)
				{
					keywordVM = new KeywordNormalViewModel(keywordName, filterSource);
					keywordVMList.Add(keywordVM);
				}
				else
				{
					keywordVM = parentKeywordVM.AddChild(keywordName);
				}
				keywordVM.ExpandCollapse(ExpandCollapseAllFilterState == (int)ExpandCollapseEnum.Expand);
			}
			return keywordVM;
		}

		private void OnFiltersModified()
		{
			// Only marks the list stale; the fetch waits for the next call that runs
			// RetrieveFilters, such as Refresh or Activate.
			m_filterNeedToBeRetrieved = true;
		}

		private void OnPresenterContextPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// DocumentIsTarget is a retrieval argument, so its change refetches at once when
			// activated.
			if (BindableObject.IsProperty(sender, e, "DocumentIsTarget"))
			{
				m_filterNeedToBeRetrieved = true;
				RetrieveFilters();
			}
		}

		private void OnLocationManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "LocationContext"))
			{
				m_filterNeedToBeRetrieved = true;
				RetrieveFilters();
			}
		}

		private void OnFilterContextPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// When the context holds any document or segment keyword filter, the tree is resynced
			// from it; otherwise both working filters are emptied and every node is unchecked
			// without writing back to the context.
			if (BindableObject.IsProperty(sender, e, "FormattedFilter"))
			{
				if (PresenterContext.SearchContext.FilterContext.HasKeywordFilterSource(IFilter.FilterSourceFlags.Document) ||
					PresenterContext.SearchContext.FilterContext.HasKeywordFilterSource(IFilter.FilterSourceFlags.Segment))
				{
					InitCheckedKeywords();
				}
				else
				{
					m_documentKeywordFilter.KeywordFilterItemList.Clear();
					m_segmentKeywordFilter.KeywordFilterItemList.Clear();
					UncheckAll();
				}
			}
		}

		private void OnNavigationContextPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "NavigationPath"))
			{
				// Only marks the list stale; unlike a location change, no fetch starts here.
				m_filterNeedToBeRetrieved = true;
			}
		}

		/// <summary>
		/// Presents a list of keywords
		/// </summary>
		/// <param name="filteringKeywordTypedList">The filtering keyword typed list</param>
		private void OnFilterListRetrieved(IEnumerator<FilteringKeywordTyped> filteringKeywordTypedList)
		{
			if (PresenterContext == null)
			{
				throw new MemberNullException("PresenterContext");
			}
			// The tree is rebuilt from scratch on each result, and a null enumerator leaves it
			// empty.
			Filters.Clear();
			if (filteringKeywordTypedList != null)
			{
				while (filteringKeywordTypedList.MoveNext())
				{
					//We don't want to add twice a keyword that is already displayed in the navigation bar
					FilteringKeywordTyped filteringKeywordTyped = filteringKeywordTypedList.Current;
					Keyword keyword = filteringKeywordTyped.ToBaseKeyword();
					// Document-typed keywords map to the document source and all others to the
					// segment source; the navigation source follows the same split.
					FilterSourceEnum filterSource = (filteringKeywordTyped.FilteringKeywordType.Equals(FilteringKeywordTypeEnum.Document))
						? FilterSourceEnum.DocumentKeyword : FilterSourceEnum.SegmentKeyword;
					NavigationHeader.NavigationSourceEnum navigationSource = (filterSource.Equals(FilterSourceEnum.SegmentKeyword))
						? NavigationHeader.NavigationSourceEnum.Segment : NavigationHeader.NavigationSourceEnum.Document;
					if (keyword != null && !keyword.IsEmpty && !PresenterContext.SearchContext.NavigationContext.NavigationPath.ContainsNavigationPathFullKeyword(keyword, navigationSource))
					{
						if (!keyword.HasMultiValues)
						{
							GetOrAddKeyword(null, Filters, keyword, filterSource);
						}
						else
						{
							// A multi-value keyword becomes a chain of nodes, one per value: the
							// head value is found or added at the root, then each pass keeps Count
							// - 1 values from the end and adds the new head under the current
							// node. Values A, B, C yield A, then B under A, then C under B, and
							// shared prefixes reuse existing nodes.
							IKeywordNormalViewModel currentKeywordVM = GetOrAddKeyword(null, Filters, keyword.GetHeadSubKeyword(1), filterSource);
							while (keyword.HasMultiValues)
							{
								keyword = keyword.GetSubKeywordFromEnd(keyword.Count - 1);
								currentKeywordVM = GetOrAddKeyword(currentKeywordVM, currentKeywordVM.Children, keyword.GetHeadSubKeyword(1), filterSource);
							}
						}
					}
				}
			}
			// Order matters: IsRetrievingData must be false and FlatFilters rebuilt before
			// InitCheckedKeywords, which skips while retrieving and matches context keywords
			// against FlatFilters.
			SetIsRetrievingData(false);
			SetFlatFilters();
			InitCheckedKeywords();
			RaisePropertyChanged("HasFilters");
		}

		private void OnFilterListRetrieveError(System.Exception e)
		{
			// A failed fetch reports the exception when one is given and leaves an empty tree.
			if (e != null)
			{
				SystemUIHandler.ReportException(e);
			}
			SetIsRetrievingData(false);
			Filters.Clear();
			FlatFilters.Clear();
			RaisePropertyChanged("HasFilters");
		}

		/// <summary>
		/// Checks if other filters are checked
		/// </summary>
		/// <param name="modifiedFilter">The modified filter</param>
		/// <param name="filters">The list of filters</param>
		/// <returns>True if one other filter is checked, otherwise false</returns>
		private bool IsOtherFiltersChecked(IFilterViewModel modifiedFilter, IFilterListViewModel filters)
		{
			// Skips the modified filter together with its whole subtree, so only checks elsewhere
			// in the tree count.
			foreach (IFilterViewModel filter in filters)
			{
				if (!filter.Equals(modifiedFilter))
				{
					if (filter.IsChecked)
					{
						return true;
					}
					if (filter.HasChildren)
					{
						if (IsOtherFiltersChecked(modifiedFilter, filter.Children))
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Checks a filter and its children
		/// </summary>
		/// <param name="filter">The filter to be checked</param>
		private void CheckFilterAndChildren(IFilterViewModel filter)
		{
			filter.IsChecked = true;
			// Each node checked here is also registered with FlatFilters as a checked modified
			// filter.
			FlatFilters.AddCheckedModifiedFilter(filter);
			if (filter.HasChildren)
			{
				foreach (IFilterViewModel child in filter.Children)
				{
					CheckFilterAndChildren(child);
				}
			}
		}

		/// <summary>
		/// Unchecks a filter and its children
		/// </summary>
		/// <param name="filter">The filter to be unchecked</param>
		private void UncheckFilterAndChildren(IFilterViewModel filter)
		{
			filter.IsChecked = false;
			if (filter.HasChildren)
			{
				foreach (IFilterViewModel child in filter.Children)
				{
					UncheckFilterAndChildren(child);
				}
			}
		}

		/// <summary>
		/// Unchecks the filter ancestors
		/// </summary>
		/// <param name="filter">The filter</param>
		private void UncheckFilterAncestors(IFilterViewModel filter)
		{
			// Walks up only while parents are checked and stops at the first unchecked one.
			if (filter.HasParent)
			{
				if (filter.Parent.IsChecked)
				{
					filter.Parent.IsChecked = false;
					UncheckFilterAncestors(filter.Parent);
				}
			}
		}

		/// <summary>
		/// Unsets the ShowHasCheckedChildren of a filter and its ancestors
		/// </summary>
		/// <param name="filter">The filter</param>
		private void UnsetShowHasCheckedChildrenFilterAndAncestors(IFilterViewModel filter)
		{
			// Stops climbing at the first parent whose marker is already off.
			filter.ShowHasCheckedChildren = false;
			if (filter.HasParent)
			{
				if (filter.Parent.ShowHasCheckedChildren)
				{
					UnsetShowHasCheckedChildrenFilterAndAncestors(filter.Parent);
				}
			}
		}

		/// <summary>
		/// Adds a checked keyword
		/// </summary>
		/// <param name="keyword"></param>
		private void AddCheckedKeyword(IKeywordNormalViewModel keyword)
		{
			// A checked node adds one item for its full path and its children are not visited,
			// since that item covers them; an unchecked node passes the search down. With A
			// checked over B, one item A is added; with A unchecked and B checked, the item is A,
			// B.
			if (keyword.IsChecked)
			{
				KeywordFilterItem keywordFilterItem = new KeywordFilterItem(keyword.Keyword);
				if (keyword.FilterSource.Equals(FilterSourceEnum.SegmentKeyword))
				{
					m_segmentKeywordFilter.KeywordFilterItemList.Add(keywordFilterItem);
				}
				else
				{
					m_documentKeywordFilter.KeywordFilterItemList.Add(keywordFilterItem);
				}
			}
			else
			{
				if (keyword.HasChildren)
				{
					foreach (IKeywordNormalViewModel childKeyword in keyword.Children)
					{
						AddCheckedKeyword(childKeyword);
					}
				}
			}
		}
	}
}
