/*
 * Exposes four favorites operations of the mobile device service (remove, check, count and list)
 * on a WCF client, each as Begin/End pairs that forward to the channel and as event-based Async
 * methods; check, count and list also have a blocking call. On the event path, an XAsync method
 * lazily caches three delegates and hands them, with its arguments packed into an object array, to
 * ClientBase.InvokeAsync. InvokeAsync then calls OnBeginX, which unpacks that array by position
 * and calls BeginX. Later it calls OnEndX, which calls EndX and wraps any result in an array, and
 * finally OnXCompleted, which raises the XCompleted event. CreateChannel supplies the nested
 * channel class, whose methods turn each contract call into a named BeginInvoke/EndInvoke pair;
 * warning 1591 (missing XML comments on public members) is silenced for the whole file.
 */
#pragma warning disable 1591

namespace Renmevik.Model.WebSession {
    
    
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {

		#region RemoveDocumentFromFavorite

        /// <summary>
        /// Starts the removal on the channel and returns at once; the returned IAsyncResult must
        /// later be passed to EndRemoveDocumentFromFavorite to finish the call. EditorBrowsable
        /// Advanced keeps this APM pair out of default IntelliSense, in favour of the event-based
        /// method.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRemoveDocumentFromFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRemoveDocumentFromFavorite(contentReference, token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRemoveDocumentFromFavorite(System.IAsyncResult result) {
            // Completes the removal begun above and, in the usual APM pattern, rethrows any fault
            // the call raised; nothing is returned because the operation yields no value.
            base.Channel.EndRemoveDocumentFromFavorite(result);
        }


