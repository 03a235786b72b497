/*
 * Adapts a generated WCF proxy for the mobile device service to the base adapter's event-based
 * interface. Most Async methods send one request through m_client and turn the proxy's completion
 * event into this class's own Completed event. Login and sign-in calls encrypt their input with
 * the shared ClientMessageSecurityBehavior and send the symmetric key along. On reply they decrypt
 * the result and store any returned security token on that behavior. Content-access,
 * account-linking, attachment and channel calls instead share one timeout timer, a call counter
 * and a timed-out flag under m_mutex, so a late or superseded reply is dropped. Completion
 * handlers are attached lazily, guarded by m_listenerRegistered.
 */
namespace Renmevik.Model.WebSession
{
	using System;
	using System.Linq;
	using System.ComponentModel;
	using System.ServiceModel;

	public partial class WebServiceClientMobileAdapter : WebServiceClientAdapterBase, IWebServiceClientReadAccess, IWebServiceClientWriteAccess, IWebServiceClientUpload, IWebServiceClientAccount, IWebServiceClientActivation
	{
		#region Class variables

		/// <summary>
		/// Proxy built by CreateWCFClient in the constructor; every request below goes out through
		/// it, and every completion handler below is attached to one of its events.
		/// </summary>
		private MobileDeviceServiceClient m_client;
		/// <summary>
		/// Refers to the single static g_cryptorBehavior, so the login session, symmetric key and
		/// security token it holds are shared by every adapter instance rather than kept per
		/// adapter.
		/// </summary>
		private Renmevik.WebService.Client.Security.ClientMessageSecurityBehavior m_cryptorBehavior;
		/// <summary>
		/// Tested and set by every Async method that sends a request, before it attaches its
		/// handler to m_client, so repeated calls on this instance do not stack a second handler on
		/// the same event; one flag serves all the methods.
		/// </summary>
		private bool m_listenerRegistered = false;

		/// <summary>
		/// Lock for the timed calls: starting a call, the timer callback and the reply handler all
		/// take it before touching m_counter, m_hasTimedOut or m_timeout. Subscribers are raised
		/// while it is held; a subscriber that starts another timed call on the same thread simply
		/// re-enters it, since Monitor locks are reentrant.
		/// </summary>
		private object m_mutex = new object();
		/// <summary>
		/// Set by the timer callback once TIMEOUT has passed and cleared when the next timed call
		/// starts; while it is set, the reply handler drops the reply, so the caller does not get a
		/// second completion after the TimeoutException.
		/// </summary>
		private bool m_hasTimedOut;
		/// <summary>
		/// Allows us to keep track of call to the web service
		/// so that if there is a timeout we can ignore it if the event is raised after the time out
		/// </summary>
		private int m_counter              = 0;
		/// <summary>
		/// The single pending timer for the latest timed call. Starting a new call cancels it
		/// first, so an earlier call's timeout cannot fire once a later call has begun. It is null
		/// before the first call and after StopTimeoutTimer.
		/// </summary>
		private Renmevik.Common.OneTimeDispatcherTimer m_timeout;
		#endregion

		#region Static

		/// <summary>
		/// Seconds a call may take before it is reported as timed out.
		/// </summary>
		internal static int TIMEOUT = 30;
		/// <summary>
		/// The server's base address comes from the setting EASYNOTE_SERVER_URL until the application sets it.
		/// </summary>
		private static string g_serverBaseUrl = Environment.GetEnvironmentVariable("EASYNOTE_SERVER_URL");
		private static readonly string g_serviceName = "MobileDeviceService.svc";
		private static readonly string g_interfaceVersion = "3.0";
		/// <summary>
		/// One behavior object for the whole process; each constructor adds this same object to its
		/// own proxy's endpoint.
		/// </summary>
		private static readonly Renmevik.WebService.Client.Security.ClientMessageSecurityBehavior g_cryptorBehavior = new Renmevik.WebService.Client.Security.ClientMessageSecurityBehavior();

		/// <summary>
		/// Read only by CreateWCFClient, so a new value affects adapters constructed afterwards,
		/// not proxies that already exist.
		/// </summary>
		public static string ServerBaseUrl
		{
			get { return g_serverBaseUrl; }
			set { g_serverBaseUrl = value; }
		}

		public static string InterfaceVersion
		{
			get { return g_interfaceVersion; }
		}

