/*
 * Adapts the mobile web-service proxy held in m_client to the adapter base's asynchronous calls,
 * turning each proxy completion into the AsyncCompletedEventArgs events declared here. Most
 * implemented calls follow one pattern under m_mutex. They stop the prior timer, clear
 * m_hasTimedOut, bump m_counter and arm a one-shot timeout timer. They attach a proxy completion
 * handler while m_listenerRegistered is false, then start the proxy call with m_counter as its
 * user state. The timer and the completion handler share m_hasTimedOut and m_counter: a response
 * is dropped once a timeout has been reported, or when its counter is older than the latest
 * request. A few results are reshaped on the way, such as scene key/value pairs and playlist
 * pages.
 */
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Library.Web;
using Renmevik.LibraryCore.WebServices;
using System;
using System.Linq;
using System.ServiceModel;
using System.ComponentModel;

namespace Renmevik.Model.WebSession
{
	public partial class WebServiceClientMobileAdapter : WebServiceClientAdapterBase, IWebServiceClientReadAccess, IWebServiceClientWriteAccess, IWebServiceClientUpload, IWebServiceClientAccount, IWebServiceClientActivation
	{
		/// <summary>
		/// Starts a scene-info request for sceneIds and raises GetSceneExtendedInfoListCompleted
		/// with the converted result, the proxy error, or a TimeoutException. The locked methods
		/// below repeat the same steps, so the notes here apply to them as well.
		/// </summary>
		public override void GetSceneExtendedInfoListAsync(long[] sceneIds, string securityToken)
		{
			// Request setup, the timeout callback and the completion handler all lock m_mutex, so
			// these three paths do not interleave their updates to m_counter, m_hasTimedOut and
			// m_timeout.
			lock (m_mutex)
			{
				// StopTimeoutTimer runs before m_timeout is replaced. m_hasTimedOut is then
				// cleared so that a flag left by an earlier timed-out request does not cause this
				// request's response to be dropped.
				StopTimeoutTimer();
				m_hasTimedOut = false;
                // The incremented counter becomes this request's id: it is sent as the proxy user
                // state and compared when the response returns. Example: a first call gets 1, and
                // a second call made before the first answers gets 2. When the first response
                // comes back tagged 1, 1 < 2, so it is ignored.
                m_counter++;
				// One-shot timer armed with TIMEOUT multiplied by 1000. If it fires before a
				// matching response, subscribers receive a TimeoutException instead of data.
				m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
				{
					lock (m_mutex)
					{
						// Set under the lock before the event is raised, so a response arriving
						// afterwards sees the flag and returns without raising a second completion
						// for the same request.
						m_hasTimedOut = true;

                        if (GetSceneExtendedInfoListCompleted != null)
                            GetSceneExtendedInfoListCompleted?.Invoke(this, new AsyncCompletedEventArgs<SceneExtendedWithId[]>(new TimeoutException()));
					}
				});

				// The proxy handler is attached only while m_listenerRegistered is false. The flag
				// is set before subscribing, so later calls do not add the handler again.
				if (!m_listenerRegistered)
				{
					m_listenerRegistered = true;
					// Runs on each proxy completion of this operation. It reads m_counter and
					// m_hasTimedOut as they are when the response arrives, not as they were when
					// the handler was attached.
					m_client.GetSceneExtendedInfoListCompleted += delegate(object sender, Renmevik.Model.WebSession.GetSceneExtendedInfoListCompletedEventArgs e)
					{
						lock (m_mutex)
						{
							// A response ends the wait, so the pending timeout timer is stopped
							// before the response is judged.
							StopTimeoutTimer();

                            // Drops the response if the timeout already reported an error, or if
                            // its counter is older than the latest request. e.UserState is the
                            // boxed m_counter sent with the call, which is why it is cast back to
                            // int.
                            if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                                return;

                            if (GetSceneExtendedInfoListCompleted != null)
                            {
                                // With no error, the proxy result is converted; otherwise the
                                // proxy exception is passed on with the cancelled flag.
                                if (e.Error == null)
                                {
                                    SceneExtendedWithId[] result = null;
                                    // The proxy result is a sequence of key/value pairs, and each
                                    // pair becomes one SceneExtendedWithId built from its Key and
                                    // Value. Two pairs give a two-element array. A null proxy
                                    // result is reported as a null array, not an empty one.
                                    if (e.Result != null)
                                        result = e.Result.Select(item => new SceneExtendedWithId(item.Key, item.Value)).ToArray();

                                    // Subscribers get the converted array together with the
                                    // proxy's cancelled flag.
                                    GetSceneExtendedInfoListCompleted(this, new AsyncCompletedEventArgs<SceneExtendedWithId[]>(result, e.Cancelled));
                                }
                                else
                                    GetSceneExtendedInfoListCompleted(this, new AsyncCompletedEventArgs<SceneExtendedWithId[]>(e.Error, e.Cancelled));
                            }
						}
					};
				}

                // The proxy call starts last, inside the lock, after the timer and handler exist.
                // A response that arrives at once therefore waits for the lock and finds the
                // counter already set. The token passes through GetSecurityToken before it is
                // sent.
                m_client.GetSceneExtendedInfoListAsync(sceneIds, GetSecurityToken(securityToken), m_counter);
			}
		}