        /// <summary>
        /// The positions read here must match the array built in RemoveDocumentFromFavoriteAsync:
        /// index 0 is the content reference and index 1 the token. Swapping them would throw
        /// InvalidCastException when InvokeAsync calls this method.
        /// </summary>
        private System.IAsyncResult OnBeginRemoveDocumentFromFavorite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renmevik.Library.Base.DCPReference contentReference = ((Renmevik.Library.Base.DCPReference)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginRemoveDocumentFromFavorite(contentReference, token, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null rather than an array because the operation has no result; the completed
        /// handler builds plain AsyncCompletedEventArgs and never reads Results.
        /// </summary>
        private object[] OnEndRemoveDocumentFromFavorite(System.IAsyncResult result) {
            this.EndRemoveDocumentFromFavorite(result);
            return null;
        }
        
        /// <summary>
        /// InvokeAsync posts an InvokeAsyncCompletedEventArgs here as state. If no handler is
        /// subscribed, the outcome, including any error, goes nowhere.
        /// </summary>
        private void OnRemoveDocumentFromFavoriteCompleted(object state) {
            if ((this.RemoveDocumentFromFavoriteCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.RemoveDocumentFromFavoriteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        } 

        /// <summary>
        /// Convenience overload: passes null as userState, so handlers see a null UserState and
        /// cannot tell overlapping calls apart by it.
        /// </summary>
        public void RemoveDocumentFromFavoriteAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.RemoveDocumentFromFavoriteAsync(contentReference, token, null);
        }
        
        /// <summary>
        /// The three delegates are built on the first call and kept in fields, so later calls on
        /// the same client reuse them instead of allocating new ones.
        /// </summary>
        public void RemoveDocumentFromFavoriteAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginRemoveDocumentFromFavoriteDelegate == null)) {
                this.onBeginRemoveDocumentFromFavoriteDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginRemoveDocumentFromFavorite);
            }
            if ((this.onEndRemoveDocumentFromFavoriteDelegate == null)) {
                this.onEndRemoveDocumentFromFavoriteDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndRemoveDocumentFromFavorite);
            }
            if ((this.onRemoveDocumentFromFavoriteCompletedDelegate == null)) {
                this.onRemoveDocumentFromFavoriteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRemoveDocumentFromFavoriteCompleted);
            }
            // InvokeAsync runs the begin and end delegates and then posts the completed callback
            // through an AsyncOperation, so the event fires on the caller's SynchronizationContext
            // (for example a UI thread); userState comes back as e.UserState.
            base.InvokeAsync(this.onBeginRemoveDocumentFromFavoriteDelegate, new object[] {
                        contentReference,
                        token}, this.onEndRemoveDocumentFromFavoriteDelegate, this.onRemoveDocumentFromFavoriteCompletedDelegate, userState);
        }
		#endregion

		#region IsDocumentAlreadyFavorite

        /// <summary>
        /// Blocking call: waits for the service's answer on the calling thread and returns true
        /// when the referenced document is already a favorite of the token's session.
        /// </summary>
        public bool IsDocumentAlreadyFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            return base.Channel.IsDocumentAlreadyFavorite(contentReference, token);
        }
        
        /// <summary>
        /// APM start of the same check; pair it with EndIsDocumentAlreadyFavorite to obtain the
        /// bool.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsDocumentAlreadyFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsDocumentAlreadyFavorite(contentReference, token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsDocumentAlreadyFavorite(System.IAsyncResult result) {
            // Returns the bool produced by the operation started with
            // BeginIsDocumentAlreadyFavorite.
            return base.Channel.EndIsDocumentAlreadyFavorite(result);
        }
        
        /// <summary>
        /// Unpacks the argument array built in IsDocumentAlreadyFavoriteAsync; element 0 must be
        /// the reference and element 1 the token.
        /// </summary>
        private System.IAsyncResult OnBeginIsDocumentAlreadyFavorite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renmevik.Library.Base.DCPReference contentReference = ((Renmevik.Library.Base.DCPReference)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginIsDocumentAlreadyFavorite(contentReference, token, callback, asyncState);
        }
        
        private object[] OnEndIsDocumentAlreadyFavorite(System.IAsyncResult result) {
            // The bool is boxed into a one-element array; InvokeAsync hands that array on as
            // e.Results, which the completed handler passes to the event args.
            bool retVal = this.EndIsDocumentAlreadyFavorite(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Wraps Results, Error, Cancelled and UserState into
        /// IsDocumentAlreadyFavoriteCompletedEventArgs; with no subscriber the result is discarded.
        /// </summary>
        private void OnIsDocumentAlreadyFavoriteCompleted(object state) {
            if ((this.IsDocumentAlreadyFavoriteCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.IsDocumentAlreadyFavoriteCompleted(this, new IsDocumentAlreadyFavoriteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsDocumentAlreadyFavoriteAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.IsDocumentAlreadyFavoriteAsync(contentReference, token, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as the removal path, but tied to the
        /// IsDocumentAlreadyFavorite begin, end and completed methods.
        /// </summary>
        public void IsDocumentAlreadyFavoriteAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginIsDocumentAlreadyFavoriteDelegate == null)) {
                this.onBeginIsDocumentAlreadyFavoriteDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginIsDocumentAlreadyFavorite);
            }
            if ((this.onEndIsDocumentAlreadyFavoriteDelegate == null)) {
                this.onEndIsDocumentAlreadyFavoriteDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndIsDocumentAlreadyFavorite);
            }
            if ((this.onIsDocumentAlreadyFavoriteCompletedDelegate == null)) {
                this.onIsDocumentAlreadyFavoriteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsDocumentAlreadyFavoriteCompleted);
            }
            base.InvokeAsync(this.onBeginIsDocumentAlreadyFavoriteDelegate, new object[] {
                        contentReference,
                        token}, this.onEndIsDocumentAlreadyFavoriteDelegate, this.onIsDocumentAlreadyFavoriteCompletedDelegate, userState);
        }
		#endregion

		#region CountFavoriteDocument

        /// <summary>
        /// Blocking call that returns the number of favorite documents for the session identified
        /// by the token.
        /// </summary>
        public int CountFavoriteDocument(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            return base.Channel.CountFavoriteDocument(token);
        }
        
        /// <summary>
        /// APM start of the count; only the token is sent.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCountFavoriteDocument(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCountFavoriteDocument(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCountFavoriteDocument(System.IAsyncResult result) {
            return base.Channel.EndCountFavoriteDocument(result);
        }
        
        /// <summary>
        /// The count takes a single argument, so only index 0 is read; the array built in
        /// CountFavoriteDocumentAsync has exactly one element.
        /// </summary>
        private System.IAsyncResult OnBeginCountFavoriteDocument(object[] inValues, System.AsyncCallback callback, object asyncState) {
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[0]));
            return this.BeginCountFavoriteDocument(token, callback, asyncState);
        }
        
        private object[] OnEndCountFavoriteDocument(System.IAsyncResult result) {
            // For example, a count of 3 becomes the array { 3 }, which reaches
            // CountFavoriteDocumentCompletedEventArgs as e.Results.
            int retVal = this.EndCountFavoriteDocument(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CountFavoriteDocumentCompleted with the boxed count, error, cancel flag and user
        /// state taken from the posted state.
        /// </summary>
        private void OnCountFavoriteDocumentCompleted(object state) {
            if ((this.CountFavoriteDocumentCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.CountFavoriteDocumentCompleted(this, new CountFavoriteDocumentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CountFavoriteDocumentAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.CountFavoriteDocumentAsync(token, null);
        }
        
        /// <summary>
        /// Builds the count delegates on first use, then starts the call through InvokeAsync with a
        /// one-element argument array.
        /// </summary>
        public void CountFavoriteDocumentAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginCountFavoriteDocumentDelegate == null)) {
                this.onBeginCountFavoriteDocumentDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginCountFavoriteDocument);
            }
            if ((this.onEndCountFavoriteDocumentDelegate == null)) {
                this.onEndCountFavoriteDocumentDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndCountFavoriteDocument);
            }
            if ((this.onCountFavoriteDocumentCompletedDelegate == null)) {
                this.onCountFavoriteDocumentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountFavoriteDocumentCompleted);
            }
            base.InvokeAsync(this.onBeginCountFavoriteDocumentDelegate, new object[] {
                        token}, this.onEndCountFavoriteDocumentDelegate, this.onCountFavoriteDocumentCompletedDelegate, userState);
        }
		#endregion

		#region GetFavoriteDocumentList

        /// <summary>
        /// Blocking call returning the session's favorites as an array of DCPReference values, in
        /// whatever order the service sends them.
        /// </summary>
        public Renmevik.Library.Base.DCPReference[] GetFavoriteDocumentList(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            return base.Channel.GetFavoriteDocumentList(token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFavoriteDocumentList(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFavoriteDocumentList(token, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the asynchronous list request and returns the same array the blocking call
        /// would.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.DCPReference[] EndGetFavoriteDocumentList(System.IAsyncResult result) {
            return base.Channel.EndGetFavoriteDocumentList(result);
        }
        
        /// <summary>
        /// Reads the token from index 0 of the single-element array built in
        /// GetFavoriteDocumentListAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetFavoriteDocumentList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[0]));
            return this.BeginGetFavoriteDocumentList(token, callback, asyncState);
        }
        
        private object[] OnEndGetFavoriteDocumentList(System.IAsyncResult result) {
            // The whole reference array becomes the single element of Results, so the event args
            // receive an array inside an array.
            Renmevik.Library.Base.DCPReference[] retVal = this.EndGetFavoriteDocumentList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the posted outcome to GetFavoriteDocumentListCompleted subscribers through
        /// GetFavoriteDocumentListCompletedEventArgs.
        /// </summary>
        private void OnGetFavoriteDocumentListCompleted(object state) {
            if ((this.GetFavoriteDocumentListCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFavoriteDocumentListCompleted(this, new GetFavoriteDocumentListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFavoriteDocumentListAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.GetFavoriteDocumentListAsync(token, null);
        }
        
        /// <summary>
        /// Caches the list delegates on first use and starts the call; the completed event carries
        /// the userState given here.
        /// </summary>
        public void GetFavoriteDocumentListAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginGetFavoriteDocumentListDelegate == null)) {
                this.onBeginGetFavoriteDocumentListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetFavoriteDocumentList);
            }
            if ((this.onEndGetFavoriteDocumentListDelegate == null)) {
                this.onEndGetFavoriteDocumentListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetFavoriteDocumentList);
            }
            if ((this.onGetFavoriteDocumentListCompletedDelegate == null)) {
                this.onGetFavoriteDocumentListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFavoriteDocumentListCompleted);
            }
            base.InvokeAsync(this.onBeginGetFavoriteDocumentListDelegate, new object[] {
                        token}, this.onEndGetFavoriteDocumentListDelegate, this.onGetFavoriteDocumentListCompletedDelegate, userState);
        }
		#endregion

        /// <summary>
        /// ClientBase calls this to obtain its Channel, so every base.Channel call in this class is
        /// served by the nested channel class below.
        /// </summary>
        protected override IMobileDeviceService CreateChannel() {
            return new MobileDeviceServiceClientChannel(this);
        }
        
        private partial class MobileDeviceServiceClientChannel : System.ServiceModel.ClientBase<IMobileDeviceService>.ChannelBase<IMobileDeviceService>, IMobileDeviceService {
            
            /// <summary>
            /// Passes the owning client to ChannelBase, which uses that client's endpoint and
            /// channel factory for the BeginInvoke and EndInvoke calls.
            /// </summary>
            public MobileDeviceServiceClientChannel(System.ServiceModel.ClientBase<IMobileDeviceService> client) : 
                    base(client) {
            }
            
            /// <summary>
            /// Packs the arguments in contract order, starts the named operation with no callback,
            /// then calls EndInvoke right away, which waits for the reply; this gives a synchronous
            /// call on top of ChannelBase's asynchronous invoke. The name string must equal the
            /// contract's operation name.
            /// </summary>
            public Renmevik.DCPSecurity.Base.CreateActivationResult CreateActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = activationRequest;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreateActivation", _args, null, null);
                object _result_6 = base.EndInvoke("CreateActivation", _args, _result);
                return ((Renmevik.DCPSecurity.Base.CreateActivationResult)(_result_6));
            }
            
            /// <summary>
            /// Same pattern as CreateActivation: the request goes at index 0 and the token at index
            /// 1, and the reply object is cast to RevokeActivationResult.
            /// </summary>
            public Renmevik.DCPSecurity.Base.RevokeActivationResult RevokeActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = activationRequest;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("RevokeActivation", _args, null, null);
                object _result_7 = base.EndInvoke("RevokeActivation", _args, _result);
                return ((Renmevik.DCPSecurity.Base.RevokeActivationResult)(_result_7));
            }
            
            /// <summary>
            /// Takes no parameters, so an empty argument array is sent; the reply is cast to
            /// string.
            /// </summary>
            public string GetServiceVersion() {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetServiceVersion", _args, null, null);
                object _result_8 = base.EndInvoke("GetServiceVersion", _args, _result);
                return ((string)(_result_8));
            }
            
            /// <summary>
            /// Sends the two strings in parameter order and returns the session token that the
            /// other operations take as an argument.
            /// </summary>
            public schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken CreateSecurityToken(string accountPassword, string securityMagic) {
                object[] _args = new object[2];
                _args[0] = accountPassword;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("CreateSecurityToken", _args, null, null);
                object _result_10 = base.EndInvoke("CreateSecurityToken", _args, _result);
                return ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(_result_10));
            }
            
            /// <summary>
            /// The long document id is boxed into the argument array ahead of the token; the reply
            /// is returned as a string.
            /// </summary>
            public string GetDocumentForSynchronization(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = docId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetDocumentForSynchronization", _args, null, null);
                object _result_12 = base.EndInvoke("GetDocumentForSynchronization", _args, _result);
                return ((string)(_result_12));
            }
            
            /// <summary>
            /// Three arguments are sent in contract order (pool id, target, token), and the reply
            /// is cast to SynchSnapshot.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.SynchSnapshot GetLibraryItemSynchInfo(long poolId, int target, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = poolId;
                _args[1] = target;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetLibraryItemSynchInfo", _args, null, null);
                object _result_13 = base.EndInvoke("GetLibraryItemSynchInfo", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.SynchSnapshot)(_result_13));
            }
        }
    }
}

#pragma warning restore 1591