		/// <summary>
		/// Builds a proxy for the service at the current ServerBaseUrl, using HTTPS transport
		/// security with no client credentials, the largest message limits an int allows, and
		/// five-minute send and receive timeouts.
		/// </summary>
		private static MobileDeviceServiceClient CreateWCFClient()
		{
			// Joined without trimming: a base X yields X/MobileDeviceService.svc, and a base that
			// already ends in a slash produces two slashes.
			System.ServiceModel.EndpointAddress endPoint = new System.ServiceModel.EndpointAddress(ServerBaseUrl + "/" + g_serviceName);

			// This assigns rather than adds, so the process-wide setting is limited to TLS 1.2 for
			// every later connection that uses ServicePointManager; it is reassigned on each
			// adapter construction.
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

			// With transport security, WCF rejects an endpoint address whose scheme is not https.
			System.ServiceModel.WSHttpBinding binding = new System.ServiceModel.WSHttpBinding(System.ServiceModel.SecurityMode.Transport);
			binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
			// int.MaxValue, 2147483647 bytes, is used for both the buffer pool and the largest
			// received message, so large replies are not cut off by the binding's default limits.
			int maxMessageSize = int.MaxValue;
			binding.MaxBufferPoolSize = maxMessageSize;
			binding.MaxReceivedMessageSize = maxMessageSize;
			// These five-minute limits are far longer than the 30-second TIMEOUT, so for the timed
			// calls the adapter's own timer reports first; the untimed login, token and sign-in
			// calls rely only on these.
			binding.SendTimeout = new System.TimeSpan(0, 5, 0);
			binding.ReceiveTimeout = new System.TimeSpan(0, 5, 0);

			MobileDeviceServiceClient client = new MobileDeviceServiceClient(binding, endPoint);
			return client;
		}


		/// <summary>
		/// Wraps a token string in the service's token object by parsing it as a Guid. Guid.Parse
		/// throws ArgumentNullException for null and FormatException for text that is not a Guid.
		/// That exception leaves the calling Async method before its request is sent.
		/// </summary>
		public static schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken GetSecurityToken(string token)
		{
			schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken sessionTokenObj = new schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken();
			Guid idGuid = Guid.Parse(token);
			sessionTokenObj.Id = idGuid;
			return sessionTokenObj;
		}

		/// <summary>
		/// Maps each of the four session-layer pool kinds to the service enum member of the same
		/// name.
		/// </summary>
		private static www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum ToServiceKind(Renmevik.Model.Session.ContentPoolInfoServiceKind kind)
		{
			switch (kind)
			{
			case Renmevik.Model.Session.ContentPoolInfoServiceKind.ChannelUserContent: return www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum.ChannelUserContent;
			case Renmevik.Model.Session.ContentPoolInfoServiceKind.OtherChannelUserContent: return www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum.OtherChannelUserContent;
			case Renmevik.Model.Session.ContentPoolInfoServiceKind.ChannelContent: return www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum.ChannelContent;
			case Renmevik.Model.Session.ContentPoolInfoServiceKind.MemberContent: return www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum.MemberContent;
			}

			// Any value not listed in the switch falls through to Unknown instead of throwing.
			return www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum.Unknown;
		}


		#endregion

		#region Constructors

		/// <summary>
		/// Each instance gets its own proxy but attaches the shared static behavior, so a token
		/// stored by one adapter's login reply is visible to every adapter.
		/// </summary>
		public WebServiceClientMobileAdapter() : base()
		{
			m_client                         = CreateWCFClient();
			m_cryptorBehavior                = g_cryptorBehavior;
			m_client.Endpoint.EndpointBehaviors.Add(m_cryptorBehavior);
		}

		#endregion
		#region IWebServiceClent methods

		#region Read access

		/// <summary>
		/// Cancels and forgets the pending timer and does nothing when none is pending; every
		/// caller here already holds m_mutex.
		/// </summary>
		private void StopTimeoutTimer()
		{
			if (m_timeout != null)
			{
				m_timeout.Cancel();
				m_timeout = null;
			}
		}

