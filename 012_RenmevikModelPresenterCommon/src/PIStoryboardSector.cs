/*
 * Presents a sector node in a storyboard as a presenter item sector. It uses the presenter item
 * that owns the node's drawing document as the source of its name, description, thumbnail, dates,
 * keywords and state, and as the target of saving. The constructor takes that item from the node's
 * DrawingDocumentOwner once; the sector itself keeps only its id, its cues and a presentation
 * duration. Drawing-document calls go to the wrapped item, which is treated as a single-document
 * item when it is an IPresenterItemDocument and otherwise as a multi-view owner. A parent
 * storyboard item orders and clips sectors through CueIn, CueOut and the clip setters.
 */
namespace Renmevik.Model.PresenterCommon
{
    using Renmevik.Library.Base;
    using Renmevik.Model.Drawing;
    using IDocument = Renmevik.Model.Drawing.IDocument;
    using Renmevik.Model.Presenter;
    using System;
    using System.ComponentModel;

    public class PIStoryboardSector : PresenterItemSectorBase, IStoryboardSector, IPresenterItem, ICloneable, IPresenterItemState, INotifyPropertyChanged, IPresenterItemSector, IMultiViewDrawingDocumentOwner, IPresenterItemPersist
    {
        /// <summary>
        /// The item whose data this sector shows. It is null when the node's owner is not an
        /// IPresenterItem, and the pass-through members such as Name need it to be non-null.
        /// </summary>
        private IPresenterItem m_presenterItem;
        private ISectorNode m_sectorNode;
        private long m_cueIn;
        private long m_cueOut;
        /// <summary>
        /// Stored separately from Duration; nothing here derives it from the cues.
        /// </summary>
        private long m_presentationDuration;
        /// <summary>
        /// Shared counter for SegmentId, separate from the counter that storyboard items use. Each
        /// constructor takes the current value and advances it by one.
        /// </summary>
        private static long g_nextId = 1300000001L;
        private static int[] g_viewIndices0 = new int[1];

        public PIStoryboardSector(DCPReference parentContentReference, ISectorNode sectorNode)
        {
            this.m_contentReference = new DCPReference(parentContentReference);
            DCPReference reference = this.m_contentReference;
            long nextId = g_nextId;
            g_nextId = nextId + 1L;
            reference.SegmentId = nextId;
            this.m_sectorNode = sectorNode;
            // The cast throws InvalidCastException unless sectorNode is an ILibraryItemNode. The
            // as conversion then leaves m_presenterItem null when the owner is not an
            // IPresenterItem.
            this.m_presenterItem = ((ILibraryItemNode)sectorNode).DrawingDocumentOwner as IPresenterItem;
        }

        /// <summary>
        /// The clip setters assign the cue directly; PIStoryboardItem.ClipSector calls them to keep
        /// a sector within its item's cues.
        /// </summary>
        public void SetClippedCueIn(long clippedCueIn)
        {
            this.CueIn = clippedCueIn;
        }

        public void SetClippedCueOut(long clippedCueOut)
        {
            this.CueOut = clippedCueOut;
        }

        /// <summary>
        /// Saving is delegated to the wrapped item. The call throws when that item is not an
        /// IPresenterItemPersist, which includes the case where it is null.
        /// </summary>
        public void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination)
        {
            IPresenterItemPersist presenterItem = this.m_presenterItem as IPresenterItemPersist;
            if (presenterItem == null)
            {
                throw new PresenterModelException("PIStoryboardSector.UpdateDB: persist == null");
            }
            presenterItem.UpdateDB(presenterItemPropertyEnumCombination);
        }

        /// <summary>
        /// Null when the sector has no parent or its parent is not a storyboard item.
        /// </summary>
        public Renmevik.Model.Presenter.IStoryboardItem ParentStoryboardItem
        {
            get
            {
                return (this.m_parent as Renmevik.Model.Presenter.IStoryboardItem);
            }
        }

        public IPresenterItem PresenterItem
        {
            get
            {
                return this.m_presenterItem;
            }
        }

        public ISectorNode SectorNode
        {
            get
            {
                return this.m_sectorNode;
            }
        }

