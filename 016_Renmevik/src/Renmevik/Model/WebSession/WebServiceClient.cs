/*
 * Turns asynchronous web service calls into events for the session layer. A factory hands out a
 * new retriever object for each request for one. Each retriever starts an asynchronous call on a
 * WebServiceClient. Its completion handler checks the result with ErrorHelper, then raises either
 * a success event with the converted data or an error event with an exception. Callers must
 * subscribe before starting a request, because results arrive only through the events and are
 * dropped when no handler is attached.
 */
namespace Renmevik.Model.WebSession {
    /// <summary>
    /// Each Create method returns a new instance, so callers never share retriever state or event
    /// subscriptions through the factory.
    /// </summary>
    public class LibraryDataRetrieverFactory : Renmevik.Model.Session.ILibraryDataRetrieverFactory {
        public LibraryDataRetrieverFactory() {
        }
        public Renmevik.Model.Session.INavigationGroupListDataRetriever CreateNavigationGroupListDataRetriever() {
            return new NavigationGroupListDataRetriever();
        }
        public Renmevik.Model.Session.IFilterListDataRetriever CreateFilterListDataRetriever() {
            return new FilterListDataRetriever();
        }
        public Renmevik.Model.Session.IShareUrlDataRetriever CreateShareUrlDataRetriever() {
            return new ShareUrlDataRetriever();
        }
        public Renmevik.Model.Session.IChannelListDataRetriever CreateChannelListDataRetriever() {
            return new ChannelListDataRetriever();
        }
        public Renmevik.Model.Session.ICollectionListDataRetriever CreateCollectionListDataRetriever() {
            return new CollectionListDataRetriever();
        }
        public Renmevik.Model.Session.IChannelKeywordTemplateDataRetriever CreateChannelKeywordTemplateDataRetriever() {
            return new ChannelKeywordTemplateDataRetriever();
        }
    }
}
namespace Renmevik.Model.WebSession {
    /// <summary>
    /// Requests a security token for one domain and pool, and reports the outcome only through
    /// TokenRetrieved or TokenRetrieveError.
    /// </summary>
    public class EmbeddedTokenRetriever {
        private string m_clientDomain;
        private long m_poolId;
        public EmbeddedTokenRetriever(string clientDomain, long poolId) {
            m_clientDomain = clientDomain;
            m_poolId = poolId;
        }
        public event EmbeddedTokenRetrieverFinishedHandler TokenRetrieved;
        public event EmbeddedTokenRetrieverErrorHandler TokenRetrieveError;
        /// <summary>
        /// Each call builds its own client and subscribes to it, so repeated calls never stack
        /// handlers on one client. The domain is passed through Encryptor.Encrypt before it is
        /// sent.
        /// </summary>
        public void RetrieveTokenForDomain() {
            WebServiceClient client = WebServiceClient.Create();
            string encryptedDomain = Renmevik.Common.Encryptor.Encrypt(m_clientDomain);
            client.CreateSecurityTokenForDomainCompleted += OnCreateSecurityTokenForDomainAndPlayListsCompleted;
            client.CreateSecurityTokenForDomainAsync(m_poolId, encryptedDomain);
        }
        private void OnCreateSecurityTokenForDomainAndPlayListsCompleted(object sender, AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult> e) {
            System.Exception error = ErrorHelper.ValidateDataServiceWCFClientResult<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(e);
            if (error == null) {
                Renmevik.DCPSecurity.Base.CreateSecurityTokenResult result = e.Result;
                // A reply that passes ErrorHelper validation can still carry a non-success status.
                // That case is reported as a PresenterDataErrorException with SecurityTokenError
                // detail, and no token is raised.
                if (result.OperationStatusFromInt != Renmevik.DCPSecurity.Base.CreateSecurityTokenOperationStatusEnum.Success) {
                    NotifyTokenRetrieveError(new Renmevik.Model.Session.PresenterDataErrorException(Renmevik.Model.Session.PresenterDataErrorExceptionDetail.SecurityTokenError));
                    return;
                }
                if (TokenRetrieved != null) {
                    // Subscribers receive the token only in its ToString() form.
                    TokenRetrieved(result.SecurityToken.ToString());
                }
            } else {
                NotifyTokenRetrieveError(error);
            }
        }
        private void NotifyTokenRetrieveError(System.Exception exception) {
            if (TokenRetrieveError != null) {
                TokenRetrieveError(exception);
            }
        }
    }
}
namespace Renmevik.Model.WebSession {
    public class FilterListDataRetriever : Renmevik.Model.Session.IFilterListDataRetriever {
        /// <summary>
        /// Null until the first request, then reused for every later request.
        /// </summary>
        private WebServiceClient m_webService;
        public FilterListDataRetriever() {
            m_webService = null;
        }
        public event Renmevik.Model.Session.FilterListRetrievedHandler FilterListRetrieved;
        public event Renmevik.Model.Session.DataAccessorErrorHandler FilterListRetrieveError;
        /// <summary>
        /// The handler is attached only when the client is created. Attaching it on every
        /// RetrieveFilterList call would raise FilterListRetrieved several times per reply.
        /// </summary>
        private WebServiceClient GetInnerWebServiceInstance() {
            if (m_webService == null) {
                m_webService = WebServiceClient.Create();
                m_webService.GetFilterListCompleted += OnGetFilterListCompleted;
            }
            return m_webService;
        }
        public void RetrieveFilterList(Renmevik.Model.Session.ISessionManager sessionManager, Renmevik.Model.Session.LocationContext locationContext, Renmevik.Library.Base.NavigationPath navigationPath, bool documentIsTarget) {
            if (locationContext == null) {
                throw new System.ArgumentNullException("Cannot RetrieveFilterList with null locationContext in FilterListDataRetriever");
            }
            // Channel and collection ids come from the location context, and the security token is
            // read from sessionManager at the moment of the call.
            GetInnerWebServiceInstance().GetFilterListAsync(locationContext.ChannelId, locationContext.CollectionId, navigationPath, sessionManager.SecurityToken, documentIsTarget);
        }
        private void OnGetFilterListCompleted(object sender, AsyncCompletedEventArgs<Renmevik.Library.Web.FilteringKeywordLists> e) {
            // Transport or service errors are wrapped in a DataRetrieverException, and a null
            // result is reported as its own error. FilterListRetrieved is therefore only raised
            // with a result present.
            System.Exception error = ErrorHelper.GetWCFClientResultException(e);
            if (error != null) {
                NotifyFilterListRetrieveError(new Renmevik.Model.Session.DataRetrieverException("Cannot get filters list", error));
                return;
            }
            if (e.Result == null) {
                NotifyFilterListRetrieveError(new Renmevik.Model.Session.DataRetrieverException("GetFilterListCompleted() : result is null"));
                return;
            }
            if (FilterListRetrieved != null) {
                // The handler receives a lazy enumerator, so the merge runs only as the subscriber
                // calls MoveNext.
                FilterListRetrieved(GetEnumerator(e.Result));
            }
        }
        /// <summary>
        /// Merges document and segment keywords into one sequence tagged with their kind. On a tie,
        /// or when the document keyword compares lower, the document keyword goes first; once one
        /// array runs out, the rest of the other follows. The output is ordered only if each array
        /// already is. Example: document [a, c] and segment [b, c] yield a (Document), b (Segment),
        /// c (Document), c (Segment). Because this is an iterator, a null array fails on the first
        /// MoveNext, not in the completion handler.
        /// </summary>
        private System.Collections.Generic.IEnumerator<Renmevik.Model.Session.FilteringKeywordTyped> GetEnumerator(Renmevik.Library.Web.FilteringKeywordLists filteringKeywordLists) {
            Renmevik.Library.Base.FilteringKeyword[] documentKeywords = filteringKeywordLists.DocumentFilteringKeywordList;
            Renmevik.Library.Base.FilteringKeyword[] segmentKeywords = filteringKeywordLists.SegmentFilteringKeywordList;
            int documentIndex = 0;
            int documentLength = documentKeywords.Length;
            int segmentIndex = 0;
            int segmentLength = segmentKeywords.Length;
            while (documentIndex < documentLength || segmentIndex < segmentLength) {
                bool takeDocument;
                if (documentIndex < documentLength && segmentIndex < segmentLength) {
                    takeDocument = documentKeywords[documentIndex].CompareTo(segmentKeywords[segmentIndex]) <= 0;
                } else {
                    takeDocument = documentIndex < documentLength;
                }
                if (takeDocument) {
                    yield return new Renmevik.Model.Session.FilteringKeywordTyped(documentKeywords[documentIndex++], Renmevik.Model.Session.FilteringKeywordTypeEnum.Document);
                } else {
                    yield return new Renmevik.Model.Session.FilteringKeywordTyped(segmentKeywords[segmentIndex++], Renmevik.Model.Session.FilteringKeywordTypeEnum.Segment);
                }
            }
        }
        private void NotifyFilterListRetrieveError(System.Exception ex) {
            if (FilterListRetrieveError != null) {
                FilterListRetrieveError(ex);
            }
        }
    }
}
