#pragma warning disable 1591
namespace Renmevik.Model.WebSession {

/// <summary>
/// This class implements the related service interface and inherits from a class that facilitates smart proxy generation and other
/// functionality.
/// </summary>
public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
    
    /// <summary>
    /// This class implements the related channel interface and inherits from a class that facilitates smart proxy generation and other
    /// functionality.
    /// </summary>
    private partial class MobileDeviceServiceClientChannel : System.ServiceModel.ClientBase<IMobileDeviceService>.ChannelBase<IMobileDeviceService>, IMobileDeviceService {
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginSynchronizeCollection(long collId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // The slots follow the parameter order collId, data, securityToken of the
            // SynchronizeCollection operation.
            object[] _args = new object[3];
            _args[0] = collId;
            _args[1] = data;
            _args[2] = securityToken;
            // The string passed to BeginInvoke must match the operation name in the service
            // contract exactly. A misspelling only shows up at run time when the call is
            // dispatched. The callback and asyncState are handed through unchanged and come back
            // with the IAsyncResult.
            System.IAsyncResult _result = base.BeginInvoke("SynchronizeCollection", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public void EndSynchronizeCollection(System.IAsyncResult result) {
            // An empty array tells EndInvoke that this operation has no out parameters to copy
            // back. It completes the call and rethrows any fault from the service.
            object[] _args = new object[0];
            // This must be called exactly once with the IAsyncResult returned by the matching
            // Begin call. Calling it with another operation's result is not valid.
            base.EndInvoke("SynchronizeCollection", _args, result);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetNavigationTreeDefinitionList(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = channelId;
            _args[1] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("GetNavigationTreeDefinitionList", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.NavigationTreeDefinition[] EndGetNavigationTreeDefinitionList(System.IAsyncResult result) {
            object[] _args = new object[0];
            // The cast requires the service to return an array of this element type. A null reply
            // from the service stays null through the cast.
            Renmevik.Library.Base.NavigationTreeDefinition[] _result = ((Renmevik.Library.Base.NavigationTreeDefinition[])(base.EndInvoke("GetNavigationTreeDefinitionList", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetNavigationGroupList(long channelId, Renmevik.Library.Base.NavigationContext navigationContext, bool resultIsDocument, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // The bool is boxed into the object array together with the reference arguments, and
            // the order must match the operation's declaration.
            object[] _args = new object[4];
            _args[0] = channelId;
            _args[1] = navigationContext;
            _args[2] = resultIsDocument;
            _args[3] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("GetNavigationGroupList", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.NavigationGroup[] EndGetNavigationGroupList(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.Library.Base.NavigationGroup[] _result = ((Renmevik.Library.Base.NavigationGroup[])(base.EndInvoke("GetNavigationGroupList", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetFilterList(long channelId, Renmevik.Library.Base.NavigationPath navigationPath, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = channelId;
            _args[1] = navigationPath;
            _args[2] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("GetFilterList", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.NavigationGroup[] EndGetFilterList(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.Library.Base.NavigationGroup[] _result = ((Renmevik.Library.Base.NavigationGroup[])(base.EndInvoke("GetFilterList", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginSearchMatchInChannelWithPaging(long channelId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // Each index must follow the order in which the service contract declares its
            // parameters. A call is matched by position, not by name, so swapping channelId and
            // docKind would still compile but send the values to the wrong parameters. A null
            // docKind is passed through as it stands.
            object[] _args = new object[7];
            _args[0] = channelId;
            _args[1] = docKind;
            _args[2] = searchcontext;
            _args[3] = startIndex;
            _args[4] = endIndex;
            _args[5] = securityToken;
            // This trailing slot stands for the totalCount out parameter of the operation. The
            // parameter list sent to BeginInvoke must have one entry per operation parameter, in
            // declared order, out parameters included. The 0 is only a placeholder, and the value
            // that counts comes back through EndInvoke. Dropping the slot shifts nothing visibly
            // here, but the argument count would no longer match the operation.
            _args[6] = 0;
            System.IAsyncResult _result = base.BeginInvoke("SearchMatchInChannelWithPaging", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.MatchBasic[] EndSearchMatchInChannelWithPaging(out int totalCount, System.IAsyncResult result) {
            // The out parameter has to be assigned on every path before the method returns, so it
            // is set to 0 first. If EndInvoke throws a fault or a communication error, the
            // exception reaches the caller and this value is never observed.
            totalCount = 0;
            // EndInvoke fills this array with the operation's out values in declared order. One
            // slot is needed because totalCount is the only out parameter. An empty array here
            // would leave nothing to read at index 0.
            object[] _args = new object[1];
            Renmevik.Library.Base.MatchBasic[] _result = ((Renmevik.Library.Base.MatchBasic[])(base.EndInvoke("SearchMatchInChannelWithPaging", _args, result)));
            // The cast unboxes the int that EndInvoke wrote into slot 0. totalCount is the size of
            // the whole result set, while the returned array holds only the requested page between
            // startIndex and endIndex. For example, a page of 20 out of 135 matches returns 20
            // items with totalCount 135.
            totalCount = ((int)(_args[0]));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginCountSearchMatchInChannel(long channelId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = channelId;
            _args[1] = searchcontext;
            _args[2] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("CountSearchMatchInChannel", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public int EndCountSearchMatchInChannel(System.IAsyncResult result) {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("CountSearchMatchInChannel", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginSearchMatchInCollectionWithPaging(long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = collectionId;
            _args[1] = docKind;
            _args[2] = searchcontext;
            _args[3] = startIndex;
            _args[4] = endIndex;
            _args[5] = securityToken;
            // This is the same out-parameter placeholder as in the channel search, here for
            // totalCount of the collection search. It must stay the last entry after
            // securityToken.
            _args[6] = 0;
            System.IAsyncResult _result = base.BeginInvoke("SearchMatchInCollectionWithPaging", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.MatchBasic[] EndSearchMatchInCollectionWithPaging(out int totalCount, System.IAsyncResult result) {
            // This is assigned before EndInvoke so the out parameter is definitely set, as in the
            // channel variant.
            totalCount = 0;
            object[] _args = new object[1];
            Renmevik.Library.Base.MatchBasic[] _result = ((Renmevik.Library.Base.MatchBasic[])(base.EndInvoke("SearchMatchInCollectionWithPaging", _args, result)));
            // Slot 0 holds totalCount, the only out value of SearchMatchInCollectionWithPaging.
            totalCount = ((int)(_args[0]));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginCountSearchMatchInCollection(long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = collectionId;
            _args[1] = searchcontext;
            _args[2] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("CountSearchMatchInCollection", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public int EndCountSearchMatchInCollection(System.IAsyncResult result) {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("CountSearchMatchInCollection", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginCountSearchSegmentInChannel(long channelId, long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = channelId;
            _args[1] = collectionId;
            _args[2] = searchcontext;
            _args[3] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("CountSearchSegmentInChannel", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public int EndCountSearchSegmentInChannel(System.IAsyncResult result) {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("CountSearchSegmentInChannel", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginSearchSegmentInChannelWithPaging(long channelId, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // This operation takes both a channel and a collection id ahead of docKind. That makes
            // eight slots, with the out placeholder at index 7 rather than 6 as in the match
            // searches.
            object[] _args = new object[8];
            _args[0] = channelId;
            _args[1] = collectionId;
            _args[2] = docKind;
            _args[3] = searchcontext;
            _args[4] = startIndex;
            _args[5] = endIndex;
            _args[6] = securityToken;
            // This is the placeholder for the totalCount out parameter, and it must remain the
            // final slot.
            _args[7] = 0;
            System.IAsyncResult _result = base.BeginInvoke("SearchSegmentInChannelWithPaging", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.SegmentSearchInfo[] EndSearchSegmentInChannelWithPaging(out int totalCount, System.IAsyncResult result) {
            // This is assigned up front so the out parameter is set even though EndInvoke
            // overwrites the result below.
            totalCount = 0;
            object[] _args = new object[1];
            Renmevik.Library.Base.SegmentSearchInfo[] _result = ((Renmevik.Library.Base.SegmentSearchInfo[])(base.EndInvoke("SearchSegmentInChannelWithPaging", _args, result)));
            // This reads totalCount back from the single out slot filled by EndInvoke.
            totalCount = ((int)(_args[0]));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginSearchSegmentInCollectionWithPaging(long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = collectionId;
            _args[1] = docKind;
            _args[2] = searchcontext;
            _args[3] = startIndex;
            _args[4] = endIndex;
            _args[5] = securityToken;
            // This is the totalCount out placeholder for the collection segment search, placed
            // after the token.
            _args[6] = 0;
            System.IAsyncResult _result = base.BeginInvoke("SearchSegmentInCollectionWithPaging", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.SegmentSearchInfo[] EndSearchSegmentInCollectionWithPaging(out int totalCount, System.IAsyncResult result) {
            // This gives the out parameter a definite value before EndInvoke may throw.
            totalCount = 0;
            object[] _args = new object[1];
            Renmevik.Library.Base.SegmentSearchInfo[] _result = ((Renmevik.Library.Base.SegmentSearchInfo[])(base.EndInvoke("SearchSegmentInCollectionWithPaging", _args, result)));
            // This unboxes the total number of matching segments, which is not the length of the
            // returned page.
            totalCount = ((int)(_args[0]));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetSceneListForDocument(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = collectionId;
            _args[1] = matchId;
            _args[2] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("GetSceneListForDocument", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.MDSceneBasic[] EndGetSceneListForDocument(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.Library.Base.MDSceneBasic[] _result = ((Renmevik.Library.Base.MDSceneBasic[])(base.EndInvoke("GetSceneListForDocument", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetScenesInfoList(long[] sceneIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // The id array is sent as one argument. An empty array is forwarded as it is.
            object[] _args = new object[2];
            _args[0] = sceneIds;
            _args[1] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("GetScenesInfoList", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.MDSceneBasic[] EndGetScenesInfoList(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.Library.Base.MDSceneBasic[] _result = ((Renmevik.Library.Base.MDSceneBasic[])(base.EndInvoke("GetScenesInfoList", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetSceneExtendedInfo(long collectionId, long sceneId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = collectionId;
            _args[1] = sceneId;
            _args[2] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("GetSceneExtendedInfo", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.SceneExtended EndGetSceneExtendedInfo(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.Library.Base.SceneExtended _result = ((Renmevik.Library.Base.SceneExtended)(base.EndInvoke("GetSceneExtendedInfo", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetSegmentListForDocument(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = collectionId;
            _args[1] = matchId;
            _args[2] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("GetSegmentListForDocument", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.SegmentBasic[] EndGetSegmentListForDocument(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.Library.Base.SegmentBasic[] _result = ((Renmevik.Library.Base.SegmentBasic[])(base.EndInvoke("GetSegmentListForDocument", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginIncrementViewCount(long collectionId, long matchid, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            // IncrementViewCount returns nothing, so the caller learns of failure only through
            // EndIncrementViewCount throwing.
            object[] _args = new object[3];
            _args[0] = collectionId;
            _args[1] = matchid;
            _args[2] = token;
            System.IAsyncResult _result = base.BeginInvoke("IncrementViewCount", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public void EndIncrementViewCount(System.IAsyncResult result) {
            object[] _args = new object[0];
            base.EndInvoke("IncrementViewCount", _args, result);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginIncrementSegmentViewCount(long collectionId, long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = collectionId;
            _args[1] = segmentId;
            _args[2] = token;
            System.IAsyncResult _result = base.BeginInvoke("IncrementSegmentViewCount", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public void EndIncrementSegmentViewCount(System.IAsyncResult result) {
            object[] _args = new object[0];
            base.EndInvoke("IncrementSegmentViewCount", _args, result);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginAddDocumentToFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            // The reference and token are forwarded in this order. The bool from the matching End
            // call carries the service's answer.
            object[] _args = new object[2];
            _args[0] = contentReference;
            _args[1] = token;
            System.IAsyncResult _result = base.BeginInvoke("AddDocumentToFavorite", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public bool EndAddDocumentToFavorite(System.IAsyncResult result) {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("AddDocumentToFavorite", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginRemoveDocumentFromFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = contentReference;
            _args[1] = token;
            System.IAsyncResult _result = base.BeginInvoke("RemoveDocumentFromFavorite", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public void EndRemoveDocumentFromFavorite(System.IAsyncResult result) {
            object[] _args = new object[0];
            base.EndInvoke("RemoveDocumentFromFavorite", _args, result);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginIsDocumentAlreadyFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = contentReference;
            _args[1] = token;
            System.IAsyncResult _result = base.BeginInvoke("IsDocumentAlreadyFavorite", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public bool EndIsDocumentAlreadyFavorite(System.IAsyncResult result) {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("IsDocumentAlreadyFavorite", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginCountFavoriteDocument(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            // The token is the only argument, so the count always applies to the user that the
            // token identifies.
            object[] _args = new object[1];
            _args[0] = token;
            System.IAsyncResult _result = base.BeginInvoke("CountFavoriteDocument", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public int EndCountFavoriteDocument(System.IAsyncResult result) {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("CountFavoriteDocument", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetFavoriteDocumentList(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            // As with CountFavoriteDocument, the list is scoped only by the token.
            object[] _args = new object[1];
            _args[0] = token;
            System.IAsyncResult _result = base.BeginInvoke("GetFavoriteDocumentList", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.Library.Base.DCPReference[] EndGetFavoriteDocumentList(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.Library.Base.DCPReference[] _result = ((Renmevik.Library.Base.DCPReference[])(base.EndInvoke("GetFavoriteDocumentList", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginAddDocumentToCollectionsWithSynch(long[] collIdList, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool mediaDirectUpload, System.AsyncCallback callback, object asyncState) {
            // The order is list, document, token, then flag. Here the token is not the last
            // argument, unlike most other operations, so the slots follow this operation's own
            // declaration.
            object[] _args = new object[4];
            _args[0] = collIdList;
            _args[1] = document;
            _args[2] = securityToken;
            _args[3] = mediaDirectUpload;
            System.IAsyncResult _result = base.BeginInvoke("AddDocumentToCollectionsWithSynch", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData EndAddDocumentToCollectionsWithSynch(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData _result = ((Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData)(base.EndInvoke("AddDocumentToCollectionsWithSynch", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginDeleteDocumentInPool(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> snapshotTime, System.AsyncCallback callback, object asyncState) {
            // The token sits before snapshotTime in this operation's declaration. A null
            // snapshotTime is sent as a null value rather than being left out.
            object[] _args = new object[3];
            _args[0] = docId;
            _args[1] = securityToken;
            _args[2] = snapshotTime;
            System.IAsyncResult _result = base.BeginInvoke("DeleteDocumentInPool", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public void EndDeleteDocumentInPool(System.IAsyncResult result) {
            object[] _args = new object[0];
            base.EndInvoke("DeleteDocumentInPool", _args, result);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetSegmentKeywordListWithIdList(long docId, bool excludeCommentSegmentType, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = docId;
            _args[1] = excludeCommentSegmentType;
            _args[2] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("GetSegmentKeywordListWithIdList", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.KeywordListWithId[] EndGetSegmentKeywordListWithIdList(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.LibraryCore.WebServices.KeywordListWithId[] _result = ((Renmevik.LibraryCore.WebServices.KeywordListWithId[])(base.EndInvoke("GetSegmentKeywordListWithIdList", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginGetSegmentKeywordListWithIdListFromIdList(long[] segmentIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // The ids are sent as one array argument, and the reply holds one keyword list per
            // entry the service returns.
            object[] _args = new object[2];
            _args[0] = segmentIdList;
            _args[1] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("GetSegmentKeywordListWithIdListFromIdList", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.KeywordListWithId[] EndGetSegmentKeywordListWithIdListFromIdList(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.LibraryCore.WebServices.KeywordListWithId[] _result = ((Renmevik.LibraryCore.WebServices.KeywordListWithId[])(base.EndInvoke("GetSegmentKeywordListWithIdListFromIdList", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginSynchronizeDocumentCollectionLinks(Renmevik.LibraryCore.WebServices.CollDocLinksUpdateSynchInfo data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // The whole sync payload is one argument, and completion is reported only by
            // EndSynchronizeDocumentCollectionLinks.
            object[] _args = new object[2];
            _args[0] = data;
            _args[1] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("SynchronizeDocumentCollectionLinks", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public void EndSynchronizeDocumentCollectionLinks(System.IAsyncResult result) {
            object[] _args = new object[0];
            base.EndInvoke("SynchronizeDocumentCollectionLinks", _args, result);
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginIsSynchroRequired(long pooldId, System.DateTime lastSynchUTCTimestamp, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // This timestamp is sent as a DateTime value. Whether it is UTC depends on the caller,
            // because nothing here converts it.
            object[] _args = new object[3];
            _args[0] = pooldId;
            _args[1] = lastSynchUTCTimestamp;
            _args[2] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("IsSynchroRequired", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public bool EndIsSynchroRequired(System.IAsyncResult result) {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("IsSynchroRequired", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginAddSynchronizedCollection(long poolId, Renmevik.LibraryCore.WebServices.CollUploadSynchData data, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // This is the same argument shape as SynchronizeCollection, except the leading id is a
            // pool id rather than a collection id.
            object[] _args = new object[3];
            _args[0] = poolId;
            _args[1] = data;
            _args[2] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("AddSynchronizedCollection", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData EndAddSynchronizedCollection(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData _result = ((Renmevik.LibraryCore.WebServices.CollUploadUpdateSynchData)(base.EndInvoke("AddSynchronizedCollection", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginSignInDirect(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
            // The two strings are passed through as they stand, in this order. Their content is
            // built outside this class, and the operation decides how to read them.
            object[] _args = new object[2];
            _args[0] = allTheStuff;
            _args[1] = securityMagic;
            System.IAsyncResult _result = base.BeginInvoke("SignInDirect", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public string EndSignInDirect(System.IAsyncResult result) {
            object[] _args = new object[0];
            string _result = ((string)(base.EndInvoke("SignInDirect", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginSignInAutomatic(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
            // This has the same two-string layout as SignInDirect. Only the operation name
            // differs, and that name selects the sign-in path on the service.
            object[] _args = new object[2];
            _args[0] = allTheStuff;
            _args[1] = securityMagic;
            System.IAsyncResult _result = base.BeginInvoke("SignInAutomatic", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public string EndSignInAutomatic(System.IAsyncResult result) {
            object[] _args = new object[0];
            string _result = ((string)(base.EndInvoke("SignInAutomatic", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginSignInExternal(string allTheStuff, string securityMagic, System.AsyncCallback callback, object asyncState) {
            // This has the same argument layout as the other sign-in calls, sent to the
            // SignInExternal operation.
            object[] _args = new object[2];
            _args[0] = allTheStuff;
            _args[1] = securityMagic;
            System.IAsyncResult _result = base.BeginInvoke("SignInExternal", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public string EndSignInExternal(System.IAsyncResult result) {
            object[] _args = new object[0];
            string _result = ((string)(base.EndInvoke("SignInExternal", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginCanInAppPurchase(string inAppProductId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // The product id string is forwarded unchanged, and the service's decision comes back
            // as the bool from the End call.
            object[] _args = new object[2];
            _args[0] = inAppProductId;
            _args[1] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("CanInAppPurchase", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public bool EndCanInAppPurchase(System.IAsyncResult result) {
            object[] _args = new object[0];
            bool _result = ((bool)(base.EndInvoke("CanInAppPurchase", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginValidateReceipt(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // The request object is sent as one argument. Its fields are serialized by the data
            // contract of its own type.
            object[] _args = new object[2];
            _args[0] = validateReceiptRequest;
            _args[1] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("ValidateReceipt", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public Renmevik.DCPSecurity.Base.ValidateReceiptResult EndValidateReceipt(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.DCPSecurity.Base.ValidateReceiptResult _result = ((Renmevik.DCPSecurity.Base.ValidateReceiptResult)(base.EndInvoke("ValidateReceipt", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginLookupShortURL(string shortName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = shortName;
            _args[1] = securityToken;
            // This slot is the placeholder for the prefix out parameter. It needs an entry so the
            // argument count matches the operation, and its value is not the one returned to the
            // caller.
            _args[2] = string.Empty;
            System.IAsyncResult _result = base.BeginInvoke("LookupShortURL", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public string EndLookupShortURL(out string prefix, System.IAsyncResult result) {
            // One slot receives the prefix out value. The return value of the operation comes
            // separately as the result of EndInvoke.
            object[] _args = new object[1];
            string _result = ((string)(base.EndInvoke("LookupShortURL", _args, result)));
            // prefix is read only after EndInvoke succeeds. If the call fails, the exception
            // leaves prefix unassigned for the caller because the method does not return.
            prefix = ((string)(_args[0]));
            return _result;
        }
        
        /// <summary>
        /// Begins an asynchronous operation to call the related service method.
        /// </summary>
        public System.IAsyncResult BeginCheckContentAccess(Renmevik.Library.Base.DCPReference dcpReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            // The reference and token follow this order in the CheckContentAccess operation.
            object[] _args = new object[2];
            _args[0] = dcpReference;
            _args[1] = securityToken;
            System.IAsyncResult _result = base.BeginInvoke("CheckContentAccess", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// Ends an asynchronous operation to call the related service method.
        /// </summary>
        public int EndCheckContentAccess(System.IAsyncResult result) {
            object[] _args = new object[0];
            int _result = ((int)(base.EndInvoke("CheckContentAccess", _args, result)));
            return _result;
        }
        
        /// <summary>
        /// This starts GetKeywordTemplateForPool with the pool id followed by the token. The reply
        /// is read through EndGetKeywordTemplateForPool.
        /// </summary>
        public System.IAsyncResult BeginGetKeywordTemplateForPool(long poolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = poolId;
            _args[1] = token;
            System.IAsyncResult _result = base.BeginInvoke("GetKeywordTemplateForPool", _args, callback, asyncState);
            return _result;
        }
        
        /// <summary>
        /// This completes GetKeywordTemplateForPool and casts the reply to the uploader info type.
        /// A fault from the service is rethrown here.
        /// </summary>
        public Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo EndGetKeywordTemplateForPool(System.IAsyncResult result) {
            object[] _args = new object[0];
            Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo _result = ((Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo)(base.EndInvoke("GetKeywordTemplateForPool", _args, result)));
            return _result;
        }
    }
}

}
#pragma warning restore 1591
