/*
 * Sends calls from the app to a remote WCF service described by IMobileDeviceService and offers
 * each operation in three forms: a blocking call, a Begin/End pair, and an event-based Async
 * method. Every form ends up on base.Channel, the proxy that ClientBase builds for the contract.
 * The Async form passes through ClientBase.InvokeAsync in three steps. First an OnBegin method
 * unpacks the argument array and starts the Begin call. Then an OnEnd method finishes the call and
 * packs the reply into a one-element array. Last, an OnCompleted method wraps that array in a
 * typed event-args object and raises the matching Completed event. The callback delegates live in
 * per-operation fields and are built once per client instance.
 */
namespace Renmevik.Model.WebSession {
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ServiceModel;
    using schema.renmevik.com._2007._10;
    using schema.renmevik.com._2007._10.DCPSpecific;

    /// <summary>
    /// Wrapper around <see cref="System.ServiceModel.ClientBase{IMobileDeviceService}"/> class to enhance access
    /// to the web service functions.
    /// </summary>
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        /// <summary>
        /// ClientBase takes the endpoint and binding for the contract from the application
        /// configuration, not from code.
        /// </summary>
        public MobileDeviceServiceClient() {
        }
        
        /// <summary>
        /// The caller supplies the binding and address directly, so no configuration entry is
        /// needed. Both are handed to ClientBase unchanged.
        /// </summary>
        public MobileDeviceServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Blocks until the service replies. A fault or communication error is thrown to the caller
        /// here instead of being reported through CreateAccountCompleted.
        /// </summary>
        public string CreateAccount(string createAccountRequest, string securityMagic) {
            return base.Channel.CreateAccount(createAccountRequest, securityMagic);
        }
        
