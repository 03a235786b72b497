/*
 * Forwards the scene, segment, view-count and favorite operations of IMobileDeviceService to the
 * WCF channel that ClientBase holds. Each operation comes in up to three styles. The synchronous
 * method and the Begin/End pair call straight through to base.Channel. The event-based XxxAsync
 * method packs its arguments into an object array and passes it to ClientBase.InvokeAsync with
 * three cached delegates. InvokeAsync runs OnBeginXxx, which unpacks the array by position and
 * calls BeginXxx. On completion it runs OnEndXxx, which calls EndXxx and packs the outputs into an
 * array, then posts OnXxxCompleted, which wraps those results in event args and raises
 * XxxCompleted.
 */
namespace Renmevik.Model.WebSession {
    
    
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        /// <summary>
        /// Blocks the calling thread until the service replies. startIndex and endIndex go to the
        /// service exactly as given, with no range check here, and totalCount is filled from the
        /// reply. Any fault or communication exception from the channel propagates to the caller.
        /// </summary>
        public Renmevik.Library.Base.SegmentSearchInfo[] SearchSegmentInCollectionWithPaging(out int totalCount, long collectionId, byte? docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.SearchSegmentInCollectionWithPaging(out totalCount, collectionId, docKind, searchcontext, startIndex, endIndex, securityToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchSegmentInCollectionWithPaging(long collectionId, byte? docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // Starts the call and returns at once. The channel invokes callback when the reply
            // arrives, and the returned IAsyncResult must then be handed to
            // EndSearchSegmentInCollectionWithPaging to collect the page, totalCount and any
            // exception.
            return base.Channel.BeginSearchSegmentInCollectionWithPaging(collectionId, docKind, searchcontext, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.SegmentSearchInfo[] EndSearchSegmentInCollectionWithPaging(out int totalCount, System.IAsyncResult result) {
            // totalCount can only be filled here and not in the Begin call, because it is an
            // output of the reply. In the usual Begin/End pattern, calling this before completion
            // waits for the reply, and a fault the call ended with is thrown from here.
            return base.Channel.EndSearchSegmentInCollectionWithPaging(out totalCount, result);
        }
        
        /// <summary>
        /// Runs inside ClientBase.InvokeAsync. The positions read here must match the array built
        /// in SearchSegmentInCollectionWithPagingAsync: 0 collectionId, 1 docKind, 2 searchcontext,
        /// 3 startIndex, 4 endIndex, 5 securityToken. Each cast unboxes, so a swapped pair, such as
        /// a boxed long read as int, throws InvalidCastException. A null docKind stays null through
        /// the byte? cast.
        /// </summary>
        private System.IAsyncResult OnBeginSearchSegmentInCollectionWithPaging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            byte? docKind = ((byte?)(inValues[1]));
            Renmevik.Library.Base.SearchContext searchcontext = ((Renmevik.Library.Base.SearchContext)(inValues[2]));
            int startIndex = ((int)(inValues[3]));
            int endIndex = ((int)(inValues[4]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[5]));
            return this.BeginSearchSegmentInCollectionWithPaging(collectionId, docKind, searchcontext, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        private object[] OnEndSearchSegmentInCollectionWithPaging(System.IAsyncResult result) {
            // Only a placeholder for the out argument, which overwrites it on the next line. If
            // EndSearchSegmentInCollectionWithPaging throws, this method exits with that
            // exception, and InvokeAsync reports it through Error instead of Results.
            int totalCount = base.GetDefaultValueForInitialization<int>();
            Renmevik.Library.Base.SegmentSearchInfo[] retVal = this.EndSearchSegmentInCollectionWithPaging(out totalCount, result);
            // The output order is a contract with
            // SearchSegmentInCollectionWithPagingCompletedEventArgs, which receives this array as
            // Results: index 0 is totalCount and index 1 is the page of hits. For example, a page
            // of 10 hits out of 250 matches gives { 250, SegmentSearchInfo[10] }.
            return new object[] {
                    totalCount,
                    retVal};
        }
        
        /// <summary>
        /// InvokeAsync posts this through the synchronization context captured when
        /// SearchSegmentInCollectionWithPagingAsync was called, so in a UI application the event is
        /// raised on that thread. state is the InvokeAsyncCompletedEventArgs that InvokeAsync
        /// built.
        /// </summary>
        private void OnSearchSegmentInCollectionWithPagingCompleted(object state) {
            // With no subscriber, the results and any error are dropped without notice.
            if ((this.SearchSegmentInCollectionWithPagingCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState pass through unchanged. When the end
                // call threw, Error holds the exception and Results is null, so handlers should
                // check Error before reading results.
                this.SearchSegmentInCollectionWithPagingCompleted(this, new SearchSegmentInCollectionWithPagingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SearchSegmentInCollectionWithPagingAsync(long collectionId, byte? docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            // Convenience overload that passes a null userState. Handlers then cannot tell
            // overlapping calls apart by UserState.
            this.SearchSegmentInCollectionWithPagingAsync(collectionId, docKind, searchcontext, startIndex, endIndex, securityToken, null);
        }
        
        /// <remarks/>
        public void SearchSegmentInCollectionWithPagingAsync(long collectionId, byte? docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // The three delegates are built on first use and kept in fields of this client
            // instance. Later calls reuse the same objects instead of allocating new ones each
            // time.
            if ((this.onBeginSearchSegmentInCollectionWithPagingDelegate == null)) {
                this.onBeginSearchSegmentInCollectionWithPagingDelegate = new BeginOperationDelegate(this.OnBeginSearchSegmentInCollectionWithPaging);
            }
            if ((this.onEndSearchSegmentInCollectionWithPagingDelegate == null)) {
                this.onEndSearchSegmentInCollectionWithPagingDelegate = new EndOperationDelegate(this.OnEndSearchSegmentInCollectionWithPaging);
            }
            if ((this.onSearchSegmentInCollectionWithPagingCompletedDelegate == null)) {
                this.onSearchSegmentInCollectionWithPagingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchSegmentInCollectionWithPagingCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, then the end delegate when the
            // channel completes, then posts the completed delegate. The array order here is what
            // OnBeginSearchSegmentInCollectionWithPaging unpacks by index.
            base.InvokeAsync(this.onBeginSearchSegmentInCollectionWithPagingDelegate, new object[] {
                        collectionId,
                        docKind,
                        searchcontext,
                        startIndex,
                        endIndex,
                        securityToken}, this.onEndSearchSegmentInCollectionWithPagingDelegate, this.onSearchSegmentInCollectionWithPagingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches the scene list for one document, keyed by collectionId and matchId. It blocks
        /// until the reply and lets channel exceptions reach the caller.
        /// </summary>
        public Renmevik.Library.Base.MDSceneBasic[] GetSceneListForDocument(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetSceneListForDocument(collectionId, matchId, securityToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSceneListForDocument(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the same request. Pass the returned IAsyncResult to
            // EndGetSceneListForDocument to get the scenes.
            return base.Channel.BeginGetSceneListForDocument(collectionId, matchId, securityToken, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.MDSceneBasic[] EndGetSceneListForDocument(System.IAsyncResult result) {
            // Returns the scene array from the reply, or rethrows the fault the call ended with.
            return base.Channel.EndGetSceneListForDocument(result);
        }
        
        /// <summary>
        /// Unpacks in the order GetSceneListForDocumentAsync stores the values: collectionId,
        /// matchId, then the token. Both ids are long, so swapping them would not fail a cast; it
        /// would quietly query a different key.
        /// </summary>
        private System.IAsyncResult OnBeginGetSceneListForDocument(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            long matchId = ((long)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginGetSceneListForDocument(collectionId, matchId, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// A single output, wrapped at index 0 where GetSceneListForDocumentCompletedEventArgs
        /// receives it as Results.
        /// </summary>
        private object[] OnEndGetSceneListForDocument(System.IAsyncResult result) {
            Renmevik.Library.Base.MDSceneBasic[] retVal = this.EndGetSceneListForDocument(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised on the context captured by GetSceneListForDocumentAsync. It is skipped entirely
        /// when no handler is attached, and only then is state cast.
        /// </summary>
        private void OnGetSceneListForDocumentCompleted(object state) {
            if ((this.GetSceneListForDocumentCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSceneListForDocumentCompleted(this, new GetSceneListForDocumentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSceneListForDocumentAsync(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            // Forwards with a null userState.
            this.GetSceneListForDocumentAsync(collectionId, matchId, securityToken, null);
        }
        
        /// <remarks/>
        public void GetSceneListForDocumentAsync(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // The begin, end and completed delegates are cached per client after the first call,
            // as for the search operation.
            if ((this.onBeginGetSceneListForDocumentDelegate == null)) {
                this.onBeginGetSceneListForDocumentDelegate = new BeginOperationDelegate(this.OnBeginGetSceneListForDocument);
            }
            if ((this.onEndGetSceneListForDocumentDelegate == null)) {
                this.onEndGetSceneListForDocumentDelegate = new EndOperationDelegate(this.OnEndGetSceneListForDocument);
            }
            if ((this.onGetSceneListForDocumentCompletedDelegate == null)) {
                this.onGetSceneListForDocumentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSceneListForDocumentCompleted);
            }
            // Hands the packed arguments and cached delegates to InvokeAsync, which returns at
            // once. The outcome arrives only through GetSceneListForDocumentCompleted.
            base.InvokeAsync(this.onBeginGetSceneListForDocumentDelegate, new object[] {
                        collectionId,
                        matchId,
                        securityToken}, this.onEndGetSceneListForDocumentDelegate, this.onGetSceneListForDocumentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Looks up several scenes by id in one call. The id array is forwarded as is, and this
        /// client does no check of its own for a null or empty array or for duplicate ids.
        /// </summary>
        public Renmevik.Library.Base.MDSceneBasic[] GetScenesInfoList(long[] sceneIdColl, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetScenesInfoList(sceneIdColl, securityToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetScenesInfoList(long[] sceneIdColl, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // Begin half of the id-list lookup; finish it with EndGetScenesInfoList.
            return base.Channel.BeginGetScenesInfoList(sceneIdColl, securityToken, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.MDSceneBasic[] EndGetScenesInfoList(System.IAsyncResult result) {
            return base.Channel.EndGetScenesInfoList(result);
        }
        
        /// <summary>
        /// The whole long[] travels as one element of inValues, so slot 0 is the id array and slot
        /// 1 is the token; the ids are not spread across slots.
        /// </summary>
        private System.IAsyncResult OnBeginGetScenesInfoList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long[] sceneIdColl = ((long[])(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetScenesInfoList(sceneIdColl, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the search, there is no count output, so the results array holds only the scene
        /// list at index 0.
        /// </summary>
        private object[] OnEndGetScenesInfoList(System.IAsyncResult result) {
            Renmevik.Library.Base.MDSceneBasic[] retVal = this.EndGetScenesInfoList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Checks for subscribers before unwrapping state, so the cast happens only when a handler
        /// will use the result.
        /// </summary>
        private void OnGetScenesInfoListCompleted(object state) {
            if ((this.GetScenesInfoListCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetScenesInfoListCompleted(this, new GetScenesInfoListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetScenesInfoListAsync(long[] sceneIdColl, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            // Overload without userState, which forwards null.
            this.GetScenesInfoListAsync(sceneIdColl, securityToken, null);
        }
        
        /// <remarks/>
        public void GetScenesInfoListAsync(long[] sceneIdColl, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // Caches the begin, end and completed delegates on first use and reuses them
            // afterwards.
            if ((this.onBeginGetScenesInfoListDelegate == null)) {
                this.onBeginGetScenesInfoListDelegate = new BeginOperationDelegate(this.OnBeginGetScenesInfoList);
            }
            if ((this.onEndGetScenesInfoListDelegate == null)) {
                this.onEndGetScenesInfoListDelegate = new EndOperationDelegate(this.OnEndGetScenesInfoList);
            }
            if ((this.onGetScenesInfoListCompletedDelegate == null)) {
                this.onGetScenesInfoListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetScenesInfoListCompleted);
            }
            // The id array is stored as a single object, which keeps the two-slot layout that
            // OnBeginGetScenesInfoList reads.
            base.InvokeAsync(this.onBeginGetScenesInfoListDelegate, new object[] {
                        sceneIdColl,
                        securityToken}, this.onEndGetScenesInfoListDelegate, this.onGetScenesInfoListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns one SceneExtended for the given collectionId and sceneId, blocking until the
        /// reply. Unlike GetScenesInfoList, it yields a single object rather than an array.
        /// </summary>
        public Renmevik.Library.Base.SceneExtended GetSceneExtendedInfo(long collectionId, long sceneId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetSceneExtendedInfo(collectionId, sceneId, securityToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSceneExtendedInfo(long collectionId, long sceneId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; the callback fires when the reply arrives, and
            // EndGetSceneExtendedInfo then yields the object or the fault.
            return base.Channel.BeginGetSceneExtendedInfo(collectionId, sceneId, securityToken, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.SceneExtended EndGetSceneExtendedInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSceneExtendedInfo(result);
        }
        
        /// <summary>
        /// Reads collectionId from slot 0, sceneId from slot 1 and the token from slot 2, matching
        /// the array in GetSceneExtendedInfoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSceneExtendedInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            long sceneId = ((long)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginGetSceneExtendedInfo(collectionId, sceneId, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single SceneExtended at index 0 for GetSceneExtendedInfoCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetSceneExtendedInfo(System.IAsyncResult result) {
            Renmevik.Library.Base.SceneExtended retVal = this.EndGetSceneExtendedInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Passes Error and Cancelled alongside Results, so a failed lookup still reaches
        /// subscribers as an event rather than an exception.
        /// </summary>
        private void OnGetSceneExtendedInfoCompleted(object state) {
            if ((this.GetSceneExtendedInfoCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSceneExtendedInfoCompleted(this, new GetSceneExtendedInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSceneExtendedInfoAsync(long collectionId, long sceneId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            // Forwards with a null userState.
            this.GetSceneExtendedInfoAsync(collectionId, sceneId, securityToken, null);
        }
        
        /// <remarks/>
        public void GetSceneExtendedInfoAsync(long collectionId, long sceneId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // Delegates are created once per client and then reused.
            if ((this.onBeginGetSceneExtendedInfoDelegate == null)) {
                this.onBeginGetSceneExtendedInfoDelegate = new BeginOperationDelegate(this.OnBeginGetSceneExtendedInfo);
            }
            if ((this.onEndGetSceneExtendedInfoDelegate == null)) {
                this.onEndGetSceneExtendedInfoDelegate = new EndOperationDelegate(this.OnEndGetSceneExtendedInfo);
            }
            if ((this.onGetSceneExtendedInfoCompletedDelegate == null)) {
                this.onGetSceneExtendedInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSceneExtendedInfoCompleted);
            }
            // Starts the call through InvokeAsync and returns; the outcome is raised later on
            // GetSceneExtendedInfoCompleted.
            base.InvokeAsync(this.onBeginGetSceneExtendedInfoDelegate, new object[] {
                        collectionId,
                        sceneId,
                        securityToken}, this.onEndGetSceneExtendedInfoDelegate, this.onGetSceneExtendedInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Segment counterpart of GetSceneListForDocument: it takes the same collectionId and
        /// matchId key, but the reply is an array of SegmentBasic.
        /// </summary>
        public Renmevik.Library.Base.SegmentBasic[] GetSegmentListForDocument(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetSegmentListForDocument(collectionId, matchId, securityToken);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSegmentListForDocument(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // Begin half of the segment list request; finish it with EndGetSegmentListForDocument.
            return base.Channel.BeginGetSegmentListForDocument(collectionId, matchId, securityToken, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.SegmentBasic[] EndGetSegmentListForDocument(System.IAsyncResult result) {
            return base.Channel.EndGetSegmentListForDocument(result);
        }
        
        /// <summary>
        /// Unpacks collectionId, matchId and the token by position. The order must match the array
        /// in GetSegmentListForDocumentAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetSegmentListForDocument(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            long matchId = ((long)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginGetSegmentListForDocument(collectionId, matchId, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// A single output, the segment array, placed at index 0.
        /// </summary>
        private object[] OnEndGetSegmentListForDocument(System.IAsyncResult result) {
            Renmevik.Library.Base.SegmentBasic[] retVal = this.EndGetSegmentListForDocument(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSegmentListForDocumentCompleted with the raw results and error when a handler
        /// is attached; otherwise it does nothing.
        /// </summary>
        private void OnGetSegmentListForDocumentCompleted(object state) {
            if ((this.GetSegmentListForDocumentCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSegmentListForDocumentCompleted(this, new GetSegmentListForDocumentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSegmentListForDocumentAsync(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetSegmentListForDocumentAsync(collectionId, matchId, securityToken, null);
        }
        
        /// <remarks/>
        public void GetSegmentListForDocumentAsync(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // Lazily builds and caches the three delegates that InvokeAsync needs.
            if ((this.onBeginGetSegmentListForDocumentDelegate == null)) {
                this.onBeginGetSegmentListForDocumentDelegate = new BeginOperationDelegate(this.OnBeginGetSegmentListForDocument);
            }
            if ((this.onEndGetSegmentListForDocumentDelegate == null)) {
                this.onEndGetSegmentListForDocumentDelegate = new EndOperationDelegate(this.OnEndGetSegmentListForDocument);
            }
            if ((this.onGetSegmentListForDocumentCompletedDelegate == null)) {
                this.onGetSegmentListForDocumentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSegmentListForDocumentCompleted);
            }
            // The argument array order here is the contract with OnBeginGetSegmentListForDocument.
            base.InvokeAsync(this.onBeginGetSegmentListForDocumentDelegate, new object[] {
                        collectionId,
                        matchId,
                        securityToken}, this.onEndGetSegmentListForDocumentDelegate, this.onGetSegmentListForDocumentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Takes the same collection and document key as the list methods, here under the parameter
        /// name matchid, and returns nothing. Channel exceptions still propagate to the caller.
        /// </summary>
        public void IncrementViewCount(long collectionId, long matchid, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            base.Channel.IncrementViewCount(collectionId, matchid, token);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIncrementViewCount(long collectionId, long matchid, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIncrementViewCount(collectionId, matchid, token, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndIncrementViewCount(System.IAsyncResult result) {
            // Has no value to collect, but must still be called to complete the call and surface
            // any fault it ended with.
            base.Channel.EndIncrementViewCount(result);
        }
        
        private System.IAsyncResult OnBeginIncrementViewCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            long matchid = ((long)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginIncrementViewCount(collectionId, matchid, token, callback, asyncState);
        }
        
        /// <summary>
        /// There are no outputs, so the results array is null rather than empty.
        /// OnIncrementViewCountCompleted never reads Results.
        /// </summary>
        private object[] OnEndIncrementViewCount(System.IAsyncResult result) {
            this.EndIncrementViewCount(result);
            return null;
        }
        
        private void OnIncrementViewCountCompleted(object state) {
            if ((this.IncrementViewCountCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                // Uses plain AsyncCompletedEventArgs because there is no result to expose; only
                // Error, Cancelled and UserState reach the handler.
                this.IncrementViewCountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void IncrementViewCountAsync(long collectionId, long matchid, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.IncrementViewCountAsync(collectionId, matchid, token, null);
        }
        
        /// <remarks/>
        public void IncrementViewCountAsync(long collectionId, long matchid, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            // Same lazy caching of the begin, end and completed delegates as the other operations.
            if ((this.onBeginIncrementViewCountDelegate == null)) {
                this.onBeginIncrementViewCountDelegate = new BeginOperationDelegate(this.OnBeginIncrementViewCount);
            }
            if ((this.onEndIncrementViewCountDelegate == null)) {
                this.onEndIncrementViewCountDelegate = new EndOperationDelegate(this.OnEndIncrementViewCount);
            }
            if ((this.onIncrementViewCountCompletedDelegate == null)) {
                this.onIncrementViewCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIncrementViewCountCompleted);
            }
            // Packs collectionId, matchid and token into slots 0 to 2 for
            // OnBeginIncrementViewCount.
            base.InvokeAsync(this.onBeginIncrementViewCountDelegate, new object[] {
                        collectionId,
                        matchid,
                        token}, this.onEndIncrementViewCountDelegate, this.onIncrementViewCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as IncrementViewCount, but the second key is a segmentId rather than a
        /// document key.
        /// </summary>
        public void IncrementSegmentViewCount(long collectionId, long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            base.Channel.IncrementSegmentViewCount(collectionId, segmentId, token);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIncrementSegmentViewCount(long collectionId, long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIncrementSegmentViewCount(collectionId, segmentId, token, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndIncrementSegmentViewCount(System.IAsyncResult result) {
            base.Channel.EndIncrementSegmentViewCount(result);
        }
        
        /// <summary>
        /// Reads collectionId, segmentId and the token from slots 0 to 2. A swapped pair of the two
        /// long ids would go unnoticed by the casts.
        /// </summary>
        private System.IAsyncResult OnBeginIncrementSegmentViewCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            long segmentId = ((long)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginIncrementSegmentViewCount(collectionId, segmentId, token, callback, asyncState);
        }
        
        /// <summary>
        /// Returns null because the operation has no outputs, after EndIncrementSegmentViewCount
        /// has rethrown any fault.
        /// </summary>
        private object[] OnEndIncrementSegmentViewCount(System.IAsyncResult result) {
            this.EndIncrementSegmentViewCount(result);
            return null;
        }
        
        private void OnIncrementSegmentViewCountCompleted(object state) {
            if ((this.IncrementSegmentViewCountCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                // Only Error, Cancelled and UserState are reported, since the call produces no
                // result.
                this.IncrementSegmentViewCountCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void IncrementSegmentViewCountAsync(long collectionId, long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.IncrementSegmentViewCountAsync(collectionId, segmentId, token, null);
        }
        
        /// <remarks/>
        public void IncrementSegmentViewCountAsync(long collectionId, long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginIncrementSegmentViewCountDelegate == null)) {
                this.onBeginIncrementSegmentViewCountDelegate = new BeginOperationDelegate(this.OnBeginIncrementSegmentViewCount);
            }
            if ((this.onEndIncrementSegmentViewCountDelegate == null)) {
                this.onEndIncrementSegmentViewCountDelegate = new EndOperationDelegate(this.OnEndIncrementSegmentViewCount);
            }
            if ((this.onIncrementSegmentViewCountCompletedDelegate == null)) {
                this.onIncrementSegmentViewCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIncrementSegmentViewCountCompleted);
            }
            // Starts the call through InvokeAsync; completion is reported only on
            // IncrementSegmentViewCountCompleted.
            base.InvokeAsync(this.onBeginIncrementSegmentViewCountDelegate, new object[] {
                        collectionId,
                        segmentId,
                        token}, this.onEndIncrementSegmentViewCountDelegate, this.onIncrementSegmentViewCountCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns the service's bool answer unchanged. This client attaches no meaning of its own
        /// to true or false.
        /// </summary>
        public bool AddDocumentToFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            return base.Channel.AddDocumentToFavorite(contentReference, token);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddDocumentToFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddDocumentToFavorite(contentReference, token, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndAddDocumentToFavorite(System.IAsyncResult result) {
            return base.Channel.EndAddDocumentToFavorite(result);
        }
        
        /// <summary>
        /// Two slots: the DCPReference at 0 and the token at 1, as AddDocumentToFavoriteAsync packs
        /// them.
        /// </summary>
        private System.IAsyncResult OnBeginAddDocumentToFavorite(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renmevik.Library.Base.DCPReference contentReference = ((Renmevik.Library.Base.DCPReference)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginAddDocumentToFavorite(contentReference, token, callback, asyncState);
        }
        
        /// <summary>
        /// The bool is boxed into index 0 of the results for
        /// AddDocumentToFavoriteCompletedEventArgs.
        /// </summary>
        private object[] OnEndAddDocumentToFavorite(System.IAsyncResult result) {
            bool retVal = this.EndAddDocumentToFavorite(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Delivers the boxed bool, or the error, to subscribers of AddDocumentToFavoriteCompleted.
        /// </summary>
        private void OnAddDocumentToFavoriteCompleted(object state) {
            if ((this.AddDocumentToFavoriteCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddDocumentToFavoriteCompleted(this, new AddDocumentToFavoriteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void AddDocumentToFavoriteAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.AddDocumentToFavoriteAsync(contentReference, token, null);
        }
        
        /// <remarks/>
        public void AddDocumentToFavoriteAsync(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginAddDocumentToFavoriteDelegate == null)) {
                this.onBeginAddDocumentToFavoriteDelegate = new BeginOperationDelegate(this.OnBeginAddDocumentToFavorite);
            }
            if ((this.onEndAddDocumentToFavoriteDelegate == null)) {
                this.onEndAddDocumentToFavoriteDelegate = new EndOperationDelegate(this.OnEndAddDocumentToFavorite);
            }
            if ((this.onAddDocumentToFavoriteCompletedDelegate == null)) {
                this.onAddDocumentToFavoriteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddDocumentToFavoriteCompleted);
            }
            // Hands the reference and token to InvokeAsync, which returns before the service
            // answers.
            base.InvokeAsync(this.onBeginAddDocumentToFavoriteDelegate, new object[] {
                        contentReference,
                        token}, this.onEndAddDocumentToFavoriteDelegate, this.onAddDocumentToFavoriteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the call completes, returns nothing, and lets any channel exception reach
        /// the caller.
        /// </summary>
        public void RemoveDocumentFromFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            base.Channel.RemoveDocumentFromFavorite(contentReference, token);
        }
    }
}
