/*
 * Base for sign-in screens. Between OnStart and OnStop it borrows the login view model from the
 * application, which must implement ISignInActivityCallback, and turns its property changes into
 * an error dialog or into ShowConnecting calls that subclasses render. The authentication methods
 * open a browser session through a relay identity client, await an automatic login id and pass it
 * to the view model's TryAutomaticLogin; the view model's later property changes flow back through
 * the same handler. Whether that login targets production comes from IsInDevelopmentMode, which is
 * false unless a subclass overrides it. Each start also asks once, on API 33 and above, for the
 * notification permission.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Renmevik.Common;
using Renmevik.Control.Presenter;
using Renmevik.DCPSecurity.Base;
using Renmevik.MonoDroidControl.Fragments;
using Renmevik.MonoX;
using Renmevik.ViewModel.Session;

using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using Android.OS;

namespace Renmevik.MonoDroidControl.Activities
{
	[Activity (Label = "FacebookSignInActivity")]
	public class FacebookSignInActivity : UserInteractionTrackerActivity
	{
		#region Fields

		/// <summary>
		/// Backing field of LoginViewModel; set it only through the property so the PropertyChanged
		/// subscription moves with the value.
		/// </summary>
		private ILoginViewModel m_loginViewModel;

		/// <summary>
		/// Request code passed to RequestPermissions and matched in OnRequestPermissionsResult.
		/// </summary>
		private const int PUSHNOTIFICATION_REQUEST_PERMISSION = 400;
		/// <summary>
		/// Settings key holding whether the user may still be asked; a missing key counts as yes.
		/// </summary>
		private const string PUSHNOTIFICATION_ASKUSER = "PUSHNOTIFICATION_ASKUSER_KEY"; 
		#endregion Fields

		#region Constructors

		public FacebookSignInActivity ()
		{
		}

		protected FacebookSignInActivity (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		#endregion Constructors

		#region Methods

		protected override void OnStart ()
		{
			base.OnStart ();

			// OnStop clears the property, so every start fetches the shared view model again and
			// resubscribes to it.
			if (LoginViewModel == null)
			{
				var signInActivityCallback = (ISignInActivityCallback)Application;

				LoginViewModel = signInActivityCallback.LoginViewModel;		
			}
			CheckPushNotificationPermission ();
		}

		protected override void OnStop ()
		{
			base.OnStop ();

			// Setting null removes the PropertyChanged handler, so a stopped activity no longer
			// reacts to login changes.
			LoginViewModel = null;
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
		}

		public override void OnRequestPermissionsResult (int requestCode, string [] permissions, Android.Content.PM.Permission [] grantResults)
		{
			if (requestCode == PUSHNOTIFICATION_REQUEST_PERMISSION)
			{
				// The answer is only logged; an empty result array, as for an interrupted request,
				// counts as not granted. Other request codes are ignored here.
				if (grantResults.Length > 0 && grantResults [0] == Android.Content.PM.Permission.Granted)
				{
					Renmevik.ViewModel.ViewModelBase.SystemUIHandlerStatic.LogInfo ("Notification permission granted by the user");
				}
				else
				{
					Renmevik.ViewModel.ViewModelBase.SystemUIHandlerStatic.LogInfo ("Notification permission  NOT granted by the user");
				}
			}
		}

		#endregion Methods

		#region Properties

		protected virtual ILoginViewModel LoginViewModel
		{
			get
			{
				return m_loginViewModel;
			}

			set
			{
				// Order matters: unsubscribe the old instance, store the new one, subscribe, then
				// sync the view. Assigning the same instance again unsubscribes and resubscribes,
				// leaving one handler.
				if (m_loginViewModel != null)
				{
					m_loginViewModel.PropertyChanged -= OnLoginViewModelPropertyChanged;
				}

				m_loginViewModel = value;

				if (m_loginViewModel != null)
				{
					m_loginViewModel.PropertyChanged += OnLoginViewModelPropertyChanged;
				}

				// Runs even when the value is null, where ViewModelToView returns at once.
				ViewModelToView ();
			}
		}

		protected virtual bool IsInDevelopmentMode
		{
			get
			{
				// false makes every login below a production login; AuthenticationActivity
				// overrides this.
				return false;
			}
		}

		#endregion Properties

		#region Methods

		protected virtual void OnLoginViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (LoginViewModel == null)
			{
				return;
			}

			if (BindableObject.IsProperty (sender, e, "HasLoginFailed"))
			{
				// Only the change to true shows the dialog; its text combines the login response
				// with the failure exception.
				if (LoginViewModel.HasLoginFailed)
				{
					var error = LoginResponseConverter.FormatLoginResponse (LoginViewModel.LoginResponse, LoginViewModel.LoginFailedException);
					DisplayError (MonoDroidControl.Resources.MonoDroidStrings.IDS_SIGNIN_FAILED, error);
				}
			}
			else if (BindableObject.IsProperty (sender, e, "IsRetrievingToken"))
			{
				// Mirrors both directions, so the progress shown turns on and off with token
				// retrieval.
				ShowConnecting (LoginViewModel.IsRetrievingToken);
			}
		}

		protected virtual void ViewModelToView ()
		{
			if (LoginViewModel == null)
			{
				return;
			}

			// Applies the current state at once, because a retrieval already running before the
			// subscription raised no event here.
			ShowConnecting (LoginViewModel.IsRetrievingToken);
		}

		protected void DisplayError (string title, string error)
		{
			var builder = new AndroidX.AppCompat.App.AlertDialog.Builder (this);
			builder.SetTitle (title);
			builder.SetMessage (error);
			// Not cancelable: only the OK button, which does nothing more, closes it.
			builder.SetCancelable (false);

			builder.SetPositiveButton (MonoDroidControl.Resources.MonoDroidStrings.IDS_OK, delegate { });
			var alert = builder.Create ();
			alert.Show ();
		}

		/// <summary>
		/// Empty by default; subclasses render progress here.
		/// </summary>
		protected virtual void ShowConnecting (bool show)
		{
		}

		[Obsolete ("AuthenticateWithOidcFlow is obsolete - please use full delegation")]
		protected async Task<bool> AuthenticateWithOidcFlow (Library.Web.AuthenticationIdentityProviderEnum idp)
		{ 
			var signInActivityCallback = (ISignInActivityCallback)Application; 
			
			// Sets static factory settings on each call, so they affect any later client the
			// factory creates.
			OidcIdentityClientFactory.WebAuthenticator = new SharedAuthenticationSession(); 
			OidcIdentityClientFactory.Configuration = signInActivityCallback.AuthenticationConfiguration; 
			 
			var identityClient = OidcIdentityClientFactory.CreateOidcIdendityClient(idp); 
 
			var externalLoginInfo = new ExternalLoginInfo() 
						{ClientAppInfo = signInActivityCallback.ClientAppInfo}; 
			 
			bool validAuthentication = false; 
			try 
			{
				// TryExternalLogin runs only after the provider accepted the login; any exception
				// is logged and shown, and the method returns what AuthenticateAsync reported, or
				// false when it threw.
				validAuthentication = await identityClient.AuthenticateAsync(externalLoginInfo);
				if (validAuthentication) { 
					LoginViewModel.TryExternalLogin (externalLoginInfo);				 
				}
			} 
			catch (Exception exp) 
			{ 
				ViewModel.ViewModelBase.SystemUIHandlerStatic.LogError("An error occured while authenticating via OIDC", exp); 
				DisplayError(MonoDroidControl.Resources.MonoDroidStrings.IDS_SIGNIN_FAILED, exp.Message); 
			}
			return validAuthentication; 
		}

		[Obsolete ("SocialAuthenticateViaTv is obsolete - please use full delegation")]
		protected async Task<bool> SocialAuthenticateViaTv (Library.Web.AuthenticationIdentityProviderEnum socialIdp)
		{
			try
			{
				var signInActivityCallback = (ISignInActivityCallback)Application;
				var isProduction = !IsInDevelopmentMode;

				// Read before the await, so the instance used afterwards is the one present at the
				// start, even if OnStop clears the property while the browser is open.
				var loginViewModel = LoginViewModel;
				var identityClient = new BraletecTvRelayIdentityClient (isProduction) {
					BrowserSession = WebAuthenticationSessionFactory.CreateAuthenticationSession (signInActivityCallback.AuthenticationConfiguration.UseSandoxSession, 
					                                                                              signInActivityCallback.AuthenticationConfiguration.ForceCredentials, this)};
				var automaticLoginId = await identityClient.SocialAuthenticateAsync (socialIdp, this);
				// A null or empty id returns false with no error dialog.
				if (string.IsNullOrEmpty (automaticLoginId))
				{
					return false;
				}

				loginViewModel.AutomaticLoginId = automaticLoginId;
				loginViewModel.TryAutomaticLogin (isProduction);
				return true;
			}
			catch (TaskCanceledException)
			{
				return false;
			} 
			catch (Exception e)
			{
				ViewModel.ViewModelBase.SystemUIHandlerStatic.LogError("An error occured while authenticating via Renmevik.tv (Social)", e);
				DisplayError(MonoDroidControl.Resources.MonoDroidStrings.IDS_SIGNIN_FAILED, e.Message);
				return false;
			}
		}

		[Obsolete ("OrganisationAuthenticateViaTv is obsolete - please use full delegation")]
		protected async Task<bool> OrganisationAuthenticateViaTv ()
		{
			try
			{
				var signInActivityCallback = (ISignInActivityCallback)Application;
				var isProduction = !IsInDevelopmentMode;

				var identityClient = new BraletecTvRelayIdentityClient (isProduction) {
					BrowserSession = WebAuthenticationSessionFactory.CreateAuthenticationSession (signInActivityCallback.AuthenticationConfiguration.UseSandoxSession,
					                                                                              signInActivityCallback.AuthenticationConfiguration.ForceCredentials, this)};
				var loginViewModel = LoginViewModel;
				var automaticLoginId = await identityClient.OrganisationAuthenticateAsync (null, this);
				if (string.IsNullOrEmpty (automaticLoginId))
				{
					return false;
				}

				loginViewModel.AutomaticLoginId = automaticLoginId;
				loginViewModel.TryAutomaticLogin (isProduction);
				return true;
			}
			catch (TaskCanceledException)
			{
				return false;
			}
			catch (Exception e)
			{
				ViewModel.ViewModelBase.SystemUIHandlerStatic.LogError("An error occured while authenticating via Renmevik.tv (Organisation)", e);
				DisplayError(MonoDroidControl.Resources.MonoDroidStrings.IDS_SIGNIN_FAILED, e.Message);
				return false;
			}
		}

		/// <summary>
		/// Returns true once an automatic login has been started and false when the user aborted or
		/// no id came back; the general catch below also returns false.
		/// </summary>
		protected virtual async Task<bool> UniversalAuthenticateViaTv (bool signUp)
		{
			try
			{
				var signInActivityCallback = (ISignInActivityCallback)Application;
				var authenticationConfiguration = signInActivityCallback.AuthenticationConfiguration;
				var clientAppInfo = signInActivityCallback.ClientAppInfo;
				var isProduction = !IsInDevelopmentMode;
				var loginViewModel = LoginViewModel;

				var browserSession = WebAuthenticationSessionFactory.CreateAuthenticationSession (authenticationConfiguration.UseSandoxSession, 
					                                                                                   authenticationConfiguration.ForceCredentials, this);
				var identityClient = new BraletecTvRelayIdentityClient (isProduction) {BrowserSession = browserSession};
				// The product code from the application's ClientAppInfo and the sign-up flag go to
				// the relay; the browser session is built from the sandbox and force-credentials
				// settings of the same configuration.
				var automaticLoginId = await identityClient.UniversalAuthenticateAsync (clientAppInfo.ProductCode, signUp);	

				if (string.IsNullOrEmpty (automaticLoginId))
				{
					return false;
				}

				loginViewModel.AutomaticLoginId = automaticLoginId;
				// Gets the same production flag as the relay client.
				loginViewModel.TryAutomaticLogin (isProduction);
				return true;				
			}
			catch (TaskCanceledException)
			{
				return false; 
			}
			catch (Exception e)
			{
				ViewModel.ViewModelBase.SystemUIHandlerStatic.LogError("An error occured while authenticating via Renmevik.tv (Universal)", e);
				DisplayError (MonoDroidControl.Resources.MonoDroidStrings.IDS_SIGNIN_FAILED, e.Message);
				return false;
			}	
		}

		[Obsolete ("LoginDialogFragment is obsolete - use AuthenticationFragment and full delegation")]
		protected async void OnSignInWithSocialIdentity (object sender, Library.Web.AuthenticationIdentityProviderEnum provider)
		{
			var loginFragment = sender as LoginDialogFragment;
			if (loginFragment != null)
			{
				// Progress is shown before the login and hidden only on failure; on success it is
				// left on.
				loginFragment.ShowProgress (true);
			}
			
			var success = await SocialAuthenticateViaTv (provider);
			if (!success)
			{
				if (loginFragment != null)
				{
					loginFragment.ShowProgress (false);
				}
			}
		}

		[Obsolete ("LoginDialogFragment is obsolete - use AuthenticationFragment and full delegation")]
		protected async void OnSignInWithOrganisationIdentity (object sender, EventArgs e)
		{
			var loginFragment = sender as LoginDialogFragment;
			if (loginFragment != null)
			{
				loginFragment.ShowProgress (true);
			}
			
			// Same progress handling as OnSignInWithSocialIdentity, for the organisation login.
			var success = await OrganisationAuthenticateViaTv ();
			if (!success)
			{
				if (loginFragment != null)
				{
					loginFragment.ShowProgress (false);
				}
			}
		}

		[Obsolete ("CreateAccountDialogFragment is obsolete - use AuthenticationFragment and full delegation")]
		protected async void OnSignUpWithSocialIdentity (object sender, Library.Web.AuthenticationIdentityProviderEnum provider)
		{
			var accountFragment = sender as CreateAccountDialogFragment;
			if (accountFragment != null)
			{
				// A sender that is not a CreateAccountDialogFragment still runs the login, just
				// without progress display.
				accountFragment.ShowProgress (true);
			}
			
			var success = await SocialAuthenticateViaTv (provider);
			if (!success)
			{
				if (accountFragment != null)
				{
					accountFragment.ShowProgress (false);
				}
			}
		}

		[Obsolete ("CreateAccountDialogFragment is obsolete - use AuthenticationFragment and full delegation")]
		protected async void OnSignUpWithOrganisationIdentity (object sender, EventArgs e)
		{
			var accountFragment = sender as CreateAccountDialogFragment;
			if (accountFragment != null)
			{
				accountFragment.ShowProgress (true);
			}
			
			var success = await OrganisationAuthenticateViaTv ();
			if (!success)
			{
				if (accountFragment != null)
				{
					accountFragment.ShowProgress (false);
				}
			}
		}


		private void CheckPushNotificationPermission()
		{
			//verify that the Android version is greater or equal to Tiramisu
			if ((int)Android.OS.Build.VERSION.SdkInt < 33) { return; }


			// Nothing more to do when already granted, so the stored flag only governs users who
			// have not granted it.
			var permissionGranted = AndroidX.Core.Content.ContextCompat.CheckSelfPermission (this, "android.permission.POST_NOTIFICATIONS") == Android.Content.PM.Permission.Granted;
			if (permissionGranted) { return; }
			
			var generalSettingsPersister = PlatformCommonFactorySupplier.Factory.CreateSettingsPersister ();

			var hasKey = generalSettingsPersister.HasKey (PUSHNOTIFICATION_ASKUSER);
			// Example: the first start on API 33 without permission finds no key, reads true,
			// requests the permission and stores false; later starts read false and never ask
			// again, whatever the user answered.
			bool? askUserSettingValue = generalSettingsPersister != null && generalSettingsPersister.HasKey (PUSHNOTIFICATION_ASKUSER) ? generalSettingsPersister.GetBool (PUSHNOTIFICATION_ASKUSER) : true;
			if (askUserSettingValue != null && askUserSettingValue.Value) 
			{
				Renmevik.ViewModel.ViewModelBase.SystemUIHandlerStatic.LogInfo ("Ask the push notification permission to the user");

				RequestPermissions (new string [] { "android.permission.POST_NOTIFICATIONS" }, PUSHNOTIFICATION_REQUEST_PERMISSION);
				// Stored and synchronized right after the request, before any answer arrives, so
				// asking happens at most once.
				generalSettingsPersister.SetBool (false, PUSHNOTIFICATION_ASKUSER);
				generalSettingsPersister.Synchronize();
			}
		}



		#endregion Methods

}
}
