/*
 * Client-side channel calls for the mobile device service. Each public method packs its
 * in-parameters into an object array in the operation's parameter order and starts the named
 * operation with BeginInvoke. It then waits on EndInvoke at once, so every call blocks its caller
 * until the reply or a failure arrives. The reply comes back as object and is cast to the declared
 * return type, while void operations discard it. The six methods with an out count pass EndInvoke
 * a separate one-slot array and read the count from it. Most operations take a session security
 * token as an argument.
 */
namespace Renmevik.Model.WebSession {
    public partial class MobileDeviceServiceClient {
        
        private partial class MobileDeviceServiceClientChannel {
            
            /// <summary>
            /// Sends two strings and returns the service's string reply unchanged; unlike most
            /// calls here, no session token is sent with it.
            /// </summary>
            public string CreateAccount(string createAccountRequest, string securityMagic) {
                // Slot order must match the operation's parameter order: createAccountRequest goes
                // in slot 0 and securityMagic in slot 1, and swapping them would send each value
                // as the other parameter.
                object[] _args = new object[2];
                _args[0] = createAccountRequest;
                _args[1] = securityMagic;
                // No callback or state object is passed, so completion is observed only through
                // the EndInvoke call that follows. The operation name string must be identical in
                // both calls.
                System.IAsyncResult _result = base.BeginInvoke("CreateAccount", _args, null, null);
                // EndInvoke blocks until the reply arrives and raises any failure of the call,
                // which makes this method synchronous despite the Begin/End pair.
                object _result1 = base.EndInvoke("CreateAccount", _args, _result);
                // The cast accepts a string or null; a reply of any other type raises
                // InvalidCastException.
                return ((string)(_result1));
            }
            
            /// <summary>
            /// With no inputs, an empty argument array is sent. The reply is cast to
            /// SessionSecurityToken, the type that the other operations take as their token
            /// argument.
            /// </summary>
            public schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken GetAnonymousToken() {
                // A zero-length array still has to be passed, because the invocation expects an
                // argument array even when there are no arguments.
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAnonymousToken", _args, null, null);
                object _result1 = base.EndInvoke("GetAnonymousToken", _args, _result);
                return ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(_result1));
            }
            