		/// <summary>
		/// Raised with converted scene data, the proxy error, or a TimeoutException from the timer.
		/// </summary>
		public override event EventHandler<AsyncCompletedEventArgs<SceneExtendedWithId[]>> GetSceneExtendedInfoListCompleted;

		/// <summary>
		/// Same request pattern as the scene lookup, but the proxy's SegmentBasic array goes to
		/// subscribers unchanged, with no conversion step.
		/// </summary>
		public override void GetSegmentsInfoListAsync(long[] segmentIds, string securityToken)
		{
            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        if (GetSegmentsInfoListCompleted != null)
                            GetSegmentsInfoListCompleted?.Invoke(this, new AsyncCompletedEventArgs<SegmentBasic[]>(new TimeoutException()));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    m_client.GetSegmentsInfoListCompleted += delegate(object sender, Renmevik.Model.WebSession.GetSegmentsInfoListCompletedEventArgs e)
                    {
                        lock (m_mutex)
                        {
                            StopTimeoutTimer();

                            // Same filtering as the other handlers: a response tagged with an
                            // older counter is discarded even when it carries data.
                            if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                                return;

                            if (GetSegmentsInfoListCompleted != null)
                            {
                                // The result is forwarded as the proxy returned it, including a
                                // null array.
                                if (e.Error == null)
                                    GetSegmentsInfoListCompleted(this, new AsyncCompletedEventArgs<SegmentBasic[]>(e.Result, e.Cancelled));
                                else
                                    GetSegmentsInfoListCompleted(this, new AsyncCompletedEventArgs<SegmentBasic[]>(e.Error, e.Cancelled));
                            }
                        }
                    };
                }

