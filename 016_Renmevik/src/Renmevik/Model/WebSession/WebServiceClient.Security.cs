/*
 * Exposes the web service's security, token, sign-in and several content-query operations, each in
 * a blocking form and an asynchronous form, by forwarding to a new WebServiceClientMobileAdapter
 * created for each call. Blocking methods return the adapter's result directly. Most asynchronous
 * methods build a QueryRetry around the adapter call, route the adapter's completion event into
 * it, name it and start it with Try, handing it the matching public Completed event of this class.
 * The domain-token and revoke methods skip the retry and re-raise the adapter's event themselves.
 * The server URL and interface version are static and are read through the adapter class, so they
 * are not per-client values.
 */
using System;
using Renmevik.Library.Base;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Web;

namespace Renmevik.Model.WebSession
{
    public partial class WebServiceClient : IWebServiceClientReadAccess, IWebServiceClientWriteAccess, IWebServiceClientPlaylistReadAccess, IWebServiceClientManageContent, IWebServiceClientUpload, IWebServiceClientAccount, IWebServiceClientActivation
    {
        /// <summary>
        /// Forwards to the adapter class's static property in both directions, so setting it
        /// through any client changes it for all clients and adapters rather than for this
        /// instance.
        /// </summary>
        public static string ServerBaseUrl
        {
            get
            {
                return WebServiceClientMobileAdapter.ServerBaseUrl;
            }

            set
            {
                WebServiceClientMobileAdapter.ServerBaseUrl = value;
            }
        }

        /// <summary>
        /// The constructor is protected, so code outside the class and its subclasses gets an
        /// instance only through this factory.
        /// </summary>
        public static WebServiceClient Create()
        {
            return new WebServiceClient();
        }

        // Specifies what version of the services interface this client expects.
        public static string InterfaceVersion
        {
            get
            {
                return WebServiceClientMobileAdapter.InterfaceVersion;
            }
        }

        /// <summary>
        /// Protected so that instances come from Create or from a derived class.
        /// </summary>
        protected WebServiceClient()
        {
        }

        /// <summary>
        /// Every operation calls this for its own adapter, so a completion handler attached to that
        /// adapter only hears about the request started on it, and handlers never accumulate across
        /// calls.
        /// </summary>
        private WebServiceClientMobileAdapter CreateAdapter()
        {
            return new WebServiceClientMobileAdapter();
        }

        #region Access rights check

        /// <summary>
        /// Single attempt with no retry; returns whatever access flags the adapter reports for the
        /// content and token.
        /// </summary>
        public ContentAccessFlags CheckContentAccess(DCPReference contentReference, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.CheckContentAccess(contentReference, securityToken);
        }

        /// <summary>
        /// The result is not returned here; it is delivered later through
        /// CheckContentAccessCompleted via the QueryRetry.
        /// </summary>
        public void CheckContentAccessAsync(DCPReference contentReference, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // Declared and set to null first because C# does not allow the delegate below to use
            // retry inside retry's own initializer; by the time the delegate runs, retry refers to
            // the constructed object.
            QueryRetry<ContentAccessFlags> retry = null;
            // The token goes into the retry, and each attempt reads it back with GetSecurityToken
            // instead of using the captured parameter, so an attempt sends whatever token the
            // retry holds at that moment. The event is passed as its current delegate value, so
            // handlers subscribed after this line are not part of what the retry received.
            retry = new QueryRetry<ContentAccessFlags>(securityToken, delegate() { adapter.CheckContentAccessAsync(contentReference, retry.GetSecurityToken()); }, CheckContentAccessCompleted);
            // Every adapter completion goes to the retry, which handles the outcome; it is
            // attached before Try so the first attempt's completion cannot be raised with no
            // listener.
            adapter.CheckContentAccessCompleted += delegate(object sender, AsyncCompletedEventArgs<ContentAccessFlags> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "CheckContentAccessAsync";
            // Starts the first attempt; Name is assigned just before so it is already set while
            // that attempt runs.
            retry.Try();
        }

        /// <summary>
        /// Handlers must be attached before calling CheckContentAccessAsync, because the retry gets
        /// the handler list as it stands at that call.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<ContentAccessFlags>> CheckContentAccessCompleted;

        #endregion

        #region IWebServiceClientActivation Implementation

        // Create a new security token for the given login information.
        public CreateSecurityTokenResult CreateSecurityToken(LoginInfo loginInfo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.CreateSecurityToken(loginInfo);
        }

        /// <summary>
        /// Same as the LoginInfo overload, but the username and password go to the adapter as
        /// separate strings.
        /// </summary>
        public CreateSecurityTokenResult CreateSecurityToken(string username, string password)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.CreateSecurityToken(username, password);
        }