		/// <summary>
		/// Timed call: under m_mutex it replaces any pending timer, clears the timed-out flag,
		/// bumps m_counter and sends the request with that counter as user state. Either the reply
		/// handler or the timer then raises CheckContentAccessCompleted.
		/// </summary>
		public override void CheckContentAccessAsync(Renmevik.Library.Base.DCPReference contentReference, string securityToken)
		{
			lock (m_mutex)
			{
				StopTimeoutTimer();

				m_hasTimedOut = false;
				m_counter++;
				// A TIMEOUT of 30 times 1000 gives 30000, the value passed to the timer; when it
				// fires, it raises the event with a TimeoutException and a null user state.
				m_timeout = new Renmevik.Common.OneTimeDispatcherTimer(TIMEOUT * 1000, () =>
				{
					lock (m_mutex)
					{
						// Set before raising, so a reply that arrives after this point fails the
						// handler's check and is dropped.
						m_hasTimedOut = true;
						CheckContentAccessCompleted?.Invoke(this, new AsyncCompletedEventArgs<Renmevik.Library.Web.ContentAccessFlags>(new System.TimeoutException(), false, null));
					}
				});

				if (!m_listenerRegistered)
				{
					m_listenerRegistered = true;
					m_client.CheckContentAccessCompleted += (sender, e) =>
					{
						lock (m_mutex)
						{
							StopTimeoutTimer();
							// Drops stale replies: after two calls m_counter is 2, so a reply
							// carrying user state 1 fails 1 < 2 and is ignored, while the reply
							// carrying 2 is delivered unless the timer has already fired.
							if (m_hasTimedOut || (int)e.UserState < m_counter)
							{
								return;
							}

							if (CheckContentAccessCompleted != null)
							{
								if (e.Error == null)
								{
									// A plain cast, so the service value keeps its underlying
									// number rather than being matched by name.
									Renmevik.Library.Web.ContentAccessFlags result = (Renmevik.Library.Web.ContentAccessFlags)e.Result;
									CheckContentAccessCompleted(this, new AsyncCompletedEventArgs<Renmevik.Library.Web.ContentAccessFlags>(result, e.Cancelled, null));
								}
								else
								{
									CheckContentAccessCompleted(this, new AsyncCompletedEventArgs<Renmevik.Library.Web.ContentAccessFlags>(e.Error, e.Cancelled, null));
								}
							}
						}
					};
				}

				// m_counter is boxed as the user state, and the handler's (int) cast depends on it
				// being an int.
				m_client.CheckContentAccessAsync(contentReference, GetSecurityToken(securityToken), m_counter);
			}
		}

		/// <summary>
		/// Raised either by the timer with a TimeoutException or by the reply handler with the
		/// access flags or the service error; the user state is null in both cases.
		/// </summary>
		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Web.ContentAccessFlags>> CheckContentAccessCompleted;
		#endregion

		#region Account

