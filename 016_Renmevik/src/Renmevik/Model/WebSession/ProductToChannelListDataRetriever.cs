using Renmevik.Model.Session;
using System;
using System.ComponentModel;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Implements a data retriever for retrieving a channel list based on a product
    /// </summary>
    public class ProductToChannelListDataRetriever : IProductToChannelListDataRetriever
    {
        public ProductToChannelListDataRetriever()
        {
        }

        #region IProductToChannelListDataRetriever Members

        /// <summary>
        /// Raised when the channel list has been retrieved
        /// </summary>
        public event ChannelListForProductRetrievedHandler ChannelListRetrieved;

        /// <summary>
        /// Raised when the channel list retrieval failed
        /// </summary>
        public event DataAccessorErrorHandler ChannelListError;

        /// <summary>
        /// Retrieve the channel list for the specified product identifier
        /// </summary>
        /// <param name="productInfo"></param>
        public void RetrieveChannelList(DCPSecurity.Base.ProductInfo productInfo, ISessionManager sessionManager)
        {
            // Synchronous failures, including the null session manager check, are reported through
            // ChannelListError rather than thrown, so callers handle both paths in one place.
            try
            {
                if (sessionManager == null)
                {
                    throw new ArgumentNullException("Cannot RetrieveChannelList with null sessionManager in ProductToChannelListDataRetriever");
                }

                // The result arrives later on OnGetChannelListForProductCompleted. Concurrent
                // requests share one client, and every subscriber sees every completion.
                GetInnerWebServiceInstance().GetChannelListForProductAsync(productInfo, sessionManager.SecurityToken);
            }
            catch (Exception ex)
            {
                NotifyChannelListRetrieverError(ex);
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Notifies a channel list retrieving error
        /// </summary>
        /// <param name="ex"></param>
        private void NotifyChannelListRetrieverError(Exception ex)
        {
            if (ChannelListError != null)
            {
                ChannelListError(ex);
            }
        }

        #region Web Service

        /// <summary>
        /// Retrieves the inner web service
        /// </summary>
        /// <returns></returns>
        private WebServiceClient GetInnerWebServiceInstance()
        {
            // The client is created once per retriever and the completion handler is attached only
            // here, so it is never subscribed twice.
            if (m_webService == null)
            {
                m_webService = WebServiceClient.Create();
                m_webService.GetChannelListForProductCompleted += OnGetChannelListForProductCompleted;
            }
            return m_webService;
        }

        /// <summary>
        /// Implements the web service callback that occurs when the GetChannelListForProductAsync operation completes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGetChannelListForProductCompleted(object sender, AsyncCompletedEventArgs<LibraryCore.WebServices.MDContentPoolInfo[]> e)
        {
            // Service faults, connection errors and cancellation are all folded into one
            // exception. Its message is appended to a fixed prefix, with the inner exception kept.
            Exception error = e.GetWCFClientResultException();
            if (error != null)
            {
                NotifyChannelListRetrieverError(new DataRetrieverException("An error occured while attempting to retrieve the channel list. " + error.Message, error));
                return;
            }
            // A successful call with a null array is still treated as an error, so listeners of
            // ChannelListRetrieved never receive null.
            if (e.Result == null)
            {
                NotifyChannelListRetrieverError(new DataRetrieverException("An error occured while attempting to retrieve the channel list. Returned result is null"));
                return;
            }
            if (ChannelListRetrieved != null)
            {
                // An empty array counts as success and is passed through.
                ChannelListRetrieved(e.Result);
            }
        }
        #endregion

        #endregion

        #region Private data

        private WebServiceClient m_webService;

        #endregion
    }
}
