/*
 * Tracks the login state of one session for the views. The Try methods and Logout start work on
 * the session manager, and its events come back through OnUIThread into EndLogin or the logout
 * handlers. BeginLogin and EndLogin bracket each attempt, and IsRetrievingToken stays true in
 * between, which disables CanTryLogin, CanLogout and the try-login command. IsUserLoggedIn is read
 * live from the session manager, so after each outcome RaiseLoginStateChanged re-announces every
 * property derived from it. Empty input fails locally without calling the server.
 */
using System;
using System.Windows.Input;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// Login state of one session: runs the session manager's logins and logout and raises the
	/// changes on the interface thread.
	/// </summary>
	public class LoginViewModel : BindableObject, ILoginViewModel
	{
		#region Fields

		private readonly ISessionContext m_sessionContext;
		/// <summary>
		/// CanExecuteChanged is raised on this command whenever IsRetrievingToken or the login
		/// state changes, so bound controls requery.
		/// </summary>
		private readonly RoutedCommand m_tryLoginCommand = new RoutedCommand ("TryLogin", typeof (LoginViewModel));
		private string m_userName;
		private bool m_isDisposed;
		private string m_password;
		private bool m_isRetrievingToken;
		private bool m_hasLoginFailed;
		private bool m_hasLogoutFailed;
		private bool m_isAnonymouslyLoggedIn;
		/// <summary>
		/// Stays NotLoggedIn until the first attempt ends.
		/// </summary>
		private CreateSecurityTokenOperationStatusEnum m_loginResponse = CreateSecurityTokenOperationStatusEnum.NotLoggedIn;
		private Exception m_loginFailedException;

		#endregion Fields

		public LoginViewModel (ISessionContext sessionContext)
		{
			m_sessionContext = sessionContext;
			ISessionManager sessionManager = sessionContext.SessionManager;
			// A login reported by the LoggedIn event always counts as Success. A failure without a
			// result object counts as NotLoggedIn, and its error is kept for LoginFailedException.
			sessionManager.LoggedIn += (sender, result) => OnUIThread (() => EndLogin (CreateSecurityTokenOperationStatusEnum.Success, null));
			sessionManager.LoginFailed += (sender, result, error) => OnUIThread (() =>
				EndLogin (result != null ? result.OperationStatusFromInt : CreateSecurityTokenOperationStatusEnum.NotLoggedIn, error));
			// The flag is set before raising, so IsAnonymouslyLoggedIn already reads true for
			// listeners.
			sessionManager.LoggedOut += sender => OnUIThread (() =>
			{
				m_isAnonymouslyLoggedIn = true;
				HasLogoutFailed = false;
				RaiseLoginStateChanged ();
			});
			// A failed logout only sets this flag; the login state properties are not re-raised.
			sessionManager.LogoutFailed += (sender, result, error) => OnUIThread (() => HasLogoutFailed = true);
			// This handler runs on the raising thread; only a UserInfo change is forwarded, as
			// AccountId, through OnUIThread.
			sessionManager.PropertyChanged += (sender, e) =>
			{
				if (IsProperty (sender, e, "UserInfo"))
					OnUIThread (() => RaisePropertyChanged ("AccountId"));
			};
		}

		#region Properties

		public ISessionContext SessionContext
		{
			get { return m_sessionContext; }
		}

		public string UserName
		{
			get { return m_userName; }
			set { m_userName = value; RaisePropertyChanged ("UserName"); }
		}

		public string Password
		{
			get { return m_password; }
			set { m_password = value; RaisePropertyChanged ("Password"); }
		}

		/// <summary>
		/// The id the relay sign-in hands back; TryAutomaticLogin signs in with it.
		/// </summary>
		public string AutomaticLoginId { get; set; }

		public ClientAppInfo ClientAppInfo { get; set; }

		public ILoginSettings LoginSettings { get; set; }

		public int AccountId
		{
			get
			{
				UserInfo userInfo = m_sessionContext.SessionManager.UserInfo;
				return userInfo != null ? userInfo.AccountId : 0;
			}
		}

		public bool IsUserLoggedIn
		{
			get { return m_sessionContext.SessionManager.IsUserLoggedIn; }
		}

		/// <summary>
		/// True once the user signed out and the session goes on without an account.
		/// </summary>
		public bool IsAnonymouslyLoggedIn
		{
			// Requires both the flag and no logged-in user, so it reads false as soon as
			// IsUserLoggedIn turns true, even before EndLogin clears the flag.
			get { return m_isAnonymouslyLoggedIn && !IsUserLoggedIn; }
		}

		public bool IsRetrievingToken
		{
			get { return m_isRetrievingToken; }
			// Also raises CanTryLogin and the command's CanExecuteChanged because both depend on
			// this flag; CanLogout is only re-raised by RaiseLoginStateChanged.
			private set
			{
				m_isRetrievingToken = value;
				RaisePropertyChanged ("IsRetrievingToken");
				RaisePropertyChanged ("CanTryLogin");
				m_tryLoginCommand.RaiseCanExecuteChanged ();
			}
		}

		public bool HasLoginFailed
		{
			get { return m_hasLoginFailed; }
			private set { m_hasLoginFailed = value; RaisePropertyChanged ("HasLoginFailed"); }
		}

		public bool HasLogoutFailed
		{
			get { return m_hasLogoutFailed; }
			private set { m_hasLogoutFailed = value; RaisePropertyChanged ("HasLogoutFailed"); }
		}

		public bool CanTryLogin
		{
			get { return !IsRetrievingToken && !IsUserLoggedIn; }
		}

		public bool CanLogout
		{
			get { return !IsRetrievingToken && IsUserLoggedIn; }
		}

		public CreateSecurityTokenOperationStatusEnum LoginResponse
		{
			get { return m_loginResponse; }
		}

		public Exception LoginFailedException
		{
			get { return m_loginFailedException; }
		}

		public ICommand TryLoginCommand
		{
			get { return m_tryLoginCommand; }
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Signs in with UserName and Password; an empty field fails at once, without asking the
		/// server.
		/// </summary>
		public void TryLogin ()
		{
			// UserName is checked before Password, so with both empty the response is InvalidUser.
			// No BeginLogin happens, and HasLoginFailed turns true at once.
			if (string.IsNullOrEmpty (UserName))
			{
				EndLogin (CreateSecurityTokenOperationStatusEnum.InvalidUser, null);
				return;
			}
			if (string.IsNullOrEmpty (Password))
			{
				EndLogin (CreateSecurityTokenOperationStatusEnum.InvalidPassword, null);
				return;
			}
			BeginLogin ();
			m_sessionContext.SessionManager.Login (UserName, Password);
		}

		/// <summary>
		/// Signs in with AutomaticLoginId, on the production server or the development one.
		/// </summary>
		public void TryAutomaticLogin (bool isProduction)
		{
			if (string.IsNullOrEmpty (AutomaticLoginId))
			{
				EndLogin (CreateSecurityTokenOperationStatusEnum.AutomaticLoginFailed, null);
				return;
			}
			// The development address is written into the session manager's Server and stays there
			// for later calls.
			if (!isProduction)
			{
				m_sessionContext.SessionManager.Server = DefaultServer.DevelopmentUrl;
			}
			BeginLogin ();
			// ClientAppInfo is passed as it stands and is null unless set.
			m_sessionContext.SessionManager.Login (new AutomaticLoginInfo () { AutomaticLoginId = AutomaticLoginId, ClientAppInfo = ClientAppInfo });
		}

		public void TryExternalLogin (ExternalLoginInfo externalLoginInfo)
		{
			// No local check is made; the external info goes straight to the session manager.
			BeginLogin ();
			m_sessionContext.SessionManager.Login (externalLoginInfo);
		}

		public void Logout ()
		{
			// IsRetrievingToken is not touched here; the outcome arrives through LoggedOut or
			// LogoutFailed.
			m_sessionContext.SessionManager.Logout (ClientAppInfo);
		}

		private void BeginLogin ()
		{
			HasLoginFailed = false;
			IsRetrievingToken = true;
		}

		private void EndLogin (CreateSecurityTokenOperationStatusEnum response, Exception error)
		{
			// Response and error are stored before any notification, so listeners already read the
			// new values. Example: InvalidPassword ends with IsRetrievingToken false,
			// LoginResponse InvalidPassword and HasLoginFailed true, set last.
			m_loginResponse = response;
			m_loginFailedException = error;
			if (response == CreateSecurityTokenOperationStatusEnum.Success)
			{
				m_isAnonymouslyLoggedIn = false;
			}
			IsRetrievingToken = false;
			RaisePropertyChanged ("LoginResponse");
			RaiseLoginStateChanged ();
			HasLoginFailed = response != CreateSecurityTokenOperationStatusEnum.Success;
		}

		private void RaiseLoginStateChanged ()
		{
			RaisePropertyChanged ("IsUserLoggedIn");
			RaisePropertyChanged ("IsAnonymouslyLoggedIn");
			RaisePropertyChanged ("CanTryLogin");
			RaisePropertyChanged ("CanLogout");
			m_tryLoginCommand.RaiseCanExecuteChanged ();
		}

		/// <summary>
		/// The session answers on a worker thread; the views listen on the interface thread.
		/// </summary>
		/// <summary>
		/// The session's outcomes no longer reach a disposed view model.
		/// </summary>
		public void Dispose ()
		{
			m_isDisposed = true;
		}

		private void OnUIThread (Action action)
		{
			// After Dispose, session callbacks are dropped here, while the subscriptions on the
			// session manager remain.
			if (m_isDisposed)
				return;
			IExtendedDispatcher dispatcher = Dispatcher;
			if (dispatcher != null)
				dispatcher.BeginInvoke (action);
			else
				action ();
		}

		#endregion Methods
	}
}
