/*
 * Gives segments their storage-independent behaviour on top of the abstract data members. Clone
 * goes through the global factory's temporary segment, and DeepCopyTo copies the user-editable
 * fields. Derived flags are read from the cues, type and colour. The child members keep a segment
 * a leaf of the presenter tree: queries return zero, null or false, and the adding members throw.
 * Parent navigation casts Parent to a scene.
 */
using System;

using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using Renmevik.Model.Presenter;

namespace Renmevik.Model.PresenterCommon
{
    /// <summary>
    /// Storage-independent part of a segment (a sector of a scene). The data members are given by
    /// each storage's implementation.
    /// </summary>
    public abstract class PISegment : PresenterItemSectorBase, IPresenterItemSegment
    {
        #region abstract member fn's

        public abstract bool IsEmpty { get; }

        public abstract void Invalidate(SegmentBasic segmentBasic);

        public abstract void InvalidateData(PresenterItemInvalidateEnum invalidateFlags);

        public abstract long Id { get; set; }

        public abstract string Name { get; set; }

        public abstract string Description { get; set; }

        public abstract string Thumbnail { get; set; }

        public abstract DateTime CreatedDate { get; }

        public abstract DateTime ModifiedDate { get; set; }

        public abstract KeywordList KeywordList { get; set; }

        public abstract bool IsKeywordListNull { get; }

        public abstract void AddKeyword(Keyword keyword);

        public abstract void RemoveKeyword(Keyword keyword);

        public abstract void UpdateKeywordList(KeywordList keywordList);

        public abstract PresenterItemStateEnum State { get; }

        public abstract bool IsUpdatingData { get; }

        public abstract void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination);

        public abstract void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint);

        public abstract bool HasViewDrawingDocument(int viewIndex);

        public abstract IDocument GetViewDrawingDocument(int viewIndex);

        public abstract void SetViewDrawingDocument(int viewIndex, IDocument document);

        public abstract int[] ViewIndices { get; }

        public abstract void CreateViews(int[] viewIndices);

        public abstract long CueIn { get; set; }

        public abstract long CueOut { get; set; }

        public abstract long PresentationDuration { get; set; }

        public abstract bool HasValidCues { get; set; }

        public abstract bool IsPlayable { get; set; }

        public abstract int ReferenceId { get; }

        public abstract SegmentTypeEnum SegmentType { get; set; }

        public abstract int TotalViewCount { get; }

        public abstract void IncrementTotalViewCount(bool updateDB);

        public abstract string GetThumbnail(int viewIndex);

        public abstract void SetThumbnail(int viewIndex, Uri imageMedia);

        public abstract void ResetThumbnail(int viewIndex);

        public abstract void ResetAllThumbnails();

        public abstract string GetDrawingImage(int viewIndex);

        public abstract void SetDrawingImage(int viewIndex, Uri imageMedia);

        public abstract void ResetDrawingImage(int viewIndex);

        public abstract void ResetAllDrawingImages();

        public abstract bool HasDefaultName { get; }

        public abstract ColorTag Color { get; set; }

        #endregion

        #region Shared members

        /// <summary>
        /// Creates a temporary segment with the same data.
        /// </summary>
        public object Clone()
        {
            // The copy goes through the virtual DeepCopyTo, so fields that subclasses add to the
            // copy are included in the clone.
            IPresenterItemSegment piSegmentT = PresenterContext.GlobalCacheManager.PresenterItemFactory.CreateTempSegment(false);
            this.DeepCopyTo(piSegmentT);
            return piSegmentT;
        }

        /// <summary>
        /// Copies cues, name, description, type, color and keywords to another segment.
        /// </summary>
        public override void DeepCopyTo(IPresenterItem target)
        {
            // The base copy runs first. A target that is not a segment receives only that part.
            base.DeepCopyTo(target);
            IPresenterItemSegment targetSegment = target as IPresenterItemSegment;
            if (targetSegment != null)
            {
                targetSegment.Name = this.Name;
                targetSegment.Description = this.Description;
                targetSegment.CueIn = this.CueIn;
                targetSegment.CueOut = this.CueOut;
                targetSegment.SegmentType = this.SegmentType;
                targetSegment.Color = this.Color;
                // A new list is always assigned, so the target never holds this segment's list
                // object and gets an empty list when this one has none.
                KeywordList keywordList = new KeywordList();
                if (!this.IsKeywordListNull)
                {
                    this.KeywordList.DeepCopyTo(keywordList);
                }
                targetSegment.KeywordList = keywordList;
            }
        }

        // A segment is a leaf: it has no children.
        public int GetChildCount()
        {
            return 0;
        }

        /// <summary>
        /// GetChild returns null for every index, matching a child count of zero.
        /// </summary>
        public IPresenterItem GetChild(int index)
        {
            return null;
        }

        /// <summary>
        /// The adding members throw NotSupportedException.
        /// </summary>
        public void AddChild(IPresenterItem item)
        {
            throw new NotSupportedException("A segment has no children.");
        }

        public void AddChild(IPresenterItem item, bool updateDB)
        {
            throw new NotSupportedException("A segment has no children.");
        }

        public void InsertChild(int index, IPresenterItem item)
        {
            throw new NotSupportedException("A segment has no children.");
        }

        /// <summary>
        /// Removing or moving reports false (nothing changed) instead of throwing.
        /// </summary>
        public bool RemoveChild(IPresenterItem item)
        {
            return false;
        }

        public bool RemoveChild(IPresenterItem item, bool updateDB)
        {
            return false;
        }

        public bool MoveChild(IPresenterItem child, int newIndex)
        {
            return false;
        }

        public bool MoveChild(IPresenterItem child, int newIndex, bool updateDB)
        {
            return false;
        }

        public IPresenterItemScene ParentScene
        {
            // Null when there is no parent or the parent is not a scene.
            get { return this.Parent as IPresenterItemScene; }
        }

        public IPresenterItemSection ParentSection
        {
            // The scene itself serves as the section, so this is null whenever ParentScene is.
            get { return this.ParentScene; }
        }

        public long Duration
        {
            // Given in the cues' units. CueIn 1000 and CueOut 4000 give 3000. Nothing here orders
            // the cues, so a CueOut below CueIn gives a negative value, which IsDurationNotZero
            // still counts as non-zero.
            get { return this.CueOut - this.CueIn; }
        }

        public bool IsDurationNotZero
        {
            get { return this.Duration != 0; }
        }

        public bool IsMedialess
        {
            // A segment without a parent scene is never medialess.
            get { return this.ParentScene != null && this.ParentScene.IsMedialess; }
        }

        public bool IsNormalSegment
        {
            get { return this.SegmentType == SegmentTypeEnum.Normal; }
        }

        public bool IsAnnotationSegment
        {
            get { return this.SegmentType == SegmentTypeEnum.Annotation; }
        }

        public bool HasColor
        {
            // ColorUndefined marks "no colour", and ResetColor writes it back.
            get { return this.Color != ColorTag.ColorUndefined; }
        }

        public void ResetColor()
        {
            this.Color = ColorTag.ColorUndefined;
        }

        /// <summary>
        /// Both clipped setters only assign the cue here. Since they are virtual, a storage can add
        /// its own handling.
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
    }
}
