using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using Renmevik.Library.Base;

namespace Renmevik.Model.WebSession
{
	/// <summary>
	/// This class manages Webservice queries. The query are fait by the WCF webservice and it is possible to query asynchronously not to 
	/// block the user interface.  
	/// </summary>
	public partial class WebServiceClient : IWebServiceClientReadAccess, IWebServiceClientWriteAccess, IWebServiceClientPlaylistReadAccess, IWebServiceClientManageContent, IWebServiceClientUpload, IWebServiceClientAccount, IWebServiceClientActivation
	{
		#region IWebServiceClientReadAccess implementation

		/// <summary>
		/// Synchronous version of <see cref="GetCollectionInfoAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>Collection information.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested collection doesn't exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public CollectionBasic GetCollectionInfo(long channelId, long collectionId, string securityToken)
		{
			// Each synchronous call opens its own adapter and sends the given token as it is. This
			// path does not retry or refresh the token, so server faults reach the caller
			// directly.
			var adapter = CreateAdapter();
			return adapter.GetCollectionInfo(channelId, collectionId, securityToken);
		}

		/// <summary>
		/// Queries the basic informations of a collection. This call is performed asynchronously, use the GetCollectionInfoCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetCollectionInfo"/>
		public void GetCollectionInfoAsync(long channelId, long collectionId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<CollectionBasic> queryRetry = null;
			// Declaring queryRetry first and assigning it on the next statement lets the lambda
			// capture the variable itself. The lambda is only invoked later from Try, so by then
			// queryRetry refers to the constructed instance. Because GetSecurityToken is read
			// inside the lambda on every attempt, a retry sends whatever token QueryRetry holds at
			// that moment, not the token this method received.
			queryRetry = new QueryRetry<CollectionBasic>(securityToken, () => adapter.GetCollectionInfoAsync(channelId, collectionId, queryRetry.GetSecurityToken()), GetCollectionInfoCompleted);
			// The completion handler goes on the adapter created above, which only this query
			// uses. Other calls have their own adapter, so their completions never reach this
			// QueryRetry. It must be attached before Try starts the first attempt, or a fast reply
			// could be missed.
			adapter.GetCollectionInfoCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetCollectionInfoAsync";
			// Try is the last step because the lambda, the completion handler and Name must all be
			// in place before the first request is sent.
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetCollectionInfo is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<CollectionBasic>> GetCollectionInfoCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetCollectionSeatedMemberListAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>Users having access to the collection.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested collection doesn't exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public DCPSecurity.Base.UserInfo[ ] GetCollectionSeatedMemberList(long channelId, long collectionId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetCollectionSeatedMemberList(channelId, collectionId, securityToken);
		}

