/*
 * Applies batch edits to a set of matches: adding or unassigning a keyword, deleting from the
 * pool, removing from a collection, moving to a collection, and promoting within a collection.
 * Every operation takes an EditionContext, the match list and a session QueryToken, and has its
 * own completion event. Failures share the single error event.
 */
using Renmevik.Library.Base;
using System.Collections.Generic;
using Renmevik.Library.Web;

namespace Renmevik.Model.Presenter
{
    public interface IPresenterItemMatchListDataUpdater
    {
        void AddKeywordForMatches(EditionContext editionContext, IEnumerable<IPresenterItemMatch> matchList, Keyword newKeyword, Session.QueryToken queryToken);
        /// <summary>
        /// The keyword added and keyword unassigned events use the same handler type.
        /// </summary>
        event PresenterItemMatchListKeywordUpdatedHandler PresenterItemMatchListKeywordAdded;

        void UnassignKeywordForMatches(EditionContext editionContext, IEnumerable<IPresenterItemMatch> matchList, Keyword keywordToDelete, Session.QueryToken queryToken);
        event PresenterItemMatchListKeywordUpdatedHandler PresenterItemMatchListKeywordUnassigned;

        void DeleteMatchesFromPool(EditionContext editionContext, IEnumerable<IPresenterItemMatch> matchList, Session.QueryToken queryToken);
        event PresenterItemMatchListDeletedHandler PresenterItemMatchListDeletedFromPool;

        void RemoveMatchesFromCollection(EditionContext editionContext, IEnumerable<IPresenterItemMatch> matchList, Session.QueryToken queryToken);
        event PresenterItemMatchListRemovedHandler PresenterItemMatchListRemovedFromCollection;

        /// <summary>
        /// moveDontCopy chooses between moving the matches to targetCollectionId and copying them
        /// there.
        /// </summary>
        void MoveMatchesToCollection(EditionContext editionContext, IEnumerable<IPresenterItemMatch> matchList, long targetCollectionId, bool moveDontCopy, Session.QueryToken queryToken);
        event PresenterItemMatchListMovedHandler PresenterItemMatchListMovedToCollection;

        /// <summary>
        /// A single promote flag sets the direction for the whole batch.
        /// </summary>
        void PromoteMatchesInCollection(EditionContext editionContext, IEnumerable<IPresenterItemMatch> matchList, bool promote, Session.QueryToken queryToken);
        event PresenterItemMatchListPromotedHandler PresenterItemMatchListPromotedInCollection;

        // Error Support
        event Session.DataAccessorErrorHandler PresenterItemMatchListDataUpdaterError;
    }
}
