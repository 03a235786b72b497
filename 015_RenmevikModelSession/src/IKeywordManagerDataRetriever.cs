using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Keyword manager data retriever.
    /// </summary>
    public interface IKeywordManagerDataRetriever
    {
        /// <summary>
        /// Raised when the document keyword manager has been retrieved.
        /// </summary>
        event KeywordManagerRetrievedHandler DocumentKeywordManagerRetrieved;

        /// <summary>
        /// Raised when an error occurred while retrieving document keyword manager.
        /// </summary>
        event DataAccessorErrorHandler DocumentKeywordManagerRetrieveError;

        /// <summary>
        /// Retrieves the document keyword manager.
        /// </summary>
        void RetrieveDocumentKeywordManager();

        /// <summary>
        /// Raised when the segment keyword manager has been retrieved.
        /// </summary>
        event KeywordManagerRetrievedHandler SegmentKeywordManagerRetrieved;

        /// <summary>
        /// Raised when an error occurred while retrieving segment keyword manager.
        /// </summary>
        event DataAccessorErrorHandler SegmentKeywordManagerRetrieveError;

        /// <summary>
        /// Retrieves the segment keyword manager.
        /// </summary>
        void RetrieveSegmentKeywordManager();
    }
}
