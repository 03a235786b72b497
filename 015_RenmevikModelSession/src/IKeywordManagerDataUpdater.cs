using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Keyword manager data updater.
    /// </summary>
    public interface IKeywordManagerDataUpdater
    {
        #region Document operations
        /// <summary>
        /// Event raised when the document KeywordManager is updated way to inform about results (incl. refresh).
        /// </summary>
        event KeywordManagerUpdatedHandler DocumentKeywordManagerUpdated;

        /// <summary>
        /// Event raised on document KeywordManager update error.
        /// </summary>
        event DataAccessorErrorHandler DocumentKeywordManagerUpdateError;

        /// <summary>
        /// Sets the specified options on the specified keyword of the document keyword manger.
        /// </summary>
        /// <param name="keyword">Target keyword.</param>
        /// <param name="requiredOption">New options.</param>
        void DocumentKeywordManagerSetOptions(Keyword keyword, KMKeyword.RequiredEnum requiredOption);

        /// <summary>
        /// Adds a keyword to the document keyword manager.
        /// </summary>
        /// <param name="newKeyword">The new keyword.</param>
        void DocumentKeywordManagerAddKeyword(Keyword newKeyword);

        /// <summary>
        /// Deletes the specified keyword with all its children in the document keyword manager.
        /// </summary>
        /// <param name="keywordPrefixToDelete">Keyword to delete.</param>
        void DocumentKeywordManagerDeleteKeywordTree(Keyword keywordPrefixToDelete);

        /// <summary>
        /// Replaces the specified old keyword with a new keyword in the document keyword manager.
        /// </summary>
        /// <param name="oldKeywordPrefix">Keyword to replace.</param>
        /// <param name="newKeywordPrefix">Replaced by.</param>
        void DocumentKeywordManagerModifyKeywordPrefix(Keyword oldKeywordPrefix, Keyword newKeywordPrefix);

        /// <summary>
        /// Deletes unassigned keywords in document keyword manager.
        /// </summary>
        /// <param name="alsoRequired">Also delete required keywords.</param>
        void DocumentKeywordManagerDeleteUnassignedKeywords(bool alsoRequired);
        #endregion

        #region Segment operations
        /// <summary>
        /// Event raised when the segment KeywordManager is updated way to inform about results (incl. refresh).
        /// </summary>
        event KeywordManagerUpdatedHandler SegmentKeywordManagerUpdated;

        /// <summary>
        /// Event raised on segment KeywordManager update error.
        /// </summary>
        event DataAccessorErrorHandler SegmentKeywordManagerUpdateError;

        /// <summary>
        /// Sets the specified options on the specified keyword of the segment keyword manger.
        /// </summary>
        /// <param name="keyword">Target keyword.</param>
        /// <param name="requiredOption">New options.</param>
        void SegmentKeywordManagerSetOptions(Keyword keyword, KMKeyword.RequiredEnum requiredOption);

        /// <summary>
        /// Adds a keyword to the segment keyword manager.
        /// </summary>
        /// <param name="newKeyword">The new keyword.</param>
        void SegmentKeywordManagerAddKeyword(Keyword newKeyword);

        /// <summary>
        /// Deletes the specified keyword with all its children in the segment keyword manager.
        /// </summary>
        /// <param name="keywordPrefixToDelete">Keyword to delete.</param>
        void SegmentKeywordManagerDeleteKeywordTree(Keyword keywordPrefixToDelete);

        /// <summary>
        /// Replaces the specified old keyword with a new keyword in the segment keyword manager.
        /// </summary>
        /// <param name="oldKeywordPrefix">Keyword to replace.</param>
        /// <param name="newKeywordPrefix">Replaced by.</param>
        void SegmentKeywordManagerModifyKeywordPrefix(Keyword oldKeywordPrefix, Keyword newKeywordPrefix);

        /// <summary>
        /// Deletes unassigned keywords in segment keyword manager.
        /// </summary>
        /// <param name="alsoRequired">Also delete required keywords.</param>
        void SegmentKeywordManagerDeleteUnassignedKeywords(bool alsoRequired);
        #endregion
    }
}
