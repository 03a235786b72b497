/*
 * Requests one page of collection summaries for a list of pools from the web service and reports
 * it through CollectionListRetrieved, or reports any failure through CollectionListError. One
 * client is created on the first request and kept, with its completion handler attached once, so
 * all pages come back through OnGetPoolCollectionInfoCompleted.
 */
using Renmevik.LibraryCore.WebServices;
using Renmevik.Model.Session;
using System;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Retrieves a page of the collections of one or more channels for a kind of service.
    /// </summary>
    public class CollectionListDataRetriever : ICollectionListDataRetriever
    {
        public event CollectionListRetrievedHandler CollectionListRetrieved;

        public event DataAccessorErrorHandler CollectionListError;

        public void RetrieveCollection(ContentPoolInfoServiceKind kind, ISessionManager sessionManager, long poolId, long startIndex, long endIndex)
        {
            // A single pool id is wrapped in a one-element array so both overloads share one
            // request path.
            RetrieveCollection(kind, sessionManager, new long[] { poolId }, startIndex, endIndex);
        }

        public void RetrieveCollection(ContentPoolInfoServiceKind kind, ISessionManager sessionManager, long[] poolIdList, long startIndex, long endIndex)
        {
            try
            {
                // Thrown inside the try so that a missing session manager is reported through
                // CollectionListError rather than thrown to the caller.
                if (sessionManager == null)
                {
                    throw new ArgumentNullException("Cannot RetrieveCollection with null sessionManager in CollectionListDataRetriever");
                }
                // The page bounds are narrowed from long to int for the service call.
                GetInnerWebServiceInstance().GetPoolCollectionInfoAsync(kind, poolIdList, (int)startIndex, (int)endIndex, sessionManager.SecurityToken);
            }
            catch (Exception ex)
            {
                NotifyCollectionListError(ex);
            }
        }

        private WebServiceClient GetInnerWebServiceInstance()
        {
            if (m_webService == null)
            {
                m_webService = WebServiceClient.Create();
                m_webService.GetPoolCollectionInfoCompleted += OnGetPoolCollectionInfoCompleted;
            }
            return m_webService;
        }

        private void OnGetPoolCollectionInfoCompleted(object sender, AsyncCompletedEventArgs<PoolCollectionInfo[]> e)
        {
            // A call error is wrapped in a DataRetrieverException that keeps it as the inner
            // exception.
            Exception error = e.GetWCFClientResultException();
            if (error != null)
            {
                NotifyCollectionListError(new DataRetrieverException("Cannot get collection list", error));
                return;
            }
            // A null reply counts as an error, so subscribers of CollectionListRetrieved never
            // receive null.
            if (e.Result == null)
            {
                NotifyCollectionListError(new DataRetrieverException("GetPoolCollectionInfoCompleted() : result is null"));
                return;
            }
            if (CollectionListRetrieved != null)
            {
                CollectionListRetrieved(e.Result);
            }
        }

        private void NotifyCollectionListError(Exception ex)
        {
            if (CollectionListError != null)
            {
                CollectionListError(ex);
            }
        }

        private WebServiceClient m_webService;
    }
}
