/*
 * Tests the sign-in view models against the platform server fixture. CreateAccount fills the
 * sign-up view model and waits for AccountCreated. Each test then signs in through a
 * LoginViewModel by password, by a wrong password or empty name, or by an id returned from the
 * relay client. WebSessionContext supplies only a SessionManager and AccountManager. Until waits
 * for a named property change after a call, and RelayBrowser answers the relay's browser step over
 * plain HTTP.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Renmevik.Common;
using Renmevik.Control.Presenter;
using Renmevik.Control.Presenter.Resources;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;
using Renmevik.ViewModel.Publisher;
using Renmevik.ViewModel.Session;
using Xunit;

namespace EasyNote.Tests
{
	// The sign-in screens' view models over the platform stand-in: password, account creation, relay.
	[Collection ("WebSession")]
	public class SignInTests : IClassFixture<PlatformServerTests.StandIn>
	{
		class WebSessionContext : ISessionContext
		{
			/// <summary>
			/// One SessionManager per context; each read of AccountManager makes a new
			/// AccountManager over that same session.
			/// </summary>
			public ISessionManager SessionManager { get; } = new SessionManager ();
			public IAccountManager AccountManager => new AccountManager ((SessionManager)SessionManager);
			public INavigationManager NavigationManager => null;
			public ILocationManager SessionLocationManager => null;
			public IMediaManager MediaManager => null;
			public ILibraryDataRetrieverFactory LibraryDataRetrieverFactory => null;
			public IFreezeManager FreezeManager => null;
			public IFilterManager FilterManager => null;
			public SearchContext SearchContext => null;
			public bool DocumentIsTarget => false;
			public bool IsWeb => true;
			public bool IsEmbedded => false;
			public CultureInfo UICulture => CultureInfo.InvariantCulture;
		}

		// The relay page as a user answers it: signs in the account named, then goes back to the app.
		class RelayBrowser : IBrowserAuthenticationSession
		{
			public string Account;

			/// <summary>
			/// Redirects are not followed, so the relay's Location header can be read as the
			/// callback the app would receive.
			/// </summary>
			public async Task<IDictionary<string, string>> RunAuthenticationSession (Uri targetUri, Uri callbackUri, object clientdata)
			{
				using HttpClient http = new HttpClient (new HttpClientHandler { AllowAutoRedirect = false });
				Uri back = (await http.GetAsync (targetUri + "&account=" + Uri.EscapeDataString (Account))).Headers.Location;
				// The relay must send the user back to the app's callback address with a query
				// attached.
				Assert.StartsWith (callbackUri.OriginalString + "?", back.OriginalString);
				// The query is read as a single key=value pair; a Location of callback?code=a%40b
				// yields { "code": "a@b" }.
				string[] pair = back.Query.TrimStart ('?').Split ('=');
				return new Dictionary<string, string> { [pair[0]] = Uri.UnescapeDataString (pair[1]) };
			}
		}

		/// <summary>
		/// xUnit builds the class once per test, so this runs before every test.
		/// </summary>
		public SignInTests (PlatformServerTests.StandIn server)
		{
			// Answers arrive on the interface thread, the device's main thread.
			AppDevice.Platform ();
		}

		/// <summary>
		/// The handler is attached before call so a quick change is caught; after 60 s the failure
		/// message names the property.
		/// </summary>
		static void Until (LoginViewModel login, string property, Action call)
		{
			ManualResetEventSlim done = new ManualResetEventSlim ();
			login.PropertyChanged += (s, e) => { if (e.PropertyName == property) done.Set (); };
			call ();
			Assert.True (done.Wait (TimeSpan.FromSeconds (60)), "no " + property);
		}

		// An account created on the sign-up screen, as its fragment fills the fields.
		static string CreateAccount (ISessionContext session)
		{
			// A random eight-hex-digit prefix keeps each created account's email unused.
			string email = "u" + Guid.NewGuid ().ToString ("N").Substring (0, 8) + "@example.org";
			AccountManagerViewModel accounts = new AccountManagerViewModel (session.AccountManager);
			AccountInfoViewModel info = accounts.AccountInfoViewModel;
			// Both emails and both passwords match and terms are agreed, which CanCreateAccount
			// requires.
			info.Email = info.ConfirmEmail = email;
			info.Password = info.ConfirmPassword = "secret1";
			info.AgreeToTerms = true;
			Assert.True (accounts.CanCreateAccount);
			ManualResetEventSlim created = new ManualResetEventSlim ();
			accounts.AccountCreated += (s, e) => created.Set ();
			accounts.CreateAccount ();
			Assert.True (created.Wait (TimeSpan.FromSeconds (60)));
			return email;
		}

		[Fact]
		public void CreatedAccountSignsInWithItsPassword ()
		{
			WebSessionContext session = new WebSessionContext ();
			LoginViewModel login = new LoginViewModel (session) { UserName = CreateAccount (session), Password = "secret1" };
			// Login completes asynchronously, so the test waits for IsUserLoggedIn to change
			// before checking it.
			Until (login, "IsUserLoggedIn", login.TryLogin);
			Assert.True (login.IsUserLoggedIn);
			Assert.False (login.HasLoginFailed);
		}

		[Fact]
		public void WrongPasswordAndEmptyFieldShowTheirFailureText ()
		{
			WebSessionContext session = new WebSessionContext ();
			LoginViewModel login = new LoginViewModel (session) { UserName = CreateAccount (session), Password = "wrong" };
			// A wrong password ends in a LoginResponse change; the converter turns it and any
			// exception into the invalid-password text.
			Until (login, "LoginResponse", login.TryLogin);
			Assert.Equal (PresenterCommonStrings.IDS_LOGINSTATUS_INVALIDPASSWORD, LoginResponseConverter.FormatLoginResponse (login.LoginResponse, login.LoginFailedException));

			login.UserName = "";
			// No wait follows this call, so the empty-name failure is expected to be set before
			// TryLogin returns.
			login.TryLogin ();
			Assert.True (login.HasLoginFailed);
			Assert.Equal (PresenterCommonStrings.IDS_LOGINSTATUS_INVALIDUSERNAME, LoginResponseConverter.FormatLoginResponse (login.LoginResponse, login.LoginFailedException));
			Assert.False (login.IsUserLoggedIn);
		}

		[Fact]
		public void RelaySignInSignsInWithTheIdItReturns ()
		{
			WebSessionContext session = new WebSessionContext ();
			string email = CreateAccount (session);
			// CallbackUrl is static and must be set before the client is built; RelayBrowser
			// checks that the redirect starts with it.
			BraletecTvRelayIdentityClient.CallbackUrl = "com.renmevik.easynote://auth";
			BraletecTvRelayIdentityClient relay = new BraletecTvRelayIdentityClient (true) { BrowserSession = new RelayBrowser { Account = email } };
			// The id returned by the relay flow becomes the automatic login id; .Result blocks
			// until the browser step finishes.
			LoginViewModel login = new LoginViewModel (session) { AutomaticLoginId = relay.UniversalAuthenticateAsync (Guid.NewGuid (), false).Result };
			Until (login, "IsUserLoggedIn", () => login.TryAutomaticLogin (true));
			Assert.True (login.IsUserLoggedIn);
			// Signing in with the relay id must leave the session under the account RelayBrowser
			// named.
			Assert.Equal (email, session.SessionManager.UserName);
		}
	}
}
