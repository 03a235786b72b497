namespace Renmevik.Model.Session
{
    /// <summary>
    /// Interface to retrieve a list of channels.
    /// </summary>
    public interface IChannelListDataRetriever
    {
        /// <summary>
        /// Retrieves the channel info list by their indexes.
        /// </summary>
        /// <param name="kind">The type of period to evaluate in which content pool creation.</param>
        /// <param name="sessionManager">The session manager.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="endIndex">The end index.</param>
        void RetrieveChannelList(ContentPoolInfoServiceKind kind, ISessionManager sessionManager, long startIndex, long endIndex);

        /// <summary>
        /// Channel list has been retrieved.
        /// </summary>
        event ChannelListRetrievedHandler ChannelListRetrieved;

        /// <summary>
        /// Raised when an error occurs while retrieving the channel info list.
        /// </summary>
        event DataAccessorErrorHandler ChannelListError;
    }
}
