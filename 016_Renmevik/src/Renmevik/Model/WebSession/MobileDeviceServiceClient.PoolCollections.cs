/*
 * Exposes the mobile device service's pool-collection and uploadable-content-pool operations
 * through three calling styles that share one WCF channel: blocking methods, Begin/End pairs, and
 * event-based Async methods. Blocking and Begin/End members forward straight to base.Channel, so
 * the service contract alone decides what is sent and returned. Each Async method packs its
 * arguments into an object array, caches three delegates in instance fields, and hands them to
 * ClientBase.InvokeAsync. InvokeAsync calls the OnBegin helper to unpack the array and start the
 * Begin call, then the OnEnd helper to wrap the End result in a one-element array, and finally
 * posts the OnCompleted helper, which raises the matching Completed event. The array order built
 * in each Async method must match the indices its OnBegin helper reads.
 */
namespace Renmevik.Model.WebSession {
    using System;
    
    
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        /// <summary>
        /// Starts the count request without blocking the caller. The returned IAsyncResult must
        /// later go to EndCountGetPoolCollectionInfo on this same client, and callback runs once
        /// the reply or a failure arrives. The Advanced browsable state only hides the member from
        /// editor completion lists; it stays callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCountGetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCountGetPoolCollectionInfo(serviceKind, poolIdList, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the request started by BeginCountGetPoolCollectionInfo has finished, then
        /// returns its count. A service fault or communication failure is thrown here, not at
        /// Begin, so callers of the Begin/End pair must handle exceptions on this side.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCountGetPoolCollectionInfo(System.IAsyncResult result) {
            return base.Channel.EndCountGetPoolCollectionInfo(result);
        }
        
        /// <summary>
        /// Serves as the begin delegate for InvokeAsync. It unboxes the argument array built by
        /// CountGetPoolCollectionInfoAsync by position: slot 0 is the service kind, slot 1 the pool
        /// ids and slot 2 the token. If either side is reordered, these casts throw
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginCountGetPoolCollectionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind = ((www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum)(inValues[0]));
            long[] poolIdList = ((long[])(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginCountGetPoolCollectionInfo(serviceKind, poolIdList, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Serves as the end delegate. InvokeAsync calls it once the reply is in, and the returned
        /// array becomes the Results of the completed event args, so the count sits at index 0. An
        /// exception from the End call is caught by ClientBase and delivered as the event's Error
        /// instead of being thrown to the original caller.
        /// </summary>
        private object[] OnEndCountGetPoolCollectionInfo(System.IAsyncResult result) {
            int retVal = this.EndCountGetPoolCollectionInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this callback through the synchronization context captured when the
        /// Async call began, so a UI caller receives the event on its own thread. The cast holds
        /// because ClientBase passes its InvokeAsyncCompletedEventArgs as the state. With no
        /// subscriber, the outcome, including any error, is dropped.
        /// </summary>
        private void OnCountGetPoolCollectionInfoCompleted(object state) {
            if ((this.CountGetPoolCollectionInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.CountGetPoolCollectionInfoCompleted(this, new CountGetPoolCollectionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Handlers therefore cannot tell apart
        /// several overlapping calls of this operation by their UserState.
        /// </summary>
        public void CountGetPoolCollectionInfoAsync(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CountGetPoolCollectionInfoAsync(serviceKind, poolIdList, securityToken, null);
        }
        
        /// <summary>
        /// The three delegates are built on the first call and kept in fields, so later calls reuse
        /// them instead of allocating new ones. userState travels through InvokeAsync unchanged to
        /// the event's UserState, which lets a handler match a result to the call that started it.
        /// </summary>
        public void CountGetPoolCollectionInfoAsync(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCountGetPoolCollectionInfoDelegate == null)) {
                this.onBeginCountGetPoolCollectionInfoDelegate = new BeginOperationDelegate(this.OnBeginCountGetPoolCollectionInfo);
            }
            if ((this.onEndCountGetPoolCollectionInfoDelegate == null)) {
                this.onEndCountGetPoolCollectionInfoDelegate = new EndOperationDelegate(this.OnEndCountGetPoolCollectionInfo);
            }
            if ((this.onCountGetPoolCollectionInfoCompletedDelegate == null)) {
                this.onCountGetPoolCollectionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountGetPoolCollectionInfoCompleted);
            }
            // The argument order here fixes the slots that OnBeginCountGetPoolCollectionInfo
            // reads: serviceKind at 0, poolIdList at 1, securityToken at 2. The method returns at
            // once, and the count arrives later through CountGetPoolCollectionInfoCompleted.
            base.InvokeAsync(this.onBeginCountGetPoolCollectionInfoDelegate, new object[] {
                        serviceKind,
                        poolIdList,
                        securityToken}, this.onEndCountGetPoolCollectionInfoDelegate, this.onCountGetPoolCollectionInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request for the pool collection entries matching the kind and pool ids within
        /// the given index range. startIndex and endIndex are forwarded without any client-side
        /// check, so range rules are the service's. CountGetPoolCollectionInfo takes the same
        /// filter arguments without the range, so it can be called first to size the range.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.PoolCollectionInfo[] GetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetPoolCollectionInfo(serviceKind, poolIdList, startIndex, endIndex, securityToken);
        }
        
        /// <summary>
        /// Non-blocking start of the same ranged request. Pass the returned IAsyncResult to
        /// EndGetPoolCollectionInfo to get the array or the exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPoolCollectionInfo(serviceKind, poolIdList, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call begun with BeginGetPoolCollectionInfo. It blocks if the reply has not
        /// arrived yet, and rethrows any failure of the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.PoolCollectionInfo[] EndGetPoolCollectionInfo(System.IAsyncResult result) {
            return base.Channel.EndGetPoolCollectionInfo(result);
        }
        
        /// <summary>
        /// Unpacks five slots in the order GetPoolCollectionInfoAsync packs them. The indices
        /// travel boxed, and the int casts unbox them. For example, startIndex 0 and endIndex 49 go
        /// in as boxed ints at slots 2 and 3 and come out unchanged. A value boxed as any other
        /// numeric type would fail the unbox.
        /// </summary>
        private System.IAsyncResult OnBeginGetPoolCollectionInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind = ((www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum)(inValues[0]));
            long[] poolIdList = ((long[])(inValues[1]));
            int startIndex = ((int)(inValues[2]));
            int endIndex = ((int)(inValues[3]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[4]));
            return this.BeginGetPoolCollectionInfo(serviceKind, poolIdList, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the returned array in a one-element object array. Results[0] is therefore the
        /// whole PoolCollectionInfo array, not its first entry, and a null reply becomes a single
        /// null slot.
        /// </summary>
        private object[] OnEndGetPoolCollectionInfo(System.IAsyncResult result) {
            Renmevik.LibraryCore.WebServices.PoolCollectionInfo[] retVal = this.EndGetPoolCollectionInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetPoolCollectionInfoCompleted on the caller's synchronization context, passing
        /// on the results, error, cancel flag and user state from the ClientBase event args.
        /// Nothing is raised if no handler is attached at completion time.
        /// </summary>
        private void OnGetPoolCollectionInfoCompleted(object state) {
            if ((this.GetPoolCollectionInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPoolCollectionInfoCompleted(this, new GetPoolCollectionInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState, for callers that never run more than one of these
        /// requests at a time or do not need to match replies.
        /// </summary>
        public void GetPoolCollectionInfoAsync(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetPoolCollectionInfoAsync(serviceKind, poolIdList, startIndex, endIndex, securityToken, null);
        }
        
        /// <summary>
        /// Caches the begin, end and completion delegates on first use, then starts the call and
        /// returns without waiting. The result or error reaches GetPoolCollectionInfoCompleted
        /// handlers only.
        /// </summary>
        public void GetPoolCollectionInfoAsync(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetPoolCollectionInfoDelegate == null)) {
                this.onBeginGetPoolCollectionInfoDelegate = new BeginOperationDelegate(this.OnBeginGetPoolCollectionInfo);
            }
            if ((this.onEndGetPoolCollectionInfoDelegate == null)) {
                this.onEndGetPoolCollectionInfoDelegate = new EndOperationDelegate(this.OnEndGetPoolCollectionInfo);
            }
            if ((this.onGetPoolCollectionInfoCompletedDelegate == null)) {
                this.onGetPoolCollectionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPoolCollectionInfoCompleted);
            }
            // Slot order is serviceKind 0, poolIdList 1, startIndex 2, endIndex 3, securityToken
            // 4. This must stay in step with the indices read in OnBeginGetPoolCollectionInfo.
            base.InvokeAsync(this.onBeginGetPoolCollectionInfoDelegate, new object[] {
                        serviceKind,
                        poolIdList,
                        startIndex,
                        endIndex,
                        securityToken}, this.onEndGetPoolCollectionInfoDelegate, this.onGetPoolCollectionInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking count of uploadable content pools, sent with the session token as its only
        /// argument. Unlike the pool collection count, it takes no pool id filter.
        /// GetUploadableContentPoolInfoListWithPaging likewise adds only an index range.
        /// </summary>
        public int CountUploadableContentPoolInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            return base.Channel.CountUploadableContentPoolInfo(token);
        }
        
        /// <summary>
        /// Starts the token-only count without blocking. The matching End call on this client
        /// returns the count.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCountUploadableContentPoolInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCountUploadableContentPoolInfo(token, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call begun with BeginCountUploadableContentPoolInfo, blocking until it is
        /// done and rethrowing any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCountUploadableContentPoolInfo(System.IAsyncResult result) {
            return base.Channel.EndCountUploadableContentPoolInfo(result);
        }
        
        /// <summary>
        /// Single-slot unpack: the token is the only argument and sits at index 0 of the array
        /// built by CountUploadableContentPoolInfoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCountUploadableContentPoolInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[0]));
            return this.BeginCountUploadableContentPoolInfo(token, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the int count into slot 0, where the completion event args pick it up as
        /// Results[0].
        /// </summary>
        private object[] OnEndCountUploadableContentPoolInfo(System.IAsyncResult result) {
            int retVal = this.EndCountUploadableContentPoolInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards the outcome to CountUploadableContentPoolInfoCompleted subscribers on the
        /// captured context. With no subscribers it does nothing, so an error from the call goes
        /// unseen.
        /// </summary>
        private void OnCountUploadableContentPoolInfoCompleted(object state) {
            if ((this.CountUploadableContentPoolInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.CountUploadableContentPoolInfoCompleted(this, new CountUploadableContentPoolInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the count with a null userState, so handlers see null in UserState.
        /// </summary>
        public void CountUploadableContentPoolInfoAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.CountUploadableContentPoolInfoAsync(token, null);
        }
        
        /// <summary>
        /// Creates each delegate only when its field is still null, so repeated calls on one client
        /// share the same three instances.
        /// </summary>
        public void CountUploadableContentPoolInfoAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginCountUploadableContentPoolInfoDelegate == null)) {
                this.onBeginCountUploadableContentPoolInfoDelegate = new BeginOperationDelegate(this.OnBeginCountUploadableContentPoolInfo);
            }
            if ((this.onEndCountUploadableContentPoolInfoDelegate == null)) {
                this.onEndCountUploadableContentPoolInfoDelegate = new EndOperationDelegate(this.OnEndCountUploadableContentPoolInfo);
            }
            if ((this.onCountUploadableContentPoolInfoCompletedDelegate == null)) {
                this.onCountUploadableContentPoolInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountUploadableContentPoolInfoCompleted);
            }
            // A one-element array holding the token, matching the single cast in
            // OnBeginCountUploadableContentPoolInfo.
            base.InvokeAsync(this.onBeginCountUploadableContentPoolInfoDelegate, new object[] {
                        token}, this.onEndCountUploadableContentPoolInfoDelegate, this.onCountUploadableContentPoolInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking request for one page of uploadable pool upload info. Both indices are forwarded
        /// as given, and the reply array comes straight back from the channel.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] GetUploadableContentPoolInfoListWithPaging(int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetUploadableContentPoolInfoListWithPaging(startIndex, endIndex, securityToken);
        }
        
        /// <summary>
        /// Non-blocking start of the paged request. The indices come before the token, as in the
        /// blocking form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUploadableContentPoolInfoListWithPaging(int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUploadableContentPoolInfoListWithPaging(startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the paged request begun with BeginGetUploadableContentPoolInfoListWithPaging
        /// and rethrows any failure of the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] EndGetUploadableContentPoolInfoListWithPaging(System.IAsyncResult result) {
            return base.Channel.EndGetUploadableContentPoolInfoListWithPaging(result);
        }
        
        /// <summary>
        /// Here the indices come first: startIndex at slot 0, endIndex at 1, token at 2. This
        /// differs from GetPoolCollectionInfo, where the indices sit at slots 2 and 3, so these
        /// helpers cannot be swapped between operations.
        /// </summary>
        private System.IAsyncResult OnBeginGetUploadableContentPoolInfoListWithPaging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int startIndex = ((int)(inValues[0]));
            int endIndex = ((int)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginGetUploadableContentPoolInfoListWithPaging(startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the MDContentPoolUploadInfo array whole into slot 0 of the results.
        /// </summary>
        private object[] OnEndGetUploadableContentPoolInfoListWithPaging(System.IAsyncResult result) {
            Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] retVal = this.EndGetUploadableContentPoolInfoListWithPaging(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetUploadableContentPoolInfoListWithPagingCompleted through the synchronization
        /// context captured at the start, if any handler is attached.
        /// </summary>
        private void OnGetUploadableContentPoolInfoListWithPagingCompleted(object state) {
            if ((this.GetUploadableContentPoolInfoListWithPagingCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUploadableContentPoolInfoListWithPagingCompleted(this, new GetUploadableContentPoolInfoListWithPagingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts the paged request with a null userState.
        /// </summary>
        public void GetUploadableContentPoolInfoListWithPagingAsync(int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetUploadableContentPoolInfoListWithPagingAsync(startIndex, endIndex, securityToken, null);
        }
        
        /// <summary>
        /// Lazily caches the three delegates for this operation, then hands off to InvokeAsync and
        /// returns at once.
        /// </summary>
        public void GetUploadableContentPoolInfoListWithPagingAsync(int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetUploadableContentPoolInfoListWithPagingDelegate == null)) {
                this.onBeginGetUploadableContentPoolInfoListWithPagingDelegate = new BeginOperationDelegate(this.OnBeginGetUploadableContentPoolInfoListWithPaging);
            }
            if ((this.onEndGetUploadableContentPoolInfoListWithPagingDelegate == null)) {
                this.onEndGetUploadableContentPoolInfoListWithPagingDelegate = new EndOperationDelegate(this.OnEndGetUploadableContentPoolInfoListWithPaging);
            }
            if ((this.onGetUploadableContentPoolInfoListWithPagingCompletedDelegate == null)) {
                this.onGetUploadableContentPoolInfoListWithPagingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUploadableContentPoolInfoListWithPagingCompleted);
            }
            // Packs startIndex, endIndex and securityToken into slots 0, 1 and 2, the order
            // OnBeginGetUploadableContentPoolInfoListWithPaging unpacks.
            base.InvokeAsync(this.onBeginGetUploadableContentPoolInfoListWithPagingDelegate, new object[] {
                        startIndex,
                        endIndex,
                        securityToken}, this.onEndGetUploadableContentPoolInfoListWithPagingDelegate, this.onGetUploadableContentPoolInfoListWithPagingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Variant of CountUploadableContentPoolInfo that also sends an int selector. The client
        /// passes the selector unchanged, and what it selects is decided by the service.
        /// </summary>
        public int CountUploadableContentPoolInfo2(int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            return base.Channel.CountUploadableContentPoolInfo2(selector, token);
        }
        
        /// <summary>
        /// Non-blocking form of the selector count. Pair it with
        /// EndCountUploadableContentPoolInfo2.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCountUploadableContentPoolInfo2(int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCountUploadableContentPoolInfo2(selector, token, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the count from a BeginCountUploadableContentPoolInfo2 call, blocking until done
        /// and rethrowing any failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCountUploadableContentPoolInfo2(System.IAsyncResult result) {
            return base.Channel.EndCountUploadableContentPoolInfo2(result);
        }
        
        /// <summary>
        /// selector is at slot 0 and token at slot 1, matching the array built by
        /// CountUploadableContentPoolInfo2Async.
        /// </summary>
        private System.IAsyncResult OnBeginCountUploadableContentPoolInfo2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int selector = ((int)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginCountUploadableContentPoolInfo2(selector, token, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the count into Results[0] for the completion event.
        /// </summary>
        private object[] OnEndCountUploadableContentPoolInfo2(System.IAsyncResult result) {
            int retVal = this.EndCountUploadableContentPoolInfo2(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CountUploadableContentPoolInfo2Completed on the captured context when a handler
        /// exists; otherwise the result is discarded.
        /// </summary>
        private void OnCountUploadableContentPoolInfo2Completed(object state) {
            if ((this.CountUploadableContentPoolInfo2Completed != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.CountUploadableContentPoolInfo2Completed(this, new CountUploadableContentPoolInfo2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void CountUploadableContentPoolInfo2Async(int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.CountUploadableContentPoolInfo2Async(selector, token, null);
        }
        
        /// <summary>
        /// The same lazy delegate caching as the other Async methods, in fields specific to this
        /// operation.
        /// </summary>
        public void CountUploadableContentPoolInfo2Async(int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginCountUploadableContentPoolInfo2Delegate == null)) {
                this.onBeginCountUploadableContentPoolInfo2Delegate = new BeginOperationDelegate(this.OnBeginCountUploadableContentPoolInfo2);
            }
            if ((this.onEndCountUploadableContentPoolInfo2Delegate == null)) {
                this.onEndCountUploadableContentPoolInfo2Delegate = new EndOperationDelegate(this.OnEndCountUploadableContentPoolInfo2);
            }
            if ((this.onCountUploadableContentPoolInfo2CompletedDelegate == null)) {
                this.onCountUploadableContentPoolInfo2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountUploadableContentPoolInfo2Completed);
            }
            // Two slots, selector then token. Reordering them would break the casts in
            // OnBeginCountUploadableContentPoolInfo2.
            base.InvokeAsync(this.onBeginCountUploadableContentPoolInfo2Delegate, new object[] {
                        selector,
                        token}, this.onEndCountUploadableContentPoolInfo2Delegate, this.onCountUploadableContentPoolInfo2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Paged variant with a selector. The selector comes after the two indices and before the
        /// token, both in this signature and in the async slot order.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] GetUploadableContentPoolInfoListWithPaging2(int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetUploadableContentPoolInfoListWithPaging2(startIndex, endIndex, selector, securityToken);
        }
        
        /// <summary>
        /// Non-blocking start of the selector-paged request, with the arguments in the same order
        /// as the blocking form.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUploadableContentPoolInfoListWithPaging2(int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUploadableContentPoolInfoListWithPaging2(startIndex, endIndex, selector, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the selector-paged request and returns its array, or rethrows the call's
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] EndGetUploadableContentPoolInfoListWithPaging2(System.IAsyncResult result) {
            return base.Channel.EndGetUploadableContentPoolInfoListWithPaging2(result);
        }
        
        /// <summary>
        /// Four slots: startIndex 0, endIndex 1, selector 2, token 3. Slots 0 to 2 are all ints, so
        /// a mix-up among them would not throw but would send wrong values.
        /// </summary>
        private System.IAsyncResult OnBeginGetUploadableContentPoolInfoListWithPaging2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int startIndex = ((int)(inValues[0]));
            int endIndex = ((int)(inValues[1]));
            int selector = ((int)(inValues[2]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[3]));
            return this.BeginGetUploadableContentPoolInfoListWithPaging2(startIndex, endIndex, selector, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Places the whole reply array in slot 0 of the results.
        /// </summary>
        private object[] OnEndGetUploadableContentPoolInfoListWithPaging2(System.IAsyncResult result) {
            Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] retVal = this.EndGetUploadableContentPoolInfoListWithPaging2(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetUploadableContentPoolInfoListWithPaging2Completed on the captured context if
        /// anyone has subscribed.
        /// </summary>
        private void OnGetUploadableContentPoolInfoListWithPaging2Completed(object state) {
            if ((this.GetUploadableContentPoolInfoListWithPaging2Completed != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUploadableContentPoolInfoListWithPaging2Completed(this, new GetUploadableContentPoolInfoListWithPaging2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void GetUploadableContentPoolInfoListWithPaging2Async(int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetUploadableContentPoolInfoListWithPaging2Async(startIndex, endIndex, selector, securityToken, null);
        }
        
        /// <summary>
        /// Lazily builds and caches this operation's three delegates before starting the call.
        /// </summary>
        public void GetUploadableContentPoolInfoListWithPaging2Async(int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetUploadableContentPoolInfoListWithPaging2Delegate == null)) {
                this.onBeginGetUploadableContentPoolInfoListWithPaging2Delegate = new BeginOperationDelegate(this.OnBeginGetUploadableContentPoolInfoListWithPaging2);
            }
            if ((this.onEndGetUploadableContentPoolInfoListWithPaging2Delegate == null)) {
                this.onEndGetUploadableContentPoolInfoListWithPaging2Delegate = new EndOperationDelegate(this.OnEndGetUploadableContentPoolInfoListWithPaging2);
            }
            if ((this.onGetUploadableContentPoolInfoListWithPaging2CompletedDelegate == null)) {
                this.onGetUploadableContentPoolInfoListWithPaging2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUploadableContentPoolInfoListWithPaging2Completed);
            }
            // The packing order here, with startIndex, endIndex, selector and securityToken, must
            // match OnBeginGetUploadableContentPoolInfoListWithPaging2.
            base.InvokeAsync(this.onBeginGetUploadableContentPoolInfoListWithPaging2Delegate, new object[] {
                        startIndex,
                        endIndex,
                        selector,
                        securityToken}, this.onEndGetUploadableContentPoolInfoListWithPaging2Delegate, this.onGetUploadableContentPoolInfoListWithPaging2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking count of upload info for the given pool ids. poolIdList is forwarded as passed,
        /// and the client does no null or empty check on it.
        /// </summary>
        public int CountPoolCollectionUploadInfo(long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            return base.Channel.CountPoolCollectionUploadInfo(poolIdList, token);
        }
        
        /// <summary>
        /// Non-blocking start of the pool-id count. Pair it with EndCountPoolCollectionUploadInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCountPoolCollectionUploadInfo(long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCountPoolCollectionUploadInfo(poolIdList, token, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the count from the matching Begin call, blocking until done and rethrowing any
        /// failure.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndCountPoolCollectionUploadInfo(System.IAsyncResult result) {
            return base.Channel.EndCountPoolCollectionUploadInfo(result);
        }

        /// <summary>
        /// poolIdList is at slot 0 and token at slot 1, as CountPoolCollectionUploadInfoAsync packs
        /// them.
        /// </summary>
        private System.IAsyncResult OnBeginCountPoolCollectionUploadInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] poolIdList = ((long[])(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginCountPoolCollectionUploadInfo(poolIdList, token, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the count into Results[0].
        /// </summary>
        private object[] OnEndCountPoolCollectionUploadInfo(System.IAsyncResult result) {
            int retVal = this.EndCountPoolCollectionUploadInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CountPoolCollectionUploadInfoCompleted on the captured context when a handler is
        /// attached.
        /// </summary>
        private void OnCountPoolCollectionUploadInfoCompleted(object state) {
            if ((this.CountPoolCollectionUploadInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.CountPoolCollectionUploadInfoCompleted(this, new CountPoolCollectionUploadInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload with a null userState.
        /// </summary>
        public void CountPoolCollectionUploadInfoAsync(long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.CountPoolCollectionUploadInfoAsync(poolIdList, token, null);
        }
        
        /// <summary>
        /// Caches this operation's delegates on first use, then starts the call through
        /// InvokeAsync.
        /// </summary>
        public void CountPoolCollectionUploadInfoAsync(long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginCountPoolCollectionUploadInfoDelegate == null)) {
                this.onBeginCountPoolCollectionUploadInfoDelegate = new BeginOperationDelegate(this.OnBeginCountPoolCollectionUploadInfo);
            }
            if ((this.onEndCountPoolCollectionUploadInfoDelegate == null)) {
                this.onEndCountPoolCollectionUploadInfoDelegate = new EndOperationDelegate(this.OnEndCountPoolCollectionUploadInfo);
            }
            if ((this.onCountPoolCollectionUploadInfoCompletedDelegate == null)) {
                this.onCountPoolCollectionUploadInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountPoolCollectionUploadInfoCompleted);
            }
            // Two slots, poolIdList then token, read back by OnBeginCountPoolCollectionUploadInfo.
            base.InvokeAsync(this.onBeginCountPoolCollectionUploadInfoDelegate, new object[] {
                        poolIdList,
                        token}, this.onEndCountPoolCollectionUploadInfoDelegate, this.onCountPoolCollectionUploadInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Ranged fetch of upload info for the given pool ids. The pool ids come first, then the
        /// index range, then the token, unlike GetPoolCollectionInfo, where the kind leads and the
        /// pool ids follow.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[] GetPoolCollectionUploadInfo(long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            return base.Channel.GetPoolCollectionUploadInfo(poolIdList, startIndex, endIndex, token);
        }
        
        /// <summary>
        /// Non-blocking start of the ranged upload-info request. The returned IAsyncResult goes to
        /// EndGetPoolCollectionUploadInfo.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPoolCollectionUploadInfo(long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPoolCollectionUploadInfo(poolIdList, startIndex, endIndex, token, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the ranged upload-info request, blocking if needed and rethrowing any failure
        /// of the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[] EndGetPoolCollectionUploadInfo(System.IAsyncResult result) {
            return base.Channel.EndGetPoolCollectionUploadInfo(result);
        }
        
        /// <summary>
        /// Unpacks poolIdList at slot 0, startIndex 1, endIndex 2 and token 3, then starts the
        /// Begin call with the given callback and state.
        /// </summary>
        private System.IAsyncResult OnBeginGetPoolCollectionUploadInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] poolIdList = ((long[])(inValues[0]));
            int startIndex = ((int)(inValues[1]));
            int endIndex = ((int)(inValues[2]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[3]));
            return this.BeginGetPoolCollectionUploadInfo(poolIdList, startIndex, endIndex, token, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the MDPoolCollectionUploadInfo array whole into slot 0 of a one-element results
        /// array.
        /// </summary>
        private object[] OnEndGetPoolCollectionUploadInfo(System.IAsyncResult result) {
            Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[] retVal = this.EndGetPoolCollectionUploadInfo(result);
            return new object[] {
                    retVal};
        }
    }
}
