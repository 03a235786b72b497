/*
 * Exposes edition operations for collection matches, document and segment keyword managers and
 * navigation tree lists, each as a blocking call and an event-based asynchronous call, except
 * moving matches, which is asynchronous only. A blocking method gets an adapter from
 * CreateAdapter, forwards its arguments once and returns what the adapter returns. An asynchronous
 * method gets its own adapter, wraps the adapter call in a QueryRetry built from the context's
 * current token, the call action and the matching public Completed event, then routes the
 * adapter's completion into that QueryRetry, names it and calls Try. As these methods return void,
 * their outcome is reported through the Completed events handed to QueryRetry.
 */
namespace Renmevik.Model.WebSession
{
    using System;
    using System.ComponentModel;
    using Renmevik.Library.Base;
    using Renmevik.Library.Web;

    /// <summary>
    /// Managing the matches of collections, the keyword managers and the navigation trees of a
    /// channel; each asynchronous call refreshes the edition context's token before every attempt.
    /// </summary>
    public partial class WebServiceClient
    {
        /// <summary>
        /// Passed to the QueryRetry of MoveMatchesToCollectionAsync; the event's delegate is read
        /// at that moment, so a handler added after the call starts misses that call's completion,
        /// and with no subscribers null is handed over. The same holds for every event below.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> MoveMatchesToCollectionCompleted;

        /// <summary>
        /// Has no result payload, so PromoteMatchesInCollectionAsync pairs it with the non-generic
        /// QueryRetry.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> PromoteMatchesInCollectionCompleted;

        /// <summary>
        /// Carries a long[] result, the same type the blocking RemoveMatchesFromCollection returns,
        /// hence QueryRetry&lt;long[]&gt; in the async form.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<long[]>> RemoveMatchesFromCollectionCompleted;

        /// <summary>
        /// Its result type matches the return value of the blocking GetDocumentKeywordManager.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> GetDocumentKeywordManagerCompleted;

        public event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerAddKeywordCompleted;

        public event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerDeleteKeywordTreeCompleted;

        /// <summary>
        /// Unlike the other edit events of the document group, prefix modification reports a
        /// KeywordManagerRawItem[] result, matching the blocking form's return.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> DocumentKeywordManagerModifyKeywordPrefixCompleted;

        public event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerSetOptionsCompleted;

        public event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerDeleteUnassignedKeywordsCompleted;

        /// <summary>
        /// Segment counterpart of GetDocumentKeywordManagerCompleted; its QueryRetry is fed by the
        /// adapter's segment event rather than the document one.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> GetSegmentKeywordManagerCompleted;

        public event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerAddKeywordCompleted;

        public event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerDeleteKeywordTreeCompleted;

        /// <summary>
        /// Segment prefix changes also report an item array, like the document counterpart.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> SegmentKeywordManagerModifyKeywordPrefixCompleted;

        public event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerSetOptionsCompleted;

        public event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerDeleteUnassignedKeywordsCompleted;

        /// <summary>
        /// No payload; handed over by SetNavigationTreeDefinitionListAsync.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> SetNavigationTreeDefinitionListCompleted;

