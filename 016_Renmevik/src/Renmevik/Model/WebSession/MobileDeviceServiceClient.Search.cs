/*
 * Client-side proxy methods that forward filter-list, paged search and search-count calls for
 * channels, collections and segments to the remote service, through the channel held by the WCF
 * ClientBase. Every operation comes in three forms: a blocking call that returns the reply
 * directly, a Begin/End pair in the IAsyncResult pattern, and an event-based Async method. The
 * Async form packs its arguments into an object array. ClientBase.InvokeAsync hands that array to
 * a private OnBegin helper, then gives the IAsyncResult to an OnEnd helper that packs the End
 * results into a new array, and finally posts an OnCompleted helper that raises the matching
 * Completed event. The three delegates behind each Async method are created on first use and kept
 * in fields of the class, so later calls reuse them.
 */
namespace Renmevik.Model.WebSession
{
    using System;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Threading;
    using schema.renmevik.com._2007._10.DCPSpecific;
    using Renmevik.Library.Base;
    
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        /// <summary>
        /// Blocks the calling thread until the service replies and returns the NavigationGroup
        /// array the channel deserializes. A fault or communication error surfaces as an exception
        /// from this call rather than through any event.
        /// </summary>
        public Renmevik.Library.Base.NavigationGroup[] GetFilterList(long channelId, Renmevik.Library.Base.NavigationPath navigationPath, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.GetFilterList(channelId, navigationPath, securityToken);
        }