        /// <summary>
        /// Starts the call and returns at once. callback runs when the reply arrives, and
        /// asyncState comes back through IAsyncResult.AsyncState. Marking the method
        /// EditorBrowsable Advanced hides the Begin/End pair from ordinary completion lists, which
        /// leaves CreateAccountAsync as the visible non-blocking form.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateAccount(string createAccountRequest, string securityMagic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateAccount(createAccountRequest, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Must get the IAsyncResult that BeginCreateAccount returned. It returns the service's
        /// reply string, or rethrows the error the call ended with.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndCreateAccount(System.IAsyncResult result) {
            return base.Channel.EndCreateAccount(result);
        }
        
        /// <summary>
        /// InvokeAsync hands over the arguments as one object array. The indexes must match the
        /// order CreateAccountAsync packs them in, request at 0 and securityMagic at 1. If they
        /// differ, both casts still succeed but the values are swapped.
        /// </summary>
        private System.IAsyncResult OnBeginCreateAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string createAccountRequest = ((string)(inValues[0]));
            string securityMagic = ((string)(inValues[1]));
            return this.BeginCreateAccount(createAccountRequest, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single string reply in a one-element array. InvokeAsync carries this array as
        /// Results into the state that OnCreateAccountCompleted receives.
        /// </summary>
        private object[] OnEndCreateAccount(System.IAsyncResult result) {
            string retVal = this.EndCreateAccount(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts to the synchronization context
        /// captured when the call started, so on a UI thread the handlers can touch UI objects.
        /// With no subscribers, the reply and any error are dropped silently.
        /// </summary>
        private void OnCreateAccountCompleted(object state) {
            if ((this.CreateAccountCompleted != null)) {
                // The cast holds because InvokeAsync always posts an InvokeAsyncCompletedEventArgs
                // as the state. Error, Cancelled and UserState are copied over with Results, so a
                // handler can check for failure before it reads the reply.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateAccountCompleted(this, new CreateAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CreateAccountCompletedEventArgs> CreateAccountCompleted;

        /// <summary>
        /// Passes null as the user state, so handlers see e.UserState as null and cannot tell
        /// overlapping CreateAccount calls apart.
        /// </summary>
        public void CreateAccountAsync(string createAccountRequest, string securityMagic) {
            this.CreateAccountAsync(createAccountRequest, securityMagic, null);
        }
        
        /// <summary>
        /// Returns at once, and the outcome arrives only through CreateAccountCompleted. Each of
        /// the three delegate fields is filled on the first call and reused afterwards, so later
        /// calls allocate only the argument array.
        /// </summary>
        public void CreateAccountAsync(string createAccountRequest, string securityMagic, object userState) {
            if ((this.onBeginCreateAccountDelegate == null)) {
                this.onBeginCreateAccountDelegate = new BeginOperationDelegate(this.OnBeginCreateAccount);
            }
            if ((this.onEndCreateAccountDelegate == null)) {
                this.onEndCreateAccountDelegate = new EndOperationDelegate(this.OnEndCreateAccount);
            }
            if ((this.onCreateAccountCompletedDelegate == null)) {
                this.onCreateAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateAccountCompleted);
            }
            // The arguments go in the order OnBeginCreateAccount reads them. userState reaches the
            // event untouched. For example, passing the request id 7 lets the handler match
            // e.UserState against 7 to find this call.
            base.InvokeAsync(this.onBeginCreateAccountDelegate, new object[] {
                        createAccountRequest,
                        securityMagic}, this.onEndCreateAccountDelegate, this.onCreateAccountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no arguments and returns the service's version string, blocking until it arrives.
        /// </summary>
        public string GetServiceVersion() {
            return base.Channel.GetServiceVersion();
        }
        
        /// <summary>
        /// Begin half of the version query. callback and asyncState behave as in
        /// BeginCreateAccount.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetServiceVersion(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetServiceVersion(callback, asyncState);
        }
        
        /// <summary>
        /// Pass it the IAsyncResult from BeginGetServiceVersion. It returns the version string or
        /// rethrows the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndGetServiceVersion(System.IAsyncResult result) {
            return base.Channel.EndGetServiceVersion(result);
        }
        
        /// <summary>
        /// inValues is ignored because the operation has no parameters. GetServiceVersionAsync
        /// passes null for it.
        /// </summary>
        private System.IAsyncResult OnBeginGetServiceVersion(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetServiceVersion(callback, asyncState);
        }

        /// <summary>
        /// Puts the version string at index 0 of the result array, where
        /// GetServiceVersionCompletedEventArgs reads it.
        /// </summary>
        private object[] OnEndGetServiceVersion(System.IAsyncResult result) {
            string retVal = this.EndGetServiceVersion(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the captured synchronization context, the same way as
        /// OnCreateAccountCompleted. Nothing happens if GetServiceVersionCompleted has no handlers.
        /// </summary>
        private void OnGetServiceVersionCompleted(object state) {
            if ((this.GetServiceVersionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetServiceVersionCompleted(this, new GetServiceVersionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<GetServiceVersionCompletedEventArgs> GetServiceVersionCompleted;

        /// <summary>
        /// Starts the version query with a null user state.
        /// </summary>
        public void GetServiceVersionAsync() {
            this.GetServiceVersionAsync(null);
        }
        
        /// <summary>
        /// Builds the three delegates on first use and keeps them in fields for later calls on this
        /// instance.
        /// </summary>
        public void GetServiceVersionAsync(object userState) {
            if ((this.onBeginGetServiceVersionDelegate == null)) {
                this.onBeginGetServiceVersionDelegate = new BeginOperationDelegate(this.OnBeginGetServiceVersion);
            }
            if ((this.onEndGetServiceVersionDelegate == null)) {
                this.onEndGetServiceVersionDelegate = new EndOperationDelegate(this.OnEndGetServiceVersion);
            }
            if ((this.onGetServiceVersionCompletedDelegate == null)) {
                this.onGetServiceVersionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetServiceVersionCompleted);
            }
            // Null in place of the argument array works only because OnBeginGetServiceVersion
            // never indexes it. Adding a parameter to this operation would need an array here.
            base.InvokeAsync(this.onBeginGetServiceVersionDelegate, null, this.onEndGetServiceVersionDelegate, this.onGetServiceVersionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Asks the service for a SessionSecurityToken without passing any credentials, and blocks
        /// until it arrives.
        /// </summary>
        public SessionSecurityToken GetAnonymousToken() {
            return base.Channel.GetAnonymousToken();
        }
        
        /// <summary>
        /// Non-blocking start of the anonymous token request. It forwards callback and asyncState
        /// to the channel unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAnonymousToken(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAnonymousToken(callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call begun by BeginGetAnonymousToken and returns the token object, or
        /// rethrows the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SessionSecurityToken EndGetAnonymousToken(System.IAsyncResult result) {
            return base.Channel.EndGetAnonymousToken(result);
        }
        
        /// <summary>
        /// No arguments to unpack. InvokeAsync receives null for inValues from
        /// GetAnonymousTokenAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetAnonymousToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetAnonymousToken(callback, asyncState);
        }

        /// <summary>
        /// The token object becomes element 0 of the result array handed on to
        /// GetAnonymousTokenCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetAnonymousToken(System.IAsyncResult result) {
            SessionSecurityToken retVal = this.EndGetAnonymousToken(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps the outcome and raises GetAnonymousTokenCompleted on the captured context. The
        /// token is read from the event args, not returned.
        /// </summary>
        private void OnGetAnonymousTokenCompleted(object state) {
            if ((this.GetAnonymousTokenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAnonymousTokenCompleted(this, new GetAnonymousTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<GetAnonymousTokenCompletedEventArgs> GetAnonymousTokenCompleted;

        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void GetAnonymousTokenAsync() {
            this.GetAnonymousTokenAsync(null);
        }
        
        /// <summary>
        /// Same lazy creation of the begin, end and completion delegates as the other Async
        /// methods. The call returns before the token arrives.
        /// </summary>
        public void GetAnonymousTokenAsync(object userState) {
            if ((this.onBeginGetAnonymousTokenDelegate == null)) {
                this.onBeginGetAnonymousTokenDelegate = new BeginOperationDelegate(this.OnBeginGetAnonymousToken);
            }
            if ((this.onEndGetAnonymousTokenDelegate == null)) {
                this.onEndGetAnonymousTokenDelegate = new EndOperationDelegate(this.OnEndGetAnonymousToken);
            }
            if ((this.onGetAnonymousTokenCompletedDelegate == null)) {
                this.onGetAnonymousTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAnonymousTokenCompleted);
            }
            // null for the argument array, matching OnBeginGetAnonymousToken, which never reads
            // it.
            base.InvokeAsync(this.onBeginGetAnonymousTokenDelegate, null, this.onEndGetAnonymousTokenDelegate, this.onGetAnonymousTokenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends accountPassword and securityMagic and returns a SessionSecurityToken object.
        /// CreateSecurityToken2 takes the same two strings but returns a string.
        /// </summary>
        public SessionSecurityToken CreateSecurityToken(string accountPassword, string securityMagic) {
            return base.Channel.CreateSecurityToken(accountPassword, securityMagic);
        }
        
        /// <summary>
        /// Starts the token request without blocking. Both strings are passed through to the
        /// channel as given.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSecurityToken(string accountPassword, string securityMagic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSecurityToken(accountPassword, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call from BeginCreateSecurityToken and returns the token object, or rethrows
        /// its error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public SessionSecurityToken EndCreateSecurityToken(System.IAsyncResult result) {
            return base.Channel.EndCreateSecurityToken(result);
        }
        
        /// <summary>
        /// Index 0 is the password and index 1 is securityMagic, the order in which
        /// CreateSecurityTokenAsync builds the array.
        /// </summary>
        private System.IAsyncResult OnBeginCreateSecurityToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string accountPassword = ((string)(inValues[0]));
            string securityMagic = ((string)(inValues[1]));
            return this.BeginCreateSecurityToken(accountPassword, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the returned token as the only element of the result array.
        /// </summary>
        private object[] OnEndCreateSecurityToken(System.IAsyncResult result) {
            SessionSecurityToken retVal = this.EndCreateSecurityToken(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// The token reaches handlers inside CreateSecurityTokenCompletedEventArgs. Check e.Error
        /// first, since a failed call still raises this event.
        /// </summary>
        private void OnCreateSecurityTokenCompleted(object state) {
            if ((this.CreateSecurityTokenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateSecurityTokenCompleted(this, new CreateSecurityTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CreateSecurityTokenCompletedEventArgs> CreateSecurityTokenCompleted;

        /// <summary>
        /// Convenience overload that forwards with a null user state.
        /// </summary>
        public void CreateSecurityTokenAsync(string accountPassword, string securityMagic) {
            this.CreateSecurityTokenAsync(accountPassword, securityMagic, null);
        }
        
        /// <summary>
        /// Creates the three callback delegates once per client instance, then starts the call
        /// through InvokeAsync and returns at once.
        /// </summary>
        public void CreateSecurityTokenAsync(string accountPassword, string securityMagic, object userState) {
            if ((this.onBeginCreateSecurityTokenDelegate == null)) {
                this.onBeginCreateSecurityTokenDelegate = new BeginOperationDelegate(this.OnBeginCreateSecurityToken);
            }
            if ((this.onEndCreateSecurityTokenDelegate == null)) {
                this.onEndCreateSecurityTokenDelegate = new EndOperationDelegate(this.OnEndCreateSecurityToken);
            }
            if ((this.onCreateSecurityTokenCompletedDelegate == null)) {
                this.onCreateSecurityTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSecurityTokenCompleted);
            }
            // Argument order here must stay in step with the reads in OnBeginCreateSecurityToken.
            base.InvokeAsync(this.onBeginCreateSecurityTokenDelegate, new object[] {
                        accountPassword,
                        securityMagic}, this.onEndCreateSecurityTokenDelegate, this.onCreateSecurityTokenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same inputs as CreateSecurityToken, but the reply comes back as a plain string, not a
        /// SessionSecurityToken.
        /// </summary>
        public string CreateSecurityToken2(string accountPassword, string securityMagic) {
            return base.Channel.CreateSecurityToken2(accountPassword, securityMagic);
        }
        
        /// <summary>
        /// Begin form of CreateSecurityToken2. It forwards both strings, callback and asyncState
        /// unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSecurityToken2(string accountPassword, string securityMagic, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSecurityToken2(accountPassword, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string reply of the call started by BeginCreateSecurityToken2, or rethrows
        /// the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndCreateSecurityToken2(System.IAsyncResult result) {
            return base.Channel.EndCreateSecurityToken2(result);
        }
        
        /// <summary>
        /// Unpacks the password from index 0 and securityMagic from index 1, as packed by
        /// CreateSecurityToken2Async.
        /// </summary>
        private System.IAsyncResult OnBeginCreateSecurityToken2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string accountPassword = ((string)(inValues[0]));
            string securityMagic = ((string)(inValues[1]));
            return this.BeginCreateSecurityToken2(accountPassword, securityMagic, callback, asyncState);
        }
        
        /// <summary>
        /// Stores the string reply at index 0 for CreateSecurityToken2CompletedEventArgs.
        /// </summary>
        private object[] OnEndCreateSecurityToken2(System.IAsyncResult result) {
            string retVal = this.EndCreateSecurityToken2(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateSecurityToken2Completed on the captured context, copying the error,
        /// cancellation flag and user state alongside the result.
        /// </summary>
        private void OnCreateSecurityToken2Completed(object state) {
            if ((this.CreateSecurityToken2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateSecurityToken2Completed(this, new CreateSecurityToken2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CreateSecurityToken2CompletedEventArgs> CreateSecurityToken2Completed;

        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void CreateSecurityToken2Async(string accountPassword, string securityMagic) {
            this.CreateSecurityToken2Async(accountPassword, securityMagic, null);
        }
        
        /// <summary>
        /// Fills each delegate field only while it is still null, so the delegates are built once
        /// per client instance and the call returns before the reply.
        /// </summary>
        public void CreateSecurityToken2Async(string accountPassword, string securityMagic, object userState) {
            if ((this.onBeginCreateSecurityToken2Delegate == null)) {
                this.onBeginCreateSecurityToken2Delegate = new BeginOperationDelegate(this.OnBeginCreateSecurityToken2);
            }
            if ((this.onEndCreateSecurityToken2Delegate == null)) {
                this.onEndCreateSecurityToken2Delegate = new EndOperationDelegate(this.OnEndCreateSecurityToken2);
            }
            if ((this.onCreateSecurityToken2CompletedDelegate == null)) {
                this.onCreateSecurityToken2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSecurityToken2Completed);
            }
            // The two strings go in the order OnBeginCreateSecurityToken2 reads them.
            base.InvokeAsync(this.onBeginCreateSecurityToken2Delegate, new object[] {
                        accountPassword,
                        securityMagic}, this.onEndCreateSecurityToken2Delegate, this.onCreateSecurityToken2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends credentials and magicGlue to the service and returns its string reply
        /// synchronously.
        /// </summary>
        public string CreateExternalLoginSecurityToken(string credentials, string magicGlue) {
            return base.Channel.CreateExternalLoginSecurityToken(credentials, magicGlue);
        }
        
        /// <summary>
        /// Non-blocking start of the external-login token request.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateExternalLoginSecurityToken(string credentials, string magicGlue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateExternalLoginSecurityToken(credentials, magicGlue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the string reply for the call from BeginCreateExternalLoginSecurityToken, or
        /// rethrows the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndCreateExternalLoginSecurityToken(System.IAsyncResult result) {
            return base.Channel.EndCreateExternalLoginSecurityToken(result);
        }
        
        /// <summary>
        /// credentials sits at index 0 and magicGlue at index 1. Reordering the array in
        /// CreateExternalLoginSecurityTokenAsync would swap them silently, because both are
        /// strings.
        /// </summary>
        private System.IAsyncResult OnBeginCreateExternalLoginSecurityToken(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string credentials = ((string)(inValues[0]));
            string magicGlue = ((string)(inValues[1]));
            return this.BeginCreateExternalLoginSecurityToken(credentials, magicGlue, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the string reply as the single result element.
        /// </summary>
        private object[] OnEndCreateExternalLoginSecurityToken(System.IAsyncResult result) {
            string retVal = this.EndCreateExternalLoginSecurityToken(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds the typed event args from the InvokeAsync state and raises
        /// CreateExternalLoginSecurityTokenCompleted if anyone is subscribed.
        /// </summary>
        private void OnCreateExternalLoginSecurityTokenCompleted(object state) {
            if ((this.CreateExternalLoginSecurityTokenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateExternalLoginSecurityTokenCompleted(this, new CreateExternalLoginSecurityTokenCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CreateExternalLoginSecurityTokenCompletedEventArgs> CreateExternalLoginSecurityTokenCompleted;

        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void CreateExternalLoginSecurityTokenAsync(string credentials, string magicGlue) {
            this.CreateExternalLoginSecurityTokenAsync(credentials, magicGlue, null);
        }
        
        /// <summary>
        /// Lazily builds the begin, end and completion delegates, then hands everything to
        /// InvokeAsync.
        /// </summary>
        public void CreateExternalLoginSecurityTokenAsync(string credentials, string magicGlue, object userState) {
            if ((this.onBeginCreateExternalLoginSecurityTokenDelegate == null)) {
                this.onBeginCreateExternalLoginSecurityTokenDelegate = new BeginOperationDelegate(this.OnBeginCreateExternalLoginSecurityToken);
            }
            if ((this.onEndCreateExternalLoginSecurityTokenDelegate == null)) {
                this.onEndCreateExternalLoginSecurityTokenDelegate = new EndOperationDelegate(this.OnEndCreateExternalLoginSecurityToken);
            }
            if ((this.onCreateExternalLoginSecurityTokenCompletedDelegate == null)) {
                this.onCreateExternalLoginSecurityTokenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateExternalLoginSecurityTokenCompleted);
            }
            // Argument order matches OnBeginCreateExternalLoginSecurityToken.
            base.InvokeAsync(this.onBeginCreateExternalLoginSecurityTokenDelegate, new object[] {
                        credentials,
                        magicGlue}, this.onEndCreateExternalLoginSecurityTokenDelegate, this.onCreateExternalLoginSecurityTokenCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends data and magicGlue and returns the service's string reply, blocking until it
        /// arrives.
        /// </summary>
        public string CreateAutomaticSecurityToken(string data, string magicGlue) {
            return base.Channel.CreateAutomaticSecurityToken(data, magicGlue);
        }
        
        /// <summary>
        /// Begin form of the automatic-token request. It forwards every argument to the channel
        /// unchanged.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateAutomaticSecurityToken(string data, string magicGlue, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateAutomaticSecurityToken(data, magicGlue, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reply from the matching BeginCreateAutomaticSecurityToken call, or rethrows
        /// the call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public string EndCreateAutomaticSecurityToken(System.IAsyncResult result) {
            return base.Channel.EndCreateAutomaticSecurityToken(result);
        }
        
        /// <summary>
        /// The event-args type for this event carries the automatic-token reply together with
        /// error, cancellation and user state.
        /// </summary>
        public event System.EventHandler<CreateAutomaticSecurityTokenCompletedEventArgs> CreateAutomaticSecurityTokenCompleted;
        
        /// <summary>
        /// Typed with plain AsyncCompletedEventArgs, which carries only Error, Cancelled and
        /// UserState, so a handler gets no result value from this event.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpgradeSecurityTokenWithLimitedAccessCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RevokeSecurityTokenCompleted;
        
        public event System.EventHandler<CreateSecurityTokenExtCompletedEventArgs> CreateSecurityTokenExtCompleted;
        
        public event System.EventHandler<CreateAutomaticSecurityTokenExtCompletedEventArgs> CreateAutomaticSecurityTokenExtCompleted;
        
        /// <summary>
        /// Each of the three sign-in events has its own args type. A handler written for one cannot
        /// be attached to another.
        /// </summary>
        public event System.EventHandler<SignInDirectCompletedEventArgs> SignInDirectCompleted;
        
        public event System.EventHandler<SignInAutomaticCompletedEventArgs> SignInAutomaticCompleted;
        
        public event System.EventHandler<SignInExternalCompletedEventArgs> SignInExternalCompleted;
        
        /// <summary>
        /// Activation create and revoke results arrive through separate events with distinct args
        /// types.
        /// </summary>
        public event System.EventHandler<CreateActivationCompletedEventArgs> CreateActivationCompleted;
        
        public event System.EventHandler<RevokeActivationCompletedEventArgs> RevokeActivationCompleted;
        
        public event System.EventHandler<GetMySubscriptionsCompletedEventArgs> GetMySubscriptionsCompleted;
        
        public event System.EventHandler<GetChannelInfoCompletedEventArgs> GetChannelInfoCompleted;
        
        public event System.EventHandler<CanInAppPurchaseCompletedEventArgs> CanInAppPurchaseCompleted;
        
        public event System.EventHandler<ValidateReceiptCompletedEventArgs> ValidateReceiptCompleted;
        
        public event System.EventHandler<GetUserInfoCompletedEventArgs> GetUserInfoCompleted;
        
        public event System.EventHandler<GetUserPersonnalChannelRelatedInfoCompletedEventArgs> GetUserPersonnalChannelRelatedInfoCompleted;
        
        public event System.EventHandler<GetChannelListForProductCompletedEventArgs> GetChannelListForProductCompleted;
        
        public event System.EventHandler<GetChannelStatusCompletedEventArgs> GetChannelStatusCompleted;
        
        public event System.EventHandler<GetUserCollectionRightsCompletedEventArgs> GetUserCollectionRightsCompleted;
        
        public event System.EventHandler<CreatePersonalChannelCompletedEventArgs> CreatePersonalChannelCompleted;
        
        public event System.EventHandler<CreateCollectionCompletedEventArgs> CreateCollectionCompleted;
        
        public event System.EventHandler<SearchPlayListCompletedEventArgs> SearchPlayListCompleted;
        
        public event System.EventHandler<GetSmartPlayListCompletedEventArgs> GetSmartPlayListCompleted;
        
        public event System.EventHandler<GetPlaylistItemsInfoForPlaylistCompletedEventArgs> GetPlaylistItemsInfoForPlaylistCompleted;
        
        public event System.EventHandler<GetSegmentsInfoListCompletedEventArgs> GetSegmentsInfoListCompleted;
        
        public event System.EventHandler<GetSceneExtendedInfoListCompletedEventArgs> GetSceneExtendedInfoListCompleted;
        
        public event System.EventHandler<GetSharedUrlCompletedEventArgs> GetSharedUrlCompleted;
        
        public event System.EventHandler<LookupShortURLCompletedEventArgs> LookupShortURLCompleted;
        
        /// <summary>
        /// Another AsyncCompletedEventArgs event, so a handler can learn only whether the operation
        /// failed or was cancelled.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LinkAccountToBrandedAppCompleted;
        
        public event System.EventHandler<CheckContentAccessCompletedEventArgs> CheckContentAccessCompleted;
        
        public event System.EventHandler<GetSegmentExtendedInfoCompletedEventArgs> GetSegmentExtendedInfoCompleted;
        
        public event System.EventHandler<GetMatchExtendedInfoCompletedEventArgs> GetMatchExtendedInfoCompleted;
        
        public event System.EventHandler<GetDocumentInfoListCompletedEventArgs> GetDocumentInfoListCompleted;
        
        public event System.EventHandler<GetCollectionInfoCompletedEventArgs> GetCollectionInfoCompleted;
        
        public event System.EventHandler<GetSegmentKeywordListWithIdListCompletedEventArgs> GetSegmentKeywordListWithIdListCompleted;
        
        public event System.EventHandler<GetSegmentKeywordListWithIdListFromIdListCompletedEventArgs> GetSegmentKeywordListWithIdListFromIdListCompleted;
        
        public event System.EventHandler<GetUploaderSettingsCompletedEventArgs> GetUploaderSettingsCompleted;
        
        public event System.EventHandler<GetKeywordTemplateForPoolCompletedEventArgs> GetKeywordTemplateForPoolCompleted;
        
        public event System.EventHandler<GetChannelUploadStatusCompletedEventArgs> GetChannelUploadStatusCompleted;
        
        /// <summary>
        /// The Count…Completed events sit next to …WithPaging…Completed events for the same
        /// listings. Each has its own args type, so a caller that needs a total and a page
        /// subscribes to both.
        /// </summary>
        public event System.EventHandler<CountGetContentPoolInfoListCompletedEventArgs> CountGetContentPoolInfoListCompleted;
        
        public event System.EventHandler<GetContentPoolInfoListWithPagingCompletedEventArgs> GetContentPoolInfoListWithPagingCompleted;
        
        public event System.EventHandler<CountGetPoolCollectionInfoCompletedEventArgs> CountGetPoolCollectionInfoCompleted;
        
        public event System.EventHandler<GetPoolCollectionInfoCompletedEventArgs> GetPoolCollectionInfoCompleted;
        
        public event System.EventHandler<CountUploadableContentPoolInfoCompletedEventArgs> CountUploadableContentPoolInfoCompleted;
        
        public event System.EventHandler<GetUploadableContentPoolInfoListWithPagingCompletedEventArgs> GetUploadableContentPoolInfoListWithPagingCompleted;
        
        public event System.EventHandler<CountUploadableContentPoolInfo2CompletedEventArgs> CountUploadableContentPoolInfo2Completed;
        
        public event System.EventHandler<GetUploadableContentPoolInfoListWithPaging2CompletedEventArgs> GetUploadableContentPoolInfoListWithPaging2Completed;
        
        public event System.EventHandler<CountPoolCollectionUploadInfoCompletedEventArgs> CountPoolCollectionUploadInfoCompleted;
        
        public event System.EventHandler<GetPoolCollectionUploadInfoCompletedEventArgs> GetPoolCollectionUploadInfoCompleted;
        
        public event System.EventHandler<CreateMediaUploadSessionContextCompletedEventArgs> CreateMediaUploadSessionContextCompleted;
        
        public event System.EventHandler<CreateMediaUploadSessionContextForContentPoolCompletedEventArgs> CreateMediaUploadSessionContextForContentPoolCompleted;
        
        public event System.EventHandler<AddDocumentToCollectionCompletedEventArgs> AddDocumentToCollectionCompleted;
        
        public event System.EventHandler<GetDocumentFromCollectionCompletedEventArgs> GetDocumentFromCollectionCompleted;
        
        public event System.EventHandler<GetAttachedFileListCompletedEventArgs> GetAttachedFileListCompleted;
        
        /// <summary>
        /// The tagging-template add, delete and rename events use AsyncCompletedEventArgs and carry
        /// no result. The info-list and get events use their own args types.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddTaggingTemplateToChannelCompleted;
        
        public event System.EventHandler<GetTaggingTemplateInfoListCompletedEventArgs> GetTaggingTemplateInfoListCompleted;
        
        public event System.EventHandler<GetTaggingTemplateCompletedEventArgs> GetTaggingTemplateCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteTaggingTemplateCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RenameTaggingTemplateCompleted;
        
        public event System.EventHandler<GetLibraryItemSynchInfoCompletedEventArgs> GetLibraryItemSynchInfoCompleted;
        
        public event System.EventHandler<GetDocumentForSynchronizationCompletedEventArgs> GetDocumentForSynchronizationCompleted;
        
        public event System.EventHandler<AddDocumentToCollectionsWithSynchCompletedEventArgs> AddDocumentToCollectionsWithSynchCompleted;
        
        /// <summary>
        /// Deleting a document in a pool reports only error, cancellation and user state.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteDocumentInPoolCompleted;
        
        public event System.EventHandler<SynchronizeDocumentCompletedEventArgs> SynchronizeDocumentCompleted;
        
        public event System.EventHandler<GetCollectionForSynchronizationCompletedEventArgs> GetCollectionForSynchronizationCompleted;
        
        public event System.EventHandler<AddSynchronizedCollectionCompletedEventArgs> AddSynchronizedCollectionCompleted;
        
        /// <summary>
        /// The collection synchronisation events share the AsyncCompletedEventArgs shape, with no
        /// returned value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteSynchronizedCollectionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SynchronizeCollectionCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SynchronizeDocumentCollectionLinksCompleted;
        
        public event System.EventHandler<IsSynchroRequiredCompletedEventArgs> IsSynchroRequiredCompleted;
        
        public event System.EventHandler<GetNavigationTreeDefinitionListCompletedEventArgs> GetNavigationTreeDefinitionListCompleted;
        
        public event System.EventHandler<GetNavigationGroupListCompletedEventArgs> GetNavigationGroupListCompleted;
        
        public event System.EventHandler<GetFilterListCompletedEventArgs> GetFilterListCompleted;
        
        public event System.EventHandler<SearchMatchInChannelWithPagingCompletedEventArgs> SearchMatchInChannelWithPagingCompleted;
        
        public event System.EventHandler<SearchMatchInCollectionWithPagingCompletedEventArgs> SearchMatchInCollectionWithPagingCompleted;
        
        /// <summary>
        /// The channel and collection match counts come through separate events from the paged
        /// match searches above.
        /// </summary>
        public event System.EventHandler<CountSearchMatchInChannelCompletedEventArgs> CountSearchMatchInChannelCompleted;
        
        public event System.EventHandler<CountSearchMatchInCollectionCompletedEventArgs> CountSearchMatchInCollectionCompleted;
        
        public event System.EventHandler<CountSearchSegmentInChannelCompletedEventArgs> CountSearchSegmentInChannelCompleted;
        
        public event System.EventHandler<SearchSegmentInChannelWithPagingCompletedEventArgs> SearchSegmentInChannelWithPagingCompleted;
        
        public event System.EventHandler<SearchSegmentInCollectionWithPagingCompletedEventArgs> SearchSegmentInCollectionWithPagingCompleted;
        
        public event System.EventHandler<GetSceneListForDocumentCompletedEventArgs> GetSceneListForDocumentCompleted;
        
        public event System.EventHandler<GetScenesInfoListCompletedEventArgs> GetScenesInfoListCompleted;
        
        public event System.EventHandler<GetSceneExtendedInfoCompletedEventArgs> GetSceneExtendedInfoCompleted;
        
        public event System.EventHandler<GetSegmentListForDocumentCompletedEventArgs> GetSegmentListForDocumentCompleted;
        
        /// <summary>
        /// Both view-count increments report completion without a result value.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> IncrementViewCountCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> IncrementSegmentViewCountCompleted;
        
        public event System.EventHandler<AddDocumentToFavoriteCompletedEventArgs> AddDocumentToFavoriteCompleted;
        
        /// <summary>
        /// Removing a favourite reports no result, unlike the add, check and count events around
        /// it, which have their own args types.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RemoveDocumentFromFavoriteCompleted;
        
        public event System.EventHandler<IsDocumentAlreadyFavoriteCompletedEventArgs> IsDocumentAlreadyFavoriteCompleted;
        
        public event System.EventHandler<CountFavoriteDocumentCompletedEventArgs> CountFavoriteDocumentCompleted;
        
        public event System.EventHandler<GetFavoriteDocumentListCompletedEventArgs> GetFavoriteDocumentListCompleted;
    }
}
