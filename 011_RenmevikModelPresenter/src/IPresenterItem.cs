/*
 * Defines the tree node shared by presenter items. Each item has a parent, indexed children, and
 * events for child additions, removals and moves. It also carries identity fields, text
 * properties, dates, a keyword list and an aggregated extension object. Child edits come in two
 * overload sets, one with an updateDB flag and one without. Beside it sit a keyword-editing
 * interface and the two handler delegates used by match data retrievers.
 */
using System;
using System.ComponentModel;
using Renmevik.Common;
using Renmevik.Library.Base;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Interface for a presenter item
    /// </summary>
    public interface IPresenterItem : ICloneable, IPresenterItemState, INotifyPropertyChanged
    {
        IPresenterContext PresenterContext { get; }

        IPresenterItem Parent { get; set; }

        int GetChildCount();
        IPresenterItem GetChild(int index);

        void AddChild(IPresenterItem item);
        void InsertChild(int index, IPresenterItem item);
        bool RemoveChild(IPresenterItem item);
        /// <summary>
        /// RemoveChild and MoveChild return a bool result for the caller to check, whereas AddChild
        /// and InsertChild return nothing.
        /// </summary>
        bool MoveChild(IPresenterItem child, int newIndex);

        void AddChild(IPresenterItem item, bool updateDB);
        bool RemoveChild(IPresenterItem item, bool updateDB);
        bool MoveChild(IPresenterItem child, int newIndex, bool updateDB);

        void InvalidateData(PresenterItemInvalidateEnum invalidateFlags);

        IAggregatedObject Extension { get; set; }


        DCPReference ContentReference { get; set; }

        string WebUrl { get; set; }

        string PrintUrl { get; }

        long Id { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        string Thumbnail { get; set; }

        DateTime CreatedDate { get; }

        DateTime ModifiedDate { get; set; }

        KeywordList KeywordList { get; set; }

        /// <summary>
        /// IsKeywordListNull lets callers test for a missing keyword list without reading
        /// KeywordList.
        /// </summary>
        bool IsKeywordListNull { get; }

        bool IsRetrievingKeywordList { get; }

        bool IsTemporary { get; }

        bool IsEditable { get; }

        event PresenterItemAddedHandler ChildAdded;
        event PresenterItemRemovedHandler ChildRemoved;
        event PresenterItemMovedHandler ChildMoved;
    }


    /// <summary>
    /// Interface for keyword editing of a presenter item
    /// </summary>
    public interface IPresenterItemKeyword
    {
        void AddKeyword(Keyword keyword);
        void RemoveKeyword(Keyword keyword);

        void UpdateKeywordList(KeywordList keywordList);
    }

    public delegate void MatchDataRetrieverFinishedHandler(IPresenterItemMatch piMatch, object userState);
    /// <summary>
    /// The error handler receives the same match and userState as the finished handler, plus the
    /// Exception.
    /// </summary>
    public delegate void MatchDataRetrieverErrorHandler(IPresenterItemMatch piMatch, object userState, Exception exception);
}