        /// <summary>
        /// Starts the call and returns at once; the callback, if given, runs when the reply is
        /// ready. The returned IAsyncResult must later be passed to EndGetFilterList on this same
        /// client to get the groups. EditorBrowsable Advanced keeps this pair out of default
        /// IntelliSense listings, leaving the Async event form as the visible choice.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFilterList(long channelId, Renmevik.Library.Base.NavigationPath navigationPath, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFilterList(channelId, navigationPath, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by the matching BeginGetFilterList finishes, then returns
        /// its groups or throws the error the call met.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.NavigationGroup[] EndGetFilterList(System.IAsyncResult result) {
            return base.Channel.EndGetFilterList(result);
        }
        
        /// <summary>
        /// Unpacks the boxed arguments by position, so these indexes must match the order
        /// GetFilterListAsync packs them in: 0 is channelId, 1 the navigation path, 2 the token. A
        /// mismatched index shows up as an InvalidCastException at run time, not as a compile
        /// error.
        /// </summary>
        private System.IAsyncResult OnBeginGetFilterList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            Renmevik.Library.Base.NavigationPath navigationPath = ((Renmevik.Library.Base.NavigationPath)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginGetFilterList(channelId, navigationPath, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single return value in a one-element array. InvokeAsync stores this array as
        /// the Results of the completion state, so index 0 holds the NavigationGroup array.
        /// </summary>
        private object[] OnEndGetFilterList(System.IAsyncResult result) {
            Renmevik.Library.Base.NavigationGroup[] retVal = this.EndGetFilterList(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync posts on the synchronization
        /// context captured when the Async call started, for example a UI thread. If nothing is
        /// subscribed to GetFilterListCompleted, the outcome, including any error, is dropped.
        /// </summary>
        private void OnGetFilterListCompleted(object state) {
            if ((this.GetFilterListCompleted != null)) {
                // The state is the InvokeAsyncCompletedEventArgs built by InvokeAsync. Error,
                // Cancelled and UserState are copied as they come, so subscribers should check
                // Error before reading the result.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFilterListCompleted(this, new GetFilterListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null user state, so the completed event's UserState is null and cannot tell
        /// overlapping calls apart.
        /// </summary>
        public void GetFilterListAsync(long channelId, Renmevik.Library.Base.NavigationPath navigationPath, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.GetFilterListAsync(channelId, navigationPath, securityToken, null);
        }
        
        /// <summary>
        /// Returns before the service replies and reports the outcome only through
        /// GetFilterListCompleted.
        /// </summary>
        public void GetFilterListAsync(long channelId, Renmevik.Library.Base.NavigationPath navigationPath, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            // Each of the three delegates is built once and cached in its field; every later call
            // reuses the same instances.
            if ((this.onBeginGetFilterListDelegate == null)) {
                this.onBeginGetFilterListDelegate = new BeginOperationDelegate(this.OnBeginGetFilterList);
            }
            if ((this.onEndGetFilterListDelegate == null)) {
                this.onEndGetFilterListDelegate = new EndOperationDelegate(this.OnEndGetFilterList);
            }
            if ((this.onGetFilterListCompletedDelegate == null)) {
                this.onGetFilterListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFilterListCompleted);
            }
            // The order of this argument array is the contract that OnBeginGetFilterList reads by
            // index. userState travels untouched and comes back in the completed event args.
            base.InvokeAsync(this.onBeginGetFilterListDelegate, new object[] {
                        channelId,
                        navigationPath,
                        securityToken}, this.onEndGetFilterListDelegate, this.onGetFilterListCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking paged search for matches in a channel; totalCount and the returned page both
        /// come from the same reply. docKind may be null and is sent that way. startIndex and
        /// endIndex are passed through without any check here.
        /// </summary>
        public Renmevik.Library.Base.MatchBasic[] SearchMatchInChannelWithPaging(out int totalCount, long channelId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.SearchMatchInChannelWithPaging(out totalCount, channelId, docKind, searchcontext, startIndex, endIndex, securityToken);
        }

        /// <summary>
        /// totalCount is not a parameter here because an out value exists only once the call ends;
        /// it is returned by EndSearchMatchInChannelWithPaging instead.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchMatchInChannelWithPaging(long channelId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchMatchInChannelWithPaging(channelId, docKind, searchcontext, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the page and sets totalCount from the same reply. It needs the IAsyncResult from
        /// the matching Begin call and blocks if that call has not finished yet.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.MatchBasic[] EndSearchMatchInChannelWithPaging(out int totalCount, System.IAsyncResult result) {
            return base.Channel.EndSearchMatchInChannelWithPaging(out totalCount, result);
        }
        
        /// <summary>
        /// Reads six positional arguments in the order SearchMatchInChannelWithPagingAsync packs
        /// them: channelId, docKind, searchcontext, startIndex, endIndex, token.
        /// </summary>
        private System.IAsyncResult OnBeginSearchMatchInChannelWithPaging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            // A null docKind is boxed as a null reference, and casting null back to Nullable<byte>
            // gives a nullable with no value, so a missing kind survives the trip through object.
            Nullable<byte> docKind = ((Nullable<byte>)(inValues[1]));
            Renmevik.Library.Base.SearchContext searchcontext = ((Renmevik.Library.Base.SearchContext)(inValues[2]));
            int startIndex = ((int)(inValues[3]));
            int endIndex = ((int)(inValues[4]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[5]));
            return this.BeginSearchMatchInChannelWithPaging(channelId, docKind, searchcontext, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// totalCount starts at default(int), which is 0, only to satisfy definite assignment
        /// before the out call overwrites it.
        /// </summary>
        private object[] OnEndSearchMatchInChannelWithPaging(System.IAsyncResult result) {
            int totalCount = base.GetDefaultValueForInitialization<int>();
            Renmevik.Library.Base.MatchBasic[] retVal = this.EndSearchMatchInChannelWithPaging(out totalCount, result);
            // Results holds two items: index 0 is the total count and index 1 is the page of
            // matches, and any reader of the completed event's Results relies on that order. For
            // example, a reply with 42 total hits and a 10-item page gives Results {42,
            // MatchBasic[10]}.
            return new object[] {
                    totalCount,
                    retVal};
        }
        
        /// <summary>
        /// Wraps the raw results in the event args for this operation and raises
        /// SearchMatchInChannelWithPagingCompleted on the captured context. Nothing happens when no
        /// handler is attached.
        /// </summary>
        private void OnSearchMatchInChannelWithPagingCompleted(object state) {
            if ((this.SearchMatchInChannelWithPagingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SearchMatchInChannelWithPagingCompleted(this, new SearchMatchInChannelWithPagingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void SearchMatchInChannelWithPagingAsync(long channelId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.SearchMatchInChannelWithPagingAsync(channelId, docKind, searchcontext, startIndex, endIndex, securityToken, null);
        }
        
        /// <summary>
        /// Creates the three delegates on first use, then queues the call through InvokeAsync; the
        /// result arrives only through the completed event.
        /// </summary>
        public void SearchMatchInChannelWithPagingAsync(long channelId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginSearchMatchInChannelWithPagingDelegate == null)) {
                this.onBeginSearchMatchInChannelWithPagingDelegate = new BeginOperationDelegate(this.OnBeginSearchMatchInChannelWithPaging);
            }
            if ((this.onEndSearchMatchInChannelWithPagingDelegate == null)) {
                this.onEndSearchMatchInChannelWithPagingDelegate = new EndOperationDelegate(this.OnEndSearchMatchInChannelWithPaging);
            }
            if ((this.onSearchMatchInChannelWithPagingCompletedDelegate == null)) {
                this.onSearchMatchInChannelWithPagingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchMatchInChannelWithPagingCompleted);
            }
            // The array order must stay in step with the indexes in
            // OnBeginSearchMatchInChannelWithPaging. startIndex and endIndex are both int and sit
            // next to each other, so swapping them here would not throw: it would quietly send a
            // reversed range.
            base.InvokeAsync(this.onBeginSearchMatchInChannelWithPagingDelegate, new object[] {
                        channelId,
                        docKind,
                        searchcontext,
                        startIndex,
                        endIndex,
                        securityToken}, this.onEndSearchMatchInChannelWithPagingDelegate, this.onSearchMatchInChannelWithPagingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Same shape as the channel search but scoped by collectionId. totalCount and the returned
        /// page come from one reply, and no range check happens on this side.
        /// </summary>
        public Renmevik.Library.Base.MatchBasic[] SearchMatchInCollectionWithPaging(out int totalCount, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.SearchMatchInCollectionWithPaging(out totalCount, collectionId, docKind, searchcontext, startIndex, endIndex, securityToken);
        }
        
        /// <summary>
        /// Begin half of the collection search; pass the returned IAsyncResult to
        /// EndSearchMatchInCollectionWithPaging to get the page and the count.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchMatchInCollectionWithPaging(long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchMatchInCollectionWithPaging(collectionId, docKind, searchcontext, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and yields both outputs. Calling it before the call completes blocks the
        /// caller.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.MatchBasic[] EndSearchMatchInCollectionWithPaging(out int totalCount, System.IAsyncResult result) {
            return base.Channel.EndSearchMatchInCollectionWithPaging(out totalCount, result);
        }
        
        /// <summary>
        /// Index 0 here is collectionId, not a channel id; the other five follow the same order as
        /// the channel search.
        /// </summary>
        private System.IAsyncResult OnBeginSearchMatchInCollectionWithPaging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            Nullable<byte> docKind = ((Nullable<byte>)(inValues[1]));
            Renmevik.Library.Base.SearchContext searchcontext = ((Renmevik.Library.Base.SearchContext)(inValues[2]));
            int startIndex = ((int)(inValues[3]));
            int endIndex = ((int)(inValues[4]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[5]));
            return this.BeginSearchMatchInCollectionWithPaging(collectionId, docKind, searchcontext, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Sets the out target to 0 only so it is assigned, then packs {totalCount, page} in that
        /// order for the completed event.
        /// </summary>
        private object[] OnEndSearchMatchInCollectionWithPaging(System.IAsyncResult result) {
            int totalCount = base.GetDefaultValueForInitialization<int>();
            Renmevik.Library.Base.MatchBasic[] retVal = this.EndSearchMatchInCollectionWithPaging(out totalCount, result);
            return new object[] {
                    totalCount,
                    retVal};
        }
        
        /// <summary>
        /// Raises SearchMatchInCollectionWithPagingCompleted with the packed results, or drops them
        /// when nobody has subscribed.
        /// </summary>
        private void OnSearchMatchInCollectionWithPagingCompleted(object state) {
            if ((this.SearchMatchInCollectionWithPagingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SearchMatchInCollectionWithPagingCompleted(this, new SearchMatchInCollectionWithPagingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state, so the completed event cannot be matched to this
        /// particular call.
        /// </summary>
        public void SearchMatchInCollectionWithPagingAsync(long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.SearchMatchInCollectionWithPagingAsync(collectionId, docKind, searchcontext, startIndex, endIndex, securityToken, null);
        }
        
        /// <summary>
        /// Caches the begin, end and completion delegates on first use, then hands the boxed
        /// arguments to InvokeAsync and returns at once.
        /// </summary>
        public void SearchMatchInCollectionWithPagingAsync(long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginSearchMatchInCollectionWithPagingDelegate == null)) {
                this.onBeginSearchMatchInCollectionWithPagingDelegate = new BeginOperationDelegate(this.OnBeginSearchMatchInCollectionWithPaging);
            }
            if ((this.onEndSearchMatchInCollectionWithPagingDelegate == null)) {
                this.onEndSearchMatchInCollectionWithPagingDelegate = new EndOperationDelegate(this.OnEndSearchMatchInCollectionWithPaging);
            }
            if ((this.onSearchMatchInCollectionWithPagingCompletedDelegate == null)) {
                this.onSearchMatchInCollectionWithPagingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchMatchInCollectionWithPagingCompleted);
            }
            // userState comes back unchanged in the completed event args, which lets callers match
            // replies to overlapping requests.
            base.InvokeAsync(this.onBeginSearchMatchInCollectionWithPagingDelegate, new object[] {
                        collectionId,
                        docKind,
                        searchcontext,
                        startIndex,
                        endIndex,
                        securityToken}, this.onEndSearchMatchInCollectionWithPagingDelegate, this.onSearchMatchInCollectionWithPagingCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns only the number of matches for the search context in the channel. It takes no
        /// page range and no docKind, and it blocks until the reply arrives.
        /// </summary>
        public int CountSearchMatchInChannel(long channelId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.CountSearchMatchInChannel(channelId, searchcontext, securityToken);
        }
        
        /// <summary>
        /// Starts the count call; the IAsyncResult must go to EndCountSearchMatchInChannel to read
        /// the number.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCountSearchMatchInChannel(long channelId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCountSearchMatchInChannel(channelId, searchcontext, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the matching Begin call finishes and returns the count, or throws the
        /// call's error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int EndCountSearchMatchInChannel(System.IAsyncResult result) {
            return base.Channel.EndCountSearchMatchInChannel(result);
        }
        
        /// <summary>
        /// Three positional arguments: 0 channelId, 1 searchcontext, 2 token, matching the array
        /// built in CountSearchMatchInChannelAsync.
        /// </summary>
        private System.IAsyncResult OnBeginCountSearchMatchInChannel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            Renmevik.Library.Base.SearchContext searchcontext = ((Renmevik.Library.Base.SearchContext)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginCountSearchMatchInChannel(channelId, searchcontext, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// The int result is boxed into a one-element array, so a reader of Results finds the count
        /// at index 0.
        /// </summary>
        private object[] OnEndCountSearchMatchInChannel(System.IAsyncResult result) {
            int retVal = this.EndCountSearchMatchInChannel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CountSearchMatchInChannelCompleted with the boxed count and any error; with no
        /// subscriber, the result is lost.
        /// </summary>
        private void OnCountSearchMatchInChannelCompleted(object state) {
            if ((this.CountSearchMatchInChannelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CountSearchMatchInChannelCompleted(this, new CountSearchMatchInChannelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void CountSearchMatchInChannelAsync(long channelId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CountSearchMatchInChannelAsync(channelId, searchcontext, securityToken, null);
        }
        
        /// <summary>
        /// Returns before the reply; the count reaches callers only through
        /// CountSearchMatchInChannelCompleted.
        /// </summary>
        public void CountSearchMatchInChannelAsync(long channelId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCountSearchMatchInChannelDelegate == null)) {
                this.onBeginCountSearchMatchInChannelDelegate = new BeginOperationDelegate(this.OnBeginCountSearchMatchInChannel);
            }
            if ((this.onEndCountSearchMatchInChannelDelegate == null)) {
                this.onEndCountSearchMatchInChannelDelegate = new EndOperationDelegate(this.OnEndCountSearchMatchInChannel);
            }
            if ((this.onCountSearchMatchInChannelCompletedDelegate == null)) {
                this.onCountSearchMatchInChannelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountSearchMatchInChannelCompleted);
            }
            // The argument order must match the indexes in OnBeginCountSearchMatchInChannel.
            base.InvokeAsync(this.onBeginCountSearchMatchInChannelDelegate, new object[] {
                        channelId,
                        searchcontext,
                        securityToken}, this.onEndCountSearchMatchInChannelDelegate, this.onCountSearchMatchInChannelCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking count of matches in a collection; it mirrors the channel count with
        /// collectionId in place of channelId.
        /// </summary>
        public int CountSearchMatchInCollection(long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.CountSearchMatchInCollection(collectionId, searchcontext, securityToken);
        }
        
        /// <summary>
        /// Begin half of the collection count; pair it with EndCountSearchMatchInCollection.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCountSearchMatchInCollection(long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCountSearchMatchInCollection(collectionId, searchcontext, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the count from the finished call, blocking first if it is still running.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int EndCountSearchMatchInCollection(System.IAsyncResult result) {
            return base.Channel.EndCountSearchMatchInCollection(result);
        }
        
        /// <summary>
        /// Index 0 is collectionId, then searchcontext and token, in the order
        /// CountSearchMatchInCollectionAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginCountSearchMatchInCollection(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long collectionId = ((long)(inValues[0]));
            Renmevik.Library.Base.SearchContext searchcontext = ((Renmevik.Library.Base.SearchContext)(inValues[1]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
            return this.BeginCountSearchMatchInCollection(collectionId, searchcontext, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the count at index 0 of Results for the completed event.
        /// </summary>
        private object[] OnEndCountSearchMatchInCollection(System.IAsyncResult result) {
            int retVal = this.EndCountSearchMatchInCollection(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CountSearchMatchInCollectionCompleted on the captured context, or does nothing if
        /// no handler is attached.
        /// </summary>
        private void OnCountSearchMatchInCollectionCompleted(object state) {
            if ((this.CountSearchMatchInCollectionCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CountSearchMatchInCollectionCompleted(this, new CountSearchMatchInCollectionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void CountSearchMatchInCollectionAsync(long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CountSearchMatchInCollectionAsync(collectionId, searchcontext, securityToken, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use and queues the call; the outcome arrives only
        /// through the event.
        /// </summary>
        public void CountSearchMatchInCollectionAsync(long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCountSearchMatchInCollectionDelegate == null)) {
                this.onBeginCountSearchMatchInCollectionDelegate = new BeginOperationDelegate(this.OnBeginCountSearchMatchInCollection);
            }
            if ((this.onEndCountSearchMatchInCollectionDelegate == null)) {
                this.onEndCountSearchMatchInCollectionDelegate = new EndOperationDelegate(this.OnEndCountSearchMatchInCollection);
            }
            if ((this.onCountSearchMatchInCollectionCompletedDelegate == null)) {
                this.onCountSearchMatchInCollectionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountSearchMatchInCollectionCompleted);
            }
            // Keep this order in step with OnBeginCountSearchMatchInCollection, which unboxes by
            // position.
            base.InvokeAsync(this.onBeginCountSearchMatchInCollectionDelegate, new object[] {
                        collectionId,
                        searchcontext,
                        securityToken}, this.onEndCountSearchMatchInCollectionDelegate, this.onCountSearchMatchInCollectionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking segment count that takes both a channelId and a collectionId along with the
        /// search context, and returns a single int.
        /// </summary>
        public int CountSearchSegmentInChannel(long channelId, long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.CountSearchSegmentInChannel(channelId, collectionId, searchcontext, securityToken);
        }
        
        /// <summary>
        /// Starts the segment count; the returned IAsyncResult must go to
        /// EndCountSearchSegmentInChannel.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCountSearchSegmentInChannel(long channelId, long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCountSearchSegmentInChannel(channelId, collectionId, searchcontext, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the segment count from the finished call, or throws its error.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public int EndCountSearchSegmentInChannel(System.IAsyncResult result) {
            return base.Channel.EndCountSearchSegmentInChannel(result);
        }
        
        /// <summary>
        /// Reads four positional arguments: 0 channelId and 1 collectionId, both long, so swapping
        /// them would compile and run but query the wrong scope; then 2 searchcontext and 3 token.
        /// </summary>
        private System.IAsyncResult OnBeginCountSearchSegmentInChannel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            long collectionId = ((long)(inValues[1]));
            Renmevik.Library.Base.SearchContext searchcontext = ((Renmevik.Library.Base.SearchContext)(inValues[2]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[3]));
            return this.BeginCountSearchSegmentInChannel(channelId, collectionId, searchcontext, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Boxes the count into a one-element Results array for the completed event.
        /// </summary>
        private object[] OnEndCountSearchSegmentInChannel(System.IAsyncResult result) {
            int retVal = this.EndCountSearchSegmentInChannel(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CountSearchSegmentInChannelCompleted with the boxed count, error, cancel flag and
        /// user state.
        /// </summary>
        private void OnCountSearchSegmentInChannelCompleted(object state) {
            if ((this.CountSearchSegmentInChannelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CountSearchSegmentInChannelCompleted(this, new CountSearchSegmentInChannelCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void CountSearchSegmentInChannelAsync(long channelId, long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.CountSearchSegmentInChannelAsync(channelId, collectionId, searchcontext, securityToken, null);
        }
        
        /// <summary>
        /// Creates the delegates on first use, then passes the four arguments to InvokeAsync and
        /// returns before the reply.
        /// </summary>
        public void CountSearchSegmentInChannelAsync(long channelId, long collectionId, Renmevik.Library.Base.SearchContext searchcontext, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginCountSearchSegmentInChannelDelegate == null)) {
                this.onBeginCountSearchSegmentInChannelDelegate = new BeginOperationDelegate(this.OnBeginCountSearchSegmentInChannel);
            }
            if ((this.onEndCountSearchSegmentInChannelDelegate == null)) {
                this.onEndCountSearchSegmentInChannelDelegate = new EndOperationDelegate(this.OnEndCountSearchSegmentInChannel);
            }
            if ((this.onCountSearchSegmentInChannelCompletedDelegate == null)) {
                this.onCountSearchSegmentInChannelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountSearchSegmentInChannelCompleted);
            }
            // channelId must come before collectionId here, because the OnBegin helper reads them
            // at indexes 0 and 1.
            base.InvokeAsync(this.onBeginCountSearchSegmentInChannelDelegate, new object[] {
                        channelId,
                        collectionId,
                        searchcontext,
                        securityToken}, this.onEndCountSearchSegmentInChannelDelegate, this.onCountSearchSegmentInChannelCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking paged segment search scoped by both channelId and collectionId; it returns
        /// SegmentSearchInfo items and sets totalCount from the same reply. docKind may be null.
        /// </summary>
        public Renmevik.Library.Base.SegmentSearchInfo[] SearchSegmentInChannelWithPaging(out int totalCount, long channelId, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            return base.Channel.SearchSegmentInChannelWithPaging(out totalCount, channelId, collectionId, docKind, searchcontext, startIndex, endIndex, securityToken);
        }
        
        /// <summary>
        /// Begin half of the segment search; totalCount comes back only from
        /// EndSearchSegmentInChannelWithPaging.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSearchSegmentInChannelWithPaging(long channelId, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchSegmentInChannelWithPaging(channelId, collectionId, docKind, searchcontext, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the page and sets totalCount; it needs the IAsyncResult from the matching Begin
        /// call.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.SegmentSearchInfo[] EndSearchSegmentInChannelWithPaging(out int totalCount, System.IAsyncResult result) {
            return base.Channel.EndSearchSegmentInChannelWithPaging(out totalCount, result);
        }
        
        /// <summary>
        /// Seven positional arguments, the longest list in this class: 0 channelId, 1 collectionId,
        /// 2 docKind, 3 searchcontext, 4 startIndex, 5 endIndex, 6 token.
        /// </summary>
        private System.IAsyncResult OnBeginSearchSegmentInChannelWithPaging(object[] inValues, System.AsyncCallback callback, object asyncState) {
            long channelId = ((long)(inValues[0]));
            long collectionId = ((long)(inValues[1]));
            Nullable<byte> docKind = ((Nullable<byte>)(inValues[2]));
            Renmevik.Library.Base.SearchContext searchcontext = ((Renmevik.Library.Base.SearchContext)(inValues[3]));
            int startIndex = ((int)(inValues[4]));
            int endIndex = ((int)(inValues[5]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[6]));
            return this.BeginSearchSegmentInChannelWithPaging(channelId, collectionId, docKind, searchcontext, startIndex, endIndex, securityToken, callback, asyncState);
        }
        
        /// <summary>
        /// totalCount starts at 0 only for definite assignment; the End call then supplies the real
        /// value.
        /// </summary>
        private object[] OnEndSearchSegmentInChannelWithPaging(System.IAsyncResult result) {
            int totalCount = base.GetDefaultValueForInitialization<int>();
            Renmevik.Library.Base.SegmentSearchInfo[] retVal = this.EndSearchSegmentInChannelWithPaging(out totalCount, result);
            // Packs {totalCount, page} in that order, the same layout as the match searches, so a
            // reader of Results takes the count from index 0 and the SegmentSearchInfo array from
            // index 1.
            return new object[] {
                    totalCount,
                    retVal};
        }
        
        /// <summary>
        /// Raises SearchSegmentInChannelWithPagingCompleted with the packed results on the captured
        /// context, or drops them when no handler is attached.
        /// </summary>
        private void OnSearchSegmentInChannelWithPagingCompleted(object state) {
            if ((this.SearchSegmentInChannelWithPagingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SearchSegmentInChannelWithPagingCompleted(this, new SearchSegmentInChannelWithPagingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void SearchSegmentInChannelWithPagingAsync(long channelId, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
            this.SearchSegmentInChannelWithPagingAsync(channelId, collectionId, docKind, searchcontext, startIndex, endIndex, securityToken, null);
        }
        
        /// <summary>
        /// Caches the three delegates on first use, then queues the call; the page and count arrive
        /// only through the completed event.
        /// </summary>
        public void SearchSegmentInChannelWithPagingAsync(long channelId, long collectionId, System.Nullable<byte> docKind, Renmevik.Library.Base.SearchContext searchcontext, int startIndex, int endIndex, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
            if ((this.onBeginSearchSegmentInChannelWithPagingDelegate == null)) {
                this.onBeginSearchSegmentInChannelWithPagingDelegate = new BeginOperationDelegate(this.OnBeginSearchSegmentInChannelWithPaging);
            }
            if ((this.onEndSearchSegmentInChannelWithPagingDelegate == null)) {
                this.onEndSearchSegmentInChannelWithPagingDelegate = new EndOperationDelegate(this.OnEndSearchSegmentInChannelWithPaging);
            }
            if ((this.onSearchSegmentInChannelWithPagingCompletedDelegate == null)) {
                this.onSearchSegmentInChannelWithPagingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchSegmentInChannelWithPagingCompleted);
            }
            // This seven-item order is what OnBeginSearchSegmentInChannelWithPaging unboxes by
            // index, and userState is handed back unchanged in the completed event args.
            base.InvokeAsync(this.onBeginSearchSegmentInChannelWithPagingDelegate, new object[] {
                        channelId,
                        collectionId,
                        docKind,
                        searchcontext,
                        startIndex,
                        endIndex,
                        securityToken}, this.onEndSearchSegmentInChannelWithPagingDelegate, this.onSearchSegmentInChannelWithPagingCompletedDelegate, userState);
        }
    }
}
