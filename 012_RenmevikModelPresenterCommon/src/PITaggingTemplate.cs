/*
 * Gives tagging templates their storage-independent behaviour over the abstract data members.
 * Parent navigation resolves to the channel, and the child members keep the template a leaf of the
 * presenter tree. Unlike PISegment, Clone is left entirely to each storage. Queries about children
 * return zero, null or false, and only the adding members throw.
 */
using System;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;

namespace Renmevik.Model.PresenterCommon
{
    /// <summary>
    /// Storage-independent part of a tagging template (a channel's tagging panel). The data members
    /// are given by each storage's implementation.
    /// </summary>
    public abstract class PITaggingTemplate : PresenterItemBase, IPresenterItemTaggingTemplate
    {
        #region abstract member fn's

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

        public abstract void SetThumbnail(Uri imageMedia);

        public abstract void ResetThumbnail();

        public abstract string MediaRootDir { get; }

        public abstract void DeleteTaggingTemplate();

        public abstract ITaggingPanel TaggingPanel { get; set; }

        public abstract string TaggingPanelSerialized { get; }

        public abstract string Language { get; set; }

        public abstract void LoadTaggingTemplate();

        public abstract void UnloadTaggingTemplate();

        public abstract object Clone();

        #endregion

        #region Shared members

        public IPresenterItemChannel ParentChannel
        {
            // Null when there is no parent or the parent is not a channel.
            get { return this.Parent as IPresenterItemChannel; }
        }

        // A tagging template is a leaf: it has no children.
        public int GetChildCount()
        {
            return 0;
        }

        /// <summary>
        /// Null for every index, matching a child count of zero, so an index loop over the children
        /// never enters.
        /// </summary>
        public IPresenterItem GetChild(int index)
        {
            return null;
        }

        /// <summary>
        /// The adding members throw NotSupportedException, so an attempt to nest items under a
        /// template fails loudly.
        /// </summary>
        public void AddChild(IPresenterItem item)
        {
            throw new NotSupportedException("A tagging template has no children.");
        }

        public void AddChild(IPresenterItem item, bool updateDB)
        {
            throw new NotSupportedException("A tagging template has no children.");
        }

        public void InsertChild(int index, IPresenterItem item)
        {
            throw new NotSupportedException("A tagging template has no children.");
        }

        /// <summary>
        /// Removing or moving reports false (nothing changed) instead of throwing, so callers can
        /// treat the template like any other item.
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

        #endregion
    }
}