            /// <summary>
            /// Same two-string layout as CreateAccount, with accountPassword in slot 0 and
            /// securityMagic in slot 1. Here the token comes back as a string, not as a
            /// SessionSecurityToken object.
            /// </summary>
            public string CreateSecurityToken2(string accountPassword, string securityMagic) {
                object[] _args = new object[2];
                _args[0] = accountPassword;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("CreateSecurityToken2", _args, null, null);
                object _result1 = base.EndInvoke("CreateSecurityToken2", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Sends credentials in slot 0 and magicGlue in slot 1, then returns the string reply
            /// as is.
            /// </summary>
            public string CreateExternalLoginSecurityToken(string credentials, string magicGlue) {
                object[] _args = new object[2];
                _args[0] = credentials;
                _args[1] = magicGlue;
                System.IAsyncResult _result = base.BeginInvoke("CreateExternalLoginSecurityToken", _args, null, null);
                object _result1 = base.EndInvoke("CreateExternalLoginSecurityToken", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Has the same layout as CreateExternalLoginSecurityToken, with data in place of
            /// credentials. Only the operation name string decides which service operation runs, so
            /// the two are easy to mix up when editing.
            /// </summary>
            public string CreateAutomaticSecurityToken(string data, string magicGlue) {
                object[] _args = new object[2];
                _args[0] = data;
                _args[1] = magicGlue;
                System.IAsyncResult _result = base.BeginInvoke("CreateAutomaticSecurityToken", _args, null, null);
                object _result1 = base.EndInvoke("CreateAutomaticSecurityToken", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Unlike the other token-bearing calls, this one takes the token as its first argument
            /// and the request second. Nothing is returned, so success shows only as EndInvoke
            /// returning without throwing.
            /// </summary>
            public void UpgradeSecurityTokenWithLimitedAccess(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest) {
                object[] _args = new object[2];
                _args[0] = token;
                _args[1] = limitedAccessRequest;
                System.IAsyncResult _result = base.BeginInvoke("UpgradeSecurityTokenWithLimitedAccess", _args, null, null);
                // A void operation still needs EndInvoke: that call is what waits for completion
                // and surfaces errors. Without it, the method would return before the service had
                // answered.
                base.EndInvoke("UpgradeSecurityTokenWithLimitedAccess", _args, _result);
            }
            
            /// <summary>
            /// Three arguments in the order account, appInfo, token. The call is void, so the
            /// caller learns of a failure only through an exception from EndInvoke.
            /// </summary>
            public void RevokeSecurityToken(string account, Renmevik.DCPSecurity.Base.ClientAppInfo appInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[3];
                _args[0] = account;
                _args[1] = appInfo;
                _args[2] = token;
                System.IAsyncResult _result = base.BeginInvoke("RevokeSecurityToken", _args, null, null);
                base.EndInvoke("RevokeSecurityToken", _args, _result);
            }
            
            /// <summary>
            /// Passes allTheStuff in slot 0 and securityMagic in slot 1. CreateSecurityToken2 uses
            /// the same second argument, with a password in the first slot.
            /// </summary>
            public string CreateSecurityTokenExt(string allTheStuff, string securityMagic) {
                object[] _args = new object[2];
                _args[0] = allTheStuff;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("CreateSecurityTokenExt", _args, null, null);
                object _result1 = base.EndInvoke("CreateSecurityTokenExt", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Its argument layout is identical to CreateSecurityTokenExt; only the operation name
            /// string selects the service operation.
            /// </summary>
            public string CreateAutomaticSecurityTokenExt(string allTheStuff, string securityMagic) {
                object[] _args = new object[2];
                _args[0] = allTheStuff;
                _args[1] = securityMagic;
                System.IAsyncResult _result = base.BeginInvoke("CreateAutomaticSecurityTokenExt", _args, null, null);
                object _result1 = base.EndInvoke("CreateAutomaticSecurityTokenExt", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Reads one page of subscriptions, with bounds and a sort choice. The sort enum is
            /// boxed into slot 2 and sent with the call, and the service decides how startIndex and
            /// endIndex are interpreted. A null reply passes through the array cast as null.
            /// </summary>
            public Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[] GetMySubscriptions(int startIndex, int endIndex, Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[4];
                _args[0] = startIndex;
                _args[1] = endIndex;
                _args[2] = sort;
                _args[3] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetMySubscriptions", _args, null, null);
                object _result1 = base.EndInvoke("GetMySubscriptions", _args, _result);
                return ((Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[])(_result1));
            }
            
            /// <summary>
            /// The long id is boxed into slot 0 and the token into slot 1. The reply is cast to
            /// ChannelBasic.
            /// </summary>
            public Renmevik.Library.Base.ChannelBasic GetChannelInfo(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = channelId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetChannelInfo", _args, null, null);
                object _result1 = base.EndInvoke("GetChannelInfo", _args, _result);
                return ((Renmevik.Library.Base.ChannelBasic)(_result1));
            }
            
            /// <summary>
            /// The cast to bool is an unboxing conversion, so the reply must be a boxed bool; a
            /// null reply throws instead of reading as false.
            /// </summary>
            public bool CanInAppPurchase(string inAppProductId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = inAppProductId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CanInAppPurchase", _args, null, null);
                object _result1 = base.EndInvoke("CanInAppPurchase", _args, _result);
                return ((bool)(_result1));
            }
            
            /// <summary>
            /// Sends the receipt request object with the token and returns the service's
            /// ValidateReceiptResult. Transport or service failures surface from EndInvoke instead.
            /// </summary>
            public Renmevik.DCPSecurity.Base.ValidateReceiptResult ValidateReceipt(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = validateReceiptRequest;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("ValidateReceipt", _args, null, null);
                object _result1 = base.EndInvoke("ValidateReceipt", _args, _result);
                return ((Renmevik.DCPSecurity.Base.ValidateReceiptResult)(_result1));
            }
            
            /// <summary>
            /// Only the token is sent, so the reply depends on that token alone.
            /// </summary>
            public Renmevik.DCPSecurity.Base.UserInfo GetUserInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[1];
                _args[0] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUserInfo", _args, null, null);
                object _result1 = base.EndInvoke("GetUserInfo", _args, _result);
                return ((Renmevik.DCPSecurity.Base.UserInfo)(_result1));
            }
            
            /// <summary>
            /// Like GetUserInfo, it takes the token as the only input; the reply is cast to
            /// UserPersonalChannelRelatedInfo.
            /// </summary>
            public Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo GetUserPersonnalChannelRelatedInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[1];
                _args[0] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUserPersonnalChannelRelatedInfo", _args, null, null);
                object _result1 = base.EndInvoke("GetUserPersonnalChannelRelatedInfo", _args, _result);
                return ((Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo)(_result1));
            }
            
            /// <summary>
            /// The ProductInfo object is placed whole into slot 0 and serialized with the call. The
            /// reply is an MDContentPoolInfo array.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.MDContentPoolInfo[] GetChannelListForProduct(Renmevik.DCPSecurity.Base.ProductInfo productInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = productInfo;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetChannelListForProduct", _args, null, null);
                object _result1 = base.EndInvoke("GetChannelListForProduct", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.MDContentPoolInfo[])(_result1));
            }
            
            /// <summary>
            /// Same id-and-token layout as GetChannelInfo, but the reply is cast to ChannelStatus.
            /// </summary>
            public Renmevik.DCPSecurity.Base.ChannelStatus GetChannelStatus(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = channelId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetChannelStatus", _args, null, null);
                object _result1 = base.EndInvoke("GetChannelStatus", _args, _result);
                return ((Renmevik.DCPSecurity.Base.ChannelStatus)(_result1));
            }
            
            /// <summary>
            /// Returns rights for one numeric collection id.
            /// IUserSubscriptions.UserCollectionRightsOn exposes the same UserCollectionRights
            /// type, keyed by a DCPReference instead.
            /// </summary>
            public Renmevik.DCPSecurity.Base.UserCollectionRights GetUserCollectionRights(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = collectionId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUserCollectionRights", _args, null, null);
                object _result1 = base.EndInvoke("GetUserCollectionRights", _args, _result);
                return ((Renmevik.DCPSecurity.Base.UserCollectionRights)(_result1));
            }
            
            /// <summary>
            /// A write call that sends a CreateChannelRequest and returns CreateChannelResult.
            /// Because EndInvoke waits, the caller's thread is held until the creation reply
            /// arrives.
            /// </summary>
            public Renmevik.DCPSecurity.Base.CreateChannelResult CreatePersonalChannel(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = channelCreationInfo;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreatePersonalChannel", _args, null, null);
                object _result1 = base.EndInvoke("CreatePersonalChannel", _args, _result);
                return ((Renmevik.DCPSecurity.Base.CreateChannelResult)(_result1));
            }
            
            /// <summary>
            /// Argument order is channelId, collectionName, token; the reply is cast to
            /// CreateCollectionResult.
            /// </summary>
            public Renmevik.DCPSecurity.Base.CreateCollectionResult CreateCollection(long channelId, string collectionName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = channelId;
                _args[1] = collectionName;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreateCollection", _args, null, null);
                object _result1 = base.EndInvoke("CreateCollection", _args, _result);
                return ((Renmevik.DCPSecurity.Base.CreateCollectionResult)(_result1));
            }
            
            /// <summary>
            /// totalCount is an out parameter, so it is left out of the request array: the seven
            /// in-arguments fill slots 0 to 6, and the count arrives separately. A poolIdOpt with
            /// no value boxes to a null slot, and a null searchStringOpt is sent as null.
            /// </summary>
            public Renmevik.Library.Base.PlayListBasicInfo[] SearchPlayList(out int totalCount, int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[7];
                _args[0] = startIndex1;
                _args[1] = stopIndex1;
                _args[2] = targetPlayList;
                _args[3] = searchStringOpt;
                _args[4] = poolIdOpt;
                _args[5] = sortOrder;
                _args[6] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("SearchPlayList", _args, null, null);
                // A fresh array with one slot per out parameter, here one, receives the out values
                // from EndInvoke; the request array is not reused for them.
                object[] _outArgs = new object[1];
                object _result1 = base.EndInvoke("SearchPlayList", _outArgs, _result);
                // The count is unboxed before the return, so totalCount is assigned on every
                // normal exit, as C# requires for out parameters.
                totalCount = ((int)(_outArgs[0]));
                return ((Renmevik.Library.Base.PlayListBasicInfo[])(_result1));
            }
            
            /// <summary>
            /// playListId is an int here, while GetPlaylistItemsInfoForPlaylist takes a long
            /// playlist id; the boxed value in slot 0 carries whichever type this signature
            /// declares.
            /// </summary>
            public Renmevik.Library.Base.SmartPlayList GetSmartPlayList(int playListId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = playListId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSmartPlayList", _args, null, null);
                object _result1 = base.EndInvoke("GetSmartPlayList", _args, _result);
                return ((Renmevik.Library.Base.SmartPlayList)(_result1));
            }
            
            /// <summary>
            /// A paged read with an out total. For example, playlistId 42, startIndex 0 and
            /// endIndex 9 produce the request array {42, 0, 9, token}, and the total is then read
            /// from the separate out array.
            /// </summary>
            public Renmevik.Library.Base.StaticPlaylistItemBasic[] GetPlaylistItemsInfoForPlaylist(out int totalCount, long playlistId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[4];
                _args[0] = playlistId;
                _args[1] = startIndex;
                _args[2] = endIndex;
                _args[3] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetPlaylistItemsInfoForPlaylist", _args, null, null);
                // Same one-slot out array as in SearchPlayList; its slot 0 becomes totalCount
                // below.
                object[] _outArgs = new object[1];
                object _result1 = base.EndInvoke("GetPlaylistItemsInfoForPlaylist", _outArgs, _result);
                totalCount = ((int)(_outArgs[0]));
                return ((Renmevik.Library.Base.StaticPlaylistItemBasic[])(_result1));
            }
            
            /// <summary>
            /// The whole id array goes into one slot, so a batch of ids costs a single round trip.
            /// The reply is a SegmentBasic array.
            /// </summary>
            public Renmevik.Library.Base.SegmentBasic[] GetSegmentsInfoList(long[] segmentIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = segmentIds;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSegmentsInfoList", _args, null, null);
                object _result1 = base.EndInvoke("GetSegmentsInfoList", _args, _result);
                return ((Renmevik.Library.Base.SegmentBasic[])(_result1));
            }
            
            /// <summary>
            /// Unlike the other batch reads, this one returns a dictionary keyed by long, so
            /// callers look results up by key instead of by position.
            /// </summary>
            public System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended> GetSceneExtendedInfoList(long[] sceneIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = sceneIds;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSceneExtendedInfoList", _args, null, null);
                object _result1 = base.EndInvoke("GetSceneExtendedInfoList", _args, _result);
                return ((System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended>)(_result1));
            }
            
            /// <summary>
            /// Takes a DCPReference instead of a numeric id and returns GetSharedUrlResult.
            /// </summary>
            public Renmevik.DCPSecurity.Base.GetSharedUrlResult GetSharedUrl(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = contentReference;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSharedUrl", _args, null, null);
                object _result1 = base.EndInvoke("GetSharedUrl", _args, _result);
                return ((Renmevik.DCPSecurity.Base.GetSharedUrlResult)(_result1));
            }
            
            /// <summary>
            /// A void call with channelId and token; its completion and errors are observable only
            /// through EndInvoke.
            /// </summary>
            public void LinkAccountToBrandedApp(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = channelId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("LinkAccountToBrandedApp", _args, null, null);
                base.EndInvoke("LinkAccountToBrandedApp", _args, _result);
            }
            
            /// <summary>
            /// Single-id read returning one MDSegmentExtended, while GetSegmentsInfoList handles a
            /// batch of ids.
            /// </summary>
            public Renmevik.Library.Base.MDSegmentExtended GetSegmentExtendedInfo(long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = segmentId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSegmentExtendedInfo", _args, null, null);
                object _result1 = base.EndInvoke("GetSegmentExtendedInfo", _args, _result);
                return ((Renmevik.Library.Base.MDSegmentExtended)(_result1));
            }
            
            /// <summary>
            /// Needs poolId and then matchId. Both are long, so swapping them still compiles but
            /// requests a different item.
            /// </summary>
            public Renmevik.Library.Base.MatchExtended GetMatchExtendedInfo(long poolId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = poolId;
                _args[1] = matchId;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetMatchExtendedInfo", _args, null, null);
                object _result1 = base.EndInvoke("GetMatchExtendedInfo", _args, _result);
                return ((Renmevik.Library.Base.MatchExtended)(_result1));
            }
            
            /// <summary>
            /// Batch lookup: docIdList fills one slot, and the reply is a MatchBasic array, the
            /// same element type that the match searches return.
            /// </summary>
            public Renmevik.Library.Base.MatchBasic[] GetDocumentInfoList(long[] docIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = docIdList;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetDocumentInfoList", _args, null, null);
                object _result1 = base.EndInvoke("GetDocumentInfoList", _args, _result);
                return ((Renmevik.Library.Base.MatchBasic[])(_result1));
            }
            
            /// <summary>
            /// Id-and-token read whose reply is cast to CollectionBasic.
            /// </summary>
            public Renmevik.Library.Base.CollectionBasic GetCollectionInfo(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = collectionId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetCollectionInfo", _args, null, null);
                object _result1 = base.EndInvoke("GetCollectionInfo", _args, _result);
                return ((Renmevik.Library.Base.CollectionBasic)(_result1));
            }
            
            /// <summary>
            /// Reads UploaderSettings for one content pool id.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.UploaderSettings GetUploaderSettings(long contentPoolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = contentPoolId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUploaderSettings", _args, null, null);
                object _result1 = base.EndInvoke("GetUploaderSettings", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.UploaderSettings)(_result1));
            }
            
            /// <summary>
            /// The token parameter is named token here, not securityToken. Its position, not its
            /// name, decides where it lands, which is slot 1.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo GetKeywordTemplateForPool(long poolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[2];
                _args[0] = poolId;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("GetKeywordTemplateForPool", _args, null, null);
                object _result1 = base.EndInvoke("GetKeywordTemplateForPool", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo)(_result1));
            }
            
            /// <summary>
            /// Same id-and-token layout as GetChannelStatus, with the reply cast to
            /// ChannelUploadStatus.
            /// </summary>
            public Renmevik.DCPSecurity.Base.ChannelUploadStatus GetChannelUploadStatus(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = channelId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetChannelUploadStatus", _args, null, null);
                object _result1 = base.EndInvoke("GetChannelUploadStatus", _args, _result);
                return ((Renmevik.DCPSecurity.Base.ChannelUploadStatus)(_result1));
            }
            
            /// <summary>
            /// Takes the serviceKind and selector that GetContentPoolInfoListWithPaging also takes,
            /// but no page bounds. The int reply is unboxed and must therefore be a boxed int.
            /// </summary>
            public int CountGetContentPoolInfoList(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = serviceKind;
                _args[1] = selector;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CountGetContentPoolInfoList", _args, null, null);
                object _result1 = base.EndInvoke("CountGetContentPoolInfoList", _args, _result);
                return ((int)(_result1));
            }
            
            /// <summary>
            /// Argument order is serviceKind, startIndex, endIndex, selector, token. Three ints sit
            /// side by side, so the compiler would not catch a misordering among them.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] GetContentPoolInfoListWithPaging(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[5];
                _args[0] = serviceKind;
                _args[1] = startIndex;
                _args[2] = endIndex;
                _args[3] = selector;
                _args[4] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetContentPoolInfoListWithPaging", _args, null, null);
                object _result1 = base.EndInvoke("GetContentPoolInfoListWithPaging", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[])(_result1));
            }
            
