/*
 * Adds collection synchronization and navigation operations to the service client, each offered in
 * three calling styles that all reach the same channel. A plain method forwards to base.Channel
 * and blocks until the reply. A Begin/End pair forwards the asynchronous-result calls. An ...Async
 * method packs its arguments into an object array and hands ClientBase.InvokeAsync three
 * delegates. InvokeAsync calls the OnBegin delegate, which unpacks the array by position and calls
 * Begin; when the call completes it calls OnEnd, which wraps the End result in an array, and then
 * posts the On...Completed callback, which raises the matching event.
 */
#pragma warning disable 1591

namespace Renmevik.Model.WebSession {
    
    
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        /// <summary>
        /// Unpacks the array built by GetCollectionForSynchronizationAsync by position: index 0 is
        /// the id list and index 1 is the token. The order must match the packing in that method
        /// exactly. If two elements of different types were swapped, these casts would throw
        /// InvalidCastException instead of sending a request.
        /// </summary>
        private System.IAsyncResult OnBeginGetCollectionForSynchronization(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null element casts to a null long[] without error, so nothing at this level
            // rejects a missing list. What a null or empty list means is left to the service.
            long[] coolIdList = ((long[])(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetCollectionForSynchronization(coolIdList, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Runs after the channel signals completion. End rethrows any fault or communication error
        /// from the call, and InvokeAsync reports it through the event's Error. The single result
        /// is placed in a one-element array so that it arrives as Results[0].
        /// </summary>
        private object[] OnEndGetCollectionForSynchronization(System.IAsyncResult result) {
            Renmevik.LibraryCore.WebServices.CollectionFullSynchData[] retVal = this.EndGetCollectionForSynchronization(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync calls this through the SendOrPostCallback, with an
        /// InvokeAsyncCompletedEventArgs as state, on the synchronization context captured when the
        /// call began. If no handler is subscribed, the result and any error are silently dropped.
        /// </summary>
        private void OnGetCollectionForSynchronizationCompleted(object state) {
            if ((this.GetCollectionForSynchronizationCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // Hands the handler the Results array from OnEndGetCollectionForSynchronization
                // together with Error, Cancelled and the caller's userState.
                this.GetCollectionForSynchronizationCompleted(this, new GetCollectionForSynchronizationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState. Concurrent calls made through it cannot be told
        /// apart in the handler by UserState.
        /// </summary>
        public void GetCollectionForSynchronizationAsync(long[] coolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetCollectionForSynchronizationAsync(coolIdList, securityToken, null);
        }
        
        /// <summary>
        /// The userState travels through InvokeAsync unchanged and comes back as the event's
        /// UserState, so callers can match each completion to the request that started it.
        /// </summary>
        public void GetCollectionForSynchronizationAsync(long[] coolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // Each of the three delegates is built only while its field is still null. Later calls
            // reuse the same instances rather than allocating new ones each time.
            if ((this.onBeginGetCollectionForSynchronizationDelegate == null)) {
                this.onBeginGetCollectionForSynchronizationDelegate = new BeginOperationDelegate(this.OnBeginGetCollectionForSynchronization);
            }
            if ((this.onEndGetCollectionForSynchronizationDelegate == null)) {
                this.onEndGetCollectionForSynchronizationDelegate = new EndOperationDelegate(this.OnEndGetCollectionForSynchronization);
            }
            if ((this.onGetCollectionForSynchronizationCompletedDelegate == null)) {
                this.onGetCollectionForSynchronizationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCollectionForSynchronizationCompleted);
            }
            // The array order here is the contract with OnBeginGetCollectionForSynchronization:
            // element 0 is coolIdList and element 1 is securityToken. InvokeAsync returns at once,
            // and the result arrives only through GetCollectionForSynchronizationCompleted.
            base.InvokeAsync(this.onBeginGetCollectionForSynchronizationDelegate, new object[] {
                        coolIdList,
                        securityToken}, this.onEndGetCollectionForSynchronizationDelegate, this.onGetCollectionForSynchronizationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: forwards to the channel and returns the service's
        /// CollUploadUpdateSynchData reply for the upload under poolId. Faults and transport errors
        /// reach the caller as exceptions.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData AddSynchronizedCollection(long poolId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.AddSynchronizedCollection(poolId, data, securityToken);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced only hides this member from editor completion lists. The
        /// pair still works, and OnBeginAddSynchronizedCollection and
        /// OnEndAddSynchronizedCollection call it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddSynchronizedCollection(long poolId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddSynchronizedCollection(poolId, data, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginAddSynchronizedCollection. If the call
        /// has not finished yet, it waits for it.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData EndAddSynchronizedCollection(System.IAsyncResult result) {
            return base.Channel.EndAddSynchronizedCollection(result);
        }
        
        /// <summary>
        /// Unpacks three elements: 0 is poolId, 1 is data and 2 is securityToken. Casting
        /// inValues[0] to long unboxes it, so it must have been boxed as a long.
        /// AddSynchronizedCollectionAsync ensures this because its parameter is typed long.
        /// </summary>
        private System.IAsyncResult OnBeginAddSynchronizedCollection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long poolId = ((long)(inValues[0]));
            Renmevik.LibraryCore.WebServices.CollUploadSynchData data = ((Renmevik.LibraryCore.WebServices.CollUploadSynchData)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginAddSynchronizedCollection(poolId, data, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single reply so that the completion callback finds it at Results[0]. An
        /// exception from End propagates out of this method instead of producing an array.
        /// </summary>
        private object[] OnEndAddSynchronizedCollection(System.IAsyncResult result) {
            Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData retVal = this.EndAddSynchronizedCollection(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Same dispatch shape as the other completion callbacks. The typed args receive the
        /// one-element Results array holding the CollUploadUpdateSynchData.
        /// </summary>
        private void OnAddSynchronizedCollectionCompleted(object state) {
            if ((this.AddSynchronizedCollectionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddSynchronizedCollectionCompleted(this, new AddSynchronizedCollectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState to the full overload.
        /// </summary>
        public void AddSynchronizedCollectionAsync(long poolId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.AddSynchronizedCollectionAsync(poolId, data, securityToken, null);
        }
        
        public void AddSynchronizedCollectionAsync(long poolId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // Lazy, one-time creation of the begin, end and completion delegates for this
            // operation, as in every ...Async method here.
            if ((this.onBeginAddSynchronizedCollectionDelegate == null)) {
                this.onBeginAddSynchronizedCollectionDelegate = new BeginOperationDelegate(this.OnBeginAddSynchronizedCollection);
            }
            if ((this.onEndAddSynchronizedCollectionDelegate == null)) {
                this.onEndAddSynchronizedCollectionDelegate = new EndOperationDelegate(this.OnEndAddSynchronizedCollection);
            }
            if ((this.onAddSynchronizedCollectionCompletedDelegate == null)) {
                this.onAddSynchronizedCollectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddSynchronizedCollectionCompleted);
            }
            // Packs poolId, data and securityToken in the order OnBeginAddSynchronizedCollection
            // reads them. For example, a poolId of 42 is boxed into inValues[0] here and unboxed
            // back to 42 there.
            base.InvokeAsync(this.onBeginAddSynchronizedCollectionDelegate, new object[] {
                        poolId,
                        data,
                        securityToken}, this.onEndAddSynchronizedCollectionDelegate, this.onAddSynchronizedCollectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// optionalDeletionTS is nullable, so a caller may pass no timestamp or a specific time.
        /// The operation returns nothing: success means the call returned without an exception.
        /// </summary>
        public void DeleteSynchronizedCollection(long collId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS) {
            base.Channel.DeleteSynchronizedCollection(collId, securityToken, optionalDeletionTS);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteSynchronizedCollection(long collId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS, System.AsyncCallback callback, object asyncState) {
            // Forwards all three arguments and the callback to the channel. The returned
            // IAsyncResult is the one EndDeleteSynchronizedCollection must receive.
            return base.Channel.BeginDeleteSynchronizedCollection(collId, securityToken, optionalDeletionTS, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteSynchronizedCollection(System.IAsyncResult result) {
            base.Channel.EndDeleteSynchronizedCollection(result);
        }
        
        private System.IAsyncResult OnBeginDeleteSynchronizedCollection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            // Casting an object to Nullable<DateTime> yields an empty value for a null element and
            // the date for a boxed DateTime. Both forms of the optional argument therefore survive
            // the trip through the object array.
            System.Nullable<System.DateTime> optionalDeletionTS = ((System.Nullable<System.DateTime>)(inValues[2]));
            return this.BeginDeleteSynchronizedCollection(collId, securityToken, optionalDeletionTS, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no result. For that reason
        /// OnDeleteSynchronizedCollectionCompleted builds a plain AsyncCompletedEventArgs that has
        /// no Results.
        /// </summary>
        private object[] OnEndDeleteSynchronizedCollection(System.IAsyncResult result) {
            this.EndDeleteSynchronizedCollection(result);
            return null;
        }
        
        private void OnDeleteSynchronizedCollectionCompleted(object state) {
            if ((this.DeleteSynchronizedCollectionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // The plain AsyncCompletedEventArgs carries only Error, Cancelled and UserState.
                // Handlers recognise success by Error being null.
                this.DeleteSynchronizedCollectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState. The timestamp argument is still required here,
        /// though it may itself be null.
        /// </summary>
        public void DeleteSynchronizedCollectionAsync(long collId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS) {
            this.DeleteSynchronizedCollectionAsync(collId, securityToken, optionalDeletionTS, null);
        }
        
        public void DeleteSynchronizedCollectionAsync(long collId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS, object userState) {
            if ((this.onBeginDeleteSynchronizedCollectionDelegate == null)) {
                this.onBeginDeleteSynchronizedCollectionDelegate = new BeginOperationDelegate(this.OnBeginDeleteSynchronizedCollection);
            }
            if ((this.onEndDeleteSynchronizedCollectionDelegate == null)) {
                this.onEndDeleteSynchronizedCollectionDelegate = new EndOperationDelegate(this.OnEndDeleteSynchronizedCollection);
            }
            if ((this.onDeleteSynchronizedCollectionCompletedDelegate == null)) {
                this.onDeleteSynchronizedCollectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSynchronizedCollectionCompleted);
            }
            // The nullable timestamp is boxed at this point. A null one becomes a null element,
            // which OnBeginDeleteSynchronizedCollection turns back into an empty
            // Nullable<DateTime>.
            base.InvokeAsync(this.onBeginDeleteSynchronizedCollectionDelegate, new object[] {
                        collId,
                        securityToken,
                        optionalDeletionTS}, this.onEndDeleteSynchronizedCollectionDelegate, this.onDeleteSynchronizedCollectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends data for the existing collection collId. Unlike AddSynchronizedCollection, no
        /// reply object comes back, so success is simply the absence of an exception.
        /// </summary>
        public void SynchronizeCollection(long collId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            base.Channel.SynchronizeCollection(collId, data, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSynchronizeCollection(long collId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchronizeCollection(collId, data, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSynchronizeCollection(System.IAsyncResult result) {
            base.Channel.EndSynchronizeCollection(result);
        }
        
        /// <summary>
        /// Unpacks three elements: 0 is collId, 1 is data and 2 is securityToken. This matches the
        /// packing in SynchronizeCollectionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSynchronizeCollection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collId = ((long)(inValues[0]));
            Renmevik.LibraryCore.WebServices.CollUploadSynchData data = ((Renmevik.LibraryCore.WebServices.CollUploadSynchData)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginSynchronizeCollection(collId, data, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// There is no result to wrap, so Results stays null and the completion uses the plain
        /// event args.
        /// </summary>
        private object[] OnEndSynchronizeCollection(System.IAsyncResult result) {
            this.EndSynchronizeCollection(result);
            return null;
        }
        
        /// <summary>
        /// With no subscriber, the outcome of the synchronization, including any error, goes
        /// unobserved.
        /// </summary>
        private void OnSynchronizeCollectionCompleted(object state) {
            if ((this.SynchronizeCollectionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SynchronizeCollectionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SynchronizeCollectionAsync(long collId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.SynchronizeCollectionAsync(collId, data, securityToken, null);
        }
        
        public void SynchronizeCollectionAsync(long collId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginSynchronizeCollectionDelegate == null)) {
                this.onBeginSynchronizeCollectionDelegate = new BeginOperationDelegate(this.OnBeginSynchronizeCollection);
            }
            if ((this.onEndSynchronizeCollectionDelegate == null)) {
                this.onEndSynchronizeCollectionDelegate = new EndOperationDelegate(this.OnEndSynchronizeCollection);
            }
            if ((this.onSynchronizeCollectionCompletedDelegate == null)) {
                this.onSynchronizeCollectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSynchronizeCollectionCompleted);
            }
            // The element order must stay in step with OnBeginSynchronizeCollection. Reordering
            // here without changing the unpacking there breaks the casts.
            base.InvokeAsync(this.onBeginSynchronizeCollectionDelegate, new object[] {
                        collId,
                        data,
                        securityToken}, this.onEndSynchronizeCollectionDelegate, this.onSynchronizeCollectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes no id argument. The whole update travels in the single CollDocLinksUpdateSynchInfo
        /// object together with the token.
        /// </summary>
        public void SynchronizeDocumentCollectionLinks(Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            base.Channel.SynchronizeDocumentCollectionLinks(data, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSynchronizeDocumentCollectionLinks(Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchronizeDocumentCollectionLinks(data, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSynchronizeDocumentCollectionLinks(System.IAsyncResult result) {
            base.Channel.EndSynchronizeDocumentCollectionLinks(result);
        }
        
        /// <summary>
        /// Unpacks two elements: 0 is data and 1 is securityToken.
        /// </summary>
        private System.IAsyncResult OnBeginSynchronizeDocumentCollectionLinks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo data = ((Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginSynchronizeDocumentCollectionLinks(data, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Calls End only to surface a possible fault, then returns null because the operation
        /// yields nothing.
        /// </summary>
        private object[] OnEndSynchronizeDocumentCollectionLinks(System.IAsyncResult result) {
            this.EndSynchronizeDocumentCollectionLinks(result);
            return null;
        }
        
        /// <summary>
        /// Raises SynchronizeDocumentCollectionLinksCompleted with plain AsyncCompletedEventArgs,
        /// so handlers inspect only Error, Cancelled and UserState.
        /// </summary>
        private void OnSynchronizeDocumentCollectionLinksCompleted(object state) {
            if ((this.SynchronizeDocumentCollectionLinksCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SynchronizeDocumentCollectionLinksCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SynchronizeDocumentCollectionLinksAsync(Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.SynchronizeDocumentCollectionLinksAsync(data, securityToken, null);
        }
        
        public void SynchronizeDocumentCollectionLinksAsync(Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginSynchronizeDocumentCollectionLinksDelegate == null)) {
                this.onBeginSynchronizeDocumentCollectionLinksDelegate = new BeginOperationDelegate(this.OnBeginSynchronizeDocumentCollectionLinks);
            }
            if ((this.onEndSynchronizeDocumentCollectionLinksDelegate == null)) {
                this.onEndSynchronizeDocumentCollectionLinksDelegate = new EndOperationDelegate(this.OnEndSynchronizeDocumentCollectionLinks);
            }
            if ((this.onSynchronizeDocumentCollectionLinksCompletedDelegate == null)) {
                this.onSynchronizeDocumentCollectionLinksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSynchronizeDocumentCollectionLinksCompleted);
            }
            // Packs data and securityToken in the order OnBeginSynchronizeDocumentCollectionLinks
            // expects.
            base.InvokeAsync(this.onBeginSynchronizeDocumentCollectionLinksDelegate, new object[] {
                        data,
                        securityToken}, this.onEndSynchronizeDocumentCollectionLinksDelegate, this.onSynchronizeDocumentCollectionLinksCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Asks the service whether synchronization is needed for pooldId given
        /// lastSynchUTCTimestamp. Nothing here converts the timestamp, so a DateTime of any Kind
        /// reaches the channel exactly as the caller passed it.
        /// </summary>
        public bool IsSynchroRequired(long pooldId, System.DateTime lastSynchUTCTimestamp, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.IsSynchroRequired(pooldId, lastSynchUTCTimestamp, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIsSynchroRequired(long pooldId, System.DateTime lastSynchUTCTimestamp, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // Forwards the same three arguments plus the callback and state. EndIsSynchroRequired
            // then yields the bool answer.
            return base.Channel.BeginIsSynchroRequired(pooldId, lastSynchUTCTimestamp, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndIsSynchroRequired(System.IAsyncResult result) {
            return base.Channel.EndIsSynchroRequired(result);
        }
        
        private System.IAsyncResult OnBeginIsSynchroRequired(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long pooldId = ((long)(inValues[0]));
            // DateTime is a value type, so this cast unboxes and would throw on a null element.
            // IsSynchroRequiredAsync can only box a real DateTime, so that case does not arise
            // through it.
            System.DateTime lastSynchUTCTimestamp = ((System.DateTime)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginIsSynchroRequired(pooldId, lastSynchUTCTimestamp, securityToken, callback, asyncState);
        }
        
        private object[] OnEndIsSynchroRequired(System.IAsyncResult result) {
            // The bool answer is boxed into Results[0], from which the IsSynchroRequiredCompleted
            // handler's args receive it.
            bool retVal = this.EndIsSynchroRequired(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsSynchroRequiredCompleted(object state) {
            if ((this.IsSynchroRequiredCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // A typed args object is built here, unlike the void operations, because this call
                // has a result to hand over.
                this.IsSynchroRequiredCompleted(this, new IsSynchroRequiredCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsSynchroRequiredAsync(long pooldId, System.DateTime lastSynchUTCTimestamp, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.IsSynchroRequiredAsync(pooldId, lastSynchUTCTimestamp, securityToken, null);
        }
        
        public void IsSynchroRequiredAsync(long pooldId, System.DateTime lastSynchUTCTimestamp, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginIsSynchroRequiredDelegate == null)) {
                this.onBeginIsSynchroRequiredDelegate = new BeginOperationDelegate(this.OnBeginIsSynchroRequired);
            }
            if ((this.onEndIsSynchroRequiredDelegate == null)) {
                this.onEndIsSynchroRequiredDelegate = new EndOperationDelegate(this.OnEndIsSynchroRequired);
            }
            if ((this.onIsSynchroRequiredCompletedDelegate == null)) {
                this.onIsSynchroRequiredCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsSynchroRequiredCompleted);
            }
            // Boxes pooldId and lastSynchUTCTimestamp into positions 0 and 1 and puts the token at
            // 2, as OnBeginIsSynchroRequired reads them.
            base.InvokeAsync(this.onBeginIsSynchroRequiredDelegate, new object[] {
                        pooldId,
                        lastSynchUTCTimestamp,
                        securityToken}, this.onEndIsSynchroRequiredDelegate, this.onIsSynchroRequiredCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns the NavigationTreeDefinition array the service gives for
        /// channelId.
        /// </summary>
        public Renmevik.Library.Base.NavigationTreeDefinition[] GetNavigationTreeDefinitionList(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetNavigationTreeDefinitionList(channelId, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNavigationTreeDefinitionList(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNavigationTreeDefinitionList(channelId, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.NavigationTreeDefinition[] EndGetNavigationTreeDefinitionList(System.IAsyncResult result) {
            return base.Channel.EndGetNavigationTreeDefinitionList(result);
        }
        
        /// <summary>
        /// Unpacks two elements: 0 is channelId, unboxed as long, and 1 is securityToken.
        /// </summary>
        private System.IAsyncResult OnBeginGetNavigationTreeDefinitionList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetNavigationTreeDefinitionList(channelId, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The array result is wrapped as a single element, so Results[0] holds the whole
        /// NavigationTreeDefinition array, not its first entry.
        /// </summary>
        private object[] OnEndGetNavigationTreeDefinitionList(System.IAsyncResult result) {
            Renmevik.Library.Base.NavigationTreeDefinition[] retVal = this.EndGetNavigationTreeDefinitionList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNavigationTreeDefinitionListCompleted(object state) {
            if ((this.GetNavigationTreeDefinitionListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetNavigationTreeDefinitionListCompleted(this, new GetNavigationTreeDefinitionListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Overload that passes a null userState to the full overload.
        /// </summary>
        public void GetNavigationTreeDefinitionListAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetNavigationTreeDefinitionListAsync(channelId, securityToken, null);
        }
        
        public void GetNavigationTreeDefinitionListAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetNavigationTreeDefinitionListDelegate == null)) {
                this.onBeginGetNavigationTreeDefinitionListDelegate = new BeginOperationDelegate(this.OnBeginGetNavigationTreeDefinitionList);
            }
            if ((this.onEndGetNavigationTreeDefinitionListDelegate == null)) {
                this.onEndGetNavigationTreeDefinitionListDelegate = new EndOperationDelegate(this.OnEndGetNavigationTreeDefinitionList);
            }
            if ((this.onGetNavigationTreeDefinitionListCompletedDelegate == null)) {
                this.onGetNavigationTreeDefinitionListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNavigationTreeDefinitionListCompleted);
            }
            // Packs channelId and securityToken for OnBeginGetNavigationTreeDefinitionList, in
            // that order.
            base.InvokeAsync(this.onBeginGetNavigationTreeDefinitionListDelegate, new object[] {
                        channelId,
                        securityToken}, this.onEndGetNavigationTreeDefinitionListDelegate, this.onGetNavigationTreeDefinitionListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// navigationContext and resultIsDocument pass straight through to the channel. This client
        /// neither checks nor alters them.
        /// </summary>
        public Renmevik.Library.Base.NavigationGroup[] GetNavigationGroupList(long channelId, Renmevik.Library.Base.NavigationContext navigationContext, bool resultIsDocument, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetNavigationGroupList(channelId, navigationContext, resultIsDocument, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetNavigationGroupList(long channelId, Renmevik.Library.Base.NavigationContext navigationContext, bool resultIsDocument, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // Same arguments as the blocking form plus callback and asyncState. The IAsyncResult
            // goes to EndGetNavigationGroupList.
            return base.Channel.BeginGetNavigationGroupList(channelId, navigationContext, resultIsDocument, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.NavigationGroup[] EndGetNavigationGroupList(System.IAsyncResult result) {
            return base.Channel.EndGetNavigationGroupList(result);
        }
        
        private System.IAsyncResult OnBeginGetNavigationGroupList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            Renmevik.Library.Base.NavigationContext navigationContext = ((Renmevik.Library.Base.NavigationContext)(inValues[1]));
            // Unpacks four elements, the most in this set: 0 is channelId, 1 is navigationContext,
            // 2 is resultIsDocument (an unboxed bool) and 3 is securityToken. Getting one index
            // wrong throws on the cast.
            bool resultIsDocument = ((bool)(inValues[2]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[3]));
            return this.BeginGetNavigationGroupList(channelId, navigationContext, resultIsDocument, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the NavigationGroup array as the single element of Results, in the same way as the
        /// tree-definition call.
        /// </summary>
        private object[] OnEndGetNavigationGroupList(System.IAsyncResult result) {
            Renmevik.Library.Base.NavigationGroup[] retVal = this.EndGetNavigationGroupList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetNavigationGroupListCompleted on the captured context. It does nothing when no
        /// handler is subscribed.
        /// </summary>
        private void OnGetNavigationGroupListCompleted(object state) {
            if ((this.GetNavigationGroupListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetNavigationGroupListCompleted(this, new GetNavigationGroupListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNavigationGroupListAsync(long channelId, Renmevik.Library.Base.NavigationContext navigationContext, bool resultIsDocument, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetNavigationGroupListAsync(channelId, navigationContext, resultIsDocument, securityToken, null);
        }
        
        public void GetNavigationGroupListAsync(long channelId, Renmevik.Library.Base.NavigationContext navigationContext, bool resultIsDocument, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetNavigationGroupListDelegate == null)) {
                this.onBeginGetNavigationGroupListDelegate = new BeginOperationDelegate(this.OnBeginGetNavigationGroupList);
            }
            if ((this.onEndGetNavigationGroupListDelegate == null)) {
                this.onEndGetNavigationGroupListDelegate = new EndOperationDelegate(this.OnEndGetNavigationGroupList);
            }
            if ((this.onGetNavigationGroupListCompletedDelegate == null)) {
                this.onGetNavigationGroupListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNavigationGroupListCompleted);
            }
            // The four values are packed here in exactly the order OnBeginGetNavigationGroupList
            // unpacks them. The bool is boxed, and userState is carried separately to the
            // completed event.
            base.InvokeAsync(this.onBeginGetNavigationGroupListDelegate, new object[] {
                        channelId,
                        navigationContext,
                        resultIsDocument,
                        securityToken}, this.onEndGetNavigationGroupListDelegate, this.onGetNavigationGroupListCompletedDelegate, userState);
        }
    }
}

#pragma warning restore 1591
