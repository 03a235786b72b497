/*
 * Exposes content-editing, favorite-removal and playlist-query operations of the web service
 * client, each as a blocking method and an event-based asynchronous method. Every blocking method
 * creates a fresh WebServiceClientMobileAdapter, forwards its arguments once and returns whatever
 * the adapter returns, with no retry. Every asynchronous method also creates its own adapter and
 * wraps the adapter call in a QueryRetry, or a QueryRetry<T> when a result comes back, built from
 * the caller's security token and the matching public Completed event of this class. It then
 * routes the adapter's completion into that QueryRetry, labels it and calls Try. The only state is
 * per call, except that methods taking an EditionContext rewrite its SecurityToken on each
 * attempt, so the caller's context object is shared with the retry.
 */
namespace Renmevik.Model.WebSession
{
    using Renmevik.Library.Web;
    using System;
    using System.ComponentModel;
    using System.ServiceModel;

    public partial class WebServiceClient : IWebServiceClientReadAccess, IWebServiceClientWriteAccess,
                                             IWebServiceClientPlaylistReadAccess, IWebServiceClientManageContent,
                                             IWebServiceClientUpload, IWebServiceClientAccount, IWebServiceClientActivation
    {        
        /// <summary>
        /// Segment deletion has only an asynchronous form here; it follows the same retry pattern
        /// as the other edit calls and hands userState to the adapter unchanged on every attempt.
        /// </summary>
        public void DeleteSegmentAsync(EditionContext editionContext, long segmentId, string segmentName, object userState) {
            // A new adapter per call means the handler attached below is the only one this method
            // puts on it, so repeated calls never stack handlers on a shared adapter and each
            // completion reaches only its own QueryRetry.
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            // Declared as null first so the lambda below can capture the variable; the lambda only
            // runs after Try is called, and by then the variable holds the constructed QueryRetry.
            QueryRetry queryRetry = null;
            // Reading DeleteSegmentCompleted inside the class yields the event's current delegate,
            // and delegates are immutable, so the QueryRetry receives the subscriber set as it is
            // at this moment; it is null when nobody has subscribed.
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                // Each attempt overwrites the caller's EditionContext token with the one
                // QueryRetry currently supplies, so the context object is mutated and still holds
                // the token of the last attempt after the call.
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.DeleteSegmentAsync(editionContext, segmentId, segmentName, userState);
            }), this.DeleteSegmentCompleted);
            // The handler is attached before Try so that a completion raised by the adapter has a
            // listener; the lambda forwards sender and arguments untouched to the QueryRetry.
            webServiceMobileAdapter.DeleteSegmentCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            // The label is assigned before Try is called, so it is already set during the first
            // attempt.
            queryRetry.Name = "DeleteSegment";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Subscribe before calling DeleteSegmentAsync: the delegate is captured when the method
        /// runs, so a handler added afterwards is not part of that call's QueryRetry.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> DeleteSegmentCompleted;

        /// <summary>
        /// Blocking form: no QueryRetry is involved, so the request is made once with the token
        /// already in editionContext, and any exception thrown by the adapter propagates to the
        /// caller.
        /// </summary>
        public void EditDocumentAnnotation(EditionContext editionContext, Renmevik.Library.Base.TextualAnnotation annotation) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.EditDocumentAnnotation(editionContext, annotation);
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState.
        /// </summary>
        public void EditDocumentAnnotationAsync(EditionContext editionContext, Renmevik.Library.Base.TextualAnnotation annotation) {
            this.EditDocumentAnnotationAsync(editionContext, annotation, null);
        }

        /// <summary>
        /// Same sequence as the other edit calls: adapter, QueryRetry around the call, completion
        /// hook, label, then Try.
        /// </summary>
        public void EditDocumentAnnotationAsync(EditionContext editionContext, Renmevik.Library.Base.TextualAnnotation annotation, object userState) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            // The token is written into the context before the adapter call, so the request always
            // carries the token the retry chose for this attempt.
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.EditDocumentAnnotationAsync(editionContext, annotation, userState);
            }), this.EditDocumentAnnotationCompleted);
            // Routing the adapter's completion through QueryRetry is what lets it decide whether
            // to retry or to hand the result to EditDocumentAnnotationCompleted.
            webServiceMobileAdapter.EditDocumentAnnotationCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "EditDocumentAnnotation";
            queryRetry.Try();
        }
        
        /// <summary>
        /// The delegate passed to QueryRetry is read when EditDocumentAnnotationAsync runs, so
        /// handlers must be attached before that call.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> EditDocumentAnnotationCompleted;

        /// <summary>
        /// Blocking segment annotation edit; sceneId and segmentId go to the adapter as given, with
        /// no checks in this method.
        /// </summary>
        public void EditSegmentAnnotation(EditionContext editionContext, long sceneId, long segmentId, Renmevik.Library.Base.TextualAnnotation annotation) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.EditSegmentAnnotation(editionContext, sceneId, segmentId, annotation);
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState.
        /// </summary>
        public void EditSegmentAnnotationAsync(EditionContext editionContext, long sceneId, long segmentId, Renmevik.Library.Base.TextualAnnotation annotation) {
            this.EditSegmentAnnotationAsync(editionContext, sceneId, segmentId, annotation, null);
        }

        /// <summary>
        /// The lambda captures the parameters, so a retried attempt sends the same sceneId,
        /// segmentId, annotation and userState; only the security token can change between
        /// attempts.
        /// </summary>
        public void EditSegmentAnnotationAsync(EditionContext editionContext, long sceneId, long segmentId, Renmevik.Library.Base.TextualAnnotation annotation, object userState) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.EditSegmentAnnotationAsync(editionContext, sceneId, segmentId, annotation, userState);
            }), this.EditSegmentAnnotationCompleted);
            // Attached before Try so that the first completion is not missed.
            webServiceMobileAdapter.EditSegmentAnnotationCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "EditSegmentAnnotation";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read once per EditSegmentAnnotationAsync call, when that call runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> EditSegmentAnnotationCompleted;

        /// <summary>
        /// Blocking match rename; the name and description strings go to the adapter as given, null
        /// included.
        /// </summary>
        public void ModifyMatchInfo(EditionContext editionContext, string newName, string newDescription) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.ModifyMatchInfo(editionContext, newName, newDescription);
        }
        
        /// <summary>
        /// No userState parameter exists here, so completions of concurrent ModifyMatchInfoAsync
        /// calls carry no caller-supplied state to tell them apart.
        /// </summary>
        public void ModifyMatchInfoAsync(EditionContext editionContext, string newName, string newDescription) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                // The caller's EditionContext is updated with the retry's token right before each
                // adapter call.
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifyMatchInfoAsync(editionContext, newName, newDescription);
            }), this.ModifyMatchInfoCompleted);
            // The adapter is private to this call, so this handler sees only this request's
            // completion.
            webServiceMobileAdapter.ModifyMatchInfoCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifyMatchInfo";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Captured by value when ModifyMatchInfoAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ModifyMatchInfoCompleted;

        /// <summary>
        /// Blocking keyword replacement for the match; the KeywordList reference is handed to the
        /// adapter as is.
        /// </summary>
        public void ModifyMatchKeywords(EditionContext editionContext, Renmevik.Library.Base.KeywordList keywordList) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.ModifyMatchKeywords(editionContext, keywordList);
        }
        
        /// <summary>
        /// Same retry pattern; the keywordList reference captured by the lambda is reused on every
        /// attempt.
        /// </summary>
        public void ModifyMatchKeywordsAsync(EditionContext editionContext, Renmevik.Library.Base.KeywordList keywordList) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifyMatchKeywordsAsync(editionContext, keywordList);
            }), this.ModifyMatchKeywordsCompleted);
            // The completion hook goes on before Try, as in the other edit calls.
            webServiceMobileAdapter.ModifyMatchKeywordsCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifyMatchKeywords";
            queryRetry.Try();
        }
        
        public event EventHandler<AsyncCompletedEventArgs> ModifyMatchKeywordsCompleted;

        /// <summary>
        /// Returns the adapter's string result unchanged; this method does not inspect or validate
        /// it.
        /// </summary>
        public string ModifyMatchThumbnail(EditionContext editionContext, long sceneId, long videoPosition) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            string result = webServiceMobileAdapter.ModifyMatchThumbnail(editionContext, sceneId, videoPosition);
            return result;
        }

        
        /// <summary>
        /// Uses QueryRetry&lt;string&gt; because this completion carries a string result, matching
        /// the AsyncCompletedEventArgs&lt;string&gt; type of ModifyMatchThumbnailCompleted.
        /// </summary>
        public void ModifyMatchThumbnailAsync(EditionContext editionContext, long sceneId, long videoPosition) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<string> queryRetry = null;
            // Declared null first so the lambda can refer to queryRetry; it is only invoked after
            // assignment, from Try.
            queryRetry = new QueryRetry<string>(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifyMatchThumbnailAsync(editionContext, sceneId, videoPosition);
            }), this.ModifyMatchThumbnailCompleted);
            // No explicit cast is needed: the lambda's delegate type is taken from the adapter
            // event it is added to.
            webServiceMobileAdapter.ModifyMatchThumbnailCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifyMatchThumbnail";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Carries the string result; the delegate value is read when ModifyMatchThumbnailAsync
        /// runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<string>> ModifyMatchThumbnailCompleted;

        /// <summary>
        /// Blocking scene rename; sceneId selects the scene and is sent unchanged.
        /// </summary>
        public void ModifySceneInfo(EditionContext editionContext, long sceneId, string newName, string newDescription) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.ModifySceneInfo(editionContext, sceneId, newName, newDescription);
        }
        
        /// <summary>
        /// Same retry pattern as the match-level calls, with the sceneId captured for every
        /// attempt.
        /// </summary>
        public void ModifySceneInfoAsync(EditionContext editionContext, long sceneId, string newName, string newDescription) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifySceneInfoAsync(editionContext, sceneId, newName, newDescription);
            }), this.ModifySceneInfoCompleted);
            // Attached before Try so the completion has a listener.
            webServiceMobileAdapter.ModifySceneInfoCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifySceneInfo";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Handlers added after ModifySceneInfoAsync has started are not seen by that call's
        /// QueryRetry, because the delegate was read at construction.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ModifySceneInfoCompleted;

        /// <summary>
        /// Blocking keyword replacement for one scene.
        /// </summary>
        public void ModifySceneKeywords(EditionContext editionContext, long sceneId, Renmevik.Library.Base.KeywordList keywordList) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.ModifySceneKeywords(editionContext, sceneId, keywordList);
        }
        
        /// <summary>
        /// Retried attempts reuse the same sceneId and keywordList; only the token is refreshed.
        /// </summary>
        public void ModifySceneKeywordsAsync(EditionContext editionContext, long sceneId, Renmevik.Library.Base.KeywordList keywordList) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifySceneKeywordsAsync(editionContext, sceneId, keywordList);
            }), this.ModifySceneKeywordsCompleted);
            // Per-call adapter, so no handlers from earlier calls are attached here.
            webServiceMobileAdapter.ModifySceneKeywordsCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifySceneKeywords";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read when ModifySceneKeywordsAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ModifySceneKeywordsCompleted;

        /// <summary>
        /// Sends name, description and both cue values in one request; none of the values are
        /// checked here, so the relation between newCueIn and newCueOut is left to the adapter.
        /// </summary>
        public void ModifySegmentAllInfo(EditionContext editionContext, long sceneId, long segmentId, string newName, string newDescription, long newCueIn, long newCueOut) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.ModifySegmentAllInfo(editionContext, sceneId, segmentId, newName, newDescription, newCueIn, newCueOut);
        }
        
        /// <summary>
        /// Retried attempts resend all six values exactly as passed, plus the context with its
        /// refreshed token.
        /// </summary>
        public void ModifySegmentAllInfoAsync(EditionContext editionContext, long sceneId, long segmentId, string newName, string newDescription, long newCueIn, long newCueOut) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifySegmentAllInfoAsync(editionContext, sceneId, segmentId, newName, newDescription, newCueIn, newCueOut);
            }), this.ModifySegmentAllInfoCompleted);
            // Hook attached before Try.
            webServiceMobileAdapter.ModifySegmentAllInfoCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifySegmentAllInfo";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Captured by value when ModifySegmentAllInfoAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ModifySegmentAllInfoCompleted;

        /// <summary>
        /// Blocking form that changes only the cue values; they are passed through unchanged.
        /// </summary>
        public void ModifySegmentCueInCueOut(EditionContext editionContext, long sceneId, long segmentId, long newCueIn, long newCueOut) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.ModifySegmentCueInCueOut(editionContext, sceneId, segmentId, newCueIn, newCueOut);
        }
        
        /// <summary>
        /// Same retry pattern as ModifySegmentAllInfoAsync, carrying only the cue values.
        /// </summary>
        public void ModifySegmentCueInCueOutAsync(EditionContext editionContext, long sceneId, long segmentId, long newCueIn, long newCueOut) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifySegmentCueInCueOutAsync(editionContext, sceneId, segmentId, newCueIn, newCueOut);
            }), this.ModifySegmentCueInCueOutCompleted);
            // Attached before Try so the first completion is routed to the QueryRetry.
            webServiceMobileAdapter.ModifySegmentCueInCueOutCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifySegmentCueInCueOut";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read when ModifySegmentCueInCueOutAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ModifySegmentCueInCueOutCompleted;

        /// <summary>
        /// Blocking form that changes only name and description of a segment.
        /// </summary>
        public void ModifySegmentInfo(EditionContext editionContext, long sceneId, long segmentId, string newName, string newDescription) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.ModifySegmentInfo(editionContext, sceneId, segmentId, newName, newDescription);
        }
        
        /// <summary>
        /// Retried attempts reuse the captured sceneId, segmentId and strings.
        /// </summary>
        public void ModifySegmentInfoAsync(EditionContext editionContext, long sceneId, long segmentId, string newName, string newDescription) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifySegmentInfoAsync(editionContext, sceneId, segmentId, newName, newDescription);
            }), this.ModifySegmentInfoCompleted);
            // Per-call adapter and handler, so there is no cross-talk between concurrent calls.
            webServiceMobileAdapter.ModifySegmentInfoCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifySegmentInfo";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Captured when ModifySegmentInfoAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ModifySegmentInfoCompleted;

        /// <summary>
        /// The colour travels as a string and is not parsed or checked in this method.
        /// </summary>
        public void ModifySegmentColor(EditionContext editionContext, long sceneId, long segmentId, string newColorString) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.ModifySegmentColor(editionContext, sceneId, segmentId, newColorString);
        }
        
        /// <summary>
        /// Same retry pattern; newColorString is resent unchanged on each attempt.
        /// </summary>
        public void ModifySegmentColorAsync(EditionContext editionContext, long sceneId, long segmentId, string newColorString) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifySegmentColorAsync(editionContext, sceneId, segmentId, newColorString);
            }), this.ModifySegmentColorCompleted);
            // Attached before Try.
            webServiceMobileAdapter.ModifySegmentColorCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifySegmentColor";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read when ModifySegmentColorAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ModifySegmentColorCompleted;

        /// <summary>
        /// Blocking keyword replacement for one segment.
        /// </summary>
        public void ModifySegmentKeywords(EditionContext editionContext, long sceneId, long segmentId, Renmevik.Library.Base.KeywordList keywordList) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.ModifySegmentKeywords(editionContext, sceneId, segmentId, keywordList);
        }
        
        /// <summary>
        /// Same retry pattern; the keywordList reference is reused on retries.
        /// </summary>
        public void ModifySegmentKeywordsAsync(EditionContext editionContext, long sceneId, long segmentId, Renmevik.Library.Base.KeywordList keywordList) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.ModifySegmentKeywordsAsync(editionContext, sceneId, segmentId, keywordList);
            }), this.ModifySegmentKeywordsCompleted);
            // Hook attached before Try, as in all the methods here.
            webServiceMobileAdapter.ModifySegmentKeywordsCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "ModifySegmentKeywords";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Captured when ModifySegmentKeywordsAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> ModifySegmentKeywordsCompleted;

        /// <summary>
        /// The promote flag is forwarded as is; both true and false go through the same call.
        /// </summary>
        public void PromoteMatch(EditionContext editionContext, long matchId, bool promote) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.PromoteMatch(editionContext, matchId, promote);
        }
        
        /// <summary>
        /// Same retry pattern; the bool is captured and resent on each attempt.
        /// </summary>
        public void PromoteMatchAsync(EditionContext editionContext, long matchId, bool promote) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            queryRetry = new QueryRetry(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.PromoteMatchAsync(editionContext, matchId, promote);
            }), this.PromoteMatchCompleted);
            // Attached before Try.
            webServiceMobileAdapter.PromoteMatchCompleted += (EventHandler<AsyncCompletedEventArgs>) ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "PromoteMatch";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read when PromoteMatchAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> PromoteMatchCompleted;

        /// <summary>
        /// Takes the token as a plain string instead of an EditionContext; the blocking form sends
        /// it once with no retry.
        /// </summary>
        public void RemoveMatchFromFavorite(long channelId, long collectionId, long matchId, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.RemoveMatchFromFavorite(channelId, collectionId, matchId, securityToken);
        }

        
        /// <summary>
        /// With no EditionContext, the token goes straight into the adapter call as an argument, so
        /// nothing the caller owns is modified by retries.
        /// </summary>
        public void RemoveMatchFromFavoriteAsync(long channelId, long collectionId, long matchId, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry queryRetry = null;
            // GetSecurityToken sits inside the lambda, so it is evaluated on every attempt rather
            // than once when the QueryRetry is built.
            queryRetry = new QueryRetry(securityToken, (Action) (() => webServiceMobileAdapter.RemoveMatchFromFavoriteAsync(channelId, collectionId, matchId, queryRetry.GetSecurityToken())), this.RemoveMatchFromFavoriteCompleted);
            // Attached before Try so the completion reaches this call's QueryRetry.
            webServiceMobileAdapter.RemoveMatchFromFavoriteCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            // The label here carries the Async suffix, unlike the labels of the edit calls, so
            // anything comparing names must use this exact string.
            queryRetry.Name = "RemoveMatchFromFavoriteAsync";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read when RemoveMatchFromFavoriteAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs> RemoveMatchFromFavoriteCompleted;

        /// <summary>
        /// Blocking playlist search; searchStringOpt and poolIdOpt go to the adapter as given, a
        /// null poolIdOpt included, and the page object comes back unchanged.
        /// </summary>
        public Renmevik.Library.Web.PlaylistInfoListPage SearchPlayList(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            Renmevik.Library.Web.PlaylistInfoListPage result = webServiceMobileAdapter.SearchPlayList(startIndex1, stopIndex1, targetPlayList, searchStringOpt, poolIdOpt, sortOrder, securityToken);
            return result;
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState.
        /// </summary>
        public void SearchPlayListAsync(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, string securityToken) {
            this.SearchPlayListAsync(startIndex1, stopIndex1, targetPlayList, searchStringOpt, poolIdOpt, sortOrder, securityToken, null);
        }
        
        /// <summary>
        /// Uses QueryRetry&lt;PlaylistInfoListPage&gt; so the result page can reach
        /// SearchPlayListCompleted; every captured argument except the token is identical on
        /// retries.
        /// </summary>
        public void SearchPlayListAsync(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, string securityToken, object userState) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<PlaylistInfoListPage> queryRetry = null;
            // The token is read from the retry inside the lambda, so each attempt uses the token
            // current at that moment.
            queryRetry = new QueryRetry<PlaylistInfoListPage>(securityToken, (Action) (() => webServiceMobileAdapter.SearchPlayListAsync(startIndex1, stopIndex1, targetPlayList, searchStringOpt, poolIdOpt, sortOrder, queryRetry.GetSecurityToken(), userState)), this.SearchPlayListCompleted);
            // Attached before Try.
            webServiceMobileAdapter.SearchPlayListCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "SearchPlayListAsync";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Delivers the result page; the delegate value is read when SearchPlayListAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Web.PlaylistInfoListPage>> SearchPlayListCompleted;

        /// <summary>
        /// Blocking fetch of one static playlist's extended info, returned as the adapter gives it.
        /// </summary>
        public Renmevik.Library.Base.StaticPlaylistExtended GetStaticPlaylistExtendedInfo(long staticPlaylistId, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            Renmevik.Library.Base.StaticPlaylistExtended result = webServiceMobileAdapter.GetStaticPlaylistExtendedInfo(staticPlaylistId, securityToken);
            return result;
        }

        
        /// <summary>
        /// No userState parameter, so concurrent calls cannot be told apart by state in the
        /// completion arguments.
        /// </summary>
        public void GetStaticPlaylistExtendedInfoAsync(long staticPlaylistId, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<Renmevik.Library.Base.StaticPlaylistExtended> queryRetry = null;
            // Token refresh happens inside the lambda at each attempt, as in the other token-only
            // methods.
            queryRetry = new QueryRetry<Renmevik.Library.Base.StaticPlaylistExtended>(securityToken, (Action) (() => webServiceMobileAdapter.GetStaticPlaylistExtendedInfoAsync(staticPlaylistId, queryRetry.GetSecurityToken())), this.GetStaticPlaylistExtendedInfoCompleted);
            // Per-call adapter, so this handler only ever sees this request's completion.
            webServiceMobileAdapter.GetStaticPlaylistExtendedInfoCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "GetStaticPlaylistExtendedInfoAsync";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read when GetStaticPlaylistExtendedInfoAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.StaticPlaylistExtended>> GetStaticPlaylistExtendedInfoCompleted;

        /// <summary>
        /// Blocking fetch of playlist items; startIndex and endIndex are passed unchanged, with no
        /// range check in this method.
        /// </summary>
        public Renmevik.Library.Base.StaticPlaylistItemBasic[] GetStaticPlaylistItemInfoList(long staticPlaylistId, long startIndex, long endIndex, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            Renmevik.Library.Base.StaticPlaylistItemBasic[] result = webServiceMobileAdapter.GetStaticPlaylistItemInfoList(staticPlaylistId, startIndex, endIndex, securityToken);
            return result;
        }
        
        /// <summary>
        /// Unlike its neighbours, this form takes userState directly, and it reaches the adapter
        /// unchanged on each attempt.
        /// </summary>
        public void GetStaticPlaylistItemInfoListAsync(long staticPlaylistId, long startIndex, long endIndex, string securityToken, object userState) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<Renmevik.Library.Base.StaticPlaylistItemBasic[]> queryRetry = null;
            // The array result type makes this a QueryRetry over StaticPlaylistItemBasic[],
            // matching the completed event's argument type.
            queryRetry = new QueryRetry<Renmevik.Library.Base.StaticPlaylistItemBasic[]>(securityToken, (Action) (() => webServiceMobileAdapter.GetStaticPlaylistItemInfoListAsync(staticPlaylistId, startIndex, endIndex, queryRetry.GetSecurityToken(), userState)), this.GetStaticPlaylistItemInfoListCompleted);
            // Attached before Try.
            webServiceMobileAdapter.GetStaticPlaylistItemInfoListCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "GetStaticPlaylistItemInfoListAsync";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read when GetStaticPlaylistItemInfoListAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.StaticPlaylistItemBasic[]>> GetStaticPlaylistItemInfoListCompleted;

        /// <summary>
        /// Blocking fetch of one playlist item's extended info.
        /// </summary>
        public Renmevik.Library.Base.StaticPlaylistItemExtended GetStaticPlaylistItemExtendedInfo(long staticPlaylistItemId, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            Renmevik.Library.Base.StaticPlaylistItemExtended result = webServiceMobileAdapter.GetStaticPlaylistItemExtendedInfo(staticPlaylistItemId, securityToken);
            return result;
        }

        
        /// <summary>
        /// Same token-only retry pattern, with the item id captured for every attempt.
        /// </summary>
        public void GetStaticPlaylistItemExtendedInfoAsync(long staticPlaylistItemId, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<Renmevik.Library.Base.StaticPlaylistItemExtended> queryRetry = null;
            queryRetry = new QueryRetry<Renmevik.Library.Base.StaticPlaylistItemExtended>(securityToken, (Action) (() => webServiceMobileAdapter.GetStaticPlaylistItemExtendedInfoAsync(staticPlaylistItemId, queryRetry.GetSecurityToken())), this.GetStaticPlaylistItemExtendedInfoCompleted);
            // Attached before Try.
            webServiceMobileAdapter.GetStaticPlaylistItemExtendedInfoCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "GetStaticPlaylistItemExtendedInfoAsync";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read when GetStaticPlaylistItemExtendedInfoAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.StaticPlaylistItemExtended>> GetStaticPlaylistItemExtendedInfoCompleted;

        /// <summary>
        /// Blocking fetch of one smart playlist's info, returned as the adapter gives it.
        /// </summary>
        public Renmevik.Library.Base.SmartPlayList GetSmartPlaylistInfo(long smartPlaylistId, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            Renmevik.Library.Base.SmartPlayList result = webServiceMobileAdapter.GetSmartPlaylistInfo(smartPlaylistId, securityToken);
            return result;
        }
        
        /// <summary>
        /// Same token-only retry pattern as the static playlist fetches.
        /// </summary>
        public void GetSmartPlaylistInfoAsync(long smartPlaylistId, string securityToken) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<Renmevik.Library.Base.SmartPlayList> queryRetry = null;
            queryRetry = new QueryRetry<Renmevik.Library.Base.SmartPlayList>(securityToken, (Action) (() => webServiceMobileAdapter.GetSmartPlaylistInfoAsync(smartPlaylistId, queryRetry.GetSecurityToken())), this.GetSmartPlaylistInfoCompleted);
            // Attached before Try.
            webServiceMobileAdapter.GetSmartPlaylistInfoCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "GetSmartPlaylistInfoAsync";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Read when GetSmartPlaylistInfoAsync runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.SmartPlayList>> GetSmartPlaylistInfoCompleted;

        /// <summary>
        /// Returns the adapter's long array unchanged; this method does not compare it with
        /// matchIdList.
        /// </summary>
        public long[] DeleteMatchesFromPool(EditionContext editionContext, long[] matchIdList) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            long[] result = webServiceMobileAdapter.DeleteMatchesFromPool(editionContext, matchIdList);
            return result;
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState.
        /// </summary>
        public void DeleteMatchesFromPoolAsync(EditionContext editionContext, long[] matchIdList) {
            this.DeleteMatchesFromPoolAsync(editionContext, matchIdList, null);
        }
        
        /// <summary>
        /// Uses the EditionContext form of the retry, so the caller's context token is rewritten on
        /// each attempt, while the result array reaches DeleteMatchesFromPoolCompleted.
        /// </summary>
        public void DeleteMatchesFromPoolAsync(EditionContext editionContext, long[] matchIdList, object userState) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            QueryRetry<long[]> queryRetry = null;
            // Declared null first so the lambda can capture it; Try runs only after assignment.
            queryRetry = new QueryRetry<long[]>(editionContext.SecurityToken, (Action) (() => {
                editionContext.SecurityToken = queryRetry.GetSecurityToken();
                webServiceMobileAdapter.DeleteMatchesFromPoolAsync(editionContext, matchIdList, userState);
            }), this.DeleteMatchesFromPoolCompleted);
            // Attached before Try.
            webServiceMobileAdapter.DeleteMatchesFromPoolCompleted += ((sender, e) => queryRetry.CompletedAsyncAction(sender, e));
            queryRetry.Name = "DeleteMatchesFromPool";
            queryRetry.Try();
        }
        
        /// <summary>
        /// Carries the returned array; the delegate value is read when DeleteMatchesFromPoolAsync
        /// runs.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<long[]>> DeleteMatchesFromPoolCompleted;

        /// <summary>
        /// Blocking move or copy of matches; moveDontCopy is forwarded unchanged and no retry is
        /// made.
        /// </summary>
        public void MoveMatchesToCollection(EditionContext editionContext, long[] matchIdList, long targetCollectionId, bool moveDontCopy) {
            WebServiceClientMobileAdapter webServiceMobileAdapter = this.CreateAdapter();
            webServiceMobileAdapter.MoveMatchesToCollection(editionContext, matchIdList, targetCollectionId, moveDontCopy);
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null userState to the five-argument
        /// MoveMatchesToCollectionAsync.
        /// </summary>
        public void MoveMatchesToCollectionAsync(EditionContext editionContext, long[] matchIdList, long targetCollectionId, bool moveDontCopy) {
            this.MoveMatchesToCollectionAsync(editionContext, matchIdList, targetCollectionId, moveDontCopy, null);
        }
    }
}
