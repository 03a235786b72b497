/*
 * Turns the service client's event-based calls into this adapter's own completion events, for
 * account, activation, channel, tagging, upload and navigation requests. Each public method builds
 * its arguments and gives CallService four delegates: one to subscribe to the client's completion
 * event, one to pull the result out of the reply, one to fetch the adapter event to raise, and one
 * to send the request with a counter. CallService shares m_mutex, m_counter, m_hasTimedOut,
 * m_timeout and m_listenerRegistered across calls, so only the newest request is answered and
 * older or timed-out replies are dropped. Account creation alone encodes its payload and decodes
 * its reply through m_cryptorBehavior.
 */
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.LibraryCore.WebServices;
using Renmevik.Model.Session;
using System;

namespace Renmevik.Model.WebSession
{
	public partial class WebServiceClientMobileAdapter
	{
		/// <summary>
		/// Sends one request with the adapter's timeout and stale-reply rules: the counter goes out as
		/// user state, a reply older than the newest request or later than the timeout is dropped, and
		/// the reply is raised through the given event with the value read from it.
		/// </summary>
		private void CallService<TArgs, TResult>(Action<EventHandler<TArgs>> listen, Func<TArgs, TResult> read, Func<EventHandler<AsyncCompletedEventArgs<TResult>>> completed, Action<int> send)
			where TArgs : System.ComponentModel.AsyncCompletedEventArgs
		{
			// Everything below runs under m_mutex, the same lock that the timer callback and the
			// reply handler take, so the counter bump, the timer swap and the send cannot
			// interleave with a reply being judged.
			lock (m_mutex)
			{
				// Stopping the previous timer first keeps a superseded request from raising a
				// TimeoutException on top of the new call.
				StopTimeoutTimer();
				m_hasTimedOut = false;
				// The counter is the request's identity: it goes out as user state and is compared
				// against when the reply returns. It is shared by every operation, so two calls in
				// a row, even of different kinds, make it 1 then 2, and a late reply carrying 1
				// fails the 1 < 2 check and is ignored.
				m_counter++;
				// One-shot timer of TIMEOUT * 1000; when it fires it marks the call timed out and
				// raises the adapter event with a TimeoutException instead of a result. A reply
				// arriving afterwards sees m_hasTimedOut and is dropped, until the next call
				// resets the flag.
				m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, () =>
				{
					lock (m_mutex)
					{
						m_hasTimedOut = true;
						// completed is a Func so the event's subscribers are read when it fires,
						// not when the call began; with no subscribers nothing is raised.
						completed()?.Invoke(this, new AsyncCompletedEventArgs<TResult>(new TimeoutException()));
					}
				});

				// m_listenerRegistered is one flag for the whole adapter, so listen runs only
				// while it is still false; once it is set, later calls skip subscribing.
				if (!m_listenerRegistered)
				{
					m_listenerRegistered = true;
					listen((sender, e) =>
					{
						lock (m_mutex)
						{
							StopTimeoutTimer();
							// The timer is stopped before the checks, so even a dropped reply
							// cancels the pending timeout. UserState is cast to int because
							// CallService sends the counter as the user state.
							if (m_hasTimedOut || (int)e.UserState < m_counter)
								return;

							AsyncCompletedEventArgs<TResult> args;
							// A service error is forwarded as is and read is not called, so read
							// can treat the reply as successful.
							if (e.Error != null)
							{
								args = new AsyncCompletedEventArgs<TResult>(e.Error, e.Cancelled);
							}
							else
							{
								try
								{
									// Any exception from read, such as a failed decode or parse,
									// becomes an error result instead of escaping the client's
									// event handler.
									args = new AsyncCompletedEventArgs<TResult>(read(e), e.Cancelled);
								}
								catch (Exception exc)
								{
									args = new AsyncCompletedEventArgs<TResult>(exc, e.Cancelled);
								}
							}
							// Handlers of the adapter event run while m_mutex is still held, both
							// here and from the timer callback.
							completed()?.Invoke(this, args);
						}
					});
				}

				// The send comes last and still inside the lock, after the timer and listener
				// exist, so the reply is judged against this counter value.
				send(m_counter);
			}
		}

		#region Account

