/*
 * Presents a search result as a playlist that loads its segments page by page, either forward from
 * a start index or backward toward index zero. A caller checks CanGrow and calls GrowAsync. The
 * request range is worked out from the start index, the number of items already loaded and the
 * page size, and a segment-list retriever then reports the total count, the segments or an error.
 * Loaded segments are wrapped in playlist sections and sectors. NotifyGrown or NotifyGrowFailed
 * clears the growing flags, so the next grow can run, and then raises the matching event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Renmevik.Model.Session;
using Renmevik.Model.Presenter;
using Renmevik.Library.Extension;
using Renmevik.Model.Tagging;
using Renmevik.Library.Base;
using Renmevik.Common.Base;
using Renmevik.Model.SessionCommon;

namespace Renmevik.Model.PresenterCommon
{
    public class PISmartPlaylist : PIPlaylistBase, ISmartPlaylist
    {
        /// <summary>
        /// Default page size, set by both constructors; Clone then copies the source's current
        /// value over it.
        /// </summary>
        protected const long ITEMS_PER_PAGE = 10;

        protected long m_channelId;
        protected long m_collectionId;

        protected bool m_documentIsTarget;

        /// <summary>
        /// Absolute index, within the whole search result, of the first loaded item; it falls as
        /// pages are added at the beginning.
        /// </summary>
        protected int m_contentStartIndex;
        /// <summary>
        /// Total size of the result. The retriever's count callback replaces it, and it is raised
        /// whenever more items are loaded than it says.
        /// </summary>
        protected int m_totalItemsCount;

        protected long m_itemsPerPage;

        protected bool m_isAddingItems;

        /// <summary>
        /// Grow queued to run after the current one completes; only an Around grow sets it, to End.
        /// </summary>
        protected PlaylistGrowPosition m_secondaryGrowPosition;

        protected SearchContext m_searchContext = new SearchContext();


        /// <summary>
        /// Sets up a playlist over a live search with a channel and collection reference; nothing
        /// is loaded until the first grow.
        /// </summary>
        public PISmartPlaylist(bool documentIsTarget, long channelId, long collectionId, SearchContext searchContext, int contentStartIndex, int totalItemsCount) : base()
        {
            m_documentIsTarget = documentIsTarget;
            m_channelId = channelId;
            m_collectionId = collectionId;

            m_searchContext = searchContext;
            m_contentStartIndex = contentStartIndex;
            m_totalItemsCount = totalItemsCount;
            m_itemsPerPage = ITEMS_PER_PAGE;
            m_contentReference = new DCPReference(channelId, collectionId);
        }

        /// <summary>
        /// Builds the playlist from stored basic info: it is a target list when ItemKind is TARGET,
        /// the channel is PoolId or 0, the collection is 0 and the total is ItemCount or 0. With no
        /// search context, KeywordList returns null.
        /// </summary>
        protected PISmartPlaylist(PlayListBasicInfo playlistBasicInfo) : base(playlistBasicInfo)
        {
            m_documentIsTarget = playlistBasicInfo.ItemKind == PlayListBasicInfo.ItemKindEnum.TARGET;
            m_channelId = playlistBasicInfo.PoolId.GetValueOrDefault();
            m_collectionId = 0;

            m_searchContext = null;
            m_contentStartIndex = 0;
            m_totalItemsCount = playlistBasicInfo.ItemCount.GetValueOrDefault();
            m_itemsPerPage = ITEMS_PER_PAGE;
            m_contentReference = new DCPReference(m_channelId);
        }

        /// <summary>
        /// A new playlist over the same search: channel, collection, search context, start index,
        /// total and page size; it grows on its own.
        /// </summary>
        public override object Clone()
        {
            PISmartPlaylist clone = new PISmartPlaylist(m_documentIsTarget, m_channelId, m_collectionId, m_searchContext, m_contentStartIndex, m_totalItemsCount);
            // The constructor resets the page size to ITEMS_PER_PAGE, so the current value is
            // copied after it. Loaded items are not carried over, so the clone's first CanGrow is
            // true.
            clone.m_itemsPerPage = m_itemsPerPage;
            clone.m_presenterContext = m_presenterContext;
            return clone;
        }


        // IHasKeywordList
        public override KeywordList KeywordList
        {
            get
            {
                // Playlists built from basic info have no search context and so report no keyword
                // list at all, rather than an empty one.
                if (m_searchContext == null)
                {
                    return null;
                }

                KeywordList keywordList = new KeywordList();
                // Gathers only the Should keywords from the Tag and ExtraData filters, in that
                // order, then adds the navigation path keywords.
                if (m_searchContext.FilterContext != null)
                {
                    KeywordFilter keywordFilter = m_searchContext.FilterContext.GetKeywordFilter(IFilter.FilterSourceFlags.Tag);
                    if (keywordFilter != null)
                    {
                        keywordList.AddRange(keywordFilter.GetKeywordListToFilter(Renmevik.Library.Base.KeywordFilterItem.PredicateEnum.Should));
                    }

                    keywordFilter = m_searchContext.FilterContext.GetKeywordFilter(IFilter.FilterSourceFlags.ExtraData);
                    if (keywordFilter != null)
                    {
                        keywordList.AddRange(keywordFilter.GetKeywordListToFilter(Renmevik.Library.Base.KeywordFilterItem.PredicateEnum.Should));
                    }
                }

                // Navigation keywords count only when the context reports an active navigation;
                // Keyword-source entries come before ExtraData ones.
                if (m_searchContext.NavigationContext != null && m_searchContext.NavigationContext.HasNavigation)
                {
                    KeywordList keywordPath = m_searchContext.NavigationContext.NavigationPath.GetNavigationPathFullKeywordList(NavigationHeader.NavigationSourceEnum.Keyword);
                    if (keywordPath != null && keywordPath.Count > 0)
                    {
                        keywordList.AddRange(keywordPath);
                    }

                    keywordPath = m_searchContext.NavigationContext.NavigationPath.GetNavigationPathFullKeywordList(NavigationHeader.NavigationSourceEnum.ExtraData);
                    if (keywordPath != null && keywordPath.Count > 0)
                    {
                        keywordList.AddRange(keywordPath);
                    }
                }

                return keywordList;
            }
            set
            {
                // The keywords come from the search context; they cannot be set on their own.
                throw new NotSupportedException("The keywords of a smart playlist come from its search context.");
            }
        }

        public override bool IsKeywordListNull
        {
            get
            {
                // Builds the full list just to test it, so this is true exactly when there is no
                // search context.
                return KeywordList == null;
            }
        }



        // IPlaylistBase
        #region IPlaylistBase

        public override ReadOnlyObservableCollection<IPresenterItemSection> SectionList
        {
            get
            {
                return m_readOnlySections;
            }
        }


        public override int SectorCount
        {
            get
            {
                // One sector per result item, so the sector count follows the total rather than
                // what is loaded.
                return TotalItemsCount;
            }
        }


        public override bool AreAllSegmentKeywordsRetrieved
        {
            get
            {
                // The scene-info and segment-info flags alone are not enough: every result item
                // must also be loaded.
                bool areAllKeywordsRetrieved = m_sceneInfosRetrieved && m_segmentInfosRetrieved && AllItemsRetrieved;
                return areAllKeywordsRetrieved;
            }
        }
        #endregion


        // ISmartPlaylist
        #region ISmartPlaylist
        public SearchContext SearchContext
        {
            get
            {
                return m_searchContext;
            }
        }

        public LocationContext LocationContext
        {
            get
            {
                // Reads the session's location, which is distinct from the channel and collection
                // this playlist queries with in RetrieveNextItemPageAsync.
                return PresenterContext.SessionLocationManager.LocationContext;
            }
        }

        public bool DocumentIsTarget
        {
            get
            {
                return m_documentIsTarget;
            }
        }

        public int ContentStartIndex
        {
            get
            {
                return m_contentStartIndex;
            }
        }

        public long ItemsPerPage
        {
            get
            {
                return m_itemsPerPage;
            }

            set
            {
                // Raises a change notification only when the value differs.
                if (value != m_itemsPerPage)
                {
                    m_itemsPerPage = value;
                    RaisePropertyChanged(PropertySupport.ExtractPropertyName(() => ItemsPerPage));
                }
            }
        }

        public override int TotalItemsCount
        {
            get
            {
                return m_totalItemsCount;
            }

            protected set
            {
                m_totalItemsCount = value;
                // SectorCount and AllItemsRetrieved are derived from the total, so they are
                // announced with it.
                RaisePropertyChanged(PropertySupport.ExtractPropertyName(() => TotalItemsCount));
                RaisePropertyChanged(PropertySupport.ExtractPropertyName(() => SectorCount));
                RaisePropertyChanged(PropertySupport.ExtractPropertyName(() => AllItemsRetrieved));
            }
        }

        public bool AllItemsRetrieved
        {
            get
            {
                // True only once at least TotalItemsCount items are loaded; nothing is loaded before the first grow.
                return m_presenterItemList != null && m_presenterItemList.Count >= TotalItemsCount;
            }
        }


        /// <summary>
        /// Set true while AddPresenterItemListPrivate builds sections, so listeners can tell a
        /// batch of additions is under way.
        /// </summary>
        public bool IsAddingItems
        {
            get
            {
                return m_isAddingItems;
            }

            set
            {
                m_isAddingItems = value;
                RaisePropertyChanged(PropertySupport.ExtractPropertyName(() => IsAddingItems));
            }
        }

        public override event PlaylistGrownHandler Grown;
        public override event PlaylistGrowFailedHandler GrowFailed;


        #region Grow
        public bool IsGrowable
        {
            get
            {
                return true;
            }
        }


        public bool CanGrow(PlaylistGrowPosition growPosition)
        {
            // Refuses while a request is outstanding; NotifyGrown and NotifyGrowFailed clear the
            // flag.
            if (m_isGrowing)
            {
                return false;
            }

            if (!IsGrowable)
            {
                return false;
            }

            // Before the first request, any position is allowed, including Around;
            // RetrieveNextItemPageAsync creates the list, so later calls use the position checks.
            if (m_presenterItemList == null)
            {
                return true;
            }

            // Around applies only to the first grow, which GrowAsync splits into Middle and a
            // queued End.
            if (growPosition == PlaylistGrowPosition.Around)
            {
                return false;
            }
            else if (growPosition == PlaylistGrowPosition.Middle || growPosition == PlaylistGrowPosition.End)
            {
                // Index of the last loaded item. For example, with start 20, ten loaded and a
                // total of 100, last is 29; 29 < 99, so it can grow.
                int last = m_contentStartIndex + m_presenterItemList.Count - 1;
                return last < m_totalItemsCount - 1;
            }
            else if (growPosition == PlaylistGrowPosition.Beginning || growPosition == PlaylistGrowPosition.Start)
            {
                // Growing backward needs unloaded items before the start index.
                return m_contentStartIndex > 0;
            }

            // Should never reach here
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
            }
            return false;
        }


        public void GrowAsync(PlaylistGrowPosition growPosition)
        {
            // A second grow while one is outstanding is ignored without any event.
            if (m_isGrowing)
            {
                try
                {
                    throw new PresenterModelException(FunctionExtension.GetFunctionName() + ": is growing");
                }
                catch (Exception)
                {
                }
                return;
            }

            // Also returns silently when there is nothing left in that direction, so neither Grown
            // nor GrowFailed is raised.
            if (!CanGrow(growPosition))
            {
                try
                {
                    throw new PresenterModelException(FunctionExtension.GetFunctionName() + ": AllItemsRetrieved");
                }
                catch (Exception)
                {
                }
                return;
            }

            m_secondaryGrowPosition = PlaylistGrowPosition.None;
            // Around loads one page from the start index, then NotifyGrown asks for the rest with
            // End.
            if (growPosition == PlaylistGrowPosition.Around)
            {
                growPosition = PlaylistGrowPosition.Middle;
                m_secondaryGrowPosition = PlaylistGrowPosition.End;
            }

            m_isGrowing = true;
            // Saved because the segment-list callback reads it to know where the returned items
            // go.
            m_growPosition = growPosition;

            RetrieveNextItemPageAsync(growPosition);
        }


        /// <summary>
        /// Wraps each segment that has a parent scene in its own new section holding one sector.
        /// Sectors are numbered with consecutive absolute indexes from sectorIndexInParentPlaylist.
        /// Segments without a scene, and items that are not segments, get no section, but the whole
        /// input list is still added to the loaded items.
        /// </summary>
        void AddPresenterItemListPrivate(List<IPresenterItem> presenterItemList, PlaylistGrowPosition growPosition, int sectorIndexInParentPlaylist, List<IPlaylistSection> newPlaylistSections)
        {
            IsAddingItems = true;

            IPresenterItemExtensionFactory presenterItemExtensionFactory = PresenterContext.GlobalCacheManager.PresenterItemFactory.PresenterItemExtensionFactory;

            // For backward grows, sections are inserted at 0, 1, 2 and so on, so the new batch
            // keeps its order ahead of the existing sections.
            int insertIndex = 0;

            List<IPresenterItemSegment> addedSceneInfoSegments = new List<IPresenterItemSegment>();

            for (int segmentIndex = 0; segmentIndex < presenterItemList.Count; segmentIndex++)
            {
                IPresenterItemSegment segment = presenterItemList[segmentIndex] as IPresenterItemSegment;
                if (segment != null)
                {
                    IPresenterItemScene scene = segment.ParentScene;
                    if (scene != null)
                    {

                        IPlaylistSection playlistSection = null;
                        if (playlistSection == null)
                        {
                            playlistSection = new PIPlaylistSection(m_nextPlaylistSectionId, scene);

                            if (presenterItemExtensionFactory != null)
                            {
                                playlistSection.Extension = presenterItemExtensionFactory.CreateExtension(playlistSection);
                            }

                            if (growPosition == PlaylistGrowPosition.Middle || growPosition == PlaylistGrowPosition.End)
                            {
                                AddChild(playlistSection);
                            }
                            else if (growPosition == PlaylistGrowPosition.Start || growPosition == PlaylistGrowPosition.Beginning)
                            {
                                InsertChild(insertIndex, playlistSection);
                                insertIndex++;
                            }
                            else
                            {
                                // Only Middle, End, Start and Beginning are placeable; Around and
                                // None must be resolved before items arrive.
                                throw new Exception(string.Format(FunctionExtension.GetFunctionName() + ": invalid growPosition={0}", growPosition));
                            }

                            if (newPlaylistSections != null)
                            {
                                newPlaylistSections.Add(playlistSection);
                            }

                            // Section and sector ids are taken from counters that count down, one
                            // per new section or sector.
                            m_nextPlaylistSectionId--;
                        }

                        PIPlaylistSector playlistSector = new PIPlaylistSector(m_nextPlaylistSectorId, segment);
                        if (presenterItemExtensionFactory != null)
                        {
                            playlistSector.Extension = presenterItemExtensionFactory.CreateExtension(playlistSector);
                        }
                        playlistSector.PresenterContext = PresenterContext;
                        playlistSector.IndexInParentPlaylist = sectorIndexInParentPlaylist;

                        playlistSection.AddChild(playlistSector);
                        m_nextPlaylistSectorId--;

                        // Only sectors actually created advance the index, so items without a
                        // scene take no index.
                        sectorIndexInParentPlaylist++;

                        addedSceneInfoSegments.Add(segment);
                    }
                    else
                    {
                        try
                        {
                            throw new Exception();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            m_presenterItemList.AddRange(presenterItemList);

            IsAddingItems = false;
        }


        protected override void AddPresenterItemList(List<Renmevik.Model.Presenter.IPresenterItem> presenterItemList, PlaylistGrowPosition growPosition, List<IPlaylistSection> newPlaylistSections)
        {
            if (m_presenterItemList == null)
            {
                m_presenterItemList = new List<IPresenterItem>();

                // With a page size of 0, the size of the first batch becomes the page size.
                if (m_itemsPerPage == 0)
                {
                    ItemsPerPage = presenterItemList.Count;
                }
            }

            if (m_presenterItemList.Count > TotalItemsCount)
            {
                TotalItemsCount = m_presenterItemList.Count;
            }


            IPresenterItemExtensionFactory presenterItemExtensionFactory = PresenterContext.GlobalCacheManager.PresenterItemFactory.PresenterItemExtensionFactory;

            // Absolute index of the first new sector. Forward, with start 20 and ten loaded, it is
            // 30. Backward, with start 20 and ten new items, it is 10.
            int sectorIndexInParentPlaylist = m_contentStartIndex;
            if (growPosition == PlaylistGrowPosition.Middle || growPosition == PlaylistGrowPosition.End)
            {
                sectorIndexInParentPlaylist += m_presenterItemList.Count;
            }
            else
            {
                sectorIndexInParentPlaylist -= presenterItemList.Count;
            }

            AddPresenterItemListPrivate(presenterItemList, growPosition, sectorIndexInParentPlaylist, newPlaylistSections);

            // If more items are loaded than the reported total, the total is raised so
            // AllItemsRetrieved and CanGrow stay consistent.
            if (m_presenterItemList.Count > TotalItemsCount)
            {
                TotalItemsCount = m_presenterItemList.Count;
            }

            if (growPosition == PlaylistGrowPosition.Beginning || growPosition == PlaylistGrowPosition.Start)
            {
                // Moves the start back by the batch size. For example, start 20 with ten new items
                // becomes 10; a larger batch is clamped to 0.
                m_contentStartIndex -= presenterItemList.Count;
                if (m_contentStartIndex < 0)
                {
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception)
                    {
                    }
                    m_contentStartIndex = 0;
                }
            }
        }




        protected virtual void RetrieveNextItemPageAsync(PlaylistGrowPosition growPosition)
        {
            long first = -1;
            long last = -1;
            if (m_presenterItemList == null)
            {
                m_presenterItemList = new List<IPresenterItem>();
            }

            // Middle asks for one page after the loaded items. With start 20, nothing loaded and a
            // page of 10, it asks for 20 to 29.
            if (growPosition == PlaylistGrowPosition.Middle)
            {
                first = m_contentStartIndex + m_presenterItemList.Count;
                last = first + m_itemsPerPage - 1;
            }
            else if (growPosition == PlaylistGrowPosition.Beginning)
            {
                // Beginning asks for up to one page before the start. With start 5 and a page of
                // 10, first is clamped to 0 and the range is 0 to 4.
                first = m_contentStartIndex - m_itemsPerPage;
                if (first < 0)
                {
                    first = 0;
                }

                last = m_contentStartIndex - 1;
            }
            else if (growPosition == PlaylistGrowPosition.End)
            {
                first = m_contentStartIndex + m_presenterItemList.Count;
                // End asks from the loaded end up to index (1 << 30) - 1 = 1073741823, so one
                // request covers everything after the loaded items.
                last = (1 << 30) - 1;
            }
            else if (growPosition == PlaylistGrowPosition.Start)
            {
                // Start asks for everything before the start index in one request.
                first = 0;
                last = m_contentStartIndex - 1;
            }

            // An empty or negative range ends the grow here without raising Grown or GrowFailed.
            if (first < 0 || last < 0 || last < first)
            {
                // Both flags are cleared here so CanGrow and GrowAsync accept the next call.
                m_isGrowing = false;
                m_growPosition = PlaylistGrowPosition.None;
                return;
            }

            if (DocumentIsTarget)
            {
                IPresenterItemMatchListDataRetriever matchListRetriever = PresenterContext.PresenterItemRetrieverFactory.CreatePresenterItemMatchListDataRetriever();
                throw new NotImplementedException("smartplaylist of matches are not implemented yet");
            }
            else
            {
                // Each grow creates its own retriever and subscribes all three callbacks to it;
                // one request triggers at most the count, list and error callbacks that the
                // retriever chooses to raise.
                IPresenterItemSegmentListDataRetriever segmentListRetriever = PresenterContext.PresenterItemRetrieverFactory.CreatePresenterItemSegmentListDataRetriever(false);
                segmentListRetriever.PresenterItemSegmentListDataRetrieverError += new DataAccessorErrorHandler(SegmentListRetriever_PresenterItemSegmentListDataRetrieverError);
                segmentListRetriever.PresenterItemSegmentTotalCountRetrieved += new PresenterItemSegmentTotalCountRetrievedHandler(SegmentListRetriever_PresenterItemSegmentTotalCountRetrieved);
                segmentListRetriever.PresenterItemSegmentListRetrieved += new PresenterItemSegmentListRetrievedHandler(SegmentListRetriever_PresenterItemSegmentListRetrieved);

                // The query is scoped by a location built from this playlist's own channel and
                // collection, not by the session's current location.
                LocationManager locationManager = new LocationManager(PresenterContext.GlobalCacheManager.PresenterDataGlobalCache);
                locationManager.UpdateLocationContext(new LocationContext(m_channelId, m_collectionId));

                // Asks for the total count and the segments in one call, with a new query token;
                // the inclusive range first to last is in absolute result indexes.
                segmentListRetriever.RetrievePresenterItemSegmentTotalCountAndList(PresenterContext.SessionManager, locationManager, SearchContext, first, last, QueryTokenGenerator.GenerateNewQueryToken());
            }
        }


        void SegmentListRetriever_PresenterItemSegmentListDataRetrieverError(Exception exception)
        {
            // A retrieval error ends the grow through NotifyGrowFailed, which raises GrowFailed.
            NotifyGrowFailed();
        }

        void SegmentListRetriever_PresenterItemSegmentListRetrieved(IEnumerable<IPresenterItemSegment> presenterItemSegmentList, QueryToken queryToken)
        {
            if (presenterItemSegmentList != null)
            {
                List<IPresenterItem> segmentList = new List<IPresenterItem>(presenterItemSegmentList);
                if (segmentList.Count > 0)
                {
                    // Passes the grow position saved by GrowAsync, since the callback has no other
                    // record of where the items belong.
                    RetrieveMissingSceneAndSegmentInfosAndAddPresenterItemList(segmentList, m_growPosition, true, true);
                }
                else
                {
                    // An empty or null page still ends the grow through NotifyGrown, with no new
                    // sections and position None.
                    NotifyGrown(this, null, PlaylistGrowPosition.None);
                }
            }
            else
            {
                NotifyGrown(this, null, PlaylistGrowPosition.None);
            }
        }

        void SegmentListRetriever_PresenterItemSegmentTotalCountRetrieved(long presenterItemSegmentTotalCount, QueryToken queryToken)
        {
            // The server's count replaces the total; it is narrowed from long to int.
            TotalItemsCount = (int)presenterItemSegmentTotalCount;
        }
        #endregion


        // Protected
        #region Protected
        protected override void NotifyGrown(IPlaylistBase sender, List<IPlaylistSection> newPlaylistSections, PlaylistGrowPosition growPosition)
        {
            // Copied before the field is cleared, because the queued grow must run with the flags
            // already reset, or GrowAsync would refuse it.
            PlaylistGrowPosition secondaryGrowPosition = m_secondaryGrowPosition;

            m_isGrowing = false;
            m_growPosition = PlaylistGrowPosition.None;
            m_secondaryGrowPosition = PlaylistGrowPosition.None;

            if (secondaryGrowPosition != PlaylistGrowPosition.None)
            {
                // Starts the queued End grow before Grown fires, so Grown handlers may see a grow
                // already under way again.
                if (CanGrow(secondaryGrowPosition))
                {
                    GrowAsync(secondaryGrowPosition);
                }
            }

            if (Grown != null)
            {
                Grown(this, newPlaylistSections, growPosition);
            }

            // Announces the derived properties after every grow, since loading items changes
            // AllItemsRetrieved and AreAllSegmentKeywordsRetrieved even when the total is
            // unchanged.
            RaisePropertyChanged(PropertySupport.ExtractPropertyName(() => TotalItemsCount));
            RaisePropertyChanged(PropertySupport.ExtractPropertyName(() => SectorCount));
            RaisePropertyChanged(PropertySupport.ExtractPropertyName(() => AllItemsRetrieved));
            RaisePropertyChanged(PropertySupport.ExtractPropertyName(() => AreAllSegmentKeywordsRetrieved));
        }


        protected override void NotifyGrowFailed()
        {
            try
            {
                throw new PresenterModelException(FunctionExtension.GetFunctionName() + ": grow failed");
            }
            catch (Exception)
            {
            }

            // Clears the growing state before GrowFailed fires, so a handler can call GrowAsync
            // again.
            m_isGrowing = false;
            m_growPosition = PlaylistGrowPosition.None;

            if (GrowFailed != null)
            {
                GrowFailed(this);
            }
        }


        protected override void DoMatchListLoaded(List<Renmevik.Model.Presenter.IPresenterItemMatch> piMatchList)
        {

        }
        #endregion
    }
    #endregion
}
