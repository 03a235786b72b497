/*
 * Requests the current user's subscriptions asynchronously through a web service client that is
 * created on first use, and reports the outcome through two events. Failures raised while starting
 * the request (a null session manager or a throwing call) and failures found on completion (a
 * service error or a null result) are all reported through UserSubscriptionsError. Only one client
 * is kept per instance, and its completion handler is attached once when it is created, so
 * repeated requests share one callback path.
 */
using Renmevik.Model.Session;
using System;
using System.ComponentModel;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Implements a data retriever for retrieving user subscription
    /// </summary>
    public class UserSubscriptionsDataRetriever : IUserSubscriptionsDataRetriever
    {
        public UserSubscriptionsDataRetriever()
        {
        }

        #region IUserSubscriptionsDataRetriever Members

        /// <summary>
        /// Raised when the user subscriptions have been retrieved
        /// </summary>
        public event UserSubscriptionsRetrievedHandler UserSubscriptionsRetrieved;

        /// <summary>
        /// Raised when the user subscriptions retrieval failed
        /// </summary>
        public event DataAccessorErrorHandler UserSubscriptionsError;

        /// <summary>
        /// Retrieve the current user subscriptions
        /// </summary>
        public void RetrieveUserSubscriptions(ISessionManager sessionManager)
        {
            // The parameterless overload asks for indices 0 through int.MaxValue, the widest range
            // the parameters allow, sorted by channel title.
            RetrieveUserSubscriptions(sessionManager, 0, int.MaxValue, DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum.ChannelTitle);
        }

        public void RetrieveUserSubscriptions(ISessionManager sessionManager, int startIndex, int endIndex, DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort)
        {
            try
            {
                // This exception is caught by the handler below and reported through the error
                // event instead of reaching the caller.
                if (sessionManager == null)
                {
                    throw new ArgumentNullException("Cannot RetrieveUserSubscriptions with null sessionManager in UserSubscriptionsDataRetriever");
                }

                // The call returns as soon as the request starts; the result arrives later in
                // OnGetMySubscriptionsCompleted.
                GetInnerWebServiceInstance().GetMySubscriptionsAsync(startIndex, endIndex, sort, sessionManager.SecurityToken);
            }
            catch (Exception ex)
            {
                NotifyUserSubscriptionsRetrieverError(ex);
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Notifies a user subscriptions retrieving error
        /// </summary>
        /// <param name="ex"></param>
        private void NotifyUserSubscriptionsRetrieverError(Exception ex)
        {
            // With no subscriber attached, the error is dropped without any other signal.
            if (UserSubscriptionsError != null)
            {
                UserSubscriptionsError(ex);
            }
        }

        #region Web Service

        /// <summary>
        /// Retrieves the inner web service
        /// </summary>
        /// <returns></returns>
        private WebServiceClient GetInnerWebServiceInstance()
        {
            if (m_webService == null)
            {
                m_webService = WebServiceClient.Create();
                // The handler is attached only when the client is created; attaching it on each
                // request would raise the completion callback once per earlier request.
                m_webService.GetMySubscriptionsCompleted += OnGetMySubscriptionsCompleted;
            }
            return m_webService;
        }

        /// <summary>
        /// Implements the web service callback that occurs when the GetMySubscriptionsAsync operation completes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGetMySubscriptionsCompleted(object sender, AsyncCompletedEventArgs<DCPSecurity.Base.ChannelAndCollectionAccessInfo[]> e)
        {
            Exception error = e.GetWCFClientResultException();
            // A non-null exception derived from the completion arguments is treated as failure and
            // no result is read.
            if (error != null)
            {
                // The service error becomes the inner exception and its message is appended to the
                // wrapper's text.
                NotifyUserSubscriptionsRetrieverError(new DataRetrieverException("An error occured while attempting to retrieve the user subscriptions. " + error.Message, error));
                return;
            }
            // A null result counts as failure, so UserSubscriptionsRetrieved subscribers never
            // receive null.
            if (e.Result == null)
            {
                NotifyUserSubscriptionsRetrieverError(new DataRetrieverException("An error occured while attempting to retrieve the user subscriptions. Returned result is null"));
                return;
            }
            if (UserSubscriptionsRetrieved != null)
            {
                UserSubscriptionsRetrieved(e.Result);
            }
        }
        #endregion

        #endregion

        #region Private data

        private WebServiceClient m_webService;

        #endregion
    }
}
