/*
 * Retrieval does no work: RetrieveNavigationTreeDefinitionList only raises the retrieved event,
 * and IsRetrievingNavigationDefinitionTreeList stays false. UpdateNavigationTreeDefinitionList
 * replaces the stored list, then raises PropertyChanged and the updated event in that order. The
 * default tree definition is derived from that list. CurrentNavigationTree is a separate setting
 * that an update leaves as it was.
 */
using System.ComponentModel;

using Renmevik.Library.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// The navigation of the notebooks kept on the device, which is also its own settings: the
    /// tree definitions live in memory only, none until one is set.
    /// </summary>
    public class LocalNavigationManager : INavigationManager, INavigationSettings
    {
        private NavigationTreeDefinitionList m_navigationTreeDefinitionList;

        public event PropertyChangedEventHandler PropertyChanged;
        public event NavigationTreeDefinitionListRetrievedHandler NavigationTreeDefinitionListRetrieved;
        public event DataAccessorErrorHandler NavigationTreeDefinitionListRetrieveError;
        public event NavigationTreeDefinitionListUpdatedHandler NavigationTreeDefinitionListUpdated;
        public event DataAccessorErrorHandler NavigationTreeDefinitionListUpdateError;

        public INavigationSettings NavigationSettings
        {
            // The manager serves as its own settings object, so both interfaces share the one
            // stored list.
            get { return this; }
        }

        public bool MustBeInitWithNavigationByDefault
        {
            get { return false; }
        }

        public NavigationTreeDefinition CurrentNavigationTree { get; set; }

        public NavigationTreeDefinitionList NavigationTreeDefinitionList
        {
            get { return m_navigationTreeDefinitionList; }
        }

        public bool HasNavigationTreeDefinitionList
        {
            get { return m_navigationTreeDefinitionList != null; }
        }

        public NavigationTreeDefinition DefaultNavigationTreeDefinition
        {
            // The first entry is the default; a missing or empty list gives null.
            get { return HasNavigationTreeDefinitionList && m_navigationTreeDefinitionList.Count > 0 ? m_navigationTreeDefinitionList[0] : null; }
        }

        public NavigationHeader DefaultNavigationHeader
        {
            get { return null; }
        }

        public bool IsRetrievingNavigationDefinitionTreeList
        {
            get { return false; }
        }

        public NavigationContext CreateDefaultNavigationContext()
        {
            return new NavigationContext();
        }

        public NavigationTreeDefinitionItem.SearchResultTypeEnum GetCurrentNavigationSearchResultType()
        {
            // Both search result types are fixed to Segment, whatever tree is current.
            return NavigationTreeDefinitionItem.SearchResultTypeEnum.Segment;
        }

        public NavigationTreeDefinitionItem.SearchResultTypeEnum GetParentNavigationSearchResultType()
        {
            return NavigationTreeDefinitionItem.SearchResultTypeEnum.Segment;
        }

        public void RetrieveNavigationTreeDefinitionList()
        {
            // Nothing is loaded, so listeners get the event at once and read whatever list,
            // possibly null, was last set.
            if (NavigationTreeDefinitionListRetrieved != null)
                NavigationTreeDefinitionListRetrieved();
        }

        public void UpdateNavigationTreeDefinitionList(NavigationTreeDefinitionList navigationTree)
        {
            // The list is kept as given, not copied, and a null argument clears it, which makes
            // HasNavigationTreeDefinitionList false.
            m_navigationTreeDefinitionList = navigationTree;
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("NavigationTreeDefinitionList"));
            if (NavigationTreeDefinitionListUpdated != null)
                NavigationTreeDefinitionListUpdated();
        }
    }
}
