/*
 * Declares the editing operations of a web service client: deleting, moving, promoting and
 * removing matches in a pool or collection, driving two parallel keyword managers (one for
 * documents, one for segments), and replacing the navigation tree definition. Unlike the read
 * interfaces, every call is scoped by an EditionContext rather than a bare security token. Each
 * operation pairs a blocking call with a void Async call and a Completed event. Calls that return
 * nothing use the non-generic event args, and calls that return a value use the generic form typed
 * by it. The match operations add an Async overload that takes a userState object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;

using Renmevik.LibraryCore.WebServices;
using Renmevik.Library.Web;
using Renmevik.Library.Base;

namespace Renmevik.Model.WebSession
{
    // Functions related to: addition, deletion, modificationof annotations
    internal interface IWebServiceClientManageContent
    {
        // Matches in pool

        long[] DeleteMatchesFromPool(EditionContext editionContext, long[] matchIdList);
        /// <summary>
        /// The long array that the blocking form returns reaches async callers through
        /// DeleteMatchesFromPoolCompleted rather than as a return value.
        /// </summary>
        void DeleteMatchesFromPoolAsync(EditionContext editionContext, long[] matchIdList);
        /// <summary>
        /// The same call plus a caller-chosen userState object; under the event-based asynchronous
        /// pattern, this object identifies which call a Completed event belongs to.
        /// </summary>
        void DeleteMatchesFromPoolAsync(EditionContext editionContext, long[] matchIdList, object userState);

        event EventHandler<AsyncCompletedEventArgs<long[]>> DeleteMatchesFromPoolCompleted;

        /// <summary>
        /// Returns nothing, so its Async forms report only through the non-generic
        /// MoveMatchesToCollectionCompleted event.
        /// </summary>
        void MoveMatchesToCollection(EditionContext editionContext, long[] matchIdList,
            long targetCollectionId, bool moveDontCopy);
        void MoveMatchesToCollectionAsync(EditionContext editionContext, long[] matchIdList,
            long targetCollectionId, bool moveDontCopy);
        void MoveMatchesToCollectionAsync(EditionContext editionContext, long[] matchIdList,
            long targetCollectionId, bool moveDontCopy, object userState);

        event EventHandler<AsyncCompletedEventArgs> MoveMatchesToCollectionCompleted;

        /// <summary>
        /// A single promote flag covers the whole matchIdList in one call.
        /// </summary>
        void PromoteMatchesInCollection(EditionContext editionContext, long[] matchIdList, bool promote);
        void PromoteMatchesInCollectionAsync(EditionContext editionContext, long[] matchIdList, bool promote);
        void PromoteMatchesInCollectionAsync(EditionContext editionContext, long[] matchIdList, bool promote, object userState);
        event EventHandler<AsyncCompletedEventArgs> PromoteMatchesInCollectionCompleted;

        /// <summary>
        /// Like DeleteMatchesFromPool, it returns a long array, which reaches async callers through
        /// the generic Completed event.
        /// </summary>
        long[] RemoveMatchesFromCollection(EditionContext editionContext, long[] matchIdList);
        void RemoveMatchesFromCollectionAsync(EditionContext editionContext, long[] matchIdList);
        void RemoveMatchesFromCollectionAsync(EditionContext editionContext, long[] matchIdList, object userState);
        event EventHandler<AsyncCompletedEventArgs<long[]>> RemoveMatchesFromCollectionCompleted;

        // Keyword Management

        KeywordManagerRawItem[] GetDocumentKeywordManager(EditionContext editionContext);
        void GetDocumentKeywordManagerAsync(EditionContext editionContext);
        event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> GetDocumentKeywordManagerCompleted;

        void DocumentKeywordManagerAddKeyword(EditionContext editionContext, Keyword newKeyword);
        void DocumentKeywordManagerAddKeywordAsync(EditionContext editionContext, Keyword newKeyword);
        event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerAddKeywordCompleted;

        void DocumentKeywordManagerDeleteKeywordTree(EditionContext editionContext, Keyword keywordPrefixToDelete);
        void DocumentKeywordManagerDeleteKeywordTreeAsync(EditionContext editionContext, Keyword keywordPrefixToDelete);
        event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerDeleteKeywordTreeCompleted;

        /// <summary>
        /// Unlike the other document keyword calls that change data, this one returns
        /// KeywordManagerRawItem entries, the same type that GetDocumentKeywordManager returns.
        /// </summary>
        KeywordManagerRawItem[] DocumentKeywordManagerModifyKeywordPrefix(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix);
        void DocumentKeywordManagerModifyKeywordPrefixAsync(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix);
        event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> DocumentKeywordManagerModifyKeywordPrefixCompleted;
        
        void DocumentKeywordManagerSetOptions(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption);
        void DocumentKeywordManagerSetOptionsAsync(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption);
        event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerSetOptionsCompleted;

        void DocumentKeywordManagerDeleteUnassignedKeywords(EditionContext editionContext, bool alsoRequired);
        void DocumentKeywordManagerDeleteUnassignedKeywordsAsync(EditionContext editionContext, bool alsoRequired);
        event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerDeleteUnassignedKeywordsCompleted;

        /// <summary>
        /// The segment keyword calls from here through
        /// SegmentKeywordManagerDeleteUnassignedKeywords mirror the document calls above one for
        /// one, with identical parameter and result types, so a change to one set usually needs the
        /// same change in the other.
        /// </summary>
        KeywordManagerRawItem[] GetSegmentKeywordManager(EditionContext editionContext);
        void GetSegmentKeywordManagerAsync(EditionContext editionContext);
        event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> GetSegmentKeywordManagerCompleted;

        void SegmentKeywordManagerAddKeyword(EditionContext editionContext, Keyword newKeyword);
        void SegmentKeywordManagerAddKeywordAsync(EditionContext editionContext, Keyword newKeyword);
        event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerAddKeywordCompleted;
        
        void SegmentKeywordManagerDeleteKeywordTree(EditionContext editionContext, Keyword keywordPrefixToDelete);
        void SegmentKeywordManagerDeleteKeywordTreeAsync(EditionContext editionContext, Keyword keywordPrefixToDelete);
        event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerDeleteKeywordTreeCompleted;
        
        /// <summary>
        /// Returns raw items like the document variant, so async callers read them from the generic
        /// Completed event.
        /// </summary>
        KeywordManagerRawItem[] SegmentKeywordManagerModifyKeywordPrefix(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix);
        void SegmentKeywordManagerModifyKeywordPrefixAsync(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix);
        event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> SegmentKeywordManagerModifyKeywordPrefixCompleted;
        
        void SegmentKeywordManagerSetOptions(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption);
        void SegmentKeywordManagerSetOptionsAsync(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption);
        event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerSetOptionsCompleted;

        void SegmentKeywordManagerDeleteUnassignedKeywords(EditionContext editionContext, bool alsoRequired);
        void SegmentKeywordManagerDeleteUnassignedKeywordsAsync(EditionContext editionContext, bool alsoRequired);
        event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerDeleteUnassignedKeywordsCompleted;

        /// <summary>
        /// The new navigation tree is passed as a raw byte array and nothing is returned, so async
        /// callers get only the non-generic Completed event.
        /// </summary>
        void SetNavigationTreeDefinitionList(EditionContext editionContext, Byte[] newNavigationTree);
        void SetNavigationTreeDefinitionListAsync(EditionContext editionContext, Byte[] newNavigationTree);
        event EventHandler<AsyncCompletedEventArgs> SetNavigationTreeDefinitionListCompleted;        
    }
}