            /// <summary>
            /// Takes the same serviceKind and poolIdList as GetPoolCollectionInfo, without page
            /// bounds, and returns an int.
            /// </summary>
            public int CountGetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = serviceKind;
                _args[1] = poolIdList;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CountGetPoolCollectionInfo", _args, null, null);
                object _result1 = base.EndInvoke("CountGetPoolCollectionInfo", _args, _result);
                return ((int)(_result1));
            }
            
            /// <summary>
            /// Here the id list comes before the page bounds, filling slots 1 to 3 before the token
            /// in slot 4.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.PoolCollectionInfo[] GetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[5];
                _args[0] = serviceKind;
                _args[1] = poolIdList;
                _args[2] = startIndex;
                _args[3] = endIndex;
                _args[4] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetPoolCollectionInfo", _args, null, null);
                object _result1 = base.EndInvoke("GetPoolCollectionInfo", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.PoolCollectionInfo[])(_result1));
            }
            
            /// <summary>
            /// Count call whose only input is the token. GetUploadableContentPoolInfoListWithPaging
            /// takes the same token plus page bounds.
            /// </summary>
            public int CountUploadableContentPoolInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("CountUploadableContentPoolInfo", _args, null, null);
                object _result1 = base.EndInvoke("CountUploadableContentPoolInfo", _args, _result);
                return ((int)(_result1));
            }
            
            /// <summary>
            /// Page bounds followed by the token, with no selector, unlike the variant ending in 2.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] GetUploadableContentPoolInfoListWithPaging(int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = startIndex;
                _args[1] = endIndex;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUploadableContentPoolInfoListWithPaging", _args, null, null);
                object _result1 = base.EndInvoke("GetUploadableContentPoolInfoListWithPaging", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[])(_result1));
            }
            
            /// <summary>
            /// Compared with CountUploadableContentPoolInfo, this one adds a selector in slot 0
            /// ahead of the token.
            /// </summary>
            public int CountUploadableContentPoolInfo2(int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[2];
                _args[0] = selector;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("CountUploadableContentPoolInfo2", _args, null, null);
                object _result1 = base.EndInvoke("CountUploadableContentPoolInfo2", _args, _result);
                return ((int)(_result1));
            }
            
            /// <summary>
            /// The selector sits after the page bounds in slot 2, the same placement as in
            /// GetContentPoolInfoListWithPaging.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[] GetUploadableContentPoolInfoListWithPaging2(int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[4];
                _args[0] = startIndex;
                _args[1] = endIndex;
                _args[2] = selector;
                _args[3] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetUploadableContentPoolInfoListWithPaging2", _args, null, null);
                object _result1 = base.EndInvoke("GetUploadableContentPoolInfoListWithPaging2", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.MDContentPoolUploadInfo[])(_result1));
            }
            
            /// <summary>
            /// Count form of GetPoolCollectionUploadInfo: it sends the same id list with no page
            /// bounds.
            /// </summary>
            public int CountPoolCollectionUploadInfo(long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[2];
                _args[0] = poolIdList;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("CountPoolCollectionUploadInfo", _args, null, null);
                object _result1 = base.EndInvoke("CountPoolCollectionUploadInfo", _args, _result);
                return ((int)(_result1));
            }
            
            /// <summary>
            /// Sends the id list, then startIndex and endIndex, then the token; the reply is an
            /// MDPoolCollectionUploadInfo array.
            /// </summary>
            public Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[] GetPoolCollectionUploadInfo(long[] poolIdList, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[4];
                _args[0] = poolIdList;
                _args[1] = startIndex;
                _args[2] = endIndex;
                _args[3] = token;
                System.IAsyncResult _result = base.BeginInvoke("GetPoolCollectionUploadInfo", _args, null, null);
                object _result1 = base.EndInvoke("GetPoolCollectionUploadInfo", _args, _result);
                return ((Renmevik.LibraryCore.WebServices.MDPoolCollectionUploadInfo[])(_result1));
            }
            
            /// <summary>
            /// Sends a CBSUploadContextRequest for a collection id and returns a
            /// CBSUploadContextAck.
            /// </summary>
            public Renmevik.Library.Web.CBSUploadContextAck CreateMediaUploadSessionContext(long collectionId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = request;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreateMediaUploadSessionContext", _args, null, null);
                object _result1 = base.EndInvoke("CreateMediaUploadSessionContext", _args, _result);
                return ((Renmevik.Library.Web.CBSUploadContextAck)(_result1));
            }
            
            /// <summary>
            /// Has the same layout and types as CreateMediaUploadSessionContext; only the operation
            /// name and the meaning of the first id differ.
            /// </summary>
            public Renmevik.Library.Web.CBSUploadContextAck CreateMediaUploadSessionContextForContentPool(long poolId, Renmevik.Library.Web.CBSUploadContextRequest request, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = poolId;
                _args[1] = request;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CreateMediaUploadSessionContextForContentPool", _args, null, null);
                object _result1 = base.EndInvoke("CreateMediaUploadSessionContextForContentPool", _args, _result);
                return ((Renmevik.Library.Web.CBSUploadContextAck)(_result1));
            }
            
            /// <summary>
            /// The document travels as a string. The token is third and directMediaUpload is last,
            /// so this is one of the few calls where the token is not the final argument.
            /// </summary>
            public string AddDocumentToCollection(long collectionId, string document, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directMediaUpload) {
                object[] _args = new object[4];
                _args[0] = collectionId;
                _args[1] = document;
                _args[2] = securityToken;
                _args[3] = directMediaUpload;
                System.IAsyncResult _result = base.BeginInvoke("AddDocumentToCollection", _args, null, null);
                object _result1 = base.EndInvoke("AddDocumentToCollection", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Returns a document as a string, the same form that AddDocumentToCollection sends. It
            /// needs both collectionId and docId.
            /// </summary>
            public string GetDocumentFromCollection(long collectionId, long docId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = docId;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetDocumentFromCollection", _args, null, null);
                object _result1 = base.EndInvoke("GetDocumentFromCollection", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// Takes collectionId and then matchId, and returns a DownloadFileInfo array.
            /// </summary>
            public Renmevik.Library.Base.DownloadFileInfo[] GetAttachedFileList(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = matchId;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetAttachedFileList", _args, null, null);
                object _result1 = base.EndInvoke("GetAttachedFileList", _args, _result);
                return ((Renmevik.Library.Base.DownloadFileInfo[])(_result1));
            }
            
            /// <summary>
            /// Same layout as AddDocumentToCollection (id, string, token, bool), but void, so no
            /// reply value is read.
            /// </summary>
            public void AddTaggingTemplateToChannel(long channelId, string taggingTemplate, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, bool directUpload) {
                object[] _args = new object[4];
                _args[0] = channelId;
                _args[1] = taggingTemplate;
                _args[2] = securityToken;
                _args[3] = directUpload;
                System.IAsyncResult _result = base.BeginInvoke("AddTaggingTemplateToChannel", _args, null, null);
                base.EndInvoke("AddTaggingTemplateToChannel", _args, _result);
            }
            
            /// <summary>
            /// Paged by startIndex and endIndex within one channel; the reply is a
            /// TaggingTemplateBasic array.
            /// </summary>
            public Renmevik.Library.Base.TaggingTemplateBasic[] GetTaggingTemplateInfoList(long channelId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[4];
                _args[0] = channelId;
                _args[1] = startIndex;
                _args[2] = endIndex;
                _args[3] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetTaggingTemplateInfoList", _args, null, null);
                object _result1 = base.EndInvoke("GetTaggingTemplateInfoList", _args, _result);
                return ((Renmevik.Library.Base.TaggingTemplateBasic[])(_result1));
            }
            
            /// <summary>
            /// Tagging templates are addressed by a string reference, not a numeric id; the get,
            /// delete and rename calls all take that string first.
            /// </summary>
            public string GetTaggingTemplate(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = tagginTemplateRef;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetTaggingTemplate", _args, null, null);
                object _result1 = base.EndInvoke("GetTaggingTemplate", _args, _result);
                return ((string)(_result1));
            }
            
            /// <summary>
            /// A void delete by string reference; failures reach the caller only as exceptions from
            /// EndInvoke.
            /// </summary>
            public void DeleteTaggingTemplate(string tagginTemplateRef, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = tagginTemplateRef;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("DeleteTaggingTemplate", _args, null, null);
                base.EndInvoke("DeleteTaggingTemplate", _args, _result);
            }
            
            /// <summary>
            /// Sends the reference, then newName, then the token. Both are strings, so swapping the
            /// first two would still compile.
            /// </summary>
            public void RenameTaggingTemplate(string tagginTemplateRef, string newName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = tagginTemplateRef;
                _args[1] = newName;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("RenameTaggingTemplate", _args, null, null);
                base.EndInvoke("RenameTaggingTemplate", _args, _result);
            }
            
            /// <summary>
            /// Sends a channel id and returns a NavigationTreeDefinition array.
            /// </summary>
            public Renmevik.Library.Base.NavigationTreeDefinition[] GetNavigationTreeDefinitionList(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = channelId;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetNavigationTreeDefinitionList", _args, null, null);
                object _result1 = base.EndInvoke("GetNavigationTreeDefinitionList", _args, _result);
                return ((Renmevik.Library.Base.NavigationTreeDefinition[])(_result1));
            }
            
            /// <summary>
            /// resultIsDocument is boxed into slot 2, between the NavigationContext and the token.
            /// </summary>
            public Renmevik.Library.Base.NavigationGroup[] GetNavigationGroupList(long channelId, Renmevik.Library.Base.NavigationContext navigationContext, bool resultIsDocument, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[4];
                _args[0] = channelId;
                _args[1] = navigationContext;
                _args[2] = resultIsDocument;
                _args[3] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetNavigationGroupList", _args, null, null);
                object _result1 = base.EndInvoke("GetNavigationGroupList", _args, _result);
                return ((Renmevik.Library.Base.NavigationGroup[])(_result1));
            }
            
            /// <summary>
            /// Returns the same NavigationGroup element type as GetNavigationGroupList, but takes a
            /// NavigationPath instead of a context and a flag.
            /// </summary>
            public Renmevik.Library.Base.NavigationGroup[] GetFilterList(long channelId, Renmevik.Library.Base.NavigationPath navigationPath, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = channelId;
                _args[1] = navigationPath;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetFilterList", _args, null, null);
                object _result1 = base.EndInvoke("GetFilterList", _args, _result);
                return ((Renmevik.Library.Base.NavigationGroup[])(_result1));
            }
            
            /// <summary>
            /// The out count is excluded, so the six in-arguments occupy slots 0 to 5. docKind is a
            /// nullable byte, and a missing kind is sent as a null slot.
            /// </summary>
            public Renmevik.Library.Base.MatchBasic[] SearchMatchInChannelWithPaging(out int totalCount, long channelId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[6];
                _args[0] = channelId;
                _args[1] = docKind;
                _args[2] = searchcontext;
                _args[3] = startIndex;
                _args[4] = endIndex;
                _args[5] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("SearchMatchInChannelWithPaging", _args, null, null);
                // One out slot, read into totalCount after EndInvoke returns.
                object[] _outArgs = new object[1];
                object _result1 = base.EndInvoke("SearchMatchInChannelWithPaging", _outArgs, _result);
                totalCount = ((int)(_outArgs[0]));
                return ((Renmevik.Library.Base.MatchBasic[])(_result1));
            }
            
            /// <summary>
            /// Same layout as the channel search, with collectionId in slot 0 in place of
            /// channelId.
            /// </summary>
            public Renmevik.Library.Base.MatchBasic[] SearchMatchInCollectionWithPaging(out int totalCount, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[6];
                _args[0] = collectionId;
                _args[1] = docKind;
                _args[2] = searchcontext;
                _args[3] = startIndex;
                _args[4] = endIndex;
                _args[5] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("SearchMatchInCollectionWithPaging", _args, null, null);
                object[] _outArgs = new object[1];
                object _result1 = base.EndInvoke("SearchMatchInCollectionWithPaging", _outArgs, _result);
                totalCount = ((int)(_outArgs[0]));
                return ((Renmevik.Library.Base.MatchBasic[])(_result1));
            }
            
            /// <summary>
            /// Count-only form with no docKind and no page bounds. The paged search also reports a
            /// total, through its out parameter.
            /// </summary>
            public int CountSearchMatchInChannel(long channelId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = channelId;
                _args[1] = searchcontext;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CountSearchMatchInChannel", _args, null, null);
                object _result1 = base.EndInvoke("CountSearchMatchInChannel", _args, _result);
                return ((int)(_result1));
            }
            
            /// <summary>
            /// Collection counterpart of CountSearchMatchInChannel, with the same three-slot
            /// layout.
            /// </summary>
            public int CountSearchMatchInCollection(long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = searchcontext;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CountSearchMatchInCollection", _args, null, null);
                object _result1 = base.EndInvoke("CountSearchMatchInCollection", _args, _result);
                return ((int)(_result1));
            }
            
            /// <summary>
            /// Takes channelId and then collectionId; both are long, so their order is not checked
            /// by the compiler.
            /// </summary>
            public int CountSearchSegmentInChannel(long channelId, long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[4];
                _args[0] = channelId;
                _args[1] = collectionId;
                _args[2] = searchcontext;
                _args[3] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("CountSearchSegmentInChannel", _args, null, null);
                object _result1 = base.EndInvoke("CountSearchSegmentInChannel", _args, _result);
                return ((int)(_result1));
            }
            
            /// <summary>
            /// Seven in-arguments in slots 0 to 6, as in SearchPlayList; the out total is read from
            /// the separate one-slot array.
            /// </summary>
            public Renmevik.Library.Base.SegmentSearchInfo[] SearchSegmentInChannelWithPaging(out int totalCount, long channelId, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[7];
                _args[0] = channelId;
                _args[1] = collectionId;
                _args[2] = docKind;
                _args[3] = searchcontext;
                _args[4] = startIndex;
                _args[5] = endIndex;
                _args[6] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("SearchSegmentInChannelWithPaging", _args, null, null);
                object[] _outArgs = new object[1];
                // EndInvoke fills the out array, while the request array stays as sent.
                object _result1 = base.EndInvoke("SearchSegmentInChannelWithPaging", _outArgs, _result);
                totalCount = ((int)(_outArgs[0]));
                return ((Renmevik.Library.Base.SegmentSearchInfo[])(_result1));
            }
            
            /// <summary>
            /// Collection form of the segment search: it has no channelId, so its six in-arguments
            /// fill slots 0 to 5.
            /// </summary>
            public Renmevik.Library.Base.SegmentSearchInfo[] SearchSegmentInCollectionWithPaging(out int totalCount, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[6];
                _args[0] = collectionId;
                _args[1] = docKind;
                _args[2] = searchcontext;
                _args[3] = startIndex;
                _args[4] = endIndex;
                _args[5] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("SearchSegmentInCollectionWithPaging", _args, null, null);
                // One out slot holding the total that is assigned to totalCount below.
                object[] _outArgs = new object[1];
                object _result1 = base.EndInvoke("SearchSegmentInCollectionWithPaging", _outArgs, _result);
                totalCount = ((int)(_outArgs[0]));
                return ((Renmevik.Library.Base.SegmentSearchInfo[])(_result1));
            }
            
            /// <summary>
            /// Takes collectionId and then matchId, and returns an MDSceneBasic array.
            /// </summary>
            public Renmevik.Library.Base.MDSceneBasic[] GetSceneListForDocument(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = matchId;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSceneListForDocument", _args, null, null);
                object _result1 = base.EndInvoke("GetSceneListForDocument", _args, _result);
                return ((Renmevik.Library.Base.MDSceneBasic[])(_result1));
            }
            
            /// <summary>
            /// Batch form that takes an id array in one slot and returns the same MDSceneBasic
            /// element type as GetSceneListForDocument.
            /// </summary>
            public Renmevik.Library.Base.MDSceneBasic[] GetScenesInfoList(long[] sceneIdColl, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[2];
                _args[0] = sceneIdColl;
                _args[1] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetScenesInfoList", _args, null, null);
                object _result1 = base.EndInvoke("GetScenesInfoList", _args, _result);
                return ((Renmevik.Library.Base.MDSceneBasic[])(_result1));
            }
            
            /// <summary>
            /// Single-scene form of GetSceneExtendedInfoList, except that it also needs
            /// collectionId ahead of sceneId.
            /// </summary>
            public Renmevik.Library.Base.SceneExtended GetSceneExtendedInfo(long collectionId, long sceneId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = sceneId;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSceneExtendedInfo", _args, null, null);
                object _result1 = base.EndInvoke("GetSceneExtendedInfo", _args, _result);
                return ((Renmevik.Library.Base.SceneExtended)(_result1));
            }
            
            /// <summary>
            /// Same collectionId-then-matchId layout as GetSceneListForDocument, but returns
            /// SegmentBasic items.
            /// </summary>
            public Renmevik.Library.Base.SegmentBasic[] GetSegmentListForDocument(long collectionId, long matchId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = matchId;
                _args[2] = securityToken;
                System.IAsyncResult _result = base.BeginInvoke("GetSegmentListForDocument", _args, null, null);
                object _result1 = base.EndInvoke("GetSegmentListForDocument", _args, _result);
                return ((Renmevik.Library.Base.SegmentBasic[])(_result1));
            }
            
            /// <summary>
            /// A void write. Each call is a separate round trip, so calling it twice sends two
            /// requests; nothing here removes duplicates.
            /// </summary>
            public void IncrementViewCount(long collectionId, long matchid, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = matchid;
                _args[2] = token;
                System.IAsyncResult _result = base.BeginInvoke("IncrementViewCount", _args, null, null);
                base.EndInvoke("IncrementViewCount", _args, _result);
            }
            
            /// <summary>
            /// Segment counterpart of IncrementViewCount, with segmentId in slot 1.
            /// </summary>
            public void IncrementSegmentViewCount(long collectionId, long segmentId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[3];
                _args[0] = collectionId;
                _args[1] = segmentId;
                _args[2] = token;
                System.IAsyncResult _result = base.BeginInvoke("IncrementSegmentViewCount", _args, null, null);
                base.EndInvoke("IncrementSegmentViewCount", _args, _result);
            }
            
            /// <summary>
            /// Returns the service's bool; as with the other bool replies, the unboxing cast throws
            /// on a null reply.
            /// </summary>
            public bool AddDocumentToFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[2];
                _args[0] = contentReference;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("AddDocumentToFavorite", _args, null, null);
                object _result1 = base.EndInvoke("AddDocumentToFavorite", _args, _result);
                return ((bool)(_result1));
            }
            
            /// <summary>
            /// Void removal by DCPReference; the caller learns of a failure only through an
            /// exception from EndInvoke.
            /// </summary>
            public void RemoveDocumentFromFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[2];
                _args[0] = contentReference;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("RemoveDocumentFromFavorite", _args, null, null);
                base.EndInvoke("RemoveDocumentFromFavorite", _args, _result);
            }
            
            /// <summary>
            /// Sends the reference and the token and unboxes the bool reply.
            /// </summary>
            public bool IsDocumentAlreadyFavorite(Renmevik.Library.Base.DCPReference contentReference, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[2];
                _args[0] = contentReference;
                _args[1] = token;
                System.IAsyncResult _result = base.BeginInvoke("IsDocumentAlreadyFavorite", _args, null, null);
                object _result1 = base.EndInvoke("IsDocumentAlreadyFavorite", _args, _result);
                return ((bool)(_result1));
            }
            
            /// <summary>
            /// The only input is the token; the int reply is unboxed.
            /// </summary>
            public int CountFavoriteDocument(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("CountFavoriteDocument", _args, null, null);
                object _result1 = base.EndInvoke("CountFavoriteDocument", _args, _result);
                return ((int)(_result1));
            }
            
            /// <summary>
            /// No start or end index is sent, so the whole list comes back in one reply as a
            /// DCPReference array.
            /// </summary>
            public Renmevik.Library.Base.DCPReference[] GetFavoriteDocumentList(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
                object[] _args = new object[1];
                _args[0] = token;
                System.IAsyncResult _result = base.BeginInvoke("GetFavoriteDocumentList", _args, null, null);
                object _result1 = base.EndInvoke("GetFavoriteDocumentList", _args, _result);
                return ((Renmevik.Library.Base.DCPReference[])(_result1));
            }
        }
    }
}
