using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Interface to retrieve a list of collections.
    /// </summary>
    public interface ICollectionListDataRetriever
    {
        /// <summary>
        /// Retrieves the collection list by their indexes.
        /// </summary>
        /// <param name="kind">The type of period to evaluate in which collection creation.</param>
        /// <param name="sessionManager">The session manager.</param>
        /// <param name="poolId">The content pool id.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="endIndex">The end index.</param>
        void RetrieveCollection(ContentPoolInfoServiceKind kind, ISessionManager sessionManager, long poolId, long startIndex, long endIndex);

        /// <summary>
        /// Retrieves the collection list by their indexes for multiple pools.
        /// </summary>
        /// <param name="kind">The type of period to evaluate in which collection creation.</param>
        /// <param name="sessionManager">The session manager.</param>
        /// <param name="poolIdList">A collection of pool id.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="endIndex">The end index.</param>
        void RetrieveCollection(ContentPoolInfoServiceKind kind, ISessionManager sessionManager, long[] poolIdList, long startIndex, long endIndex);

        /// <summary>
        /// Collection list has been retrieved.
        /// </summary>
        event CollectionListRetrievedHandler CollectionListRetrieved;

        /// <summary>
        /// Raised when an error occurs while retrieving the collection info list.
        /// </summary>
        event DataAccessorErrorHandler CollectionListError;
    }
}
