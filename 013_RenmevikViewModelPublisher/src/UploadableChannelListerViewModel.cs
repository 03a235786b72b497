/*
 * Keeps a list of uploadable channels keyed by id. It fills the list page by page from a
 * channel-list retriever, and can follow that with a collection fetch that fills each channel's
 * collection lister. InitSessionContext must run first: it unhooks the old context's events,
 * builds the retrievers and the trial proxy from the new context, and resets the list.
 * DisplayContent starts a fetch, and the reply comes back through the retriever's events.
 * OnChannelInfoListRetrieved then rebuilds or extends the dictionary, places the trial proxy and
 * picks a default selection. After that it either chains the collection fetch or ends the
 * retrieving state. The dictionary is the shared state and is guarded by locking on itself; the
 * selection is stored as an id and resolved against the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using Renmevik.Common;
using Renmevik.Component.ReporterLib;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;
using Renmevik.LibraryCore.WebServices;

namespace Renmevik.ViewModel.Publisher
{
    /// <summary>
    /// Paging, activation state, retrieving-state tracking and local command binding come from
    /// ContentListerWithPagingViewModel; this class adds the channel dictionary, selection, search
    /// and the trial proxy.
    /// </summary>
    public class UploadableChannelListerViewModel : ContentListerWithPagingViewModel, IUploadableChannelListerViewModel
    {
        /* data members */
        private readonly Dictionary<long, IUploadableChannelViewModel> m_uploadableChannelList = new Dictionary<long, IUploadableChannelViewModel>();
        /// <summary>
        /// Created from the context's factory in InitSessionContext and null until then;
        /// DisplayContent turns a null channel retriever into Error.
        /// </summary>
        private IChannelListDataRetriever m_channelListDataRetriever;
        private ICollectionListDataRetriever m_collectionListDataRetriever;
        /// <summary>
        /// Backing field for HasContentData. It is written only through InternalHasContentData so
        /// that every change raises a notification.
        /// </summary>
        private bool m_hasContentData;
        /// <summary>
        /// -1 means no selection. TrySelect is the only place that writes it.
        /// </summary>
        private long m_selectedChannelId = -1;
        /// <summary>
        /// Proxy built from the account's personal channel. ClearContent and UpdatePoolList skip it
        /// when disposing, so only InitSessionContext disposes it.
        /// </summary>
        private IUploadableChannelViewModel m_trialChannel;
        /// <summary>
        /// Current search text, which is pushed to each listed channel's collection lister.
        /// </summary>
        private string m_filter;
        private Exception m_error;
        private ISessionContext m_sessionContext;
        /// <summary>
        /// Passed unchanged to every retriever request and to each channel view model this class
        /// creates.
        /// </summary>
        private ContentPoolInfoServiceKind m_serviceKind;

        /*************/
        /* interface */
        /*************/

        public UploadableChannelListerViewModel(ContentPoolInfoServiceKind serviceKind) 
        {
            m_channelListDataRetriever = null;
            m_collectionListDataRetriever = null;
            // When true, a successful channel fetch is followed by a collection fetch, and the
            // retrieving state ends only after that second reply.
            ChainCollectionRetrieval = false;
            m_error = null;
            m_serviceKind = serviceKind;
            ListTrialChannel = true;
            // Binds SelectChannelCommand to this instance's Execute and CanExecute handlers.
            InitCommandBindings();
        }

        /// <summary>
        /// Caller switch for the trial proxy; ShouldListTrialChannel requires it along with an
        /// existing proxy and a creatable personal channel.
        /// </summary>
        public bool ListTrialChannel
        {
            get;
            set;
        }

        /// <summary>
        /// Resolved from SelectedChannelId on each read. It returns null while the stored id is not
        /// in the dictionary, for example a just-created channel selected before the list reloads.
        /// </summary>
        public IUploadableChannelViewModel SelectedChannel
        {
            get
            {
                lock (m_uploadableChannelList)
                {
                    if (m_uploadableChannelList.ContainsKey(SelectedChannelId))
                        return m_uploadableChannelList[SelectedChannelId];
                    else
                        return null;
                }
            }
            set
            {
                if (value != null)
                    SelectedChannelId = value.Id;
                else
                {
                    // Clearing a selection that is already empty returns without raising any
                    // notification.
                    if (m_selectedChannelId == -1)
                        return;

                    SelectedChannelId = -1;
                }

                // selected only raise the base property change
                RaisePropertyChanged("SelectedChannel");
            }
        }

        public long SelectedChannelId
        {
            get
            {
                return m_selectedChannelId;
            }
            set
            {
                // TrySelect may ignore the value, yet both notifications are still raised, so
                // bindings simply re-read the unchanged selection.
                TrySelect(value);
                // root property change
                RaisePropertyChanged("SelectedChannelId");
                // bound property change
                RaisePropertyChanged("SelectedChannel");
            }
        }

        public ICommand SelectChannelCommand
        {
            get
            {
                // Shared routed command, bound to this instance in InitCommandBindings.
                return PublisherCommands.SelectChannelCommand;
            }
        }
        
        /// <summary>
        /// Handles the command only when the parameter is a channel view model; otherwise Handled
        /// stays false so routing can go on to other bindings.
        /// </summary>
        void SelectChannel_Execute(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            if ((e.Parameter is IUploadableChannelViewModel))
            {
                SelectedChannel = e.Parameter as IUploadableChannelViewModel;
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// The command is enabled only for channel view model parameters, matching what
        /// SelectChannel_Execute accepts.
        /// </summary>
        void SelectChannel_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            if ((e.Parameter is IUploadableChannelViewModel))
            {
                e.CanExecute = true;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Builds a new list on each read, so callers can enumerate it without holding the lock.
        /// Entries follow dictionary order, and the trial proxy is appended last whenever
        /// ShouldListTrialChannel holds, whether or not it is in the dictionary.
        /// </summary>
        public List<IUploadableChannelViewModel> UploadableChannelList
        {
            get
            {
                lock (m_uploadableChannelList)
                {
                    var list = new List<IUploadableChannelViewModel>();
                    foreach (var entry in m_uploadableChannelList)
                    {
                        var channel = entry.Value;
                        // never add the trialChannel proxy - add it at the end
                        if (entry.Value.IsTrialProxy == false)
                            list.Add(channel);
                    }
                    
                    if (ShouldListTrialChannel)
                        list.Add(m_trialChannel);
                    
                    return list;
                }
            }
        }

        /*********/
        /* Input */
        /*********/

        public void InitSessionContext(ISessionContext sessionContext)
        {
            // remove old
            if (m_sessionContext != null && m_sessionContext.SessionManager != null)
                m_sessionContext.SessionManager.PropertyChanged -= OnSessionManagerPropertyChanged;
            // The previous trial proxy is disposed and forgotten; the new context makes its own.
            if (m_trialChannel != null)
                m_trialChannel.Dispose();
            m_trialChannel = null;
            // Personal channel events are unhooked from the old account before the context field
            // is replaced; otherwise the old account would keep calling these handlers.
            if (m_sessionContext != null && m_sessionContext.AccountManager != null && m_sessionContext.AccountManager.PersonalChannel != null)
            {
                m_sessionContext.AccountManager.PersonalChannel.PropertyChanged -= OnPersonalChannelPropertyChanged;
                m_sessionContext.AccountManager.PersonalChannel.PersonalChannelCreationCompleted -= OnPersonalChannelCreationCompleted;
                m_sessionContext.AccountManager.PersonalChannel.ChannelInfoRetrievalFailed -= OnPersonalChannelInfoRetrieveFailed;
            }
            // Retrievers belong to one context. Detaching them here means a late reply from the
            // old context's retriever no longer reaches this view model.
            if (m_channelListDataRetriever != null)
            {
                m_channelListDataRetriever.ChannelListRetrieved -= OnChannelInfoListRetrieved;
                m_channelListDataRetriever.ChannelListError -= OnChannelListError;
                m_channelListDataRetriever = null;
            }
            if (m_collectionListDataRetriever != null)
            {
                m_collectionListDataRetriever.CollectionListRetrieved -= OnCollectionListRetrieved;
                m_collectionListDataRetriever.CollectionListError -= OnCollectionListError;
                m_collectionListDataRetriever = null;
            }

            // cache new
            m_sessionContext = sessionContext;

            // add new
            if (m_sessionContext != null && m_sessionContext.SessionManager != null)
                m_sessionContext.SessionManager.PropertyChanged += OnSessionManagerPropertyChanged;
            // The proxy exists only when the new account has a personal channel; otherwise
            // m_trialChannel stays null and ShouldListTrialChannel is false.
            if (m_sessionContext != null && m_sessionContext.AccountManager != null && m_sessionContext.AccountManager.PersonalChannel != null)
            {
                m_trialChannel = new TrialUploadableChannelViewModel(m_sessionContext.AccountManager.PersonalChannel);
                
                m_sessionContext.AccountManager.PersonalChannel.PropertyChanged += OnPersonalChannelPropertyChanged;
                m_sessionContext.AccountManager.PersonalChannel.PersonalChannelCreationCompleted += OnPersonalChannelCreationCompleted;
                m_sessionContext.AccountManager.PersonalChannel.ChannelInfoRetrievalFailed += OnPersonalChannelInfoRetrieveFailed;
            }
            // Both retrievers depend on the factory; without it DisplayContent fails its first
            // check.
            if (m_sessionContext != null && m_sessionContext.LibraryDataRetrieverFactory != null)
            {
                m_channelListDataRetriever = m_sessionContext.LibraryDataRetrieverFactory.CreateChannelListDataRetriever();
                m_channelListDataRetriever.ChannelListRetrieved += OnChannelInfoListRetrieved;
                m_channelListDataRetriever.ChannelListError += OnChannelListError;
            }
            if (m_sessionContext != null && m_sessionContext.LibraryDataRetrieverFactory != null)
            {
                m_collectionListDataRetriever = m_sessionContext.LibraryDataRetrieverFactory.CreateCollectionListDataRetriever();
                m_collectionListDataRetriever.CollectionListRetrieved += OnCollectionListRetrieved;
                m_collectionListDataRetriever.CollectionListError += OnCollectionListError;
            }

            // force
            Reset();
        }
        
        ////////////////////////
        // Data Retrieve plumbing
        public bool ChainCollectionRetrieval
        {
            get;
            set;
        }

        /// <summary>
        /// Last failure from any fetch; DisplayContent clears it before starting. The setter skips
        /// equal values, so repeated assignments raise no extra notifications.
        /// </summary>
        public Exception Error
        {
            get
            {
                return m_error;
            }
            private set
            {
                if (m_error == value)
                    return;

                m_error = value;
                RaisePropertyChanged("Error");
            }
        }
        #region ISearchViewModel Members
        
        /// <summary>
        /// Search commands come from the shared presenter command set, not from this class.
        /// </summary>
        public ICommand SearchCommand
        {
            get
            {
                return PresenterCommands.SearchCommand;
            }
        }

        public ICommand SearchInSegmentCommand
        {
            get
            {
                return PresenterCommands.SearchInSegmentCommand;
            }
        }

        public ICommand ClearAllFilterCommand
        {
            get
            {
                return PresenterCommands.ClearAllFilterCommand;
            }
        }

        public ICommand ClearSearchCommand
        {
            get
            {
                return PresenterCommands.ClearSearchCommand;
            }
        }

        public string StringToSearch
        {
            get
            {
                return m_filter;
            }
            // A new value is forwarded to the collection lister of every dictionary entry,
            // including the trial proxy when present. The channels themselves are not filtered;
            // only their collections are. An equal value returns before any work.
            protected set
            {
                if (m_filter == value)
                    return;

                m_filter = value;
                // apply the filter
                lock (m_uploadableChannelList)
                {
                    foreach (var entry in m_uploadableChannelList)
                    {
                        var channel = entry.Value;
                        channel.UploadableCollectionListViewModel.Search(value);
                    }
                }
                RaisePropertyChanged("StringToSearch");
                RaisePropertyChanged("UploadableChannelList");
            }
        }

        public bool CanClearAllFilter
        {
            get
            {
                return true;
            }
        }

        public bool CanClearSearch
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Searching is offered only while no fetch is in progress.
        /// </summary>
        public bool CanSearch(string stringToSearch)
        {
            return IsRetrievingData == false;
        }

        public void Search(string stringToSearch)
        {
            StringToSearch = stringToSearch;
        }

        public void Search(string stringToSearch, FilterMask filterMask)
        {
            throw new NotImplementedException("UploadableChannelListerViewModel.Search");
        }

        /// <summary>
        /// Always false, so segment search is never offered for this lister.
        /// </summary>
        public bool CanSearchInSegment(string stringToSearch)
        {
            return false;
        }

        public void SearchInSegment(string stringToSearch)
        {
            throw new NotImplementedException("UploadableChannelListerViewModel.SearchInSegment");
        }

        public void ClearAllFilter()
        {
            // Only the text filter exists here, so clearing all filters means clearing the search.
            ClearSearch();
        }

        public void ClearSearch()
        {
            // Null goes through the setter, which pushes null to every channel's collection
            // lister.
            StringToSearch = null;
        }

        #endregion

        /////////////////////
        // IContentListerWithPagingViewModel
        public override bool HasContentData
        {
            get
            {
                return m_hasContentData;
            }
        }

        /// <summary>
        /// Counts dictionary entries, so the trial proxy is included when UpdateTrialChannelProxy
        /// has added it.
        /// </summary>
        public override int ContentCount
        {
            get
            {
                lock (m_uploadableChannelList)
                {
                    return m_uploadableChannelList.Count;
                }
            }
        }

        /// <summary>
        /// Starts a page fetch whose result is delivered through the retriever's events, to
        /// OnChannelInfoListRetrieved or OnChannelListError. Any exception raised here, including
        /// the two InvalidOperationExceptions below, is caught at the end and stored in Error
        /// instead of propagating.
        /// </summary>
        public override void DisplayContent()
        {
            try
            {
                // clean the error flag
                Error = null;

                // Early check for neccessary components
                if (m_channelListDataRetriever == null)
                {
                    var exception = new InvalidOperationException("UploadableChannelListerViewModel.DisplayContent: DataRetriever is null");
                    LogHelper.LogException(SystemUIHandler, "UploadableChannelListerViewModel.DisplayContent", exception);
                    throw exception;
                }

                if (m_sessionContext == null)
                {
                    var exception = new InvalidOperationException("UploadableChannelListerViewModel.DisplayContent: PresenterContext is null");
                    LogHelper.LogException(SystemUIHandler, "UploadableChannelListerViewModel.DisplayContent", exception);
                    throw exception;
                }

                // A null or empty security token returns quietly, with no error set and no
                // retrieving state entered.
                if (String.IsNullOrEmpty(m_sessionContext.SessionManager.SecurityToken))
                    return;

                // if the control is not visible, do nothing
                if (IsActivated == false)
                    return;

                // Every path that ends the fetch, whether success, error or the catch below, calls
                // SetRetrievingData(false) with this same freeze context.
                SetRetrievingData(true, FreezeContext.RetrievingUploadChannelList);

                // Adds or drops the proxy now, so the list reflects CanCreate before the server
                // reply arrives.
                UpdateTrialChannelProxy();

                // Retrieve the list from the server
                long firstIndex = PagingViewModel.FirstItemIndex;
                // Before any content has loaded, the request spans up to MaxLastItemIndex; after
                // that it covers only the current page's range.
                long lastIndex = HasContentData ? PagingViewModel.LastItemIndex : PagingViewModel.MaxLastItemIndex;
                
                LogHelper.LogInfo(SystemUIHandler, "UploadableChannelListerViewModel.DisplayContent. Retrieving content");
                m_channelListDataRetriever.RetrieveChannelList(m_serviceKind, m_sessionContext.SessionManager, firstIndex, lastIndex); 
            }
            catch (Exception e)
            {
                // This also runs when the failure came from a check that ran before
                // SetRetrievingData(true).
                SetRetrievingData(false, FreezeContext.RetrievingUploadChannelList);
                LogHelper.LogException(SystemUIHandler, "UploadableChannelListerViewModel.DisplayContent", e);

                Error = new UploadChannelListException(e);
            }
        }

        /// <summary>
        /// Clears the list and the paging index and total, but starts no fetch.
        /// </summary>
        public override void Reset()
        {
            ClearContent();

            // forces a reset of the paging index
            PagingViewModel.ResetPageIndexAndTotalItemCount();
        }

        /// <summary>
        /// Disposes every channel except the trial proxy, which InitSessionContext owns, then
        /// empties the dictionary. The proxy leaves the dictionary too until
        /// UpdateTrialChannelProxy runs again. The selected id is kept, so SelectedChannel is null
        /// until that id comes back, and because HasContentData becomes false, TrySelect accepts
        /// any id in the meantime.
        /// </summary>
        public override void ClearContent()
        {
            lock (m_uploadableChannelList)
            {
                foreach (var entry in m_uploadableChannelList)
                {
                    if (entry.Value != m_trialChannel)
                        entry.Value.Dispose();
                }
                m_uploadableChannelList.Clear();
            }
            
            // raise the change as InternalHasContentData won't
            InternalHasContentData = false;
            RaisePropertyChanged("UploadableChannelList");
            RaisePropertyChanged("SelectedChannel");
        }

        /*********/
        /* Utils */
        /*********/

        protected bool InternalHasContentData
        {
            // Setter only: readers use HasContentData, and this setter notifies only on an actual
            // change.
            set // because we should raise the event
            {
                if (m_hasContentData == value)
                    return;

                m_hasContentData = value;
                RaisePropertyChanged("HasContentData");
            }
        }

        private bool ShouldListTrialChannel
        {
            get
            {
                // Without a context or an account manager there is no personal channel to offer,
                // so the proxy is not listed.
                if (m_sessionContext == null || m_sessionContext.AccountManager == null)
                    return false;

                var accountManager = m_sessionContext.AccountManager;

                // The trial proxy is listed only while the account can still create a personal
                // channel.
                return ListTrialChannel && m_trialChannel != null && accountManager.PersonalChannel != null && accountManager.PersonalChannel.CanCreate;
            }
        }

        /******************************/
        /***** DataRetriever Plugins *******/
        /******************************/

        #region Channel List Retriever


        void OnChannelInfoListRetrieved(IEnumerable<ContentPoolShortInfo> channelInfoList)
        {
            // PagingViewModel.ShouldAddItems decides whether this page replaces the list or
            // extends it. With chaining, HasContentData is set only once the collection fetch
            // finishes or fails.
            LogHelper.LogInfo(SystemUIHandler, "UploadableChannelListerViewModel. Channel list successfully retrieved");
            UpdatePoolList(channelInfoList, PagingViewModel.ShouldAddItems());
            
            if (ChainCollectionRetrieval)
            {
                RetrieveCollectionUploadInfo();
            }
            else
            {
                SetRetrievingData(false, FreezeContext.RetrievingUploadChannelList);
                InternalHasContentData = true;
            }
        }

        /// <summary>
        /// Called both before a fetch and after each page so the proxy is added or dropped as
        /// CanCreate changes.
        /// </summary>
        void UpdateTrialChannelProxy()
        {
            // update the trial channel user
            if (ShouldListTrialChannel)
            {
                // Notifications are raised on this branch even when the proxy was already present.
                lock (m_uploadableChannelList)
                {
                    if (m_uploadableChannelList.ContainsKey(m_trialChannel.Id) == false)
                    {
                        // if not contained, add if
                        m_uploadableChannelList.Add(m_trialChannel.Id, m_trialChannel);
                    }
                }
                RaisePropertyChanged("UploadableChannelList");
                RaisePropertyChanged("SelectedChannel");
            }
            else
            {
                lock (m_uploadableChannelList)
                {
                    // The null check is needed because ShouldListTrialChannel is also false when
                    // no proxy was ever built.
                    if (m_trialChannel != null && m_uploadableChannelList.ContainsKey(m_trialChannel.Id))
                    {
                        // if the personal channel has been created, no longer show the trial object
                        m_uploadableChannelList.Remove(m_trialChannel.Id);
                        RaisePropertyChanged("UploadableChannelList");
                        RaisePropertyChanged("SelectedChannel");
                    }
                }
            }

        }

        /// <summary>
        /// With addTo false, old channels except the proxy are disposed and the dictionary is
        /// emptied. Each incoming info then becomes a new UploadableChannelViewModel with its own
        /// context, paging sized by this lister's ItemPerPage, and presenter context. The lock is
        /// taken around each dictionary step rather than across the loop.
        /// </summary>
        void UpdatePoolList(IEnumerable<ContentPoolShortInfo> channelInfoList, bool addTo)
        {
            // now update our data.
            if (addTo == false)
            {
                // first clear the collections
                lock (m_uploadableChannelList)
                {
                    foreach (var entry in m_uploadableChannelList)
                    {
                        if (entry.Value != m_trialChannel)
                            entry.Value.Dispose();
                    }
                    m_uploadableChannelList.Clear();
                }
            }

            // Convert each of the ContentPoolShortInfo into a ViewModel
            foreach (var info in channelInfoList)
            {
                lock (m_uploadableChannelList)
                {
                    // An id seen again, from an earlier page or repeated in this one, is replaced
                    // by the newly built view model.
                    if (m_uploadableChannelList.ContainsKey(info.Id))
                    {
                        m_uploadableChannelList.Remove(info.Id);
                    }
                }

                // get the matching channel manager 
                IChannelManager channelManager = m_sessionContext.AccountManager != null
                                          ? m_sessionContext.AccountManager.GetChannelManager(info.Id)
                                          : null;
                
                // The channel manager is null when the context has no account manager.
                UploadableChannelViewModel channel = new UploadableChannelViewModel(m_serviceKind,info, channelManager);
                channel.InitSessionContext(m_sessionContext);

                // add page view model with 0 index for each
                channel.UploadableCollectionListViewModel.PagingViewModel = new PagingViewModel(channel.UploadableCollectionListViewModel, PagingViewModel.ItemPerPage);

                // init the presenter context
                channel.UploadableCollectionListViewModel.InitPresenterContext(m_sessionContext);
                
                lock (m_uploadableChannelList)
                {
                    m_uploadableChannelList.Add(channel.Id, channel);
                }
            }

            // make sure the trial channel info is in place
            UpdateTrialChannelProxy();

            // default selection is nothing is currently selected
            // we should always select non trial channel
            if (SelectedChannelId == -1 || SelectedChannel == null)
            {
                // Picks the first non-proxy entry in dictionary order; the proxy is chosen only
                // when it is the sole entry. For example, entries {proxy, 42, 57} select 42, while
                // {proxy} alone selects the proxy. An empty dictionary leaves the selection
                // unchanged. A stored id that is missing from the new page counts as no selection
                // here.
                lock (m_uploadableChannelList)
                {
                    foreach (var entry in m_uploadableChannelList)
                    {
                        // we have found one that is not a trial first or we don't have a choice but to select the trial one (only member)
                        if (entry.Value.IsTrialProxy == false || m_uploadableChannelList.Count == 1)
                        {
                            SelectedChannelId = entry.Key;
                            break;
                        }
                    }
                }

            }

            // With chaining, these notifications are left to UpdateCollectionList, which raises
            // them once collections are filled.
            if (ChainCollectionRetrieval == false)
            {
                RaisePropertyChanged("UploadableChannelList");
                RaisePropertyChanged("SelectedChannel");
            }
        }

        /// <summary>
        /// Ends the retrieving state but leaves HasContentData unchanged, so a first-load failure
        /// still reports no content.
        /// </summary>
        private void OnChannelListError(Exception exception)
        {
            LogHelper.LogException(SystemUIHandler, "UploadableChannelListerViewModel failed to retrieved channels list", exception);
            Error = new UploadChannelListException(exception);
            SetRetrievingData(false, FreezeContext.RetrievingUploadChannelList);
        }

        #endregion

        #region Collection List Retriever

        /// <summary>
        /// Requests collections for every listed channel id, including the proxy's id when present,
        /// over the same index range as the channel fetch. Failures end the retrieving state and
        /// still mark content as loaded, because the channels are already in place.
        /// </summary>
        private void RetrieveCollectionUploadInfo()
        {
            try
            {
                // first retrieve the display index
                long firstIndex = PagingViewModel.FirstItemIndex;
                long lastIndex = HasContentData ? PagingViewModel.LastItemIndex : PagingViewModel.MaxLastItemIndex;
                ICollection<long> channelIdCollection;
                lock (m_uploadableChannelList)
                {
                    // The ids are copied into an array below because the retriever takes an array
                    // of channel ids.
                    channelIdCollection = m_uploadableChannelList.Keys;
                }
                long[] channelIds = new long[channelIdCollection.Count];
                channelIdCollection.CopyTo(channelIds, 0);
                LogHelper.LogInfo(SystemUIHandler, "ChannelListerViewModel: Retrieving uploadable collections");
                m_collectionListDataRetriever.RetrieveCollection(m_serviceKind,m_sessionContext.SessionManager, channelIds, firstIndex, lastIndex);
            }
            catch (Exception e)
            {
                LogHelper.LogException(SystemUIHandler, "ChannelListerViewModel failed to retrieved collections list", e);
                Error = new UploadCollectionListException(e);
                SetRetrievingData(false, FreezeContext.RetrievingUploadChannelList);
                InternalHasContentData = true;
            }
        }

        void OnCollectionListRetrieved(IEnumerable<PoolCollectionInfo> collectionInfoList)
        {
            LogHelper.LogInfo(SystemUIHandler, "ChannelListerViewModel: Uploadable collections successfully retrieved");
            // In PageUpDown mode the collections are appended to each channel's existing ones; in
            // any other mode they replace them.
            UpdateCollectionList(collectionInfoList, PagingViewModel.PagingMode == PagingMode.PageUpDown);
            SetRetrievingData(false, FreezeContext.RetrievingUploadChannelList);
            InternalHasContentData = true;
        }

        /// <summary>
        /// Unlike UpdatePoolList, this whole update runs under one lock. Each collection is routed
        /// by PoolId to the matching UploadableChannelViewModel; entries of any other type are
        /// skipped as well.
        /// </summary>
        private void UpdateCollectionList(IEnumerable<PoolCollectionInfo> collectionInfoList, bool addTo)
        {
            // now update our data.
            lock (m_uploadableChannelList)
            {
                if (addTo == false)
                {
                    // first clear the collections
                    foreach (var entry in m_uploadableChannelList)
                    {
                        var channel = entry.Value;
                        channel.UploadableCollectionListViewModel.ClearContent();
                    }
                }

                // now update our data.
                foreach (var collection in collectionInfoList)
                {
                    // feed each pool model; a collection of a channel no longer listed is dropped
                    IUploadableChannelViewModel listed;
                    // For example, a collection with PoolId 42 goes to channel 42's lister, while
                    // PoolId 99 with no channel 99 listed is dropped.
                    var channel = m_uploadableChannelList.TryGetValue(collection.PoolId, out listed) ? listed as UploadableChannelViewModel : null;
                    if (channel != null)
                        channel.UploadableCollectionLister.AddUploadableCollection(new CollectionViewModel(collection));
                }
            }
            
            // now that we have check and rechecked these observables, raise them
            RaisePropertyChanged("UploadableChannelList");
            RaisePropertyChanged("SelectedChannel");
        }

        /// <summary>
        /// Stores the exception as-is, unlike channel-list errors, and marks content as loaded so
        /// the channels already fetched stay shown.
        /// </summary>
        private void OnCollectionListError(Exception exception)
        {
            LogHelper.LogException(SystemUIHandler, "ChannelListerViewModel failed to retrieved collections list", exception);
            Error = exception;
            SetRetrievingData(false, FreezeContext.RetrievingUploadChannelList);
            InternalHasContentData = true;
        }
        #endregion
        void OnSessionManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A token change resets the list and paging, and moves the pager to its first page.
            if (BindableObject.IsProperty(sender, e, "SecurityToken"))
            {
                Reset();
                PagingViewModel.GoToFirstPage();
            }
        }

        /*************************/
        /***** Event handling ****/
        /*************************/

        void OnPersonalChannelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // if the personal channel has been created, add the new channel
            if (BindableObject.IsProperty(sender, e, "CanCreate"))
            {
                // A change in CanCreate moves the proxy in or out at once, without waiting for the
                // next fetch.
                UpdateTrialChannelProxy();
            }
        }

        void OnPersonalChannelCreationCompleted(object sender, CreateChannelResult creationResult)
        {
            // Reset empties the list and sets HasContentData false. That lets TrySelect accept the
            // new id below even though the channel is not listed yet; UpdatePoolList keeps the
            // selection if the fetched page contains it.
            LogHelper.LogInfo(SystemUIHandler, "UploadableChannelListerViewModel: Personal channel successfully created, refreshing list");
            // refresh the list with the new personal channel
            Reset();
            PagingViewModel.GoToFirstPage();
            
            // select the new channel
            SelectedChannelId = creationResult.ChannelId;
        }

        void OnPersonalChannelInfoRetrieveFailed(object sender, Exception exception)
        {
            LogHelper.LogException(SystemUIHandler, "UploadableChannelListerViewModel: Failed to retrieve personal channel info", exception);
            // An earlier error is kept rather than overwritten by this one.
            if (Error == null)
                Error = new PersonalChannelInfoException(exception);
        }


        /// <summary>
        /// Init the commands bindings
        /// </summary>
        private void InitCommandBindings()
        {
            // Registers this instance's handlers for the shared SelectChannelCommand.
            AddLocalCommandBinding(SelectChannelCommand, SelectChannel_Execute, SelectChannel_CanExecute);
        }

        /// <summary>
        /// Stores the id only when it can be checked: before any content has loaded, any id is kept
        /// so a selection made early, such as a just-created channel, survives until the list
        /// arrives; once content exists, an id not in the list is silently ignored and the previous
        /// selection stays. -1 always clears the selection.
        /// </summary>
        private void TrySelect(long channelId)
        {
            lock (m_uploadableChannelList)
            {
                // Example: with content loaded and ids {42, 57}, while 42 is selected,
                // TrySelect(99) leaves 42 selected, but TrySelect(-1) clears it.
                if (channelId == -1 || HasContentData == false || m_uploadableChannelList.ContainsKey(channelId))
                {
                    m_selectedChannelId = channelId;
                }
            }
        }
    }
}
