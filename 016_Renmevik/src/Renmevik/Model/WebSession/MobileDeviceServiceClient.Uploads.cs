namespace Renmevik.Model.WebSession {
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        /// <summary>
        /// This runs as the completion callback given to InvokeAsync. It is posted through the
        /// synchronization context that was current when the Async call started, so handlers run on
        /// that thread. With no handler subscribed, the result and any error are dropped and never
        /// raised.
        /// </summary>
        private void OnGetPoolCollectionUploadInfoCompleted(object state) {
            if ((this.GetPoolCollectionUploadInfoCompleted != null)) {
                // ClientBase passes its own InvokeAsyncCompletedEventArgs as the state, so this
                // cast holds only when the method is reached through InvokeAsync.
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPoolCollectionUploadInfoCompleted(this, new GetPoolCollectionUploadInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState. Calls started this way cannot be told apart by UserState in the
        /// completed event.
        /// </summary>
        public void GetPoolCollectionUploadInfoAsync(long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
            this.GetPoolCollectionUploadInfoAsync(poolIdList, startIndex, endIndex, token, null);
        }
        
        /// <summary>
        /// Each of the three delegates is built on first use and cached in a field. No lock guards
        /// this, so two concurrent first calls may each build one, but both bind the same method.
        /// The argument order here, poolIdList, startIndex, endIndex, token, is the contract with
        /// the matching begin handler.
        /// </summary>
        public void GetPoolCollectionUploadInfoAsync(long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
            if ((this.onBeginGetPoolCollectionUploadInfoDelegate == null)) {
                this.onBeginGetPoolCollectionUploadInfoDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetPoolCollectionUploadInfo);
            }
            if ((this.onEndGetPoolCollectionUploadInfoDelegate == null)) {
                this.onEndGetPoolCollectionUploadInfoDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetPoolCollectionUploadInfo);
            }
            if ((this.onGetPoolCollectionUploadInfoCompletedDelegate == null)) {
                this.onGetPoolCollectionUploadInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPoolCollectionUploadInfoCompleted);
            }
            // startIndex and endIndex go to the service unchanged. No range or ordering check is
            // done on this side.
            base.InvokeAsync(this.onBeginGetPoolCollectionUploadInfoDelegate, new object[] {
                        poolIdList,
                        startIndex,
                        endIndex,
                        token}, this.onEndGetPoolCollectionUploadInfoDelegate, this.onGetPoolCollectionUploadInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks the calling thread until the service replies. Communication errors and service
        /// faults surface as exceptions from the channel.
        /// </summary>
        public Renmevik.Library.Web.CBSUploadContextAck CreateMediaUploadSessionContext(long collectionId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.CreateMediaUploadSessionContext(collectionId, request, securityToken);
        }
        
        /// <summary>
        /// Hidden from IntelliSense by default, since callers normally use the event-based Async
        /// method. Each Begin call must be paired with exactly one End call on the IAsyncResult it
        /// returned.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateMediaUploadSessionContext(long collectionId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateMediaUploadSessionContext(collectionId, request, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult from BeginCreateMediaUploadSessionContext. An exception from the
        /// call is rethrown here rather than from Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Web.CBSUploadContextAck EndCreateMediaUploadSessionContext(System.IAsyncResult result) {
            return base.Channel.EndCreateMediaUploadSessionContext(result);
        }
        
        /// <summary>
        /// Reads the array built in CreateMediaUploadSessionContextAsync by position. Reordering
        /// one side without the other puts the wrong element under a cast and throws
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginCreateMediaUploadSessionContext(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxing needs the stored value to be exactly a long. The Async signature guarantees
            // this, so a change to its parameter type must be mirrored here.
            long collectionId = ((long)(inValues[0]));
            Renmevik.Library.Web.CBSUploadContextRequest request = ((Renmevik.Library.Web.CBSUploadContextRequest)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginCreateMediaUploadSessionContext(collectionId, request, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value so InvokeAsync can hand it on as e.Results. The completed
        /// event arguments receive this array as it is.
        /// </summary>
        private object[] OnEndCreateMediaUploadSessionContext(System.IAsyncResult result) {
            Renmevik.Library.Web.CBSUploadContextAck retVal = this.EndCreateMediaUploadSessionContext(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber, the outcome of the call, including an error, is discarded.
        /// </summary>
        private void OnCreateMediaUploadSessionContextCompleted(object state) {
            if ((this.CreateMediaUploadSessionContextCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateMediaUploadSessionContextCompleted(this, new CreateMediaUploadSessionContextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null userState, so concurrent calls cannot be matched to their completions by UserState.
        /// </summary>
        public void CreateMediaUploadSessionContextAsync(long collectionId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CreateMediaUploadSessionContextAsync(collectionId, request, securityToken, null);
        }
        
        /// <summary>
        /// Delegates are cached on first use. The order collectionId, request, securityToken must
        /// match the indexes read in OnBeginCreateMediaUploadSessionContext.
        /// </summary>
        public void CreateMediaUploadSessionContextAsync(long collectionId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCreateMediaUploadSessionContextDelegate == null)) {
                this.onBeginCreateMediaUploadSessionContextDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginCreateMediaUploadSessionContext);
            }
            if ((this.onEndCreateMediaUploadSessionContextDelegate == null)) {
                this.onEndCreateMediaUploadSessionContextDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndCreateMediaUploadSessionContext);
            }
            if ((this.onCreateMediaUploadSessionContextCompletedDelegate == null)) {
                this.onCreateMediaUploadSessionContextCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateMediaUploadSessionContextCompleted);
            }
            base.InvokeAsync(this.onBeginCreateMediaUploadSessionContextDelegate, new object[] {
                        collectionId,
                        request,
                        securityToken}, this.onEndCreateMediaUploadSessionContextDelegate, this.onCreateMediaUploadSessionContextCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Pool-targeted counterpart of CreateMediaUploadSessionContext, with the same request and
        /// acknowledgement types and poolId in place of collectionId. It blocks until the reply
        /// arrives.
        /// </summary>
        public Renmevik.Library.Web.CBSUploadContextAck CreateMediaUploadSessionContextForContentPool(long poolId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.CreateMediaUploadSessionContextForContentPool(poolId, request, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateMediaUploadSessionContextForContentPool(long poolId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateMediaUploadSessionContextForContentPool(poolId, request, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Web.CBSUploadContextAck EndCreateMediaUploadSessionContextForContentPool(System.IAsyncResult result) {
            return base.Channel.EndCreateMediaUploadSessionContextForContentPool(result);
        }
        
        /// <summary>
        /// Positions 0 to 2 mirror the array built in
        /// CreateMediaUploadSessionContextForContentPoolAsync, and index 0 must hold a boxed long.
        /// </summary>
        private System.IAsyncResult OnBeginCreateMediaUploadSessionContextForContentPool(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long poolId = ((long)(inValues[0]));
            Renmevik.Library.Web.CBSUploadContextRequest request = ((Renmevik.Library.Web.CBSUploadContextRequest)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginCreateMediaUploadSessionContextForContentPool(poolId, request, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The single acknowledgement is wrapped so it reaches the completed event as e.Results.
        /// </summary>
        private object[] OnEndCreateMediaUploadSessionContextForContentPool(System.IAsyncResult result) {
            Renmevik.Library.Web.CBSUploadContextAck retVal = this.EndCreateMediaUploadSessionContextForContentPool(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raised through the context captured at the start of the call. With no handler, the
        /// acknowledgement or error is lost.
        /// </summary>
        private void OnCreateMediaUploadSessionContextForContentPoolCompleted(object state) {
            if ((this.CreateMediaUploadSessionContextForContentPoolCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateMediaUploadSessionContextForContentPoolCompleted(this, new CreateMediaUploadSessionContextForContentPoolCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateMediaUploadSessionContextForContentPoolAsync(long poolId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CreateMediaUploadSessionContextForContentPoolAsync(poolId, request, securityToken, null);
        }
        
        /// <summary>
        /// The cached-delegate and argument-order rules of the other Async methods apply here too.
        /// </summary>
        public void CreateMediaUploadSessionContextForContentPoolAsync(long poolId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCreateMediaUploadSessionContextForContentPoolDelegate == null)) {
                this.onBeginCreateMediaUploadSessionContextForContentPoolDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginCreateMediaUploadSessionContextForContentPool);
            }
            if ((this.onEndCreateMediaUploadSessionContextForContentPoolDelegate == null)) {
                this.onEndCreateMediaUploadSessionContextForContentPoolDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndCreateMediaUploadSessionContextForContentPool);
            }
            if ((this.onCreateMediaUploadSessionContextForContentPoolCompletedDelegate == null)) {
                this.onCreateMediaUploadSessionContextForContentPoolCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateMediaUploadSessionContextForContentPoolCompleted);
            }
            base.InvokeAsync(this.onBeginCreateMediaUploadSessionContextForContentPoolDelegate, new object[] {
                        poolId,
                        request,
                        securityToken}, this.onEndCreateMediaUploadSessionContextForContentPoolDelegate, this.onCreateMediaUploadSessionContextForContentPoolCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service returns its string result. directMediaUpload is forwarded as
        /// the last argument.
        /// </summary>
        public string AddDocumentToCollection(long collectionId, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directMediaUpload) {
            return base.Channel.AddDocumentToCollection(collectionId, document, securityToken, directMediaUpload);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddDocumentToCollection(long collectionId, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directMediaUpload, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddDocumentToCollection(collectionId, document, securityToken, directMediaUpload, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndAddDocumentToCollection(System.IAsyncResult result) {
            return base.Channel.EndAddDocumentToCollection(result);
        }
        
        /// <summary>
        /// This call passes four values, one more than the upload-context calls. Index 3 is the
        /// boxed bool and must stay in step with the array in AddDocumentToCollectionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginAddDocumentToCollection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            string document = ((string)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            // Unboxing to bool throws if anything other than a bool sits at index 3.
            bool directMediaUpload = ((bool)(inValues[3]));
            return this.BeginAddDocumentToCollection(collectionId, document, securityToken, directMediaUpload, callback, asyncState);
        }
        
        /// <summary>
        /// The string result is wrapped as the only element of e.Results.
        /// </summary>
        private object[] OnEndAddDocumentToCollection(System.IAsyncResult result) {
            string retVal = this.EndAddDocumentToCollection(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber, the returned string and any error are dropped.
        /// </summary>
        private void OnAddDocumentToCollectionCompleted(object state) {
            if ((this.AddDocumentToCollectionCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.AddDocumentToCollectionCompleted(this, new AddDocumentToCollectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddDocumentToCollectionAsync(long collectionId, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directMediaUpload) {
            this.AddDocumentToCollectionAsync(collectionId, document, securityToken, directMediaUpload, null);
        }
        
        /// <summary>
        /// The four values must stay in the order collectionId, document, securityToken,
        /// directMediaUpload to match OnBeginAddDocumentToCollection.
        /// </summary>
        public void AddDocumentToCollectionAsync(long collectionId, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directMediaUpload, object userState) {
            if ((this.onBeginAddDocumentToCollectionDelegate == null)) {
                this.onBeginAddDocumentToCollectionDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginAddDocumentToCollection);
            }
            if ((this.onEndAddDocumentToCollectionDelegate == null)) {
                this.onEndAddDocumentToCollectionDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndAddDocumentToCollection);
            }
            if ((this.onAddDocumentToCollectionCompletedDelegate == null)) {
                this.onAddDocumentToCollectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddDocumentToCollectionCompleted);
            }
            base.InvokeAsync(this.onBeginAddDocumentToCollectionDelegate, new object[] {
                        collectionId,
                        document,
                        securityToken,
                        directMediaUpload}, this.onEndAddDocumentToCollectionDelegate, this.onAddDocumentToCollectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the document string arrives. A failure shows up only as an exception.
        /// </summary>
        public string GetDocumentFromCollection(long collectionId, long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetDocumentFromCollection(collectionId, docId, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDocumentFromCollection(long collectionId, long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDocumentFromCollection(collectionId, docId, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetDocumentFromCollection(System.IAsyncResult result) {
            return base.Channel.EndGetDocumentFromCollection(result);
        }
        
        /// <summary>
        /// Both ids at positions 0 and 1 are unboxed as long, so swapping them in the array would
        /// not throw. It would silently query the wrong ids.
        /// </summary>
        private System.IAsyncResult OnBeginGetDocumentFromCollection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            long docId = ((long)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginGetDocumentFromCollection(collectionId, docId, securityToken, callback, asyncState);
        }
        
        private object[] OnEndGetDocumentFromCollection(System.IAsyncResult result) {
            string retVal = this.EndGetDocumentFromCollection(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDocumentFromCollectionCompleted(object state) {
            if ((this.GetDocumentFromCollectionCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDocumentFromCollectionCompleted(this, new GetDocumentFromCollectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDocumentFromCollectionAsync(long collectionId, long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetDocumentFromCollectionAsync(collectionId, docId, securityToken, null);
        }
        
        /// <summary>
        /// The order collectionId, docId here is the only thing keeping the two long values from
        /// trading places.
        /// </summary>
        public void GetDocumentFromCollectionAsync(long collectionId, long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetDocumentFromCollectionDelegate == null)) {
                this.onBeginGetDocumentFromCollectionDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetDocumentFromCollection);
            }
            if ((this.onEndGetDocumentFromCollectionDelegate == null)) {
                this.onEndGetDocumentFromCollectionDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetDocumentFromCollection);
            }
            if ((this.onGetDocumentFromCollectionCompletedDelegate == null)) {
                this.onGetDocumentFromCollectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentFromCollectionCompleted);
            }
            base.InvokeAsync(this.onBeginGetDocumentFromCollectionDelegate, new object[] {
                        collectionId,
                        docId,
                        securityToken}, this.onEndGetDocumentFromCollectionDelegate, this.onGetDocumentFromCollectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the file list arrives. The array comes straight from the channel with no
        /// copying or filtering on this side.
        /// </summary>
        public Renmevik.Library.Base.DownloadFileInfo[] GetAttachedFileList(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetAttachedFileList(collectionId, matchId, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetAttachedFileList(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAttachedFileList(collectionId, matchId, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.DownloadFileInfo[] EndGetAttachedFileList(System.IAsyncResult result) {
            return base.Channel.EndGetAttachedFileList(result);
        }
        
        /// <summary>
        /// collectionId and matchId are both long, so a swap between this method and the array in
        /// GetAttachedFileListAsync would not throw. It would send the ids in the wrong roles.
        /// </summary>
        private System.IAsyncResult OnBeginGetAttachedFileList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            long matchId = ((long)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginGetAttachedFileList(collectionId, matchId, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The whole array is stored as one element, so e.Results has length 1 no matter how many
        /// files are listed.
        /// </summary>
        private object[] OnEndGetAttachedFileList(System.IAsyncResult result) {
            Renmevik.Library.Base.DownloadFileInfo[] retVal = this.EndGetAttachedFileList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAttachedFileListCompleted(object state) {
            if ((this.GetAttachedFileListCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAttachedFileListCompleted(this, new GetAttachedFileListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAttachedFileListAsync(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetAttachedFileListAsync(collectionId, matchId, securityToken, null);
        }
        
        /// <summary>
        /// The order collectionId, matchId, securityToken must match OnBeginGetAttachedFileList.
        /// </summary>
        public void GetAttachedFileListAsync(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetAttachedFileListDelegate == null)) {
                this.onBeginGetAttachedFileListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetAttachedFileList);
            }
            if ((this.onEndGetAttachedFileListDelegate == null)) {
                this.onEndGetAttachedFileListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetAttachedFileList);
            }
            if ((this.onGetAttachedFileListCompletedDelegate == null)) {
                this.onGetAttachedFileListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAttachedFileListCompleted);
            }
            base.InvokeAsync(this.onBeginGetAttachedFileListDelegate, new object[] {
                        collectionId,
                        matchId,
                        securityToken}, this.onEndGetAttachedFileListDelegate, this.onGetAttachedFileListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the service replies even though nothing is returned. A failure is visible
        /// only as an exception.
        /// </summary>
        public void AddTaggingTemplateToChannel(long channelId, string taggingTemplate, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload) {
            base.Channel.AddTaggingTemplateToChannel(channelId, taggingTemplate, securityToken, directUpload);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddTaggingTemplateToChannel(long channelId, string taggingTemplate, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddTaggingTemplateToChannel(channelId, taggingTemplate, securityToken, directUpload, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndAddTaggingTemplateToChannel(System.IAsyncResult result) {
            base.Channel.EndAddTaggingTemplateToChannel(result);
        }
        
        private System.IAsyncResult OnBeginAddTaggingTemplateToChannel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            string taggingTemplate = ((string)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            // Same rule as the document call: index 3 must hold a boxed bool, or this cast throws.
            bool directUpload = ((bool)(inValues[3]));
            return this.BeginAddTaggingTemplateToChannel(channelId, taggingTemplate, securityToken, directUpload, callback, asyncState);
        }
        
        /// <summary>
        /// The operation returns nothing, so no result array is produced and e.Results stays null
        /// for this call.
        /// </summary>
        private object[] OnEndAddTaggingTemplateToChannel(System.IAsyncResult result) {
            this.EndAddTaggingTemplateToChannel(result);
            // Nothing downstream reads results for this operation, because its completed event
            // carries no result.
            return null;
        }
        
        /// <summary>
        /// With no handler, an error from this call is never reported anywhere.
        /// </summary>
        private void OnAddTaggingTemplateToChannelCompleted(object state) {
            if ((this.AddTaggingTemplateToChannelCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                // Uses the plain AsyncCompletedEventArgs because there is no value to expose.
                // Subscribers see only Error, Cancelled and UserState.
                this.AddTaggingTemplateToChannelCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddTaggingTemplateToChannelAsync(long channelId, string taggingTemplate, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload) {
            this.AddTaggingTemplateToChannelAsync(channelId, taggingTemplate, securityToken, directUpload, null);
        }
        
        /// <summary>
        /// The order channelId, taggingTemplate, securityToken, directUpload must match
        /// OnBeginAddTaggingTemplateToChannel.
        /// </summary>
        public void AddTaggingTemplateToChannelAsync(long channelId, string taggingTemplate, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload, object userState) {
            if ((this.onBeginAddTaggingTemplateToChannelDelegate == null)) {
                this.onBeginAddTaggingTemplateToChannelDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginAddTaggingTemplateToChannel);
            }
            if ((this.onEndAddTaggingTemplateToChannelDelegate == null)) {
                this.onEndAddTaggingTemplateToChannelDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndAddTaggingTemplateToChannel);
            }
            if ((this.onAddTaggingTemplateToChannelCompletedDelegate == null)) {
                this.onAddTaggingTemplateToChannelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddTaggingTemplateToChannelCompleted);
            }
            base.InvokeAsync(this.onBeginAddTaggingTemplateToChannelDelegate, new object[] {
                        channelId,
                        taggingTemplate,
                        securityToken,
                        directUpload}, this.onEndAddTaggingTemplateToChannelDelegate, this.onAddTaggingTemplateToChannelCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The index range is forwarded unchanged, and its meaning and bounds are set by the
        /// service.
        /// </summary>
        public Renmevik.Library.Base.TaggingTemplateBasic[] GetTaggingTemplateInfoList(long channelId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetTaggingTemplateInfoList(channelId, startIndex, endIndex, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTaggingTemplateInfoList(long channelId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTaggingTemplateInfoList(channelId, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.TaggingTemplateBasic[] EndGetTaggingTemplateInfoList(System.IAsyncResult result) {
            return base.Channel.EndGetTaggingTemplateInfoList(result);
        }
        
        /// <summary>
        /// startIndex and endIndex are unboxed as int from positions 1 and 2. Boxing them as long
        /// in the array would make these casts fail.
        /// </summary>
        private System.IAsyncResult OnBeginGetTaggingTemplateInfoList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            int startIndex = ((int)(inValues[1]));
            int endIndex = ((int)(inValues[2]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[3]));
            return this.BeginGetTaggingTemplateInfoList(channelId, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The template array is wrapped whole, so e.Results always has a single element.
        /// </summary>
        private object[] OnEndGetTaggingTemplateInfoList(System.IAsyncResult result) {
            Renmevik.Library.Base.TaggingTemplateBasic[] retVal = this.EndGetTaggingTemplateInfoList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a subscriber, the template list and any error are dropped.
        /// </summary>
        private void OnGetTaggingTemplateInfoListCompleted(object state) {
            if ((this.GetTaggingTemplateInfoListCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTaggingTemplateInfoListCompleted(this, new GetTaggingTemplateInfoListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTaggingTemplateInfoListAsync(long channelId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetTaggingTemplateInfoListAsync(channelId, startIndex, endIndex, securityToken, null);
        }
        
        /// <summary>
        /// The order channelId, startIndex, endIndex, securityToken must match
        /// OnBeginGetTaggingTemplateInfoList. Both indexes must be boxed as int.
        /// </summary>
        public void GetTaggingTemplateInfoListAsync(long channelId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetTaggingTemplateInfoListDelegate == null)) {
                this.onBeginGetTaggingTemplateInfoListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetTaggingTemplateInfoList);
            }
            if ((this.onEndGetTaggingTemplateInfoListDelegate == null)) {
                this.onEndGetTaggingTemplateInfoListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetTaggingTemplateInfoList);
            }
            if ((this.onGetTaggingTemplateInfoListCompletedDelegate == null)) {
                this.onGetTaggingTemplateInfoListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTaggingTemplateInfoListCompleted);
            }
            base.InvokeAsync(this.onBeginGetTaggingTemplateInfoListDelegate, new object[] {
                        channelId,
                        startIndex,
                        endIndex,
                        securityToken}, this.onEndGetTaggingTemplateInfoListDelegate, this.onGetTaggingTemplateInfoListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocks until the template is returned as a string. tagginTemplateRef is passed through
        /// as it is.
        /// </summary>
        public string GetTaggingTemplate(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetTaggingTemplate(tagginTemplateRef, securityToken);
        }
        
        /// <summary>
        /// Starts the call on the channel without blocking, and the callback runs when the reply or
        /// a failure arrives.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTaggingTemplate(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTaggingTemplate(tagginTemplateRef, securityToken, callback, asyncState);
        }
    }
}
