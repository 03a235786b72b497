using System;
using Renmevik.Common;
using Renmevik.Model.Session;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.LocalSession
{
	/// <summary>
	/// Local session with no server: the user counts as signed in from construction, and the login,
	/// sign-in and activation calls do nothing.
	/// </summary>
	public class SessionManager : BindableObject, ISessionManager
	{
		#region Public interface

		#region Construction & Cleanup

		/// <summary>
		/// Constructor
		/// </summary>
		public SessionManager()
		{
			// The local session needs no sign-in, so it starts signed in.
			m_isUserLoggedIn = true;
		}

		#endregion Construction & Cleanup

		#region Events

		/// <summary>
		/// Raised when the login succeeds
		/// </summary>
		public event LoginSuccessHandler LoggedIn;

		/// <summary>
		/// Raised when the login fails
		/// </summary>
		public event LoginoutErrorHandler LoginFailed;

		/// <summary>
		/// Raised when the logout succeeds
		/// </summary>
		public event LogoutSuccessHandler LoggedOut;

		/// <summary>
		/// Raised when the logout fails
		/// </summary>
		public event LoginoutErrorHandler LogoutFailed;

		/// <summary>
		/// Raised when the user info could not be retrieved
		/// </summary>
		public event UserInfoRetrieveErrorHandler UserInfoRetrieveError;

		/// <summary>
		/// Raised when for some reason, the security token cannot be updated
		/// </summary>
		public event UpgradeSecurityTokenErrorHandler UpgradeSecurityTokenFailed;

		/// <summary>
		/// Raised when the security token is successfully updated
		/// </summary>
		public event UpgradeSecurityTokenSuccessHandler UpgradeSecurityTokenSuccess;

		/// <summary>
		/// Raised when RequestActivationAsync is completed
		/// </summary>
		public event CreateActivationResultHandler CreateActivationResult;

		/// <summary>
		/// Raised when RequestActivationAsync has failed
		/// </summary>
		public event CreateActivationErrorHandler CreateActivationFailed;

		#endregion Events

		#region Methods & functions

		/// <summary>
		/// Login on the session
		/// </summary>
		public void Init(string securityToken, bool isUserLoggedIn)
		{
			// Assigned through the properties, so listeners hear of a token given here.
			this.SecurityToken = securityToken;
			this.IsUserLoggedIn = isUserLoggedIn;
		}

		public string UserName
		{
			get;
			private set;
		}

		public string Password
		{
			get;
			private set;
		}
		public string Server
		{
			get
			{
				return m_server;
			}
			set
			{
				m_server = value;
			}
		}

		public string ClientDomain
		{
			// No client domain exists for the local session; reading it throws.
			get { throw new NotImplementedException(); }
		}

		public string SecurityToken
		{
			get
			{
				return m_securityToken;
			}
			set
			{
				m_securityToken = value;
				RaisePropertyChanged("SecurityToken");
			}
		}

		public bool IsUserLoggedIn
		{
			get
			{
				return m_isUserLoggedIn;
			}
			set
			{
				m_isUserLoggedIn = value;
				RaisePropertyChanged("IsUserLoggedIn");
			}
		}

		public UserInfo UserInfo
		{
			get
			{
				return m_userInfo;
			}
			set
			{
				m_userInfo = value;
				RaisePropertyChanged("UserInfo");
			}
		}

		public string AutomaticLoginId
		{
			get { return string.Empty; }
			// Only empty is ever returned; assigning throws.
			internal set { throw new NotSupportedException("AutomaticLoginId not supported for Local session manager"); }
		}

		/// <summary>
		/// Get login (or signin) url; not available for the local session
		/// </summary>
		/// <param name="loginMessageTypeEnum">Type of login for authentication</param>
		/// <param name="redirectAfterLoginUrl">Url of the page to redirect after a successful login</param>
		/// <returns>Always null</returns>
		public string GetLoginUrl(LoginMessageTypeEnum loginMessageTypeEnum, string redirectAfterLoginUrl)
		{
			return null;
		}		
		
		/// <summary>
		/// Gets updated security info
		/// </summary>
		public void RefreshToken()
		{
			throw new NotSupportedException("RefreshToken not supported for Local session manager");

		}
		
		
		/// <summary>
		/// Refreshes UserInfo (GUID, full name, separator ...)
		/// </summary>
		public void RefreshUserInfo()
		{
			throw new NotSupportedException("RefreshUserInfo not supported for Local session manager");
		}
		
		/// <summary>
		/// All login and sign-in variants do nothing, raise no event, and leave the signed-in state
		/// unchanged.
		/// </summary>
		public void Login(string userName, string password)
		{	
		}

		public void Login(LoginInfo loginInfo)
		{	
		}
		
		
		public void Login(string automaticLoginId)
		{
		}

		public void Login(AutomaticLoginInfo automaticLoginInfo)
		{	
		}

        public void Login(ExternalLoginInfo externalLoginInfo)
		{	
		}

		public void Logout(ClientAppInfo appInfo)
		{
		}		
		public void UpgradeSecurityToken(Guid accessId, long collectionId)
		{
		}

		public LogoutStrategy LogoutStrategy { get; set; }

		/// <summary>
		/// Token auto-refresh does not apply here; both get and set throw.
		/// </summary>
		public int SecurityTokenAutoRefreshIntervalInSec
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public void CreateActivation(string deviceId, string deviceName, Guid productId)
		{
		}

		public void RevokeActivation(string deviceId, string deviceName, Guid productId)
		{
		}

		#region WebSignIn

		/// <summary>
		/// Raised when a websignIn request completes 
		/// </summary>
		public event SignInResponseHandler SignInResponse;

		public void SignIn(LoginInfo loginInfo)
		{
		}

		public void SignIn(AutomaticLoginInfo automaticLoginInfo)
		{
		}

		public void SignIn(ExternalLoginInfo externalLoginInfo)
		{

		}
		#endregion WebSignIn

		#endregion Methods & functions

		#endregion Public interface

		#region Internal implementation

		private string m_server;
		private string m_securityToken;
		private bool m_isUserLoggedIn;
		private UserInfo m_userInfo;

		#endregion Internal implementation
	}
}