        /// <summary>
        /// Forwards matchIdList, targetCollectionId, moveDontCopy and userState unchanged each time
        /// the retry action runs.
        /// </summary>
        public void MoveMatchesToCollectionAsync(EditionContext editionContext, long[] matchIdList, long targetCollectionId, bool moveDontCopy, object userState) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            // Declared null first because the lambda below reads queryRetry, and C# rejects
            // reading a local inside its own initializer as unassigned.
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                // The token write must come before the adapter call: the adapter is handed
                // editionContext itself, so setting the token afterwards would not affect that
                // attempt.
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.MoveMatchesToCollectionAsync(editionContext, matchIdList, targetCollectionId, moveDontCopy, userState);
            }), this.MoveMatchesToCollectionCompleted);
            // Attached before Try so completion of the first attempt already reaches QueryRetry;
            // the handler forwards sender and arguments unchanged and stays on this adapter's
            // event.
            webServiceMobileAdapter.MoveMatchesToCollectionCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            // Label equal to the public method name; set before Try so it is in place from the
            // first attempt.
            queryRetry.Name = "MoveMatchesToCollectionAsync";
            // Called last, once the action, the completion routing and Name are all in place.
            queryRetry.Try();
        }

        /// <summary>
        /// Blocking form without QueryRetry: the token already in editionContext is sent as is,
        /// with no retry and no token refresh.
        /// </summary>
        public void PromoteMatchesInCollection(EditionContext editionContext, long[] matchIdList, bool promote) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.PromoteMatchesInCollection(editionContext, matchIdList, promote);
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void PromoteMatchesInCollectionAsync(EditionContext editionContext, long[] matchIdList, bool promote) {
            this.PromoteMatchesInCollectionAsync(editionContext, matchIdList, promote, null);
        }

        /// <summary>
        /// Same sequence as MoveMatchesToCollectionAsync; promote and userState are captured and
        /// forwarded unchanged on every run.
        /// </summary>
        public void PromoteMatchesInCollectionAsync(EditionContext editionContext, long[] matchIdList, bool promote, object userState) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.PromoteMatchesInCollectionAsync(editionContext, matchIdList, promote, userState);
            }), this.PromoteMatchesInCollectionCompleted);
            // Routes this adapter's completion into queryRetry, done before Try for the same
            // reason as in the other async methods.
            webServiceMobileAdapter.PromoteMatchesInCollectionCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "PromoteMatchesInCollectionAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Returns the adapter's array directly, with no token refresh or retry.
        /// </summary>
        public long[] RemoveMatchesFromCollection(EditionContext editionContext, long[] matchIdList) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            return webServiceMobileAdapter.RemoveMatchesFromCollection(editionContext, matchIdList);
        }

        /// <summary>
        /// Overload that passes a null userState.
        /// </summary>
        public void RemoveMatchesFromCollectionAsync(EditionContext editionContext, long[] matchIdList) {
            this.RemoveMatchesFromCollectionAsync(editionContext, matchIdList, null);
        }

        public void RemoveMatchesFromCollectionAsync(EditionContext editionContext, long[] matchIdList, object userState) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            // Generic QueryRetry<long[]> to match the long[] result type of
            // RemoveMatchesFromCollectionCompleted.
            QueryRetry<long[]> queryRetry = null;
            queryRetry = new QueryRetry<long[]>(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                // matchIdList is captured as the same array object, so changing its contents
                // before a run changes what that run passes to the adapter.
                webServiceMobileAdapter.RemoveMatchesFromCollectionAsync(editionContext, matchIdList, userState);
            }), this.RemoveMatchesFromCollectionCompleted);
            webServiceMobileAdapter.RemoveMatchesFromCollectionCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "RemoveMatchesFromCollectionAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Blocking read of the document keyword manager items, returned exactly as the adapter
        /// gives them.
        /// </summary>
        public KeywordManagerRawItem[] GetDocumentKeywordManager(EditionContext editionContext) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            return webServiceMobileAdapter.GetDocumentKeywordManager(editionContext);
        }

        /// <summary>
        /// Takes no userState, and the adapter call is made without one, unlike the match methods
        /// above.
        /// </summary>
        public void GetDocumentKeywordManagerAsync(EditionContext editionContext) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            // Typed by KeywordManagerRawItem[], the result type of
            // GetDocumentKeywordManagerCompleted.
            QueryRetry<KeywordManagerRawItem[]> queryRetry = null;
            queryRetry = new QueryRetry<KeywordManagerRawItem[]>(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.GetDocumentKeywordManagerAsync(editionContext);
            }), this.GetDocumentKeywordManagerCompleted);
            webServiceMobileAdapter.GetDocumentKeywordManagerCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "GetDocumentKeywordManagerAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Blocking add; newKeyword goes to the adapter once, with the token already in
        /// editionContext.
        /// </summary>
        public void DocumentKeywordManagerAddKeyword(EditionContext editionContext, Keyword newKeyword) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.DocumentKeywordManagerAddKeyword(editionContext, newKeyword);
        }

        /// <summary>
        /// newKeyword is captured, so every run of the action sends the same Keyword object.
        /// </summary>
        public void DocumentKeywordManagerAddKeywordAsync(EditionContext editionContext, Keyword newKeyword) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.DocumentKeywordManagerAddKeywordAsync(editionContext, newKeyword);
            }), this.DocumentKeywordManagerAddKeywordCompleted);
            webServiceMobileAdapter.DocumentKeywordManagerAddKeywordCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "DocumentKeywordManagerAddKeywordAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Blocking form; keywordPrefixToDelete is forwarded unchanged and nothing is returned.
        /// </summary>
        public void DocumentKeywordManagerDeleteKeywordTree(EditionContext editionContext, Keyword keywordPrefixToDelete) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.DocumentKeywordManagerDeleteKeywordTree(editionContext, keywordPrefixToDelete);
        }

        /// <summary>
        /// Non-generic QueryRetry because DocumentKeywordManagerDeleteKeywordTreeCompleted carries
        /// no result type.
        /// </summary>
        public void DocumentKeywordManagerDeleteKeywordTreeAsync(EditionContext editionContext, Keyword keywordPrefixToDelete) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.DocumentKeywordManagerDeleteKeywordTreeAsync(editionContext, keywordPrefixToDelete);
            }), this.DocumentKeywordManagerDeleteKeywordTreeCompleted);
            webServiceMobileAdapter.DocumentKeywordManagerDeleteKeywordTreeCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "DocumentKeywordManagerDeleteKeywordTreeAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Returns the adapter's item array; the asynchronous form delivers the same type through
        /// its Completed event.
        /// </summary>
        public KeywordManagerRawItem[] DocumentKeywordManagerModifyKeywordPrefix(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            return webServiceMobileAdapter.DocumentKeywordManagerModifyKeywordPrefix(editionContext, oldKeywordPrefix, newKeywordPrefix);
        }

        /// <summary>
        /// Both prefixes are captured together, so each run sends the same old and new pair in the
        /// same argument order.
        /// </summary>
        public void DocumentKeywordManagerModifyKeywordPrefixAsync(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<KeywordManagerRawItem[]> queryRetry = null;
            queryRetry = new QueryRetry<KeywordManagerRawItem[]>(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.DocumentKeywordManagerModifyKeywordPrefixAsync(editionContext, oldKeywordPrefix, newKeywordPrefix);
            }), this.DocumentKeywordManagerModifyKeywordPrefixCompleted);
            webServiceMobileAdapter.DocumentKeywordManagerModifyKeywordPrefixCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "DocumentKeywordManagerModifyKeywordPrefixAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// requiredOption is passed through without checks, so any value the enum type can hold,
        /// named or not, reaches the adapter as is.
        /// </summary>
        public void DocumentKeywordManagerSetOptions(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.DocumentKeywordManagerSetOptions(editionContext, keyword, requiredOption);
        }

        /// <summary>
        /// Same retry pattern with keyword and requiredOption captured; non-generic QueryRetry, as
        /// the completion has no result.
        /// </summary>
        public void DocumentKeywordManagerSetOptionsAsync(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.DocumentKeywordManagerSetOptionsAsync(editionContext, keyword, requiredOption);
            }), this.DocumentKeywordManagerSetOptionsCompleted);
            webServiceMobileAdapter.DocumentKeywordManagerSetOptionsCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "DocumentKeywordManagerSetOptionsAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// alsoRequired is forwarded unchanged; this class applies no rule of its own to it.
        /// </summary>
        public void DocumentKeywordManagerDeleteUnassignedKeywords(EditionContext editionContext, bool alsoRequired) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.DocumentKeywordManagerDeleteUnassignedKeywords(editionContext, alsoRequired);
        }

        /// <summary>
        /// Document variant; its completion is routed from the adapter's document event only.
        /// </summary>
        public void DocumentKeywordManagerDeleteUnassignedKeywordsAsync(EditionContext editionContext, bool alsoRequired) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.DocumentKeywordManagerDeleteUnassignedKeywordsAsync(editionContext, alsoRequired);
            }), this.DocumentKeywordManagerDeleteUnassignedKeywordsCompleted);
            webServiceMobileAdapter.DocumentKeywordManagerDeleteUnassignedKeywordsCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "DocumentKeywordManagerDeleteUnassignedKeywordsAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Segment counterpart of GetDocumentKeywordManager; same shape, but a separate adapter
        /// method is called.
        /// </summary>
        public KeywordManagerRawItem[] GetSegmentKeywordManager(EditionContext editionContext) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            return webServiceMobileAdapter.GetSegmentKeywordManager(editionContext);
        }

        /// <summary>
        /// Each segment async method mirrors its document counterpart but subscribes to the
        /// adapter's segment completion event and hands over the segment public event, so the two
        /// groups never share an event.
        /// </summary>
        public void GetSegmentKeywordManagerAsync(EditionContext editionContext) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<KeywordManagerRawItem[]> queryRetry = null;
            queryRetry = new QueryRetry<KeywordManagerRawItem[]>(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.GetSegmentKeywordManagerAsync(editionContext);
            }), this.GetSegmentKeywordManagerCompleted);
            webServiceMobileAdapter.GetSegmentKeywordManagerCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "GetSegmentKeywordManagerAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Blocking segment add with the token already in editionContext and no retry.
        /// </summary>
        public void SegmentKeywordManagerAddKeyword(EditionContext editionContext, Keyword newKeyword) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.SegmentKeywordManagerAddKeyword(editionContext, newKeyword);
        }

        /// <summary>
        /// Non-generic QueryRetry, as SegmentKeywordManagerAddKeywordCompleted has no result.
        /// </summary>
        public void SegmentKeywordManagerAddKeywordAsync(EditionContext editionContext, Keyword newKeyword) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.SegmentKeywordManagerAddKeywordAsync(editionContext, newKeyword);
            }), this.SegmentKeywordManagerAddKeywordCompleted);
            webServiceMobileAdapter.SegmentKeywordManagerAddKeywordCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "SegmentKeywordManagerAddKeywordAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Blocking form; keywordPrefixToDelete is forwarded unchanged and nothing is returned.
        /// </summary>
        public void SegmentKeywordManagerDeleteKeywordTree(EditionContext editionContext, Keyword keywordPrefixToDelete) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.SegmentKeywordManagerDeleteKeywordTree(editionContext, keywordPrefixToDelete);
        }

        /// <summary>
        /// Captures keywordPrefixToDelete so every run passes the same Keyword object.
        /// </summary>
        public void SegmentKeywordManagerDeleteKeywordTreeAsync(EditionContext editionContext, Keyword keywordPrefixToDelete) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.SegmentKeywordManagerDeleteKeywordTreeAsync(editionContext, keywordPrefixToDelete);
            }), this.SegmentKeywordManagerDeleteKeywordTreeCompleted);
            webServiceMobileAdapter.SegmentKeywordManagerDeleteKeywordTreeCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "SegmentKeywordManagerDeleteKeywordTreeAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Returns the adapter's item array directly, matching the segment async event's result
        /// type.
        /// </summary>
        public KeywordManagerRawItem[] SegmentKeywordManagerModifyKeywordPrefix(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            return webServiceMobileAdapter.SegmentKeywordManagerModifyKeywordPrefix(editionContext, oldKeywordPrefix, newKeywordPrefix);
        }

        /// <summary>
        /// Generic QueryRetry because the segment prefix change reports a KeywordManagerRawItem[]
        /// result.
        /// </summary>
        public void SegmentKeywordManagerModifyKeywordPrefixAsync(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<KeywordManagerRawItem[]> queryRetry = null;
            queryRetry = new QueryRetry<KeywordManagerRawItem[]>(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.SegmentKeywordManagerModifyKeywordPrefixAsync(editionContext, oldKeywordPrefix, newKeywordPrefix);
            }), this.SegmentKeywordManagerModifyKeywordPrefixCompleted);
            webServiceMobileAdapter.SegmentKeywordManagerModifyKeywordPrefixCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "SegmentKeywordManagerModifyKeywordPrefixAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// requiredOption goes to the adapter without checks, as in the document variant.
        /// </summary>
        public void SegmentKeywordManagerSetOptions(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.SegmentKeywordManagerSetOptions(editionContext, keyword, requiredOption);
        }

        /// <summary>
        /// keyword and requiredOption are captured and resent unchanged on each run.
        /// </summary>
        public void SegmentKeywordManagerSetOptionsAsync(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.SegmentKeywordManagerSetOptionsAsync(editionContext, keyword, requiredOption);
            }), this.SegmentKeywordManagerSetOptionsCompleted);
            webServiceMobileAdapter.SegmentKeywordManagerSetOptionsCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "SegmentKeywordManagerSetOptionsAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Blocking form; alsoRequired is forwarded unchanged.
        /// </summary>
        public void SegmentKeywordManagerDeleteUnassignedKeywords(EditionContext editionContext, bool alsoRequired) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.SegmentKeywordManagerDeleteUnassignedKeywords(editionContext, alsoRequired);
        }

        /// <summary>
        /// Same pattern as the document variant, routed through the adapter's segment completion
        /// event.
        /// </summary>
        public void SegmentKeywordManagerDeleteUnassignedKeywordsAsync(EditionContext editionContext, bool alsoRequired) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.SegmentKeywordManagerDeleteUnassignedKeywordsAsync(editionContext, alsoRequired);
            }), this.SegmentKeywordManagerDeleteUnassignedKeywordsCompleted);
            webServiceMobileAdapter.SegmentKeywordManagerDeleteUnassignedKeywordsCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "SegmentKeywordManagerDeleteUnassignedKeywordsAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// newNavigationTree is passed to the adapter without any check, including for null, and is
        /// not read here.
        /// </summary>
        public void SetNavigationTreeDefinitionList(EditionContext editionContext, Byte[] newNavigationTree) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.SetNavigationTreeDefinitionList(editionContext, newNavigationTree);
        }

        /// <summary>
        /// The byte array is captured as the same object, so changing its contents before a run
        /// changes what that run passes to the adapter.
        /// </summary>
        public void SetNavigationTreeDefinitionListAsync(EditionContext editionContext, Byte[] newNavigationTree) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.SetNavigationTreeDefinitionListAsync(editionContext, newNavigationTree);
            }), this.SetNavigationTreeDefinitionListCompleted);
            // Subscribed before Try, like every async method here, so the first attempt's
            // completion is not missed.
            webServiceMobileAdapter.SetNavigationTreeDefinitionListCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "SetNavigationTreeDefinitionListAsync";
            queryRetry.Try();
        }
    }
}