                // segmentIds are forwarded as given; m_counter tags the request for the stale
                // check.
                m_client.GetSegmentsInfoListAsync(segmentIds, GetSecurityToken(securityToken), m_counter);
            }
		}

		public override event EventHandler<AsyncCompletedEventArgs<SegmentBasic[]>> GetSegmentsInfoListCompleted;

		public override void GetSourceCollectionIdListAsync(long channelId, long matchId, string securityToken)
		{
			throw new NotImplementedException("WebServiceClientMobileAdapter::GetSourceCollectionIdListAsync");
		}

		public override event EventHandler<AsyncCompletedEventArgs<long[]>> GetSourceCollectionIdListCompleted;

		public override void GetSourceCollectionListAsync(long channelId, long matchId, string securityToken)
		{
			throw new NotImplementedException("WebServiceClientMobileAdapter::GetSourceCollectionListAsync");
		}

		public override event EventHandler<AsyncCompletedEventArgs<CollectionBasic[]>> GetSourceCollectionListCompleted;

		public override void GetUploadParamsAsync(long collectionId, long matchId, string securityToken)
		{
			throw new NotImplementedException("WebServiceClientMobileAdapter::GetUploadParamsAsync");
		}

		public override event EventHandler<AsyncCompletedEventArgs<UploadParams>> GetUploadParamsCompleted;

		public override void GetUserChannelBondAsync(long channelId, string securityToken)
		{
			throw new NotImplementedException("WebServiceClientMobileAdapter::GetUserChannelBondAsync");
		}

		public override event EventHandler<AsyncCompletedEventArgs<UserChannelRights>> GetUserChannelBondCompleted;

        /// <summary>
        /// Maps the adapter's collection-bond request onto the proxy's collection-rights operation.
        /// The proxy result is already a UserCollectionRights and is forwarded as it is.
        /// </summary>
        public override void GetUserCollectionBondAsync(long channelId, long collectionId, string securityToken)
        {
            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        if (GetUserCollectionBondCompleted != null)
                            GetUserCollectionBondCompleted?.Invoke(this, new AsyncCompletedEventArgs<UserCollectionRights>(new TimeoutException()));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    // Subscribes to GetUserCollectionRightsCompleted, the proxy event whose name
                    // differs from this adapter's GetUserCollectionBondCompleted.
                    m_client.GetUserCollectionRightsCompleted += delegate(object sender, Renmevik.Model.WebSession.GetUserCollectionRightsCompletedEventArgs e)
                    {
                        lock (m_mutex)
                        {
                            StopTimeoutTimer();

                            // A late or superseded rights response is dropped here, so a caller
                            // only sees rights for its most recent request.
                            if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                                return;

                            if (GetUserCollectionBondCompleted != null)
                            {
                                if (e.Error == null)
                                    GetUserCollectionBondCompleted(this, new AsyncCompletedEventArgs<UserCollectionRights>(e.Result, e.Cancelled));
                                else
                                    GetUserCollectionBondCompleted(this, new AsyncCompletedEventArgs<UserCollectionRights>(e.Error, e.Cancelled));
                            }
                        }
                    };
                }

                // Sends collectionId and the resolved token; m_counter is the user state checked
                // on return.
                m_client.GetUserCollectionRightsAsync(collectionId, GetSecurityToken(securityToken), m_counter);
            }
        }

		public override event EventHandler<AsyncCompletedEventArgs<UserCollectionRights>> GetUserCollectionBondCompleted;

        /// <summary>
        /// Fetches the current user's info from the security token alone, with the same timeout and
        /// stale-response handling.
        /// </summary>
        public override void GetUserInfoAsync(string securityToken)
        {
            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        if (GetUserInfoCompleted != null)
                            GetUserInfoCompleted?.Invoke(this, new AsyncCompletedEventArgs<UserInfo>(new TimeoutException()));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    m_client.GetUserInfoCompleted += delegate(object sender, Renmevik.Model.WebSession.GetUserInfoCompletedEventArgs e)
                    {
                        lock (m_mutex)
                        {
                            StopTimeoutTimer();

                            if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                                return;

                            if (GetUserInfoCompleted != null)
                            {
                                if (e.Error == null)
                                    GetUserInfoCompleted(this, new AsyncCompletedEventArgs<UserInfo>(e.Result, e.Cancelled));
                                else
                                    GetUserInfoCompleted(this, new AsyncCompletedEventArgs<UserInfo>(e.Error, e.Cancelled));
                            }
                        }
                    };
                }

                // The proxy call takes just the resolved token and the counter.
                m_client.GetUserInfoAsync(GetSecurityToken(securityToken), m_counter);
            }
        }

		public override event EventHandler<AsyncCompletedEventArgs<UserInfo>> GetUserInfoCompleted;

		public override void GetVideoPlayerSettingsAsync(long channelId, string securityToken)
		{
			throw new NotImplementedException("WebServiceClientMobileAdapter::GetVideoPlayerSettingsAsync");
		}

		public override event EventHandler<AsyncCompletedEventArgs<VideoPlayerSettings>> GetVideoPlayerSettingsCompleted;

		/// <summary>
		/// Requests the service version. Unlike the other calls it sends no security token, but it
		/// still uses the counter and the timeout.
		/// </summary>
		public override void GetWebServiceVersionAsync()
		{
			lock (m_mutex)
			{
				StopTimeoutTimer();

				m_hasTimedOut = false;

                m_counter++;

				m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
				{
					lock (m_mutex)
					{
						m_hasTimedOut = true;

                        if (GetWebServiceVersionCompleted != null)
                            GetWebServiceVersionCompleted?.Invoke(this, new AsyncCompletedEventArgs<string>(new TimeoutException()));
					}
				});

				if (!m_listenerRegistered)
				{
					m_listenerRegistered = true;
                    // Listens on the proxy's GetServiceVersionCompleted, whose string result is
                    // forwarded unchanged.
                    m_client.GetServiceVersionCompleted += delegate(object sender, Renmevik.Model.WebSession.GetServiceVersionCompletedEventArgs e)
					{
						lock (m_mutex)
						{
							StopTimeoutTimer();

                            if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                                return;

                            if (GetWebServiceVersionCompleted != null)
                            {
                                if (e.Error == null)
                                    GetWebServiceVersionCompleted(this, new AsyncCompletedEventArgs<string>(e.Result, e.Cancelled));
                                else
                                    GetWebServiceVersionCompleted(this, new AsyncCompletedEventArgs<string>(e.Error, e.Cancelled));
                            }
						}
					};
				}

                // m_counter is the only argument and serves as the user state for the stale check.
                m_client.GetServiceVersionAsync(m_counter);
			}
		}

		public override event EventHandler<AsyncCompletedEventArgs<string>> GetWebServiceVersionCompleted;

		public override void HasPublicReadAccessRightsAsync(DCPReference contentReference, string securityToken)
		{
			throw new NotImplementedException("WebServiceClientMobileAdapter::HasPublicReadAccessRightsAsync");
		}

		public override event EventHandler<AsyncCompletedEventArgs<bool>> HasPublicReadAccessRightsCompleted;

        public override void HasReadAccessRightsAsync(DCPReference contentReference, string securityToken)
		{
			throw new NotImplementedException("WebServiceClientMobileAdapter::HasReadAccessRightsAsync");
		}

        public override event EventHandler<AsyncCompletedEventArgs<bool>> HasReadAccessRightsCompleted;

        public override void GetLimitedSharingUrlAsync(DCPReference contentReference, string securityToken)
		{
			throw new NotImplementedException("WebServiceClientMobileAdapter::GetSharingUrlAsynAsync");
		}

        public override event EventHandler<AsyncCompletedEventArgs<string>> GetLimitedSharingUrlCompleted;

        #region write access

        /// <summary>
        /// Asks the service to count a match view. The completion carries no result value, so the
        /// proxy's own AsyncCompletedEventArgs is forwarded.
        /// </summary>
        public override void IncrementMatchViewCountAsync(long poolId, long collectionId, long matchId, string securityToken)
        {
            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        // Timeout arguments carry a TimeoutException, cancelled set to false, and
                        // no user state.
                        if (IncrementMatchViewCountCompleted != null)
                            IncrementMatchViewCountCompleted?.Invoke(this, new AsyncCompletedEventArgs(new TimeoutException(), false, null));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    // The proxy completion arguments are the plain AsyncCompletedEventArgs type,
                    // so there is no Result to convert.
                    m_client.IncrementViewCountCompleted += delegate(object sender, AsyncCompletedEventArgs e)
                    {
                    lock (m_mutex)
                    {
                        StopTimeoutTimer();

                        if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                            return;

                        if (IncrementMatchViewCountCompleted != null)
                        {
                            // The proxy's event arguments are passed on as they are, so
                            // subscribers see its Error, Cancelled and UserState. Here UserState
                            // is the counter value, not a caller-supplied state.
                            IncrementMatchViewCountCompleted(this, e);
                        }
                    }
                    };
                }

                // Sends collectionId and matchId with the resolved token.
                m_client.IncrementViewCountAsync(collectionId, matchId, GetSecurityToken(securityToken), m_counter);
            }
        }

        public override event EventHandler<AsyncCompletedEventArgs> IncrementMatchViewCountCompleted;

        /// <summary>
        /// Segment version of the view counter. It follows the same pattern as
        /// IncrementMatchViewCountAsync and forwards the proxy arguments directly.
        /// </summary>
        public override void IncrementSegmentViewCountAsync(long collectionId, long matchId, long segmentId, string securityToken)
        {
            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        if (IncrementSegmentViewCountCompleted != null)
                            IncrementSegmentViewCountCompleted?.Invoke(this, new AsyncCompletedEventArgs(new TimeoutException(), false, null));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    m_client.IncrementSegmentViewCountCompleted += delegate(object sender, AsyncCompletedEventArgs e)
                    {
                    lock (m_mutex)
                    {
                        StopTimeoutTimer();

                        if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                            return;

                        if (IncrementSegmentViewCountCompleted != null)
                        {
                            IncrementSegmentViewCountCompleted(this, e);
                        }
                    }
                    };
                }

                // Sends collectionId and segmentId with the resolved token.
                m_client.IncrementSegmentViewCountAsync(collectionId, segmentId, GetSecurityToken(securityToken), m_counter);
            }
        }

        public override event EventHandler<AsyncCompletedEventArgs> IncrementSegmentViewCountCompleted;

        /// <summary>
        /// Checks whether a match is among the user's favorites through the proxy's document
        /// favorite query, and reports a bool.
        /// </summary>
        public override void IsMatchFavoriteAsync(long channelId, long collectionId, long matchId, string securityToken)
        {
            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        if (IsMatchFavoriteCompleted != null)
                            IsMatchFavoriteCompleted?.Invoke(this, new AsyncCompletedEventArgs<bool>(new TimeoutException()));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    m_client.IsDocumentAlreadyFavoriteCompleted += delegate(object sender, Renmevik.Model.WebSession.IsDocumentAlreadyFavoriteCompletedEventArgs e)
                    {
                    lock (m_mutex)
                    {
                        StopTimeoutTimer();

                        // A stale or timed-out favorite answer is discarded, so only the newest
                        // request's answer reaches subscribers.
                        if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                            return;

                        if (IsMatchFavoriteCompleted != null)
                        {
                            if (e.Error == null)
                                IsMatchFavoriteCompleted(this, new AsyncCompletedEventArgs<bool>(e.Result, e.Cancelled));
                            else
                                IsMatchFavoriteCompleted(this, new AsyncCompletedEventArgs<bool>(e.Error, e.Cancelled));
                        }
                    }
                    };
                }

                // The three ids are packed into one DCPReference in channel, collection, match
                // order, the form the proxy call takes.
                m_client.IsDocumentAlreadyFavoriteAsync(new DCPReference(channelId, collectionId, matchId), GetSecurityToken(securityToken), m_counter);
            }
        }

        public override event EventHandler<AsyncCompletedEventArgs<bool>> IsMatchFavoriteCompleted;
        #endregion

        #region write access

        public override void ReportErrorOnServerAsync(Library.Web.WPException exception, string logContext)
        {
            throw new NotImplementedException("WebServiceClientMobileAdapter::HasReadAccessRightsAsync");
        }

        public override event EventHandler<AsyncCompletedEventArgs<bool>> ReportErrorOnServerCompleted;
        #endregion

        #region session access

        public override void SecurityTokenIsValidAsync(string securityToken)
        {
            throw new NotImplementedException("WebServiceClientMobileAdapter::SecurityTokenIsValidAsync");
        }

        public override event EventHandler<AsyncCompletedEventArgs<bool>> SecurityTokenIsValidCompleted;
        #endregion

        #region SendMail

        public override void SendMailAsync(string from, string to, string subject, string body, bool bcc, bool sendCopyToAuthor)
        {
            throw new NotImplementedException("WebServiceClientMobileAdapter::SendMailAsync");
        }

        public override void SendMailAsync(string from, string to, string subject, string body, bool bcc, bool sendCopyToAuthor, object userState)
        {
            throw new NotImplementedException("WebServiceClientMobileAdapter::SendMailAsync");
        }

        public override event EventHandler<AsyncCompletedEventArgs> SendMailCompleted;

        #endregion

        #region ContentExists

        public override void ContentExistsInDatabaseAsync(DCPReference contentReference)
        {
            throw new NotImplementedException("WebServiceClientMobileAdapter::ContentExistsInDatabaseAsync");
        }
        
        public override event EventHandler<AsyncCompletedEventArgs<bool>> ContentExistsInDatabaseCompleted;

        #endregion

        #region GetSharedUrl

        /// <summary>
        /// Overload without user state; it passes null, so the events it leads to carry a null user
        /// state.
        /// </summary>
        public override void GetSharedUrlAsync(DCPReference contentReference, string securityToken)
        {
            GetSharedUrlAsync(contentReference, securityToken, null);
        }

        /// <summary>
        /// Requests a shared URL for contentReference. userState is attached to the events this
        /// adapter raises, while m_counter is what travels to the proxy.
        /// </summary>
        public override void GetSharedUrlAsync(DCPReference contentReference, string securityToken, object userState)
        {
            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        // The timeout event carries this call's userState, with cancelled set to
                        // false.
                        if (GetSharedUrlCompleted != null)
                            GetSharedUrlCompleted?.Invoke(this, new AsyncCompletedEventArgs<GetSharedUrlResult>(new TimeoutException(), false, userState));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    m_client.GetSharedUrlCompleted += delegate(object sender, Renmevik.Model.WebSession.GetSharedUrlCompletedEventArgs e)
                    {
                    lock (m_mutex)
                    {
                        StopTimeoutTimer();

                        // Stale and timed-out filtering happens before any user state is attached
                        // to the outgoing event.
                        if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                            return;

                        if (GetSharedUrlCompleted != null)
                        {
                            if (e.Error == null)
                                GetSharedUrlCompleted(this, new AsyncCompletedEventArgs<GetSharedUrlResult>(e.Result, e.Cancelled, userState));
                            else
                                GetSharedUrlCompleted(this, new AsyncCompletedEventArgs<GetSharedUrlResult>(e.Error, e.Cancelled, userState));
                        }
                    }
                    };
                }

                // m_counter, not userState, is sent to the proxy, because the handler casts
                // e.UserState to int for the stale check.
                m_client.GetSharedUrlAsync(contentReference, GetSecurityToken(securityToken), m_counter);
            }
        }

        public override event EventHandler<AsyncCompletedEventArgs<GetSharedUrlResult>> GetSharedUrlCompleted;

        #endregion

        #region GetDocumentsFromCollection
        /// <summary>
        /// Overload without user state; delegates with null.
        /// </summary>
        public override void GetDocumentFromCollectionAsync(long collectionId, long documentId, string securityToken)
        {
            GetDocumentFromCollectionAsync(collectionId, documentId, securityToken, null);
        }

        /// <summary>
        /// Requests one document from a collection. It takes no lock and arms no timer, and its
        /// handler forwards each proxy completion with no timeout or counter check.
        /// </summary>
        public override void GetDocumentFromCollectionAsync(long collectionId, long documentId, string securityToken, object userState)
        {
            if (!m_listenerRegistered)
            {
                m_listenerRegistered = true;
                m_client.GetDocumentFromCollectionCompleted += delegate(object sender, Renmevik.Model.WebSession.GetDocumentFromCollectionCompletedEventArgs e)
                {
                    if (GetDocumentFromCollectionCompleted != null)
                    {
                        if (e.Error == null)
                            GetDocumentFromCollectionCompleted(this, new AsyncCompletedEventArgs<string>(e.Result, e.Cancelled));
                        else
                            GetDocumentFromCollectionCompleted(this, new AsyncCompletedEventArgs<string>(e.Error, e.Cancelled));
                    }
                };
            }

            // The current m_counter is sent as user state without being incremented first.
            m_client.GetDocumentFromCollectionAsync(collectionId, documentId, GetSecurityToken(securityToken), m_counter);
        }

        public override event EventHandler<AsyncCompletedEventArgs<string>> GetDocumentFromCollectionCompleted;
        #endregion

        #region CountFavoriteMatch
        /// <summary>
        /// Overload without user state; delegates with null.
        /// </summary>
        public override void CountFavoriteMatchAsync(string securityToken)
        {
            CountFavoriteMatchAsync(securityToken, null);
        }
        /// <summary>
        /// Counts the user's favorite matches through the proxy's favorite-document count, and
        /// forwards the int result with this call's userState.
        /// </summary>
        public override void CountFavoriteMatchAsync(string securityToken, object userState)
        {

            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        if (CountFavoriteMatchCompleted != null)
                            CountFavoriteMatchCompleted?.Invoke(this, new AsyncCompletedEventArgs<int>(new TimeoutException(), false, userState));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    m_client.CountFavoriteDocumentCompleted += delegate(object sender, Renmevik.Model.WebSession.CountFavoriteDocumentCompletedEventArgs e)
                    {
                        lock (m_mutex)
                        {
                            StopTimeoutTimer();

                            // Same drop rule: a response tagged with an older counter, or one
                            // arriving after the timeout fired, raises nothing.
                            if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                                return;

                            if (CountFavoriteMatchCompleted != null)
                            {
                                if (e.Error == null)
                                    CountFavoriteMatchCompleted(this, new AsyncCompletedEventArgs<int>(e.Result, e.Cancelled, userState));
                                else
                                    CountFavoriteMatchCompleted(this, new AsyncCompletedEventArgs<int>(e.Error, e.Cancelled, userState));
                            }
                        }
                    };
                }

                m_client.CountFavoriteDocumentAsync(GetSecurityToken(securityToken), m_counter);
            }
        }

        public override event EventHandler<AsyncCompletedEventArgs<int>> CountFavoriteMatchCompleted;
        #endregion

        #region GetFavoriteMatchList
        /// <summary>
        /// Overload without user state; delegates with null.
        /// </summary>
        public override void GetFavoriteMatchListAsync(string securityToken)
        {
            GetFavoriteMatchListAsync(securityToken, null);
        }
        /// <summary>
        /// Lists the user's favorite matches as DCPReference values from the proxy's
        /// favorite-document list, with the same lock, timeout and stale checks.
        /// </summary>
        public override void GetFavoriteMatchListAsync(string securityToken, object userState)
        {
            
            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        if (GetFavoriteMatchListCompleted != null)
                            GetFavoriteMatchListCompleted?.Invoke(this, new AsyncCompletedEventArgs<DCPReference[]>(new TimeoutException(), false, userState));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    m_client.GetFavoriteDocumentListCompleted += delegate(object sender, Renmevik.Model.WebSession.GetFavoriteDocumentListCompletedEventArgs e)
                    {
                        lock (m_mutex)
                        {
                            StopTimeoutTimer();

                            // Responses from superseded list requests are ignored, so a quick
                            // second request replaces the first one's result.
                            if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                                return;

                            if (GetFavoriteMatchListCompleted != null)
                            {
                                if (e.Error == null)
                                    GetFavoriteMatchListCompleted(this, new AsyncCompletedEventArgs<DCPReference[]>(e.Result, e.Cancelled, userState));
                                else
                                    GetFavoriteMatchListCompleted(this, new AsyncCompletedEventArgs<DCPReference[]>(e.Error, e.Cancelled, userState));
                            }
                        }
                    };
                }

                m_client.GetFavoriteDocumentListAsync(GetSecurityToken(securityToken), m_counter);
            }
        }

        public override event EventHandler<AsyncCompletedEventArgs<DCPReference[]>> GetFavoriteMatchListCompleted;
        #endregion

        #region SearchPlayList
        /// <summary>
        /// Overload without user state; delegates with null.
        /// </summary>
        public override void SearchPlayListAsync(int startIndex1, int stopIndex1, SearchPlayListFlagEnum targetPlayList, string searchStringOpt, long? poolIdOpt, PlayListSortOrderEnum sortOrder, string securityToken)
        {
            SearchPlayListAsync(startIndex1, stopIndex1, targetPlayList, searchStringOpt, poolIdOpt, sortOrder, securityToken, null);
        }
        /// <summary>
        /// Searches playlists for the range bounded by startIndex1 and stopIndex1, using the given
        /// target, optional search text, optional pool id and sort order. The proxy returns the
        /// items and a total count separately, and the handler combines them into one
        /// PlaylistInfoListPage.
        /// </summary>
        public override void SearchPlayListAsync(int startIndex1, int stopIndex1, SearchPlayListFlagEnum targetPlayList, string searchStringOpt, long? poolIdOpt, PlayListSortOrderEnum sortOrder, string securityToken, object userState)
        {
            lock (m_mutex)
            {
                StopTimeoutTimer();
                m_hasTimedOut = false;
                m_counter++;
                m_timeout = new OneTimeDispatcherTimer(TIMEOUT * 1000, delegate()
                {
                    lock (m_mutex)
                    {
                        m_hasTimedOut = true;

                        if (SearchPlayListCompleted != null)
                            SearchPlayListCompleted?.Invoke(this, new AsyncCompletedEventArgs<PlaylistInfoListPage>(new TimeoutException(), false, userState));
                    }
                });

                if (!m_listenerRegistered)
                {
                    m_listenerRegistered = true;
                    m_client.SearchPlayListCompleted += delegate(object sender, Renmevik.Model.WebSession.SearchPlayListCompletedEventArgs e)
                    {
                        lock (m_mutex)
                        {
                            StopTimeoutTimer();

                            // Paging requests made in quick succession leave only the last page to
                            // be reported; older pages are dropped by the counter check.
                            if (m_hasTimedOut || ((int)(e.UserState)) < m_counter)
                                return;

                            if (SearchPlayListCompleted != null)
                            {
                                if (e.Error == null)
                                {
                                    // The page holds e.Result as this page's items and
                                    // e.totalCount as the full count. A caller can then show, say,
                                    // 20 items out of 135 and work out the remaining pages.
                                    PlaylistInfoListPage page = new PlaylistInfoListPage();
                                    page.PlaylistInfoList = e.Result;
                                    page.TotalCount = e.totalCount;
                                    SearchPlayListCompleted(this, new AsyncCompletedEventArgs<PlaylistInfoListPage>(page, e.Cancelled, userState));
                                }
                                else
                                    SearchPlayListCompleted(this, new AsyncCompletedEventArgs<PlaylistInfoListPage>(e.Error, e.Cancelled, userState));
                            }
                        }
                    };
                }

                // Every search parameter is forwarded unchanged; only the token is resolved, and
                // m_counter is appended as user state.
                m_client.SearchPlayListAsync(startIndex1, stopIndex1, targetPlayList, searchStringOpt, poolIdOpt, sortOrder, GetSecurityToken(securityToken), m_counter);
            }
        }

        /// <summary>
        /// Raised with a combined page, the proxy error, or a TimeoutException, each carrying the
        /// caller's userState.
        /// </summary>
        public override event EventHandler<AsyncCompletedEventArgs<PlaylistInfoListPage>> SearchPlayListCompleted;
        #endregion
    }
}
