/*
 * Exposes web-service operations as pairs of members. Each pair has a blocking method, which hands
 * its arguments to an adapter from CreateAdapter and returns that adapter's result, and an Async
 * method, which reports through a matching Completed event. Most Async methods that take a
 * security token go through a QueryRetry object built from three things: the original token, a
 * lambda that starts the adapter request with the token QueryRetry currently holds, and the public
 * event to report to. The adapter's own completion event is wired into QueryRetry before Try is
 * called. The token-free operations (service version, error reporting, mail, content existence)
 * skip QueryRetry and re-raise the adapter's completion with this client as sender.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using Renmevik.Library.Base;
using Renmevik.Library.Web;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.WebSession
{
	public partial class WebServiceClient : IWebServiceClientReadAccess, IWebServiceClientWriteAccess,
		IWebServiceClientPlaylistReadAccess, IWebServiceClientManageContent,
		IWebServiceClientUpload, IWebServiceClientAccount, IWebServiceClientActivation
	{
		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Blocking form with no QueryRetry involved: the token argument goes straight to the
		/// adapter, and any exception thrown by the adapter call reaches the caller unchanged.
		/// </summary>
		public SegmentExtended GetSegmentExtendedInfo (long segmentId, string securityToken)
		{
			// The adapter is kept only in a local, so this method holds no reference to it once it
			// returns.
			var adapter = CreateAdapter ();
			return adapter.GetSegmentExtendedInfo (segmentId, securityToken);
		}

		/// <summary>
		/// The result is not returned here; it arrives through GetSegmentExtendedInfoCompleted, so
		/// handlers must already be attached when this is called.
		/// </summary>
		public void GetSegmentExtendedInfoAsync (long segmentId, string securityToken)
		{
			var adapter = CreateAdapter ();
			// Declared as null first because the lambda on the next line refers to queryRetry
			// itself, and C# rejects reading a local inside its own initializer; a closure reads
			// the variable when it runs, not when it is created.
			QueryRetry<SegmentExtended> queryRetry = null;
			// The lambda calls queryRetry.GetSecurityToken() each time it runs instead of using
			// securityToken, so any later attempt sends the token QueryRetry holds at that moment.
			// GetSegmentExtendedInfoCompleted is passed as a value: the delegate list as it stands
			// now, or null if there are no subscribers. Handlers added after this line are
			// therefore not seen by this request.
			queryRetry = new QueryRetry<SegmentExtended> (securityToken, () => adapter.GetSegmentExtendedInfoAsync (segmentId, queryRetry.GetSecurityToken ()), GetSegmentExtendedInfoCompleted);
			// Routes the adapter's completion into QueryRetry rather than straight to the public
			// event, so QueryRetry decides what is reported; it is attached before Try so the
			// handler exists before any request is issued.
			adapter.GetSegmentExtendedInfoCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			// Sets only a label on the retry object; the request arguments are already fixed
			// inside the lambda.
			queryRetry.Name = "GetSegmentExtendedInfoAsync";
			// Called last so that the token, request lambda, adapter subscription and label are
			// all in place first.
			queryRetry.Try ();
		}

		/// <summary>
		/// Subscribe before calling GetSegmentExtendedInfoAsync, because that method hands the
		/// event's current delegate to QueryRetry; e carries the SegmentExtended result.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<SegmentExtended>> GetSegmentExtendedInfoCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Same blocking pass-through; matchId and excludeCommentSegmentType go to the adapter
		/// unchanged.
		/// </summary>
		public SegmentExtended[] GetSegmentExtendedInfoList (long matchId, bool excludeCommentSegmentType, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetSegmentExtendedInfoList (matchId, excludeCommentSegmentType, securityToken);
		}

		public void GetSegmentExtendedInfoListAsync (long matchId, bool excludeCommentSegmentType, string securityToken)
		{
			var adapter = CreateAdapter ();
			// Same QueryRetry pattern, typed for an array result; matchId and
			// excludeCommentSegmentType are captured by the lambda, so every attempt sends the
			// same values and only the token can vary.
			QueryRetry<SegmentExtended[]> queryRetry = null;
			queryRetry = new QueryRetry<SegmentExtended[]> (securityToken, () => adapter.GetSegmentExtendedInfoListAsync (matchId, excludeCommentSegmentType, queryRetry.GetSecurityToken ()), GetSegmentExtendedInfoListCompleted);
			adapter.GetSegmentExtendedInfoListCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetSegmentExtendedInfoListAsync";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<SegmentExtended[]>> GetSegmentExtendedInfoListCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Blocking pass-through returning the adapter's KeywordListWithId array as is.
		/// </summary>
		public KeywordListWithId[] GetSegmentKeywordListWithIdList (long matchId, bool excludeCommentSegmentType, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetSegmentKeywordListWithIdList (matchId, excludeCommentSegmentType, securityToken);
		}

		public void GetSegmentKeywordListWithIdListAsync (long matchId, bool excludeCommentSegmentType, string securityToken)
		{
			var adapter = CreateAdapter ();
			// Same pattern as above; the variable is again assigned null first so the lambda can
			// refer to it.
			QueryRetry<KeywordListWithId[]> queryRetry = null;
			queryRetry = new QueryRetry<KeywordListWithId[]> (securityToken, () => adapter.GetSegmentKeywordListWithIdListAsync (matchId, excludeCommentSegmentType, queryRetry.GetSecurityToken ()), GetSegmentKeywordListWithIdListCompleted);
			adapter.GetSegmentKeywordListWithIdListCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetSegmentKeywordListWithIdListAsync";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<KeywordListWithId[]>> GetSegmentKeywordListWithIdListCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// The id array is handed to the adapter as the same reference the caller passed.
		/// </summary>
		public KeywordListWithId[] GetSegmentKeywordListWithIdListFromIdList (long[] segmentIdList, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetSegmentKeywordListWithIdListFromIdList (segmentIdList, securityToken);
		}

		public void GetSegmentKeywordListWithIdListFromIdListAsync (long[] segmentIdList, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<KeywordListWithId[]> queryRetry = null;
			// The lambda captures the segmentIdList reference, so an attempt started later passes
			// the array's contents as they are at that time.
			queryRetry = new QueryRetry<KeywordListWithId[]> (securityToken, () => adapter.GetSegmentKeywordListWithIdListFromIdListAsync (segmentIdList, queryRetry.GetSecurityToken ()), GetSegmentKeywordListWithIdListFromIdListCompleted);
			adapter.GetSegmentKeywordListWithIdListFromIdListCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetSegmentKeywordListWithIdListFromIdListAsync";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<KeywordListWithId[]>> GetSegmentKeywordListWithIdListFromIdListCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Takes both collectionId and matchId and forwards them with the exclusion flag unchanged.
		/// </summary>
		public SegmentBasic[] GetSegmentInfoList (long collectionId, long matchId, bool excludeCommentSegmentType, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetSegmentInfoList (collectionId, matchId, excludeCommentSegmentType, securityToken);
		}

		public void GetSegmentInfoListAsync (long collectionId, long matchId, bool excludeCommentSegmentType, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<SegmentBasic[]> queryRetry = null;
			// All three value arguments are captured in the lambda; only the token is re-read on
			// each run.
			queryRetry = new QueryRetry<SegmentBasic[]> (securityToken, () => adapter.GetSegmentInfoListAsync (collectionId, matchId, excludeCommentSegmentType, queryRetry.GetSecurityToken ()), GetSegmentInfoListCompleted);
			adapter.GetSegmentInfoListCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetSegmentInfoListAsync";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<SegmentBasic[]>> GetSegmentInfoListCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Blocking pass-through returning an array of ids from the adapter.
		/// </summary>
		public long[] GetSourceCollectionIdList (long channelId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetSourceCollectionIdList (channelId, matchId, securityToken);
		}

		public void GetSourceCollectionIdListAsync (long channelId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<long[]> queryRetry = null;
			// Same QueryRetry wiring with a long[] result type.
			queryRetry = new QueryRetry<long[]> (securityToken, () => adapter.GetSourceCollectionIdListAsync (channelId, matchId, queryRetry.GetSecurityToken ()), GetSourceCollectionIdListCompleted);
			adapter.GetSourceCollectionIdListCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetSourceCollectionIdList";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<long[]>> GetSourceCollectionIdListCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Same arguments as GetSourceCollectionIdList, but the adapter returns CollectionBasic
		/// objects instead of ids.
		/// </summary>
		public CollectionBasic[] GetSourceCollectionList (long channelId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetSourceCollectionList (channelId, matchId, securityToken);
		}

		public void GetSourceCollectionListAsync (long channelId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<CollectionBasic[]> queryRetry = null;
			// Same QueryRetry wiring, typed for CollectionBasic[].
			queryRetry = new QueryRetry<CollectionBasic[]> (securityToken, () => adapter.GetSourceCollectionListAsync (channelId, matchId, queryRetry.GetSecurityToken ()), GetSourceCollectionListCompleted);
			adapter.GetSourceCollectionListCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetSourceCollectionList";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<CollectionBasic[]>> GetSourceCollectionListCompleted;

		#endregion

		#region IWebServiceClientUpload Members

		/// <summary>
		/// Blocking pass-through; collectionId, matchId and the token go to the adapter unchanged.
		/// </summary>
		public UploadParams GetUploadParams (long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetUploadParams (collectionId, matchId, securityToken);
		}

		public void GetUploadParamsAsync (long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<UploadParams> queryRetry = null;
			// UploadParams result reaches subscribers through GetUploadParamsCompleted by way of
			// QueryRetry.
			queryRetry = new QueryRetry<UploadParams> (securityToken, () => adapter.GetUploadParamsAsync (collectionId, matchId, queryRetry.GetSecurityToken ()), GetUploadParamsCompleted);
			adapter.GetUploadParamsCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetUploadParams";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<UploadParams>> GetUploadParamsCompleted;

		#endregion

		#region IWebServiceClientUpload Members

		/// <summary>
		/// The adapter's result is returned as a UserChannelRights value.
		/// </summary>
		public UserChannelRights GetUserChannelBond (long channelId, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetUserChannelBond (channelId, securityToken);
		}

		public void GetUserChannelBondAsync (long channelId, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<UserChannelRights> queryRetry = null;
			// Same QueryRetry wiring with only channelId captured besides the token.
			queryRetry = new QueryRetry<UserChannelRights> (securityToken, () => adapter.GetUserChannelBondAsync (channelId, queryRetry.GetSecurityToken ()), GetUserChannelBondCompleted);
			adapter.GetUserChannelBondCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetUserChannelBond";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<UserChannelRights>> GetUserChannelBondCompleted;

		#endregion

		#region IWebServiceClientUpload Members

		/// <summary>
		/// The adapter's result is returned as a UserCollectionRights value.
		/// </summary>
		public UserCollectionRights GetUserCollectionBond (long channelId, long collectionId, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetUserCollectionBond (channelId, collectionId, securityToken);
		}

		public void GetUserCollectionBondAsync (long channelId, long collectionId, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<UserCollectionRights> queryRetry = null;
			// channelId and collectionId are captured; the token is read from QueryRetry on each
			// run.
			queryRetry = new QueryRetry<UserCollectionRights> (securityToken, () => adapter.GetUserCollectionBondAsync (channelId, collectionId, queryRetry.GetSecurityToken ()), GetUserCollectionBondCompleted);
			adapter.GetUserCollectionBondCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetUserCollectionBond";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<UserCollectionRights>> GetUserCollectionBondCompleted;

		#endregion

		#region IWebServiceClientUpload Members

		/// <summary>
		/// Takes only a token, so the user is identified by the token alone.
		/// </summary>
		public UserInfo GetUserInfo (string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetUserInfo (securityToken);
		}

		public void GetUserInfoAsync (string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<UserInfo> queryRetry = null;
			// The lambda passes nothing but the current token from QueryRetry.
			queryRetry = new QueryRetry<UserInfo> (securityToken, () => adapter.GetUserInfoAsync (queryRetry.GetSecurityToken ()), GetUserInfoCompleted);
			adapter.GetUserInfoCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetUserInfoAsync";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<UserInfo>> GetUserInfoCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Blocking pass-through keyed by channelId.
		/// </summary>
		public VideoPlayerSettings GetVideoPlayerSettings (long channelId, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetVideoPlayerSettings (channelId, securityToken);
		}

		public void GetVideoPlayerSettingsAsync (long channelId, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<VideoPlayerSettings> queryRetry = null;
			// Same QueryRetry wiring, typed for VideoPlayerSettings.
			queryRetry = new QueryRetry<VideoPlayerSettings> (securityToken, () => adapter.GetVideoPlayerSettingsAsync (channelId, queryRetry.GetSecurityToken ()), GetVideoPlayerSettingsCompleted);
			adapter.GetVideoPlayerSettingsCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetVideoPlayerSettings";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<VideoPlayerSettings>> GetVideoPlayerSettingsCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Takes no token and no arguments; the adapter's string is returned as is.
		/// </summary>
		public string GetWebServiceVersion ()
		{
			var adapter = CreateAdapter ();
			return adapter.GetWebServiceVersion ();
		}

		/// <summary>
		/// No QueryRetry here: each completion the adapter raises is forwarded directly, with no
		/// retry object in between.
		/// </summary>
		public void GetWebServiceVersionAsync ()
		{
			var adapter = CreateAdapter ();
			// The handler re-raises the event with this client as sender instead of the adapter
			// and passes e unchanged. It reads GetWebServiceVersionCompleted when the adapter
			// completes, so handlers added after this call but before completion still receive the
			// result.
			adapter.GetWebServiceVersionCompleted += (sender, e) => {
				// Skips raising when nobody is subscribed; invoking a null delegate would throw
				// NullReferenceException.
				if (GetWebServiceVersionCompleted != null)
					GetWebServiceVersionCompleted (this, e);
			};
			// Started only after the forwarding handler is attached.
			adapter.GetWebServiceVersionAsync ();
		}

		public event EventHandler<AsyncCompletedEventArgs<string>> GetWebServiceVersionCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Blocking pass-through; the boolean answer comes from the adapter unchanged.
		/// </summary>
		public bool HasPublicReadAccessRights (DCPReference contentReference, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.HasPublicReadAccessRights (contentReference, securityToken);
		}

		public void HasPublicReadAccessRightsAsync (DCPReference contentReference, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<bool> queryRetry = null;
			// contentReference is captured by the lambda, so every attempt checks the same
			// reference.
			queryRetry = new QueryRetry<bool> (securityToken, () => adapter.HasPublicReadAccessRightsAsync (contentReference, queryRetry.GetSecurityToken ()), HasPublicReadAccessRightsCompleted);
			adapter.HasPublicReadAccessRightsCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "HasPublicReadAccessRights";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<bool>> HasPublicReadAccessRightsCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Same shape as HasPublicReadAccessRights, calling the adapter's HasReadAccessRights.
		/// </summary>
		public bool HasReadAccessRights (DCPReference contentReference, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.HasReadAccessRights (contentReference, securityToken);
		}

		public void HasReadAccessRightsAsync (DCPReference contentReference, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<bool> queryRetry = null;
			// Same QueryRetry wiring with a bool result.
			queryRetry = new QueryRetry<bool> (securityToken, () => adapter.HasReadAccessRightsAsync (contentReference, queryRetry.GetSecurityToken ()), HasReadAccessRightsCompleted);
			adapter.HasReadAccessRightsCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "HasReadAccessRights";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<bool>> HasReadAccessRightsCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Blocking pass-through returning the adapter's URL string.
		/// </summary>
		public string GetLimitedSharingUrl (DCPReference contentReference, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.GetLimitedSharingUrl (contentReference, securityToken);
		}

		public void GetLimitedSharingUrlAsync (DCPReference contentReference, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<string> queryRetry = null;
			// Same QueryRetry wiring, typed for string.
			queryRetry = new QueryRetry<string> (securityToken, () => adapter.GetLimitedSharingUrlAsync (contentReference, queryRetry.GetSecurityToken ()), GetLimitedSharingUrlCompleted);
			adapter.GetLimitedSharingUrlCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "GetLimitedSharingUrl";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<string>> GetLimitedSharingUrlCompleted;

		#endregion

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// shortname goes to the adapter unchanged; the adapter's string is returned.
		/// </summary>
		public String LookupShortURL (string shortname, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.LookupShortURL (shortname, securityToken);
		}

		public void LookupShortURLAsync (string shortname, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<String> queryRetry = null;
			// shortname is captured, and only the token is re-read on each run.
			queryRetry = new QueryRetry<String> (securityToken, () => adapter.LookupShortURLAsync (shortname, queryRetry.GetSecurityToken ()), LookupShortURLCompleted);
			adapter.LookupShortURLCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "LookupShortURL";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<String>> LookupShortURLCompleted;

		#endregion

		#region IWebServiceClientManageContent Members

		/// <summary>
		/// Returns nothing, so the caller learns only whether the adapter call completed without
		/// throwing.
		/// </summary>
		public void IncrementMatchViewCount (long poolId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			adapter.IncrementMatchViewCount (poolId, collectionId, matchId, securityToken);
		}

		public void IncrementMatchViewCountAsync (long poolId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			// Non-generic QueryRetry because the operation has no result; subscribers receive
			// plain AsyncCompletedEventArgs.
			QueryRetry queryRetry = null;
			queryRetry = new QueryRetry (securityToken, () => adapter.IncrementMatchViewCountAsync (poolId, collectionId, matchId, queryRetry.GetSecurityToken ()), IncrementMatchViewCountCompleted);
			// Wired before Try, as in the generic cases.
			adapter.IncrementMatchViewCountCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "IncrementMatchViewCountAsync";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs> IncrementMatchViewCountCompleted;

		#endregion

		#region IWebServiceClientManageContent Members

		/// <summary>
		/// Same as IncrementMatchViewCount but keyed by collection, match and segment, with no
		/// poolId.
		/// </summary>
		public void IncrementSegmentViewCount (long collectionId, long matchId, long segmentId, string securityToken)
		{
			var adapter = CreateAdapter ();
			adapter.IncrementSegmentViewCount (collectionId, matchId, segmentId, securityToken);
		}

		public void IncrementSegmentViewCountAsync (long collectionId, long matchId, long segmentId, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry queryRetry = null;
			// All three ids are captured; the token is read from QueryRetry each time the lambda
			// runs.
			queryRetry = new QueryRetry (securityToken, () => adapter.IncrementSegmentViewCountAsync (collectionId, matchId, segmentId, queryRetry.GetSecurityToken ()), IncrementSegmentViewCountCompleted);
			adapter.IncrementSegmentViewCountCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "IncrementSegmentViewCountAsync";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs> IncrementSegmentViewCountCompleted;

		#endregion

		#region IWebServiceClientManageContent Members

		/// <summary>
		/// Blocking pass-through returning the adapter's boolean.
		/// </summary>
		public bool IsMatchFavorite (long channelId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.IsMatchFavorite (channelId, collectionId, matchId, securityToken);
		}

		public void IsMatchFavoriteAsync (long channelId, long collectionId, long matchId, string securityToken)
		{
			var adapter = CreateAdapter ();
			QueryRetry<bool> queryRetry = null;
			// Same QueryRetry wiring with a bool result.
			queryRetry = new QueryRetry<bool> (securityToken, () => adapter.IsMatchFavoriteAsync (channelId, collectionId, matchId, queryRetry.GetSecurityToken ()), IsMatchFavoriteCompleted);
			adapter.IsMatchFavoriteCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "IsMatchFavoriteAsync";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<bool>> IsMatchFavoriteCompleted;

		#endregion

		/// <summary>
		/// Takes no security token and calls the adapter directly; the adapter's bool is returned
		/// as is.
		/// </summary>
		public bool ReportErrorOnServer(WPException exception, string logContext)
		{
			var adapter = CreateAdapter();
			return adapter.ReportErrorOnServer(exception, logContext);
		}

		/// <summary>
		/// Like GetWebServiceVersionAsync, this bypasses QueryRetry.
		/// </summary>
		public void ReportErrorOnServerAsync(WPException exception, string logContext)
		{
			var adapter = CreateAdapter();
			// Reads ReportErrorOnServerCompleted at completion time and re-raises it with this
			// client as sender.
			adapter.ReportErrorOnServerCompleted += (sender, e) => {
				if (ReportErrorOnServerCompleted != null)
					ReportErrorOnServerCompleted(this, e);
			};
			adapter.ReportErrorOnServerAsync(exception, logContext);
		}

		public event EventHandler<AsyncCompletedEventArgs<bool>> ReportErrorOnServerCompleted;

		#region IWebServiceClientReadAccess Members

		/// <summary>
		/// Blocking check that sends the given token straight to the adapter.
		/// </summary>
		public bool SecurityTokenIsValid (string securityToken)
		{
			var adapter = CreateAdapter ();
			return adapter.SecurityTokenIsValid (securityToken);
		}

		public void SecurityTokenIsValidAsync (string securityToken) {
			var adapter = CreateAdapter ();
			QueryRetry<bool> queryRetry = null;
			// Even the validity check goes through QueryRetry, so the token actually checked comes
			// from GetSecurityToken at the moment the lambda runs rather than straight from the
			// argument.
			queryRetry = new QueryRetry<bool> (securityToken, () => adapter.SecurityTokenIsValidAsync (queryRetry.GetSecurityToken ()), SecurityTokenIsValidCompleted);
			adapter.SecurityTokenIsValidCompleted += (sender, e) => queryRetry.CompletedAsyncAction (sender, e);
			queryRetry.Name = "SecurityTokenIsValid";
			queryRetry.Try ();
		}

		public event EventHandler<AsyncCompletedEventArgs<bool>> SecurityTokenIsValidCompleted;

		#endregion

		/// <summary>
		/// No token; every argument, including both flags, goes to the adapter unchanged.
		/// </summary>
		public void SendMail(string from, string to, string subject, string body, bool bcc, bool sendCopyToAuthor)
		{
			var adapter = CreateAdapter();
			adapter.SendMail(from, to, subject, body, bcc, sendCopyToAuthor);
		}

		/// <summary>
		/// Convenience overload that supplies a null userState.
		/// </summary>
		public void SendMailAsync(string from, string to, string subject, string body, bool bcc, bool sendCopyToAuthor)
		{
			SendMailAsync(from, to, subject, body, bcc, sendCopyToAuthor, null);
		}

		/// <summary>
		/// userState goes to the adapter call, and the completion handler forwards the adapter's
		/// event args unchanged to SendMailCompleted subscribers.
		/// </summary>
		public void SendMailAsync(string from, string to, string subject, string body, bool bcc, bool sendCopyToAuthor, object userState)
		{
			var adapter = CreateAdapter();
			// The handler is attached to this call's adapter before the send starts and checks
			// SendMailCompleted for null when it fires.
			adapter.SendMailCompleted += (sender, e) => {
				if (SendMailCompleted != null)
					SendMailCompleted(this, e);
			};
			adapter.SendMailAsync(from, to, subject, body, bcc, sendCopyToAuthor, userState);
		}

		public event EventHandler<AsyncCompletedEventArgs> SendMailCompleted;

		#region IWebServiceClientUpload Members

		/// <summary>
		/// No token; the adapter's bool is returned as is.
		/// </summary>
		public bool ContentExistsInDatabase(DCPReference contentReference)
		{
			var adapter = CreateAdapter();
			return adapter.ContentExistsInDatabase(contentReference);
		}

		public void ContentExistsInDatabaseAsync(DCPReference contentReference)
		{
			var adapter = CreateAdapter();
			// Forwards completion with this client as sender, checking for subscribers at
			// completion time.
			adapter.ContentExistsInDatabaseCompleted += (sender, e) => {
				if (ContentExistsInDatabaseCompleted != null)
					ContentExistsInDatabaseCompleted(this, e);
			};
			adapter.ContentExistsInDatabaseAsync(contentReference);
		}

		public event EventHandler<AsyncCompletedEventArgs<bool>> ContentExistsInDatabaseCompleted;

		#endregion

		/// <summary>
		/// The blocking form returns a plain string, whereas the async form reports a
		/// GetSharedUrlResult through GetSharedUrlCompleted.
		/// </summary>
		public string GetSharedUrl(DCPReference contentReference, string securityToken)
		{
			var adapter = CreateAdapter();

			return adapter.GetSharedUrl(contentReference, securityToken);
		}

		public void GetSharedUrlAsync(DCPReference contentReference, string securityToken)
		{
			// Forwards with a null user state.
			GetSharedUrlAsync(contentReference, securityToken, null);
		}

		public void GetSharedUrlAsync(DCPReference contentReference, string securityToken, object userstate)
		{
			var adapter = CreateAdapter();
			QueryRetry<GetSharedUrlResult> queryRetry = null;
			// userstate is captured alongside contentReference, so every attempt started through
			// QueryRetry passes the same state object to the adapter.
			queryRetry = new QueryRetry<GetSharedUrlResult>(securityToken, () => adapter.GetSharedUrlAsync(contentReference, queryRetry.GetSecurityToken(), userstate), GetSharedUrlCompleted);
			adapter.GetSharedUrlCompleted += (sender, e) => queryRetry.CompletedAsyncAction(sender, e);
			queryRetry.Name = "GetSharedUrlAsync";
			queryRetry.Try();
		}

		/// <summary>
		/// Subscribe before calling GetSharedUrlAsync, since the current delegate is handed to
		/// QueryRetry when that method runs.
		/// </summary>
		public event EventHandler<AsyncCompletedEventArgs<GetSharedUrlResult>> GetSharedUrlCompleted;
	}
}
