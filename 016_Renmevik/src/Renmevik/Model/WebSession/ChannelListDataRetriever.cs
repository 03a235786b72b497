/*
 * Requests one page of channel summaries from the web service and reports it through
 * ChannelListRetrieved, or reports any failure through ChannelListError. A single client is
 * created on the first request and reused, with its completion handler attached once, so every
 * later page arrives through the same handler.
 */
using Renmevik.LibraryCore.WebServices;
using Renmevik.Model.Session;
using System;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Retrieves a page of the channels of the signed-in user for a kind of service.
    /// </summary>
    public class ChannelListDataRetriever : IChannelListDataRetriever
    {
        public event ChannelListRetrievedHandler ChannelListRetrieved;

        public event DataAccessorErrorHandler ChannelListError;

        public void RetrieveChannelList(ContentPoolInfoServiceKind kind, ISessionManager sessionManager, long startIndex, long endIndex)
        {
            try
            {
                // Thrown inside the try so that a missing session manager reaches ChannelListError
                // like any other failure instead of escaping to the caller.
                if (sessionManager == null)
                {
                    throw new ArgumentNullException("Cannot RetrieveChannelList with null sessionManager in ChannelListDataRetriever");
                }
                // The page bounds are narrowed from long to int for the service call.
                GetInnerWebServiceInstance().GetContentPoolInfoListWithPagingAsync(kind, (int)startIndex, (int)endIndex, sessionManager.SecurityToken);
            }
            catch (Exception ex)
            {
                NotifyChannelListError(ex);
            }
        }

        private WebServiceClient GetInnerWebServiceInstance()
        {
            if (m_webService == null)
            {
                m_webService = WebServiceClient.Create();
                m_webService.GetContentPoolInfoListWithPagingCompleted += OnGetContentPoolInfoListWithPagingCompleted;
            }
            return m_webService;
        }

        private void OnGetContentPoolInfoListWithPagingCompleted(object sender, AsyncCompletedEventArgs<ContentPoolShortInfo[]> e)
        {
            Exception error = e.GetWCFClientResultException();
            if (error != null)
            {
                NotifyChannelListError(new DataRetrieverException("Cannot get channel list", error));
                return;
            }
            // A null page is reported as an error, so ChannelListRetrieved only ever receives an
            // array.
            if (e.Result == null)
            {
                NotifyChannelListError(new DataRetrieverException("GetContentPoolInfoListWithPagingCompleted() : result is null"));
                return;
            }
            if (ChannelListRetrieved != null)
            {
                ChannelListRetrieved(e.Result);
            }
        }

        private void NotifyChannelListError(Exception ex)
        {
            // With no subscriber, errors are dropped silently.
            if (ChannelListError != null)
            {
                ChannelListError(ex);
            }
        }

        private WebServiceClient m_webService;
    }
}
