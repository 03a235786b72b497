/*
 * Client-side proxy for the mobile device service's sign-in, security-token and activation
 * operations, built on WCF's ClientBase. Most operations come in three forms: a blocking call
 * forwarded straight to base.Channel, a Begin/End pair that also goes through the channel, and an
 * event-based Async method. The Async path packs its arguments into an object array and hands it
 * to ClientBase.InvokeAsync with three delegates. Those delegates unpack the array into the Begin
 * call, wrap the End result back into an array, and then raise the operation's Completed event.
 * The delegate fields are shared by all calls on one client instance and are created lazily on
 * first use.
 */
namespace Renmevik.Model.WebSession {
    using System;
    
    
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        /// <summary>
        /// Begin delegate for the event-based path. InvokeAsync passes back the array built in
        /// CreateAutomaticSecurityTokenAsync, so slot 0 holds data and slot 1 holds magicGlue. Both
        /// are strings, so if the array order and these indexes ever disagree, the casts still
        /// succeed and the two values are silently swapped on the wire.
        /// </summary>
        private System.IAsyncResult OnBeginCreateAutomaticSecurityToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string data = ((string)(inValues[0]));
            string magicGlue = ((string)(inValues[1]));
            return this.BeginCreateAutomaticSecurityToken(data, magicGlue, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate: it finishes the call and wraps the returned string in a one-element array,
        /// which InvokeAsync keeps as Results. If the End call throws, InvokeAsync captures the
        /// exception and reports it as Error on the completion event instead of letting it escape.
        /// </summary>
        private object[] OnEndCreateAutomaticSecurityToken(System.IAsyncResult result) {
            string retVal = this.EndCreateAutomaticSecurityToken(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this callback on the synchronization context that was current when the
        /// Async method was called, so handlers can run on a UI thread. With no subscribers, the
        /// outcome, including any error, is dropped. Otherwise the untyped state becomes typed args
        /// that expose the string result, the error, the cancelled flag and the caller's userState.
        /// </summary>
        private void OnCreateAutomaticSecurityTokenCompleted(object state) {
            if ((this.CreateAutomaticSecurityTokenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateAutomaticSecurityTokenCompleted(this, new CreateAutomaticSecurityTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Handlers of overlapping calls then cannot tell them apart by
        /// state.
        /// </summary>
        public void CreateAutomaticSecurityTokenAsync(string data, string magicGlue) {
            this.CreateAutomaticSecurityTokenAsync(data, magicGlue, null);
        }
        
        /// <summary>
        /// Returns at once; the result arrives only through CreateAutomaticSecurityTokenCompleted,
        /// so subscribe before calling. Each of the three delegates is built only while its field
        /// is null, then reused for every later call on this client.
        /// </summary>
        public void CreateAutomaticSecurityTokenAsync(string data, string magicGlue, object userState) {
            if ((this.onBeginCreateAutomaticSecurityTokenDelegate == null)) {
                this.onBeginCreateAutomaticSecurityTokenDelegate = new BeginOperationDelegate(this.OnBeginCreateAutomaticSecurityToken);
            }
            if ((this.onEndCreateAutomaticSecurityTokenDelegate == null)) {
                this.onEndCreateAutomaticSecurityTokenDelegate = new EndOperationDelegate(this.OnEndCreateAutomaticSecurityToken);
            }
            if ((this.onCreateAutomaticSecurityTokenCompletedDelegate == null)) {
                this.onCreateAutomaticSecurityTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateAutomaticSecurityTokenCompleted);
            }
            // This array order fixes the indexes that OnBeginCreateAutomaticSecurityToken reads:
            // data at 0, magicGlue at 1.
            base.InvokeAsync(this.onBeginCreateAutomaticSecurityTokenDelegate, new object[] {
                        data,
                        magicGlue}, this.onEndCreateAutomaticSecurityTokenDelegate, this.onCreateAutomaticSecurityTokenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call with no return value. It completes only when the channel call returns, and
        /// any failure reaches the caller as an exception from the channel.
        /// </summary>
        public void UpgradeSecurityTokenWithLimitedAccess(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest) {
            base.Channel.UpgradeSecurityTokenWithLimitedAccess(token, limitedAccessRequest);
        }
        
        /// <summary>
        /// Begin/End pair for callers that manage their own IAsyncResult. The attribute only hides
        /// the member from IntelliSense under some editor settings. Pass the returned IAsyncResult
        /// to EndUpgradeSecurityTokenWithLimitedAccess to complete the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpgradeSecurityTokenWithLimitedAccess(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpgradeSecurityTokenWithLimitedAccess(token, limitedAccessRequest, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the upgrade begun by BeginUpgradeSecurityTokenWithLimitedAccess. An error from
        /// the call surfaces here, not in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndUpgradeSecurityTokenWithLimitedAccess(System.IAsyncResult result) {
            base.Channel.EndUpgradeSecurityTokenWithLimitedAccess(result);
        }
        
        /// <summary>
        /// Slot 0 is the session token and slot 1 the limited-access request, matching the array in
        /// UpgradeSecurityTokenWithLimitedAccessAsync. Unlike the string-only operations, swapping
        /// them would fail the cast with InvalidCastException rather than pass wrong values
        /// silently.
        /// </summary>
        private System.IAsyncResult OnBeginUpgradeSecurityTokenWithLimitedAccess(object[] inValues, System.AsyncCallback callback, object asyncState) {
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[0]));
            Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest = ((Renmevik.DCPSecurity.Base.LimitedAccessRequest)(inValues[1]));
            return this.BeginUpgradeSecurityTokenWithLimitedAccess(token, limitedAccessRequest, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so the results array is null. The Completed handler
        /// therefore uses plain AsyncCompletedEventArgs, which carries no results.
        /// </summary>
        private object[] OnEndUpgradeSecurityTokenWithLimitedAccess(System.IAsyncResult result) {
            this.EndUpgradeSecurityTokenWithLimitedAccess(result);
            return null;
        }
        
        /// <summary>
        /// Only error, cancelled flag and userState reach the handler. A failed upgrade shows up as
        /// a non-null Error here, because the event-based path does not throw to the caller.
        /// </summary>
        private void OnUpgradeSecurityTokenWithLimitedAccessCompleted(object state) {
            if ((this.UpgradeSecurityTokenWithLimitedAccessCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpgradeSecurityTokenWithLimitedAccessCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpgradeSecurityTokenWithLimitedAccessAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest) {
            this.UpgradeSecurityTokenWithLimitedAccessAsync(token, limitedAccessRequest, null);
        }
        
        /// <summary>
        /// Delegates are cached in fields on first use, so repeated upgrades on the same client
        /// allocate only the argument array.
        /// </summary>
        public void UpgradeSecurityTokenWithLimitedAccessAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest, object userState) {
            if ((this.onBeginUpgradeSecurityTokenWithLimitedAccessDelegate == null)) {
                this.onBeginUpgradeSecurityTokenWithLimitedAccessDelegate = new BeginOperationDelegate(this.OnBeginUpgradeSecurityTokenWithLimitedAccess);
            }
            if ((this.onEndUpgradeSecurityTokenWithLimitedAccessDelegate == null)) {
                this.onEndUpgradeSecurityTokenWithLimitedAccessDelegate = new EndOperationDelegate(this.OnEndUpgradeSecurityTokenWithLimitedAccess);
            }
            if ((this.onUpgradeSecurityTokenWithLimitedAccessCompletedDelegate == null)) {
                this.onUpgradeSecurityTokenWithLimitedAccessCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpgradeSecurityTokenWithLimitedAccessCompleted);
            }
            // Token at 0, request at 1; OnBeginUpgradeSecurityTokenWithLimitedAccess depends on
            // this order.
            base.InvokeAsync(this.onBeginUpgradeSecurityTokenWithLimitedAccessDelegate, new object[] {
                        token,
                        limitedAccessRequest}, this.onEndUpgradeSecurityTokenWithLimitedAccessDelegate, this.onUpgradeSecurityTokenWithLimitedAccessCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the account, client app info and token in that order. Nothing is returned; success
        /// is signalled only by the absence of an exception.
        /// </summary>
        public void RevokeSecurityToken(string account, Renmevik.DCPSecurity.Base.ClientAppInfo appInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            base.Channel.RevokeSecurityToken(account, appInfo, token);
        }
        
        /// <summary>
        /// Starts the revoke without blocking. EndRevokeSecurityToken must receive this
        /// IAsyncResult to finish it and observe any error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRevokeSecurityToken(string account, Renmevik.DCPSecurity.Base.ClientAppInfo appInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRevokeSecurityToken(account, appInfo, token, callback, asyncState);
        }
        
        /// <summary>
        /// Returns nothing. It only completes the call or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRevokeSecurityToken(System.IAsyncResult result) {
            base.Channel.EndRevokeSecurityToken(result);
        }
        
        /// <summary>
        /// Three slots, in the order RevokeSecurityTokenAsync builds them: 0 is the account string,
        /// 1 the ClientAppInfo, 2 the SessionSecurityToken. For example, an array of { "a", info,
        /// tok } becomes BeginRevokeSecurityToken("a", info, tok, ...).
        /// </summary>
        private System.IAsyncResult OnBeginRevokeSecurityToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string account = ((string)(inValues[0]));
            Renmevik.DCPSecurity.Base.ClientAppInfo appInfo = ((Renmevik.DCPSecurity.Base.ClientAppInfo)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginRevokeSecurityToken(account, appInfo, token, callback, asyncState);
        }
        
        /// <summary>
        /// A void operation, so the End delegate returns a null results array.
        /// </summary>
        private object[] OnEndRevokeSecurityToken(System.IAsyncResult result) {
            this.EndRevokeSecurityToken(result);
            return null;
        }
        
        /// <summary>
        /// Reports completion without a result; a handler must inspect Error to learn whether the
        /// revoke failed.
        /// </summary>
        private void OnRevokeSecurityTokenCompleted(object state) {
            if ((this.RevokeSecurityTokenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RevokeSecurityTokenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void RevokeSecurityTokenAsync(string account, Renmevik.DCPSecurity.Base.ClientAppInfo appInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.RevokeSecurityTokenAsync(account, appInfo, token, null);
        }
        
        /// <summary>
        /// Builds the three cached delegates on first use; the call itself proceeds through
        /// base.InvokeAsync.
        /// </summary>
        public void RevokeSecurityTokenAsync(string account, Renmevik.DCPSecurity.Base.ClientAppInfo appInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginRevokeSecurityTokenDelegate == null)) {
                this.onBeginRevokeSecurityTokenDelegate = new BeginOperationDelegate(this.OnBeginRevokeSecurityToken);
            }
            if ((this.onEndRevokeSecurityTokenDelegate == null)) {
                this.onEndRevokeSecurityTokenDelegate = new EndOperationDelegate(this.OnEndRevokeSecurityToken);
            }
            if ((this.onRevokeSecurityTokenCompletedDelegate == null)) {
                this.onRevokeSecurityTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRevokeSecurityTokenCompleted);
            }
            // Argument order here must stay account, appInfo, token to match
            // OnBeginRevokeSecurityToken.
            base.InvokeAsync(this.onBeginRevokeSecurityTokenDelegate, new object[] {
                        account,
                        appInfo,
                        token}, this.onEndRevokeSecurityTokenDelegate, this.onRevokeSecurityTokenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Both strings go to the channel unchanged, and the service's string reply comes back as
        /// is. The client does not check or reshape either value.
        /// </summary>
        public string CreateSecurityTokenExt(string allTheStuff, string securityMagic) {
            return base.Channel.CreateSecurityTokenExt(allTheStuff, securityMagic);
        }
        
        /// <summary>
        /// Asynchronous start of CreateSecurityTokenExt. The token string is only available from
        /// EndCreateSecurityTokenExt.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSecurityTokenExt(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSecurityTokenExt(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the service's string for the call identified by result, or rethrows the call's
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateSecurityTokenExt(System.IAsyncResult result) {
            return base.Channel.EndCreateSecurityTokenExt(result);
        }
        
        /// <summary>
        /// Slot 0 is allTheStuff and slot 1 is securityMagic. Both are strings, so index order is
        /// the only thing that keeps them from being swapped.
        /// </summary>
        private System.IAsyncResult OnBeginCreateSecurityTokenExt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string allTheStuff = ((string)(inValues[0]));
            string securityMagic = ((string)(inValues[1]));
            return this.BeginCreateSecurityTokenExt(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply in a one-element array. The typed Completed args receive this array as
        /// their results, with the string at index 0.
        /// </summary>
        private object[] OnEndCreateSecurityTokenExt(System.IAsyncResult result) {
            string retVal = this.EndCreateSecurityTokenExt(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the posted state into CreateSecurityTokenExtCompletedEventArgs. If nobody
        /// subscribed, the reply is discarded.
        /// </summary>
        private void OnCreateSecurityTokenExtCompleted(object state) {
            if ((this.CreateSecurityTokenExtCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateSecurityTokenExtCompleted(this, new CreateSecurityTokenExtCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void CreateSecurityTokenExtAsync(string allTheStuff, string securityMagic) {
            this.CreateSecurityTokenExtAsync(allTheStuff, securityMagic, null);
        }
        
        /// <summary>
        /// Fire-and-return; the token string is delivered only through
        /// CreateSecurityTokenExtCompleted.
        /// </summary>
        public void CreateSecurityTokenExtAsync(string allTheStuff, string securityMagic, object userState) {
            if ((this.onBeginCreateSecurityTokenExtDelegate == null)) {
                this.onBeginCreateSecurityTokenExtDelegate = new BeginOperationDelegate(this.OnBeginCreateSecurityTokenExt);
            }
            if ((this.onEndCreateSecurityTokenExtDelegate == null)) {
                this.onEndCreateSecurityTokenExtDelegate = new EndOperationDelegate(this.OnEndCreateSecurityTokenExt);
            }
            if ((this.onCreateSecurityTokenExtCompletedDelegate == null)) {
                this.onCreateSecurityTokenExtCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSecurityTokenExtCompleted);
            }
            // allTheStuff at 0, securityMagic at 1, as OnBeginCreateSecurityTokenExt expects.
            base.InvokeAsync(this.onBeginCreateSecurityTokenExtDelegate, new object[] {
                        allTheStuff,
                        securityMagic}, this.onEndCreateSecurityTokenExtDelegate, this.onCreateSecurityTokenExtCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as CreateSecurityTokenExt: two strings in, the service's string out, with no
        /// client-side processing.
        /// </summary>
        public string CreateAutomaticSecurityTokenExt(string allTheStuff, string securityMagic) {
            return base.Channel.CreateAutomaticSecurityTokenExt(allTheStuff, securityMagic);
        }
        
        /// <summary>
        /// Begin half of the Begin/End pair; the reply is read with
        /// EndCreateAutomaticSecurityTokenExt.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateAutomaticSecurityTokenExt(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateAutomaticSecurityTokenExt(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call behind result finishes if it has not already, then returns its
        /// string or rethrows its error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateAutomaticSecurityTokenExt(System.IAsyncResult result) {
            return base.Channel.EndCreateAutomaticSecurityTokenExt(result);
        }
        
        /// <summary>
        /// Reads the two strings back in the order CreateAutomaticSecurityTokenExtAsync stored
        /// them.
        /// </summary>
        private System.IAsyncResult OnBeginCreateAutomaticSecurityTokenExt(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string allTheStuff = ((string)(inValues[0]));
            string securityMagic = ((string)(inValues[1]));
            return this.BeginCreateAutomaticSecurityTokenExt(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// One-element results array; index 0 carries the string reply to the typed event args.
        /// </summary>
        private object[] OnEndCreateAutomaticSecurityTokenExt(System.IAsyncResult result) {
            string retVal = this.EndCreateAutomaticSecurityTokenExt(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Typed args let handlers read the string reply directly; when Error is set, the reply is
        /// not meaningful.
        /// </summary>
        private void OnCreateAutomaticSecurityTokenExtCompleted(object state) {
            if ((this.CreateAutomaticSecurityTokenExtCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateAutomaticSecurityTokenExtCompleted(this, new CreateAutomaticSecurityTokenExtCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void CreateAutomaticSecurityTokenExtAsync(string allTheStuff, string securityMagic) {
            this.CreateAutomaticSecurityTokenExtAsync(allTheStuff, securityMagic, null);
        }
        
        /// <summary>
        /// Each delegate field is filled only while null, so every call after the first reuses the
        /// same three instances.
        /// </summary>
        public void CreateAutomaticSecurityTokenExtAsync(string allTheStuff, string securityMagic, object userState) {
            if ((this.onBeginCreateAutomaticSecurityTokenExtDelegate == null)) {
                this.onBeginCreateAutomaticSecurityTokenExtDelegate = new BeginOperationDelegate(this.OnBeginCreateAutomaticSecurityTokenExt);
            }
            if ((this.onEndCreateAutomaticSecurityTokenExtDelegate == null)) {
                this.onEndCreateAutomaticSecurityTokenExtDelegate = new EndOperationDelegate(this.OnEndCreateAutomaticSecurityTokenExt);
            }
            if ((this.onCreateAutomaticSecurityTokenExtCompletedDelegate == null)) {
                this.onCreateAutomaticSecurityTokenExtCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateAutomaticSecurityTokenExtCompleted);
            }
            // The order must match OnBeginCreateAutomaticSecurityTokenExt: allTheStuff, then
            // securityMagic.
            base.InvokeAsync(this.onBeginCreateAutomaticSecurityTokenExtDelegate, new object[] {
                        allTheStuff,
                        securityMagic}, this.onEndCreateAutomaticSecurityTokenExtDelegate, this.onCreateAutomaticSecurityTokenExtCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking sign-in that forwards both strings and returns the service's string reply
        /// unchanged.
        /// </summary>
        public string SignInDirect(string allTheStuff, string securityMagic) {
            return base.Channel.SignInDirect(allTheStuff, securityMagic);
        }
        
        /// <summary>
        /// Non-blocking start of SignInDirect. Completion is observed through the callback or by
        /// calling EndSignInDirect.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSignInDirect(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSignInDirect(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the sign-in reply string for result, or rethrows the failure of the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSignInDirect(System.IAsyncResult result) {
            return base.Channel.EndSignInDirect(result);
        }
        
        /// <summary>
        /// allTheStuff from slot 0, securityMagic from slot 1; both are strings, so a reordered
        /// array would swap them silently.
        /// </summary>
        private System.IAsyncResult OnBeginSignInDirect(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string allTheStuff = ((string)(inValues[0]));
            string securityMagic = ((string)(inValues[1]));
            return this.BeginSignInDirect(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the reply string as the sole element of the results array.
        /// </summary>
        private object[] OnEndSignInDirect(System.IAsyncResult result) {
            string retVal = this.EndSignInDirect(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Hands the reply, error, cancelled flag and userState to SignInDirectCompleted
        /// subscribers on the captured synchronization context.
        /// </summary>
        private void OnSignInDirectCompleted(object state) {
            if ((this.SignInDirectCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SignInDirectCompleted(this, new SignInDirectCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SignInDirectAsync(string allTheStuff, string securityMagic) {
            this.SignInDirectAsync(allTheStuff, securityMagic, null);
        }
        
        /// <summary>
        /// Starts SignInDirect through InvokeAsync. The method returns before the service replies,
        /// so state set by the handler is not yet available when it returns.
        /// </summary>
        public void SignInDirectAsync(string allTheStuff, string securityMagic, object userState) {
            if ((this.onBeginSignInDirectDelegate == null)) {
                this.onBeginSignInDirectDelegate = new BeginOperationDelegate(this.OnBeginSignInDirect);
            }
            if ((this.onEndSignInDirectDelegate == null)) {
                this.onEndSignInDirectDelegate = new EndOperationDelegate(this.OnEndSignInDirect);
            }
            if ((this.onSignInDirectCompletedDelegate == null)) {
                this.onSignInDirectCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSignInDirectCompleted);
            }
            // Argument order matching OnBeginSignInDirect.
            base.InvokeAsync(this.onBeginSignInDirectDelegate, new object[] {
                        allTheStuff,
                        securityMagic}, this.onEndSignInDirectDelegate, this.onSignInDirectCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous form of SignInAutomatic: the two strings go out as given and the string
        /// reply is returned.
        /// </summary>
        public string SignInAutomatic(string allTheStuff, string securityMagic) {
            return base.Channel.SignInAutomatic(allTheStuff, securityMagic);
        }
        
        /// <summary>
        /// Starts SignInAutomatic; pair it with EndSignInAutomatic.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSignInAutomatic(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSignInAutomatic(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Completes SignInAutomatic and returns its reply, or rethrows the call's error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSignInAutomatic(System.IAsyncResult result) {
            return base.Channel.EndSignInAutomatic(result);
        }
        
        /// <summary>
        /// Unpacks the two strings stored by SignInAutomaticAsync, index 0 then 1.
        /// </summary>
        private System.IAsyncResult OnBeginSignInAutomatic(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string allTheStuff = ((string)(inValues[0]));
            string securityMagic = ((string)(inValues[1]));
            return this.BeginSignInAutomatic(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// A single-element array holding the reply, stored by InvokeAsync as Results.
        /// </summary>
        private object[] OnEndSignInAutomatic(System.IAsyncResult result) {
            string retVal = this.EndSignInAutomatic(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SignInAutomaticCompleted with typed args; with no subscriber, the sign-in reply
        /// is lost.
        /// </summary>
        private void OnSignInAutomaticCompleted(object state) {
            if ((this.SignInAutomaticCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SignInAutomaticCompleted(this, new SignInAutomaticCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SignInAutomaticAsync(string allTheStuff, string securityMagic) {
            this.SignInAutomaticAsync(allTheStuff, securityMagic, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the three SignInAutomatic delegates, then starts the call.
        /// </summary>
        public void SignInAutomaticAsync(string allTheStuff, string securityMagic, object userState) {
            if ((this.onBeginSignInAutomaticDelegate == null)) {
                this.onBeginSignInAutomaticDelegate = new BeginOperationDelegate(this.OnBeginSignInAutomatic);
            }
            if ((this.onEndSignInAutomaticDelegate == null)) {
                this.onEndSignInAutomaticDelegate = new EndOperationDelegate(this.OnEndSignInAutomatic);
            }
            if ((this.onSignInAutomaticCompletedDelegate == null)) {
                this.onSignInAutomaticCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSignInAutomaticCompleted);
            }
            // allTheStuff at index 0, securityMagic at index 1.
            base.InvokeAsync(this.onBeginSignInAutomaticDelegate, new object[] {
                        allTheStuff,
                        securityMagic}, this.onEndSignInAutomaticDelegate, this.onSignInAutomaticCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous external sign-in; like the other sign-in variants, it passes two strings and
        /// returns a string.
        /// </summary>
        public string SignInExternal(string allTheStuff, string securityMagic) {
            return base.Channel.SignInExternal(allTheStuff, securityMagic);
        }
        
        /// <summary>
        /// Begin half of SignInExternal. The IAsyncResult it returns is what EndSignInExternal
        /// needs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSignInExternal(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSignInExternal(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reply for the given call, or rethrows its error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSignInExternal(System.IAsyncResult result) {
            return base.Channel.EndSignInExternal(result);
        }
        
        /// <summary>
        /// Same two-string unpacking as the other sign-in variants, fed by SignInExternalAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSignInExternal(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string allTheStuff = ((string)(inValues[0]));
            string securityMagic = ((string)(inValues[1]));
            return this.BeginSignInExternal(allTheStuff, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the reply so the typed Completed args can expose it at index 0.
        /// </summary>
        private object[] OnEndSignInExternal(System.IAsyncResult result) {
            string retVal = this.EndSignInExternal(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the outcome to SignInExternalCompleted; errors arrive here as Error, not as
        /// exceptions from SignInExternalAsync.
        /// </summary>
        private void OnSignInExternalCompleted(object state) {
            if ((this.SignInExternalCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SignInExternalCompleted(this, new SignInExternalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void SignInExternalAsync(string allTheStuff, string securityMagic) {
            this.SignInExternalAsync(allTheStuff, securityMagic, null);
        }
        
        /// <summary>
        /// Caches the delegates on first call, then hands off to InvokeAsync and returns
        /// immediately.
        /// </summary>
        public void SignInExternalAsync(string allTheStuff, string securityMagic, object userState) {
            if ((this.onBeginSignInExternalDelegate == null)) {
                this.onBeginSignInExternalDelegate = new BeginOperationDelegate(this.OnBeginSignInExternal);
            }
            if ((this.onEndSignInExternalDelegate == null)) {
                this.onEndSignInExternalDelegate = new EndOperationDelegate(this.OnEndSignInExternal);
            }
            if ((this.onSignInExternalCompletedDelegate == null)) {
                this.onSignInExternalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSignInExternalCompleted);
            }
            // Array order read by OnBeginSignInExternal.
            base.InvokeAsync(this.onBeginSignInExternalDelegate, new object[] {
                        allTheStuff,
                        securityMagic}, this.onEndSignInExternalDelegate, this.onSignInExternalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the activation request together with a session token and returns the service's
        /// typed CreateActivationResult as received.
        /// </summary>
        public Renmevik.DCPSecurity.Base.CreateActivationResult CreateActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.CreateActivation(activationRequest, securityToken);
        }
        
        /// <summary>
        /// Begin half of CreateActivation; the CreateActivationResult is obtained from
        /// EndCreateActivation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateActivation(activationRequest, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the typed result of the finished call, or rethrows its failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.CreateActivationResult EndCreateActivation(System.IAsyncResult result) {
            return base.Channel.EndCreateActivation(result);
        }
        
        /// <summary>
        /// Slot 0 must be the ActivationRequest and slot 1 the SessionSecurityToken. Because the
        /// types differ, reversing them throws InvalidCastException instead of passing mismatched
        /// values.
        /// </summary>
        private System.IAsyncResult OnBeginCreateActivation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renmevik.DCPSecurity.Base.ActivationRequest activationRequest = ((Renmevik.DCPSecurity.Base.ActivationRequest)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginCreateActivation(activationRequest, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The typed result becomes the single element of the results array.
        /// </summary>
        private object[] OnEndCreateActivation(System.IAsyncResult result) {
            Renmevik.DCPSecurity.Base.CreateActivationResult retVal = this.EndCreateActivation(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Typed args carry the CreateActivationResult to CreateActivationCompleted subscribers.
        /// </summary>
        private void OnCreateActivationCompleted(object state) {
            if ((this.CreateActivationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateActivationCompleted(this, new CreateActivationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState overload.
        /// </summary>
        public void CreateActivationAsync(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CreateActivationAsync(activationRequest, securityToken, null);
        }
        
        /// <summary>
        /// Creates the three CreateActivation delegates on first use and reuses them on later
        /// calls.
        /// </summary>
        public void CreateActivationAsync(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCreateActivationDelegate == null)) {
                this.onBeginCreateActivationDelegate = new BeginOperationDelegate(this.OnBeginCreateActivation);
            }
            if ((this.onEndCreateActivationDelegate == null)) {
                this.onEndCreateActivationDelegate = new EndOperationDelegate(this.OnEndCreateActivation);
            }
            if ((this.onCreateActivationCompletedDelegate == null)) {
                this.onCreateActivationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateActivationCompleted);
            }
            // activationRequest then securityToken, as OnBeginCreateActivation casts them.
            base.InvokeAsync(this.onBeginCreateActivationDelegate, new object[] {
                        activationRequest,
                        securityToken}, this.onEndCreateActivationDelegate, this.onCreateActivationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Revocation takes the same two inputs as CreateActivation but returns a
        /// RevokeActivationResult. It blocks until the service replies.
        /// </summary>
        public Renmevik.DCPSecurity.Base.RevokeActivationResult RevokeActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.RevokeActivation(activationRequest, securityToken);
        }
        
        /// <summary>
        /// Starts RevokeActivation; the result is read with EndRevokeActivation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRevokeActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRevokeActivation(activationRequest, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the revoke and returns the service's RevokeActivationResult, or rethrows the
        /// call's error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.RevokeActivationResult EndRevokeActivation(System.IAsyncResult result) {
            return base.Channel.EndRevokeActivation(result);
        }
    }
}
