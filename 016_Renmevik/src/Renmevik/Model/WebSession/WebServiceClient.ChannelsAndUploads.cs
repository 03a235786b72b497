/*
 * Wraps remote service operations for channels, content pools, tagging templates, collection
 * documents, favourites, annotations, segments and attachments, most offered both as a blocking
 * call and as an asynchronous call with a matching completion event. Blocking methods obtain an
 * adapter from CreateAdapter and return its result directly, using the caller's token once with no
 * retry handling. Asynchronous methods build a QueryRetry around a lambda that starts the
 * adapter's asynchronous call, route the adapter's completion event into it, name it and call Try.
 * The QueryRetry also receives the current subscribers of this class's matching public event.
 * Overloads without a user-state argument forward null to the fuller overload.
 */
using System;
using System.ComponentModel;
using System.IO.Compression;

using Renmevik.Library.Base;
using Renmevik.Library.Web;
using Renmevik.LibraryCore.WebServices;
using Renmevik.Model.Session;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.WebSession
{
    public
    partial class WebServiceClient: IWebServiceClientReadAccess, IWebServiceClientWriteAccess, IWebServiceClientPlaylistReadAccess, IWebServiceClientManageContent, IWebServiceClientUpload
                                  , IWebServiceClientAccount, IWebServiceClientActivation
    {
        #region Methods

        #region Security

        /// <summary>
        /// Get user channel subscription status
        /// </summary>
        /// <param name="channelId">the channel Id of the user</param>
        /// <param name="securityToken">the security token</param>
        /// <returns>the subscriptions status</returns>
        public ChannelStatus GetChannelStatus(long channelId, string securityToken) {
            // Blocking path: no QueryRetry is involved, so the caller's token is used exactly as
            // given, and anything the adapter call throws reaches the caller unchanged because
            // nothing here catches it.
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.GetChannelStatus(channelId, securityToken);

        }

        /// <summary>
        /// Starts the status query without blocking; the result arrives only through
        /// GetChannelStatusCompleted. The other QueryRetry-based methods in this file repeat these
        /// steps: get an adapter, build a QueryRetry whose lambda starts the adapter call, forward
        /// the adapter's completion event into it, set Name, then call Try.
        /// </summary>
        public void GetChannelStatusAsync(long channelId, string securityToken) {
            var adapter = CreateAdapter();
            // Declared as null first because the lambda below refers to queryRetry. C# rejects
            // reading a local inside its own initializer, so splitting declaration from assignment
            // lets the lambda capture the variable, which holds the instance by the time Try is
            // called.
            QueryRetry<ChannelStatus> queryRetry = null;
            // The lambda does not send securityToken directly; it asks queryRetry for a token each
            // time it runs, so a token that QueryRetry supplies later replaces the original.
            // securityToken is handed to the constructor instead.
            queryRetry = new QueryRetry<ChannelStatus>(securityToken,
                                                                   () => adapter.GetChannelStatusAsync(channelId, queryRetry.GetSecurityToken()),
                                                                   GetChannelStatusCompleted)
            {
                // Among the queries in this file, only this one sets AskUserBeforeRetry; all the
                // others keep whatever QueryRetry provides by default.
                AskUserBeforeRetry = false
            };
            // The adapter's own completion event is routed into queryRetry, which was given
            // GetChannelStatusCompleted in its constructor. It is attached before Try, so the
            // handler is in place when the first request starts.
            adapter.GetChannelStatusCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            // A fixed label for this query, assigned before Try so it is already set during the
            // first attempt.
            queryRetry.Name = "GetChannelStatusAsync";
            // Called last, after the token source, completion routing and Name are all in place.
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the typed ChannelStatus result. The constructor above receives this event's
        /// delegate value at that moment, and delegates are immutable. Handlers added after
        /// GetChannelStatusAsync is called are therefore not part of what that call's QueryRetry
        /// received, and with no subscribers null is passed.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<ChannelStatus>> GetChannelStatusCompleted;

        #endregion

        #region Upload

        // method that returns the content pools between two indexes
        public Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] GetContentPoolInfoListWithPaging(ContentPoolInfoServiceKind kind,
                                                                                          			     int startIndex, int endIndex,
                                                                                          				 string securityToken)
        {
            // kind, startIndex and endIndex go to the adapter unchanged; this method checks
            // neither their order nor their range.
            var adapter = CreateAdapter();
            return adapter.GetContentPoolInfoListWithPaging(kind, startIndex, endIndex, securityToken);
        }

        // asynchronous version, the result is raised through GetContentPoolInfoListWithPagingCompleted
        public void GetContentPoolInfoListWithPagingAsync(ContentPoolInfoServiceKind kind,
                                                          int startIndex, int endIndex,
                                                          string securityToken)
        {
            // Asynchronous paging uses the same QueryRetry steps as GetChannelStatusAsync but
            // leaves AskUserBeforeRetry unset. The page bounds are value parameters captured by
            // the lambda, so every run of it asks for the same page.
            var adapter = CreateAdapter();
            QueryRetry<ContentPoolShortInfo[]> queryRetry = null;
            // The third argument is the current value of the completion event, which is null if
            // nothing has subscribed yet.
            queryRetry = new QueryRetry<ContentPoolShortInfo[]>(securityToken,
                                                                    () => adapter.GetContentPoolInfoListWithPagingAsync(kind, startIndex, endIndex, queryRetry.GetSecurityToken()),
                                                                    GetContentPoolInfoListWithPagingCompleted);
            adapter.GetContentPoolInfoListWithPagingCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "GetContentPoolInfoListWithPagingAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the ContentPoolShortInfo array for the requested page.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<ContentPoolShortInfo[]>> GetContentPoolInfoListWithPagingCompleted;

        // method that returns the number of content pools
        public int CountGetContentPoolInfoList(ContentPoolInfoServiceKind kind, string securityToken)
        {
            // Returns the count reported by the adapter for the given kind, without retry
            // handling.
            var adapter = CreateAdapter();
            return adapter.CountGetContentPoolInfoList(kind, securityToken);
        }

        /// <summary>
        /// Same QueryRetry arrangement with int as the result type; kind is captured once and
        /// reused on every run of the lambda.
        /// </summary>
        public void CountGetContentPoolInfoListAsync(ContentPoolInfoServiceKind kind, string securityToken)
        {
            var adapter = CreateAdapter();
            QueryRetry<int> queryRetry = null;
            queryRetry = new QueryRetry<int>(securityToken,
                                                 () => adapter.CountGetContentPoolInfoListAsync(kind, queryRetry.GetSecurityToken()),
                                                 CountGetContentPoolInfoListCompleted);
            adapter.CountGetContentPoolInfoListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "CountGetContentPoolInfoListAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the pool count as an int.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<int>> CountGetContentPoolInfoListCompleted;

        /// <summary>
        /// Gets the keyword template for a pool
        /// </summary>
        /// <param name="poolId">The id pool.</param>
        /// <param name="securityToken">The security token.</param>
        /// <returns>the keyword template</returns>
        public KeywordTemplatesUploaderInfo GetKeywordTemplateForPool(long poolId, string securityToken)
        {
            // Fetches one pool's keyword template synchronously, passing poolId and the caller's
            // token straight through.
            var adapter = CreateAdapter();
            return adapter.GetKeywordTemplateForPool(poolId, securityToken);
        }

        /// <summary>
        /// Non-blocking form. The template is delivered through GetKeywordTemplateForPoolCompleted
        /// after queryRetry handles the adapter's completion.
        /// </summary>
        public void GetKeywordTemplateForPoolAsync(long poolId, string securityToken)
        {
            var adapter = CreateAdapter();
            QueryRetry<KeywordTemplatesUploaderInfo> queryRetry = null;
            queryRetry = new QueryRetry<KeywordTemplatesUploaderInfo>(securityToken,
                                                                          () => adapter.GetKeywordTemplateForPoolAsync(poolId, queryRetry.GetSecurityToken()),
                                                                          GetKeywordTemplateForPoolCompleted);
            adapter.GetKeywordTemplateForPoolCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "GetKeywordTemplateForPoolAsync";
            queryRetry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<KeywordTemplatesUploaderInfo>> GetKeywordTemplateForPoolCompleted;

        /// <summary>
        /// Returns the MDContentPoolInfo array the adapter produces for productInfo. productInfo is
        /// forwarded as is, so a null value reaches the adapter unchecked.
        /// </summary>
        public MDContentPoolInfo[] GetChannelListForProduct(ProductInfo productInfo, string securityToken) {
            var adapter = CreateAdapter();
            return adapter.GetChannelListForProduct(productInfo, securityToken);
        }

        /// <summary>
        /// productInfo is captured by the lambda and passed again on every run of it.
        /// </summary>
        public void GetChannelListForProductAsync(ProductInfo productInfo, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<MDContentPoolInfo[]> queryRetry = null;
            queryRetry = new QueryRetry<MDContentPoolInfo[]>(securityToken,
                                                                 () => adapter.GetChannelListForProductAsync(productInfo, queryRetry.GetSecurityToken()),
                                                                 GetChannelListForProductCompleted);
            adapter.GetChannelListForProductCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "GetChannelListForProductAsync";
            queryRetry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<MDContentPoolInfo[]>> GetChannelListForProductCompleted;

        /// <summary>
        /// Paged, sorted list of the caller's subscriptions. The sort order and the index window
        /// are passed straight to the adapter.
        /// </summary>
        public ChannelAndCollectionAccessInfo[] GetMySubscriptions(int startIndex,
                                       int endIndex,
                                       ChannelAndCollectionAccessInfo.SortEnum sort,
                                       string securityToken) {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.GetMySubscriptions(startIndex, endIndex, sort, securityToken);
        }

        /// <summary>
        /// Asynchronous subscriptions query. The index window and sort order are fixed when this is
        /// called and reused on each run of the lambda.
        /// </summary>
        public void GetMySubscriptionsAsync(int startIndex,
                                       int endIndex,
                                       ChannelAndCollectionAccessInfo.SortEnum sort,
                                       string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<ChannelAndCollectionAccessInfo[]> queryRetry = null;
            queryRetry = new QueryRetry<ChannelAndCollectionAccessInfo[]>(securityToken,
                                    () => adapter.GetMySubscriptionsAsync(startIndex, endIndex, sort, queryRetry.GetSecurityToken()),
                                    GetMySubscriptionsCompleted);
            adapter.GetMySubscriptionsCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "GetMySubscriptionsAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the ChannelAndCollectionAccessInfo page.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<ChannelAndCollectionAccessInfo[]>> GetMySubscriptionsCompleted;

        /// <summary>
        /// Offered only in asynchronous form here. poolIdList is an array, so the lambda holds a
        /// reference to the caller's array: if its contents change after this call, a later run of
        /// the lambda sends the changed contents. Null or empty lists are not checked here.
        /// </summary>
        public void GetPoolCollectionInfoAsync(ContentPoolInfoServiceKind kind, long[] poolIdList, int startIndex, int endIndex, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<PoolCollectionInfo[]> queryRetry = null;
            queryRetry = new QueryRetry<PoolCollectionInfo[]>(securityToken,
                                    () => adapter.GetPoolCollectionInfoAsync(kind, poolIdList, startIndex, endIndex, queryRetry.GetSecurityToken()),
                                    GetPoolCollectionInfoCompleted);
            adapter.GetPoolCollectionInfoCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "GetPoolCollectionInfoAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the PoolCollectionInfo array for the requested ids and index window.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<PoolCollectionInfo[]>> GetPoolCollectionInfoCompleted;

        /// <summary>
        /// serializedTemplate is sent as an already serialized string, with no encoding in this
        /// layer. The string reply is handed on through AddTaggingTemplateToChannelCompleted.
        /// </summary>
        public void AddTaggingTemplateToChannelAsync(long channelId, string serializedTemplate, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<string> queryRetry = null;
            queryRetry = new QueryRetry<string>(securityToken,
                                    () => adapter.AddTaggingTemplateToChannelAsync(channelId, serializedTemplate, queryRetry.GetSecurityToken()),
                                    AddTaggingTemplateToChannelCompleted);
            adapter.AddTaggingTemplateToChannelCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "AddTaggingTemplateToChannelAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the string reply of the template upload.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<string>> AddTaggingTemplateToChannelCompleted;

        /// <summary>
        /// Pages through one channel's tagging templates. Results arrive as TaggingTemplateBasic
        /// entries through GetTaggingTemplateInfoListCompleted.
        /// </summary>
        public void GetTaggingTemplateInfoListAsync(long channelId, int startIndex, int endIndex, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<TaggingTemplateBasic[]> queryRetry = null;
            queryRetry = new QueryRetry<TaggingTemplateBasic[]>(securityToken,
                                    () => adapter.GetTaggingTemplateInfoListAsync(channelId, startIndex, endIndex, queryRetry.GetSecurityToken()),
                                    GetTaggingTemplateInfoListCompleted);
            adapter.GetTaggingTemplateInfoListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "GetTaggingTemplateInfoListAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the TaggingTemplateBasic page.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<TaggingTemplateBasic[]>> GetTaggingTemplateInfoListCompleted;

        /// <summary>
        /// Retrieves one template by its reference string; the reply type is string.
        /// </summary>
        public void GetTaggingTemplateAsync(string taggingTemplateRef, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<string> queryRetry = null;
            queryRetry = new QueryRetry<string>(securityToken,
                                    () => adapter.GetTaggingTemplateAsync(taggingTemplateRef, queryRetry.GetSecurityToken()),
                                    GetTaggingTemplateCompleted);
            adapter.GetTaggingTemplateCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "GetTaggingTemplateAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the template string.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<string>> GetTaggingTemplateCompleted;

        /// <summary>
        /// Adds a document, given as a string, to a collection. GetDocumentFromCollection returns
        /// documents in the same string type.
        /// </summary>
        public void AddDocumentToCollectionAsync(long collectionId, string document, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<string> queryRetry = null;
            queryRetry = new QueryRetry<string>(securityToken,
                                    () => adapter.AddDocumentToCollectionAsync(collectionId, document, queryRetry.GetSecurityToken()),
                                    AddDocumentToCollectionCompleted);
            adapter.AddDocumentToCollectionCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "AddDocumentToCollectionAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the string reply to the add.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<string>> AddDocumentToCollectionCompleted;

        /// <summary>
        /// Requests an upload context for a collection. The reply is a CBSUploadContextAck
        /// delivered by CreateMediaUploadSessionContextCompleted.
        /// </summary>
        public void CreateMediaUploadSessionContextAsync(long collectionId, CBSUploadContextRequest request, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<CBSUploadContextAck> queryRetry = null;
            queryRetry = new QueryRetry<CBSUploadContextAck>(securityToken,
                                    () => adapter.CreateMediaUploadSessionContextAsync(collectionId, request, queryRetry.GetSecurityToken()),
                                    CreateMediaUploadSessionContextCompleted);
            adapter.CreateMediaUploadSessionContextCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "CreateMediaUploadSessionContextAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the acknowledgement for a collection-based upload context.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<CBSUploadContextAck>> CreateMediaUploadSessionContextCompleted;

        /// <summary>
        /// Same request as CreateMediaUploadSessionContextAsync, but addressed by pool id instead
        /// of collection id. Its reply is reported on a separate event and through a separate
        /// adapter event.
        /// </summary>
        public void CreateMediaUploadSessionContextForContentPoolAsync(long poolId, CBSUploadContextRequest request, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<CBSUploadContextAck> queryRetry = null;
            queryRetry = new QueryRetry<CBSUploadContextAck>(securityToken,
                                    () => adapter.CreateMediaUploadSessionContextForContentPoolAsync(poolId, request, queryRetry.GetSecurityToken()),
                                    CreateMediaUploadSessionContextForContentPoolCompleted);
            adapter.CreateMediaUploadSessionContextForContentPoolCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "CreateMediaUploadSessionContextForContentPoolAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the acknowledgement for a pool-based upload context.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<CBSUploadContextAck>> CreateMediaUploadSessionContextForContentPoolCompleted;

        /// <summary>
        /// Blocking read of one document, selected by collection id and document id and returned as
        /// the adapter's string.
        /// </summary>
        public string GetDocumentFromCollection(long collectionId, long docId, string securityToken) {
            var adapter = CreateAdapter();
            return adapter.GetDocumentFromCollection(collectionId, docId, securityToken);
        }

        /// <summary>
        /// Asynchronous document read. Both ids are fixed for every run of the lambda.
        /// </summary>
        public void GetDocumentFromCollectionAsync(long collectionId, long docId, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry<string> queryRetry = null;
            queryRetry = new QueryRetry<string>(securityToken,
                                                    () => adapter.GetDocumentFromCollectionAsync(collectionId, docId, queryRetry.GetSecurityToken()),
                                                    GetDocumentFromCollectionCompleted);
            adapter.GetDocumentFromCollectionCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "GetDocumentFromCollectionAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the document string.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<string>> GetDocumentFromCollectionCompleted;

        /// <summary>
        /// Counts the caller's favourite matches. Its only argument is the token.
        /// </summary>
        public int CountFavoriteMatch(string securityToken) {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.CountFavoriteMatch(securityToken);
        }

        /// <summary>
        /// Convenience overload that passes a null user state to the overload below.
        /// </summary>
        public void CountFavoriteMatchAsync(string securityToken) {
            CountFavoriteMatchAsync(securityToken, null);
        }

        /// <summary>
        /// userstate is captured and passed to the adapter on each run of the lambda. Besides
        /// GetFavoriteMatchListAsync, this is the only token-argument query in this file that
        /// forwards a caller-supplied state object.
        /// </summary>
        public void CountFavoriteMatchAsync(string securityToken, object userstate) {
            var adapter = CreateAdapter();
            QueryRetry<int> queryRetry = null;
            queryRetry = new QueryRetry<int>(securityToken,
                                                 () => adapter.CountFavoriteMatchAsync(queryRetry.GetSecurityToken(), userstate),
                                                 CountFavoriteMatchCompleted);
            adapter.CountFavoriteMatchCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "CountFavoriteMatchAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the favourite count as an int.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<int>> CountFavoriteMatchCompleted;

        /// <summary>
        /// Returns the caller's favourite matches as DCPReference entries.
        /// </summary>
        public DCPReference[] GetFavoriteMatchList(string securityToken) {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.GetFavoriteMatchList(securityToken);
        }

        public void GetFavoriteMatchListAsync(string securityToken)
        {
            // Forwards with a null user state.
            GetFavoriteMatchListAsync(securityToken, null);
        }

        /// <summary>
        /// Same arrangement as CountFavoriteMatchAsync; only the adapter call and the result type
        /// differ.
        /// </summary>
        public void GetFavoriteMatchListAsync(string securityToken, object userstate) {
            var adapter = CreateAdapter();
            QueryRetry<DCPReference[]> queryRetry = null;
            queryRetry = new QueryRetry<DCPReference[]>(securityToken,
                                                            () => adapter.GetFavoriteMatchListAsync(queryRetry.GetSecurityToken(), userstate),
                                                            GetFavoriteMatchListCompleted);
            adapter.GetFavoriteMatchListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "GetFavoriteMatchListAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the DCPReference array.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<DCPReference[]>> GetFavoriteMatchListCompleted;

        #endregion

        /// <summary>
        /// Blocking attachment registration. The token travels inside editionContext, not as a
        /// separate argument.
        /// </summary>
        public DownloadFileInfo AddAttachment(EditionContext editionContext,
                               string filenameOnMediaServer, string originalFilename) {
            var adapter = CreateAdapter();
            return adapter.AddAttachment(editionContext, filenameOnMediaServer, originalFilename);
        }

        /// <summary>
        /// Asynchronous attachment registration. Unlike the token-argument methods above, this one
        /// writes the token into editionContext inside the lambda, because the adapter call has no
        /// token parameter and reads it from the context.
        /// </summary>
        public void AddAttachmentAsync(EditionContext editionContext,
                               string filenameOnMediaServer, string originalFilename) {
            var adapter = CreateAdapter();
            QueryRetry<DownloadFileInfo> queryRetry = null;
            // The QueryRetry is seeded with the token currently stored in editionContext.
            queryRetry = new QueryRetry<DownloadFileInfo>(editionContext.SecurityToken,
                                                              () => {
                                                                    // Must run before the adapter call on every run of
                                                                    // the lambda; otherwise the context would still hold
                                                                    // the token from the previous run rather than the
                                                                    // one queryRetry now supplies.
                                                                    editionContext.SecurityToken = queryRetry.GetSecurityToken();
                                                                    adapter.AddAttachmentAsync(editionContext, filenameOnMediaServer, originalFilename);
                                                              }, AddAttachmentCompleted);
            adapter.AddAttachmentCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "AddAttachment";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the DownloadFileInfo for the registered attachment.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<DownloadFileInfo>> AddAttachmentCompleted;

        /// <summary>
        /// Blocking and without a result; any failure surfaces as whatever the adapter call throws.
        /// </summary>
        public void AddChannelHeadline(long channelId, string sharedUrl, string securityToken) {
            var adapter = CreateAdapter();
            adapter.AddChannelHeadline(channelId, sharedUrl, securityToken);
        }

        /// <summary>
        /// Uses the non-generic QueryRetry because the operation returns no value, so its
        /// completion event takes plain AsyncCompletedEventArgs.
        /// </summary>
        public void AddChannelHeadlineAsync(long channelId, string sharedUrl, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(securityToken,
                                            () => adapter.AddChannelHeadlineAsync(channelId, sharedUrl, queryRetry.GetSecurityToken()),
                                            AddChannelHeadlineCompleted);
            adapter.AddChannelHeadlineCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "AddChannelHeadline";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries no result value, only completion information.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> AddChannelHeadlineCompleted;

        /// <summary>
        /// Returns the long the adapter reports for the new document annotation; the token comes
        /// from editionContext.
        /// </summary>
        public long AddDocumentAnnotation(EditionContext editionContext,
                                          TextualAnnotation annotation) {
            var adapter = CreateAdapter();
            return adapter.AddDocumentAnnotation(editionContext, annotation);
        }

        public void AddDocumentAnnotationAsync(EditionContext editionContext,
                                               TextualAnnotation annotation) {
            // Forwards with a null user state.
            AddDocumentAnnotationAsync(editionContext, annotation, null);
        }

        /// <summary>
        /// Full asynchronous form. The token is refreshed into editionContext on each run, and
        /// userState goes to the adapter unchanged.
        /// </summary>
        public void AddDocumentAnnotationAsync(EditionContext editionContext,
                                               TextualAnnotation annotation, object userState) {
            var adapter = CreateAdapter();
            QueryRetry<long> queryRetry = null;
            queryRetry = new QueryRetry<long>(editionContext.SecurityToken,
                                                              () =>
                                                                  {
                                                                      // Refresh the context's token before each adapter
                                                                      // call, as in AddAttachmentAsync.
                                                                      editionContext.SecurityToken = queryRetry.GetSecurityToken();
                                                                      adapter.AddDocumentAnnotationAsync(editionContext, annotation, userState);
                                                                  },
                                                              AddDocumentAnnotationCompleted);
            adapter.AddDocumentAnnotationCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "AddDocumentAnnotation";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the long returned for the new annotation.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<long>> AddDocumentAnnotationCompleted;

        /// <summary>
        /// Passes matchIdList and newKeyword to the adapter in a single call and returns its int
        /// result.
        /// </summary>
        public int AddKeywordForMatches(EditionContext editionContext, long[] matchIdList, Keyword newKeyword) {
            var adapter = CreateAdapter();
            return adapter.AddKeywordForMatches(editionContext, matchIdList, newKeyword);
        }

        public void AddKeywordForMatchesAsync(EditionContext editionContext, long[] matchIdList, Keyword newKeyword) {
            // Forwards with a null user state.
            AddKeywordForMatchesAsync(editionContext, matchIdList, newKeyword, null);
        }

        /// <summary>
        /// matchIdList is the caller's array, held by reference in the lambda, so a later run sends
        /// its contents as they are at that time.
        /// </summary>
        public void AddKeywordForMatchesAsync(EditionContext editionContext, long[] matchIdList, Keyword newKeyword, object userState) {
            var adapter = CreateAdapter();
            QueryRetry<int> queryRetry = null;
            queryRetry = new QueryRetry<int>(editionContext.SecurityToken,
                                                              () =>
                                                                  {
                                                                      // Context token refresh, needed because the adapter
                                                                      // call takes no token argument.
                                                                      editionContext.SecurityToken = queryRetry.GetSecurityToken();
                                                                      adapter.AddKeywordForMatchesAsync(editionContext, matchIdList, newKeyword, userState);
                                                                  },
                                                              AddKeywordForMatchesCompleted);
            adapter.AddKeywordForMatchesCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "AddKeywordForMatches";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the int result of the keyword assignment.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<int>> AddKeywordForMatchesCompleted;

        /// <summary>
        /// Takes channel, collection and match ids together and returns nothing.
        /// </summary>
        public void AddMatchToFavorite(long channelId, long collectionId, long matchId, string securityToken) {
            var adapter = CreateAdapter();
            adapter.AddMatchToFavorite(channelId, collectionId, matchId, securityToken);
        }

        /// <summary>
        /// Token-argument style like the channel queries, with the non-generic QueryRetry because
        /// no value is returned.
        /// </summary>
        public void AddMatchToFavoriteAsync(long channelId, long collectionId, long matchId, string securityToken) {
            var adapter = CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(securityToken,
                                            () => adapter.AddMatchToFavoriteAsync(channelId, collectionId, matchId, queryRetry.GetSecurityToken()),
                                            AddMatchToFavoriteCompleted);
            adapter.AddMatchToFavoriteCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "AddMatchToFavoriteAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries only completion information.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> AddMatchToFavoriteCompleted;

        /// <summary>
        /// Addresses the target by both sceneId and segmentId. The returned long comes straight
        /// from the adapter.
        /// </summary>
        public long AddSegmentAnnotation(EditionContext editionContext,
                                         long sceneId, long segmentId,
                                         TextualAnnotation annotation) {
            var adapter = CreateAdapter();
            return adapter.AddSegmentAnnotation(editionContext, sceneId, segmentId, annotation);
        }

        public void AddSegmentAnnotationAsync(EditionContext editionContext,
                                              long sceneId, long segmentId,
                                              TextualAnnotation annotation) {
            // Forwards with a null user state.
            AddSegmentAnnotationAsync(editionContext, sceneId, segmentId, annotation, null);
        }

        /// <summary>
        /// Same context-token refresh as AddDocumentAnnotationAsync, with scene and segment ids
        /// added to the call.
        /// </summary>
        public void AddSegmentAnnotationAsync(EditionContext editionContext,
                                              long sceneId, long segmentId,
                                              TextualAnnotation annotation, object userState) {
            var adapter = CreateAdapter();
            QueryRetry<long> queryRetry = null;
            queryRetry = new QueryRetry<long>(editionContext.SecurityToken,
                                                              () =>
                                                                  {
                                                                      // Refresh the context token before starting the
                                                                      // adapter call.
                                                                      editionContext.SecurityToken = queryRetry.GetSecurityToken();
                                                                      adapter.AddSegmentAnnotationAsync(editionContext, sceneId, segmentId, annotation, userState);
                                                                  },
                                                              AddSegmentAnnotationCompleted);
            adapter.AddSegmentAnnotationCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "AddSegmentAnnotation";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the long returned for the new segment annotation.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<long>> AddSegmentAnnotationCompleted;

        /// <summary>
        /// Creates a segment described by newSegmentToCreate and returns the adapter's
        /// NewSegmentCreatedInfo.
        /// </summary>
        public NewSegmentCreatedInfo AddSegment(EditionContext editionContext, NewSegmentCreationInfo newSegmentToCreate) {
            var adapter = CreateAdapter();
            return adapter.AddSegment(editionContext, newSegmentToCreate);
        }

        public void AddSegmentAsync(EditionContext editionContext, NewSegmentCreationInfo newSegmentToCreate) {
            // Forwards with a null user state.
            AddSegmentAsync(editionContext, newSegmentToCreate, null);
        }

        /// <summary>
        /// Context-based asynchronous form. newSegmentToCreate and userState are captured once and
        /// sent again on each run of the lambda.
        /// </summary>
        public void AddSegmentAsync(EditionContext editionContext,
                                    NewSegmentCreationInfo newSegmentToCreate, object userState) {
            var adapter = CreateAdapter();
            QueryRetry<NewSegmentCreatedInfo> queryRetry = null;
            queryRetry = new QueryRetry<NewSegmentCreatedInfo>(editionContext.SecurityToken,
                                                              () =>
                                                                  {
                                                                      // Refresh the context token before the adapter call.
                                                                      editionContext.SecurityToken = queryRetry.GetSecurityToken();
                                                                      adapter.AddSegmentAsync(editionContext, newSegmentToCreate, userState);
                                                                  },
                                                              AddSegmentCompleted);
            adapter.AddSegmentCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "AddSegment";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the NewSegmentCreatedInfo.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<NewSegmentCreatedInfo>> AddSegmentCompleted;

        /// <summary>
        /// Identifies the attachment by download URL and original filename, not by the media-server
        /// filename that AddAttachment takes.
        /// </summary>
        public void DeleteAttachment(EditionContext editionContext,
                                     string downloadFileUrl, string originalFilename) {
            var adapter = CreateAdapter();
            adapter.DeleteAttachment(editionContext, downloadFileUrl, originalFilename);
        }

        public void DeleteAttachmentAsync(EditionContext editionContext,
                                          string downloadFileUrl, string originalFilename) {
            // Forwards with a null user state.
            DeleteAttachmentAsync(editionContext, downloadFileUrl, originalFilename, null);
        }

        /// <summary>
        /// Deletion has no result, so the non-generic QueryRetry is used, while the token still
        /// travels through editionContext.
        /// </summary>
        public void DeleteAttachmentAsync(EditionContext editionContext,
                                          string downloadFileUrl, string originalFilename, object userState) {
            var adapter = CreateAdapter();
            QueryRetry queryRetry = null;
            // Seeded from editionContext's token, which the lambda below overwrites on each run.
            queryRetry = new QueryRetry(editionContext.SecurityToken,
                                            () =>
                                                {
                                                    editionContext.SecurityToken = queryRetry.GetSecurityToken();
                                                    adapter.DeleteAttachmentAsync(editionContext, downloadFileUrl, originalFilename, userState);
                                                },
                                            DeleteAttachmentCompleted);
            adapter.DeleteAttachmentCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "DeleteAttachment";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries only completion information for the deletion.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> DeleteAttachmentCompleted;

        /// <summary>
        /// Removes one document annotation by id; nothing is returned.
        /// </summary>
        public void DeleteDocumentAnnotation(EditionContext editionContext, long annotationId) {
            var adapter = CreateAdapter();
            adapter.DeleteDocumentAnnotation(editionContext, annotationId);
        }

        public void DeleteDocumentAnnotationAsync(EditionContext editionContext, long annotationId) {
            // Forwards with a null user state.
            DeleteDocumentAnnotationAsync(editionContext, annotationId, null);
        }

        /// <summary>
        /// Same non-generic, context-token arrangement as DeleteAttachmentAsync.
        /// </summary>
        public void DeleteDocumentAnnotationAsync(EditionContext editionContext, long annotationId, object userState) {
            var adapter = CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken,
                                            () =>
                                                {
                                                    // Refresh the context token before the adapter call.
                                                    editionContext.SecurityToken = queryRetry.GetSecurityToken();
                                                    adapter.DeleteDocumentAnnotationAsync(editionContext, annotationId, userState);
                                                },
                                            DeleteDocumentAnnotationCompleted);
            adapter.DeleteDocumentAnnotationCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "DeleteDocumentAnnotation";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries only completion information.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> DeleteDocumentAnnotationCompleted;

        /// <summary>
        /// Counterpart of AddKeywordForMatches that removes keywordToDelete from the listed matches
        /// and returns the adapter's int.
        /// </summary>
        public int UnassignKeywordForMatches(EditionContext editionContext, long[] matchIdList, Keyword keywordToDelete) {
            var adapter = CreateAdapter();
            return adapter.UnassignKeywordForMatches(editionContext, matchIdList, keywordToDelete);
        }

        public void UnassignKeywordForMatchesAsync(EditionContext editionContext, long[] matchIdList, Keyword keywordToDelete) {
            // Forwards with a null user state.
            UnassignKeywordForMatchesAsync(editionContext, matchIdList, keywordToDelete, null);
        }

        /// <summary>
        /// The generic QueryRetry is used because, unlike the other deletions here, this operation
        /// returns an int.
        /// </summary>
        public void UnassignKeywordForMatchesAsync(EditionContext editionContext, long[] matchIdList, Keyword keywordToDelete, object userState) {
            var adapter = CreateAdapter();
            QueryRetry<int> queryRetry = null;
            queryRetry = new QueryRetry<int>(editionContext.SecurityToken,
                                                 () =>
                                                     {
                                                         // Refresh the context token before the adapter call.
                                                         editionContext.SecurityToken = queryRetry.GetSecurityToken();
                                                         adapter.UnassignKeywordForMatchesAsync(editionContext, matchIdList, keywordToDelete, userState);
                                                     },
                                                 UnassignKeywordForMatchesCompleted);
            adapter.UnassignKeywordForMatchesCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "UnassignKeywordForMatches";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries the int result of the unassignment.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<int>> UnassignKeywordForMatchesCompleted;

        /// <summary>
        /// Targets an annotation by scene, segment and annotation id; nothing is returned.
        /// </summary>
        public void DeleteSegmentAnnotation(EditionContext editionContext,
                                            long sceneId, long segmentId,
                                            long annotationId) {
            var adapter = CreateAdapter();
            adapter.DeleteSegmentAnnotation(editionContext, sceneId, segmentId, annotationId);
        }

        public void DeleteSegmentAnnotationAsync(EditionContext editionContext,
                                                 long sceneId, long segmentId,
                                                 long annotationId) {
            // Forwards with a null user state.
            DeleteSegmentAnnotationAsync(editionContext, sceneId, segmentId, annotationId, null);
        }

        /// <summary>
        /// Non-generic QueryRetry with the context-token refresh, mirroring
        /// DeleteDocumentAnnotationAsync with scene and segment ids added.
        /// </summary>
        public void DeleteSegmentAnnotationAsync(EditionContext editionContext,
                                                 long sceneId, long segmentId,
                                                 long annotationId, object userState) {
            var adapter = CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken,
                                            () =>
                                                {
                                                    // Refresh the context token before the adapter call.
                                                    editionContext.SecurityToken = queryRetry.GetSecurityToken();
                                                    adapter.DeleteSegmentAnnotationAsync(editionContext, sceneId, segmentId, annotationId, userState);
                                                },
                                            DeleteSegmentAnnotationCompleted);
            adapter.DeleteSegmentAnnotationCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
            queryRetry.Name = "DeleteSegmentAnnotation";
            queryRetry.Try();
        }

        /// <summary>
        /// Carries only completion information.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> DeleteSegmentAnnotationCompleted;

        /// <summary>
        /// Deletes a segment given both its id and its name; nothing is returned.
        /// </summary>
        public void DeleteSegment(EditionContext editionContext, long segmentId, string segmentName) {
            var adapter = CreateAdapter();
            adapter.DeleteSegment(editionContext, segmentId, segmentName);
        }

        public void DeleteSegmentAsync(EditionContext editionContext, long segmentId, string segmentName) {
            // Forwards with a null user state to the overload that takes one.
            DeleteSegmentAsync(editionContext, segmentId, segmentName, null);
        }

        #endregion
    }
}