		/// <summary>
		/// Login with a LoginInfo: starts a fresh login session on the shared behavior, then sends
		/// the serialized info encrypted, together with the behavior's symmetric key. On reply it
		/// decrypts and parses a CreateSecurityTokenResult. No timer guards this call.
		/// </summary>
		public override void CreateSecurityTokenAsync(Renmevik.DCPSecurity.Base.LoginInfo loginInfo)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.CreateSecurityTokenExtCompleted += (sender, e) =>
					{
						// Decoding, parsing and storing the token all happen inside this check, so
						// with no subscriber the reply is discarded and no token is stored on the
						// behavior.
						if (CreateSecurityTokenCompleted != null)
						{
							if (e.Error == null)
							{
								try
								{
									// Decrypted by the same shared behavior that encrypted the
									// request, with the same false flag that Encode received.
									string decodedResult = m_cryptorBehavior.Decode(e.Result, false);

									Renmevik.DCPSecurity.Base.CreateSecurityTokenResult result = Renmevik.DCPSecurity.Base.CreateSecurityTokenResult.CreateFromSerializedString(decodedResult);
									// A result carrying an empty Guid leaves the token the
									// behavior already held; any other token replaces it before
									// subscribers see the result.
									if (result.SecurityToken != Guid.Empty)
									{
										m_cryptorBehavior.SetSecurityToken(result.SecurityToken);
									}

									CreateSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(result, e.Cancelled, e.UserState));
								}
								catch (Exception exc)
								{
									// Decryption or parse failures reach subscribers as the
									// event's error instead of propagating out of the proxy's
									// completion handler.
									CreateSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(exc, e.Cancelled, e.UserState));
								}
							}
							else
							{
								CreateSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(e.Error, e.Cancelled, e.UserState));
							}
						}
					};
			}

			// The session is started before Encode runs and before SymetricKey is read, so the
			// payload and the key sent with it both come from this session.
			m_cryptorBehavior.InitializeLoginSession();
			String loginInfoString = loginInfo.WriteToSerializedString();
			String loginInfoCrypted = m_cryptorBehavior.Encode(loginInfoString, false);

			m_client.CreateSecurityTokenExtAsync(loginInfoCrypted, m_cryptorBehavior.SymetricKey);
		}

		/// <summary>
		/// Same flow as the LoginInfo overload, except that BuildCryptedCredentials packs and
		/// encrypts the credentials and the request goes to the service's CreateSecurityToken2
		/// operation.
		/// </summary>
		public override void CreateSecurityTokenAsync(string username, string password)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.CreateSecurityToken2Completed += (sender, e) =>
					{
						if (CreateSecurityTokenCompleted != null)
						{
							if (e.Error == null)
							{
								try
								{
									String decodedResult = m_cryptorBehavior.Decode(e.Result, false);
									Renmevik.DCPSecurity.Base.CreateSecurityTokenResult result = Renmevik.DCPSecurity.Base.CreateSecurityTokenResult.CreateFromSerializedString(decodedResult);

									if (result.SecurityToken != Guid.Empty)
									{
										m_cryptorBehavior.SetSecurityToken(result.SecurityToken);
									}
									CreateSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(result, e.Cancelled, e.UserState));
								}
								catch (Exception exc)
								{
									CreateSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(exc, e.Cancelled, e.UserState));
								}
							}
							else
							{
								CreateSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(e.Error, e.Cancelled, e.UserState));
							}
						}
					};
			}


			m_cryptorBehavior.InitializeLoginSession();
			String loginInfoCrypted = m_cryptorBehavior.BuildCryptedCredentials(username, password);
			m_client.CreateSecurityToken2Async(loginInfoCrypted, m_cryptorBehavior.SymetricKey);
		}

		/// <summary>
		/// Raised by both CreateSecurityTokenAsync overloads.
		/// </summary>
		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>> CreateSecurityTokenCompleted;

		/// <summary>
		/// External-login variant of the same encrypt, send, decrypt and store-token flow,
		/// reporting through its own event.
		/// </summary>
		public override void CreateExternalLoginSecurityTokenAsync(Renmevik.DCPSecurity.Base.ExternalLoginInfo externalLoginInfo)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.CreateExternalLoginSecurityTokenCompleted += (sender, e) =>
					{
						if (CreateExternalLoginSecurityTokenCompleted != null)
						{
							if (e.Error == null)
							{
								try
								{
									String decodedResult = m_cryptorBehavior.Decode(e.Result, false);
									Renmevik.DCPSecurity.Base.CreateSecurityTokenResult result = Renmevik.DCPSecurity.Base.CreateSecurityTokenResult.CreateFromSerializedString(decodedResult);

									if (result.SecurityToken != Guid.Empty)
									{
										m_cryptorBehavior.SetSecurityToken(result.SecurityToken);
									}
									CreateExternalLoginSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(result, e.Cancelled, e.UserState));
								}
								catch (Exception exc)
								{
									CreateExternalLoginSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(exc, e.Cancelled, e.UserState));
								}
							}
							else
							{
								CreateExternalLoginSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(e.Error, e.Cancelled, e.UserState));
							}
						}
					};
			}

			m_cryptorBehavior.InitializeLoginSession();
			String loginInfoString = externalLoginInfo.WriteToSerializedString();
			String loginInfoCrypted = m_cryptorBehavior.Encode(loginInfoString, false);
			m_client.CreateExternalLoginSecurityTokenAsync(loginInfoCrypted, m_cryptorBehavior.SymetricKey);
		}

		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>> CreateExternalLoginSecurityTokenCompleted;
		#endregion

		#region Account

		/// <summary>
		/// Automatic-login variant that serializes an AutomaticLoginInfo and calls the service's
		/// Ext operation; both CreateAutomaticSecurityTokenAsync overloads report through
		/// CreateAutomaticSecurityTokenCompleted.
		/// </summary>
		public override void CreateAutomaticSecurityTokenAsync(Renmevik.DCPSecurity.Base.AutomaticLoginInfo automaticLoginInfo)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.CreateAutomaticSecurityTokenExtCompleted += (sender, e) =>
					{
						if (CreateAutomaticSecurityTokenCompleted != null)
						{
							if (e.Error == null)
							{
								try
								{
									String decodedResult = m_cryptorBehavior.Decode(e.Result, false);
									Renmevik.DCPSecurity.Base.CreateSecurityTokenResult result = Renmevik.DCPSecurity.Base.CreateSecurityTokenResult.CreateFromSerializedString(decodedResult);

								if (result.SecurityToken != Guid.Empty)
								{
									m_cryptorBehavior.SetSecurityToken(result.SecurityToken);
								}

								CreateAutomaticSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(result, e.Cancelled, e.UserState));
								}
								catch (Exception exc)
								{
									CreateAutomaticSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(exc, e.Cancelled, e.UserState));
								}
							}
							else
							{
								CreateAutomaticSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(e.Error, e.Cancelled, e.UserState));
							}
						}
					};
			}

			m_cryptorBehavior.InitializeLoginSession();
			String loginInfoString = automaticLoginInfo.WriteToSerializedString();
			String loginInfoCrypted = m_cryptorBehavior.Encode(loginInfoString, false);

			m_client.CreateAutomaticSecurityTokenExtAsync(loginInfoCrypted, m_cryptorBehavior.SymetricKey);
		}

		/// <summary>
		/// Encrypts the bare id string rather than a serialized object, and calls the service
		/// operation without the Ext suffix.
		/// </summary>
		public override void CreateAutomaticSecurityTokenAsync(string automaticLoginId)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.CreateAutomaticSecurityTokenCompleted += (sender, e) =>
					{
						if (CreateAutomaticSecurityTokenCompleted != null)
						{
							if (e.Error == null)
							{
								try
								{
									String decodedResult = m_cryptorBehavior.Decode(e.Result, false);
									Renmevik.DCPSecurity.Base.CreateSecurityTokenResult result = Renmevik.DCPSecurity.Base.CreateSecurityTokenResult.CreateFromSerializedString(decodedResult);

									if (result.SecurityToken != Guid.Empty)
									{
										m_cryptorBehavior.SetSecurityToken(result.SecurityToken);
									}
									CreateAutomaticSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(result, e.Cancelled, e.UserState));
								}
								catch (Exception exc)
								{
									CreateAutomaticSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(exc, e.Cancelled, e.UserState));
								}
							}
							else
							{
								CreateAutomaticSecurityTokenCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>(e.Error, e.Cancelled, e.UserState));
							}
						}
					};
			}

			m_cryptorBehavior.InitializeLoginSession();
			String loginInfoCrypted = m_cryptorBehavior.Encode(automaticLoginId, false);

			m_client.CreateAutomaticSecurityTokenAsync(loginInfoCrypted, m_cryptorBehavior.SymetricKey);
		}

		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>> CreateAutomaticSecurityTokenCompleted;

		/// <summary>
		/// Throws at once; no request is sent, and this class does not raise
		/// CreateSecurityTokenForDomainCompleted.
		/// </summary>
		public override void CreateSecurityTokenForDomainAsync(Int64 channelId, String domain)
		{
			throw (new NotImplementedException("WebServiceClientMobileAdapter::CreateSecurityTokenForDomainAsync"));
		}

		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateSecurityTokenResult>> CreateSecurityTokenForDomainCompleted;

		#endregion
		#region Sign in

		/// <summary>
		/// Differs from token creation in that the reply is parsed as a SignInResponse; when its
		/// token is not empty, it is stored on the shared behavior in the same way.
		/// </summary>
		public override void SignInDirectAsync(Renmevik.DCPSecurity.Base.LoginInfo loginInfo)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.SignInDirectCompleted += (sender, e) =>
					{
						if (SignInCompleted != null)
						{
							if (e.Error == null)
							{
								try
								{
									String resultStr = m_cryptorBehavior.Decode(e.Result, false);
									Renmevik.DCPSecurity.Base.SignInResponse result = Renmevik.DCPSecurity.Base.SignInResponse.CreateFromSerializedString(resultStr);
									if (result.SecurityToken != Guid.Empty)
									{
										m_cryptorBehavior.SetSecurityToken(result.SecurityToken);
									}

									SignInCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>(result, e.Cancelled, e.UserState));
								}
								catch (Exception exc)
								{
									SignInCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>(exc, e.Cancelled, e.UserState));
								}
							}
							else
							{
								SignInCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>(e.Error, e.Cancelled, e.UserState));
							}
						}
					};
			}

			m_cryptorBehavior.InitializeLoginSession();
			String loginInfoString = loginInfo.WriteToSerializedString();
			String loginInfoCrypted = m_cryptorBehavior.Encode(loginInfoString, false);
			m_client.SignInDirectAsync(loginInfoCrypted, m_cryptorBehavior.SymetricKey);
		}

		/// <summary>
		/// Same as SignInDirectAsync, but with an AutomaticLoginInfo and the service's
		/// SignInAutomatic operation.
		/// </summary>
		public override void SignInAutomaticAsync(Renmevik.DCPSecurity.Base.AutomaticLoginInfo automaticLoginInfo)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.SignInAutomaticCompleted += (sender, e) =>
					{
						if (SignInCompleted != null)
						{
							if (e.Error == null)
							{
								try
								{
									String resultStr = m_cryptorBehavior.Decode(e.Result, false);
									Renmevik.DCPSecurity.Base.SignInResponse result = Renmevik.DCPSecurity.Base.SignInResponse.CreateFromSerializedString(resultStr);
									if (result.SecurityToken != Guid.Empty)
									{
										m_cryptorBehavior.SetSecurityToken(result.SecurityToken);
									}

									SignInCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>(result, e.Cancelled, e.UserState));
								}
								catch (Exception exc)
								{
									SignInCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>(exc, e.Cancelled, e.UserState));
								}
							}
							else
							{
								SignInCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>(e.Error, e.Cancelled, e.UserState));
							}
						}
					};
			}

			m_cryptorBehavior.InitializeLoginSession();
			String loginInfoString = automaticLoginInfo.WriteToSerializedString();
			String loginInfoCrypted = m_cryptorBehavior.Encode(loginInfoString, false);
			m_client.SignInAutomaticAsync(loginInfoCrypted, m_cryptorBehavior.SymetricKey);
		}

		/// <summary>
		/// Same flow, with an ExternalLoginInfo and the SignInExternal operation.
		/// </summary>
		public override void SignInExternalAsync(Renmevik.DCPSecurity.Base.ExternalLoginInfo externalLoginInfo)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.SignInExternalCompleted += (sender, e) =>
					{
						if (SignInCompleted != null)
						{
							if (e.Error == null)
							{
								try
								{
									String resultStr = m_cryptorBehavior.Decode(e.Result, false);
									Renmevik.DCPSecurity.Base.SignInResponse result = Renmevik.DCPSecurity.Base.SignInResponse.CreateFromSerializedString(resultStr);
									if (result.SecurityToken != Guid.Empty)
									{
										m_cryptorBehavior.SetSecurityToken(result.SecurityToken);
									}

									SignInCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>(result, e.Cancelled, e.UserState));
								}
								catch (Exception exc)
								{
									SignInCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>(exc, e.Cancelled, e.UserState));
								}
							}
							else
							{
								SignInCompleted(this, new AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>(e.Error, e.Cancelled, e.UserState));
							}
						}
					};
			}

			m_cryptorBehavior.InitializeLoginSession();
			String loginInfoString = externalLoginInfo.WriteToSerializedString();
			String loginInfoCrypted = m_cryptorBehavior.Encode(loginInfoString, false);
			m_client.SignInExternalAsync(loginInfoCrypted, m_cryptorBehavior.SymetricKey);
		}

		/// <summary>
		/// Raised by all three SignIn methods.
		/// </summary>
		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse>> SignInCompleted;

		#endregion
		#region Password

		/// <summary>
		/// Pass-through with no encryption and no timer: the token string is parsed into a Guid and
		/// the proxy's completion args are re-raised unchanged, with this adapter as sender. The
		/// token stored on the behavior is not touched.
		/// </summary>
		public override void RevokeSecurityTokenAsync(String username, Renmevik.DCPSecurity.Base.ClientAppInfo clientAppInfo, String securityToken)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.RevokeSecurityTokenCompleted += (sender, e) =>
					{
						if (RevokeSecurityTokenCompleted != null)
						{
							RevokeSecurityTokenCompleted(this, e);
						}
					};
			}

			m_client.RevokeSecurityTokenAsync(username, clientAppInfo, GetSecurityToken(securityToken));
		}

		public override event EventHandler<AsyncCompletedEventArgs> RevokeSecurityTokenCompleted;
		#endregion

		#region Upgrade security token

		/// <summary>
		/// Pass-through like RevokeSecurityTokenAsync; the proxy's args object is forwarded as is,
		/// typed as the base AsyncCompletedEventArgs.
		/// </summary>
		public override void UpgradeSecurityTokenWithLimitedAccessAsync(String token, Renmevik.DCPSecurity.Base.LimitedAccessRequest limitedAccessRequest)
		{
			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;
				m_client.UpgradeSecurityTokenWithLimitedAccessCompleted += (sender, e) =>
					{
						if (UpgradeSecurityTokenWithLimitedAccessCompleted != null)
						{
							UpgradeSecurityTokenWithLimitedAccessCompleted(this, e);
						}
					};
			}

			m_client.UpgradeSecurityTokenWithLimitedAccessAsync(GetSecurityToken(token), limitedAccessRequest);
		}

		public override event EventHandler<AsyncCompletedEventArgs> UpgradeSecurityTokenWithLimitedAccessCompleted;
		#endregion
		#region Annotations

		public override void GetAnnotationListAsync(Int64 matchId, Int64 segmentId, String securityToken)
		{
			// Throws at once; no request is sent.
			throw (new NotImplementedException("WebServiceClientMobileAdapter::GetAnnotationListAsync"));
		}

		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.TextualAnnotation[]>> GetAnnotationListCompleted;
		#endregion
		#region Anonymous Token

		public override void GetAnonymousTokenAsync()
		{
			// Starts a new login session before anything else. The anonymous reply is neither
			// decrypted nor stored on the behavior; it is only handed to subscribers.
			m_cryptorBehavior.InitializeLoginSession();

			if (!m_listenerRegistered)
			{
				m_listenerRegistered = true;

				m_client.GetAnonymousTokenCompleted += (sender, e) =>
					{
						if (GetAnonymousTokenCompleted != null)
						{
							if (e.Error == null)
							{
								// Only the Id of the returned token object is passed on, converted
								// to text.
								String tokenStr = e.Result.Id.ToString();
								GetAnonymousTokenCompleted(this, new AsyncCompletedEventArgs<String>(tokenStr, e.Cancelled, e.UserState));
							}
							else
							{
								GetAnonymousTokenCompleted(this, new AsyncCompletedEventArgs<String>(e.Error, e.Cancelled, e.UserState));
							}
						}
					};
			}
			m_client.GetAnonymousTokenAsync();
		}

		public override event EventHandler<AsyncCompletedEventArgs<String>> GetAnonymousTokenCompleted;
		#endregion

		#region Account

			#region Branded app

		/// <summary>
		/// Make the account accessible from branded app.
		/// </summary>
		public override void LinkAccountToBrandedAppAsync(Int64 channelId, String securityToken)
		{
			// Timed like CheckContentAccessAsync: m_counter goes out as the user state, and the
			// timer raises a TimeoutException if no current reply arrives within TIMEOUT seconds.
			lock (m_mutex)
			{
				StopTimeoutTimer();

				m_hasTimedOut = false;
				m_counter++;
				m_timeout = new Renmevik.Common.OneTimeDispatcherTimer(TIMEOUT * 1000, () =>
				{
					lock (m_mutex)
					{
						m_hasTimedOut = true;
						LinkAccountToBrandedAppCompleted?.Invoke(this, new System.ComponentModel.AsyncCompletedEventArgs(new System.TimeoutException(), false, null));
					}
				});

				if (!m_listenerRegistered)
				{
					m_listenerRegistered = true;
					m_client.LinkAccountToBrandedAppCompleted += (sender, e) =>
						{
							lock (m_mutex)
							{
								StopTimeoutTimer();
								if (m_hasTimedOut || (int)e.UserState < m_counter)
								{
									return;
								}

								if (LinkAccountToBrandedAppCompleted != null)
								{
									// Unlike the other timed calls, the proxy's args are forwarded
									// as they are, so subscribers here see the counter as the user
									// state.
									LinkAccountToBrandedAppCompleted(this, e);
								}
							}
						};
				}

				m_client.LinkAccountToBrandedAppAsync(channelId, GetSecurityToken(securityToken), m_counter);
			}
		}

		public override event EventHandler<AsyncCompletedEventArgs> LinkAccountToBrandedAppCompleted;
		#endregion
		#endregion

		#region Attachment

		/// <summary>
		/// Timed call for the attachment list, following the same counter, timer and stale-reply
		/// rules as CheckContentAccessAsync; the reply's DownloadFileInfo array is passed on as
		/// received.
		/// </summary>
		public override void GetAttachedFileListAsync(Int64 channelId, Int64 collectionId, Int64 matchId, string securityToken, bool canDownloadHQVideo)
		{
			lock (m_mutex)
			{
				StopTimeoutTimer();

				m_hasTimedOut = false;
				m_counter++;
				m_timeout = new Renmevik.Common.OneTimeDispatcherTimer(TIMEOUT * 1000, () =>
				{
					lock (m_mutex)
					{
						m_hasTimedOut = true;
						GetAttachedFileListCompleted?.Invoke(this, new AsyncCompletedEventArgs<Renmevik.Library.Base.DownloadFileInfo[]>(new System.TimeoutException(), false, null));
					}
				});

				if (!m_listenerRegistered)
				{
					m_listenerRegistered = true;
					m_client.GetAttachedFileListCompleted += (sender, e) =>
						{
							lock (m_mutex)
							{
								StopTimeoutTimer();
								if (m_hasTimedOut || (int)e.UserState < m_counter)
								{
									return;
								}

								if (GetAttachedFileListCompleted != null)
								{
									if (e.Error == null)
									{
										GetAttachedFileListCompleted(this, new AsyncCompletedEventArgs<Renmevik.Library.Base.DownloadFileInfo[]>(e.Result, e.Cancelled, null));
									}
									else
									{
										GetAttachedFileListCompleted(this, new AsyncCompletedEventArgs<Renmevik.Library.Base.DownloadFileInfo[]>(e.Error, e.Cancelled, null));
									}
								}
							}
						};
				  }
				// The reply returns this counter value as its user state, which the handler
				// compares with m_counter.
				m_client.GetAttachedFileListAsync(collectionId, matchId, GetSecurityToken(securityToken), m_counter);
			}
		}

		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.DownloadFileInfo[]>> GetAttachedFileListCompleted;
		#endregion

		#region Channel Extended Info

		public override void GetChannelExtendedInfoAsync(Int64 channelId, string securityToken)
		{
			// Throws at once; no request is sent.
			throw (new NotImplementedException("WebServiceClientMobileAdapter::GetChannelExtendedInfoAsync"));
		}

		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.ChannelExtended>> GetChannelExtendedInfoCompleted;
		#endregion

		#region Channel Info

		/// <summary>
		/// Timed call for basic channel info, following the same counter, timer and stale-reply
		/// rules as CheckContentAccessAsync.
		/// </summary>
		public override void GetChannelInfoAsync(Int64 channelId, string securityToken)
		{
			lock (m_mutex)
			{
				StopTimeoutTimer();

				m_hasTimedOut = false;
				m_counter++;
				m_timeout = new Renmevik.Common.OneTimeDispatcherTimer(TIMEOUT * 1000, () =>
				{
					lock (m_mutex)
					{
						m_hasTimedOut = true;
						GetChannelInfoCompleted?.Invoke(this, new AsyncCompletedEventArgs<Renmevik.Library.Base.ChannelBasic>(new System.TimeoutException(), false, null));
					}
				});

				if (!m_listenerRegistered)
				{
					m_listenerRegistered = true;
					m_client.GetChannelInfoCompleted += (sender, e) =>
						{
							lock (m_mutex)
							{
								StopTimeoutTimer();

								if (m_hasTimedOut || (int)e.UserState < m_counter)
								{
									return;
								}

								if (GetChannelInfoCompleted != null)
								{
									if (e.Error == null)
									{
										// The outgoing user state is null rather than the counter,
										// as in CheckContentAccessAsync.
										GetChannelInfoCompleted(this, new AsyncCompletedEventArgs<Renmevik.Library.Base.ChannelBasic>(e.Result, e.Cancelled, null));
									}
									else
									{
										GetChannelInfoCompleted(this, new AsyncCompletedEventArgs<Renmevik.Library.Base.ChannelBasic>(e.Error, e.Cancelled, null));
									}
								}
							}
						};
				}

				m_client.GetChannelInfoAsync(channelId, GetSecurityToken(securityToken), m_counter);
			}
		}

		public override event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.ChannelBasic>> GetChannelInfoCompleted;



		#endregion

		#endregion
	}
}
