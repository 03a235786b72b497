/*
 * Provides an abstract base for presenter scene items: it keeps the scene's segments and sectors
 * in observable collections exposed as read-only views, orders and clips sectors by their cue
 * positions, and builds a map from view index to SectionView only when it is first read. The
 * static UpdateSectionViewMap fills that map: view 0 comes from the scene's own media and cues,
 * and further views come one per video device track. InvalidateSectionViewMap discards the map, so
 * the next SectionViewMap read rebuilds it from scratch. GetFullPath turns stored media paths into
 * usable paths for those views, while persistence and most data properties are abstract and
 * supplied by subclasses.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Data;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using Renmevik.Model.LibraryExtension;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.Model.PresenterCommon
{
    /// <summary>
    /// Implementation of the IPersenterItemScene interface.
    /// 
    /// It can be used as a IPresenterItemScene interface.
    /// 
    /// </summary>
    public abstract class PIScene : PresenterItemSectionBase, IPresenterItemScene, IAnnotatableItem
    {
        #region Fields for segments

        /// <summary>
        /// The IPresenterItem segments.
        /// </summary>
        protected ObservableCollection<IPresenterItemSegment> m_segments;

        /// <summary>
        /// A read only view of the IPresenterItem segments.
        /// </summary>
        protected ReadOnlyObservableCollection<IPresenterItemSegment> m_readOnlySegments;

        /// <summary>
        /// The IPresenterItem sectors.
        /// </summary>
        protected ObservableCollection<IPresenterItemSector> m_sectors;

        /// <summary>
        /// A read only view of the IPresenterItem sectors.
        /// </summary>
        protected ReadOnlyObservableCollection<IPresenterItemSector> m_readOnlySectors;
        #endregion


        #region Fields for Sections
        /// <summary>
        /// The section view map
        /// </summary>
        protected SectionViewMap m_sectionViewMap;

        /// <summary>
        /// Keeps track if the SectionViewMap is dirty and
        /// requires recalculating. This flag will be set to true
        /// by InvalidateSectionViewMap.
        /// </summary>
        protected bool m_isSectionViewMapDirty;
        #endregion

        #region abstract member fn's

        public abstract bool IsEmpty { get; }

        public abstract bool IsInvalidateRequired(SceneBasic sceneBasic);

        public abstract void Invalidate(SceneBasic sceneBasic);

        public abstract void AddChild(IPresenterItem item);

        public abstract void InsertChild(int index, IPresenterItem item);

        public abstract bool RemoveChild(IPresenterItem item);

        public abstract bool MoveChild(IPresenterItem child, int newIndex);

        public abstract void AddChild(IPresenterItem item, bool updateDB);

        public abstract bool RemoveChild(IPresenterItem item, bool updateDB);

        public abstract bool MoveChild(IPresenterItem item, int newIndex, bool updateDB);

        public abstract void InvalidateData(PresenterItemInvalidateEnum invalidateFlags);

        #endregion

        #region IPresenterItem member fn's

        public abstract long Id
        {
            get;
            set;
        }

        public abstract string Name
        {
            get;
            set;
        }

        public abstract string Description
        {
            get;
            set;
        }

        public abstract string Thumbnail
        {
            get;
            set;
        }

        public abstract DateTime CreatedDate
        {
            get;
        }

        public abstract DateTime ModifiedDate
        {
            get;
            set;
        }

        public abstract KeywordList KeywordList
        {
            get;
            set;
        }

        public abstract bool IsKeywordListNull
        {
            get;
        }

        public abstract bool HasViewDrawingDocument(int viewIndex);
        public abstract IDocument GetViewDrawingDocument(int viewIndex);
        public abstract void SetViewDrawingDocument(int viewIndex, IDocument document);

        #endregion

        #region IPresenterItemState member fn's

        public abstract PresenterItemStateEnum State
        {
            get;

        }

        public abstract bool IsUpdatingData
        {
            get;

        }
        #endregion

        #region IPresenterItemPersist member fn's

        public abstract void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination);

        /// <summary>
        /// Updates the DB of the object using popular hints given.
        /// </summary>
        /// <param name="presenterItemPropertyEnumCombination">properties to be updated.</param>
        /// <param name="hint">popular update hints, which is a IDocumentFastUpdateHint object.</param>
        public abstract void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint); 

        #endregion


        #region IPresenterItemScene member fn's

        public abstract AudioCommentList AudioCommentList
        {
            get;
            set;
        }

        public abstract int AnnotationCount
        {
            get;
            set;
        }
        public abstract TextualAnnotationList AnnotationList
        {
            get;
            set;
        }

        public abstract AuthorSignature Signature
        {
            get;
            set;
        }
        public abstract string MediaPath
        {
            get;
            set;
        }

        public abstract string PreviewPath
        {
            get;
            set;
        }

        public abstract string PDPreviewPath
        {
            get;
            set;
        }

        public abstract MediaProperties MediaProperties
        {
            get;
            set;
        }

        public abstract void AddSegment(IPresenterItemSegment piSegment);

        public abstract void RemoveSegment(IPresenterItemSegment piSegment);

        public abstract string GetThumbnail(int viewIndex);

        public abstract bool HasDefaultName { get; }

        #endregion

        #region IPresenterItemSection Member

        public abstract long CueIn
        {
            get;
            set;
        }

        public abstract long CueOut
        {
            get;
            set;
        }
        #endregion

        #region Inherited
        /// <summary>
        /// Each read-only wrapper is a live view over the collection it wraps, so later edits to
        /// m_segments and m_sectors show up in SegmentList and SectorList; reassigning either field
        /// afterwards would leave its wrapper on the old collection.
        /// </summary>
        protected PIScene()
        {
            this.m_segments = new ObservableCollection<IPresenterItemSegment>();
            this.m_readOnlySegments = new ReadOnlyObservableCollection<IPresenterItemSegment>(this.m_segments);

            this.m_sectors = new ObservableCollection<IPresenterItemSector>();
            this.m_readOnlySectors = new ReadOnlyObservableCollection<IPresenterItemSector>(this.m_sectors);
        }

        /// <summary>
        /// Update the scene with SceneExtended data.
        /// For IPresenterItemScene implementation only.
        /// </summary>
        /// <param name="sceneExtended"></param>
        public virtual void Invalidate(SceneExtended sceneExtended)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The clone method
        /// 
        /// Creates a SceneImp scene.
        /// </summary>
        public object Clone()
        {
            // Creates a temporary scene from the global factory and fills it through DeepCopyTo,
            // so the clone holds whatever the DeepCopyTo chain copies; the result is returned as a
            // plain object.
            IPresenterItemScene piSceneT = PresenterContext.GlobalCacheManager.PresenterItemFactory.CreateTempScene(false);
            this.DeepCopyTo(piSceneT);
            return piSceneT;
        }

        /// <summary>
        /// Fully copy all data to other IPresenterItem.
        /// </summary>
        /// <param name="target">destination IPresenterItem.</param>
        public override void DeepCopyTo(IPresenterItem target)
        {
            base.DeepCopyTo(target);
        }

        /// <summary>
        /// Returns the number of children.
        /// </summary>
        /// <returns></returns>
        public int GetChildCount()
        {
            // Children are the segments. The null check only matters if m_segments is cleared to
            // null later, since the constructor always creates it.
            if (this.m_segments == null)
            {
                return 0;
            }
            else
            {
                return this.m_segments.Count;
            }
        }

        /// <summary>
        /// Returns the child item at the index.
        /// </summary>
        /// <param name="index">index of the child.</param>
        /// <returns>item at the index, if index is valid.</returns>
        public IPresenterItem GetChild(int index)
        {
            // Returns null instead of throwing for any index outside 0..Count-1, e.g. index 3 on a
            // scene with three segments.
            if (this.m_segments == null || index < 0 || index >= this.m_segments.Count)
            {
                return null;
            }
            else
            {
                return this.m_segments[index];
            }
        }

        /// <summary>
        /// Adds an audio comment to the list.
        /// </summary>
        /// <param name="audioComment">the object to be added.</param>
        /// <param name="updateDB">whether to update database.</param>
        public virtual void AddAudioComment(AudioComment audioComment, Boolean updateDB)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Removes an audio comment from the list.
        /// </summary>
        /// <param name="audioComment">the object to be removed.</param>
        /// <param name="updateDB">whether to update database.</param>
        public virtual void RemoveAudioComment(AudioComment audioComment, Boolean updateDB)
        {
            throw new NotImplementedException();
        }



        /// <summary>
        /// Adds a local annotation to the list.
        /// </summary>
        /// <param name="annotation">the object to be added.</param>
        public void AddAnnotation(TextualAnnotation annotation, Boolean updateDB)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Removes an local annotation from the list.
        /// </summary>
        public void RemoveAnnotation(TextualAnnotation annotation, bool updateDB)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Updates a local annotation.
        /// </summary>
        /// <param name="annotation">the annotation to be added or updated.</param>
        public void UpdateAnnotation(TextualAnnotation annotation, Boolean updateDB)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region IPresenterItemSection member fn's

        public virtual int ReferenceId
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual String MediaRootDir
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public virtual DeviceTrackList DeviceTrackList
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// The base scene has no image resources, so ConnectImageResourceManager does nothing
        /// unless this is overridden.
        /// </summary>
        public virtual IImageResourceManager ImageResourceManager
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The base scene has no data sources, so ConnectDataSourceManager does nothing unless this
        /// is overridden.
        /// </summary>
        public virtual IDataSourceManager DataSourceManager
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Null when there is no parent or the parent is not a match; ParentDocument returns this
        /// same value.
        /// </summary>
        public IPresenterItemMatch ParentMatch
        {
            get
            {
                // scene isn't matchAndScene itself
                return (this.Parent as IPresenterItemMatch);
            }
        }

        public ReadOnlyObservableCollection<IPresenterItemSegment> SegmentList
        {
            get
            {
                return this.m_readOnlySegments;
            }
        }

        public ReadOnlyObservableCollection<IPresenterItemSector> SectorList
        {
            get
            {
                return this.m_readOnlySectors;
            }
        }

        /// <summary>
        /// Counted by a linear scan on every read; a segment of any other type counts toward
        /// neither this nor AnnotationSegmentCount.
        /// </summary>
        public int NormalSegmentCount
        {
            get
            {
                {
                    int count = 0;
                    foreach (IPresenterItemSegment segment in this.SegmentList)
                    {
                        if (segment.SegmentType == SegmentTypeEnum.Normal)
                        {
                            count++;
                        }
                    }
                    return count;
                }
            }
        }

        public int AnnotationSegmentCount
        {
            get
            {
                {
                    int count = 0;
                    foreach (IPresenterItemSegment segment in this.SegmentList)
                    {
                        if (segment.SegmentType == SegmentTypeEnum.Annotation)
                        {
                            count++;
                        }
                    }
                    return count;
                }
            }
        }

        /// <summary>
        /// A scene counts as medialess exactly when it has no MediaProperties; UpdateSectionViewMap
        /// copies this flag into every view it fills.
        /// </summary>
        public virtual Boolean IsMedialess
        {
            get
            {
                return (this.MediaProperties == null);
            }
        }

        #region Helper methods

        /// <summary>
        /// Refills the existing map in place using the unlocked ranks from Settings, then clears
        /// the dirty flag; m_sectionViewMap must already exist, as the SectionViewMap getter
        /// ensures.
        /// </summary>
        private void UpdateSectionViewMap()
        {
            UpdateSectionViewMap(this,
                                   m_sectionViewMap,
                                   Settings.UnlockedMultiViewRanksForDataModel);

            m_isSectionViewMapDirty = false;
        }
        #endregion

        /// <summary>
        /// Reading SectionViewMap here rebuilds an invalidated map before its keys are copied; the
        /// order of the result is the map's enumeration order.
        /// </summary>
        public virtual int[] ViewIndices
        {
            get
            {
                SectionViewMap sectionViews = this.SectionViewMap;
                int[] viewIndices = new int[sectionViews.Keys.Count];
                int i = 0;
                foreach (KeyValuePair<int, SectionView> kvp in sectionViews)
                {
                    viewIndices[i++] = kvp.Key;
                }

                return viewIndices;
            }
        }

        /// <summary>
        /// The first read, and the first read after InvalidateSectionViewMap (which nulls the
        /// field), create a new map and fill it. Because invalidation discards the old map,
        /// SectionView objects handed out earlier are not updated by the rebuild. The dirty branch
        /// runs only if the flag is set while the map still exists.
        /// </summary>
        public SectionViewMap SectionViewMap
        {
            get
            {
                if (m_sectionViewMap == null)
                {
                    // create section map
                    m_sectionViewMap = new SectionViewMap();
                    this.UpdateSectionViewMap();
                }
                else if (m_isSectionViewMapDirty == true)
                {
                    this.UpdateSectionViewMap();
                }
                return m_sectionViewMap;
            }
        }

        /// <summary>
        /// Goes through SectionViewMap, so it may build the map; returns null for a view index with
        /// no entry, such as a device track whose rank is not unlocked.
        /// </summary>
        public SectionView GetSectionView(int viewIndex)
        {
            SectionViewMap sectionViewMap = this.SectionViewMap;
            SectionView sectionView;
            if (sectionViewMap.TryGetValue(viewIndex, out sectionView))
            {
                return sectionView;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike GetSectionView, this reads the field directly and never builds or refreshes the
        /// map, returning null when the map has not been built or was invalidated.
        /// </summary>
        protected SectionView GetSectionViewInternal(int viewIndex)
        {
            SectionViewMap sectionViewMap = this.m_sectionViewMap;
            if (sectionViewMap == null)
                return null;

            SectionView sectionView;
            if (sectionViewMap.TryGetValue(viewIndex, out sectionView))
            {
                return sectionView;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// Mark the section view map as dirty by resetting it to null.
        /// This call is required when a section view has been modified
        /// or it has become invalid.
        /// </summary>
        public void InvalidateSectionViewMap()
        {
            // Nulling the map makes the next SectionViewMap read start from an empty map, so views
            // for removed device tracks do not linger.
            m_sectionViewMap = null;
            m_isSectionViewMapDirty = true;
        }

        /// <summary>
        /// Assumes m_segments and m_sectors hold each sector at the same index and that the sector
        /// is also an IPresenterItemSegment; a sector not found in m_segments is ignored. The
        /// sector is removed before the new index is computed, so it is never compared with itself.
        /// Example: sectors with CueIn 10, 20, 30, the first moved to 25: after removal the list is
        /// 20, 30, the new index is 1, the order becomes 20, 25, 30, and a move from 0 to 1 is
        /// reported.
        /// </summary>
        public void RepositionSector(IPresenterItemSector sector)
        {
            IPresenterItemSegment segment = sector as IPresenterItemSegment;
            int oldIndex = this.m_segments.IndexOf(segment);
            if (oldIndex >= 0)
            {
                // remove
                m_segments.RemoveAt(oldIndex);
                m_sectors.RemoveAt(oldIndex);

                // insert
                int newIndex = GetSectorInsertionIndexFromPosition(sector.CueIn);
                m_segments.Insert(newIndex, segment);
                m_sectors.Insert(newIndex, sector);

                // No move is reported when the sector lands back at its old index, even though it
                // was removed and reinserted.
                if (newIndex != oldIndex)
                {
                    NotifyPresenterItemMoved(sector, oldIndex, newIndex);
                }
            }
        }

        /// <summary>
        /// Determine the segment index where a new sector should be
        /// inserted depending on its starting position.
        /// </summary>
        /// <param name="position">Starting position of the new sector.</param>
        /// <returns>Index of where the new sector should be inserted.</returns>
        public int GetSectorInsertionIndexFromPosition(long position)
        {
            // Works on this scene's own sector list, the same list RepositionSector keeps ordered.
            int index = this.GetSectorInsertionIndexFromPosition(m_sectors, position);
            return index;
        }


        /// <summary>
        /// Scans from the end for the last sector whose CueIn is at or before position and returns
        /// the index just after it, so a new sector goes after any sectors with an equal CueIn. The
        /// result is 0 for an empty list or when every CueIn is later. Example: CueIn values 10,
        /// 20, 20, 30 and position 20 give 3. The list must already be sorted by CueIn for the
        /// result to keep that order.
        /// </summary>
        public int GetSectorInsertionIndexFromPosition(IList<IPresenterItemSector> sectorList, long position)
        {
            int index = 0;
            for (int s = sectorList.Count - 1; s >= 0; s--)
            {
                IPresenterItemSector sector = sectorList[s];
                if (sector.CueIn <= position)
                {
                    index = s + 1;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Applies the same rule as the sector overload, comparing each segment's CueIn with
        /// position.
        /// </summary>
        public int GetSegmentInsertionIndexFromPosition(IList<IPresenterItemSegment> segmentList, long position)
        {
            int index = 0;
            for (int s = segmentList.Count - 1; s >= 0; s--)
            {
                IPresenterItemSegment segment = segmentList[s];
                if (segment.CueIn <= position)
                {
                    index = s + 1;
                    break;
                }
            }
            return index;
        }

        #region sector cues
        /// <summary>
        /// Clips every sector in place against the scene's current cues, following the rules in
        /// ClipSector.
        /// </summary>
        public void ClipSectors()
        {
            // check for valid cues: clip and mark as default if not
            foreach (IPresenterItemSector sector in this.m_sectors)
            {
                this.ClipSector(sector);
            }
        }

        /// <summary>
        /// Scene cues are read once before any change. A reversed sector first has its CueOut
        /// clipped to its CueIn. A sector lying entirely outside the scene is marked invalid and
        /// left unclipped; otherwise it is marked valid and trimmed to the scene range. Example
        /// with scene 100..200: sector 50..150 becomes 100..150, sector 250..300 is marked invalid,
        /// and sector 180..120 becomes 180..180 and stays valid.
        /// </summary>
        public void ClipSector(IPresenterItemSector sector)
        {
            Int64 sceneCueIn = this.CueIn;
            Int64 sceneCueOut = this.CueOut;

            // same as for segments
            if (sector.CueOut < sector.CueIn)
            {
                sector.SetClippedCueOut(sector.CueIn);
            }

            if (sector.CueOut < sceneCueIn ||
                sector.CueIn > sceneCueOut)
            {
                sector.HasValidCues = false;
                return;
            }
            else
            {
                sector.HasValidCues = true;
                if (sector.CueIn < sceneCueIn)
                {
                    sector.SetClippedCueIn(sceneCueIn);
                }

                if (sector.CueOut > sceneCueOut)
                {
                    sector.SetClippedCueOut(sceneCueOut);
                }
            }
        }

        #endregion

        #region Device Copy and Modification

        public virtual void AddDeviceTrack(Uri videoMedia, MediaProperties videoMediaProperties)
        {
            throw new NotImplementedException();
        }

        public virtual void AddDeviceTrack(IMediaInfo mediaInfo, MediaProperties videoMediaProperties)
        {
            throw new NotImplementedException();
        }

        public virtual void RemoveDeviceTrack(Uri videoMedia)
        {
            throw new NotImplementedException();
        }

        public virtual void RemoveDeviceTrack(IMediaInfo mediaInfo)
        {
            throw new NotImplementedException();
        }

        public virtual void UpdateDeviceTrackDuration(Uri videoMedia, Int64 duration, Int64 sizeOffset)
        {
            throw new NotImplementedException();
        }

        public virtual void SetThumbnail(int viewIndex, Uri imageMedia)
        {
            throw new NotImplementedException();
        }

        public virtual void ResetThumbnail(int viewIndex)
        {
            throw new NotImplementedException();
        }

        public virtual void ResetAllThumbnails()
        {
            throw new NotImplementedException();
        }
        #endregion

        #region SceneExtraProperties

        /// <summary>
        /// Walks the drawing document with a DataStreamDataVisitor only when the manager exists and
        /// has at least one data source info.
        /// </summary>
        public virtual void ConnectDataSourceManager(IDocument drawingDocument)
        {
            IDataSourceManager dataSourceManager = this.DataSourceManager;
            if (dataSourceManager != null && dataSourceManager.DataSourceInfos != null && dataSourceManager.DataSourceInfos.Count > 0)
            {
                DataStreamDataVisitor dataStreamDataVisitor = new DataStreamDataVisitor(dataSourceManager);
                dataStreamDataVisitor.Visit(drawingDocument);
            }
        }

        /// <summary>
        /// Walks the drawing document with an ImageResourceVisitor only when the manager exists and
        /// has at least one image resource.
        /// </summary>
        public virtual void ConnectImageResourceManager(IDocument drawingDocument)
        {
            IImageResourceManager imageResourceManager = this.ImageResourceManager;
            if (imageResourceManager != null && imageResourceManager.ImageResources != null && imageResourceManager.ImageResources.Count > 0)
            {
                ImageResourceVisitor imageResourceVisitor = new ImageResourceVisitor(imageResourceManager);
                imageResourceVisitor.Visit(drawingDocument);
            }
        }

        #endregion

        #region IPresenterItemDocument member fn's
        public IPresenterItemDocument ParentDocument => this.ParentMatch;

        #endregion



        #region PI segment

        /// <summary>
        /// Lets the clipping calls used for sectors set this item's own cues directly; no range
        /// check is applied here.
        /// </summary>
        public virtual void SetClippedCueIn(long clippedCueIn)
        {
            this.CueIn = clippedCueIn;
        }

        public virtual void SetClippedCueOut(long clippedCueOut)
        {
            this.CueOut = clippedCueOut;
        }

        #endregion

        #region For section view map
        /// <summary>
        /// Hook that UpdateSectionViewMap calls for each device-track view when the scene is a
        /// PIScene; every path is resolved against this scene through GetFullPath.
        /// </summary>
        protected virtual void FillMediaPaths(SectionView sectionView, Media media)
        {
            sectionView.PreviewPath = GetFullPath(this, media.PreviewPDURL);
            sectionView.PDPreviewPath = GetFullPath(this, media.PreviewPDURL);
            sectionView.MediaPath = GetFullPath(this, media.LocalURL);
        }



        /// <summary>
        /// The base offset is zero; UpdateSectionViewMap uses this value for the view 0 cues and as
        /// the fallback offset for a track mapped to view 0.
        /// </summary>
        protected virtual Int64 GetSceneSynchOffset()
        {
            return 0;
        }
        #endregion



        /// <summary>
        /// The section must be a scene or a playlist section, and anything else throws. For a
        /// playlist section, paths and device tracks come from its Scene, while cues, media
        /// properties, the thumbnail and the view 0 drawing document come from the section itself.
        /// Existing map entries are reused and updated in place; missing ones are added.
        /// </summary>
        public static void UpdateSectionViewMap(
            IPresenterItemSection section,
            SectionViewMap sectionViewMap,
            int[] unlockedMultiViewRanks)
        {
            IPresenterItemScene scene = section as IPresenterItemScene;
            IPlaylistSection playlistSection = section as IPlaylistSection;
            if (playlistSection != null)
            {
                scene = playlistSection.Scene;
            }
            if (scene == null)
            {
                throw new NotImplementedException("section must be Scene or PlaylistSection");
            }

            // A scene that is not a PIScene gets a sync offset of zero, and its track views get
            // default path filling.
            PIScene piScene = scene as PIScene;

            // All the IPresenterItemScene local information fill the viewIndex = 0
            SectionView mainSectionView = null;
            // View 0 exists after every successful call and carries the scene's own media on the
            // main device.
            if (!sectionViewMap.TryGetValue(
                0,
                out mainSectionView))
            {
                mainSectionView = new SectionViewImp();
                mainSectionView.ViewIndex = 0;
                mainSectionView.TrackId = 0; // Local pi is always on the main device
                sectionViewMap.Add(0, mainSectionView);
            }

            // section cues:
            Int64 duration = section.CueOut - section.CueIn;

            // get sceneSynchOffset from scene
            Int64 sceneSynchOffset = 0;
            if (piScene != null)
            {
                sceneSynchOffset = piScene.GetSceneSynchOffset();
            }

            // NO cue is needed for local sceneview. so we make them all at 0.
            mainSectionView.MediaProperties = section.MediaProperties;
            mainSectionView.PreviewPath = GetFullPath(scene, scene.PreviewPath);
            mainSectionView.PDPreviewPath = GetFullPath(scene, scene.PDPreviewPath);
            mainSectionView.MediaPath = GetFullPath(scene, scene.MediaPath);
            // Each view's cue range spans the section duration, shifted by that view's offset:
            // cues 1000..5000 with a scene offset of 200 give view 0 CueIn 200 and CueOut 4200.
            mainSectionView.SyncOffset = sceneSynchOffset; // scene sync is now #1 media
            mainSectionView.CueIn = sceneSynchOffset; // start is SyncOffset
            mainSectionView.CueOut = sceneSynchOffset + duration; // end is SyncOffset + Duration
            mainSectionView.IsMedialess = section.IsMedialess;
            // The cast throws InvalidCastException if the section is not an
            // IMultiViewDrawingDocumentOwner.
            mainSectionView.DrawingDocument = ((IMultiViewDrawingDocumentOwner)section).GetViewDrawingDocument(mainSectionView.ViewIndex);

            // scene thumbnail
            mainSectionView.ThumbnailPath = GetFullPath(scene, section.Thumbnail);

            // enumerate device tracks and fill view index from 1 to n
            DeviceTrackList deviceTrackList = scene.DeviceTrackList;
            // A track produces a view only if it is non-null, its Kind is Guid.Empty, it has at
            // least one media item, and that first item has VideoProperties. The view index is the
            // TrackId, so a track with TrackId 0 updates view 0.
            if (deviceTrackList != null)
            {
                // Counts qualifying video tracks in list order and advances whether or not a view
                // was added. Example: ranks {0, 2} and video tracks with TrackId 3, 5, 7 add views
                // 3 and 7 only; a null rank array unlocks every track.
                int unlockedRank = 0;
                for (int i = 0; i < deviceTrackList.Count; i++)
                {
                    DeviceTrack deviceTrack = deviceTrackList[i];
                    if (deviceTrack != null && deviceTrack.Kind == Guid.Empty)
                    {
                        int trackId = deviceTrack.TrackId;
                        int viewIndex = trackId;

                        // Only the first media item of a track is used.
                        if (deviceTrack.MediaList != null && deviceTrack.MediaList.Count > 0)
                        {
                            // Handle DeviceTrack only with one TrimmedMedia
                            TrimmedMedia trimmedMedia = deviceTrack.MediaList[0];

                            Media media = trimmedMedia.Media;
                            if (media.VideoProperties != null)
                            {
                                SectionView sectionView = null;
                                if (!sectionViewMap.TryGetValue(
                                         viewIndex,
                                         out sectionView))
                                {
                                    sectionView = new SectionViewImp();
                                    sectionView.ViewIndex = viewIndex;
                                    sectionView.TrackId = trackId;

                                    bool isUnlockedSectionView = true;
                                    if (unlockedMultiViewRanks != null)
                                    {
                                        isUnlockedSectionView = false;
                                        for (int j = 0; j < unlockedMultiViewRanks.Length; j++)
                                        {
                                            if (unlockedMultiViewRanks[j] == unlockedRank)
                                            {
                                                isUnlockedSectionView = true;
                                                break;
                                            }
                                        }
                                    }
                                    // A new view for a locked rank is still filled below but never
                                    // stored in the map, so it is discarded.
                                    if (isUnlockedSectionView)
                                    {
                                        sectionViewMap.Add(viewIndex, sectionView);
                                    }
                                }
                                sectionView.MediaProperties = media.VideoProperties;

                                // fill media paths
                                if (piScene != null)
                                {
                                    piScene.FillMediaPaths(
                                        sectionView,
                                        media);
                                }
                                else
                                {
                                    sectionView.PreviewPath = GetFullPath(scene, media.PreviewPDURL);
                                    sectionView.PDPreviewPath = GetFullPath(scene, media.PreviewPDURL);
                                    sectionView.MediaPath = GetFullPath(scene, media.LocalURL);
                                }

                                // fill thumbnail
                                if (sectionView.ThumbnailPath == null)
                                {
                                    // Keeps any thumbnail already set, such as the scene thumbnail
                                    // on view 0 or one from an earlier fill of a reused view.
                                    sectionView.ThumbnailPath = GetFullPath(scene, media.Thumbnail);
                                }

                                // fill cue
                                Int64 syncOffset = deviceTrack.SynchOffset.Ticks;
                                // Applies only when a track maps to view 0 and has no offset of
                                // its own; it then takes the scene offset, so view 0 keeps the
                                // same start set above.
                                if (sectionView.ViewIndex == 0 && syncOffset == 0 && sceneSynchOffset != 0)
                                {
                                    // To handle legacy data correctly. ( Media#0 has no SyncOffset and Scene as SyncOffset )
                                    syncOffset = sceneSynchOffset;
                                }
                                sectionView.SyncOffset = syncOffset;

                                sectionView.CueIn = syncOffset;
                                sectionView.CueOut = syncOffset + duration;

                                // For Medialess protection
                                sectionView.IsMedialess = section.IsMedialess;

                                // Track views take their drawing document from the scene even when
                                // the section is a playlist section; the cast throws if the scene
                                // is not an IMultiViewDrawingDocumentOwner.
                                sectionView.DrawingDocument = ((IMultiViewDrawingDocumentOwner)scene).GetViewDrawingDocument(sectionView.ViewIndex);

                                unlockedRank++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Update internal temp copy for specific viewIndex
        /// </summary>
        /// <param name="viewIndex"></param>
        /// <returns></returns>
        protected bool UpdateTempViewDrawingDocument(int viewIndex)
        {
            // Compares documents by reference and, for a view already in the built map, swaps in
            // the owner's current document. Returns false when the view is absent or the map is
            // not built, and never builds the map.
            bool isModified = false;
            SectionView tempSectionView = GetSectionViewInternal(viewIndex);
            if (tempSectionView != null)
            {
                IDocument updatedDrawingDocument = this.GetViewDrawingDocument(viewIndex);
                if (updatedDrawingDocument != tempSectionView.DrawingDocument)
                {
                    tempSectionView.DrawingDocument = updatedDrawingDocument;
                    isModified = true;
                }
            }
            return isModified;
        }

        /// <summary>
        /// Reading ViewIndices builds the map if needed, so every mapped view is checked; with
        /// notifyIfModified, a DrawingDocument change is raised for each view whose document
        /// reference changed.
        /// </summary>
        protected void UpdateAllTempViewDrawingDocumentsProtected(bool notifyIfModified)
        {
            int[] viewIndices = this.ViewIndices;
            foreach (int viewIndex in viewIndices)
            {
                bool isModified = UpdateTempViewDrawingDocument(viewIndex);
                if (notifyIfModified && isModified)
                {
                    RaiseViewPropertyChanged(viewIndex, "DrawingDocument");
                }
            }
        }

        /// <summary>
        /// Null or empty paths, content, http, https and buffer scheme URIs, and rooted paths are
        /// returned unchanged. Other paths are combined with the media manager's
        /// MediaRootDirBasePath and keep their subfolders; without a manager or base path, only the
        /// file name is kept and joined to scene.MediaRootDir. Example: clips/a.mp4 keeps clips
        /// under the base path, but the fallback reduces it to a.mp4 under MediaRootDir.
        /// </summary>
        public static String GetFullPath(
            IPresenterItemScene scene,
            String path)
        {
            if (String.IsNullOrEmpty(path))
            {
                return path;
            }

            // Each scheme check includes the colon, so a relative file name that merely begins
            // with a scheme word is not taken for a URI.
            String sep = ":";
            if (path.StartsWith(MediaSchemes.ContentScheme + sep))
            {
                // StorageFile path is a Uri
                return path;
            }
            if (path.StartsWith(MediaSchemes.HttpScheme + sep) ||
                path.StartsWith(MediaSchemes.HttpsScheme + sep))
            {
                // Web path is a Uri
                return path;
            }
            if (path.StartsWith(MediaSchemes.BufferScheme + sep))
            {
                return path;
            }

            bool isRootedPath = Path.IsPathRooted(path);
            if (isRootedPath)
            {
                return path;
            }

            String fullPath = null;
            // scene must be non-null here; a missing PresenterContext or MediaManager sends
            // resolution down the MediaRootDir route.
            IMediaManager mediaManager = (scene.PresenterContext != null) ? scene.PresenterContext.MediaManager : null;

            if (mediaManager != null && !String.IsNullOrEmpty(mediaManager.MediaRootDirBasePath))
            {
                fullPath = Path.Combine(mediaManager.MediaRootDirBasePath, path);
            }
            else
            {
                // Resolve using the cached full path to MediaRootDir.
                String fileName = Path.GetFileName(path);
                fullPath = Path.Combine(scene.MediaRootDir, fileName);

            }

            return fullPath;
        }
        #endregion
    }
}
