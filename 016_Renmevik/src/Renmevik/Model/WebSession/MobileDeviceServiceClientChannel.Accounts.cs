/*
 * Implements the client side of IMobileDeviceService by turning each typed method into a named
 * call on the WCF ChannelBase, packing the arguments into an object array in the order the
 * contract declares them. There are two call shapes. The synchronous operations (collection and
 * document synchronization, keyword lookups, sign-in, short URL lookup and content access) call
 * BeginInvoke and then EndInvoke at once with no callback, so the calling thread blocks until the
 * reply or a fault arrives. The account, token, user, channel, subscription, collection and
 * playlist operations are split into Begin and End methods, so the caller decides when to collect
 * the result. The operation name string passed to BeginInvoke and to EndInvoke must be identical
 * within each call. No fields are kept: every call builds its own argument array, and nothing is
 * shared between calls except the underlying channel.
 */
namespace Renmevik.Model.WebSession {
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        private partial class MobileDeviceServiceClientChannel : System.ServiceModel.ClientBase<IMobileDeviceService>.ChannelBase<IMobileDeviceService>, IMobileDeviceService {
            
            /// <summary>
            /// Blocking call. The array is the operation's parameter list, so slot 0 must hold
            /// colIdList and slot 1 securityToken, in the order the contract declares them. If the
            /// slots were swapped, the message would be built with each value in the other
            /// parameter's place.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.CollectionFullSynchData[] GetCollectionForSynchronization(long[] colIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = colIdList;
                _args[1] = securityToken;
                // A null callback and null state mean nothing is notified when the call completes.
                // The returned handle is only used to feed EndInvoke on the next line.
                System.IAsyncResult _result = base.BeginInvoke("GetCollectionForSynchronization", _args, null, null);
                // EndInvoke waits for the reply and rethrows any fault or communication exception
                // from the call at this point, so failures reach the caller synchronously. The
                // operation name must match the one given to BeginInvoke.
                object _result1 = base.EndInvoke("GetCollectionForSynchronization", _args, _result);
                // The untyped reply is cast to the contract's return type. Because the target is a
                // reference type, a null reply stays null instead of throwing.
                return ((Renmevik.LibraryCore.WebServices.CollectionFullSynchData[])(_result1));
            }
            
