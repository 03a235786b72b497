namespace Renmevik.Model.WebSession {
    using Renmevik.DCPSecurity.Base;
    using Renmevik.Library.Base;
    using Renmevik.LibraryCore.WebServices;
    using schema.renmevik.com._2007._10.DCPSpecific;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    
    
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        private void OnGetChannelStatusCompleted(object state) {
            // If nothing is subscribed, the result and any error are dropped silently. Subscribe
            // to GetChannelStatusCompleted before calling GetChannelStatusAsync.
            if ((this.GetChannelStatusCompleted != null)) {
                // state is the object InvokeAsync posts. Its Results is the array the end delegate
                // returned, or null when the call failed.
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetChannelStatusCompleted(this, new GetChannelStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// This overload passes a null userState. Use the overload that takes userState to tell
        /// pending calls apart, because it comes back as e.UserState.
        /// </summary>
        public void GetChannelStatusAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetChannelStatusAsync(channelId, securityToken, null);
        }
        
        public void GetChannelStatusAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // Each delegate is built on first use and reused by later calls, so calls do not
            // allocate three new delegates each time.
            if ((this.onBeginGetChannelStatusDelegate == null)) {
                this.onBeginGetChannelStatusDelegate = new BeginOperationDelegate(this.OnBeginGetChannelStatus);
            }
            if ((this.onEndGetChannelStatusDelegate == null)) {
                this.onEndGetChannelStatusDelegate = new EndOperationDelegate(this.OnEndGetChannelStatus);
            }
            if ((this.onGetChannelStatusCompletedDelegate == null)) {
                this.onGetChannelStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetChannelStatusCompleted);
            }
            // InvokeAsync passes this array to the begin delegate and hands its IAsyncResult to
            // the end delegate. It then posts the completed callback through the
            // SynchronizationContext captured at this call, so handlers run on the caller's
            // context. An exception from begin or end arrives as the completion's Error instead of
            // being thrown here.
            base.InvokeAsync(this.onBeginGetChannelStatusDelegate, new object[] {
                        channelId,
                        securityToken}, this.onEndGetChannelStatusDelegate, this.onGetChannelStatusCompletedDelegate, userState);
        }
        
        /// <summary>
        /// This is a synchronous call on the channel. It blocks until the reply arrives, and
        /// service faults surface as exceptions here.
        /// </summary>
        public Renmevik.DCPSecurity.Base.UserCollectionRights GetUserCollectionRights(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetUserCollectionRights(collectionId, securityToken);
        }

        /// <summary>
        /// This Begin/End pair is for callers who handle the IAsyncResult themselves.
        /// EditorBrowsable Advanced only hides it from IntelliSense and does not restrict its use.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetUserCollectionRights(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserCollectionRights(collectionId, securityToken, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.UserCollectionRights EndGetUserCollectionRights(System.IAsyncResult result) {
            return base.Channel.EndGetUserCollectionRights(result);
        }

        /// <summary>
        /// inValues is the array packed by GetUserCollectionRightsAsync, so positions and types
        /// must match it. Unboxing needs the exact boxed type, and a mismatch throws
        /// InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginGetUserCollectionRights(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetUserCollectionRights(collectionId, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The single return value goes at index 0, where the event args Result reads it.
        /// </summary>
        private object[] OnEndGetUserCollectionRights(System.IAsyncResult result) {
            Renmevik.DCPSecurity.Base.UserCollectionRights retVal = this.EndGetUserCollectionRights(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Result on the event args calls RaiseExceptionIfNecessary before indexing, so a failed or
        /// cancelled call throws there instead of reading a null Results.
        /// </summary>
        private void OnGetUserCollectionRightsCompleted(object state) {
            if ((this.GetUserCollectionRightsCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUserCollectionRightsCompleted(this, new GetUserCollectionRightsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserCollectionRightsAsync(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetUserCollectionRightsAsync(collectionId, securityToken, null);
        }
        
        public void GetUserCollectionRightsAsync(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetUserCollectionRightsDelegate == null)) {
                this.onBeginGetUserCollectionRightsDelegate = new BeginOperationDelegate(this.OnBeginGetUserCollectionRights);
            }
            if ((this.onEndGetUserCollectionRightsDelegate == null)) {
                this.onEndGetUserCollectionRightsDelegate = new EndOperationDelegate(this.OnEndGetUserCollectionRights);
            }
            if ((this.onGetUserCollectionRightsCompletedDelegate == null)) {
                this.onGetUserCollectionRightsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserCollectionRightsCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserCollectionRightsDelegate, new object[] {
                        collectionId,
                        securityToken}, this.onEndGetUserCollectionRightsDelegate, this.onGetUserCollectionRightsCompletedDelegate, userState);
        }
        
        public Renmevik.DCPSecurity.Base.CreateChannelResult CreatePersonalChannel(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.CreatePersonalChannel(channelCreationInfo, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreatePersonalChannel(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreatePersonalChannel(channelCreationInfo, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.CreateChannelResult EndCreatePersonalChannel(System.IAsyncResult result) {
            return base.Channel.EndCreatePersonalChannel(result);
        }
        
        /// <summary>
        /// channelCreationInfo is at index 0 and the token at 1, in the order
        /// CreatePersonalChannelAsync packs them. A null request passes through the cast unchanged.
        /// </summary>
        private System.IAsyncResult OnBeginCreatePersonalChannel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo = ((Renmevik.DCPSecurity.Base.CreateChannelRequest)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginCreatePersonalChannel(channelCreationInfo, securityToken, callback, asyncState);
        }
        
        private object[] OnEndCreatePersonalChannel(System.IAsyncResult result) {
            Renmevik.DCPSecurity.Base.CreateChannelResult retVal = this.EndCreatePersonalChannel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a handler on CreatePersonalChannelCompleted, the create result is lost, although
        /// the service call still ran.
        /// </summary>
        private void OnCreatePersonalChannelCompleted(object state) {
            if ((this.CreatePersonalChannelCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreatePersonalChannelCompleted(this, new CreatePersonalChannelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreatePersonalChannelAsync(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CreatePersonalChannelAsync(channelCreationInfo, securityToken, null);
        }
        
        /// <summary>
        /// Begin, end and completion delegates are cached per client, as in the other Async
        /// methods.
        /// </summary>
        public void CreatePersonalChannelAsync(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCreatePersonalChannelDelegate == null)) {
                this.onBeginCreatePersonalChannelDelegate = new BeginOperationDelegate(this.OnBeginCreatePersonalChannel);
            }
            if ((this.onEndCreatePersonalChannelDelegate == null)) {
                this.onEndCreatePersonalChannelDelegate = new EndOperationDelegate(this.OnEndCreatePersonalChannel);
            }
            if ((this.onCreatePersonalChannelCompletedDelegate == null)) {
                this.onCreatePersonalChannelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreatePersonalChannelCompleted);
            }
            base.InvokeAsync(this.onBeginCreatePersonalChannelDelegate, new object[] {
                        channelCreationInfo,
                        securityToken}, this.onEndCreatePersonalChannelDelegate, this.onCreatePersonalChannelCompletedDelegate, userState);
        }
        
        public Renmevik.DCPSecurity.Base.CreateCollectionResult CreateCollection(long channelId, string collectionName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.CreateCollection(channelId, collectionName, securityToken);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateCollection(long channelId, string collectionName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateCollection(channelId, collectionName, securityToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.CreateCollectionResult EndCreateCollection(System.IAsyncResult result) {
            return base.Channel.EndCreateCollection(result);
        }
        
        /// <summary>
        /// There are three inputs here: channelId at 0, collectionName at 1 and the token at 2. A
        /// null collectionName survives the string cast as null.
        /// </summary>
        private System.IAsyncResult OnBeginCreateCollection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            string collectionName = ((string)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginCreateCollection(channelId, collectionName, securityToken, callback, asyncState);
        }
        
        private object[] OnEndCreateCollection(System.IAsyncResult result) {
            Renmevik.DCPSecurity.Base.CreateCollectionResult retVal = this.EndCreateCollection(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Result in CreateCollectionCompletedEventArgs is only readable when Error is null and the
        /// call was not cancelled.
        /// </summary>
        private void OnCreateCollectionCompleted(object state) {
            if ((this.CreateCollectionCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateCollectionCompleted(this, new CreateCollectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateCollectionAsync(long channelId, string collectionName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CreateCollectionAsync(channelId, collectionName, securityToken, null);
        }
        
        public void CreateCollectionAsync(long channelId, string collectionName, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCreateCollectionDelegate == null)) {
                this.onBeginCreateCollectionDelegate = new BeginOperationDelegate(this.OnBeginCreateCollection);
            }
            if ((this.onEndCreateCollectionDelegate == null)) {
                this.onEndCreateCollectionDelegate = new EndOperationDelegate(this.OnEndCreateCollection);
            }
            if ((this.onCreateCollectionCompletedDelegate == null)) {
                this.onCreateCollectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateCollectionCompleted);
            }
            // The order here fixes the indexes OnBeginCreateCollection reads, so reorder both
            // together.
            base.InvokeAsync(this.onBeginCreateCollectionDelegate, new object[] {
                        channelId,
                        collectionName,
                        securityToken}, this.onEndCreateCollectionDelegate, this.onCreateCollectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// totalCount is an out value, so the async path cannot take it as an argument. It travels
        /// back in the results array instead.
        /// </summary>
        public Renmevik.Library.Base.PlayListBasicInfo[] SearchPlayList(out int totalCount, int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.SearchPlayList(out totalCount, startIndex1, stopIndex1, targetPlayList, searchStringOpt, poolIdOpt, sortOrder, securityToken);
        }

        /// <summary>
        /// Begin has no totalCount parameter. It is only produced by EndSearchPlayList.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchPlayList(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchPlayList(startIndex1, stopIndex1, targetPlayList, searchStringOpt, poolIdOpt, sortOrder, securityToken, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.PlayListBasicInfo[] EndSearchPlayList(out int totalCount, System.IAsyncResult result) {
            return base.Channel.EndSearchPlayList(out totalCount, result);
        }

        /// <summary>
        /// There are seven inputs at indexes 0 to 6. If poolIdOpt was passed as null, it unboxes to
        /// a Nullable&lt;long&gt; with no value rather than throwing.
        /// </summary>
        private System.IAsyncResult OnBeginSearchPlayList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int startIndex1 = ((int)(inValues[0]));
            int stopIndex1 = ((int)(inValues[1]));
            Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList = ((Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum)(inValues[2]));
            string searchStringOpt = ((string)(inValues[3]));
            System.Nullable<long> poolIdOpt = ((System.Nullable<long>)(inValues[4]));
            Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder = ((Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum)(inValues[5]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[6]));
            return this.BeginSearchPlayList(startIndex1, stopIndex1, targetPlayList, searchStringOpt, poolIdOpt, sortOrder, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Out values come first in the results array, then the return value: index 0 holds
        /// totalCount and index 1 the playlists. SearchPlayListCompletedEventArgs reads by
        /// position, so the two must change together, as LookupShortURLCompletedEventArgs does with
        /// prefix at 0 and Result at 1.
        /// </summary>
        private object[] OnEndSearchPlayList(System.IAsyncResult result) {
            // GetDefaultValueForInitialization gives default(int), which is 0, only so the out
            // argument is definitely assigned. The End call overwrites it, and if End throws, no
            // array is built at all.
            int totalCount = this.GetDefaultValueForInitialization<int>();
            Renmevik.Library.Base.PlayListBasicInfo[] retVal = this.EndSearchPlayList(out totalCount, result);
            return new object[] {
                    totalCount,
                    retVal};
        }
        
        /// <summary>
        /// e.Results carries totalCount and the playlists in the two-slot layout built by
        /// OnEndSearchPlayList.
        /// </summary>
        private void OnSearchPlayListCompleted(object state) {
            if ((this.SearchPlayListCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.SearchPlayListCompleted(this, new SearchPlayListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchPlayListAsync(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.SearchPlayListAsync(startIndex1, stopIndex1, targetPlayList, searchStringOpt, poolIdOpt, sortOrder, securityToken, null);
        }
        
        public void SearchPlayListAsync(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginSearchPlayListDelegate == null)) {
                this.onBeginSearchPlayListDelegate = new BeginOperationDelegate(this.OnBeginSearchPlayList);
            }
            if ((this.onEndSearchPlayListDelegate == null)) {
                this.onEndSearchPlayListDelegate = new EndOperationDelegate(this.OnEndSearchPlayList);
            }
            if ((this.onSearchPlayListCompletedDelegate == null)) {
                this.onSearchPlayListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchPlayListCompleted);
            }
            // The order of this array defines the indexes OnBeginSearchPlayList reads, so both
            // must change together.
            base.InvokeAsync(this.onBeginSearchPlayListDelegate, new object[] {
                        startIndex1,
                        stopIndex1,
                        targetPlayList,
                        searchStringOpt,
                        poolIdOpt,
                        sortOrder,
                        securityToken}, this.onEndSearchPlayListDelegate, this.onSearchPlayListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// playListId is an int here, unlike the long ids of the other operations, so its boxed
        /// value must be an int for the unboxing in OnBeginGetSmartPlayList.
        /// </summary>
        public Renmevik.Library.Base.SmartPlayList GetSmartPlayList(int playListId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetSmartPlayList(playListId, securityToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSmartPlayList(int playListId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSmartPlayList(playListId, securityToken, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.SmartPlayList EndGetSmartPlayList(System.IAsyncResult result) {
            return base.Channel.EndGetSmartPlayList(result);
        }

        /// <summary>
        /// (int) unboxing succeeds only when inValues[0] was boxed from an int, which the int
        /// parameter of GetSmartPlayListAsync ensures.
        /// </summary>
        private System.IAsyncResult OnBeginGetSmartPlayList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int playListId = ((int)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetSmartPlayList(playListId, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The SmartPlayList goes at index 0, matching the cast in
        /// GetSmartPlayListCompletedEventArgs.
        /// </summary>
        private object[] OnEndGetSmartPlayList(System.IAsyncResult result) {
            Renmevik.Library.Base.SmartPlayList retVal = this.EndGetSmartPlayList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Without a handler on GetSmartPlayListCompleted, both the playlist and any error are
        /// discarded.
        /// </summary>
        private void OnGetSmartPlayListCompleted(object state) {
            if ((this.GetSmartPlayListCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSmartPlayListCompleted(this, new GetSmartPlayListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSmartPlayListAsync(int playListId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetSmartPlayListAsync(playListId, securityToken, null);
        }
        
        public void GetSmartPlayListAsync(int playListId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetSmartPlayListDelegate == null)) {
                this.onBeginGetSmartPlayListDelegate = new BeginOperationDelegate(this.OnBeginGetSmartPlayList);
            }
            if ((this.onEndGetSmartPlayListDelegate == null)) {
                this.onEndGetSmartPlayListDelegate = new EndOperationDelegate(this.OnEndGetSmartPlayList);
            }
            if ((this.onGetSmartPlayListCompletedDelegate == null)) {
                this.onGetSmartPlayListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSmartPlayListCompleted);
            }
            base.InvokeAsync(this.onBeginGetSmartPlayListDelegate, new object[] {
                        playListId,
                        securityToken}, this.onEndGetSmartPlayListDelegate, this.onGetSmartPlayListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Like SearchPlayList, this operation returns totalCount through an out parameter, so its
        /// async form reports it at results index 0.
        /// </summary>
        public Renmevik.Library.Base.StaticPlaylistItemBasic[] GetPlaylistItemsInfoForPlaylist(out int totalCount, long playlistId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetPlaylistItemsInfoForPlaylist(out totalCount, playlistId, startIndex, endIndex, securityToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPlaylistItemsInfoForPlaylist(long playlistId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPlaylistItemsInfoForPlaylist(playlistId, startIndex, endIndex, securityToken, callback, asyncState);
        }

        /// <summary>
        /// The out totalCount is filled only here, from the completed call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.StaticPlaylistItemBasic[] EndGetPlaylistItemsInfoForPlaylist(out int totalCount, System.IAsyncResult result) {
            return base.Channel.EndGetPlaylistItemsInfoForPlaylist(out totalCount, result);
        }

        /// <summary>
        /// playlistId is unboxed as long at index 0. Boxing an int there would make the cast throw,
        /// which GetPlaylistItemsInfoForPlaylistAsync prevents with its long parameter.
        /// </summary>
        private System.IAsyncResult OnBeginGetPlaylistItemsInfoForPlaylist(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long playlistId = ((long)(inValues[0]));
            int startIndex = ((int)(inValues[1]));
            int endIndex = ((int)(inValues[2]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[3]));
            return this.BeginGetPlaylistItemsInfoForPlaylist(playlistId, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The layout matches OnEndSearchPlayList: totalCount at index 0 and the playlist items at
        /// index 1. The completed event args read those positions.
        /// </summary>
        private object[] OnEndGetPlaylistItemsInfoForPlaylist(System.IAsyncResult result) {
            int totalCount = this.GetDefaultValueForInitialization<int>();
            Renmevik.Library.Base.StaticPlaylistItemBasic[] retVal = this.EndGetPlaylistItemsInfoForPlaylist(out totalCount, result);
            return new object[] {
                    totalCount,
                    retVal};
        }
        
        /// <summary>
        /// Without a handler on GetPlaylistItemsInfoForPlaylistCompleted, both the page of items
        /// and totalCount are dropped.
        /// </summary>
        private void OnGetPlaylistItemsInfoForPlaylistCompleted(object state) {
            if ((this.GetPlaylistItemsInfoForPlaylistCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPlaylistItemsInfoForPlaylistCompleted(this, new GetPlaylistItemsInfoForPlaylistCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPlaylistItemsInfoForPlaylistAsync(long playlistId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetPlaylistItemsInfoForPlaylistAsync(playlistId, startIndex, endIndex, securityToken, null);
        }
        
        /// <summary>
        /// The array order (playlistId, startIndex, endIndex, token) must stay in step with
        /// OnBeginGetPlaylistItemsInfoForPlaylist.
        /// </summary>
        public void GetPlaylistItemsInfoForPlaylistAsync(long playlistId, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetPlaylistItemsInfoForPlaylistDelegate == null)) {
                this.onBeginGetPlaylistItemsInfoForPlaylistDelegate = new BeginOperationDelegate(this.OnBeginGetPlaylistItemsInfoForPlaylist);
            }
            if ((this.onEndGetPlaylistItemsInfoForPlaylistDelegate == null)) {
                this.onEndGetPlaylistItemsInfoForPlaylistDelegate = new EndOperationDelegate(this.OnEndGetPlaylistItemsInfoForPlaylist);
            }
            if ((this.onGetPlaylistItemsInfoForPlaylistCompletedDelegate == null)) {
                this.onGetPlaylistItemsInfoForPlaylistCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPlaylistItemsInfoForPlaylistCompleted);
            }
            base.InvokeAsync(this.onBeginGetPlaylistItemsInfoForPlaylistDelegate, new object[] {
                        playlistId,
                        startIndex,
                        endIndex,
                        securityToken}, this.onEndGetPlaylistItemsInfoForPlaylistDelegate, this.onGetPlaylistItemsInfoForPlaylistCompletedDelegate, userState);
        }
        
        public Renmevik.Library.Base.SegmentBasic[] GetSegmentsInfoList(long[] segmentIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetSegmentsInfoList(segmentIds, securityToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSegmentsInfoList(long[] segmentIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSegmentsInfoList(segmentIds, securityToken, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.SegmentBasic[] EndGetSegmentsInfoList(System.IAsyncResult result) {
            return base.Channel.EndGetSegmentsInfoList(result);
        }

        private System.IAsyncResult OnBeginGetSegmentsInfoList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // A null segmentIds passes through the array cast as null. An empty array is forwarded
            // as it is.
            long[] segmentIds = ((long[])(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetSegmentsInfoList(segmentIds, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The segment array is stored at index 0. GetSegmentsInfoListCompletedEventArgs casts that
        /// slot back to SegmentBasic[].
        /// </summary>
        private object[] OnEndGetSegmentsInfoList(System.IAsyncResult result) {
            Renmevik.Library.Base.SegmentBasic[] retVal = this.EndGetSegmentsInfoList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Handlers run on the context captured when GetSegmentsInfoListAsync was called, not on
        /// the thread that finished the reply.
        /// </summary>
        private void OnGetSegmentsInfoListCompleted(object state) {
            if ((this.GetSegmentsInfoListCompleted != null)) {
                System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSegmentsInfoListCompleted(this, new GetSegmentsInfoListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSegmentsInfoListAsync(long[] segmentIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetSegmentsInfoListAsync(segmentIds, securityToken, null);
        }
        
        /// <summary>
        /// userState is only carried through to e.UserState. It is not sent to the service.
        /// </summary>
        public void GetSegmentsInfoListAsync(long[] segmentIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginGetSegmentsInfoListDelegate == null)) {
                this.onBeginGetSegmentsInfoListDelegate = new BeginOperationDelegate(this.OnBeginGetSegmentsInfoList);
            }
            if ((this.onEndGetSegmentsInfoListDelegate == null)) {
                this.onEndGetSegmentsInfoListDelegate = new EndOperationDelegate(this.OnEndGetSegmentsInfoList);
            }
            if ((this.onGetSegmentsInfoListCompletedDelegate == null)) {
                this.onGetSegmentsInfoListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSegmentsInfoListCompleted);
            }
            base.InvokeAsync(this.onBeginGetSegmentsInfoListDelegate, new object[] {
                        segmentIds,
                        securityToken}, this.onEndGetSegmentsInfoListDelegate, this.onGetSegmentsInfoListCompletedDelegate, userState);
        }
        
        public System.Collections.Generic.Dictionary<long, Renmevik.Library.Base.SceneExtended> GetSceneExtendedInfoList(long[] sceneIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetSceneExtendedInfoList(sceneIds, securityToken);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSceneExtendedInfoList(long[] sceneIds, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSceneExtendedInfoList(sceneIds, securityToken, callback, asyncState);
        }
    }
}
