/*
 * Playlist presenter items keep an ordered list of sections, take their identity and dates from an
 * optional basic-info record, and grow by adding batches of presenter items. A grow parks the
 * batch. It then asks the shared global cache manager for data on empty parent scenes, and a
 * segment retriever for keyword lists that segments lack. Each completion handler sets its own
 * flag, and the handler that finds both flags set passes the parked batch to the derived
 * AddPresenterItemList and raises NotifyGrown. A failure on either fetch drops the batch and
 * reports NotifyGrowFailed once. Match data for empty parent matches is loaded on a separate path
 * that the grow does not wait for.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

using Renmevik.Library.Base;
using Renmevik.Library.Web;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.Model.PresenterCommon
{
    /// <summary>
    /// Derived classes supply cloning, keyword and sector data, the insertion of items into
    /// sections, and the Grown and GrowFailed events. This base keeps the section collections and
    /// the bookkeeping that decides when a parked batch may be added.
    /// </summary>
    public abstract class PIPlaylistBase : PresenterItemBase, IPlaylistBase
    {
        /// <summary>
        /// Fallback values for Id, Name and Description, read only while no basic-info record is
        /// attached; an attached record's values take precedence.
        /// </summary>
        protected long m_id;
        protected string m_name = null;
        protected string m_description = null;
        /// <summary>
        /// Set at construction and returned by CreatedDate and ModifiedDate only when no basic-info
        /// record is attached.
        /// </summary>
        protected DateTime m_createdDate;
        protected DateTime m_modifiedDate;
        /// <summary>
        /// Both section collections hold the same section objects in the same order, and every add,
        /// remove and move below changes them together, so one index names the same section in
        /// both. The read-only wrappers show callers each change without letting them edit.
        /// </summary>
        protected ObservableCollection<IPlaylistSection> m_playlistSections;
        protected ReadOnlyObservableCollection<IPlaylistSection> m_readOnlyPlaylistSections;
        protected ObservableCollection<IPresenterItemSection> m_sections;
        protected ReadOnlyObservableCollection<IPresenterItemSection> m_readOnlySections;
        /// <summary>
        /// Searched by GetPresenterItem and GetPresenterItemIndex; it is not created here, so it
        /// must be assigned before those lookups run.
        /// </summary>
        protected List<IPresenterItem> m_presenterItemList;
        /// <summary>
        /// When set, this record supplies Id, Name, Description, Thumbnail, both dates and
        /// TotalItemsCount.
        /// </summary>
        protected PlayListBasicInfo m_playlistBasicInfo;
        /// <summary>
        /// Set by AddPresenterItems; while true, further AddPresenterItems calls return without
        /// starting anything.
        /// </summary>
        protected bool m_isGrowing;
        /// <summary>
        /// Kept so the asynchronous completion handlers add the batch at the position given by the
        /// call that started the grow.
        /// </summary>
        protected PlaylistGrowPosition m_growPosition;
        /// <summary>
        /// Set to false when a match request starts, and to true when it succeeds or when no match
        /// needs loading.
        /// </summary>
        bool m_matchInfosRetrieved;
        /// <summary>
        /// The parked batch is added only once both the scene flag and the segment flag are true.
        /// </summary>
        protected bool m_sceneInfosRetrieved;
        protected bool m_segmentInfosRetrieved;
        /// <summary>
        /// Lets only the first failing fetch report: once set, later scene or segment completions,
        /// successful or failed, return without acting.
        /// </summary>
        private bool m_errorOccurred = false;

        protected long m_nextPlaylistSectionId = unchecked((long)-1900000000);
        protected long m_nextPlaylistSectorId = unchecked((long)-1800000000);
        /// <summary>
        /// The batch waiting for scene and segment data, or null when no grow is waiting. It is
        /// cleared after the batch is added or after a failure.
        /// </summary>
        private List<IPresenterItem> m_pendingPresenterItems = null;

        #region ICloneable Members
        public abstract Object Clone();
        #endregion

        /// <summary>
        /// Both dates start at the same UTC instant, so a new playlist reads as unmodified. The
        /// wrappers are built over the live collections so they reflect later changes.
        /// </summary>
        protected PIPlaylistBase()
        {
            m_createdDate = DateTime.UtcNow;
            m_modifiedDate = m_createdDate;

            m_playlistSections = new ObservableCollection<IPlaylistSection>();
            m_readOnlyPlaylistSections = new ReadOnlyObservableCollection<IPlaylistSection>(m_playlistSections);

            m_sections = new ObservableCollection<IPresenterItemSection>();
            m_readOnlySections = new ReadOnlyObservableCollection<IPresenterItemSection>(m_sections);
        }

        /// <summary>
        /// Chains to the parameterless constructor so the collections and dates exist before the
        /// record is stored.
        /// </summary>
        protected PIPlaylistBase(PlayListBasicInfo playlistBasicInfo)
            : this()
        {
            m_playlistBasicInfo = playlistBasicInfo;
        }

        /// <summary>
        /// True only when both records exist and share an Id. For example, a stored Id 42 with a
        /// given Id 42 gives true; a given Id 43 or a null record gives false.
        /// </summary>
        public bool IsInvalidateRequired(PlayListBasicInfo playlistBasicInfo)
        {
            if (playlistBasicInfo != null && m_playlistBasicInfo != null)
            {
                if (m_playlistBasicInfo.Id == playlistBasicInfo.Id)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Swaps in a fresh record for the same playlist and throws if the Ids differ. The stored
        /// record's Id is read, so a record must already be attached.
        /// </summary>
        public void Invalidate(PlayListBasicInfo playlistBasicInfo)
        {
            if (playlistBasicInfo == null || playlistBasicInfo.Id != m_playlistBasicInfo.Id)
            {
                throw new PresenterModelException("Cannot Invalidate PIPlaylistBase. Wrong playlistBasicInfo argument.");
            }
            m_playlistBasicInfo = playlistBasicInfo;
        }

        #region IPlaylistBase Members

        public ReadOnlyObservableCollection<IPlaylistSection> PlaylistSectionList
        {
            get { return m_readOnlyPlaylistSections; }
        }

        public abstract ReadOnlyObservableCollection<IPresenterItemSection> SectionList { get; }
        public abstract KeywordList KeywordList { get; set;}
        public abstract bool IsKeywordListNull { get; }
        public abstract int SectorCount { get; }

        /// <summary>
        /// Returns the record's item count, or -1 when there is no record or the record has no
        /// count; for example, ItemCount 12 gives 12. The setter throws unless a derived class
        /// overrides it.
        /// </summary>
        public virtual int TotalItemsCount
        {
            get
            {
                if (m_playlistBasicInfo?.ItemCount != null)
                {
                    return (int)m_playlistBasicInfo.ItemCount;
                }
                else
                {
                    return -1;
                }
            }
            protected set
            {
                throw new NotImplementedException("PIPlaylistBase.TotalItemCount: please override in derived class if necessary");
            }
        }

        /// <summary>
        /// Walks every sector of every section in order and returns the first sector whose item is
        /// this same object (== on interface types compares references). A null argument or no
        /// match gives null.
        /// </summary>
        public IPlaylistSector FindPlaylistSectorFromPresenterItem(IPresenterItem presenterItem)
        {
            if (presenterItem == null)
            {
                return null;
            }
            for (int i = 0; i < this.PlaylistSectionList.Count; i++)
            {
                IPlaylistSection playListSection = this.PlaylistSectionList[i];
                for (int j = 0; j < playListSection.PlaylistSectorList.Count; j++)
                {
                    IPlaylistSector playlistSector = playListSection.PlaylistSectorList[j];
                    IPresenterItem pi = playlistSector.PresenterItem;
                    if (pi == presenterItem)
                    {
                        return playlistSector;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same walk as above, but it matches on the sector's own ContentReference using the ==
        /// operator of DCPReference.
        /// </summary>
        public IPlaylistSector FindPlaylistSectorFromContentReference(DCPReference contentReference)
        {
            if (contentReference == null)
            {
                return null;
            }
            for (int i = 0; i < this.PlaylistSectionList.Count; i++)
            {
                IPlaylistSection playListSection = this.PlaylistSectionList[i];
                for (int j = 0; j < playListSection.PlaylistSectorList.Count; j++)
                {
                    IPlaylistSector playlistSector = playListSection.PlaylistSectorList[j];
                    if (playlistSector.ContentReference == contentReference)
                    {
                        return playlistSector;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Compares the reference of the item each sector wraps, not the sector's own reference.
        /// Sectors that wrap no item (static playlist sectors) are skipped.
        /// </summary>
        public IPlaylistSector FindPlaylistSectorFromWrappedContentReference(DCPReference contentReference)
        {
            if (contentReference == null)
            {
                return null;
            }
            for (int i = 0; i < this.PlaylistSectionList.Count; i++)
            {
                IPlaylistSection playListSection = this.PlaylistSectionList[i];
                for (int j = 0; j < playListSection.PlaylistSectorList.Count; j++)
                {
                    IPlaylistSector playlistSector = playListSection.PlaylistSectorList[j];
                    IPresenterItem pi = playlistSector.PresenterItem;
                    // The null check comes first so the reference of a missing item is never read.
                    if (pi != null && pi.ContentReference == contentReference)
                    {
                        return playlistSector;
                    }
                }
            }
            return null;
        }

        public abstract bool AreAllSegmentKeywordsRetrieved { get; }

        /// <summary>
        /// Starts a grow. When a grow is already marked as running, the new batch is dropped rather
        /// than queued, and the caller gets no signal.
        /// </summary>
        public void AddPresenterItems(List<IPresenterItem> presenterItems, PlaylistGrowPosition growPosition, bool retrieveMissingMatchInfos, bool retrieveMissingSceneAndSegmentInfos)
        {
            if (m_isGrowing)
            {
                try
                {
                    throw new PresenterModelException("PIPlaylistBase.AddPresentenItems: is growing");
                }
                catch (Exception) { }
                return;
            }
            // Both fields are set before retrieval starts, because the completion handlers read
            // the position later, possibly after this call has returned.
            m_isGrowing = true;
            m_growPosition = growPosition;

            RetrieveMissingSceneAndSegmentInfosAndAddPresenterItemList(presenterItems, growPosition, retrieveMissingMatchInfos, retrieveMissingSceneAndSegmentInfos);
        }

        /// <summary>
        /// Each caller in this class passes a newly created empty list and hands that same list to
        /// NotifyGrown afterwards, so the sections the implementation puts in it are what listeners
        /// receive.
        /// </summary>
        protected abstract void AddPresenterItemList(List<IPresenterItem> presenterItemList, PlaylistGrowPosition growPosition, List<IPlaylistSection> newPlaylistSections);

        protected abstract void NotifyGrown(IPlaylistBase sender, List<IPlaylistSection> newPlaylistSections, PlaylistGrowPosition growPosition);
        protected abstract void NotifyGrowFailed();
        public abstract event PlaylistGrownHandler Grown;
        public abstract event PlaylistGrowFailedHandler GrowFailed;

        #endregion

        #region IPresenterItem Members

        public override void DeepCopyTo(IPresenterItem target)
        {
            throw new NotImplementedException();
        }

        public override IPresenterItem Parent
        {
            set
            {
                UnRegisterPropertyChanged();
                base.Parent = value;
                RegisterPropertyChanged();
            }
        }

        /// <summary>
        /// Unregister PropertyChanged event
        /// </summary>
        private void UnRegisterPropertyChanged()
        {

        }

        /// <summary>
        /// Register PropertyChanged event
        /// </summary>
        private void RegisterPropertyChanged()
        {
        }

        #region IPresenterItemContainer Members

        /// <summary>
        /// The children of a playlist are its sections. An index outside the range gives null
        /// rather than an exception; with 3 sections, index 3 gives null.
        /// </summary>
        public int GetChildCount()
        {
            return m_sections.Count;
        }

        public IPresenterItem GetChild(int index)
        {
            if (index < 0 || index >= m_sections.Count)
            {
                return null;
            }

            return m_sections[index];
        }

        /// <summary>
        /// Accepts only a section that has no parent yet. A section without a reference gets a new
        /// reference built from the playlist's reference, with SceneId set to the section's Id.
        /// Parent is set before the section enters both collections, and listeners are notified
        /// last.
        /// </summary>
        public void AddChild(IPresenterItem item)
        {
            IPlaylistSection section = item as IPlaylistSection;
            if (section == null)
            {
                throw new PresenterModelException("PIPlaylistBase.AddChild: IPlaylistSection expected");
            }
            if (item.Parent != null)
            {
                throw new PresenterModelException("PIPlaylistBase.AddChild: item.Parent != null");
            }
            if (item.ContentReference == null)
            {
                item.ContentReference = new DCPReference(this.ContentReference);
                item.ContentReference.SceneId = section.Id;
            }
            item.Parent = this;
            m_playlistSections.Add(section);
            m_sections.Add(section);

            NotifyPresenterItemAddedNoCache(item);
        }

        /// <summary>
        /// Appends at the end and then moves, so listeners see an add followed by a move. For
        /// example, with 2 sections, inserting at 0 adds at index 2 and then moves it from 2 to 0.
        /// An index past the new last position makes MoveChild throw, and the section stays at the
        /// end.
        /// </summary>
        public void InsertChild(int index, IPresenterItem item)
        {
            AddChild(item);
            MoveChild(item, index);
        }

        /// <summary>
        /// The index found in m_playlistSections is used for both collections, which relies on
        /// their parallel order. A section that is not present makes this throw instead of
        /// returning false.
        /// </summary>
        public bool RemoveChild(IPresenterItem item)
        {
            IPlaylistSection section = item as IPlaylistSection;
            if (section == null)
            {
                throw new PresenterModelException("PIPlaylistBase.RemoveChild: IPlaylistSection expected");
            }
            int index = m_playlistSections.IndexOf(section);
            if (index < 0)
            {
                throw new PresenterModelException("PIPlaylistBase.RemoveChild: item not in list");
            }
            m_playlistSections.RemoveAt(index);
            m_sections.RemoveAt(index);
            NotifyPresenterItemRemoved(item, index);
            return true;
        }

        /// <summary>
        /// newIndex is the final position and must lie within the current list. The section is
        /// removed and then reinserted: with A, B, C, moving A to 2 gives B, C and then B, C, A.
        /// Moving to the same index returns true without sending a notification.
        /// </summary>
        public virtual bool MoveChild(IPresenterItem item, int newIndex)
        {
            IPlaylistSection section = item as IPlaylistSection;
            if (section == null)
            {
                throw new PresenterModelException("PIPlaylistBase.MoveChild: IPlaylistSection expected");
            }
            int index = m_playlistSections.IndexOf(section);
            if (index < 0)
            {
                throw new PresenterModelException("PIPlaylistBase.MoveChild: item not in list");
            }
            if (newIndex < 0 || newIndex >= m_playlistSections.Count)
            {
                throw new PresenterModelException("PIPlaylistBase.MoveChild: newIndex invalid");
            }
            if (newIndex == index)
            {
                return true;
            }
            m_playlistSections.RemoveAt(index);
            m_sections.RemoveAt(index);
            m_playlistSections.Insert(newIndex, section);
            m_sections.Insert(newIndex, section);

            NotifyPresenterItemMoved(item, index, newIndex);
            return true;
        }

        #endregion

        #region  IPresenterItemContainerDB Members
        public virtual void AddChild(IPresenterItem item, bool updateDB)
        {
            throw new NotImplementedException();
        }

        public virtual bool RemoveChild(IPresenterItem item, bool updateDB)
        {
            throw new NotImplementedException();
        }

        public virtual bool MoveChild(IPresenterItem item, int newIndex, bool updateDB)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IPresenterItemDocument Members

        public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// An attached record wins over m_id, and the setter writes only m_id. With a record whose
        /// Id is 7, setting 9 still reads back 7.
        /// </summary>
        public long Id
        {
            get
            {
                if (m_playlistBasicInfo != null)
                {
                    return m_playlistBasicInfo.Id;
                }
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// Name and Description follow the same rule as Id: the record's value when a record is
        /// attached, otherwise the stored field.
        /// </summary>
        public string Name
        {
            get
            {
                if (m_playlistBasicInfo != null)
                {
                    return m_playlistBasicInfo.Name;
                }
                return m_name;
            }
            set
            {
                m_name = value;
            }
        }

        public string Description
        {
            get
            {
                if (m_playlistBasicInfo != null)
                {
                    return m_playlistBasicInfo.Description;
                }
                return m_description;
            }
            set
            {
                m_description = value;
            }
        }

        /// <summary>
        /// Null without a record; the setter ignores its value.
        /// </summary>
        public string Thumbnail
        {
            get
            {
                if (m_playlistBasicInfo != null)
                {
                    return m_playlistBasicInfo.Thumbnail;
                }
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// The record's date offset is converted to UTC, so both sources return UTC times.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                if (m_playlistBasicInfo != null)
                {
                    return m_playlistBasicInfo.CreationDate.UtcDateTime;
                }
                return m_createdDate;
            }
        }

        public DateTime ModifiedDate
        {
            get
            {
                if (m_playlistBasicInfo != null)
                {
                    return m_playlistBasicInfo.ModifiedDate.UtcDateTime;
                }
                return m_modifiedDate;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// This playlist type has no drawing document; the getter returns null and
        /// HasDrawingDocument returns false to match.
        /// </summary>
        public IDocument DrawingDocument
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool HasDrawingDocument
        {
            get { return false; }
        }

        public PresenterItemStateEnum State
        {
            get { return PresenterItemStateEnum.Uploaded; }
        }

        public bool IsUpdatingData
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination)
        {
            throw new NotImplementedException();
        }

        public void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint)
        {
            throw new NotImplementedException();
        }

        public void AddKeyword(Keyword keyword)
        {
            throw new NotImplementedException();
        }

        public void RemoveKeyword(Keyword keyword)
        {
            throw new NotImplementedException();
        }

        public bool IsMedialess
        {
            get
            {
                return false;
            }
        }

        public void SetThumbnailPosition(IPresenterItemSection section, long videoPosition)
        {
            throw new NotImplementedException();
        }

        #endregion
        #endregion

        /// <summary>
        /// Linear search that compares each item's ContentReference with Equals. Each item must
        /// have a reference, because Equals is called on it; the first match wins.
        /// </summary>
        protected IPresenterItem GetPresenterItem(DCPReference reference)
        {
            if (reference != null)
            {
                for (int i = 0; i < m_presenterItemList.Count; i++)
                {
                    IPresenterItem item = m_presenterItemList[i];
                    if (item.ContentReference.Equals(reference))
                        return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as GetPresenterItem, but it returns the position, or -1 when the reference
        /// is null or not found.
        /// </summary>
        protected int GetPresenterItemIndex(DCPReference reference)
        {
            if (reference != null)
            {
                for (int i = 0; i < m_presenterItemList.Count; i++)
                {
                    IPresenterItem item = m_presenterItemList[i];
                    if (item.ContentReference.Equals(reference))
                        return i;
                }
            }
            return -1;
        }

        protected void RetrieveMissingSceneAndSegmentInfosAndAddPresenterItemList(List<IPresenterItem> presenterItemList, PlaylistGrowPosition growPosition, bool retrieveMissingMatchInfos, bool retrieveMissingSceneAndSegmentInfos)
        {
            if (retrieveMissingSceneAndSegmentInfos)
            {
                // Cleared so that a failure recorded by an earlier grow does not silence this one.
                // Each fetch method below sets its own flag to true at once when it has nothing to
                // request.
                m_errorOccurred = false;
                m_sceneInfosRetrieved = false;
                m_segmentInfosRetrieved = false;

                // The batch is parked before both fetches start, so a completion raised before
                // the fetch call returns still finds it; whichever completion handler finishes
                // last adds it. The copy keeps later changes to the caller's list out of it.
                m_pendingPresenterItems = new List<IPresenterItem>(presenterItemList);
                RetrieveMissingScenes(presenterItemList);

                RetrieveMissingSegmentKeywords(presenterItemList);

                // Both flags are set and the batch still parked only when nothing had to be
                // fetched; the batch is added now.
                if (m_pendingPresenterItems != null && m_sceneInfosRetrieved && m_segmentInfosRetrieved)
                {
                    // Scene and segment order does not have to be retrieved from the server
                    List<IPlaylistSection> newPlaylistSections = new List<IPlaylistSection>();
                    AddPresenterItemList(m_pendingPresenterItems, growPosition, newPlaylistSections);
                    m_pendingPresenterItems = null;
                    NotifyGrown(this, newPlaylistSections, growPosition);
                }
            }
            else
            {
                // Nothing is fetched, so the caller's list is added directly and listeners are
                // notified before this method returns; the parked batch field is not used on this
                // path.
                m_errorOccurred = false;
                m_sceneInfosRetrieved = true;
                m_segmentInfosRetrieved = true;
                List<IPlaylistSection> newPlaylistSections = new List<IPlaylistSection>();
                AddPresenterItemList(presenterItemList, growPosition, newPlaylistSections);
                NotifyGrown(this, newPlaylistSections, growPosition);
            }

            // Match loading runs after the scene and segment path has started, or has already
            // finished. Its result never decides whether the batch is added.
            if (retrieveMissingMatchInfos)
            {
                m_matchInfosRetrieved = false;
                RetrieveMissingMatches(presenterItemList);
            }
        }

        /// <summary>
        /// Collects match references for playable segments whose parent scene's match is empty, one
        /// per MatchId. For example, segments from matches 5, 5 and 8 give two references. Only the
        /// match object of the first segment seen for each id is flagged as retrieving.
        /// </summary>
        private void RetrieveMissingMatches(List<IPresenterItem> presenterItems)
        {
            List<DCPReference> matchReferences = new List<DCPReference>();
            Dictionary<long, bool> matchIdDic = new Dictionary<long, bool>();
            for (int i = 0; i < presenterItems.Count; i++)
            {
                IPresenterItemSegment segment = presenterItems[i] as IPresenterItemSegment;
                if (segment != null && segment.IsPlayable)
                {
                    IPresenterItemScene scene = segment.ParentScene;
                    if (scene != null)
                    {
                        PIMatch match = scene.ParentMatch as PIMatch;
                        if (match == null)
                        {
                            //should not happen if the order is always document,match,scene,segment
                            //if segment parent scene is not null, scene parent match should also be not null
                            try
                            {
                                throw new PresenterModelException("PIPlaylistBase.RetrieveMissingMatches: parent piMatch == null");
                            }
                            catch (Exception) { }
                            continue;
                        }

                        if (match.IsEmpty)
                        {
                            DCPReference matchReference = segment.ContentReference.MatchOf();
                            long matchId = matchReference.MatchId;
                            if (!matchIdDic.ContainsKey(matchId))
                            {
                                matchReferences.Add(matchReference);
                                matchIdDic.Add(matchId, true);
                                match.SetIsRetrievingMatchBasic(true);
                            }
                        }
                    }
                }
            }

            // Handlers are attached before the load starts so an early completion is not missed.
            // The playlist is passed as the user state so the handlers can tell their own answers
            // apart.
            if (matchReferences.Count > 0)
            {
                PresenterContext.GlobalCacheManager.MatchListLoaded += GlobalCacheManager_MatchListLoaded;
                PresenterContext.GlobalCacheManager.MatchListLoadError += GlobalCacheManager_MatchListLoadError;
                PresenterContext.GlobalCacheManager.LoadMatchList(matchReferences, this);
            }
            else
            {
                m_matchInfosRetrieved = true;
            }
        }

        /// <summary>
        /// Either outcome ends the request, so both handlers are detached. The retrieving flags are
        /// cleared on the matches listed, and no grow failure is raised because the grow does not
        /// wait for matches.
        /// </summary>
        void GlobalCacheManager_MatchListLoadError(List<IPresenterItemMatch> piMatchList, object userState, Exception exception)
        {
            // The cache manager is shared: answers to other requesters are not for this playlist.
            if (userState != this)
            {
                return;
            }
            PresenterContext.GlobalCacheManager.MatchListLoaded -= GlobalCacheManager_MatchListLoaded;
            PresenterContext.GlobalCacheManager.MatchListLoadError -= GlobalCacheManager_MatchListLoadError;
            ResetRetrievingMatchBasicFlag(piMatchList);
            m_matchInfosRetrieved = false;
        }

        /// <summary>
        /// Detaches both handlers, clears the retrieving flags, then passes the loaded matches to
        /// the derived class.
        /// </summary>
        void GlobalCacheManager_MatchListLoaded(List<IPresenterItemMatch> piMatchList, object userState)
        {
            // The cache manager is shared: answers to other requesters are not for this playlist.
            if (userState != this)
            {
                return;
            }
            PresenterContext.GlobalCacheManager.MatchListLoaded -= GlobalCacheManager_MatchListLoaded;
            PresenterContext.GlobalCacheManager.MatchListLoadError -= GlobalCacheManager_MatchListLoadError;
            ResetRetrievingMatchBasicFlag(piMatchList);
            m_matchInfosRetrieved = true;
            DoMatchListLoaded(piMatchList);
        }

        /// <summary>
        /// A null list is accepted; entries that are not PIMatch are skipped.
        /// </summary>
        private void ResetRetrievingMatchBasicFlag(List<IPresenterItemMatch> piMatchList)
        {
            if (piMatchList != null)
            {
                foreach (IPresenterItemMatch piMatch in piMatchList)
                {
                    PIMatch pi = piMatch as PIMatch;
                    if (pi != null)
                    {
                        pi.SetIsRetrievingMatchBasic(false);
                    }
                }
            }
        }

        /// <summary>
        /// For each segment whose parent PIScene is empty, adds the scene reference once per
        /// SceneId; three segments of scene 4 give one reference. Non-segment items are ignored,
        /// and segments whose parent is not a PIScene are skipped.
        /// </summary>
        private void RetrieveMissingScenes(List<IPresenterItem> presenterItems)
        {
            List<DCPReference> sceneReferences = new List<DCPReference>();
            Dictionary<long, bool> sceneIdDic = new Dictionary<long, bool>();
            for (int i = 0; i < presenterItems.Count; i++)
            {
                IPresenterItemSegment segment = presenterItems[i] as IPresenterItemSegment;
                if (segment != null)
                {
                    PIScene scene = segment.ParentScene as PIScene;
                    if (scene == null)
                    {
                        //should not happen if the order is always document,match,scene,segment
                        try
                        {
                            throw new PresenterModelException("PIPlaylistBase.RetrieveMissingScenes: parent piScene == null");
                        }
                        catch (Exception) { }
                        continue;
                    }
                    if (scene.IsEmpty)
                    {
                        DCPReference sceneReference = segment.ContentReference.SceneOf();
                        long sceneId = sceneReference.SceneId;
                        if (!sceneIdDic.ContainsKey(sceneId))
                        {
                            sceneReferences.Add(sceneReference);
                            sceneIdDic.Add(sceneId, true);
                        }
                    }
                }
            }
            // Subscribes before loading, as the match path does. When no scene is missing, the
            // flag is set at once so the caller can add the batch itself.
            if (sceneReferences.Count > 0)
            {
                PresenterContext.GlobalCacheManager.SceneListLoaded += GlobalCacheManager_SceneListLoaded;
                PresenterContext.GlobalCacheManager.SceneListLoadError += GlobalCacheManager_SceneListLoadError;
                PresenterContext.GlobalCacheManager.LoadSceneList(sceneReferences, this);
            }
            else
            {
                m_sceneInfosRetrieved = true;
            }
        }

        /// <summary>
        /// After detaching, a failure that was already reported stops here. Otherwise the error is
        /// recorded, both flags and the parked batch are cleared so a later segment completion does
        /// nothing, and the failure is reported once.
        /// </summary>
        void GlobalCacheManager_SceneListLoadError(List<IPresenterItemScene> piSceneList, object userState, Exception exception)
        {
            // The cache manager is shared: answers to other requesters are not for this playlist.
            if (userState != this)
            {
                return;
            }
            PresenterContext.GlobalCacheManager.SceneListLoaded -= GlobalCacheManager_SceneListLoaded;
            PresenterContext.GlobalCacheManager.SceneListLoadError -= GlobalCacheManager_SceneListLoadError;
            if (m_errorOccurred)
            {
                return;
            }
            m_errorOccurred = true;
            m_sceneInfosRetrieved = false;
            m_segmentInfosRetrieved = false;
            m_pendingPresenterItems = null;
            NotifyGrowFailed();
        }

        /// <summary>
        /// Sets only the scene flag. If segment keywords are still outstanding, the segment handler
        /// adds the batch when it finishes; m_growPosition replaces the original call's position,
        /// which is no longer available here.
        /// </summary>
        void GlobalCacheManager_SceneListLoaded(List<IPresenterItemScene> piSceneList, object userState)
        {
            // The cache manager is shared: answers to other requesters are not for this playlist.
            if (userState != this)
            {
                return;
            }
            PresenterContext.GlobalCacheManager.SceneListLoaded -= GlobalCacheManager_SceneListLoaded;
            PresenterContext.GlobalCacheManager.SceneListLoadError -= GlobalCacheManager_SceneListLoadError;
            if (m_errorOccurred)
            {
                return;
            }

            m_sceneInfosRetrieved = true;

            if (m_sceneInfosRetrieved && m_segmentInfosRetrieved)
            {
                List<IPlaylistSection> newPlaylistSections = new List<IPlaylistSection>();
                AddPresenterItemList(m_pendingPresenterItems, m_growPosition, newPlaylistSections);
                m_pendingPresenterItems = null;
                NotifyGrown(this, newPlaylistSections, m_growPosition);
            }
        }

        /// <summary>
        /// Gathers the ids of segments that have no keyword list, in item order and without
        /// removing duplicates. A new retriever is created for each request, and the handlers
        /// detach from it through their sender argument.
        /// </summary>
        private void RetrieveMissingSegmentKeywords(List<IPresenterItem> presenterItems)
        {
            List<long> segmentIdList = new List<long>();
            for (int i = 0; i < presenterItems.Count; i++)
            {
                IPresenterItemSegment segment = presenterItems[i] as IPresenterItemSegment;
                if (segment != null && segment.IsKeywordListNull)
                {
                    segmentIdList.Add(segment.Id);
                }
            }
            if (segmentIdList.Count > 0)
            {
                IPresenterItemSegmentListDataRetriever segmentListRetriever = PresenterContext.PresenterItemRetrieverFactory.CreatePresenterItemSegmentListDataRetriever(false);
                segmentListRetriever.SegmentsKeywordListRetrieved += SegmentListRetriever_SegmentsKeywordListRetrieved;
                segmentListRetriever.SegmentsKeywordListRetrieverError += SegmentListRetriever_SegmentsKeywordListRetrieverError;
                segmentListRetriever.RetrieveSegmentsKeywordList(((ISessionContext)PresenterContext).SessionManager, segmentIdList.ToArray());
            }
            else
            {
                m_segmentInfosRetrieved = true;
            }
        }

        /// <summary>
        /// Mirrors the scene error handler: one report per grow, and the parked batch is dropped so
        /// the other completion cannot add it.
        /// </summary>
        void SegmentListRetriever_SegmentsKeywordListRetrieverError(IPresenterItemSegmentListDataRetriever sender, Exception ex)
        {
            sender.SegmentsKeywordListRetrieved -= SegmentListRetriever_SegmentsKeywordListRetrieved;
            sender.SegmentsKeywordListRetrieverError -= SegmentListRetriever_SegmentsKeywordListRetrieverError;

            if (m_errorOccurred)
            {
                return;
            }
            m_errorOccurred = true;
            m_sceneInfosRetrieved = false;
            m_segmentInfosRetrieved = false;
            m_pendingPresenterItems = null;
            NotifyGrowFailed();
        }

        /// <summary>
        /// Handlers are detached first so this retriever cannot call back again. An earlier failure
        /// ends the grow, so a late success is ignored.
        /// </summary>
        void SegmentListRetriever_SegmentsKeywordListRetrieved(IPresenterItemSegmentListDataRetriever sender, KeywordListWithId[] segmentKeywordListWithIds)
        {
            sender.SegmentsKeywordListRetrieved -= SegmentListRetriever_SegmentsKeywordListRetrieved;
            sender.SegmentsKeywordListRetrieverError -= SegmentListRetriever_SegmentsKeywordListRetrieverError;
 
            if (m_errorOccurred)
            {
                return;
            }

            // The batch is parked before the fetch starts, so null here means no grow is waiting
            // for this result.
            if (m_pendingPresenterItems == null)
            {
                try
                {
                    throw new PresenterModelException("PIPlaylistBase.SegmentListRetriever_SegmentsKeywordListRetrieved: m_pendingPresenterItems == null");
                }
                catch (Exception) { }
                return;
            }

            // Set before the keyword lists are applied; the batch is added below only if the scene
            // flag is also true.
            m_segmentInfosRetrieved = true;

            // hash ids first
            var keywordListsById = new Dictionary<long, KeywordListWithId>();
            // The first entry for each Id is kept, and later duplicates are ignored.
            for (int i = 0; i < segmentKeywordListWithIds.Length; i++)
            {
                var kil = segmentKeywordListWithIds[i];
                if (!keywordListsById.ContainsKey(kil.Id))
                    keywordListsById.Add(kil.Id, kil);
                else
                {
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception) { }
                }
            }
            
            // then update presenter items
            for (int i = 0; i < m_pendingPresenterItems.Count; i++)
            {
                var piSegment = m_pendingPresenterItems[i] as IPresenterItemSegment;

                if (piSegment != null)
                {
                    KeywordListWithId kil;
                    if (keywordListsById.TryGetValue(piSegment.Id, out kil))
                        piSegment.KeywordList = kil.KeywordList;
                    else
                    {
                        try
                        {
                            throw new Exception();
                        }
                        catch (Exception) { }
                    }
                }
                else
                {
                    try
                    {
                        throw new Exception();
                    }
                    catch (Exception) { }
                }
            }

            // If scenes are still loading, the scene handler adds the batch instead, using the
            // keyword lists set here.
            if (m_sceneInfosRetrieved && m_segmentInfosRetrieved)
            {
                List<IPlaylistSection> newPlaylistSections = new List<IPlaylistSection>();
                AddPresenterItemList(m_pendingPresenterItems, m_growPosition, newPlaylistSections);
                m_pendingPresenterItems = null;
                NotifyGrown(this, newPlaylistSections, m_growPosition);
            }
        }

        /// <summary>
        /// Receives the loaded matches only after a successful match load, once their retrieving
        /// flags have been cleared.
        /// </summary>
        protected abstract void DoMatchListLoaded(List<IPresenterItemMatch> piMatchList);
    }
}
