/*
 * Keeps the user's session with the platform's web service. Each login and sign-in overload stores
 * what it can reuse and creates its own client, whose reply goes to OnLoginCompleted or
 * OnSignInCompleted. Those handlers set the token, the user info and the signed-in flag, and
 * RefreshToken replays the stored credentials through the same path. SecurityToken, IsUserLoggedIn
 * and UserInfo raise a property change on every set, which is how listeners learn of sign-in and
 * sign-out. The upgrade, activation, user-info and logout calls send the current token, and each
 * reports its outcome only through events, which are skipped when no handler is attached.
 */
using System;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
	/// <summary>
	/// Session with the platform's web service: signs the user in and out, keeps the security token
	/// and the user info, and runs the token upgrade and activation calls with that token.
	/// </summary>
	public class SessionManager : BindableObject, ISessionManager
	{
		public SessionManager()
		{
			// The server is read once at construction; a later change to Server sets only this
			// field.
			m_server = WebServiceClient.ServerBaseUrl;
		}

		#region Events

		public event LoginSuccessHandler LoggedIn;

		public event LoginoutErrorHandler LoginFailed;

		public event LogoutSuccessHandler LoggedOut;

		public event LoginoutErrorHandler LogoutFailed;

		public event UserInfoRetrieveErrorHandler UserInfoRetrieveError;

		public event UpgradeSecurityTokenErrorHandler UpgradeSecurityTokenFailed;

		public event UpgradeSecurityTokenSuccessHandler UpgradeSecurityTokenSuccess;

		public event CreateActivationResultHandler CreateActivationResult;

		public event CreateActivationErrorHandler CreateActivationFailed;

		public event SignInResponseHandler SignInResponse;

		#endregion Events

		#region Properties

		public string SecurityToken
		{
			get { return m_securityToken; }
			set
			{
				// A change is raised on every set, even when the value is the same.
				m_securityToken = value;
				RaisePropertyChanged("SecurityToken");
			}
		}

		public string Server
		{
			get { return m_server; }
			set { m_server = value; }
		}

		public bool IsUserLoggedIn
		{
			get { return m_isUserLoggedIn; }
			set
			{
				m_isUserLoggedIn = value;
				RaisePropertyChanged("IsUserLoggedIn");
			}
		}

		public UserInfo UserInfo
		{
			get { return m_userInfo; }
			set
			{
				m_userInfo = value;
				RaisePropertyChanged("UserInfo");
			}
		}

		/// <summary>
		/// The user name, password and automatic login id are kept so that RefreshToken can log in
		/// again without asking.
		/// </summary>
		public string UserName { get; private set; }

		public string Password { get; private set; }

		public string ClientDomain { get; private set; }

		public string AutomaticLoginId { get; private set; }

		public LogoutStrategy LogoutStrategy { get; set; }

		public int SecurityTokenAutoRefreshIntervalInSec { get; set; }

		#endregion Properties

		#region Login & logout

		/// <summary>
		/// Takes a token obtained elsewhere; the user info is fetched when the user counts as signed in.
		/// </summary>
		public void Init(string securityToken, bool isUserLoggedIn)
		{
			// The token is set before the flag because RefreshUserInfo sends it.
			this.SecurityToken = securityToken;
			this.IsUserLoggedIn = isUserLoggedIn;
			if (isUserLoggedIn)
			{
				RefreshUserInfo();
			}
		}

		/// <summary>
		/// The web session signs in through the service calls, never through a login page.
		/// </summary>
		public string GetLoginUrl(LoginMessageTypeEnum loginMessageTypeEnum, string redirectAfterLoginUrl)
		{
			throw new NotSupportedException("GetLoginUrl not supported for the web session manager");
		}

		/// <summary>
		/// Gets a new token with the credentials of the last login: the automatic login id when the
		/// server gave one, the user name and password otherwise.
		/// </summary>
		public void RefreshToken()
		{
			// The automatic login id wins when present. An external login stores neither value, so
			// after one, RefreshToken uses whatever values an earlier login left, if any.
			if (!string.IsNullOrEmpty(this.AutomaticLoginId))
			{
				Login(this.AutomaticLoginId);
			}
			else
			{
				Login(this.UserName, this.Password);
			}
		}

		public void RefreshUserInfo()
		{
			WebServiceClient client = WebServiceClient.Create();
			client.GetUserInfoCompleted += (sender, e) =>
			{
				Exception error = e.GetWCFClientResultException();
				// On failure, UserInfo keeps its previous value.
				if (error != null)
				{
					UserInfoRetrieveError?.Invoke(this, error);
					return;
				}
				this.UserInfo = e.Result;
			};
			client.GetUserInfoAsync(this.SecurityToken);
		}

		public void Login(string userName, string password)
		{
			// Credentials are stored before the call, so they remain even when the login is
			// refused.
			this.UserName = userName;
			this.Password = password;
			WebServiceClient client = WebServiceClient.Create();
			// All login overloads share OnLoginCompleted, so their results are handled alike.
			client.CreateSecurityTokenCompleted += OnLoginCompleted;
			client.CreateSecurityTokenAsync(userName, password);
		}

		public void Login(LoginInfo loginInfo)
		{
			this.UserName = loginInfo.UserNameOrEmail;
			this.Password = loginInfo.Password;
			WebServiceClient client = WebServiceClient.Create();
			client.CreateSecurityTokenCompleted += OnLoginCompleted;
			client.CreateSecurityTokenAsync(loginInfo);
		}

		public void Login(string automaticLoginId)
		{
			this.AutomaticLoginId = automaticLoginId;
			WebServiceClient client = WebServiceClient.Create();
			client.CreateAutomaticSecurityTokenCompleted += OnLoginCompleted;
			client.CreateAutomaticSecurityTokenAsync(automaticLoginId);
		}

		public void Login(AutomaticLoginInfo automaticLoginInfo)
		{
			this.AutomaticLoginId = automaticLoginInfo.AutomaticLoginId;
			WebServiceClient client = WebServiceClient.Create();
			client.CreateAutomaticSecurityTokenCompleted += OnLoginCompleted;
			client.CreateAutomaticSecurityTokenAsync(automaticLoginInfo);
		}

		public void Login(ExternalLoginInfo externalLoginInfo)
		{
			WebServiceClient client = WebServiceClient.Create();
			client.CreateExternalLoginSecurityTokenCompleted += OnLoginCompleted;
			client.CreateExternalLoginSecurityTokenAsync(externalLoginInfo);
		}

		/// <summary>
		/// A refused login signs the user out; a granted one keeps the token, the names the server
		/// sends back, and then fetches the user info.
		/// </summary>
		private void OnLoginCompleted(object sender, AsyncCompletedEventArgs<CreateSecurityTokenResult> e)
		{
			Exception error = e.GetWCFClientResultException();
			if (error != null)
			{
				this.IsUserLoggedIn = false;
				// A transport failure passes no result and the exception, while a refusal passes
				// the result and no exception, so a listener can tell the two apart.
				LoginFailed?.Invoke(this, null, error);
				return;
			}
			CreateSecurityTokenResult result = e.Result;
			if (result.OperationStatusFromInt != CreateSecurityTokenOperationStatusEnum.Success)
			{
				this.IsUserLoggedIn = false;
				LoginFailed?.Invoke(this, result, null);
				return;
			}
			// Values from the server replace the stored ones only when they are non-empty. For
			// example, a login by e-mail followed by a returned user name makes UserName that
			// name, which Logout later sends.
			if (!string.IsNullOrEmpty(result.UserName))
			{
				this.UserName = result.UserName;
			}
			if (!string.IsNullOrEmpty(result.AutomaticLoginId))
			{
				this.AutomaticLoginId = result.AutomaticLoginId;
			}
			this.SecurityToken = result.SecurityToken.ToString();
			// The token is set before the flag, so listeners of IsUserLoggedIn already see it.
			// LoggedIn fires before RefreshUserInfo's reply arrives, so UserInfo may still hold
			// its old value at that moment.
			this.IsUserLoggedIn = true;
			LoggedIn?.Invoke(this, result);
			RefreshUserInfo();
		}

		/// <summary>
		/// Revokes the token on the server, then forgets the user's session and credentials.
		/// </summary>
		public void Logout(ClientAppInfo appInfo)
		{
			WebServiceClient client = WebServiceClient.Create();
			client.RevokeSecurityTokenCompleted += (sender, e) =>
			{
				Exception error = e.GetWCFClientResultException();
				// On failure nothing local is cleared, so the user stays signed in on this side.
				if (error != null)
				{
					LogoutFailed?.Invoke(this, null, error);
					return;
				}
				// UserName is kept while the other credentials and the session are cleared.
				// SecurityToken is cleared before IsUserLoggedIn turns false.
				this.Password = null;
				this.AutomaticLoginId = null;
				this.UserInfo = null;
				this.SecurityToken = null;
				this.IsUserLoggedIn = false;
				LoggedOut?.Invoke(this);
			};
			client.RevokeSecurityTokenAsync(this.UserName, appInfo, this.SecurityToken);
		}

		#endregion Login & logout

		#region Token upgrade & activation

		public void UpgradeSecurityToken(Guid accessId, long collectionId)
		{
			WebServiceClient client = WebServiceClient.Create();
			client.UpgradeSecurityTokenWithLimitedAccessCompleted += (sender, e) =>
			{
				Exception error = e.GetWCFClientResultException();
				if (error != null)
				{
					UpgradeSecurityTokenFailed?.Invoke(this, error);
					return;
				}
				UpgradeSecurityTokenSuccess?.Invoke(this);
			};
			// SecurityToken is not changed here; success only raises the event.
			client.UpgradeSecurityTokenWithLimitedAccessAsync(this.SecurityToken, new LimitedAccessRequest { AccessId = accessId, CollectionId = collectionId });
		}

		/// <summary>
		/// The server's answer, granted or refused, comes through CreateActivationResult.
		/// </summary>
		public void CreateActivation(string deviceId, string deviceName, Guid productId)
		{
			WebServiceClient client = WebServiceClient.Create();
			client.CreateActivationCompleted += (sender, e) =>
			{
				Exception error = e.GetWCFClientResultException();
				if (error != null)
				{
					CreateActivationFailed?.Invoke(this, error);
					return;
				}
				CreateActivationResult?.Invoke(this, e.Result);
			};
			client.CreateActivationAsync(deviceId, deviceName, productId, this.SecurityToken);
		}

		/// <summary>
		/// Only a failure is reported, through CreateActivationFailed.
		/// </summary>
		public void RevokeActivation(string deviceId, string deviceName, Guid productId)
		{
			WebServiceClient client = WebServiceClient.Create();
			client.RevokeActivationCompleted += (sender, e) =>
			{
				Exception error = e.GetWCFClientResultException();
				if (error != null)
				{
					CreateActivationFailed?.Invoke(this, error);
				}
			};
			client.RevokeActivationAsync(deviceId, deviceName, productId, this.SecurityToken);
		}

		#endregion Token upgrade & activation

		#region Web sign-in

		public void SignIn(LoginInfo loginInfo)
		{
			// Like the direct login, this stores the credentials for RefreshToken. The other
			// sign-in overloads store nothing before the reply.
			this.UserName = loginInfo.UserNameOrEmail;
			this.Password = loginInfo.Password;
			CreateSignInClient().SignInDirectAsync(loginInfo);
		}

		public void SignIn(AutomaticLoginInfo automaticLoginInfo)
		{
			CreateSignInClient().SignInAutomaticAsync(automaticLoginInfo);
		}

		public void SignIn(ExternalLoginInfo externalLoginInfo)
		{
			CreateSignInClient().SignInExternalAsync(externalLoginInfo);
		}

		private WebServiceClient CreateSignInClient()
		{
			// Each sign-in overload gets a fresh client wired to OnSignInCompleted.
			WebServiceClient client = WebServiceClient.Create();
			client.SignInCompleted += OnSignInCompleted;
			return client;
		}

		/// <summary>
		/// A granted sign-in brings the token and the user info at once.
		/// </summary>
		private void OnSignInCompleted(object sender, AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.SignInResponse> e)
		{
			Exception error = e.GetWCFClientResultException();
			if (error != null)
			{
				this.IsUserLoggedIn = false;
				// A transport failure goes to LoginFailed, so SignInResponse is raised only when
				// the service answered.
				LoginFailed?.Invoke(this, null, error);
				return;
			}
			Renmevik.DCPSecurity.Base.SignInResponse response = e.Result;
			// Only SignInOk signs in. Any other status clears the flag but leaves the previous
			// token and user info in place.
			if (response.OperationStatus == SignInOperationStatusEnum.SignInOk)
			{
				if (!string.IsNullOrEmpty(response.AutomaticLoginId))
				{
					this.AutomaticLoginId = response.AutomaticLoginId;
				}
				this.SecurityToken = response.SecurityToken.ToString();
				// The user info comes with the response, so no RefreshUserInfo call follows,
				// unlike in OnLoginCompleted.
				this.UserInfo = response.SignedInUserInfo;
				this.IsUserLoggedIn = true;
			}
			else
			{
				this.IsUserLoggedIn = false;
			}
			// Raised for granted and refused sign-ins alike.
			SignInResponse?.Invoke(this, response);
		}

		#endregion Web sign-in

		private string m_server;
		private string m_securityToken;
		private bool m_isUserLoggedIn;
		private UserInfo m_userInfo;
	}
}