		/// <summary>
		/// Queries the list of users that have access to the collection. This call is performed asynchronously, use the GetCollectionSeatedMemberListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetCollectionSeatedMemberList"/>
		public void GetCollectionSeatedMemberListAsync(long channelId, long collectionId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<DCPSecurity.Base.UserInfo[]> queryRetry = null;
			// Same pattern as GetCollectionInfoAsync: the lambda reads queryRetry and its current
			// token on each attempt, and the event's handler list is taken as it stands at this
			// call.
			queryRetry = new QueryRetry<DCPSecurity.Base.UserInfo[]>(securityToken, () => adapter.GetCollectionSeatedMemberListAsync(channelId, collectionId, queryRetry.GetSecurityToken()), GetCollectionSeatedMemberListCompleted);
			// Attached to this query's own adapter and before Try, so the reply can be neither
			// missed nor mixed up with another query's reply.
			adapter.GetCollectionSeatedMemberListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetCollectionSeatedMemberList";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetCollectionSeatedMemberList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<DCPSecurity.Base.UserInfo[ ]>> GetCollectionSeatedMemberListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetFilterListAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="navigationPath">Navigation path which will be used to filter the results.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="documentIsTarget">True if the tree definition is the unique target document.</param>
		/// <returns>Filtering keyword lists part based on the input navigation path used to filter the query result.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested collection or a navigation group does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public Library.Web.FilteringKeywordLists GetFilterList(long channelId, long collectionId, NavigationPath navigationPath, string securityToken, bool documentIsTarget)
		{
			var adapter = CreateAdapter();
			return adapter.GetFilterList(channelId, collectionId, navigationPath, securityToken, documentIsTarget);
		}

		/// <summary>
		/// Queries the list of filters used to refine the results of a search. This call is performed asynchronously, use the GetFilterListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="navigationPath">Navigation path.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="documentIsTarget">True if the current tree definition is the target or if the tree definition given in parameters of the method has to be added to the target definition.</param>
		/// <seealso cref="GetFilterList"/>
		public void GetFilterListAsync(long channelId, long collectionId, NavigationPath navigationPath, string securityToken, bool documentIsTarget)
		{
			var adapter = CreateAdapter();
			QueryRetry<Library.Web.FilteringKeywordLists> queryRetry = null;
			// navigationPath and documentIsTarget are captured by the lambda, so every retry sends
			// the same values. Only the token can change between attempts.
			queryRetry = new QueryRetry<Library.Web.FilteringKeywordLists>(securityToken, () => adapter.GetFilterListAsync(channelId, collectionId, navigationPath, queryRetry.GetSecurityToken(), documentIsTarget), GetFilterListCompleted);
			adapter.GetFilterListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetFilterList";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetFilterList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<Library.Web.FilteringKeywordLists>> GetFilterListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetHighQualityVideoFileCountAsync"/>
		/// </summary>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>Total number of video files for this match.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested match or collection does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public int GetHighQualityVideoFileCount(long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetHighQualityVideoFileCount(collectionId, matchId, securityToken);
		}

		/// <summary>
		/// Queries the total number of video files for the given match. This call  is performed asynchronously, use the GetHighQualityVideoFileCountCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetHighQualityVideoFileCount"/>
		public void GetHighQualityVideoFileCountAsync(long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<int> queryRetry = null;
			// The result type is int, so the completion args carry a value type. No result arrives
			// as null here; callers must check the error or cancellation state of the args
			// instead.
			queryRetry = new QueryRetry<int>(securityToken, () => adapter.GetHighQualityVideoFileCountAsync(collectionId, matchId, queryRetry.GetSecurityToken()), GetHighQualityVideoFileCountCompleted);
			adapter.GetHighQualityVideoFileCountCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetHighQualityVideoFileCount";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetHighQualityVideoFileCount is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<int>> GetHighQualityVideoFileCountCompleted;
		/// <summary>
		/// Synchronous version of <see cref="GetHighQualityVideoFileListAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>List of video files (first elements, the maximun is dependent on the server configuration) for the match identified by the given match id.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested match or collection does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public Library.Base.DownloadFileInfo[ ] GetHighQualityVideoFileList(long channelId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetHighQualityVideoFileList(channelId, collectionId, matchId, securityToken);
		}

		/// <summary>
		/// Queries the list of video files that have been recorded for the match identified by the given match id. This call is performed asynchronously, use the GetHighQualityVideoFileListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetHighQualityVideoFileList"/>
		public void GetHighQualityVideoFileListAsync(long channelId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<Library.Base.DownloadFileInfo[]> queryRetry = null;
			queryRetry = new QueryRetry<Library.Base.DownloadFileInfo[]>(securityToken, () => adapter.GetHighQualityVideoFileListAsync(channelId, collectionId, matchId, queryRetry.GetSecurityToken()), GetHighQualityVideoFileListCompleted);
			adapter.GetHighQualityVideoFileListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetHighQualityVideoFileList";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetHighQualityVideoFileList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<Library.Base.DownloadFileInfo[ ]>> GetHighQualityVideoFileListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetManageableChannelListAsync"/>
		/// </summary>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>List of manageable channels.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		/// <seealso cref="DCPSecurity.RightBitmask(DCPSecurity.Right)"/>
		/// <seealso cref="DCPSecurity.SecurityTokenList"/>
		public ChannelBasic[ ] GetManageableChannelList(string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetManageableChannelList(securityToken);
		}

		/// <summary>
		/// Queries the list of manageable channels. This call is performed asynchronously, use the GetManageableChannelListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="DCPSecurity.RightBitmask(DCPSecurity.Right)"/>
		/// <seealso cref="DCPSecurity.SecurityTokenList"/>
		/// <seealso cref="GetManageableChannelList"/>
		public void GetManageableChannelListAsync(string securityToken)
		{
			// Delegates with a null userState, so the completion handler sees no caller state for
			// this query.
			GetManageableChannelListAsync(securityToken, null);
		}

		/// <summary>
		/// Queries the list of manageable channels. This call is performed asynchronously, use the GetManageableChannelListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="userState">Opaque object passed down to result event handler.</param>
		/// <seealso cref="DCPSecurity.RightBitmask(DCPSecurity.Right)"/>
		/// <seealso cref="DCPSecurity.SecurityTokenList"/>
		/// <seealso cref="GetManageableChannelList"/>
		public void GetManageableChannelListAsync(string securityToken, object userState)
		{
			var adapter = CreateAdapter();
			QueryRetry<ChannelBasic[ ]> queryRetry = null;
			// userState is captured with the other arguments and passed on every attempt, so a
			// retried query reports the same state object to the handler.
			queryRetry = new QueryRetry<ChannelBasic[ ]>(securityToken, () => adapter.GetManageableChannelListAsync(queryRetry.GetSecurityToken(), userState), GetManageableChannelListCompleted);
			// Attached before Try on this query's own adapter, as in the other asynchronous
			// queries.
			adapter.GetManageableChannelListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetManageableChannelList";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetManageableChannelList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<ChannelBasic[ ]>> GetManageableChannelListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetManageableCollectionListAsync(long, string)"/>
		/// </summary>
		/// <param name="channelId">Channel id whose collections are queried.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>List of collections in the given channel that the user can manage.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		/// <seealso cref="DCPSecurity.RightBitmask(DCPSecurity.Right)"/>
		/// <seealso cref="DCPSecurity.SecurityTokenList"/>
		public CollectionBasic[ ] GetManageableCollectionList(long channelId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetManageableCollectionList(channelId, securityToken);
		}

		/// <summary>
		/// Queries the list of collections that the user can manage in the given channel. This call is performed asynchronously, use the GetManageableCollectionListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id whose collections are queried.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="DCPSecurity.RightBitmask(DCPSecurity.Right)"/>
		/// <seealso cref="DCPSecurity.SecurityTokenList"/>
		/// <seealso cref="GetManageableCollectionList(long, string)"/>
		public void GetManageableCollectionListAsync(long channelId, string securityToken)
		{
			// Delegates with a null userState; the completion event is the same as for the
			// overload that takes a state object.
			GetManageableCollectionListAsync(channelId, securityToken, null);
		}

		/// <summary>
		/// Queries the list of collections of a channel that the user can manage. This call is performed asynchronously, use the GetManageableCollectionListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id whose collections are queried.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="userState">Opaque object passed down to result event handler.</param>
		/// <seealso cref="DCPSecurity.RightBitmask(DCPSecurity.Right)"/>
		/// <seealso cref="DCPSecurity.SecurityTokenList"/>
		/// <seealso cref="GetManageableCollectionList(long, string)"/>
		public void GetManageableCollectionListAsync(long channelId, string securityToken, object userState)
		{
			var adapter = CreateAdapter();
			QueryRetry<CollectionBasic[ ]> queryRetry = null;
			// channelId and userState are captured and resent unchanged on each retry; only the
			// token is read again through queryRetry.
			queryRetry = new QueryRetry<CollectionBasic[ ]>(securityToken, () => adapter.GetManageableCollectionListAsync(channelId, queryRetry.GetSecurityToken(), userState), GetManageableCollectionListCompleted);
			adapter.GetManageableCollectionListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetManageableCollectionList";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetManageableCollectionList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<CollectionBasic[ ]>> GetManageableCollectionListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetMatchExtendedInfoAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>Match information completed with extended information (such as video files informations, match indexation status).</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested match or collection does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public MatchExtended GetMatchExtendedInfo(long channelId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetMatchExtendedInfo(channelId, collectionId, matchId, securityToken);
		}

		/// <summary>
		/// Queries extended information for the specified match. This call is performed asynchronously, use the GetMatchExtendedInfoCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetMatchExtendedInfo"/>
		public void GetMatchExtendedInfoAsync(long channelId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<MatchExtended> queryRetry = null;
			queryRetry = new QueryRetry<MatchExtended>(securityToken, () => adapter.GetMatchExtendedInfoAsync(channelId, collectionId, matchId, queryRetry.GetSecurityToken()), GetMatchExtendedInfoCompleted);
			adapter.GetMatchExtendedInfoCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetMatchExtendedInfoAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetMatchExtendedInfo is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<MatchExtended>> GetMatchExtendedInfoCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetMatchInfoAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>Match information. The lack of search document information indicates that no document was indexed the document kind asked.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested match or collection does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public MatchBasic GetMatchInfo(long channelId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetMatchInfo(channelId, collectionId, matchId, securityToken);
		}

		/// <summary>
		/// Queries basic informations for the specified match.  This call is performed asynchronously, use the GetMatchInfoCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetMatchInfo"/>
		public void GetMatchInfoAsync(long channelId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<MatchBasic> queryRetry = null;
			queryRetry = new QueryRetry<MatchBasic>(securityToken, () => adapter.GetMatchInfoAsync(channelId, collectionId, matchId, queryRetry.GetSecurityToken()), GetMatchInfoCompleted);
			adapter.GetMatchInfoCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetMatchInfoAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetMatchInfo is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<MatchBasic>> GetMatchInfoCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetMatchInfoCountAsync(long, long, SearchContext, string)"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="searchcontext">Search context (free text and navigation path). Can be null.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>Match count for the input search context.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested collection or a navigation group does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public long GetMatchInfoCount(long channelId, long collectionId, SearchContext searchcontext, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetMatchInfoCount(channelId, collectionId, searchcontext, securityToken);
		}

		/// <summary>
		/// Queries the number of matches returned by a search request. This call is performed asynchronously, use the GetMatchInfoCountCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="searchcontext">Search context (free text and navigation path). Can be null.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetMatchInfoCount"/>
		public void GetMatchInfoCountAsync(long channelId, long collectionId, SearchContext searchcontext, string securityToken)
		{
			// Delegates with a null userState. searchcontext may be null and is passed on as it
			// is.
			GetMatchInfoCountAsync(channelId, collectionId, searchcontext, securityToken, null);
		}

		/// <summary>
		/// Queries the number of matches returned by a search request. This call is performed asynchronously, use the GetMatchInfoCountCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="searchcontext">Search context (free text and navigation path). Can be null.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="userState">Opaque object passed down to result event handler.</param>
		/// <seealso cref="GetMatchInfoCount"/>
		public void GetMatchInfoCountAsync(long channelId, long collectionId, SearchContext searchcontext, string securityToken, object userState)
		{
			var adapter = CreateAdapter();
			QueryRetry<long> queryRetry = null;
			// The count is a long, so the completion args always hold a number. A failed or
			// cancelled query must be told apart by the args' error state, not by the value.
			queryRetry = new QueryRetry<long>(securityToken, () => adapter.GetMatchInfoCountAsync(channelId, collectionId, searchcontext, queryRetry.GetSecurityToken(), userState), GetMatchInfoCountCompleted);
			adapter.GetMatchInfoCountCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetMatchInfoCountAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetMatchInfoCount is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<long>> GetMatchInfoCountCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetMatchInfoListAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="searchcontext">Search context (free text and navigation path). Can be null.</param>
		/// <param name="startIndex">Zero based index at which entries should begin.</param>
		/// <param name="endIndex">Zero based end index of the requested list (which is the last acceptable index value + 1).</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>List of matches returned by the search request.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">- If the requested collection or a navigation group does not exist.
		/// - If the endIndex value is less than the requested startIndex value.
		/// - If the endIndex value is greater than the requested startIndex value + 1000.
		/// </exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public MatchBasic[ ] GetMatchInfoList(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetMatchInfoList(channelId, collectionId, searchcontext, startIndex, endIndex, securityToken);
		}

		/// <summary>
		/// Queries the list of matches returned by a search request. This call is performed asynchronously, use the GetMatchInfoListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="searchcontext">Search context (free text and navigation path). Can be null.</param>
		/// <param name="startIndex">Zero based index at which entries should begin.</param>
		/// <param name="endIndex">Zero based end index of the requested list (which is the last acceptable index value + 1).</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="documentKind">Search document kind. Usefull only if a free text search has been requested: the result will refer to the given document, if it exists.  In no free text search only the basic document, is used and this parameter is ignored.</param>
		/// <seealso cref="GetMatchInfoList"/>
		public void GetMatchInfoListAsync(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken, Document.KindEnum? documentKind)
		{
			// The userState argument comes before documentKind in the full overload, so null is
			// passed in that position here.
			GetMatchInfoListAsync(channelId, collectionId, searchcontext, startIndex, endIndex, securityToken, null, documentKind);
		}

		/// <summary>
		/// Queries the list of matches returned by a search request. This call is performed asynchronously, use the GetMatchInfoListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="searchcontext">Search context (free text and navigation path). Can be null.</param>
		/// <param name="startIndex">Zero based index at which entries should begin.</param>
		/// <param name="endIndex">Zero based end index of the requested list (which is the last acceptable index value + 1).</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="userState">Opaque object passed down to result event handler.</param>
		/// <param name="documentKind">Search document kind. Usefull only if a free text search has been requested: the result will refer to the given document, if it exists. In no free text search scenario the basic document is used and this parameter is ignored.</param>
		/// <seealso cref="GetMatchInfoList"/>
		public void GetMatchInfoListAsync(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken, object userState, Document.KindEnum? documentKind)
		{
			var adapter = CreateAdapter();
			QueryRetry<MatchBasic[ ]> queryRetry = null;
			// startIndex and endIndex are passed through without a local check. Any range limit,
			// such as endIndex being at least startIndex, is left to the server. The same bounds
			// are resent on each retry.
			queryRetry = new QueryRetry<MatchBasic[ ]>(securityToken, () => adapter.GetMatchInfoListAsync(channelId, collectionId, searchcontext, startIndex, endIndex, queryRetry.GetSecurityToken(), userState, documentKind), GetMatchInfoListCompleted);
			adapter.GetMatchInfoListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetMatchInfoListAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetMatchInfoList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<MatchBasic[ ]>> GetMatchInfoListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetMatchInfoListFromIdAsync"/>
		/// </summary>
		/// <param name="matchIdList">List of matches for which we want to get the match info.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns> The matches that could be identified.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Throw if one of the match does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public MatchBasic[] GetMatchInfoListFromId(long[] matchIdList, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetMatchInfoListFromId(matchIdList, securityToken);
		}

		/// <summary>
		/// Queries the informations of the matches identified by the given match ids. This call is performed asynchronously, use the GetMatchInfoListFromIdCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="matchIdList">List of matches for which we want to get the match info.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetMatchInfoListFromId"/>
		public void GetMatchInfoListFromIdAsync(long[] matchIdList, string securityToken)
		{
			// Delegates with a null userState. The id array is passed by reference, so changing it
			// before the query has run can change what a later attempt sends.
			GetMatchInfoListFromIdAsync(matchIdList, securityToken, null);
		}

		/// <summary>
		/// Queries the informations of the matches identified by the given match ids. This call is performed asynchronously, use the GetMatchInfoListFromIdCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="matchIdList">List of matches for which we want to get the match info.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="userState">Opaque object passed down to result event handler.</param>
		/// <seealso cref="GetMatchInfoListFromId"/>
		public void GetMatchInfoListFromIdAsync(long[] matchIdList, string securityToken, object userState)
		{
			var adapter = CreateAdapter();
			QueryRetry<MatchBasic[ ]> queryRetry = null;
			// matchIdList is captured by reference, so a retry sends the array's contents as they
			// are at the time of that attempt.
			queryRetry = new QueryRetry<MatchBasic[ ]>(securityToken, () => adapter.GetMatchInfoListFromIdAsync(matchIdList, queryRetry.GetSecurityToken(), userState), GetMatchInfoListFromIdCompleted);
			adapter.GetMatchInfoListFromIdCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetMatchInfoListFromIdAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetMatchInfoListFromIdAsync is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<MatchBasic[ ]>> GetMatchInfoListFromIdCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetMatchInfoListPageAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="searchcontext">Search context (free text and navigation path). Can be null.</param>
		/// <param name="startIndex">Zero based index at which the first entry is returned.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="endIndex">Zero based end index of the requested list (which is the last acceptable index value + 1).</param>
		/// <returns>Page of matches returned by the search request.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">- If the requested collection or a navigation group does not exist.
		/// - If the endIndex value is less than the requested startIndex value.
		/// - If the endIndex value is greater than the requested startIndex value + 1000.
		/// </exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public Library.Web.MatchBasicListPage GetMatchInfoListPage(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetMatchInfoListPage(channelId, collectionId, searchcontext, startIndex, endIndex, securityToken);
		}

		/// <summary>
		/// Queries a page of matches returned by a search request. This call is performed asynchronously, use the GetMatchInfoListPageCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="searchcontext">Search context (free text and navigation path). Can be null.</param>
		/// <param name="startIndex">Zero based index at which the first entry is returned.</param>
		/// <param name="endIndex">Zero based end index of the requested list (which is the last acceptable index value + 1).</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="documentKind">Search document kind. Usefull only if a free text search has been requested: the result will refer to the given document, if it exists. In no free text search scenario the basic document is used and this parameter is ignored.</param>
		/// <seealso cref="GetMatchInfoListPage"/>
		public void GetMatchInfoListPageAsync(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken, Document.KindEnum? documentKind)
		{
			// As with GetMatchInfoListAsync, null fills the userState position ahead of
			// documentKind.
			GetMatchInfoListPageAsync(channelId, collectionId, searchcontext, startIndex, endIndex, securityToken, null, documentKind);
		}

		/// <summary>
		/// Queries a page of matches returned by a search request. This call is performed asynchronously, use the GetMatchInfoListPageCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="searchcontext">Search context (free text and navigation path). Can be null.</param>
		/// <param name="startIndex">Zero based index at which the first entry is returned.</param>
		/// <param name="endIndex">Zero based end index of the requested list (which is the last acceptable index value + 1).</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="userState">Opaque object passed down to result event handler.</param>
		/// <param name="documentKind">Search document kind. Usefull only if a free text search has been requested: the result will refer to the given document, if it exists. In no free text search scenario the basic document is used and this parameter is ignored.</param>
		/// <seealso cref="GetMatchInfoListPage"/>
		public void GetMatchInfoListPageAsync(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken, object userState, Document.KindEnum? documentKind)
		{
			var adapter = CreateAdapter();
			QueryRetry<Library.Web.MatchBasicListPage> queryRetry = null;
			// The page query uses the same argument order as GetMatchInfoListAsync, with the token
			// in the sixth position taken fresh from queryRetry on each attempt.
			queryRetry = new QueryRetry<Library.Web.MatchBasicListPage>(securityToken, () => adapter.GetMatchInfoListPageAsync(channelId, collectionId, searchcontext, startIndex, endIndex, queryRetry.GetSecurityToken(), userState, documentKind), GetMatchInfoListPageCompleted);
			adapter.GetMatchInfoListPageCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetMatchInfoListPageAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetMatchInfoListPage is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<Library.Web.MatchBasicListPage>> GetMatchInfoListPageCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetNavigationGroupListAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="navigationContext">Navigation context for which we want the list of groups.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="documentIsTarget">False if the target document of the client is the channel document. True if the target of the query is the document whose GUID is specified in the input navigation context.</param>
		/// <returns>List of all navigation groups, in every navigation tree.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested collection or a navigation group does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public NavigationGroup[ ] GetNavigationGroupList(long channelId, NavigationContext navigationContext, string securityToken, bool documentIsTarget)
		{
			var adapter = CreateAdapter();
			return adapter.GetNavigationGroupList(channelId, navigationContext, securityToken, documentIsTarget);
		}

		/// <summary>
		/// Queries the list of navigation groups for a navigation context. This call is performed asynchronously, use the GetNavigationGroupListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="navigationContext">Navigation context for which we want the list of groups.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="documentIsTarget">False if the target document of the client is the channel document. True if the target of the query is the document whose GUID is specified in the input navigation context.</param>
		/// <seealso cref="GetNavigationGroupList"/>
		public void GetNavigationGroupListAsync(long channelId, NavigationContext navigationContext, string securityToken, bool documentIsTarget)
		{
			// Delegates with a null userState. documentIsTarget keeps its position before
			// userState in the full overload.
			GetNavigationGroupListAsync(channelId, navigationContext, securityToken, documentIsTarget, null);
		}

		/// <summary>
		/// Queries the list of navigation groups for a navigation context. This call is performed asynchronously, use the GetNavigationGroupListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="navigationContext">Navigation context for which we want the list of groups.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <param name="documentIsTarget">False if the target document of the client is the channel document. True if the target of the query is the document whose GUID is specified in the input navigation context.</param>
		/// <param name="userState">Opaque object passed down to result event handler.</param>
		/// <seealso cref="GetNavigationGroupList"/>
		public void GetNavigationGroupListAsync(long channelId, NavigationContext navigationContext, string securityToken, bool documentIsTarget, object userState)
		{
			var adapter = CreateAdapter();
			QueryRetry<NavigationGroup[ ]> queryRetry = null;
			// Here the token sits before documentIsTarget and userState, and the captured values
			// are resent unchanged on each retry.
			queryRetry = new QueryRetry<NavigationGroup[ ]>(securityToken, () => adapter.GetNavigationGroupListAsync(channelId, navigationContext, queryRetry.GetSecurityToken(), documentIsTarget, userState), GetNavigationGroupListCompleted);
			adapter.GetNavigationGroupListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetNavigationGroupListAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetNavigationGroupList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<NavigationGroup[ ]>> GetNavigationGroupListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetNavigationTreeDefinitionListAsync"/>
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>Navigation tree definition as byte array.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested channel id doesn't exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public byte[ ] GetNavigationTreeDefinitionList(long channelId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetNavigationTreeDefinitionList(channelId, securityToken);
		}

		/// <summary>
		/// Queries the list of user definable navigation trees the user can see in the given channel. This call is performed asynchronously, use the GetNavigationTreeDefinitionListCompleted event to get notified when the query is complete. 
		/// </summary>
		/// <param name="channelId">Channel id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetNavigationTreeDefinitionList"/>
		public void GetNavigationTreeDefinitionListAsync(long channelId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<byte[ ]> queryRetry = null;
			// The result is a raw byte array that is handed to the completion event as it is. No
			// decoding happens in this method.
			queryRetry = new QueryRetry<byte[ ]>(securityToken, () => adapter.GetNavigationTreeDefinitionListAsync(channelId, queryRetry.GetSecurityToken()), GetNavigationTreeDefinitionListCompleted);
			adapter.GetNavigationTreeDefinitionListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetNavigationTreeDefinitionListAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetNavigationTreeDefinitionList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<byte[ ]>> GetNavigationTreeDefinitionListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetPromoMatchesListInCollectionAsync"/>
		/// </summary>
		/// <param name="channelId">The channel id.</param>
		/// <param name="collectionId">The collection id.</param>
		/// <param name="securityToken">The security token string.</param>
		/// <returns>List of matche ids which are set as promo.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested collection or a navigation group does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public long[ ] GetPromoMatchesListInCollection(long channelId, long collectionId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetPromoMatchesListInCollection(channelId, collectionId, securityToken);
		}

		/// <summary>
		/// Queries the list of match ids which are defined as promo by the user.This call is performed asynchronously, use the GetPromoMatchesListInCollectionCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="channelId">The channel id.</param>
		/// <param name="collectionId">The collection id.</param>
		/// <param name="securityToken">The security token.</param>
		/// <seealso cref="GetPromoMatchesListInCollection"/>
		public void GetPromoMatchesListInCollectionAsync(long channelId, long collectionId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<long[ ]> queryRetry = null;
			// Same retry wiring as the other queries; the handler is attached to this query's own
			// adapter before Try.
			queryRetry = new QueryRetry<long[ ]>(securityToken, () => adapter.GetPromoMatchesListInCollectionAsync(channelId, collectionId, queryRetry.GetSecurityToken()), GetPromoMatchesListInCollectionCompleted);
			adapter.GetPromoMatchesListInCollectionCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetPromoMatchesListInCollection";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetPromoMatchesListInCollection is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<long[ ]>> GetPromoMatchesListInCollectionCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetSceneExtendedInfoAsync"/>
		/// </summary>
		/// <param name="sceneId">Scene id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>Extended informations about the scene.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested collection or a navigation group does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public SceneExtended GetSceneExtendedInfo(long sceneId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetSceneExtendedInfo(sceneId, securityToken);
		}

		/// <summary>
		/// Queries extended information for the specified scene. This call is performed asynchronously, use the GetSceneExtendedInfoCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="sceneId">Scene id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetSceneExtendedInfo"/>
		public void GetSceneExtendedInfoAsync(long sceneId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<SceneExtended> queryRetry = null;
			// Only sceneId and the token are sent; the token is read again from queryRetry on each
			// attempt.
			queryRetry = new QueryRetry<SceneExtended>(securityToken, () => adapter.GetSceneExtendedInfoAsync(sceneId, queryRetry.GetSecurityToken()), GetSceneExtendedInfoCompleted);
			adapter.GetSceneExtendedInfoCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetSceneExtendedInfoAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetSceneExtendedInfo is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<SceneExtended>> GetSceneExtendedInfoCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetSceneInfoListAsync"/>
		/// </summary>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>List of scenes information for the given match.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If the requested collection or a navigation group does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public SceneBasic[ ] GetSceneInfoList(long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetSceneInfoList(collectionId, matchId, securityToken);
		}

		/// <summary>
		/// Queries the list of scenes that have recorded for the match identified by the given match id. This call is performed asynchronously, use the GetSceneInfoListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="collectionId">Collection id.</param>
		/// <param name="matchId">Match id.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetSceneInfoList"/>
		public void GetSceneInfoListAsync(long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<SceneBasic[ ]> queryRetry = null;
			// The handler list of GetSceneInfoListCompleted is taken as it stands at this call;
			// subscribers must be added first.
			queryRetry = new QueryRetry<SceneBasic[ ]>(securityToken, () => adapter.GetSceneInfoListAsync(collectionId, matchId, queryRetry.GetSecurityToken()), GetSceneInfoListCompleted);
			adapter.GetSceneInfoListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetSceneInfoListAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetSceneInfoList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<SceneBasic[ ]>> GetSceneInfoListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetScenesInfoListAsync"/>
		/// </summary>
		/// <param name="sceneIds">Scene's ids of the scenes for which we want it info.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>List of scenes information for the given scene ids.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Throw if one of the scene id does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public SceneBasic[ ] GetScenesInfoList(long[ ] sceneIds, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetScenesInfoList(sceneIds, securityToken);
		}

		/// <summary>
		/// Queries the informations of a list of scenes for the given scenes ids. This call is performed asynchronously, use the GetScenesInfoListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="sceneIds">Scene's ids of the scenes for which we want it info.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetScenesInfoList"/>
		public void GetScenesInfoListAsync(long[ ] sceneIds, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<SceneBasic[ ]> queryRetry = null;
			// sceneIds is captured by reference, so a retry sends the array's contents at the time
			// of that attempt.
			queryRetry = new QueryRetry<SceneBasic[ ]>(securityToken, () => adapter.GetScenesInfoListAsync(sceneIds, queryRetry.GetSecurityToken()), GetScenesInfoListCompleted);
			adapter.GetScenesInfoListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetScenesInfoListAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetScenesInfoList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<SceneBasic[ ]>> GetScenesInfoListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetSceneExtendedInfoListAsync"/>
		/// </summary>
		/// <param name="sceneIds">Scene ids of the webex to retrieve.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <returns>Extended informations about the scenes.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">If one of the requested scene doesn't exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public Library.Web.SceneExtendedWithId[ ] GetSceneExtendedInfoList(long[ ] sceneIds, string securityToken)
		{
			var adapter = CreateAdapter();
			return adapter.GetSceneExtendedInfoList(sceneIds, securityToken);
		}

		/// <summary>
		/// Queries extended information for the specified list of scenes. This call is performed asynchronously, use the GetSceneExtendedInfoListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="sceneIds">Ids of the webexes to retrieve.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetSceneExtendedInfoList(long[], string)"/>
		public void GetSceneExtendedInfoListAsync(long[ ] sceneIds, string securityToken)
		{
			var adapter = CreateAdapter();
			QueryRetry<Library.Web.SceneExtendedWithId[ ]> queryRetry = null;
			// Same as GetScenesInfoListAsync: the array is shared with the caller across retries.
			queryRetry = new QueryRetry<Library.Web.SceneExtendedWithId[ ]>(securityToken, () => adapter.GetSceneExtendedInfoListAsync(sceneIds, queryRetry.GetSecurityToken()), GetSceneExtendedInfoListCompleted);
			adapter.GetSceneExtendedInfoListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetSceneExtendedInfoListAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetSceneExtendedInfoList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<Library.Web.SceneExtendedWithId[ ]>> GetSceneExtendedInfoListCompleted;

		/// <summary>
		/// Synchronous version of <see cref="GetSegmentsInfoListAsync"/>
		/// </summary>
		/// <param name="segmentIds">segment add to the query.</param>
		/// <param name="securityToken">DCP security token </param>
		/// <returns>List of segments information for the given segment ids.</returns>
		/// <exception cref="DCPSecurity.SecurityException">If the user doesn't have enough right.</exception>
		/// <exception cref="ArgumentOutOfRangeException">Throw if one of the segment id does not exist.</exception>
		/// <exception cref="CommunicationException">If there are communication problem with the server.</exception>
		public SegmentBasic[] GetSegmentsInfoList(long[] segmentIds, string securityToken)
		{
			var adapter = this.CreateAdapter();
			return adapter.GetSegmentsInfoList(segmentIds, securityToken);
		}

		/// <summary>
		/// Queries the informations of a list of segments for the given segment ids. This call is performed asynchronously, use the GetSegmentsInfoListCompleted event to get notified when the query is complete.
		/// </summary>
		/// <param name="segmentIds">Ids of the segments for which we want the info.</param>
		/// <param name="securityToken">DCP security token.</param>
		/// <seealso cref="GetSegmentsInfoList"/>
		public void GetSegmentsInfoListAsync(long[] segmentIds, string securityToken)
		{
			var adapter = this.CreateAdapter();
			QueryRetry<SegmentBasic[]> queryRetry = null;
			// The event is read through this, which is the same delegate field as in the other
			// methods. Handlers must still be subscribed before the call.
			queryRetry = new QueryRetry<SegmentBasic[]>(securityToken, () => adapter.GetSegmentsInfoListAsync(segmentIds, queryRetry.GetSecurityToken()), this.GetSegmentsInfoListCompleted);
			// Attached before Try on this query's own adapter, so this query's reply reaches only
			// this QueryRetry.
			adapter.GetSegmentsInfoListCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetSegmentsInfoListAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Raised when a asynchronous call to GetSegmentsInfoList is complete.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<SegmentBasic[]>> GetSegmentsInfoListCompleted;

		#endregion
	}
}