            /// <summary>
            /// Same blocking shape with three inputs. The document travels as a plain string, and
            /// mediaDirectUpload is boxed into slot 2 as a bool. Slot order must follow document,
            /// securityToken, mediaDirectUpload.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData SynchronizeDocument(string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool mediaDirectUpload) {
                object[] _args = new object[3];
                _args[0] = document;
                _args[1] = securityToken;
                _args[2] = mediaDirectUpload;
                // The arguments were fully packed before this point. BeginInvoke reads them from
                // the array when it builds the request.
                System.IAsyncResult _result = base.BeginInvoke("SynchronizeDocument", _args, null, null);
                object _result1 = base.EndInvoke("SynchronizeDocument", _args, _result);
                // Cast to the single result type returned by both this operation and
                // AddDocumentToCollectionsWithSynch.
                return ((Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData)(_result1));
            }
            
            /// <summary>
            /// Void blocking call. Boxing a Nullable&lt;DateTime&gt; that has no value puts null in
            /// the array slot, so an absent snapshotTime is sent as null, not as a default date.
            /// </summary>
            public void DeleteSynchronizedCollection(long collId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> snapshotTime) {
                object[] _args = new object[3];
                _args[0] = collId;
                _args[1] = securityToken;
                _args[2] = snapshotTime;
                System.IAsyncResult _result = base.BeginInvoke("DeleteSynchronizedCollection", _args, null, null);
                // EndInvoke's return value is discarded because the operation is void. The call is
                // still required: it waits for completion and raises any fault, and without it
                // errors would go unseen and the method would return before the service finished.
                base.EndInvoke("DeleteSynchronizedCollection", _args, _result);
            }
            
            /// <summary>
            /// Void blocking call whose payload is a CollUploadSynchData object. The object is
            /// placed in the array as a reference and serialized when the request is built.
            /// </summary>
            public void SynchronizeCollection(long collId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = collId;
                _args[1] = data;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("SynchronizeCollection", _args, null, null);
                // Even though nothing is returned, this waits for the service to finish, so the
                // caller can rely on the upload having completed when the method returns normally.
                base.EndInvoke("SynchronizeCollection", _args, _result);
            }
            
            /// <summary>
            /// The four-argument form of SynchronizeDocument. collIdList comes first and is
            /// followed by the same three values in the same relative order, and the reply type is
            /// the same DocUploadUpdateSynchData.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData AddDocumentToCollectionsWithSynch(long[] collIdList, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool mediaDirectUpload) {
                object[] _args = new object[4];
                _args[0] = collIdList;
                _args[1] = document;
                _args[2] = securityToken;
                _args[3] = mediaDirectUpload;
                System.IAsyncResult _result = base.BeginInvoke("AddDocumentToCollectionsWithSynch", _args, null, null);
                object _result1 = base.EndInvoke("AddDocumentToCollectionsWithSynch", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData)(_result1));
            }
            
            /// <summary>
            /// Same shape as DeleteSynchronizedCollection, with a document id in place of a
            /// collection id. A null snapshotTime is likewise sent as null.
            /// </summary>
            public void DeleteDocumentInPool(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> snapshotTime) {
                object[] _args = new object[3];
                _args[0] = docId;
                _args[1] = securityToken;
                _args[2] = snapshotTime;
                System.IAsyncResult _result = base.BeginInvoke("DeleteDocumentInPool", _args, null, null);
                // Blocks until the delete is acknowledged or fails. Any fault surfaces here as an
                // exception.
                base.EndInvoke("DeleteDocumentInPool", _args, _result);
            }
            
            /// <summary>
            /// The bool excludeCommentSegmentType sits between docId and the token. Moving any slot
            /// would pass it under the wrong parameter name.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.KeywordListWithId[] GetSegmentKeywordListWithIdList(long docId, bool excludeCommentSegmentType, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = docId;
                _args[1] = excludeCommentSegmentType;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSegmentKeywordListWithIdList", _args, null, null);
                // Completes the keyword request started on the previous line. The reply is an
                // array, which may be null or empty depending on the service's answer.
                object _result1 = base.EndInvoke("GetSegmentKeywordListWithIdList", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.KeywordListWithId[])(_result1));
            }
            
            /// <summary>
            /// Variant of the keyword lookup that takes an explicit list of segment ids instead of
            /// a document id. The reply has the same element type.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.KeywordListWithId[] GetSegmentKeywordListWithIdListFromIdList(long[] segmentIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = segmentIdList;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSegmentKeywordListWithIdListFromIdList", _args, null, null);
                object _result1 = base.EndInvoke("GetSegmentKeywordListWithIdListFromIdList", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.KeywordListWithId[])(_result1));
            }
            
            /// <summary>
            /// Void blocking call taking one CollDocLinksUpdateSynchInfo object plus the token, in
            /// that order.
            /// </summary>
            public void SynchronizeDocumentCollectionLinks(Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = data;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("SynchronizeDocumentCollectionLinks", _args, null, null);
                base.EndInvoke("SynchronizeDocumentCollectionLinks", _args, _result);
            }
            
            /// <summary>
            /// Blocking call whose reply is a single bool. lastSynchUTCTimestamp is passed
            /// unchanged; no conversion to UTC is done here, so the caller must supply a value
            /// already in the expected form.
            /// </summary>
            public bool IsSynchroRequired(long pooldId, System.DateTime lastSynchUTCTimestamp, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = pooldId;
                _args[1] = lastSynchUTCTimestamp;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("IsSynchroRequired", _args, null, null);
                object _result1 = base.EndInvoke("IsSynchroRequired", _args, _result);
                // The boxed reply is unboxed to bool. By C# rules, unboxing requires a boxed bool
                // and throws if the reply object is null or of another type.
                return ((bool)(_result1));
            }
            
            /// <summary>
            /// Takes a CollUploadSynchData, like SynchronizeCollection, but keyed by poolId instead
            /// of collId, and returns a CollUploadUpdateSynchData instead of nothing.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData AddSynchronizedCollection(long poolId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = poolId;
                _args[1] = data;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("AddSynchronizedCollection", _args, null, null);
                object _result1 = base.EndInvoke("AddSynchronizedCollection", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData)(_result1));
            }
            
            /// <summary>
            /// The three sign-in operations share the same two string inputs and string reply and
            /// differ only in the operation name sent. Slot order must stay allTheStuff, then
            /// securityMagic.
            /// </summary>
            public string SignInDirect(string allTheStuff, string securityMagic) {
                object[] _args = new object[2];
                _args[0] = allTheStuff;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("SignInDirect", _args, null, null);
                object _result1 = base.EndInvoke("SignInDirect", _args, _result);
                // The reply string is returned as is. No parsing or validation is done on it here.
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Identical packing to SignInDirect. Only the operation name string selects a
            /// different service operation.
            /// </summary>
            public string SignInAutomatic(string allTheStuff, string securityMagic) {
                object[] _args = new object[2];
                _args[0] = allTheStuff;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("SignInAutomatic", _args, null, null);
                object _result1 = base.EndInvoke("SignInAutomatic", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Same again for the external sign-in path. Keep the name string in BeginInvoke and
            /// EndInvoke in step if it changes.
            /// </summary>
            public string SignInExternal(string allTheStuff, string securityMagic) {
                object[] _args = new object[2];
                _args[0] = allTheStuff;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("SignInExternal", _args, null, null);
                object _result1 = base.EndInvoke("SignInExternal", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// prefix is an out parameter of the contract, so it is not supplied by the caller.
            /// Only shortName and securityToken come from the arguments, and slot 2 holds
            /// string.Empty.
            /// </summary>
            public string LookupShortURL(out string prefix, string shortName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = shortName;
                _args[1] = securityToken;
                _args[2] = string.Empty;
                System.IAsyncResult _result = base.BeginInvoke("LookupShortURL", _args, null, null);
                // A separate one-element array receives the reply's out values. EndInvoke writes
                // them in declaration order, so slot 0 holds prefix.
                object[] _outArgs = new object[1];
                // The out array, not the input array, is passed here. The return value of the
                // operation still comes back as EndInvoke's result.
                object _result1 = base.EndInvoke("LookupShortURL", _outArgs, _result);
                // C# requires every out parameter to be set on each normal return path, so prefix
                // is assigned before returning. If EndInvoke throws, the method leaves without
                // returning a value.
                prefix = ((string)(_outArgs[0]));
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Blocking call with a DCPReference and the token. The reply is unboxed to int, and
            /// the meaning of each value is defined by the service.
            /// </summary>
            public int CheckContentAccess(Renmevik.Library.Base.DCPReference dcpReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = dcpReference;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CheckContentAccess", _args, null, null);
                object _result1 = base.EndInvoke("CheckContentAccess", _args, _result);
                // Unboxing to int throws if the reply is null or not a boxed int.
                return ((int)(_result1));
            }
            
            /// <summary>
            /// Starts CreateAccount without waiting. callback and asyncState are forwarded, so the
            /// callback runs when the reply arrives and can read asyncState from the IAsyncResult's
            /// AsyncState.
            /// </summary>
            public System.IAsyncResult BeginCreateAccount(string createAccountRequest, string securityMagic, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = createAccountRequest;
                _args[1] = securityMagic;
                // The returned IAsyncResult must be kept and passed to EndCreateAccount. It is the
                // only link between the two halves of the call.
                System.IAsyncResult _result = base.BeginInvoke("CreateAccount", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Expects the IAsyncResult from BeginCreateAccount. The zero-length array reflects
            /// that the operation has no out values. Calling it before completion blocks until the
            /// reply arrives, and any fault is thrown here rather than at Begin time.
            /// </summary>
            public string EndCreateAccount(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("CreateAccount", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same asynchronous shape, with an ActivationRequest followed by the token.
            /// </summary>
            public System.IAsyncResult BeginCreateActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = activationRequest;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreateActivation", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to CreateActivationResult. Faults from the call are raised here.
            /// </summary>
            public Renmevik.DCPSecurity.Base.CreateActivationResult EndCreateActivation(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.CreateActivationResult _result = ((Renmevik.DCPSecurity.Base.CreateActivationResult)(base.EndInvoke("CreateActivation", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uses the same ActivationRequest type and argument order as BeginCreateActivation.
            /// Only the operation name differs.
            /// </summary>
            public System.IAsyncResult BeginRevokeActivation(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = activationRequest;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("RevokeActivation", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the RevokeActivationResult for the call begun with BeginRevokeActivation.
            /// Passing a handle from another operation gives EndInvoke a mismatched name and
            /// result.
            /// </summary>
            public Renmevik.DCPSecurity.Base.RevokeActivationResult EndRevokeActivation(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.RevokeActivationResult _result = ((Renmevik.DCPSecurity.Base.RevokeActivationResult)(base.EndInvoke("RevokeActivation", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The operation takes no arguments, so a zero-length array is sent. The array itself
            /// must not be null.
            /// </summary>
            public System.IAsyncResult BeginGetServiceVersion(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetServiceVersion", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The version comes back as a plain string, which is returned unchanged.
            /// </summary>
            public string EndGetServiceVersion(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetServiceVersion", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes no credentials or token. The reply is a SessionSecurityToken, the same type
            /// the other operations accept as securityToken.
            /// </summary>
            public System.IAsyncResult BeginGetAnonymousToken(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAnonymousToken", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The token object is returned as received. This method does not cache it, so a caller
            /// that wants to reuse it must keep it.
            /// </summary>
            public schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken EndGetAnonymousToken(System.IAsyncResult result) {
                object[] _args = new object[0];
                schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken _result = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(base.EndInvoke("GetAnonymousToken", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Returns a typed SessionSecurityToken, while the CreateSecurityToken2 pair below
            /// takes the same two string inputs and returns a string instead.
            /// </summary>
            public System.IAsyncResult BeginCreateSecurityToken(string accountPassword, string securityMagic, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = accountPassword;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("CreateSecurityToken", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast to SessionSecurityToken. A reply of another type would throw
            /// InvalidCastException here.
            /// </summary>
            public schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken EndCreateSecurityToken(System.IAsyncResult result) {
                object[] _args = new object[0];
                schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken _result = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(base.EndInvoke("CreateSecurityToken", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same inputs and slot order as BeginCreateSecurityToken. Only the operation name and
            /// the reply type differ.
            /// </summary>
            public System.IAsyncResult BeginCreateSecurityToken2(string accountPassword, string securityMagic, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = accountPassword;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("CreateSecurityToken2", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The token comes back as a string rather than a SessionSecurityToken. The caller must
            /// handle that form.
            /// </summary>
            public string EndCreateSecurityToken2(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("CreateSecurityToken2", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Two string inputs, credentials then magicGlue, forwarded without checks.
            /// </summary>
            public System.IAsyncResult BeginCreateExternalLoginSecurityToken(string credentials, string magicGlue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = credentials;
                _args[1] = magicGlue;
                System.IAsyncResult _result = base.BeginInvoke("CreateExternalLoginSecurityToken", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// String reply for the external-login token request.
            /// </summary>
            public string EndCreateExternalLoginSecurityToken(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("CreateExternalLoginSecurityToken", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same two-string shape, with data then magicGlue.
            /// </summary>
            public System.IAsyncResult BeginCreateAutomaticSecurityToken(string data, string magicGlue, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = data;
                _args[1] = magicGlue;
                System.IAsyncResult _result = base.BeginInvoke("CreateAutomaticSecurityToken", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Collects the string reply of the automatic-token request.
            /// </summary>
            public string EndCreateAutomaticSecurityToken(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("CreateAutomaticSecurityToken", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Unlike most operations here, the token comes first (slot 0) and the request second
            /// (slot 1). Any edit to the packing must keep this order.
            /// </summary>
            public System.IAsyncResult BeginUpgradeSecurityTokenWithLimitedAccess(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = limitedAccessRequest;
                System.IAsyncResult _result = base.BeginInvoke("UpgradeSecurityTokenWithLimitedAccess", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Void completion. It is still needed to observe the outcome, because a failed upgrade
            /// is reported only by the exception thrown here.
            /// </summary>
            public void EndUpgradeSecurityTokenWithLimitedAccess(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("UpgradeSecurityTokenWithLimitedAccess", _args, result);
            }
            
            /// <summary>
            /// Three inputs in the order account, clientAppInfo, token. The token is last here,
            /// unlike in the upgrade call above.
            /// </summary>
            public System.IAsyncResult BeginRevokeSecurityToken(string account, Renmevik.DCPSecurity.Base.ClientAppInfo clientAppInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = account;
                _args[1] = clientAppInfo;
                _args[2] = token;
                System.IAsyncResult _result = base.BeginInvoke("RevokeSecurityToken", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Void completion of the revoke. Returning normally means the service replied without
            /// a fault.
            /// </summary>
            public void EndRevokeSecurityToken(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("RevokeSecurityToken", _args, result);
            }
            
            /// <summary>
            /// Same two-string inputs as the SignIn methods, but exposed as an asynchronous pair.
            /// </summary>
            public System.IAsyncResult BeginCreateSecurityTokenExt(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = allTheStuff;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("CreateSecurityTokenExt", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the string reply of CreateSecurityTokenExt.
            /// </summary>
            public string EndCreateSecurityTokenExt(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("CreateSecurityTokenExt", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Asynchronous counterpart of the automatic path, with the same allTheStuff and
            /// securityMagic order.
            /// </summary>
            public System.IAsyncResult BeginCreateAutomaticSecurityTokenExt(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = allTheStuff;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("CreateAutomaticSecurityTokenExt", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// String reply of CreateAutomaticSecurityTokenExt, returned unchanged.
            /// </summary>
            public string EndCreateAutomaticSecurityTokenExt(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("CreateAutomaticSecurityTokenExt", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Single-argument call, so the array has one slot holding the token.
            /// </summary>
            public System.IAsyncResult BeginGetUserInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUserInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to UserInfo.
            /// </summary>
            public Renmevik.DCPSecurity.Base.UserInfo EndGetUserInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.UserInfo _result = ((Renmevik.DCPSecurity.Base.UserInfo)(base.EndInvoke("GetUserInfo", _args, result)));
                return _result;
            }

            /// <summary>
            /// The operation name string must stay spelled exactly as the service names it. It
            /// differs from the return type's spelling, and changing the string on its own breaks
            /// the call.
            /// </summary>
            public System.IAsyncResult BeginGetUserPersonnalChannelRelatedInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUserPersonnalChannelRelatedInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The name used here must be the same string as in the Begin method, or EndInvoke will
            /// not match the pending call.
            /// </summary>
            public Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo EndGetUserPersonnalChannelRelatedInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo _result = ((Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo)(base.EndInvoke("GetUserPersonnalChannelRelatedInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// channelId is boxed as a long in slot 0, with the token in slot 1.
            /// </summary>
            public System.IAsyncResult BeginGetChannelStatus(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = channelId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetChannelStatus", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the ChannelStatus reply.
            /// </summary>
            public Renmevik.DCPSecurity.Base.ChannelStatus EndGetChannelStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.ChannelStatus _result = ((Renmevik.DCPSecurity.Base.ChannelStatus)(base.EndInvoke("GetChannelStatus", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same inputs as BeginGetChannelStatus. The reply is a ChannelBasic instead.
            /// </summary>
            public System.IAsyncResult BeginGetChannelInfo(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = channelId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetChannelInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The cast type comes from Renmevik.Library.Base, not DCPSecurity.Base like its
            /// neighbours.
            /// </summary>
            public Renmevik.Library.Base.ChannelBasic EndGetChannelInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Base.ChannelBasic _result = ((Renmevik.Library.Base.ChannelBasic)(base.EndInvoke("GetChannelInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// startIndex, endIndex and sort are passed through unchecked. A range such as 10 to 5
            /// is sent exactly as given.
            /// </summary>
            public System.IAsyncResult BeginGetMySubscriptions(int startIndex, int endIndex, Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = startIndex;
                _args[1] = endIndex;
                _args[2] = sort;
                _args[3] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetMySubscriptions", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Reply is an array of ChannelAndCollectionAccessInfo. Its length depends on the
            /// requested range and the service's answer.
            /// </summary>
            public Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[] EndGetMySubscriptions(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[] _result = ((Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[])(base.EndInvoke("GetMySubscriptions", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// ProductInfo object first, then the token.
            /// </summary>
            public System.IAsyncResult BeginGetChannelListForProduct(Renmevik.DCPSecurity.Base.ProductInfo productInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = productInfo;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetChannelListForProduct", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns MDContentPoolInfo entries, a type from LibraryCore.WebServices rather than
            /// DCPSecurity.Base.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.MDContentPoolInfo[] EndGetChannelListForProduct(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.MDContentPoolInfo[] _result = ((Renmevik.LibraryCore.WebServices.MDContentPoolInfo[])(base.EndInvoke("GetChannelListForProduct", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// collectionId is a long in slot 0, with the token in slot 1.
            /// </summary>
            public System.IAsyncResult BeginGetUserCollectionRights(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = collectionId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUserCollectionRights", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the UserCollectionRights for the requested collection.
            /// </summary>
            public Renmevik.DCPSecurity.Base.UserCollectionRights EndGetUserCollectionRights(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.UserCollectionRights _result = ((Renmevik.DCPSecurity.Base.UserCollectionRights)(base.EndInvoke("GetUserCollectionRights", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Takes a CreateChannelRequest and the token.
            /// </summary>
            public System.IAsyncResult BeginCreatePersonalChannel(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = channelCreationInfo;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreatePersonalChannel", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to CreateChannelResult. Faults surface here.
            /// </summary>
            public Renmevik.DCPSecurity.Base.CreateChannelResult EndCreatePersonalChannel(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.CreateChannelResult _result = ((Renmevik.DCPSecurity.Base.CreateChannelResult)(base.EndInvoke("CreatePersonalChannel", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Three inputs: channelId, collectionName, securityToken. The name string is sent as
            /// given, with no trimming or null check.
            /// </summary>
            public System.IAsyncResult BeginCreateCollection(long channelId, string collectionName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = channelId;
                _args[1] = collectionName;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreateCollection", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns CreateCollectionResult for the collection request.
            /// </summary>
            public Renmevik.DCPSecurity.Base.CreateCollectionResult EndCreateCollection(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.CreateCollectionResult _result = ((Renmevik.DCPSecurity.Base.CreateCollectionResult)(base.EndInvoke("CreateCollection", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Slots 0 to 6 follow the seven declared parameters in order, and slot 7 always holds
            /// the int constant 0. searchStringOpt may be null, and a poolIdOpt without a value
            /// boxes to null.
            /// </summary>
            public System.IAsyncResult BeginSearchPlayList(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[8];
                _args[0] = startIndex1;
                _args[1] = stopIndex1;
                _args[2] = targetPlayList;
                _args[3] = searchStringOpt;
                _args[4] = poolIdOpt;
                _args[5] = sortOrder;
                _args[6] = securityToken;
                _args[7] = 0;
                // Returns immediately with the pending handle. The reply is not read in this
                // method.
                System.IAsyncResult _result = base.BeginInvoke("SearchPlayList", _args, callback, asyncState);
                return _result;
            }
        }
    }
}
