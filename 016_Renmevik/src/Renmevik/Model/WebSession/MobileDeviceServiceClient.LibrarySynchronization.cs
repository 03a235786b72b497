/*
 * Wraps a group of remote service operations on tagging templates, library items, documents and
 * collections, and offers each in up to three forms: a blocking call, a Begin/End pair, and an
 * event-based Async method. The blocking and Begin/End members forward directly to the channel
 * held by the ClientBase base class. Each Async method packs its arguments into an object array
 * and passes three delegates to ClientBase.InvokeAsync: an OnBegin method that unpacks the array
 * by position and calls Begin, an OnEnd method that calls End and wraps any result in an array,
 * and an On...Completed method that raises the matching event. The delegates are cached in
 * instance fields on first use. The order in which each Async method writes its array must match
 * the indexes its OnBegin method reads.
 */
namespace Renmevik.Model.WebSession
{
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService
    {
    
        /// <summary>
        /// Completes a call started with BeginGetTaggingTemplate and returns its string result. The
        /// IAsyncResult passed in must be the one that Begin returned, and in the Begin/End pattern
        /// any service fault is thrown here rather than at Begin. The Advanced browsable state
        /// hides the method from default IntelliSense lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetTaggingTemplate(System.IAsyncResult result) {
            return base.Channel.EndGetTaggingTemplate(result);
        }
        
