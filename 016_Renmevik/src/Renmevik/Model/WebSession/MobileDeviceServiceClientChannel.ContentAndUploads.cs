/*
 * Client-side proxy channel for a WCF service contract, written as Begin/End pairs in the
 * asynchronous pattern that cover playlists, scenes, segments, matches, collections, content
 * pools, uploads, tagging templates and synchronization. Each Begin method copies its arguments
 * into an object array in declaration order and passes it, together with a fixed operation name,
 * to ChannelBase.BeginInvoke. The matching End method passes the same name and the IAsyncResult to
 * EndInvoke and casts the returned object to the declared type. The channel holds no state of its
 * own, so a caller must hand each End method the IAsyncResult from its own Begin call.
 */
namespace Renmevik.Model.WebSession {
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        private partial class MobileDeviceServiceClientChannel : ChannelBase<IMobileDeviceService>, IMobileDeviceService {
            /// <summary>
            /// Completes a SearchPlayList call and returns the page of results along with the total
            /// match count. The count comes back as an out parameter rather than as part of the
            /// return value.
            /// </summary>
            public Renmevik.Library.Base.PlayListBasicInfo[] EndSearchPlayList(out int totalCount, System.IAsyncResult result) {
                totalCount = 0;
                object[] _args = new object[1];
                // The one-slot array is an output buffer. EndInvoke puts the operation's single
                // out value into slot 0 and returns the main result, which is cast to the playlist
                // array.
                Renmevik.Library.Base.PlayListBasicInfo[] _result = ((Renmevik.Library.Base.PlayListBasicInfo[])(base.EndInvoke("SearchPlayList", _args, result)));
                // This unboxes slot 0. If EndInvoke left the slot null, the cast throws
                // NullReferenceException, and if the slot holds another type it throws
                // InvalidCastException.
                totalCount = ((int)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Starts fetching one smart playlist by its int id. Slot 0 is the id and slot 1 is the
            /// session token, and this order has to match the operation's parameter order.
            /// </summary>
            public System.IAsyncResult BeginGetSmartPlayList(int playListId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = playListId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSmartPlayList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The empty argument array shows that GetSmartPlayList has no out parameters. A null
            /// reply passes through the reference cast unchanged and is returned as null.
            /// </summary>
            public Renmevik.Library.Base.SmartPlayList EndGetSmartPlayList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Base.SmartPlayList _result = ((Renmevik.Library.Base.SmartPlayList)(base.EndInvoke("GetSmartPlayList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// The attribute hides this method from IntelliSense unless advanced members are shown,
            /// but it stays public and callable. It starts a paged read of the items of a playlist
            /// with a long id, between startIndex and endIndex.
            /// </summary>
            [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
            public System.IAsyncResult BeginGetPlaylistItemsInfoForPlaylist(long playlistId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = playlistId;
                _args[1] = startIndex;
                _args[2] = endIndex;
                _args[3] = securityToken;
                // The array has five slots although only four caller values go in. The fifth slot
                // holds a boxed int 0 and is sent to BeginInvoke along with the id, the two
                // indexes and the token.
                _args[4] = 0;
                System.IAsyncResult _result = base.BeginInvoke("GetPlaylistItemsInfoForPlaylist", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Finishes the paged playlist-item read. It returns the items for the requested range
            /// and sets totalCount from slot 0 of a separate one-slot array that EndInvoke fills,
            /// in the same way as EndSearchPlayList.
            /// </summary>
            public Renmevik.Library.Base.StaticPlaylistItemBasic[] EndGetPlaylistItemsInfoForPlaylist(out int totalCount, System.IAsyncResult result) {
                totalCount = 0;
                object[] _args = new object[1];
                Renmevik.Library.Base.StaticPlaylistItemBasic[] _result = ((Renmevik.Library.Base.StaticPlaylistItemBasic[])(base.EndInvoke("GetPlaylistItemsInfoForPlaylist", _args, result)));
                // Unboxes the count, so a null or non-int value in slot 0 throws here rather than
                // returning a default.
                totalCount = ((int)(_args[0]));
                return _result;
            }
            
            /// <summary>
            /// Requests extended data for a batch of scenes at once. The whole long[] is stored as
            /// a single argument in slot 0, not spread out element by element.
            /// </summary>
            public System.IAsyncResult BeginGetSceneExtendedInfoList(long[] sceneIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = sceneIds;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSceneExtendedInfoList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The reply is cast to a dictionary from long to SceneExtended. A reply of any other
            /// runtime type throws InvalidCastException at this cast.
            /// </summary>
            public System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended> EndGetSceneExtendedInfoList(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended> _result = ((System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended>)(base.EndInvoke("GetSceneExtendedInfoList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Batch request for basic segment data. Like the scene call, it takes the ids as one
            /// array argument followed by the token.
            /// </summary>
            public System.IAsyncResult BeginGetSegmentsInfoList(long[] segmentIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = segmentIds;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSegmentsInfoList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the SegmentBasic array exactly as EndInvoke produced it. This method does no
            /// filtering or reordering.
            /// </summary>
            public Renmevik.Library.Base.SegmentBasic[] EndGetSegmentsInfoList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Base.SegmentBasic[] _result = ((Renmevik.Library.Base.SegmentBasic[])(base.EndInvoke("GetSegmentsInfoList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Asks for a shared URL for one content item, which is identified by a DCPReference
            /// object instead of a numeric id.
            /// </summary>
            public System.IAsyncResult BeginGetSharedUrl(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = contentReference;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSharedUrl", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The result type here comes from the DCPSecurity namespace and not from the Library
            /// namespace that most of the other End methods use.
            /// </summary>
            public Renmevik.DCPSecurity.Base.GetSharedUrlResult EndGetSharedUrl(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.GetSharedUrlResult _result = ((Renmevik.DCPSecurity.Base.GetSharedUrlResult)(base.EndInvoke("GetSharedUrl", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Starts linking the current account to a branded app for the channel id given. The
            /// operation returns no data.
            /// </summary>
            public System.IAsyncResult BeginLinkAccountToBrandedApp(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = channelId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("LinkAccountToBrandedApp", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns nothing, but it still has to be called. EndInvoke is where a fault or
            /// transport error from the finished call is thrown back to the caller.
            /// </summary>
            public void EndLinkAccountToBrandedApp(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("LinkAccountToBrandedApp", _args, result);
            }
            
            /// <summary>
            /// Requests extended information for one segment. It has the same two-slot layout as
            /// the batch segment call, but with a single long instead of an array.
            /// </summary>
            public System.IAsyncResult BeginGetSegmentExtendedInfo(long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = segmentId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSegmentExtendedInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to MDSegmentExtended, a different type from the SegmentBasic
            /// elements returned by EndGetSegmentsInfoList.
            /// </summary>
            public Renmevik.Library.Base.MDSegmentExtended EndGetSegmentExtendedInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Base.MDSegmentExtended _result = ((Renmevik.Library.Base.MDSegmentExtended)(base.EndInvoke("GetSegmentExtendedInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// A match is addressed by two ids. The pool id goes in slot 0 and the match id in slot
            /// 1, so swapping the arguments would send each value to the other parameter.
            /// </summary>
            public System.IAsyncResult BeginGetMatchExtendedInfo(long poolId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = poolId;
                _args[1] = matchId;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetMatchExtendedInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the MatchExtended object from EndInvoke, or null if the service sent none.
            /// </summary>
            public Renmevik.Library.Base.MatchExtended EndGetMatchExtendedInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Base.MatchExtended _result = ((Renmevik.Library.Base.MatchExtended)(base.EndInvoke("GetMatchExtendedInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends a list of document ids in one call. The End counterpart reads the reply as
            /// MatchBasic elements.
            /// </summary>
            public System.IAsyncResult BeginGetDocumentInfoList(long[] docIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = docIdList;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetDocumentInfoList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The cast is to MatchBasic[], so the service must return that element type for this
            /// operation or the cast throws.
            /// </summary>
            public Renmevik.Library.Base.MatchBasic[] EndGetDocumentInfoList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Base.MatchBasic[] _result = ((Renmevik.Library.Base.MatchBasic[])(base.EndInvoke("GetDocumentInfoList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Fetches summary data for one collection. The collection id goes in slot 0 and the
            /// token in slot 1.
            /// </summary>
            public System.IAsyncResult BeginGetCollectionInfo(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = collectionId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetCollectionInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns a CollectionBasic instance; no copy or check happens on the client side.
            /// </summary>
            public Renmevik.Library.Base.CollectionBasic EndGetCollectionInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Base.CollectionBasic _result = ((Renmevik.Library.Base.CollectionBasic)(base.EndInvoke("GetCollectionInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Requests uploader settings for a content pool. The id is passed as a long, like the
            /// other pool identifiers in this channel.
            /// </summary>
            public System.IAsyncResult BeginGetUploaderSettings(long contentPoolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = contentPoolId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUploaderSettings", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts to UploaderSettings from the LibraryCore web-services namespace.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.UploaderSettings EndGetUploaderSettings(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.UploaderSettings _result = ((Renmevik.LibraryCore.WebServices.UploaderSettings)(base.EndInvoke("GetUploaderSettings", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Requests the upload status of a channel. It uses the same channel id and token
            /// layout as the branded-app link call.
            /// </summary>
            public System.IAsyncResult BeginGetChannelUploadStatus(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = channelId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetChannelUploadStatus", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns a ChannelUploadStatus object from the DCPSecurity namespace.
            /// </summary>
            public Renmevik.DCPSecurity.Base.ChannelUploadStatus EndGetChannelUploadStatus(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.DCPSecurity.Base.ChannelUploadStatus _result = ((Renmevik.DCPSecurity.Base.ChannelUploadStatus)(base.EndInvoke("GetChannelUploadStatus", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Counting half of a count-and-page pair. It takes the same service kind and selector
            /// as GetContentPoolInfoListWithPaging but no index range, so it can report how many
            /// entries that filter yields.
            /// </summary>
            public System.IAsyncResult BeginCountGetContentPoolInfoList(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = serviceKind;
                _args[1] = selector;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CountGetContentPoolInfoList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the count. The cast to int throws if the reply is null, so the operation has
            /// to return a value.
            /// </summary>
            public int EndCountGetContentPoolInfoList(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("CountGetContentPoolInfoList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Paged half of the pair. Slot order is service kind, startIndex, endIndex, selector,
            /// then token. Here the selector follows the indexes, whereas in the count call it
            /// comes right after the service kind.
            /// </summary>
            public System.IAsyncResult BeginGetContentPoolInfoListWithPaging(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = serviceKind;
                _args[1] = startIndex;
                _args[2] = endIndex;
                _args[3] = selector;
                _args[4] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetContentPoolInfoListWithPaging", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the ContentPoolShortInfo entries that the service produced for the requested
            /// index range.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] EndGetContentPoolInfoListWithPaging(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] _result = ((Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[])(base.EndInvoke("GetContentPoolInfoListWithPaging", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Counts pool collection entries for a service kind limited to the given pool ids. The
            /// array travels as one argument in slot 1.
            /// </summary>
            public System.IAsyncResult BeginCountGetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = serviceKind;
                _args[1] = poolIdList;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CountGetPoolCollectionInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes an int count from the reply in the same way as the other Count End methods.
            /// </summary>
            public int EndCountGetPoolCollectionInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("CountGetPoolCollectionInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Paged read that matches CountGetPoolCollectionInfo. It takes the same service kind
            /// and pool id array, followed by startIndex and endIndex and then the token in slot 4.
            /// </summary>
            public System.IAsyncResult BeginGetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = serviceKind;
                _args[1] = poolIdList;
                _args[2] = startIndex;
                _args[3] = endIndex;
                _args[4] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetPoolCollectionInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to PoolCollectionInfo[] for the requested range.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.PoolCollectionInfo[] EndGetPoolCollectionInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.PoolCollectionInfo[] _result = ((Renmevik.LibraryCore.WebServices.PoolCollectionInfo[])(base.EndInvoke("GetPoolCollectionInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Counts the content pools available for upload. The only argument is the session
            /// token, which this method calls token.
            /// </summary>
            public System.IAsyncResult BeginCountUploadableContentPoolInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("CountUploadableContentPoolInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Same unboxing as the other counts: a null reply throws instead of giving zero.
            /// </summary>
            public int EndCountUploadableContentPoolInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("CountUploadableContentPoolInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Paged read that matches CountUploadableContentPoolInfo. It sends only the index
            /// range and the token, with no selector.
            /// </summary>
            public System.IAsyncResult BeginGetUploadableContentPoolInfoListWithPaging(int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = startIndex;
                _args[1] = endIndex;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUploadableContentPoolInfoListWithPaging", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns MDContentPoolUploadInfo entries, the same element type as the selector-based
            /// variant further down.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] EndGetUploadableContentPoolInfoListWithPaging(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] _result = ((Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[])(base.EndInvoke("GetUploadableContentPoolInfoListWithPaging", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Variant of the uploadable-pool count that adds an int selector before the token. It
            /// calls the separate CountUploadableContentPoolInfo2 operation, not the selector-free
            /// one.
            /// </summary>
            public System.IAsyncResult BeginCountUploadableContentPoolInfo2(int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = selector;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("CountUploadableContentPoolInfo2", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The operation name has to stay CountUploadableContentPoolInfo2 to match the Begin
            /// half. Reading the reply under the selector-free name would target a different
            /// operation.
            /// </summary>
            public int EndCountUploadableContentPoolInfo2(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("CountUploadableContentPoolInfo2", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Paged read that matches CountUploadableContentPoolInfo2. The slot order is
            /// startIndex, endIndex, selector, token, so the selector comes after the range, unlike
            /// in its count call.
            /// </summary>
            public System.IAsyncResult BeginGetUploadableContentPoolInfoListWithPaging2(int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = startIndex;
                _args[1] = endIndex;
                _args[2] = selector;
                _args[3] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUploadableContentPoolInfoListWithPaging2", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the same element type as EndGetUploadableContentPoolInfoListWithPaging, read
            /// from the operation with the 2 suffix.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] EndGetUploadableContentPoolInfoListWithPaging2(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] _result = ((Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[])(base.EndInvoke("GetUploadableContentPoolInfoListWithPaging2", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Counts upload information for collections in the listed pools. The pool id array is
            /// slot 0 and the token is slot 1.
            /// </summary>
            public System.IAsyncResult BeginCountPoolCollectionUploadInfo(long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = poolIdList;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("CountPoolCollectionUploadInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Unboxes the int count returned by CountPoolCollectionUploadInfo.
            /// </summary>
            public int EndCountPoolCollectionUploadInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("CountPoolCollectionUploadInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Paged read that matches CountPoolCollectionUploadInfo. It sends the same pool id
            /// array followed by startIndex, endIndex and the token.
            /// </summary>
            public System.IAsyncResult BeginGetPoolCollectionUploadInfo(long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = poolIdList;
                _args[1] = startIndex;
                _args[2] = endIndex;
                _args[3] = token;
                System.IAsyncResult _result = base.BeginInvoke("GetPoolCollectionUploadInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts to MDPoolCollectionUploadInfo[], the upload-specific counterpart of
            /// PoolCollectionInfo.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[] EndGetPoolCollectionUploadInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[] _result = ((Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[])(base.EndInvoke("GetPoolCollectionUploadInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Opens a media upload session for a collection. It sends the collection id, a
            /// CBSUploadContextRequest describing the upload, and the token, in that order.
            /// </summary>
            public System.IAsyncResult BeginCreateMediaUploadSessionContext(long collectionId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = request;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreateMediaUploadSessionContext", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the CBSUploadContextAck that the service sends back for the requested upload
            /// session.
            /// </summary>
            public Renmevik.Library.Web.CBSUploadContextAck EndCreateMediaUploadSessionContext(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Web.CBSUploadContextAck _result = ((Renmevik.Library.Web.CBSUploadContextAck)(base.EndInvoke("CreateMediaUploadSessionContext", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Same request as the collection-based upload call, but aimed at a content pool id.
            /// Both send the same three-slot layout to different operations.
            /// </summary>
            public System.IAsyncResult BeginCreateMediaUploadSessionContextForContentPool(long poolId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = poolId;
                _args[1] = request;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreateMediaUploadSessionContextForContentPool", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the same ack type as the collection-based variant. Only the operation name
            /// differs.
            /// </summary>
            public Renmevik.Library.Web.CBSUploadContextAck EndCreateMediaUploadSessionContextForContentPool(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Web.CBSUploadContextAck _result = ((Renmevik.Library.Web.CBSUploadContextAck)(base.EndInvoke("CreateMediaUploadSessionContextForContentPool", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Adds a document, passed as a string, to a collection. The mediaDirectUpload flag is
            /// the last of the four slots, after the token, following the order in the signature.
            /// </summary>
            public System.IAsyncResult BeginAddDocumentToCollection(long collectionId, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool mediaDirectUpload, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = collectionId;
                _args[1] = document;
                _args[2] = securityToken;
                _args[3] = mediaDirectUpload;
                System.IAsyncResult _result = base.BeginInvoke("AddDocumentToCollection", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// The service's reply is returned as a plain string and is not parsed here.
            /// </summary>
            public string EndAddDocumentToCollection(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("AddDocumentToCollection", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Fetches one document from a collection using the collection id and the document id,
            /// in that order.
            /// </summary>
            public System.IAsyncResult BeginGetDocumentFromCollection(long collectionId, long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = docId;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetDocumentFromCollection", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the document as a string, the same form that AddDocumentToCollection sends.
            /// </summary>
            public string EndGetDocumentFromCollection(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetDocumentFromCollection", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Lists files attached to a match within a collection. The collection id is slot 0 and
            /// the match id is slot 1.
            /// </summary>
            public System.IAsyncResult BeginGetAttachedFileList(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = matchId;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetAttachedFileList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to an array of DownloadFileInfo entries.
            /// </summary>
            public Renmevik.Library.Base.DownloadFileInfo[] EndGetAttachedFileList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Base.DownloadFileInfo[] _result = ((Renmevik.Library.Base.DownloadFileInfo[])(base.EndInvoke("GetAttachedFileList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Uploads a tagging template string to a channel. It has the same four-slot layout as
            /// AddDocumentToCollection, with the flag after the token.
            /// </summary>
            public System.IAsyncResult BeginAddTaggingTemplateToChannel(long channelId, string taggingTemplate, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool mediaDirectUpload, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = channelId;
                _args[1] = taggingTemplate;
                _args[2] = securityToken;
                _args[3] = mediaDirectUpload;
                System.IAsyncResult _result = base.BeginInvoke("AddTaggingTemplateToChannel", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Void completion. Calling it is still how a failed template upload reaches the
            /// caller, as an exception from EndInvoke.
            /// </summary>
            public void EndAddTaggingTemplateToChannel(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AddTaggingTemplateToChannel", _args, result);
            }
            
            /// <summary>
            /// Pages through a channel's tagging templates. The slot order is channel id,
            /// startIndex, endIndex, token.
            /// </summary>
            public System.IAsyncResult BeginGetTaggingTemplateInfoList(long channelId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = channelId;
                _args[1] = startIndex;
                _args[2] = endIndex;
                _args[3] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetTaggingTemplateInfoList", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns TaggingTemplateBasic summaries for the requested range.
            /// </summary>
            public Renmevik.Library.Base.TaggingTemplateBasic[] EndGetTaggingTemplateInfoList(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.Library.Base.TaggingTemplateBasic[] _result = ((Renmevik.Library.Base.TaggingTemplateBasic[])(base.EndInvoke("GetTaggingTemplateInfoList", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Fetches a single tagging template by its string reference, not by a numeric id. The
            /// parameter name is used as it stands.
            /// </summary>
            public System.IAsyncResult BeginGetTaggingTemplate(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tagginTemplateRef;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetTaggingTemplate", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the template content as a string.
            /// </summary>
            public string EndGetTaggingTemplate(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetTaggingTemplate", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Deletes a tagging template identified by the same string reference that
            /// GetTaggingTemplate uses.
            /// </summary>
            public System.IAsyncResult BeginDeleteTaggingTemplate(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = tagginTemplateRef;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("DeleteTaggingTemplate", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// As with the other void End methods, errors from the delete appear only when this is
            /// called.
            /// </summary>
            public void EndDeleteTaggingTemplate(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteTaggingTemplate", _args, result);
            }
            
            /// <summary>
            /// Renames a template. Slot 0 is the existing reference and slot 1 is the new name, so
            /// the two strings must not be swapped.
            /// </summary>
            public System.IAsyncResult BeginRenameTaggingTemplate(string tagginTemplateRef, string newName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = tagginTemplateRef;
                _args[1] = newName;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("RenameTaggingTemplate", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Completes the rename. A fault is thrown here, and on success nothing is returned.
            /// </summary>
            public void EndRenameTaggingTemplate(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("RenameTaggingTemplate", _args, result);
            }
            
            /// <summary>
            /// Fetches one document for synchronization by its id. The call takes no collection id,
            /// unlike GetDocumentFromCollection.
            /// </summary>
            public System.IAsyncResult BeginGetDocumentForSynchronization(long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = docId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetDocumentForSynchronization", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns the synchronization form of the document as a string.
            /// </summary>
            public string EndGetDocumentForSynchronization(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetDocumentForSynchronization", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Requests synchronization information for a pool. The int target parameter goes in
            /// slot 1, between the pool id and the token.
            /// </summary>
            public System.IAsyncResult BeginGetLibraryItemSynchInfo(long poolId, int target, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = poolId;
                _args[1] = target;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetLibraryItemSynchInfo", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Casts the reply to a SynchSnapshot.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.SynchSnapshot EndGetLibraryItemSynchInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.SynchSnapshot _result = ((Renmevik.LibraryCore.WebServices.SynchSnapshot)(base.EndInvoke("GetLibraryItemSynchInfo", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Requests full synchronization data for several collections in one call. The id array
            /// parameter's name is used as it stands.
            /// </summary>
            public System.IAsyncResult BeginGetCollectionForSynchronization(long[] coolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = coolIdList;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetCollectionForSynchronization", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns one CollectionFullSynchData element per entry that the service includes in
            /// its reply.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.CollectionFullSynchData[] EndGetCollectionForSynchronization(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.CollectionFullSynchData[] _result = ((Renmevik.LibraryCore.WebServices.CollectionFullSynchData[])(base.EndInvoke("GetCollectionForSynchronization", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Sends a document string for synchronization. The slot order is document, token,
            /// flag, so this time the flag comes after the token as the third of three slots.
            /// </summary>
            public System.IAsyncResult BeginSynchronizeDocument(string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool mediaDirectUpload, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = document;
                _args[1] = securityToken;
                _args[2] = mediaDirectUpload;
                System.IAsyncResult _result = base.BeginInvoke("SynchronizeDocument", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Returns DocUploadUpdateSynchData, which is typed data unlike the string returned by
            /// AddDocumentToCollection.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData EndSynchronizeDocument(System.IAsyncResult result) {
                object[] _args = new object[0];
                Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData _result = ((Renmevik.LibraryCore.WebServices.DocUploadUpdateSynchData)(base.EndInvoke("SynchronizeDocument", _args, result)));
                return _result;
            }
            
            /// <summary>
            /// Deletes a synchronized collection. The token sits in the middle slot and the
            /// optional snapshot time is last, following the signature order.
            /// </summary>
            public System.IAsyncResult BeginDeleteSynchronizedCollection(long collId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.Nullable<System.DateTime> snapshotTime, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = collId;
                _args[1] = securityToken;
                // Boxing a Nullable<DateTime> that has no value puts a null reference into slot 2,
                // while a set value is boxed as a plain DateTime.
                _args[2] = snapshotTime;
                System.IAsyncResult _result = base.BeginInvoke("DeleteSynchronizedCollection", _args, callback, asyncState);
                return _result;
            }
            
            /// <summary>
            /// Void completion for the delete. Failures from the operation are thrown from
            /// EndInvoke here.
            /// </summary>
            public void EndDeleteSynchronizedCollection(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteSynchronizedCollection", _args, result);
            }
        }
    }
}