        public void CreateSecurityTokenAsync(LoginInfo loginInfo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // Creating a token from login details needs no existing token, so the retry is built
            // without one and the delegate sends only the login info.
            QueryRetry<CreateSecurityTokenResult> retry = new QueryRetry<CreateSecurityTokenResult>(delegate() { adapter.CreateSecurityTokenAsync(loginInfo); }, CreateSecurityTokenCompleted);
            // Attached before Try, as in every retrying method here, so the first completion is
            // not lost.
            adapter.CreateSecurityTokenCompleted += delegate(object sender, AsyncCompletedEventArgs<CreateSecurityTokenResult> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "CreateSecurityTokenAsync";
            retry.Try();
        }

        public void CreateSecurityTokenAsync(string username, string password)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // Both CreateSecurityTokenAsync overloads hand the same CreateSecurityTokenCompleted
            // event to their retries, so a handler cannot tell from the event alone which overload
            // started the request.
            QueryRetry<CreateSecurityTokenResult> retry = new QueryRetry<CreateSecurityTokenResult>(delegate() { adapter.CreateSecurityTokenAsync(username, password); }, CreateSecurityTokenCompleted);
            adapter.CreateSecurityTokenCompleted += delegate(object sender, AsyncCompletedEventArgs<CreateSecurityTokenResult> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "CreateSecurityTokenAsync";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<CreateSecurityTokenResult>> CreateSecurityTokenCompleted;

        // Create a new security token using an external security provider.
        public CreateSecurityTokenResult CreateExternalLoginSecurityToken(ExternalLoginInfo externalLoginInfo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.CreateExternalLoginSecurityToken(externalLoginInfo);
        }

        public void CreateExternalLoginSecurityTokenAsync(ExternalLoginInfo externalLoginInfo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // Same token-less retry pattern as the login-based request, but results go to the
            // separate CreateExternalLoginSecurityTokenCompleted event.
            QueryRetry<CreateSecurityTokenResult> retry = new QueryRetry<CreateSecurityTokenResult>(delegate() { adapter.CreateExternalLoginSecurityTokenAsync(externalLoginInfo); }, CreateExternalLoginSecurityTokenCompleted);
            adapter.CreateExternalLoginSecurityTokenCompleted += delegate(object sender, AsyncCompletedEventArgs<CreateSecurityTokenResult> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "CreateExternalLoginSecurityTokenAsync";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<CreateSecurityTokenResult>> CreateExternalLoginSecurityTokenCompleted;


        // Create a new security token using an automatic login.
        public CreateSecurityTokenResult CreateAutomaticSecurityToken(AutomaticLoginInfo automaticLoginInfo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.CreateAutomaticSecurityToken(automaticLoginInfo);
        }

        public CreateSecurityTokenResult CreateAutomaticSecurityToken(string automaticLoginId)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Overload taking only an automatic login id string instead of an AutomaticLoginInfo
            // object.
            return adapter.CreateAutomaticSecurityToken(automaticLoginId);
        }

        public void CreateAutomaticSecurityTokenAsync(AutomaticLoginInfo automaticLoginInfo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<CreateSecurityTokenResult> retry = new QueryRetry<CreateSecurityTokenResult>(delegate() { adapter.CreateAutomaticSecurityTokenAsync(automaticLoginInfo); }, CreateAutomaticSecurityTokenCompleted);
            // automatic login token retrieval is initiated at the startup of the app when connection to the network may not yet be available.
            // we don't want it to ask the user if the retry is OK in this case, it will just do it after a while.
            retry.AskUserBeforeRetry = false;
            // AskUserBeforeRetry is changed before Try runs, so the setting already applies if the
            // very first attempt fails.
            adapter.CreateAutomaticSecurityTokenCompleted += delegate(object sender, AsyncCompletedEventArgs<CreateSecurityTokenResult> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "CreateAutomaticSecurityTokenAsync";
            retry.Try();
        }

        public void CreateAutomaticSecurityTokenAsync(string automaticLoginId)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // This overload leaves AskUserBeforeRetry untouched, so it runs with whatever
            // QueryRetry uses by default for that setting.
            QueryRetry<CreateSecurityTokenResult> retry = new QueryRetry<CreateSecurityTokenResult>(delegate() { adapter.CreateAutomaticSecurityTokenAsync(automaticLoginId); }, CreateAutomaticSecurityTokenCompleted);
            adapter.CreateAutomaticSecurityTokenCompleted += delegate(object sender, AsyncCompletedEventArgs<CreateSecurityTokenResult> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "CreateAutomaticSecurityTokenAsync";
            retry.Try();
        }

        /// <summary>
        /// Shared by both CreateAutomaticSecurityTokenAsync overloads.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<CreateSecurityTokenResult>> CreateAutomaticSecurityTokenCompleted;

        // Sign in entry points; each raises a SignInCompleted event when done.

        // Do a sign in using a username and password.
        public void SignInDirectAsync(LoginInfo loginInfo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // All three sign-in methods hand the same SignInCompleted event to their retries, so
            // one subscription receives results from any of them and must not rely on the event to
            // tell which variant ran.
            QueryRetry<SignInResponse> retry = new QueryRetry<SignInResponse>(delegate() { adapter.SignInDirectAsync(loginInfo); }, SignInCompleted);
            adapter.SignInCompleted += delegate(object sender, AsyncCompletedEventArgs<SignInResponse> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "SignInDirectAsync";
            retry.Try();
        }

        // Do an automatic sign in.
        public void SignInAutomaticAsync(AutomaticLoginInfo automaticLoginInfo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<SignInResponse> retry = new QueryRetry<SignInResponse>(delegate() { adapter.SignInAutomaticAsync(automaticLoginInfo); }, SignInCompleted);
            adapter.SignInCompleted += delegate(object sender, AsyncCompletedEventArgs<SignInResponse> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "SignInAutomaticAsync";
            retry.Try();
        }


        // Do a sign in using an external login provider.
        public void SignInExternalAsync(ExternalLoginInfo externalLoginInfo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // External sign in takes no token either; the retry is built without one and each
            // attempt resends the same captured login info.
            QueryRetry<SignInResponse> retry = new QueryRetry<SignInResponse>(delegate() { adapter.SignInExternalAsync(externalLoginInfo); }, SignInCompleted);
            adapter.SignInCompleted += delegate(object sender, AsyncCompletedEventArgs<SignInResponse> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "SignInExternalAsync";
            retry.Try();
        }

        /// <summary>
        /// The one result event for direct, automatic and external sign in.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<SignInResponse>> SignInCompleted;

        /// <summary>
        /// Single attempt; returns the adapter's answer for the given token.
        /// </summary>
        public bool IsTokenStillValid(string token)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            return adapter.IsTokenStillValid(token);
        }

        public void IsTokenStillValidAsync(string token)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // Here the token is the value being checked rather than the credential for the call,
            // so it is captured directly and the retry is built without a token of its own.
            QueryRetry<bool> retry = new QueryRetry<bool>(delegate() { adapter.IsTokenStillValidAsync(token); }, IsTokenStillValidCompleted);
            adapter.IsTokenStillValidCompleted += delegate(object sender, AsyncCompletedEventArgs<bool> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "IsTokenStillValidAsync";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<bool>> IsTokenStillValidCompleted;

        public CreateSecurityTokenResult CreateSecurityTokenForDomain(long channelId, string domain)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Single attempt for a token tied to the given channel id and domain.
            return adapter.CreateSecurityTokenForDomain(channelId, domain);
        }


        /// <summary>
        /// Unlike the retrying methods, this one makes exactly one attempt with no QueryRetry, so
        /// an error or cancellation reaches the handler in the event arguments as the adapter
        /// reported it.
        /// </summary>
        public void CreateSecurityTokenForDomainAsync(long channelId, string domain)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Attached before the request starts so its completion is not missed; the handler
            // passes the adapter's arguments on unchanged but names this client as sender.
            adapter.CreateSecurityTokenForDomainCompleted += delegate(object sender, AsyncCompletedEventArgs<CreateSecurityTokenResult> e)
            {
                // The null check covers the case of no subscribers. The event is read when the
                // adapter completes, not when the call started, so handlers added in between are
                // still called, unlike with the retrying methods.
                if (this.CreateSecurityTokenForDomainCompleted != null) this.CreateSecurityTokenForDomainCompleted(this, e);
            };

            // Started only after the handler is attached.
            adapter.CreateSecurityTokenForDomainAsync(channelId, domain);
        }

        public event EventHandler<AsyncCompletedEventArgs<CreateSecurityTokenResult>> CreateSecurityTokenForDomainCompleted;


        // Revoke a security token for the given login information.
        public void RevokeSecurityToken(string username, ClientAppInfo clientAppInfo, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            adapter.RevokeSecurityToken(username, clientAppInfo, securityToken);
        }


        /// <summary>
        /// Direct forwarding like the domain-token method, without retry; completion is reported
        /// with the plain System.ComponentModel.AsyncCompletedEventArgs because there is no result
        /// value.
        /// </summary>
        public void RevokeSecurityTokenAsync(string username, ClientAppInfo clientAppInfo, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            adapter.RevokeSecurityTokenCompleted += delegate(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
            {
                // Same null check and re-raise as the domain-token handler, with this client as
                // sender.
                if (this.RevokeSecurityTokenCompleted != null) this.RevokeSecurityTokenCompleted(this, e);
            };

            adapter.RevokeSecurityTokenAsync(username, clientAppInfo, securityToken);
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RevokeSecurityTokenCompleted;

        // Semi-automatically upgrade a security token that does not yet have the correct privilege level for a given
        // user and program.
        public void UpgradeSecurityTokenWithLimitedAccess(string token, LimitedAccessRequest limitedAccessRequest)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Blocking call with no result; any outcome beyond returning is up to the adapter.
            adapter.UpgradeSecurityTokenWithLimitedAccess(token, limitedAccessRequest);
        }


        public void UpgradeSecurityTokenWithLimitedAccessAsync(string token, LimitedAccessRequest limitedAccessRequest)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // The non-generic QueryRetry is used because the operation has no result value; the
            // token is captured directly and not given to the retry, so every attempt sends that
            // same token.
            QueryRetry retry = new QueryRetry(delegate() { adapter.UpgradeSecurityTokenWithLimitedAccessAsync(token, limitedAccessRequest); }, UpgradeSecurityTokenWithLimitedAccessCompleted);
            adapter.UpgradeSecurityTokenWithLimitedAccessCompleted += delegate(object sender, System.ComponentModel.AsyncCompletedEventArgs e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "UpgradeSecurityTokenWithLimitedAccessAsync";
            retry.Try();
        }

        /// <summary>
        /// Raised through the non-generic retry, carrying only the error, cancellation and
        /// user-state information of AsyncCompletedEventArgs.
        /// </summary>
        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpgradeSecurityTokenWithLimitedAccessCompleted;

        #endregion


        public TextualAnnotation[] GetAnnotationList(long matchId, long segmentId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Single attempt returning the adapter's annotation array for the given match and
            // segment ids.
            return adapter.GetAnnotationList(matchId, segmentId, securityToken);
        }

        public void GetAnnotationListAsync(long matchId, long segmentId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<TextualAnnotation[]> retry = null;
            // Same token handling as CheckContentAccessAsync: the retry holds the token and each
            // attempt asks it which token to send, while the two ids stay as captured.
            retry = new QueryRetry<TextualAnnotation[]>(securityToken, delegate() { adapter.GetAnnotationListAsync(matchId, segmentId, retry.GetSecurityToken()); }, GetAnnotationListCompleted);
            adapter.GetAnnotationListCompleted += delegate(object sender, AsyncCompletedEventArgs<TextualAnnotation[]> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "GetAnnotationList";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<TextualAnnotation[]>> GetAnnotationListCompleted;

        public string GetAnonymousToken()
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Takes no token and returns the token string the adapter produces.
            return adapter.GetAnonymousToken();
        }

        public void GetAnonymousTokenAsync()
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            // No token is given to the retry because this request is the one that obtains a token.
            QueryRetry<String> retry = new QueryRetry<String>(delegate() { adapter.GetAnonymousTokenAsync(); }, GetAnonymousTokenCompleted);
            adapter.GetAnonymousTokenCompleted += delegate(object sender, AsyncCompletedEventArgs<String> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "GetAnonymousTokenAsync";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<String>> GetAnonymousTokenCompleted;

        public void LinkAccountToBrandedApp(long channelId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Blocking call with no result value.
            adapter.LinkAccountToBrandedApp(channelId, securityToken);
        }

        public void LinkAccountToBrandedAppAsync(long channelId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry retry = null;
            // Non-generic retry that still holds a token: the void-result variant lets each
            // attempt read the current token from the retry, which is why retry is declared null
            // before it is assigned.
            retry = new QueryRetry(securityToken, delegate() { adapter.LinkAccountToBrandedAppAsync(channelId, retry.GetSecurityToken()); }, LinkAccountToBrandedAppCompleted);
            adapter.LinkAccountToBrandedAppCompleted += delegate(object sender, System.ComponentModel.AsyncCompletedEventArgs e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "LinkAccountToBrandedAppAsync";
            retry.Try();
        }

        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LinkAccountToBrandedAppCompleted;

        public DownloadFileInfo[] GetAttachedFileList(long channelId, long collectionId, long matchId, string securityToken, bool canDownloadHQVideo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // The canDownloadHQVideo flag and all ids are passed to the adapter unchanged.
            return adapter.GetAttachedFileList(channelId, collectionId, matchId, securityToken, canDownloadHQVideo);
        }

        public void GetAttachedFileListAsync(long channelId, long collectionId, long matchId, string securityToken, bool canDownloadHQVideo)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<DownloadFileInfo[]> retry = null;
            // Only the token argument is replaced by retry.GetSecurityToken(); the ids and the
            // flag keep the values captured when this method was called, on every attempt.
            retry = new QueryRetry<DownloadFileInfo[]>(securityToken, delegate() { adapter.GetAttachedFileListAsync(channelId, collectionId, matchId, retry.GetSecurityToken(), canDownloadHQVideo); }, GetAttachedFileListCompleted);
            adapter.GetAttachedFileListCompleted += delegate(object sender, AsyncCompletedEventArgs<DownloadFileInfo[]> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "GetAttachedFileListAsync";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<DownloadFileInfo[]>> GetAttachedFileListCompleted;

        public ChannelExtended GetChannelExtendedInfo(long channelId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Single attempt returning the adapter's extended channel record.
            return adapter.GetChannelExtendedInfo(channelId, securityToken);
        }

        public void GetChannelExtendedInfoAsync(long channelId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<ChannelExtended> retry = null;
            // Same retrying token pattern; results reach GetChannelExtendedInfoCompleted.
            retry = new QueryRetry<ChannelExtended>(securityToken, delegate() { adapter.GetChannelExtendedInfoAsync(channelId, retry.GetSecurityToken()); }, GetChannelExtendedInfoCompleted);
            adapter.GetChannelExtendedInfoCompleted += delegate(object sender, AsyncCompletedEventArgs<ChannelExtended> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "GetChannelExtendedInfo";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<ChannelExtended>> GetChannelExtendedInfoCompleted;

        public ChannelBasic GetChannelInfo(long channelId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Single attempt returning the adapter's basic channel record.
            return adapter.GetChannelInfo(channelId, securityToken);
        }

        public void GetChannelInfoAsync(long channelId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<ChannelBasic> retry = null;
            // Same retrying token pattern; results reach GetChannelInfoCompleted.
            retry = new QueryRetry<ChannelBasic>(securityToken, delegate() { adapter.GetChannelInfoAsync(channelId, retry.GetSecurityToken()); }, GetChannelInfoCompleted);
            adapter.GetChannelInfoCompleted += delegate(object sender, AsyncCompletedEventArgs<ChannelBasic> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "GetChannelInfo";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<ChannelBasic>> GetChannelInfoCompleted;

        public long GetChannelSegmentInfoCount(long channelId, long collectionId, SearchContext searchContext, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Single attempt returning the adapter's count for the channel, collection and search
            // context.
            return adapter.GetChannelSegmentInfoCount(channelId, collectionId, searchContext, securityToken);
        }

        public void GetChannelSegmentInfoCountAsync(long channelId, long collectionId, SearchContext searchContext, string securityToken)
        {
            // Forwards with a null user state, so both overloads share one retrying
            // implementation.
            GetChannelSegmentInfoCountAsync(channelId, collectionId, searchContext, securityToken, null);
        }

        public void GetChannelSegmentInfoCountAsync(long channelId, long collectionId, SearchContext searchContext, string securityToken, object userState)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<long> retry = null;
            // userState is captured once and handed to the adapter unchanged on every attempt,
            // alongside the retry's current token.
            retry = new QueryRetry<long>(securityToken, delegate() { adapter.GetChannelSegmentInfoCountAsync(channelId, collectionId, searchContext, retry.GetSecurityToken(), userState); }, GetChannelSegmentInfoCountCompleted);
            adapter.GetChannelSegmentInfoCountCompleted += delegate(object sender, AsyncCompletedEventArgs<long> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "GetChannelSegmentInfoCountAsync";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<long>> GetChannelSegmentInfoCountCompleted;

        public SegmentSearchInfo[] GetChannelSegmentInfoList(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // startIndex and endIndex go to the adapter as given; nothing here checks their order
            // or range.
            return adapter.GetChannelSegmentInfoList(channelId, collectionId, searchContext, startIndex, endIndex, securityToken);
        }

        public void GetChannelSegmentInfoListAsync(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken)
        {
            // Forwards with a null user state to the overload that does the work.
            GetChannelSegmentInfoListAsync(channelId, collectionId, searchContext, startIndex, endIndex, securityToken, null);
        }

        public void GetChannelSegmentInfoListAsync(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken, object userState)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<SegmentSearchInfo[]> retry = null;
            // Each attempt resends the same channel, collection, search context and index range
            // with the retry's current token.
            retry = new QueryRetry<SegmentSearchInfo[]>(securityToken, delegate() { adapter.GetChannelSegmentInfoListAsync(channelId, collectionId, searchContext, startIndex, endIndex, retry.GetSecurityToken(), userState); }, GetChannelSegmentInfoListCompleted);
            adapter.GetChannelSegmentInfoListCompleted += delegate(object sender, AsyncCompletedEventArgs<SegmentSearchInfo[]> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "GetChannelSegmentInfoListAsync";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<SegmentSearchInfo[]>> GetChannelSegmentInfoListCompleted;

        public Library.Web.SegmentSearchInfoListPage GetChannelSegmentInfoListPage(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Page form of the list query, taking the same index range and returning the adapter's
            // page object.
            return adapter.GetChannelSegmentInfoListPage(channelId, collectionId, searchContext, startIndex, endIndex, securityToken);
        }

        public void GetChannelSegmentInfoListPageAsync(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken)
        {
            // Forwards with a null user state to the overload that does the work.
            GetChannelSegmentInfoListPageAsync(channelId, collectionId, searchContext, startIndex, endIndex, securityToken, null);
        }

        public void GetChannelSegmentInfoListPageAsync(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken, object userState)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<SegmentSearchInfoListPage> retry = null;
            // Same retry shape as the list query; only the result type and the completion event
            // differ.
            retry = new QueryRetry<SegmentSearchInfoListPage>(securityToken, delegate() { adapter.GetChannelSegmentInfoListPageAsync(channelId, collectionId, searchContext, startIndex, endIndex, retry.GetSecurityToken(), userState); }, GetChannelSegmentInfoListPageCompleted);
            adapter.GetChannelSegmentInfoListPageCompleted += delegate(object sender, AsyncCompletedEventArgs<SegmentSearchInfoListPage> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "GetChannelSegmentInfoListPageAsync";
            retry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<SegmentSearchInfoListPage>> GetChannelSegmentInfoListPageCompleted;

        public CollectionExtended GetCollectionExtendedInfo(long channelId, long collectionId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();
            // Single attempt returning the adapter's extended collection record.
            return adapter.GetCollectionExtendedInfo(channelId, collectionId, securityToken);
        }

        public void GetCollectionExtendedInfoAsync(long channelId, long collectionId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = CreateAdapter();

            QueryRetry<CollectionExtended> retry = null;
            // Same retrying token pattern; results reach GetCollectionExtendedInfoCompleted.
            retry = new QueryRetry<CollectionExtended>(securityToken, delegate() { adapter.GetCollectionExtendedInfoAsync(channelId, collectionId, retry.GetSecurityToken()); }, GetCollectionExtendedInfoCompleted);
            adapter.GetCollectionExtendedInfoCompleted += delegate(object sender, AsyncCompletedEventArgs<CollectionExtended> e) { retry.CompletedAsyncAction(sender, e); };
            retry.Name = "GetCollectionExtendedInfo";
            retry.Try();
        }

        /// <summary>
        /// As with the other retrying methods, handlers must be attached before
        /// GetCollectionExtendedInfoAsync is called.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<CollectionExtended>> GetCollectionExtendedInfoCompleted;

    }
}