        /// <summary>
        /// SegmentId is assigned in the constructor, so the id is read-only here.
        /// </summary>
        public long Id
        {
            get
            {
                return this.m_contentReference.SegmentId;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Renaming the sector renames the wrapped item, and every other sector wrapping the same
        /// item shows the new name.
        /// </summary>
        public string Name
        {
            get
            {
                return this.m_presenterItem.Name;
            }
            set
            {
                this.m_presenterItem.Name = value;
            }
        }

        public string Description
        {
            get
            {
                return this.m_presenterItem.Description;
            }
            set
            {
                this.m_presenterItem.Description = value;
            }
        }

        public string Thumbnail
        {
            get
            {
                return this.m_presenterItem.Thumbnail;
            }
            set
            {
                this.m_presenterItem.Thumbnail = value;
            }
        }

        public DateTime CreatedDate
        {
            get
            {
                return this.m_presenterItem.CreatedDate;
            }
        }

        public DateTime ModifiedDate
        {
            get
            {
                return this.m_presenterItem.ModifiedDate;
            }
            set
            {
                this.m_presenterItem.ModifiedDate = value;
            }
        }

        public KeywordList KeywordList
        {
            get
            {
                return this.m_presenterItem.KeywordList;
            }
            set
            {
                this.m_presenterItem.KeywordList = value;
            }
        }

        public bool IsKeywordListNull
        {
            get
            {
                return this.m_presenterItem.IsKeywordListNull;
            }
        }

        /// <summary>
        /// A single-document item answers without regard to viewIndex. When the item is neither
        /// kind, the answer is false.
        /// </summary>
        public bool HasViewDrawingDocument(int viewIndex)
        {
            IPresenterItemDocument presenterItem = this.m_presenterItem as IPresenterItemDocument;
            if (presenterItem != null)
            {
                return presenterItem.HasDrawingDocument;
            }
            IMultiViewDrawingDocumentOwner owner = this.m_presenterItem as IMultiViewDrawingDocumentOwner;
            if (owner == null)
            {
                return false;
            }
            return owner.HasViewDrawingDocument(viewIndex);
        }

        /// <summary>
        /// Mirrors HasViewDrawingDocument: a single-document item returns its one document, and
        /// when the item is neither kind the result is null.
        /// </summary>
        public IDocument GetViewDrawingDocument(int viewIndex)
        {
            IPresenterItemDocument presenterItem = this.m_presenterItem as IPresenterItemDocument;
            if (presenterItem != null)
            {
                return presenterItem.DrawingDocument;
            }
            IMultiViewDrawingDocumentOwner owner = this.m_presenterItem as IMultiViewDrawingDocumentOwner;
            if (owner == null)
            {
                return null;
            }
            return owner.GetViewDrawingDocument(viewIndex);
        }

        /// <summary>
        /// Both checks run, so an item that implements both interfaces receives the document twice.
        /// An item that implements neither is left unchanged and no error is raised.
        /// </summary>
        public void SetViewDrawingDocument(int viewIndex, IDocument drawingDocument)
        {
            IPresenterItemDocument presenterItem = this.m_presenterItem as IPresenterItemDocument;
            if (presenterItem != null)
            {
                presenterItem.DrawingDocument = drawingDocument;
            }
            IMultiViewDrawingDocumentOwner owner = this.m_presenterItem as IMultiViewDrawingDocumentOwner;
            if (owner != null)
            {
                owner.SetViewDrawingDocument(viewIndex, drawingDocument);
            }
        }

        public IPresenterItemSection ParentSection
        {
            get
            {
                return this.ParentStoryboardItem;
            }
        }

        /// <summary>
        /// The checks run in order: a single-document item gives view 0, and a section or sector
        /// gives the view indices it reports as an IMultiViewDrawingDocumentOwner. The cast throws
        /// if it is not one. Anything else gives view 0. Example: a wrapped PIStoryboardItem is a
        /// section and gives its single view 0.
        /// </summary>
        public int[] ViewIndices
        {
            get
            {
                if (this.m_presenterItem is IPresenterItemDocument)
                {
                    return g_viewIndices0;
                }
                IPresenterItemSection presenterItem = this.m_presenterItem as IPresenterItemSection;
                if (presenterItem != null)
                {
                    return ((IMultiViewDrawingDocumentOwner)presenterItem).ViewIndices;
                }
                IPresenterItemSector piSector = this.m_presenterItem as IPresenterItemSector;
                if (piSector != null)
                {
                    return ((IMultiViewDrawingDocumentOwner)piSector).ViewIndices;
                }
                return g_viewIndices0;
            }
        }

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

        /// <summary>
        /// Example: cues 100 and 250 give 150. Crossed cues give a negative value.
        /// </summary>
        public long Duration
        {
            get
            {
                return (this.m_cueOut - this.m_cueIn);
            }
        }

        public long PresentationDuration
        {
            get
            {
                return this.m_presentationDuration;
            }
            set
            {
                this.m_presentationDuration = value;
            }
        }

        /// <summary>
        /// True only for a positive duration, so both zero and negative durations give false.
        /// </summary>
        public bool IsDurationNotZero
        {
            get
            {
                long duration = this.Duration;
                return (duration > 0L);
            }
        }

        /// <summary>
        /// Reports true whatever the cues are, and setting the value throws.
        /// </summary>
        public bool HasValidCues
        {
            get
            {
                return true;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public bool IsMedialess
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Always reports playable, and setting the value throws.
        /// </summary>
        public bool IsPlayable
        {
            get
            {
                return true;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        // A sector is a leaf and the storyboard is not stored on its own: children, cloning and
        // invalidation are not supported; saving goes to the wrapped item.
        public int GetChildCount()
        {
            return 0;
        }

        public IPresenterItem GetChild(int index)
        {
            return null;
        }

        public void AddChild(IPresenterItem item)
        {
            throw new NotSupportedException();
        }

        public void AddChild(IPresenterItem item, bool updateDB)
        {
            throw new NotSupportedException();
        }

        public void InsertChild(int index, IPresenterItem item)
        {
            throw new NotSupportedException();
        }

        public bool RemoveChild(IPresenterItem item)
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

        public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
        {
            throw new NotSupportedException();
        }

        public object Clone()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Creating views throws like the other structural operations.
        /// </summary>
        public void CreateViews(int[] viewIndices)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Same delegation as the other UpdateDB overload, with the update hint passed on
        /// unchanged.
        /// </summary>
        public void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint)
        {
            IPresenterItemPersist presenterItem = this.m_presenterItem as IPresenterItemPersist;
            if (presenterItem == null)
            {
                throw new PresenterModelException("PIStoryboardSector.UpdateDB: persist == null");
            }
            presenterItem.UpdateDB(presenterItemPropertyEnumCombination, hint);
        }

        /// <summary>
        /// State and update status are those of the wrapped item.
        /// </summary>
        public PresenterItemStateEnum State
        {
            get { return this.m_presenterItem.State; }
        }

        public bool IsUpdatingData
        {
            get { return this.m_presenterItem.IsUpdatingData; }
        }
    }
}
