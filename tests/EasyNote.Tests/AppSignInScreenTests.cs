using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Renmevik.Application.EasyNote.Activities;
using Renmevik.Model.WebSession;
using Renmevik.MonoDroidControl;
using Renmevik.ViewModel.Session;
using Xunit;

namespace EasyNote.Tests
{
	// The sign-in library's screens started by name on the connected app, as a new user uses them.
	[Collection ("WebSession")]
	public class AppSignInScreenTests : IClassFixture<PlatformServerTests.StandIn>, IDisposable
	{
		/// <summary>
		/// The fixture is taken only so that the server is running for the class's tests.
		/// </summary>
		public AppSignInScreenTests (PlatformServerTests.StandIn server)
		{
		}

		public void Dispose ()
		{
			Environment.SetEnvironmentVariable ("EASYNOTE_SERVER_URL", null);
			Environment.SetEnvironmentVariable ("EASYNOTE_SIGNIN_ACCOUNT", null);
		}

		// The app started connected, its own sign-in screen up, then the screen named.
		static string Open (string activity)
		{
			// A random eight-character name keeps each test's account new on the server, which
			// holds its accounts in memory for the whole run.
			string email = "s" + Guid.NewGuid ().ToString ("N").Substring (0, 8) + "@example.org";
			Environment.SetEnvironmentVariable ("EASYNOTE_SERVER_URL", WebServiceClient.ServerBaseUrl);
			Environment.SetEnvironmentVariable ("EASYNOTE_SIGNIN_ACCOUNT", email);
			AppDevice.Start ();
			// The app's sign-in screen comes up after start-up work off the main thread, so the
			// test polls before opening another screen over it.
			AppDevice.Until (() => AppDevice.Top is PublishActivity);
			AppDevice.Do ("start " + activity);
			return email;
		}

		static void SignUp (string email)
		{
			// The same button is tapped before and after the fields are filled; the wait ends once
			// the progress bar has left the screen.
			AppDevice.Do ("tap SignUpButton");
			AppDevice.Do ("type EmailEditText " + email);
			AppDevice.Do ("type PasswordEditText secret1");
			AppDevice.Do ("tap SignUpButton");
			AppDevice.Until (() => !Instrumentation.Screen ().Contains ("SignUpProgressBar"));
		}

		[Fact]
		public void AccountCreatedOnTheSignUpScreenSignsInWithItsPassword ()
		{
			string email = Open ("SignInActivity");
			SignUp (email);
			AppDevice.Do ("tap AlreadyAccountLink");
			AppDevice.Do ("type UsernameEditText " + email);
			AppDevice.Do ("type PasswordEditText secret1");
			AppDevice.Do ("tap SignInButton");
			// Success shows in two ways: the organizer is on top and the screen shows the
			// signed-in email.
			AppDevice.Until (() => AppDevice.Top is OrganizerActivity && Instrumentation.Screen ().Contains (email));
		}

		[Fact]
		public void WrongPasswordAndEmptyFieldShowTheFailureOnTheSignInScreen ()
		{
			string email = Open ("SignInActivity");
			// Tapping with the fields still empty gives the user-name failure at once, and it must
			// be dismissed before signing up.
			AppDevice.Do ("tap SignInButton");
			Assert.Contains ("dialog: Sign-in failed - The user name is not valid.", AppDevice.Screen ());
			AppDevice.Do ("dialog positive");
			SignUp (email);
			AppDevice.Do ("tap AlreadyAccountLink");
			AppDevice.Do ("type UsernameEditText " + email);
			AppDevice.Do ("type PasswordEditText wrong");
			AppDevice.Do ("tap SignInButton");
			AppDevice.Until (() => Instrumentation.Screen ().Contains ("dialog: Sign-in failed - The password is not valid."));
			// After the wrong password the library's sign-in screen stays on top.
			Assert.True (AppDevice.On (() => AppDevice.Top is Renmevik.MonoDroidControl.Activities.SignInActivity));
		}

		[Fact]
		public void AuthenticationScreenSignsInThroughTheRelayPage ()
		{
			string email = Open ("SignInActivity");
			SignUp (email);
			AppDevice.Do ("start AuthenticationActivity");
			AppDevice.Do ("tap SignInButton");
			AppDevice.Until (() => AppDevice.Top is OrganizerActivity && Instrumentation.Screen ().Contains (email));
		}

		// The in-app web login: the relay page's way back completes it; Back on the page cancels it.
		[Fact]
		public void SandboxedWebLoginCompletesAndBackCancelsIt ()
		{
			string email = Open ("SignInActivity");
			SignUp (email);
			// The session is started on the main thread, and its task is returned unawaited; the
			// relay page redirects to redirect_uri with an al parameter, which the session reports
			// in its result.
			Task<IDictionary<string, string>> Login (string query) => AppDevice.On (() => new SandboxedAuthenticationSession { ActivityContext = AppDevice.Top }
				.RunAuthenticationSession (new Uri (WebServiceClient.ServerBaseUrl.TrimEnd ('/') + "/relay/signin?redirect_uri=" + Uri.EscapeDataString (BraletecTvRelayIdentityClient.CallbackUrl) + query),
					new Uri (BraletecTvRelayIdentityClient.CallbackUrl), null));
			// With an account in the query the relay redirects straight away, so the session
			// completes without user input.
			var completed = Login ("&account=" + Uri.EscapeDataString (email));
			AppDevice.Until (() => completed.IsCompleted);
			Assert.False (string.IsNullOrEmpty (completed.Result["al"]));
			Assert.True (AppDevice.On (() => AppDevice.Top is Renmevik.MonoDroidControl.Activities.SignInActivity));

			// With no account the relay page shows its form, so the authenticator screen stays up
			// until Back cancels it.
			var left = Login ("");
			AppDevice.Until (() => AppDevice.Top is Renmevik.MonoDroidControl.Activities.SandboxWebAuthenticatorActivity);
			AppDevice.Do ("back");
			AppDevice.Until (() => left.IsCompleted);
			Assert.True (left.IsCanceled);

			// The page the user went on to is kept when the user leaves and comes back; the menu's
			// Cancel gives the login up.
			var cancelled = Login ("");
			AppDevice.Until (() => AppDevice.Top is Renmevik.MonoDroidControl.Activities.SandboxWebAuthenticatorActivity);
			string page = WebServiceClient.ServerBaseUrl.TrimEnd ('/') + "/relay/signin";
			AppDevice.On (() => { ((Android.Webkit.WebView)Instrumentation.FindView ("authwebview")).LoadUrl (page); return 0; });
			// Another screen is opened and left again to check that the web view keeps the page it
			// was on.
			AppDevice.Do ("start SettingsActivity");
			AppDevice.Do ("back");
			Assert.Equal (page, AppDevice.On (() => ((Android.Webkit.WebView)Instrumentation.FindView ("authwebview")).Url));
			AppDevice.Do ("menu Cancel");
			AppDevice.Until (() => cancelled.IsCompleted);
			Assert.True (cancelled.IsCanceled);
		}
	}
}
