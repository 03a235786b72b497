namespace Renmevik.Model.Session
{
    /// <summary>
    /// Interface to retrieve the channel list from a product.
    /// </summary>
    public interface IProductToChannelListDataRetriever
    {
        /// <summary>
        /// Retrieves the channel list info (using its id).
        /// </summary>
        /// <param name="productInfo">The product info.</param>
        /// <param name="sessionManager">The session manager.</param>
        void RetrieveChannelList(DCPSecurity.Base.ProductInfo productInfo, ISessionManager sessionManager);

        /// <summary>
        /// Channel List retrieved for the specified product.
        /// </summary>
        event ChannelListForProductRetrievedHandler ChannelListRetrieved;

        /// <summary>
        /// Raised when an error occurs while retrieving the channel info list.
        /// </summary>
        event DataAccessorErrorHandler ChannelListError;
    }
}