		public override void CreateAccountAsync(string username, string email, string password, ClientAppInfo clientAppInfo, CreateAccountOptionalInfo accountInfo)
		{
			CreateAccountRequest request = new CreateAccountRequest { UserName = username, EmailAddress = email, Password = password, ClientAppInfo = clientAppInfo, OptionalAccountInfo = accountInfo };
			// The request is encoded like the login payloads, with a fresh key sent alongside.
			m_cryptorBehavior.InitializeLoginSession();
			// Encode runs after InitializeLoginSession, and the key sent with the request is read
			// from m_cryptorBehavior when send runs, still within this call.
			string requestCrypted = m_cryptorBehavior.Encode(request.WriteToSerializedString(), false);
			CallService<CreateAccountCompletedEventArgs, CreateAccountResult>(h => m_client.CreateAccountCompleted += h, e =>
			{
				// The reply is decoded with the same cryptor before parsing; an empty Guid token
				// is skipped, any other value is handed to SetSecurityToken.
				CreateAccountResult result = CreateAccountResult.CreateFromSerializedString(m_cryptorBehavior.Decode(e.Result, false));
				if (result.SecurityToken != Guid.Empty)
				{
					m_cryptorBehavior.SetSecurityToken(result.SecurityToken);
				}
				return result;
			}, () => CreateAccountCompleted, counter => m_client.CreateAccountAsync(requestCrypted, m_cryptorBehavior.SymetricKey, counter));
		}

		/// <summary>
		/// Raised from CallService with the parsed result, the service error, a decode or parse
		/// failure, or a TimeoutException.
		/// </summary>
		public override event EventHandler<AsyncCompletedEventArgs<CreateAccountResult>> CreateAccountCompleted;

