/*
 * Abstract base for a match presenter item. It keeps the match's scenes and sections in observable
 * lists and hands them out only as read-only views, while most data, persistence and annotation
 * members are left abstract for subclasses. Segment totals are not stored: each read sums them
 * over the scenes, and scene change events are turned into change notifications for those totals.
 * Setting Parent moves the item's PropertyChanged subscriptions from the old parent and
 * grandparent to the new ones, so that promotion changes and parent renames reach bindings on this
 * match. Lock members do nothing by default, and several optional operations throw
 * NotSupportedException unless a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using Renmevik.Model.Presenter;

namespace Renmevik.Model.PresenterCommon
{
    public abstract class PIMatch : PresenterItemBase, IPresenterItemMatch, IAnnotatableItem
    {
        #region Members

        /// <summary>
        /// Backing list of scenes, which subclasses change directly. m_readOnlyScenes wraps this
        /// same instance, so every add or remove shows through SceneList and raises its
        /// collection-changed events, while outside callers cannot change the list themselves.
        /// </summary>
        protected ObservableCollection<IPresenterItemScene> m_scenes;
        protected ReadOnlyObservableCollection<IPresenterItemScene> m_readOnlyScenes;

        /// <summary>
        /// Backing list of sections, wrapped by m_readOnlySections in the same way that the scene
        /// list is wrapped for SceneList.
        /// </summary>
        protected ObservableCollection<IPresenterItemSection> m_sections;
        protected ReadOnlyObservableCollection<IPresenterItemSection> m_readOnlySections;

        /// <summary>
        /// Backing field for JobStatus. Its setter raises a change notification only when a
        /// different instance is assigned.
        /// </summary>
        protected IPresenterItemJobStatus m_jobStatus;
        protected bool m_isRetrievingMatchAsync = false;

        #endregion

        #region Abstract Members

        public abstract bool IsEmpty { get; }

        public abstract bool IsInvalidateRequired(MatchBasic matchBasic);

        public abstract void Invalidate(MatchBasic matchBasic);

        public abstract void SetIsRetrievingMatchBasic(bool isRetrieving);

        public abstract void AddChild(IPresenterItem item);

        public abstract void InsertChild(int index, IPresenterItem item);

        public abstract bool RemoveChild(IPresenterItem item);

        public abstract bool MoveChild(IPresenterItem child, int newIndex);

        public abstract void AddChild(IPresenterItem item, bool updateDB);

        public abstract bool RemoveChild(IPresenterItem item, bool updateDB);

        public abstract bool MoveChild(IPresenterItem item, int newIndex, bool updateDB);

        public abstract void InvalidateData(PresenterItemInvalidateEnum invalidateFlags);

        public abstract long Id { get; set; }

        public abstract string Name { get; set; }

        public abstract string Description { get; set; }

        public abstract string Thumbnail { get; set; }

        public abstract DateTime CreatedDate { get; }

        public abstract DateTime ModifiedDate { get; set; }

        public abstract KeywordList KeywordList { get; set; }

        public abstract bool IsKeywordListNull { get; }

        public abstract IDocument DrawingDocument { get; set; }

        public abstract bool HasDrawingDocument { get; }

        public abstract AudioCommentList AudioCommentList { get; set; }

        public abstract int AnnotationCount { get; set; }

        public abstract bool HasPublicReadAccess { get; set; }

        public abstract TextualAnnotationList AnnotationList { get; set; }

        public abstract void AddAnnotation(TextualAnnotation annotation, bool updateDB);

        public abstract void RemoveAnnotation(TextualAnnotation annotation, bool updateDB);

        public abstract void UpdateAnnotation(TextualAnnotation annotation, bool updateDB);

        public abstract AuthorSignature Signature { get; set; }

        public abstract DCPReference TaggingTemplateReference { get; set; }

        public abstract PresenterItemStateEnum State { get; }

        public abstract bool IsUpdatingData { get; }

        public abstract void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination);

        public abstract void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint);

        public abstract void AddKeyword(Keyword keyword);

        public abstract void RemoveKeyword(Keyword keyword);

        public abstract ObservableCollection<IPresenterItemCollection> OwnerCollectionList { get; protected set; }

        public abstract bool IsContainerForStoryboard { get; set; }

        public abstract bool IsTrailer { get; }

        public abstract string Trailer { get; set; }

        public abstract long OverallVideoDuration { get; set; }

        public abstract int TotalViewCount { get; protected set; }

        public abstract bool AreAllSegmentKeywordsRetrieved { get; protected set; }

        public abstract bool IsFavorite { get; set; }

        public abstract int DownloadFileCount { get; set; }

        public abstract ObservableCollection<DownloadFileInfo> DownloadFileList { get; set; }

        public abstract int AttachedFileCount { get; set; }

        public abstract ObservableCollection<DownloadFileInfo> AttachedFileList { get; set; }

        public abstract bool IsRetrievingOwnerCollectionList { get; protected set; }

        public abstract void AddAttachedFile(FileInfo localFile);

        public abstract void RemoveAttachedFile(DownloadFileInfo fileInfo, bool updateDB);

        public abstract void SetThumbnailPosition(IPresenterItemSection section, long videoPosition);

        public abstract ObservableCollection<IPresenterItemStatusInfo> StatusInfoList { get; }

        public abstract void AddScene(IPresenterItemScene piScene);

        public abstract void AddScene(IPresenterItemScene piScene, Uri videoMedia, MediaProperties videoMediaProperties);

        public abstract void RemoveScene(IPresenterItemScene piScene);

        public abstract long OverallMediaSizeInBytes { get; }

        public abstract bool HasDefaultName { get; }

        public abstract bool IsRetrieved { get; set; }

        #endregion

        #region Construction

        /// <summary>
        /// Each read-only wrapper is tied to the list instance created here. If m_scenes or
        /// m_sections were later assigned a new list, SceneList or SectionList would still show the
        /// old one, so subclasses should change the contents rather than replace the lists.
        /// </summary>
        protected PIMatch()
        {
            m_scenes = new ObservableCollection<IPresenterItemScene>();
            m_readOnlyScenes = new ReadOnlyObservableCollection<IPresenterItemScene>(m_scenes);

            m_sections = new ObservableCollection<IPresenterItemSection>();
            m_readOnlySections = new ReadOnlyObservableCollection<IPresenterItemSection>(m_sections);
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            throw new System.NotImplementedException();
        }

        #endregion

        #region IPresenterItem Members

        public override void DeepCopyTo(IPresenterItem target)
        {
            throw new System.NotImplementedException();
        }

        public override IPresenterItem Parent
        {
            // The order matters. Unsubscribing while Parent still holds the old value detaches the
            // handlers from the old parent and grandparent, and subscribing after the assignment
            // attaches them to the new ones. Swapping the steps would leave handlers on the old
            // parent and miss events from the new one.
            set
            {
                UnRegisterPropertyChanged();
                base.Parent = value;
                RegisterPropertyChanged();
            }
        }

        /// <summary>
        /// Parent, and Parent.Parent when it is present, are cast directly to
        /// INotifyPropertyChanged, so a parent that does not implement that interface causes an
        /// InvalidCastException here and in RegisterPropertyChanged. A null parent skips both
        /// subscriptions.
        /// </summary>
        private void UnRegisterPropertyChanged()
        {
            if (Parent != null)
            {
                ((INotifyPropertyChanged)Parent).PropertyChanged -= ParentCollection_PropertyChanged;

                if (Parent.Parent != null)
                {
                    ((INotifyPropertyChanged)Parent.Parent).PropertyChanged -= ParentChannel_PropertyChanged;
                }
            }
        }

        private void RegisterPropertyChanged()
        {
            if (Parent != null)
            {
                ((INotifyPropertyChanged)Parent).PropertyChanged += ParentCollection_PropertyChanged;

                if (Parent.Parent != null)
                {
                    ((INotifyPropertyChanged)Parent.Parent).PropertyChanged += ParentChannel_PropertyChanged;
                }
            }
        }



        /// <summary>
        /// The children of a match are its scenes, so the child count equals the scene count, and
        /// it is 0 when the list is null.
        /// </summary>
        public virtual int GetChildCount()
        {
            return m_scenes == null ? 0 : m_scenes.Count;
        }

        /// <summary>
        /// An index out of range returns null instead of throwing. For example, with three scenes,
        /// GetChild(3) and GetChild(-1) both return null.
        /// </summary>
        public IPresenterItem GetChild(int index)
        {
            return (m_scenes == null || index < 0 || index >= m_scenes.Count) ? null : m_scenes[index];
        }

        public virtual void AddAudioComment(AudioComment audioComment, bool updateDB)
        {
            throw new System.NotImplementedException();
        }

        public virtual void RemoveAudioComment(AudioComment audioComment, bool updateDB)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// The default does nothing, so the keyword list is ignored unless a subclass overrides
        /// this method.
        /// </summary>
        public virtual void UpdateKeywordList(KeywordList keywordList)  
        {
        }

        #endregion

        #region IPresenterItemMatch Members

        /// <summary>
        /// This is null when the match has no parent or when its parent is something other than a
        /// collection. IsPromoted depends on that case.
        /// </summary>
        public IPresenterItemCollection ParentCollection
        {
            get
            {
                return Parent as IPresenterItemCollection;
            }
        }

        public ReadOnlyObservableCollection<IPresenterItemScene> SceneList
        {
            get { return m_readOnlyScenes; }
        }

        /// <summary>
        /// A match that holds a storyboard does not expose sections. Callers must check
        /// IsContainerForStoryboard first, or they get NotSupportedException.
        /// </summary>
        public ReadOnlyObservableCollection<IPresenterItemSection> SectionList
        {
            get
            {
                if (IsContainerForStoryboard)
                {
                    throw new System.NotSupportedException("SectionList must not be called on a storyboard's container match");
                }
                else
                {
                    return m_readOnlySections;
                }
            }
        }

        /// <summary>
        /// The total is summed on every read from each scene's child count, and null scenes are
        /// skipped. For example, scenes with 2 and 5 children, plus one null entry, give 7.
        /// </summary>
        public int SegmentCount
        {
            get
            {
                int SegmentCount = 0;
                if (m_scenes != null)
                {
                    foreach (var scene in m_scenes)
                    {
                        if (scene != null)
                        {
                            SegmentCount += scene.GetChildCount();
                        }
                    }
                }
                return SegmentCount;
            }
        }

        /// <summary>
        /// This uses the same summation as SegmentCount, but with each scene's own
        /// NormalSegmentCount, and null scenes are again skipped.
        /// </summary>
        public int NormalSegmentCount
        {
            get
            {
                int NormalSegmentCount = 0;
                if (m_scenes != null)
                {
                    foreach (var scene in m_scenes)
                    {
                        if (scene != null)
                        {
                            NormalSegmentCount += scene.NormalSegmentCount;
                        }
                    }
                }
                return NormalSegmentCount;
            }
        }

        /// <summary>
        /// This sums each non-null scene's AnnotationSegmentCount in the same way.
        /// Scene_PropertyChanged raises change notifications for all three totals together.
        /// </summary>
        public int AnnotationSegmentCount
        {
            get
            {
                int AnnotationSegmentCount = 0;
                if (m_scenes != null)
                {
                    foreach (var scene in m_scenes)
                    {
                        if (scene != null)
                        {
                            AnnotationSegmentCount += scene.AnnotationSegmentCount;
                        }
                    }
                }
                return AnnotationSegmentCount;
            }
        }

        /// <summary>
        /// This is an alias that always gives the same value as SegmentCount.
        /// </summary>
        public int SectorCount
        {
            get
            {
                return SegmentCount;
            }
        }

        /// <summary>
        /// The match counts as medialess when the scene list is null or empty, or when every scene
        /// is medialess. The first scene that has media ends the loop with false.
        /// </summary>
        public virtual bool IsMedialess
        {
            get
            {
                if (m_scenes == null)
                    return true;

                foreach (var scene in m_scenes)
                {
                    if (!scene.IsMedialess)
                        return false;
                }
                return true;
            }
        }

        public bool IsPromoted
        {
            get
            {
                // Promotion is not stored on the match. The parent collection is asked each time,
                // and the result is false when there is no parent collection.
                bool isPromoted = ParentCollection != null ? ParentCollection.IsMatchPromoted(this) : false;
                return isPromoted;
            }
            set
            {
                if (ParentCollection != null)
                {
                    // Only this match's own MatchId is sent, as a one-element list, and value
                    // tells the parent whether to add or remove it from promotion. Without a
                    // parent collection the assignment is ignored. The new IsPromoted value
                    // reaches bindings when the parent raises PromotionalMatchIdList.
                    var mediaIdList = new List<long>();
                    mediaIdList.Add(ContentReference.MatchId);
                    ParentCollection.UpdatePromotionalMatchIdList(mediaIdList, value);
                }
            }
        }

        /// <summary>
        /// Owner changes are not supported by default. Subclasses that allow a match to belong to
        /// several collections must override both AddOwner and RemoveOwner.
        /// </summary>
        public virtual void AddOwner(IPresenterItemCollection ownerToAdd)
        {
            throw new NotSupportedException();
        }

        public virtual void RemoveOwner(IPresenterItemCollection ownerToRemove)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Public Methods

        public virtual void IncrementTotalViewCount(bool updateDB)
        {
            // The count is read and written back through the abstract property. With updateDB
            // false, the increment stays in memory only; with true, only the TotalViewCount
            // property is persisted.
            int currentViewCount = TotalViewCount;
            TotalViewCount = currentViewCount + 1;

            if (updateDB)
            {
                UpdateDB(PresenterItemPropertyEnum.TotalViewCount);
            }
        }

        public virtual IPresenterItemJobStatus JobStatus
        {
            get
            {
                return m_jobStatus;
            }
            set
            {
                // The comparison is by reference, because the field is typed as an interface.
                // Assigning the same instance again raises no notification.
                if (value == m_jobStatus)
                    return;

                m_jobStatus = value;

                RaisePropertyChanged("JobStatus");
            }
        }

        public virtual void SetThumbnail(Uri imageMedia)
        {
            throw new NotImplementedException();
        }
        public virtual void ResetThumbnail()
        {
            throw new NotImplementedException();
        }

        public virtual string MediaRootDir
        {
            get { throw new NotImplementedException(); }
        }

        public virtual void DeleteMatch()
        {
            throw new NotImplementedException();
        }

        public virtual void DeleteSegment(IPresenterItemSegment piSegment)
        {
            throw new NotImplementedException();
        }

        public virtual string ExternalSerialization
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
        public virtual void LoadMatch()
        {
            throw new NotImplementedException();
        }

        public virtual void UnloadMatch()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// By default no loading happens and success is reported.
        /// </summary>
        public virtual bool LoadDocument()
        {
            return true;
        }

        /// <summary>
        /// By default locking does nothing: acquiring and releasing have no effect, IsLocked always
        /// reads false, and writes to it are ignored.
        /// </summary>
        public virtual void AquireLock()
        {
        }

        public virtual void ReleaseLock()
        {
        }

        public virtual bool IsLocked
        {
            get { return false; }
            set { }
        }


        /// <summary>
        /// By default every attempt succeeds without taking a lock, and IsLocked2 stays false.
        /// </summary>
        public virtual bool TryAcquireLock2()
        {
            return true;
        }

        public virtual void ReleaseLock2()
        {
        }

        public virtual bool IsLocked2
        {
            get { return false; }
        }
        #endregion

        /// <summary>
        /// By default media are reported as not local, and assigning this property throws, so
        /// subclasses that support local media must override both accessors.
        /// </summary>
        public virtual bool MediaAreLocal
        {
            get { return false; }
            set { throw new NotSupportedException("MediaAreLocal not supported per default"); }
        }

        public virtual void MoveToCollection(long fromCollectionId, long toCollectionId, bool duplicate)
        {
            throw new NotSupportedException("MoveToCollection not supported per default");
        }

        public virtual void ResetMatch(bool notify)
        {
            throw new NotSupportedException("ResetMatch not supported per default");
        }

        public virtual void Rollback(bool notify)
        {
            throw new NotSupportedException("Rollback not supported per default");            
        }
        #region Event Handlers

        /// <summary>
        /// The two checks are independent, so a single event can match either one. A change to the
        /// parent's promotion list is passed on as IsPromoted, and a parent rename is passed on as
        /// ParentCollection, so bindings that show the parent's name refresh.
        /// </summary>
        private void ParentCollection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "PromotionalMatchIdList"))
            {
                this.RaisePropertyChanged("IsPromoted");
            }

            if (BindableObject.IsProperty(sender, e, "Name"))
            {
                RaisePropertyChanged("ParentCollection");
            }
        }

        /// <summary>
        /// It does nothing, but it is the handler that the subscription methods attach to and
        /// remove from the grandparent.
        /// </summary>
        private void ParentChannel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Because the segment totals are computed on read, they have no change events of their
        /// own. A change to a scene's SegmentList is therefore turned into notifications for all
        /// three totals. An audio comment change invalidates the match's audio comment data through
        /// the subclass. The else-if chain handles at most one property per event.
        /// </summary>
        protected virtual void Scene_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "SegmentList"))
            {
                this.RaisePropertyChanged("SegmentCount");
                this.RaisePropertyChanged("NormalSegmentCount");
                this.RaisePropertyChanged("AnnotationSegmentCount");
            }
            else if (BindableObject.IsProperty(sender, e, "AudioCommentList"))
            {
                this.InvalidateData(PresenterItemInvalidateEnum.AudioCommentList);
            }
            else if (BindableObject.IsProperty(sender, e, "IsMedialess"))
            {
                this.RaisePropertyChanged("IsMedialess");
            }
        }
        #endregion
    }
}