        /// <summary>
        /// Runs as the BeginOperationDelegate that InvokeAsync calls. It reads the argument array
        /// by position, so index 0 must be the template reference and index 1 the token, exactly as
        /// GetTaggingTemplateAsync packs them. A reference-type cast accepts null, so a null
        /// reference or token reaches BeginGetTaggingTemplate unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginGetTaggingTemplate(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string tagginTemplateRef = ((string)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetTaggingTemplate(tagginTemplateRef, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync calls this once the operation finishes. The one-element array becomes the
        /// Results of the InvokeAsyncCompletedEventArgs, so the template string sits at index 0. If
        /// EndGetTaggingTemplate throws, InvokeAsync records the exception as the Error of the
        /// completion instead of letting it escape.
        /// </summary>
        private object[] OnEndGetTaggingTemplate(System.IAsyncResult result)
        {
            string retVal = this.EndGetTaggingTemplate(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts to the synchronization
        /// context captured when GetTaggingTemplateAsync was called. Handlers therefore run on that
        /// context, such as a UI thread, and not on the thread that finished the I/O. With no
        /// subscriber attached, the result and any Error go unreported.
        /// </summary>
        private void OnGetTaggingTemplateCompleted(object state)
        {
            if ((this.GetTaggingTemplateCompleted != null))
            {
                // The state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. Its
                // Results, Error, Cancelled and UserState are copied into the operation's own
                // event args type, which handlers then read.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetTaggingTemplateCompleted(this, new GetTaggingTemplateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState, so handlers see a null UserState and cannot use
        /// it to tell two calls in flight apart.
        /// </summary>
        public void GetTaggingTemplateAsync(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetTaggingTemplateAsync(tagginTemplateRef, securityToken, null);
        }
        
        public void GetTaggingTemplateAsync(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // Each of the three delegates is built once per client instance and kept in a field,
            // so later calls reuse it. These checks only fill an empty field and never replace an
            // existing delegate.
            if ((this.onBeginGetTaggingTemplateDelegate == null)) {
                this.onBeginGetTaggingTemplateDelegate = new BeginOperationDelegate(this.OnBeginGetTaggingTemplate);
            }
            if ((this.onEndGetTaggingTemplateDelegate == null)) {
                this.onEndGetTaggingTemplateDelegate = new EndOperationDelegate(this.OnEndGetTaggingTemplate);
            }
            if ((this.onGetTaggingTemplateCompletedDelegate == null)) {
                this.onGetTaggingTemplateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTaggingTemplateCompleted);
            }
            // The array order here, reference then token, is the contract that
            // OnBeginGetTaggingTemplate relies on. Swapping the order on one side only would make
            // the begin step cast the token to string and fail with InvalidCastException.
            base.InvokeAsync(this.onBeginGetTaggingTemplateDelegate, new object[] {
                        tagginTemplateRef,
                        securityToken}, this.onEndGetTaggingTemplateDelegate, this.onGetTaggingTemplateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking form: the calling thread waits for the reply, and any fault is thrown from this
        /// call. Nothing is returned, so success shows only as the absence of an exception.
        /// </summary>
        public void DeleteTaggingTemplate(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            base.Channel.DeleteTaggingTemplate(tagginTemplateRef, securityToken);
        }
        
        /// <summary>
        /// Starts the delete without blocking. The callback fires on completion, and
        /// EndDeleteTaggingTemplate must then be called with the returned IAsyncResult so that any
        /// fault is observed.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteTaggingTemplate(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteTaggingTemplate(tagginTemplateRef, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteTaggingTemplate(System.IAsyncResult result) {
            base.Channel.EndDeleteTaggingTemplate(result);
        }
        
        /// <summary>
        /// Index 0 holds the template reference and index 1 the token, matching the array built in
        /// DeleteTaggingTemplateAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteTaggingTemplate(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string tagginTemplateRef = ((string)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginDeleteTaggingTemplate(tagginTemplateRef, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Delete has no result, so null is returned. The completed handler therefore builds a
        /// plain AsyncCompletedEventArgs and never reads Results.
        /// </summary>
        private object[] OnEndDeleteTaggingTemplate(System.IAsyncResult result)
        {
            this.EndDeleteTaggingTemplate(result);
            return null;
        }
        
        private void OnDeleteTaggingTemplateCompleted(object state)
        {
            if ((this.DeleteTaggingTemplateCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                // AsyncCompletedEventArgs carries only Error, Cancelled and UserState. A failed
                // delete reaches handlers through Error rather than as a thrown exception, so
                // handlers must check Error.
                this.DeleteTaggingTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteTaggingTemplateAsync(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.DeleteTaggingTemplateAsync(tagginTemplateRef, securityToken, null);
        }
        
        /// <summary>
        /// The delegates are cached the same way as for the other operations. The array passed to
        /// InvokeAsync has two entries, in the order that OnBeginDeleteTaggingTemplate unpacks
        /// them.
        /// </summary>
        public void DeleteTaggingTemplateAsync(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginDeleteTaggingTemplateDelegate == null)) {
                this.onBeginDeleteTaggingTemplateDelegate = new BeginOperationDelegate(this.OnBeginDeleteTaggingTemplate);
            }
            if ((this.onEndDeleteTaggingTemplateDelegate == null)) {
                this.onEndDeleteTaggingTemplateDelegate = new EndOperationDelegate(this.OnEndDeleteTaggingTemplate);
            }
            if ((this.onDeleteTaggingTemplateCompletedDelegate == null)) {
                this.onDeleteTaggingTemplateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteTaggingTemplateCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteTaggingTemplateDelegate, new object[] {
                        tagginTemplateRef,
                        securityToken}, this.onEndDeleteTaggingTemplateDelegate, this.onDeleteTaggingTemplateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The new name is passed as a separate argument between the reference and the token. Every
        /// form below keeps the same position for it.
        /// </summary>
        public void RenameTaggingTemplate(string tagginTemplateRef, string newName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            base.Channel.RenameTaggingTemplate(tagginTemplateRef, newName, securityToken);
        }
        
        /// <summary>
        /// Begin form of the rename. The IAsyncResult returned here must be handed to
        /// EndRenameTaggingTemplate.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRenameTaggingTemplate(string tagginTemplateRef, string newName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRenameTaggingTemplate(tagginTemplateRef, newName, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndRenameTaggingTemplate(System.IAsyncResult result) {
            base.Channel.EndRenameTaggingTemplate(result);
        }
        
        /// <summary>
        /// Three arguments now: index 1 is the new name and the token moves to index 2. This
        /// matches the array built in RenameTaggingTemplateAsync, and a change to either side must
        /// be mirrored in the other.
        /// </summary>
        private System.IAsyncResult OnBeginRenameTaggingTemplate(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string tagginTemplateRef = ((string)(inValues[0]));
            string newName = ((string)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginRenameTaggingTemplate(tagginTemplateRef, newName, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Rename returns nothing, so null stands in for Results. A fault thrown by
        /// EndRenameTaggingTemplate still reaches handlers as the Error.
        /// </summary>
        private object[] OnEndRenameTaggingTemplate(System.IAsyncResult result)
        {
            this.EndRenameTaggingTemplate(result);
            return null;
        }
        
        /// <summary>
        /// Like the delete handler, this raises a plain AsyncCompletedEventArgs, so handlers get
        /// only the Error, Cancelled and UserState of the rename.
        /// </summary>
        private void OnRenameTaggingTemplateCompleted(object state)
        {
            if ((this.RenameTaggingTemplateCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RenameTaggingTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RenameTaggingTemplateAsync(string tagginTemplateRef, string newName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.RenameTaggingTemplateAsync(tagginTemplateRef, newName, securityToken, null);
        }
        
        /// <summary>
        /// The argument array must list the reference, the new name and the token in that order,
        /// because OnBeginRenameTaggingTemplate reads indexes 0, 1 and 2 as those values.
        /// </summary>
        public void RenameTaggingTemplateAsync(string tagginTemplateRef, string newName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginRenameTaggingTemplateDelegate == null)) {
                this.onBeginRenameTaggingTemplateDelegate = new BeginOperationDelegate(this.OnBeginRenameTaggingTemplate);
            }
            if ((this.onEndRenameTaggingTemplateDelegate == null)) {
                this.onEndRenameTaggingTemplateDelegate = new EndOperationDelegate(this.OnEndRenameTaggingTemplate);
            }
            if ((this.onRenameTaggingTemplateCompletedDelegate == null)) {
                this.onRenameTaggingTemplateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRenameTaggingTemplateCompleted);
            }
            base.InvokeAsync(this.onBeginRenameTaggingTemplateDelegate, new object[] {
                        tagginTemplateRef,
                        newName,
                        securityToken}, this.onEndRenameTaggingTemplateDelegate, this.onRenameTaggingTemplateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a SynchSnapshot for the given poolId and target. Both numbers are passed on as
        /// given, with no range check on this side.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.SynchSnapshot GetLibraryItemSynchInfo(long poolId, int target, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetLibraryItemSynchInfo(poolId, target, securityToken);
        }
        
        /// <summary>
        /// Begin form. poolId and target go straight to the channel together with the callback and
        /// state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetLibraryItemSynchInfo(long poolId, int target, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetLibraryItemSynchInfo(poolId, target, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.SynchSnapshot EndGetLibraryItemSynchInfo(System.IAsyncResult result) {
            return base.Channel.EndGetLibraryItemSynchInfo(result);
        }
        
        /// <summary>
        /// poolId and target arrive boxed, and unboxing needs the exact type, so the array must
        /// hold a long at index 0 and an int at index 1. For example, if index 0 were packed from
        /// an int variable holding 5, the cast to long would throw InvalidCastException even though
        /// 5 fits in a long.
        /// </summary>
        private System.IAsyncResult OnBeginGetLibraryItemSynchInfo(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            long poolId = ((long)(inValues[0]));
            int target = ((int)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginGetLibraryItemSynchInfo(poolId, target, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the SynchSnapshot as the single element of Results, at index 0, where the
        /// completed event args read it.
        /// </summary>
        private object[] OnEndGetLibraryItemSynchInfo(System.IAsyncResult result)
        {
            Renmevik.LibraryCore.WebServices.SynchSnapshot retVal = this.EndGetLibraryItemSynchInfo(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Forwards Results, Error, Cancelled and UserState into
        /// GetLibraryItemSynchInfoCompletedEventArgs, but only when a handler is attached.
        /// </summary>
        private void OnGetLibraryItemSynchInfoCompleted(object state)
        {
            if ((this.GetLibraryItemSynchInfoCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetLibraryItemSynchInfoCompleted(this, new GetLibraryItemSynchInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetLibraryItemSynchInfoAsync(long poolId, int target, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetLibraryItemSynchInfoAsync(poolId, target, securityToken, null);
        }
        
        /// <summary>
        /// poolId is boxed as a long and target as an int here, which matches the unboxing casts in
        /// OnBeginGetLibraryItemSynchInfo.
        /// </summary>
        public void GetLibraryItemSynchInfoAsync(long poolId, int target, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetLibraryItemSynchInfoDelegate == null)) {
                this.onBeginGetLibraryItemSynchInfoDelegate = new BeginOperationDelegate(this.OnBeginGetLibraryItemSynchInfo);
            }
            if ((this.onEndGetLibraryItemSynchInfoDelegate == null)) {
                this.onEndGetLibraryItemSynchInfoDelegate = new EndOperationDelegate(this.OnEndGetLibraryItemSynchInfo);
            }
            if ((this.onGetLibraryItemSynchInfoCompletedDelegate == null)) {
                this.onGetLibraryItemSynchInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetLibraryItemSynchInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetLibraryItemSynchInfoDelegate, new object[] {
                        poolId,
                        target,
                        securityToken}, this.onEndGetLibraryItemSynchInfoDelegate, this.onGetLibraryItemSynchInfoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Fetches the document with the given docId and returns it as a string, blocking until the
        /// reply arrives.
        /// </summary>
        public string GetDocumentForSynchronization(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetDocumentForSynchronization(docId, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDocumentForSynchronization(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDocumentForSynchronization(docId, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetDocumentForSynchronization(System.IAsyncResult result) {
            return base.Channel.EndGetDocumentForSynchronization(result);
        }
        
        /// <summary>
        /// Index 0 must be a boxed long for the unboxing cast to succeed.
        /// GetDocumentForSynchronizationAsync meets this because its docId parameter is a long.
        /// </summary>
        private System.IAsyncResult OnBeginGetDocumentForSynchronization(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            long docId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetDocumentForSynchronization(docId, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The document string becomes Results[0] for
        /// GetDocumentForSynchronizationCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetDocumentForSynchronization(System.IAsyncResult result)
        {
            string retVal = this.EndGetDocumentForSynchronization(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDocumentForSynchronizationCompleted(object state)
        {
            if ((this.GetDocumentForSynchronizationCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDocumentForSynchronizationCompleted(this, new GetDocumentForSynchronizationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDocumentForSynchronizationAsync(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetDocumentForSynchronizationAsync(docId, securityToken, null);
        }
        
        /// <summary>
        /// Packs docId and then the token, the order that OnBeginGetDocumentForSynchronization
        /// reads.
        /// </summary>
        public void GetDocumentForSynchronizationAsync(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetDocumentForSynchronizationDelegate == null)) {
                this.onBeginGetDocumentForSynchronizationDelegate = new BeginOperationDelegate(this.OnBeginGetDocumentForSynchronization);
            }
            if ((this.onEndGetDocumentForSynchronizationDelegate == null)) {
                this.onEndGetDocumentForSynchronizationDelegate = new EndOperationDelegate(this.OnEndGetDocumentForSynchronization);
            }
            if ((this.onGetDocumentForSynchronizationCompletedDelegate == null)) {
                this.onGetDocumentForSynchronizationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentForSynchronizationCompleted);
            }
            base.InvokeAsync(this.onBeginGetDocumentForSynchronizationDelegate, new object[] {
                        docId,
                        securityToken}, this.onEndGetDocumentForSynchronizationDelegate, this.onGetDocumentForSynchronizationCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the document string together with the ids in coolIdList and a directUpload flag,
        /// and returns DocUploadUpdateSynchData. The token comes third and directUpload last, and
        /// every form of this operation keeps that parameter order.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData AddDocumentToCollectionsWithSynch(long[] coolIdList, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload) {
            return base.Channel.AddDocumentToCollectionsWithSynch(coolIdList, document, securityToken, directUpload);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAddDocumentToCollectionsWithSynch(long[] coolIdList, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAddDocumentToCollectionsWithSynch(coolIdList, document, securityToken, directUpload, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData EndAddDocumentToCollectionsWithSynch(System.IAsyncResult result) {
            return base.Channel.EndAddDocumentToCollectionsWithSynch(result);
        }
        
        /// <summary>
        /// Four values are unpacked by position. The bool at index 3 is unboxed, so it must have
        /// been packed as a bool, which AddDocumentToCollectionsWithSynchAsync does through its
        /// typed parameter.
        /// </summary>
        private System.IAsyncResult OnBeginAddDocumentToCollectionsWithSynch(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            long[] coolIdList = ((long[])(inValues[0]));
            string document = ((string)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            bool directUpload = ((bool)(inValues[3]));
            return this.BeginAddDocumentToCollectionsWithSynch(coolIdList, document, securityToken, directUpload, callback, asyncState);
        }
        
        /// <summary>
        /// The DocUploadUpdateSynchData result is placed at Results[0] for the completed event
        /// args.
        /// </summary>
        private object[] OnEndAddDocumentToCollectionsWithSynch(System.IAsyncResult result)
        {
            Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData retVal = this.EndAddDocumentToCollectionsWithSynch(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises AddDocumentToCollectionsWithSynchCompleted with the result, Error, Cancelled flag
        /// and the caller's userState.
        /// </summary>
        private void OnAddDocumentToCollectionsWithSynchCompleted(object state)
        {
            if ((this.AddDocumentToCollectionsWithSynchCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AddDocumentToCollectionsWithSynchCompleted(this, new AddDocumentToCollectionsWithSynchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AddDocumentToCollectionsWithSynchAsync(long[] coolIdList, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload) {
            this.AddDocumentToCollectionsWithSynchAsync(coolIdList, document, securityToken, directUpload, null);
        }
        
        /// <summary>
        /// The argument array holds coolIdList by reference, and no copy is made here. The order
        /// coolIdList, document, token, directUpload must match
        /// OnBeginAddDocumentToCollectionsWithSynch.
        /// </summary>
        public void AddDocumentToCollectionsWithSynchAsync(long[] coolIdList, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload, object userState) {
            if ((this.onBeginAddDocumentToCollectionsWithSynchDelegate == null)) {
                this.onBeginAddDocumentToCollectionsWithSynchDelegate = new BeginOperationDelegate(this.OnBeginAddDocumentToCollectionsWithSynch);
            }
            if ((this.onEndAddDocumentToCollectionsWithSynchDelegate == null)) {
                this.onEndAddDocumentToCollectionsWithSynchDelegate = new EndOperationDelegate(this.OnEndAddDocumentToCollectionsWithSynch);
            }
            if ((this.onAddDocumentToCollectionsWithSynchCompletedDelegate == null)) {
                this.onAddDocumentToCollectionsWithSynchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAddDocumentToCollectionsWithSynchCompleted);
            }
            base.InvokeAsync(this.onBeginAddDocumentToCollectionsWithSynchDelegate, new object[] {
                        coolIdList,
                        document,
                        securityToken,
                        directUpload}, this.onEndAddDocumentToCollectionsWithSynchDelegate, this.onAddDocumentToCollectionsWithSynchCompletedDelegate, userState);
        }
        
        /// <summary>
        /// optionalDeletionTS may be null. This client sends a null value on unchanged and does not
        /// fill in a timestamp.
        /// </summary>
        public void DeleteDocumentInPool(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS) {
            base.Channel.DeleteDocumentInPool(docId, securityToken, optionalDeletionTS);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteDocumentInPool(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteDocumentInPool(docId, securityToken, optionalDeletionTS, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndDeleteDocumentInPool(System.IAsyncResult result) {
            base.Channel.EndDeleteDocumentInPool(result);
        }
        
        /// <summary>
        /// Indexes 0 to 2 are docId, token and timestamp, matching DeleteDocumentInPoolAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteDocumentInPool(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            long docId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            // Boxing a Nullable<DateTime> with no value stores a null reference, and casting that
            // null back to Nullable<DateTime> gives an empty value rather than throwing. The
            // no-timestamp case therefore survives the trip through the array, and a set DateTime
            // unboxes to the same value.
            System.Nullable<System.DateTime> optionalDeletionTS = ((System.Nullable<System.DateTime>)(inValues[2]));
            return this.BeginDeleteDocumentInPool(docId, securityToken, optionalDeletionTS, callback, asyncState);
        }
        
        /// <summary>
        /// The delete returns nothing, so null is returned and only Error, Cancelled and UserState
        /// reach handlers.
        /// </summary>
        private object[] OnEndDeleteDocumentInPool(System.IAsyncResult result)
        {
            this.EndDeleteDocumentInPool(result);
            return null;
        }
        
        /// <summary>
        /// Raises DeleteDocumentInPoolCompleted with a plain AsyncCompletedEventArgs, because there
        /// is no result to pass on.
        /// </summary>
        private void OnDeleteDocumentInPoolCompleted(object state)
        {
            if ((this.DeleteDocumentInPoolCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteDocumentInPoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteDocumentInPoolAsync(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS) {
            this.DeleteDocumentInPoolAsync(docId, securityToken, optionalDeletionTS, null);
        }
        
        /// <summary>
        /// The optional timestamp is stored in the array as a boxed nullable, which
        /// OnBeginDeleteDocumentInPool unboxes with the null case intact.
        /// </summary>
        public void DeleteDocumentInPoolAsync(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> optionalDeletionTS, object userState) {
            if ((this.onBeginDeleteDocumentInPoolDelegate == null)) {
                this.onBeginDeleteDocumentInPoolDelegate = new BeginOperationDelegate(this.OnBeginDeleteDocumentInPool);
            }
            if ((this.onEndDeleteDocumentInPoolDelegate == null)) {
                this.onEndDeleteDocumentInPoolDelegate = new EndOperationDelegate(this.OnEndDeleteDocumentInPool);
            }
            if ((this.onDeleteDocumentInPoolCompletedDelegate == null)) {
                this.onDeleteDocumentInPoolCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteDocumentInPoolCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteDocumentInPoolDelegate, new object[] {
                        docId,
                        securityToken,
                        optionalDeletionTS}, this.onEndDeleteDocumentInPoolDelegate, this.onDeleteDocumentInPoolCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a document string with a directUpload flag and returns the same
        /// DocUploadUpdateSynchData type as AddDocumentToCollectionsWithSynch, but without any
        /// collection ids.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData SynchronizeDocument(string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload) {
            return base.Channel.SynchronizeDocument(document, securityToken, directUpload);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSynchronizeDocument(string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSynchronizeDocument(document, securityToken, directUpload, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData EndSynchronizeDocument(System.IAsyncResult result) {
            return base.Channel.EndSynchronizeDocument(result);
        }
        
        /// <summary>
        /// Index 2 is unboxed as a bool. SynchronizeDocumentAsync packs document, token and
        /// directUpload in that order.
        /// </summary>
        private System.IAsyncResult OnBeginSynchronizeDocument(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string document = ((string)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            bool directUpload = ((bool)(inValues[2]));
            return this.BeginSynchronizeDocument(document, securityToken, directUpload, callback, asyncState);
        }
        
        /// <summary>
        /// Puts the DocUploadUpdateSynchData result at Results[0] for
        /// SynchronizeDocumentCompletedEventArgs.
        /// </summary>
        private object[] OnEndSynchronizeDocument(System.IAsyncResult result)
        {
            Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData retVal = this.EndSynchronizeDocument(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context. With no subscriber, the result and any
        /// Error go unreported.
        /// </summary>
        private void OnSynchronizeDocumentCompleted(object state)
        {
            if ((this.SynchronizeDocumentCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SynchronizeDocumentCompleted(this, new SynchronizeDocumentCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SynchronizeDocumentAsync(string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload) {
            this.SynchronizeDocumentAsync(document, securityToken, directUpload, null);
        }
        
        /// <summary>
        /// The three delegates are cached once per instance. The array order passed to InvokeAsync
        /// is the contract with OnBeginSynchronizeDocument.
        /// </summary>
        public void SynchronizeDocumentAsync(string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload, object userState) {
            if ((this.onBeginSynchronizeDocumentDelegate == null)) {
                this.onBeginSynchronizeDocumentDelegate = new BeginOperationDelegate(this.OnBeginSynchronizeDocument);
            }
            if ((this.onEndSynchronizeDocumentDelegate == null)) {
                this.onEndSynchronizeDocumentDelegate = new EndOperationDelegate(this.OnEndSynchronizeDocument);
            }
            if ((this.onSynchronizeDocumentCompletedDelegate == null)) {
                this.onSynchronizeDocumentCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSynchronizeDocumentCompleted);
            }
            base.InvokeAsync(this.onBeginSynchronizeDocumentDelegate, new object[] {
                        document,
                        securityToken,
                        directUpload}, this.onEndSynchronizeDocumentDelegate, this.onSynchronizeDocumentCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns an array of CollectionFullSynchData for the ids in coolIdList. How the array
        /// elements map to the ids is decided by the service and is not checked on this side.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.CollectionFullSynchData[] GetCollectionForSynchronization(long[] coolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetCollectionForSynchronization(coolIdList, securityToken);
        }
        
        /// <summary>
        /// Begin form. coolIdList and the token go directly to the channel with the callback and
        /// state.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCollectionForSynchronization(long[] coolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCollectionForSynchronization(coolIdList, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the array produced by the call that began with
        /// BeginGetCollectionForSynchronization. The IAsyncResult must come from that Begin call,
        /// and any fault is thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.CollectionFullSynchData[] EndGetCollectionForSynchronization(System.IAsyncResult result) {
            return base.Channel.EndGetCollectionForSynchronization(result);
        }
    }
}