		public override void GetUserPersonnalChannelRelatedInfoAsync(string securityToken)
		{
			// The reply's result is forwarded unchanged; most calls below follow this same shape,
			// changing only the client event, the arguments and the result type.
			CallService<GetUserPersonnalChannelRelatedInfoCompletedEventArgs, UserPersonalChannelRelatedInfo>(h => m_client.GetUserPersonnalChannelRelatedInfoCompleted += h, e => e.Result,
				() => GetUserPersonnalChannelRelatedInfoCompleted, counter => m_client.GetUserPersonnalChannelRelatedInfoAsync(GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<UserPersonalChannelRelatedInfo>> GetUserPersonnalChannelRelatedInfoCompleted;

		public override void CreatePersonalChannelAsync(CreateChannelRequest channelCreationInfo, string securityToken)
		{
			CallService<CreatePersonalChannelCompletedEventArgs, CreateChannelResult>(h => m_client.CreatePersonalChannelCompleted += h, e => e.Result,
				() => CreatePersonalChannelCompleted, counter => m_client.CreatePersonalChannelAsync(channelCreationInfo, GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<CreateChannelResult>> CreatePersonalChannelCompleted;

		public override void CreateCollectionAsync(CreateCollectionRequest collectionInfo, string securityToken)
		{
			// Only ChannelId and CollectionName of the request are sent; collectionInfo is read
			// inside send, so a null value throws from within CallService after the timeout timer
			// has been started.
			CallService<CreateCollectionCompletedEventArgs, CreateCollectionResult>(h => m_client.CreateCollectionCompleted += h, e => e.Result,
				() => CreateCollectionCompleted, counter => m_client.CreateCollectionAsync(collectionInfo.ChannelId, collectionInfo.CollectionName, GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<CreateCollectionResult>> CreateCollectionCompleted;

		public override void GetChannelStatusAsync(long channelId, string securityToken)
		{
			CallService<GetChannelStatusCompletedEventArgs, ChannelStatus>(h => m_client.GetChannelStatusCompleted += h, e => e.Result,
				() => GetChannelStatusCompleted, counter => m_client.GetChannelStatusAsync(channelId, GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<ChannelStatus>> GetChannelStatusCompleted;

		public override void GetMySubscriptionsAsync(int startIndex, int endIndex, ChannelAndCollectionAccessInfo.SortEnum sort, string securityToken)
		{
			CallService<GetMySubscriptionsCompletedEventArgs, ChannelAndCollectionAccessInfo[]>(h => m_client.GetMySubscriptionsCompleted += h, e => e.Result,
				() => GetMySubscriptionsCompleted, counter => m_client.GetMySubscriptionsAsync(startIndex, endIndex, sort, GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<ChannelAndCollectionAccessInfo[]>> GetMySubscriptionsCompleted;

		#endregion

		#region Activation

		/// <summary>
		/// Create and revoke share this request shape; DeviceTime is taken in UTC when the request
		/// is built, which happens inside send, and Version comes from g_interfaceVersion.
		/// </summary>
		private static ActivationRequest CreateActivationRequest(string deviceId, string deviceName, Guid productId)
		{
			return new ActivationRequest { DeviceId = deviceId, DeviceName = deviceName, ProductId = productId, DeviceTime = DateTime.UtcNow, Version = g_interfaceVersion };
		}

		public override void CreateActivationAsync(string deviceId, string deviceName, Guid productId, string securityToken)
		{
			CallService<CreateActivationCompletedEventArgs, CreateActivationResult>(h => m_client.CreateActivationCompleted += h, e => e.Result,
				() => CreateActivationCompleted, counter => m_client.CreateActivationAsync(CreateActivationRequest(deviceId, deviceName, productId), GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<CreateActivationResult>> CreateActivationCompleted;

		public override void RevokeActivationAsync(string deviceId, string deviceName, Guid productId, string securityToken)
		{
			CallService<RevokeActivationCompletedEventArgs, RevokeActivationResult>(h => m_client.RevokeActivationCompleted += h, e => e.Result,
				() => RevokeActivationCompleted, counter => m_client.RevokeActivationAsync(CreateActivationRequest(deviceId, deviceName, productId), GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<RevokeActivationResult>> RevokeActivationCompleted;

		#endregion

		#region Channels and collections

		public override void GetContentPoolInfoListWithPagingAsync(ContentPoolInfoServiceKind kind, int startIndex, int endIndex, string securityToken)
		{
			// startIndex and endIndex go to the service unchanged; kind is mapped through
			// ToServiceKind, as in the count and pool-collection calls.
			CallService<GetContentPoolInfoListWithPagingCompletedEventArgs, ContentPoolShortInfo[]>(h => m_client.GetContentPoolInfoListWithPagingCompleted += h, e => e.Result,
				() => GetContentPoolInfoListWithPagingCompleted, counter => m_client.GetContentPoolInfoListWithPagingAsync(ToServiceKind(kind), startIndex, endIndex, 0, GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<ContentPoolShortInfo[]>> GetContentPoolInfoListWithPagingCompleted;

		public override void CountGetContentPoolInfoListAsync(ContentPoolInfoServiceKind kind, string securityToken)
		{
			CallService<CountGetContentPoolInfoListCompletedEventArgs, int>(h => m_client.CountGetContentPoolInfoListCompleted += h, e => e.Result,
				() => CountGetContentPoolInfoListCompleted, counter => m_client.CountGetContentPoolInfoListAsync(ToServiceKind(kind), 0, GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<int>> CountGetContentPoolInfoListCompleted;

		/// <summary>
		/// Not an override, unlike most calls here, so callers reach it through this adapter type
		/// rather than its base.
		/// </summary>
		public void GetPoolCollectionInfoAsync(ContentPoolInfoServiceKind kind, long[] poolIdList, int startIndex, int endIndex, string securityToken)
		{
			CallService<GetPoolCollectionInfoCompletedEventArgs, PoolCollectionInfo[]>(h => m_client.GetPoolCollectionInfoCompleted += h, e => e.Result,
				() => GetPoolCollectionInfoCompleted, counter => m_client.GetPoolCollectionInfoAsync(ToServiceKind(kind), poolIdList, startIndex, endIndex, GetSecurityToken(securityToken), counter));
		}

		public event EventHandler<AsyncCompletedEventArgs<PoolCollectionInfo[]>> GetPoolCollectionInfoCompleted;

		public override void GetChannelListForProductAsync(ProductInfo productInfo, string securityToken)
		{
			CallService<GetChannelListForProductCompletedEventArgs, MDContentPoolInfo[]>(h => m_client.GetChannelListForProductCompleted += h, e => e.Result,
				() => GetChannelListForProductCompleted, counter => m_client.GetChannelListForProductAsync(productInfo, GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<MDContentPoolInfo[]>> GetChannelListForProductCompleted;

		public override void GetKeywordTemplateForPoolAsync(long poolId, string securityToken)
		{
			CallService<GetKeywordTemplateForPoolCompletedEventArgs, KeywordTemplatesUploaderInfo>(h => m_client.GetKeywordTemplateForPoolCompleted += h, e => e.Result,
				() => GetKeywordTemplateForPoolCompleted, counter => m_client.GetKeywordTemplateForPoolAsync(poolId, GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<KeywordTemplatesUploaderInfo>> GetKeywordTemplateForPoolCompleted;

		/// <summary>
		/// The template body goes to the channel; the service answers nothing, so a successful
		/// upload carries no URL (null result).
		/// </summary>
		public void AddTaggingTemplateToChannelAsync(long channelId, string taggingTemplate, string securityToken)
		{
			// The template's media went straight to storage before the body is sent.
			CallService<System.ComponentModel.AsyncCompletedEventArgs, string>(h => m_client.AddTaggingTemplateToChannelCompleted += h, e => null,
				() => AddTaggingTemplateToChannelCompleted, counter => m_client.AddTaggingTemplateToChannelAsync(channelId, taggingTemplate, GetSecurityToken(securityToken), true, counter));
		}

		public event EventHandler<AsyncCompletedEventArgs<string>> AddTaggingTemplateToChannelCompleted;

		public void GetTaggingTemplateInfoListAsync(long channelId, int startIndex, int endIndex, string securityToken)
		{
			CallService<GetTaggingTemplateInfoListCompletedEventArgs, TaggingTemplateBasic[]>(h => m_client.GetTaggingTemplateInfoListCompleted += h, e => e.Result,
				() => GetTaggingTemplateInfoListCompleted, counter => m_client.GetTaggingTemplateInfoListAsync(channelId, startIndex, endIndex, GetSecurityToken(securityToken), counter));
		}

		public event EventHandler<AsyncCompletedEventArgs<TaggingTemplateBasic[]>> GetTaggingTemplateInfoListCompleted;

		public void GetTaggingTemplateAsync(string taggingTemplateRef, string securityToken)
		{
			CallService<GetTaggingTemplateCompletedEventArgs, string>(h => m_client.GetTaggingTemplateCompleted += h, e => e.Result,
				() => GetTaggingTemplateCompleted, counter => m_client.GetTaggingTemplateAsync(taggingTemplateRef, GetSecurityToken(securityToken), counter));
		}

		public event EventHandler<AsyncCompletedEventArgs<string>> GetTaggingTemplateCompleted;

		/// <summary>
		/// The document body goes to the collection once its media are in storage; the reply is the
		/// document's URL.
		/// </summary>
		public void AddDocumentToCollectionAsync(long collectionId, string document, string securityToken)
		{
			// The document's URL in e.Result is passed through unchanged; a service error arrives
			// in the event instead.
			CallService<AddDocumentToCollectionCompletedEventArgs, string>(h => m_client.AddDocumentToCollectionCompleted += h, e => e.Result,
				() => AddDocumentToCollectionCompleted, counter => m_client.AddDocumentToCollectionAsync(collectionId, document, GetSecurityToken(securityToken), true, counter));
		}

		public event EventHandler<AsyncCompletedEventArgs<string>> AddDocumentToCollectionCompleted;

		#endregion

		#region Upload

		/// <summary>
		/// Opens an upload session keyed by collection id; the pool variant below does the same
		/// keyed by pool id, and both hand back the service's CBSUploadContextAck.
		/// </summary>
		public void CreateMediaUploadSessionContextAsync(long collectionId, Renmevik.Library.Web.CBSUploadContextRequest request, string securityToken)
		{
			CallService<CreateMediaUploadSessionContextCompletedEventArgs, Renmevik.Library.Web.CBSUploadContextAck>(h => m_client.CreateMediaUploadSessionContextCompleted += h, e => e.Result,
				() => CreateMediaUploadSessionContextCompleted, counter => m_client.CreateMediaUploadSessionContextAsync(collectionId, request, GetSecurityToken(securityToken), counter));
		}

		public event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Web.CBSUploadContextAck>> CreateMediaUploadSessionContextCompleted;

		public void CreateMediaUploadSessionContextForContentPoolAsync(long poolId, Renmevik.Library.Web.CBSUploadContextRequest request, string securityToken)
		{
			CallService<CreateMediaUploadSessionContextForContentPoolCompletedEventArgs, Renmevik.Library.Web.CBSUploadContextAck>(h => m_client.CreateMediaUploadSessionContextForContentPoolCompleted += h, e => e.Result,
				() => CreateMediaUploadSessionContextForContentPoolCompleted, counter => m_client.CreateMediaUploadSessionContextForContentPoolAsync(poolId, request, GetSecurityToken(securityToken), counter));
		}

		public event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Web.CBSUploadContextAck>> CreateMediaUploadSessionContextForContentPoolCompleted;

		#endregion

		#region Navigation

		public override void LookupShortURLAsync(string shortname, string securityToken)
		{
			// The looked-up string comes back unchanged in e.Result.
			CallService<LookupShortURLCompletedEventArgs, string>(h => m_client.LookupShortURLCompleted += h, e => e.Result,
				() => LookupShortURLCompleted, counter => m_client.LookupShortURLAsync(shortname, GetSecurityToken(securityToken), counter));
		}

		public override event EventHandler<AsyncCompletedEventArgs<string>> LookupShortURLCompleted;

		public override void GetNavigationGroupListAsync(long channelId, NavigationContext navigationContext, string securityToken, bool documentIsTarget, object userState)
		{
			// documentIsTarget is placed before the token here, unlike its position in this
			// method's own parameters.
			CallService<GetNavigationGroupListCompletedEventArgs, NavigationGroup[]>(h => m_client.GetNavigationGroupListCompleted += h, e => e.Result,
				() => GetNavigationGroupListCompleted, counter => m_client.GetNavigationGroupListAsync(channelId, navigationContext, documentIsTarget, GetSecurityToken(securityToken), counter));
		}

		/// <summary>
		/// As with the other events here, a reply overtaken by a newer call of any kind is not
		/// raised.
		/// </summary>
		public override event EventHandler<AsyncCompletedEventArgs<NavigationGroup[]>> GetNavigationGroupListCompleted;

		#endregion
	}
}
