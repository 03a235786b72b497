#pragma warning disable 1591

namespace Renmevik.Model.WebSession {
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        /// <summary>
        /// Ends a scene-info-list call started with BeginGetSceneExtendedInfoList and returns the
        /// channel's dictionary keyed by long. The result must be the IAsyncResult that Begin
        /// returned on this same channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended> EndGetSceneExtendedInfoList(System.IAsyncResult result) {
            return base.Channel.EndGetSceneExtendedInfoList(result);
        }

        /// <summary>
        /// Acts as the BeginOperationDelegate for GetSceneExtendedInfoListAsync. InvokeAsync passes
        /// in the array that the Async method built, so index 0 holds the scene ids and index 1
        /// holds the token, in exactly that order.
        /// </summary>
        private System.IAsyncResult OnBeginGetSceneExtendedInfoList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast succeeds for a null array as well. The Async method places the caller's
            // sceneIds here unchanged.
            long[] sceneIds = ((long[])(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetSceneExtendedInfoList(sceneIds, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Acts as the EndOperationDelegate. It wraps the single return value in a one-element
        /// array, and InvokeAsync later hands that array to the completion callback as Results.
        /// </summary>
        private object[] OnEndGetSceneExtendedInfoList(System.IAsyncResult result) {
            System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended> retVal = this.EndGetSceneExtendedInfoList(result);
            return new object[] { retVal };
        }

        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts when the operation finishes. If
        /// nobody has subscribed to GetSceneExtendedInfoListCompleted, the result is dropped and
        /// nothing else happens.
        /// </summary>
        private void OnGetSceneExtendedInfoListCompleted(object state) {
            if ((this.GetSceneExtendedInfoListCompleted != null)) {
                // InvokeAsync supplies this state object. It carries the Results array from
                // OnEndGetSceneExtendedInfoList, any exception thrown by Begin or End, the
                // cancelled flag and the caller's userState.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSceneExtendedInfoListCompleted(this, new GetSceneExtendedInfoListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Calls the overload below with a null userState, so handlers see null in UserState for
        /// calls made this way.
        /// </summary>
        public void GetSceneExtendedInfoListAsync(long[] sceneIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetSceneExtendedInfoListAsync(sceneIds, securityToken, null);
        }

        /// <summary>
        /// Builds each of the three delegates on its first use and keeps it in a field. Later calls
        /// reuse the same delegate instances instead of allocating new ones.
        /// </summary>
        public void GetSceneExtendedInfoListAsync(long[] sceneIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetSceneExtendedInfoListDelegate == null)) {
                this.onBeginGetSceneExtendedInfoListDelegate = new BeginOperationDelegate(this.OnBeginGetSceneExtendedInfoList);
            }
            if ((this.onEndGetSceneExtendedInfoListDelegate == null)) {
                this.onEndGetSceneExtendedInfoListDelegate = new EndOperationDelegate(this.OnEndGetSceneExtendedInfoList);
            }
            if ((this.onGetSceneExtendedInfoListCompletedDelegate == null)) {
                this.onGetSceneExtendedInfoListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSceneExtendedInfoListCompleted);
            }
            // The order of the array elements must match the indexes read in
            // OnBeginGetSceneExtendedInfoList. This method returns before the service answers, and
            // the result arrives only through GetSceneExtendedInfoListCompleted.
            base.InvokeAsync(this.onBeginGetSceneExtendedInfoListDelegate, new object[] {
                        sceneIds,
                        securityToken}, this.onEndGetSceneExtendedInfoListDelegate, this.onGetSceneExtendedInfoListCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call that waits for the service's GetSharedUrlResult for the given content
        /// reference. Exceptions from the channel reach the caller directly.
        /// </summary>
        public Renmevik.DCPSecurity.Base.GetSharedUrlResult GetSharedUrl(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetSharedUrl(contentReference, securityToken);
        }

        /// <summary>
        /// Starts the shared-URL request without blocking. The callback and asyncState go to the
        /// channel, which calls the callback once EndGetSharedUrl can be called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSharedUrl(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSharedUrl(contentReference, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Returns the GetSharedUrlResult for the call that Begin started. Faults raised during the
        /// call surface here instead of in Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.GetSharedUrlResult EndGetSharedUrl(System.IAsyncResult result) {
            return base.Channel.EndGetSharedUrl(result);
        }

        /// <summary>
        /// Unpacks the array built by GetSharedUrlAsync, reading the content reference at index 0
        /// and the security token at index 1, and then calls BeginGetSharedUrl.
        /// </summary>
        private System.IAsyncResult OnBeginGetSharedUrl(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renmevik.Library.Base.DCPReference contentReference = ((Renmevik.Library.Base.DCPReference)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetSharedUrl(contentReference, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Calls the End method and packs its single result into a one-element array for the
        /// completion event args.
        /// </summary>
        private object[] OnEndGetSharedUrl(System.IAsyncResult result) {
            Renmevik.DCPSecurity.Base.GetSharedUrlResult retVal = this.EndGetSharedUrl(result);
            return new object[] { retVal };
        }

        /// <summary>
        /// Raises GetSharedUrlCompleted on the context that InvokeAsync captured, but only when a
        /// handler is attached.
        /// </summary>
        private void OnGetSharedUrlCompleted(object state) {
            if ((this.GetSharedUrlCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSharedUrlCompleted(this, new GetSharedUrlCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetSharedUrlAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetSharedUrlAsync(contentReference, securityToken, null);
        }

        /// <summary>
        /// Creates the three GetSharedUrl delegates lazily. Each one is stored after the first call
        /// and reused afterwards.
        /// </summary>
        public void GetSharedUrlAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetSharedUrlDelegate == null)) {
                this.onBeginGetSharedUrlDelegate = new BeginOperationDelegate(this.OnBeginGetSharedUrl);
            }
            if ((this.onEndGetSharedUrlDelegate == null)) {
                this.onEndGetSharedUrlDelegate = new EndOperationDelegate(this.OnEndGetSharedUrl);
            }
            if ((this.onGetSharedUrlCompletedDelegate == null)) {
                this.onGetSharedUrlCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSharedUrlCompleted);
            }
            // The array carries contentReference first and securityToken second.
            // OnBeginGetSharedUrl depends on that order.
            base.InvokeAsync(this.onBeginGetSharedUrlDelegate, new object[] {
                        contentReference,
                        securityToken}, this.onEndGetSharedUrlDelegate, this.onGetSharedUrlCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking lookup of a short name. The service returns one string as the method result and
        /// a second string through the out parameter prefix.
        /// </summary>
        public string LookupShortURL(out string prefix, string shortName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.LookupShortURL(out prefix, shortName, securityToken);
        }

        /// <summary>
        /// The Begin half takes only the input values. The out value prefix is produced later, by
        /// EndLookupShortURL.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLookupShortURL(string shortName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLookupShortURL(shortName, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Completes the lookup and assigns prefix from the reply. This is where the out parameter
        /// of the blocking form arrives in the split pattern.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndLookupShortURL(out string prefix, System.IAsyncResult result) {
            return base.Channel.EndLookupShortURL(out prefix, result);
        }

        /// <summary>
        /// Reads the short name at index 0 and the token at index 1, which is the order
        /// LookupShortURLAsync uses when it builds the array.
        /// </summary>
        private System.IAsyncResult OnBeginLookupShortURL(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string shortName = ((string)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginLookupShortURL(shortName, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Turns the two outputs of the End call into one array, because an EndOperationDelegate
        /// can return results only as an object array.
        /// </summary>
        private object[] OnEndLookupShortURL(System.IAsyncResult result) {
            // GetDefaultValueForInitialization returns default(string), which is null. The local
            // therefore has a definite value before it is passed as out, and EndLookupShortURL
            // overwrites it.
            string prefix = this.GetDefaultValueForInitialization<string>();
            string retVal = this.EndLookupShortURL(out prefix, result);
            // The order here is prefix at index 0 and the returned string at index 1. Whatever
            // reads Results from LookupShortURLCompletedEventArgs receives them in this order, so
            // swapping them would swap the two values it sees.
            return new object[] {
                    prefix,
                    retVal};
        }

        /// <summary>
        /// Forwards the completion to LookupShortURLCompleted subscribers. Results holds the
        /// two-element array built above.
        /// </summary>
        private void OnLookupShortURLCompleted(object state) {
            if ((this.LookupShortURLCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LookupShortURLCompleted(this, new LookupShortURLCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LookupShortURLAsync(string shortName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.LookupShortURLAsync(shortName, securityToken, null);
        }

        /// <summary>
        /// Sets up the lookup delegates on first use and keeps them for later calls.
        /// </summary>
        public void LookupShortURLAsync(string shortName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginLookupShortURLDelegate == null)) {
                this.onBeginLookupShortURLDelegate = new BeginOperationDelegate(this.OnBeginLookupShortURL);
            }
            if ((this.onEndLookupShortURLDelegate == null)) {
                this.onEndLookupShortURLDelegate = new EndOperationDelegate(this.OnEndLookupShortURL);
            }
            if ((this.onLookupShortURLCompletedDelegate == null)) {
                this.onLookupShortURLCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLookupShortURLCompleted);
            }
            // Starts the asynchronous lookup. Only the inputs, shortName and securityToken, go
            // into the array, and prefix comes back through Results.
            base.InvokeAsync(this.onBeginLookupShortURLDelegate, new object[] {
                        shortName,
                        securityToken}, this.onEndLookupShortURLDelegate, this.onLookupShortURLCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking call to the service operation for the given channel id. It returns nothing, so
        /// success shows only as the absence of an exception.
        /// </summary>
        public void LinkAccountToBrandedApp(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            base.Channel.LinkAccountToBrandedApp(channelId, securityToken);
        }

        /// <summary>
        /// Starts the link request without blocking and hands callback and asyncState to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLinkAccountToBrandedApp(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLinkAccountToBrandedApp(channelId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Completes the link request. It returns no value, but it still surfaces any fault from
        /// the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLinkAccountToBrandedApp(System.IAsyncResult result) {
            base.Channel.EndLinkAccountToBrandedApp(result);
        }

        /// <summary>
        /// Begin adapter for LinkAccountToBrandedAppAsync. It reads the channel id at index 0 and
        /// the token at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginLinkAccountToBrandedApp(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The cast is an unbox. It works because LinkAccountToBrandedAppAsync boxes a long
            // parameter into index 0, and any other boxed numeric type would throw
            // InvalidCastException.
            long channelId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginLinkAccountToBrandedApp(channelId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Calls End even though there is no return value, so that faults are observed and passed
        /// to InvokeAsync as the Error.
        /// </summary>
        private object[] OnEndLinkAccountToBrandedApp(System.IAsyncResult result) {
            this.EndLinkAccountToBrandedApp(result);
            // Returning null is how a void operation reports that it has no results.
            return null;
        }

        /// <summary>
        /// Raises LinkAccountToBrandedAppCompleted when handlers are attached.
        /// </summary>
        private void OnLinkAccountToBrandedAppCompleted(object state) {
            if ((this.LinkAccountToBrandedAppCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Uses the base AsyncCompletedEventArgs, which has no Results, because
                // OnEndLinkAccountToBrandedApp produces none. Handlers learn the outcome only from
                // Error and Cancelled.
                this.LinkAccountToBrandedAppCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }

        public void LinkAccountToBrandedAppAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.LinkAccountToBrandedAppAsync(channelId, securityToken, null);
        }

        /// <summary>
        /// Creates the three link delegates once and reuses them. It then starts the call with
        /// channelId at index 0 and securityToken at index 1.
        /// </summary>
        public void LinkAccountToBrandedAppAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginLinkAccountToBrandedAppDelegate == null)) {
                this.onBeginLinkAccountToBrandedAppDelegate = new BeginOperationDelegate(this.OnBeginLinkAccountToBrandedApp);
            }
            if ((this.onEndLinkAccountToBrandedAppDelegate == null)) {
                this.onEndLinkAccountToBrandedAppDelegate = new EndOperationDelegate(this.OnEndLinkAccountToBrandedApp);
            }
            if ((this.onLinkAccountToBrandedAppCompletedDelegate == null)) {
                this.onLinkAccountToBrandedAppCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLinkAccountToBrandedAppCompleted);
            }
            base.InvokeAsync(this.onBeginLinkAccountToBrandedAppDelegate, new object[] {
                        channelId,
                        securityToken}, this.onEndLinkAccountToBrandedAppDelegate, this.onLinkAccountToBrandedAppCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking access check for a content reference. The service returns an int, and this
        /// method returns that int unchanged.
        /// </summary>
        public int CheckContentAccess(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.CheckContentAccess(contentReference, securityToken);
        }

        /// <summary>
        /// Starts the access check without blocking. The outcome is read by EndCheckContentAccess.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCheckContentAccess(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckContentAccess(contentReference, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Returns the int produced by the access check that Begin started.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCheckContentAccess(System.IAsyncResult result) {
            return base.Channel.EndCheckContentAccess(result);
        }

        /// <summary>
        /// Unpacks the content reference at index 0 and the token at index 1, as
        /// CheckContentAccessAsync packs them, and then calls Begin.
        /// </summary>
        private System.IAsyncResult OnBeginCheckContentAccess(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renmevik.Library.Base.DCPReference contentReference = ((Renmevik.Library.Base.DCPReference)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginCheckContentAccess(contentReference, securityToken, callback, asyncState);
        }

        /// <summary>
        /// The int result is boxed into a one-element array, and InvokeAsync later places that
        /// array in Results.
        /// </summary>
        private object[] OnEndCheckContentAccess(System.IAsyncResult result) {
            int retVal = this.EndCheckContentAccess(result);
            return new object[] { retVal };
        }

        /// <summary>
        /// Raises CheckContentAccessCompleted with event args built from Results, Error, Cancelled
        /// and UserState, but only when a handler is attached.
        /// </summary>
        private void OnCheckContentAccessCompleted(object state) {
            if ((this.CheckContentAccessCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CheckContentAccessCompleted(this, new CheckContentAccessCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void CheckContentAccessAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CheckContentAccessAsync(contentReference, securityToken, null);
        }

        /// <summary>
        /// Lazily creates and caches the three delegates for this operation, then starts the call
        /// through InvokeAsync. The method returns without waiting for the service.
        /// </summary>
        public void CheckContentAccessAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCheckContentAccessDelegate == null)) {
                this.onBeginCheckContentAccessDelegate = new BeginOperationDelegate(this.OnBeginCheckContentAccess);
            }
            if ((this.onEndCheckContentAccessDelegate == null)) {
                this.onEndCheckContentAccessDelegate = new EndOperationDelegate(this.OnEndCheckContentAccess);
            }
            if ((this.onCheckContentAccessCompletedDelegate == null)) {
                this.onCheckContentAccessCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckContentAccessCompleted);
            }
            base.InvokeAsync(this.onBeginCheckContentAccessDelegate, new object[] {
                        contentReference,
                        securityToken}, this.onEndCheckContentAccessDelegate, this.onCheckContentAccessCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking fetch of MDSegmentExtended data for one segment id.
        /// </summary>
        public Renmevik.Library.Base.MDSegmentExtended GetSegmentExtendedInfo(long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetSegmentExtendedInfo(segmentId, securityToken);
        }

        /// <summary>
        /// Starts the segment request without blocking. The callback fires when
        /// EndGetSegmentExtendedInfo may be called.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSegmentExtendedInfo(long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSegmentExtendedInfo(segmentId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Completes the segment request and returns the MDSegmentExtended from the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.MDSegmentExtended EndGetSegmentExtendedInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSegmentExtendedInfo(result);
        }

        /// <summary>
        /// Reads the boxed long segment id at index 0 and the token at index 1, then begins the
        /// call.
        /// </summary>
        private System.IAsyncResult OnBeginGetSegmentExtendedInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long segmentId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetSegmentExtendedInfo(segmentId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Wraps the single MDSegmentExtended result in a one-element array for the completion
        /// event args.
        /// </summary>
        private object[] OnEndGetSegmentExtendedInfo(System.IAsyncResult result) {
            Renmevik.Library.Base.MDSegmentExtended retVal = this.EndGetSegmentExtendedInfo(result);
            return new object[] { retVal };
        }

        /// <summary>
        /// Raises GetSegmentExtendedInfoCompleted only when subscribers are present, and otherwise
        /// discards the result.
        /// </summary>
        private void OnGetSegmentExtendedInfoCompleted(object state) {
            if ((this.GetSegmentExtendedInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSegmentExtendedInfoCompleted(this, new GetSegmentExtendedInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetSegmentExtendedInfoAsync(long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetSegmentExtendedInfoAsync(segmentId, securityToken, null);
        }

        /// <summary>
        /// Creates the segment delegates on first use and keeps them in fields. It then starts the
        /// call with segmentId at index 0 and securityToken at index 1.
        /// </summary>
        public void GetSegmentExtendedInfoAsync(long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetSegmentExtendedInfoDelegate == null)) {
                this.onBeginGetSegmentExtendedInfoDelegate = new BeginOperationDelegate(this.OnBeginGetSegmentExtendedInfo);
            }
            if ((this.onEndGetSegmentExtendedInfoDelegate == null)) {
                this.onEndGetSegmentExtendedInfoDelegate = new EndOperationDelegate(this.OnEndGetSegmentExtendedInfo);
            }
            if ((this.onGetSegmentExtendedInfoCompletedDelegate == null)) {
                this.onGetSegmentExtendedInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSegmentExtendedInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetSegmentExtendedInfoDelegate, new object[] {
                        segmentId,
                        securityToken}, this.onEndGetSegmentExtendedInfoDelegate, this.onGetSegmentExtendedInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// This operation takes two ids, poolId and matchId, and returns MatchExtended. The two are
        /// passed to the channel in the same order they are received.
        /// </summary>
        public Renmevik.Library.Base.MatchExtended GetMatchExtendedInfo(long poolId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetMatchExtendedInfo(poolId, matchId, securityToken);
        }

        /// <summary>
        /// Starts the match request without blocking. Both ids come before the token in the
        /// parameter list.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMatchExtendedInfo(long poolId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMatchExtendedInfo(poolId, matchId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Completes the match request and returns the MatchExtended from the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.MatchExtended EndGetMatchExtendedInfo(System.IAsyncResult result) {
            return base.Channel.EndGetMatchExtendedInfo(result);
        }

        /// <summary>
        /// This adapter reads three slots instead of two. A call such as
        /// GetMatchExtendedInfoAsync(5, 9, token) builds {5, 9, token}, so poolId becomes 5 and
        /// matchId becomes 9.
        /// </summary>
        private System.IAsyncResult OnBeginGetMatchExtendedInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Both ids are unboxed as long, which matches the long parameters that
            // GetMatchExtendedInfoAsync puts in the array.
            long poolId = ((long)(inValues[0]));
            long matchId = ((long)(inValues[1]));
            // The token sits at index 2 here, not at index 1 as in the two-input operations in
            // this class.
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginGetMatchExtendedInfo(poolId, matchId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Packs the single MatchExtended result into a one-element array for
        /// GetMatchExtendedInfoCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetMatchExtendedInfo(System.IAsyncResult result) {
            Renmevik.Library.Base.MatchExtended retVal = this.EndGetMatchExtendedInfo(result);
            return new object[] { retVal };
        }

        private void OnGetMatchExtendedInfoCompleted(object state) {
            if ((this.GetMatchExtendedInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMatchExtendedInfoCompleted(this, new GetMatchExtendedInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState, so handlers cannot tell apart overlapping calls made through
        /// this overload.
        /// </summary>
        public void GetMatchExtendedInfoAsync(long poolId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetMatchExtendedInfoAsync(poolId, matchId, securityToken, null);
        }

        /// <summary>
        /// Lazily creates the match delegates. The array below must stay poolId, matchId,
        /// securityToken to match the indexes in OnBeginGetMatchExtendedInfo.
        /// </summary>
        public void GetMatchExtendedInfoAsync(long poolId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetMatchExtendedInfoDelegate == null)) {
                this.onBeginGetMatchExtendedInfoDelegate = new BeginOperationDelegate(this.OnBeginGetMatchExtendedInfo);
            }
            if ((this.onEndGetMatchExtendedInfoDelegate == null)) {
                this.onEndGetMatchExtendedInfoDelegate = new EndOperationDelegate(this.OnEndGetMatchExtendedInfo);
            }
            if ((this.onGetMatchExtendedInfoCompletedDelegate == null)) {
                this.onGetMatchExtendedInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMatchExtendedInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetMatchExtendedInfoDelegate, new object[] {
                        poolId,
                        matchId,
                        securityToken}, this.onEndGetMatchExtendedInfoDelegate, this.onGetMatchExtendedInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking fetch that sends an array of document ids and returns an array of MatchBasic.
        /// The id array goes to the channel as it is, without checks or copying here.
        /// </summary>
        public Renmevik.Library.Base.MatchBasic[] GetDocumentInfoList(long[] docIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetDocumentInfoList(docIdList, securityToken);
        }

        /// <summary>
        /// Starts the document-list request without blocking. The MatchBasic array comes back
        /// through EndGetDocumentInfoList.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDocumentInfoList(long[] docIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDocumentInfoList(docIdList, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Completes the document-list request and returns the array that the channel produced.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.MatchBasic[] EndGetDocumentInfoList(System.IAsyncResult result) {
            return base.Channel.EndGetDocumentInfoList(result);
        }

        /// <summary>
        /// Reads the id array at index 0 and the token at index 1, the order used by
        /// GetDocumentInfoListAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetDocumentInfoList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] docIdList = ((long[])(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetDocumentInfoList(docIdList, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Wraps the returned MatchBasic array as the single element of Results. A null reply array
        /// therefore becomes a one-element array holding null.
        /// </summary>
        private object[] OnEndGetDocumentInfoList(System.IAsyncResult result) {
            Renmevik.Library.Base.MatchBasic[] retVal = this.EndGetDocumentInfoList(result);
            return new object[] { retVal };
        }

        /// <summary>
        /// Raises GetDocumentInfoListCompleted for attached handlers.
        /// </summary>
        private void OnGetDocumentInfoListCompleted(object state) {
            if ((this.GetDocumentInfoListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDocumentInfoListCompleted(this, new GetDocumentInfoListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Passes a null userState to the full overload.
        /// </summary>
        public void GetDocumentInfoListAsync(long[] docIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetDocumentInfoListAsync(docIdList, securityToken, null);
        }

        /// <summary>
        /// Creates and caches the document-list delegates. It then starts the call with docIdList
        /// at index 0 and securityToken at index 1.
        /// </summary>
        public void GetDocumentInfoListAsync(long[] docIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetDocumentInfoListDelegate == null)) {
                this.onBeginGetDocumentInfoListDelegate = new BeginOperationDelegate(this.OnBeginGetDocumentInfoList);
            }
            if ((this.onEndGetDocumentInfoListDelegate == null)) {
                this.onEndGetDocumentInfoListDelegate = new EndOperationDelegate(this.OnEndGetDocumentInfoList);
            }
            if ((this.onGetDocumentInfoListCompletedDelegate == null)) {
                this.onGetDocumentInfoListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentInfoListCompleted);
            }
            base.InvokeAsync(this.onBeginGetDocumentInfoListDelegate, new object[] {
                        docIdList,
                        securityToken}, this.onEndGetDocumentInfoListDelegate, this.onGetDocumentInfoListCompletedDelegate, userState);
        }

        /// <summary>
        /// Blocking fetch of CollectionBasic data for one collection id.
        /// </summary>
        public Renmevik.Library.Base.CollectionBasic GetCollectionInfo(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetCollectionInfo(collectionId, securityToken);
        }

        /// <summary>
        /// Starts the collection request without blocking. The callback and asyncState pass through
        /// to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCollectionInfo(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCollectionInfo(collectionId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Completes the collection request and returns the CollectionBasic from the reply.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.CollectionBasic EndGetCollectionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetCollectionInfo(result);
        }

        /// <summary>
        /// Unboxes the collection id from index 0 and takes the token from index 1 before it calls
        /// BeginGetCollectionInfo.
        /// </summary>
        private System.IAsyncResult OnBeginGetCollectionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetCollectionInfo(collectionId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Packs the CollectionBasic result into a one-element Results array.
        /// </summary>
        private object[] OnEndGetCollectionInfo(System.IAsyncResult result) {
            Renmevik.Library.Base.CollectionBasic retVal = this.EndGetCollectionInfo(result);
            return new object[] { retVal };
        }

        /// <summary>
        /// Raises GetCollectionInfoCompleted only when a handler is attached, and otherwise drops
        /// the result.
        /// </summary>
        private void OnGetCollectionInfoCompleted(object state) {
            if ((this.GetCollectionInfoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCollectionInfoCompleted(this, new GetCollectionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Forwards to the three-argument overload with a null userState. The result is delivered
        /// later through GetCollectionInfoCompleted.
        /// </summary>
        public void GetCollectionInfoAsync(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetCollectionInfoAsync(collectionId, securityToken, null);
        }
    }
}
#pragma warning restore 1591
