/*
 * Wraps a drawing-model storyboard item node as a presenter item whose children are storyboard
 * sectors kept in cue-in order. Each sector is held twice, in m_storyboardSectors and m_sectors,
 * at the same index. AddChild, RemoveChild and RepositionSector change both lists together, so an
 * index found in one list is valid in the other. Callers see the sectors only through read-only
 * wrappers over those lists. Name and Description pass through to the node, while thumbnail,
 * dates, keywords and state come from the parent storyboard, which is the Parent when it is an
 * IStoryboard. Per-view drawing documents are kept in a local map and created on first request.
 */
namespace Renmevik.Model.PresenterCommon
{
    using Renmevik.Library.Base;
    using Renmevik.Model.Drawing;
    using IDocument = Renmevik.Model.Drawing.IDocument;
    using Renmevik.Model.Presenter;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public class PIStoryboardItem : PresenterItemSectionBase, Renmevik.Model.Presenter.IStoryboardItem, IPresenterItem, ICloneable, IPresenterItemState, INotifyPropertyChanged, IPresenterItemSection, IMultiViewDrawingDocumentOwner, IPresenterItemPersist
    {
        /// <summary>
        /// Source and target of Name and Description; set once in the constructor and never
        /// replaced.
        /// </summary>
        private Renmevik.Model.Drawing.IStoryboardItem m_storyboardItemNode;
        /// <summary>
        /// Drawing documents keyed by view index, filled lazily by GetViewDrawingDocument or
        /// directly by SetViewDrawingDocument.
        /// </summary>
        private Dictionary<int, IDocument> m_tempDrawingDocumentMap;
        /// <summary>
        /// The cues are plain stored values with no check between them; ClipSector uses them as the
        /// bounds for the sectors.
        /// </summary>
        private long m_cueIn;
        private long m_cueOut;
        /// <summary>
        /// Holds the same sectors as m_sectors in the same order, because RemoveChild and
        /// RepositionSector find an index in one list and remove at that index in both.
        /// </summary>
        protected System.Collections.ObjectModel.ObservableCollection<IStoryboardSector> m_storyboardSectors;
        protected System.Collections.ObjectModel.ReadOnlyObservableCollection<IStoryboardSector> m_readOnlyStoryboardSectors;
        protected System.Collections.ObjectModel.ObservableCollection<IPresenterItemSector> m_sectors;
        protected System.Collections.ObjectModel.ReadOnlyObservableCollection<IPresenterItemSector> m_readOnlySectors;
        /// <summary>
        /// Shared by all instances: each constructor takes the current value as the new item's
        /// SceneId and advances it by one, so successive items get successive ids.
        /// </summary>
        private static long g_nextId = 1200000001L;
        /// <summary>
        /// One-element array holding view index 0, so the item reports exactly one view.
        /// </summary>
        private static int[] g_viewIndices0 = new int[1];

        public PIStoryboardItem(DCPReference parentContentReference, Renmevik.Model.Drawing.IStoryboardItem storyboardItemNode)
        {
            this.m_contentReference = new DCPReference(parentContentReference);
            DCPReference reference = this.m_contentReference;
            // Post-increment of the shared counter: the first item built gets the start value, and
            // the counter moves on to the next value.
            long nextId = g_nextId;
            g_nextId = nextId + 1L;
            reference.SceneId = nextId;
            this.m_storyboardItemNode = storyboardItemNode;
            this.m_storyboardSectors = new System.Collections.ObjectModel.ObservableCollection<IStoryboardSector>();
            // The read-only wrappers are built over the live lists, so they show every later
            // insert and removal without being rebuilt.
            this.m_readOnlyStoryboardSectors = new System.Collections.ObjectModel.ReadOnlyObservableCollection<IStoryboardSector>(this.m_storyboardSectors);
            this.m_sectors = new System.Collections.ObjectModel.ObservableCollection<IPresenterItemSector>();
            this.m_readOnlySectors = new System.Collections.ObjectModel.ReadOnlyObservableCollection<IPresenterItemSector>(this.m_sectors);
            this.m_tempDrawingDocumentMap = new Dictionary<int, IDocument>();
        }

        /// <summary>
        /// Both clip setters only assign the cue, so a storyboard item can be clipped through the
        /// same calls that ClipSector makes on sectors.
        /// </summary>
        public void SetClippedCueIn(long clippedCueIn)
        {
            this.CueIn = clippedCueIn;
        }

        public void SetClippedCueOut(long clippedCueOut)
        {
            this.CueOut = clippedCueOut;
        }

        public int GetSectorInsertionIndexFromPosition(long position)
        {
            return GetSectorInsertionIndexFromPosition(this.m_sectors, position);
        }

        /// <summary>
        /// Scans from the end for the last sector whose CueIn is at or before position and returns
        /// the index after it. A new sector therefore goes after every sector with an equal cue-in,
        /// and the result is 0 for an empty list or when every CueIn is later. Example: cue-ins 10,
        /// 20, 20, 40 with position 20 give 3, position 5 gives 0, and position 50 gives 4. The
        /// result is only meaningful if the list is already sorted by CueIn.
        /// </summary>
        public int GetSectorInsertionIndexFromPosition(IList<IPresenterItemSector> sectorList, long position)
        {
            int insertionIndex = 0;
            for (int i = sectorList.Count - 1; i >= 0; i--)
            {
                IPresenterItemSector item = sectorList[i];
                if (item.CueIn <= position)
                {
                    insertionIndex = i + 1;
                    break;
                }
            }
            return insertionIndex;
        }

        public int GetChildCount()
        {
            return this.m_storyboardSectors.Count;
        }

        public IPresenterItem GetChild(int index)
        {
            if ((index < 0) || (index >= this.m_storyboardSectors.Count))
            {
                return null;
            }
            return this.m_storyboardSectors[index];
        }

        /// <summary>
        /// Accepts only storyboard sectors that have no parent yet. The insertion index is computed
        /// from m_sectors and then used for both lists, which relies on the two lists staying
        /// aligned.
        /// </summary>
        public void AddChild(IPresenterItem item)
        {
            IStoryboardSector piStoryboardSector = item as IStoryboardSector;
            if (piStoryboardSector == null)
            {
                throw new PresenterModelException("PIStoryboardItem.AddChild: piStoryboardSector expected");
            }
            if (item.Parent != null)
            {
                throw new PresenterModelException("PIStoryboardItem.AddChild: item.Parent != null");
            }
            // The parent is set before the sector enters the lists, so it is already set when
            // listeners are notified.
            item.Parent = this;
            long cueIn = piStoryboardSector.CueIn;
            int index = this.GetSectorInsertionIndexFromPosition(cueIn);
            this.m_storyboardSectors.Insert(index, piStoryboardSector);
            this.m_sectors.Insert(index, piStoryboardSector);
            // The notification comes after both lists are updated, so a listener reading either
            // list sees the same contents.
            this.NotifyPresenterItemAdded(item);
        }

        public bool RemoveChild(IPresenterItem item)
        {
            IStoryboardSector piStoryboardSector = item as IStoryboardSector;
            if (piStoryboardSector == null)
            {
                throw new PresenterModelException("PIStoryboardItem.RemoveChild: piStoryboardSector expected");
            }
            // The index taken from m_storyboardSectors is also used to remove from m_sectors.
            // Failures throw instead of returning false.
            int index = this.m_storyboardSectors.IndexOf(piStoryboardSector);
            if (index < 0)
            {
                throw new PresenterModelException("PIStoryboardItem.RemoveChild: item not in list");
            }
            this.m_storyboardSectors.RemoveAt(index);
            this.m_sectors.RemoveAt(index);
            // Clearing the parent lets the sector be added again, since AddChild rejects items
            // that still have one.
            item.Parent = null;
            this.NotifyPresenterItemRemoved(item, index);
            return true;
        }

        /// <summary>
        /// Always the single view 0, which matches the shared one-element array.
        /// </summary>
        public int[] ViewIndices
        {
            get
            {
                return g_viewIndices0;
            }
        }

        public Renmevik.Model.Presenter.SectionViewMap SectionViewMap
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The item carries no media properties, and setting them throws.
        /// </summary>
        public MediaProperties MediaProperties
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Null when there is no parent or the parent is not an IStoryboard. Thumbnail,
        /// CreatedDate, ModifiedDate and KeywordList dereference it without a check, so they need a
        /// parent storyboard.
        /// </summary>
        public Renmevik.Model.Presenter.IStoryboard ParentStoryboard
        {
            get
            {
                return this.Parent as Renmevik.Model.Presenter.IStoryboard;
            }
        }

        public System.Collections.ObjectModel.ReadOnlyObservableCollection<IStoryboardSector> StoryboardSectorList
        {
            get
            {
                return this.m_readOnlyStoryboardSectors;
            }
        }

        public Renmevik.Model.Drawing.IStoryboardItem StoryboardItemNode
        {
            get
            {
                return this.m_storyboardItemNode;
            }
        }

        /// <summary>
        /// SceneId is assigned in the constructor, so the id is read-only here.
        /// </summary>
        public long Id
        {
            get
            {
                return this.m_contentReference.SceneId;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string Name
        {
            get
            {
                return this.m_storyboardItemNode.Name;
            }
            set
            {
                this.m_storyboardItemNode.Name = value;
            }
        }

        public string Description
        {
            get
            {
                return this.m_storyboardItemNode.Description;
            }
            set
            {
                this.m_storyboardItemNode.Description = value;
            }
        }

        /// <summary>
        /// True for any index, because GetViewDrawingDocument creates a document for a view that
        /// has none.
        /// </summary>
        public bool HasViewDrawingDocument(int viewIndex)
        {
            return true;
        }

        /// <summary>
        /// The first request for a view index stores a new empty Document. Later requests return
        /// that same instance until SetViewDrawingDocument replaces it.
        /// </summary>
        public IDocument GetViewDrawingDocument(int viewIndex)
        {
            IDocument document;
            if (!this.m_tempDrawingDocumentMap.TryGetValue(viewIndex, out document))
            {
                document = new Model.Drawing.Document();
                this.m_tempDrawingDocumentMap.Add(viewIndex, document);
            }
            return document;
        }

        /// <summary>
        /// Adds or replaces the entry. A stored null is then returned as it is by
        /// GetViewDrawingDocument and is not replaced by a new document.
        /// </summary>
        public void SetViewDrawingDocument(int viewIndex, IDocument document)
        {
            this.m_tempDrawingDocumentMap[viewIndex] = document;
        }

        public IPresenterItemDocument ParentDocument
        {
            get
            {
                return this.ParentStoryboard;
            }
        }

        public System.Collections.ObjectModel.ReadOnlyObservableCollection<IPresenterItemSector> SectorList
        {
            get
            {
                return this.m_readOnlySectors;
            }
        }

        /// <summary>
        /// Returns null for every view index.
        /// </summary>
        public SectionView GetSectionView(int viewIndex)
        {
            try
            {
                throw new Exception();
            }
            catch { }
            return null;
            
        }

        /// <summary>
        /// Setting CueIn or CueOut does not clip or move the sectors; ClipSectors and
        /// RepositionSector have to be called for that.
        /// </summary>
        public long CueIn
        {
            get
            {
                return this.m_cueIn;
            }
            set
            {
                this.m_cueIn = value;
            }
        }

        public long CueOut
        {
            get
            {
                return this.m_cueOut;
            }
            set
            {
                this.m_cueOut = value;
            }
        }

        public bool IsMedialess
        {
            get
            {
                return false;
            }
        }

        // Sectors are ordered by cue-in and the storyboard is not stored on its own: inserting at
        // an index, moving and database operations are not supported.
        public void AddChild(IPresenterItem item, bool updateDB)
        {
            throw new NotSupportedException();
        }

        public void InsertChild(int index, IPresenterItem item)
        {
            throw new NotSupportedException();
        }

        public bool RemoveChild(IPresenterItem item, bool updateDB)
        {
            throw new NotSupportedException();
        }

        public bool MoveChild(IPresenterItem child, int newIndex)
        {
            throw new NotSupportedException();
        }

        public bool MoveChild(IPresenterItem child, int newIndex, bool updateDB)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Invalidation and cloning also throw, in line with the unsupported operations above.
        /// </summary>
        public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
        {
            throw new NotSupportedException();
        }

        public void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination)
        {
            throw new NotSupportedException();
        }

        public void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint)
        {
            throw new NotSupportedException();
        }

        public object Clone()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Thumbnail, dates and keywords are those of the storyboard the item belongs to.
        /// </summary>
        public string Thumbnail
        {
            get { return this.ParentStoryboard.Thumbnail; }
            set { this.ParentStoryboard.Thumbnail = value; }
        }

        public DateTime CreatedDate
        {
            get { return this.ParentStoryboard.CreatedDate; }
        }

        public DateTime ModifiedDate
        {
            get { return this.ParentStoryboard.ModifiedDate; }
            set { this.ParentStoryboard.ModifiedDate = value; }
        }

        public KeywordList KeywordList
        {
            get { return this.ParentStoryboard.KeywordList; }
            set { this.ParentStoryboard.KeywordList = value; }
        }

        public bool IsKeywordListNull
        {
            // True when there is no parent storyboard, whereas KeywordList itself needs one.
            get { return this.ParentStoryboard == null || this.ParentStoryboard.IsKeywordListNull; }
        }

        public PresenterItemStateEnum State
        {
            // NoData when there is no parent storyboard; otherwise the parent's state.
            get { return this.ParentStoryboard == null ? PresenterItemStateEnum.NoData : this.ParentStoryboard.State; }
        }

        public bool IsUpdatingData
        {
            // False when there is no parent storyboard.
            get { return this.ParentStoryboard != null && this.ParentStoryboard.IsUpdatingData; }
        }

        /// <summary>
        /// Puts a sector whose cue-in changed back at its place in cue-in order.
        /// </summary>
        public void RepositionSector(IPresenterItemSector sector)
        {
            // The index found in m_sectors also locates the matching entry in m_storyboardSectors.
            // Both entries are removed first, so the new index is computed without the sector
            // itself. Example: with cue-ins 10, 20, 30, if the middle sector's cue-in becomes 35,
            // the remaining list 10, 30 gives index 2, so the sector goes last and a move from 1
            // to 2 is reported.
            int index = this.m_sectors.IndexOf(sector);
            if (index < 0)
            {
                throw new PresenterModelException("PIStoryboardItem.RepositionSector: sector not in list");
            }
            // The entry put back into the storyboard list is the one taken from that list, not a
            // cast of the sector argument.
            IStoryboardSector storyboardSector = this.m_storyboardSectors[index];
            this.m_storyboardSectors.RemoveAt(index);
            this.m_sectors.RemoveAt(index);
            int newIndex = this.GetSectorInsertionIndexFromPosition(sector.CueIn);
            this.m_storyboardSectors.Insert(newIndex, storyboardSector);
            this.m_sectors.Insert(newIndex, sector);
            // No notification is raised when the sector ends up at the same index.
            if (newIndex != index)
            {
                this.NotifyPresenterItemMoved(sector, index, newIndex);
            }
        }

        /// <summary>
        /// Keeps the sector's cues within the item's cues.
        /// </summary>
        public void ClipSector(IPresenterItemSector sector)
        {
            // Example: with item cues 100 to 500, a sector at 50 to 600 becomes 100 to 500, and
            // one at 200 to 300 stays as it is. Raising cue-ins keeps the list sorted, because
            // each raised sector ends at the item's CueIn, which is not above any sector that was
            // left alone.
            if (sector.CueIn < this.CueIn)
            {
                sector.SetClippedCueIn(this.CueIn);
            }
            if (sector.CueOut > this.CueOut)
            {
                sector.SetClippedCueOut(this.CueOut);
            }
        }

        /// <summary>
        /// For PIStoryboardSector the clip setters only assign cues, so the collection is not
        /// changed while it is being enumerated.
        /// </summary>
        public void ClipSectors()
        {
            foreach (IPresenterItemSector sector in this.m_sectors)
            {
                this.ClipSector(sector);
            }
        }

        /// <summary>
        /// The item keeps no section view map (SectionViewMap is null); listeners are told to read it again.
        /// </summary>
        public void InvalidateSectionViewMap()
        {
            this.RaisePropertyChanged("SectionViewMap");
        }
    }
}
