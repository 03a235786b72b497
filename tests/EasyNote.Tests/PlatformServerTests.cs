/*
 * Drives the web service client and SessionManager against a local server process run from
 * stubs/PlatformServer. The StandIn class fixture starts that process once for the whole class and
 * sets the static public RSA key and server base URL from lines it prints. Helpers turn the
 * client's event-based async calls into blocking ones: each subscribes to the completed event,
 * starts the call on the thread pool and waits up to 60 seconds. Each test creates its own
 * account, so tests share no users.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Renmevik.DCPSecurity.Base;
using Renmevik.LibraryCore.WebServices;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;
using Renmevik.WebService.Client.Security;
using Xunit;

namespace EasyNote.Tests
{
	// Signing in and reading the account's data through the web client, against the platform stand-in.
	public class PlatformServerTests : IClassFixture<PlatformServerTests.StandIn>
	{
		public class StandIn : IDisposable
		{
			Process m_server;

			public StandIn ()
			{
				string root = AppContext.BaseDirectory;
				// Walks up from the test binaries until a directory holds EasyNote.csproj; the
				// stub project path is taken relative to that directory.
				while (!File.Exists (Path.Combine (root, "EasyNote.csproj")))
					root = Path.GetDirectoryName (root.TrimEnd ('/'));
				// Binding to port 0 makes the system choose a free port. The port is read back and
				// the listener released so the server can bind it.
				TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
				probe.Start ();
				int port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop ();
				// --no-build means the stub must already be built. Everything after -- goes to the
				// server, here the HTTPS URL to listen on.
				ProcessStartInfo start = new ProcessStartInfo ("dotnet", "run --no-build --project \"" + Path.Combine (root, "stubs/PlatformServer") + "\" -- --urls https://127.0.0.1:" + port) {
					RedirectStandardOutput = true, UseShellExecute = false };
				start.Environment["HOME"] = AppDevice.UserHome;
				ManualResetEventSlim started = new ManualResetEventSlim ();
				m_server = Process.Start (start);
				// Each output line is scanned. The key line sets the RSA key the client uses, and
				// the URL line sets the base URL and releases the constructor. The wait ends on
				// the URL, so the key line has to come before it.
				m_server.OutputDataReceived += (sender, e) =>
				{
					if (e.Data != null && e.Data.StartsWith ("EASYNOTE_RSA_PUBLIC_KEY="))
						SecurityEncodingFull.PublicRSAKey = e.Data.Substring ("EASYNOTE_RSA_PUBLIC_KEY=".Length);
					if (e.Data != null && e.Data.StartsWith ("EASYNOTE_SERVER_URL="))
					{
						WebServiceClient.ServerBaseUrl = e.Data.Substring ("EASYNOTE_SERVER_URL=".Length);
						started.Set ();
					}
				};
				// If the process dies before printing its URL, Exited releases the wait at once
				// instead of after five minutes, and the HasExited check turns that into an
				// exception. Exited is raised only once EnableRaisingEvents is set.
				m_server.Exited += (sender, e) => started.Set ();
				m_server.EnableRaisingEvents = true;
				m_server.BeginOutputReadLine ();
				if (!started.Wait (TimeSpan.FromMinutes (5)) || m_server.HasExited)
					throw new InvalidOperationException ("the platform stand-in did not start");
			}

			public void Dispose ()
			{
				// Kill(true) ends the whole process tree, so any child the dotnet run process
				// started goes with it.
				m_server.Kill (true);
				m_server.Dispose ();
			}
		}

		const string PASSWORD = "secret1";
		/// <summary>
		/// Counter shared across tests; Interlocked keeps account names distinct even if calls
		/// overlap.
		/// </summary>
		static int g_accounts;

		/// <summary>
		/// listen attaches a handler that records the event args and signals done. It is attached
		/// before the call starts, so a fast reply is not missed. The test fails on timeout or on
		/// any error in the args; otherwise the result is returned.
		/// </summary>
		static T Call<T> (Action<EventHandler<AsyncCompletedEventArgs<T>>> listen, Action call)
		{
			AsyncCompletedEventArgs<T> result = null;
			ManualResetEventSlim done = new ManualResetEventSlim ();
			listen ((sender, e) => { result = e; done.Set (); });
			Task.Run (call);
			Assert.True (done.Wait (TimeSpan.FromSeconds (60)), "no reply");
			Assert.True (result.Error == null, result.Error?.ToString ());
			return result.Result;
		}

		static CreateAccountResult CreateAccount ()
		{
			// The name joins the counter with six hex characters of a new GUID, and the email is
			// built from the same name.
			string name = "user" + Interlocked.Increment (ref g_accounts) + "_" + Guid.NewGuid ().ToString ("N").Substring (0, 6);
			WebServiceClient client = WebServiceClient.Create ();
			CreateAccountResult account = Call<CreateAccountResult> (h => client.CreateAccountCompleted += h,
				() => client.CreateAccountAsync (name, name + "@example.org", PASSWORD, new ClientAppInfo (), null));
			Assert.Equal (CreateAccountOperationStatusEnum.AccountOk, account.OperationStatus);
			return account;
		}

		// A web session signed in by the given login, once its user info has come or its login failed.
		static SessionManager Session (Action<SessionManager> login, Action<CreateSecurityTokenResult> failed = null)
		{
			SessionManager session = new SessionManager ();
			ManualResetEventSlim done = new ManualResetEventSlim ();
			// The wait ends when UserInfo changes or login fails. failed receives the token result
			// so a test can inspect the status. A login that neither fails nor sets UserInfo makes
			// the wait time out.
			session.PropertyChanged += (sender, e) => { if (e.PropertyName == "UserInfo") done.Set (); };
			session.LoginFailed += (sender, result, error) => { failed?.Invoke (result); done.Set (); };
			Task.Run (() => login (session));
			Assert.True (done.Wait (TimeSpan.FromSeconds (60)), "no login reply");
			return session;
		}

		static string Token (CreateAccountResult account)
		{
			return Session (s => s.Login (account.UserName, PASSWORD)).SecurityToken;
		}

		/// <summary>
		/// Taking StandIn as a parameter makes xUnit build the fixture, and so start the server,
		/// before any test in the class runs.
		/// </summary>
		public PlatformServerTests (StandIn server)
		{
		}

		[Fact]
		public void CreatedAccountSignsInWithItsPasswordAndReadsItsUserInfo ()
		{
			CreateAccountResult account = CreateAccount ();
			SessionManager session = Session (s => s.Login (account.UserName, PASSWORD));
			Assert.True (session.IsUserLoggedIn);
			Assert.Equal (account.UserName, session.UserInfo.UserName);
			Assert.Equal (account.UserName + "@example.org", session.UserInfo.UserEmail);
		}

		[Fact]
		public void RelaySignInPageGivesTheAutomaticLoginIdThatSignsIn ()
		{
			CreateAccountResult account = CreateAccount ();
			using (HttpClient browser = new HttpClient (new HttpClientHandler { AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds (60) })
			{
				// Redirects are not followed, so the Location header of the sign-in page's reply
				// can be read. It must point to the given redirect URI with an al parameter.
				HttpResponseMessage page = browser.GetAsync (WebServiceClient.ServerBaseUrl + "/relay/signin?account=" + account.UserName + "&redirect_uri=com.renmevik.easynote://auth").Result;
				string callback = page.Headers.Location.OriginalString;
				Assert.StartsWith ("com.renmevik.easynote://auth?al=", callback);

				// The text after "al=" is unescaped and passed to the one-argument Login, which is
				// expected to sign in as the same account.
				SessionManager session = Session (s => s.Login (Uri.UnescapeDataString (callback.Substring (callback.IndexOf ("al=") + 3))));
				Assert.True (session.IsUserLoggedIn);
				Assert.Equal (account.UserName, session.UserInfo.UserName);
			}
		}

		[Fact]
		public void WrongAutomaticLoginIdIsRefused ()
		{
			CreateSecurityTokenResult refused = null;
			// A random id matches no issued login id. The failed callback captures the result,
			// whose status must be AutomaticLoginFailed.
			SessionManager session = Session (s => s.Login (Guid.NewGuid ().ToString ("N")), result => refused = result);
			Assert.False (session.IsUserLoggedIn);
			Assert.Equal (CreateSecurityTokenOperationStatusEnum.AutomaticLoginFailed, refused.OperationStatusFromInt);
		}

		[Fact]
		public void AccountPublishesToItsChannelAndTheCollectionsItCreates ()
		{
			string token = Token (CreateAccount ());
			WebServiceClient client = WebServiceClient.Create ();
			// The account's personal channel must be the only channel in its user-content list.
			long channelId = Call<UserInfo> (h => client.GetUserInfoCompleted += h, () => client.GetUserInfoAsync (token)).PersonalChannelId;
			ContentPoolShortInfo[] channels = Call<ContentPoolShortInfo[]> (h => client.GetContentPoolInfoListWithPagingCompleted += h,
				() => client.GetContentPoolInfoListWithPagingAsync (ContentPoolInfoServiceKind.ChannelUserContent, 0, 9, token));
			Assert.Equal (channelId, Assert.Single (channels).Id);

			CreateCollectionResult created = Call<CreateCollectionResult> (h => client.CreateCollectionCompleted += h,
				() => client.CreateCollectionAsync (new CreateCollectionRequest { ChannelId = channelId, CollectionName = "Matches" }, token));
			Assert.Equal (CreateCollectionOperationStatusEnum.Ok, created.OperationStatus);
			PoolCollectionInfo[] collections = Call<PoolCollectionInfo[]> (h => client.GetPoolCollectionInfoCompleted += h,
				() => client.GetPoolCollectionInfoAsync (ContentPoolInfoServiceKind.ChannelUserContent, new[] { channelId }, 0, 9, token));
			// After one collection is created, the channel lists two, so a new account's channel
			// is expected to start with a collection already. Each collection must belong to that
			// channel.
			Assert.Equal (2, collections.Length);
			Assert.All (collections, c => Assert.Equal (channelId, c.PoolId));
		}

		[Fact]
		public void OwnerHasEveryRightOnItsCollection ()
		{
			string token = Token (CreateAccount ());
			WebServiceClient client = WebServiceClient.Create ();
			// A new account must have exactly one subscription; its channel and collection ids are
			// then used to request the account's rights there.
			ChannelAndCollectionAccessInfo subscription = Assert.Single (Call<ChannelAndCollectionAccessInfo[]> (h => client.GetMySubscriptionsCompleted += h,
				() => client.GetMySubscriptionsAsync (0, 9, ChannelAndCollectionAccessInfo.SortEnum.SortByChannelNameASC, token)));
			UserCollectionRights rights = Call<UserCollectionRights> (h => client.GetUserCollectionBondCompleted += h,
				() => client.GetUserCollectionBondAsync (subscription.ChannelId, subscription.CollectionId, token));
			Assert.True (rights.CanEditMatch && rights.CanDownload && rights.IsSubscribed);
			// The owner is already subscribed, and CanSubscribe is expected to be false.
			Assert.False (rights.CanSubscribe);
		}

		[Fact]
		public void ActivationIsRefusedForWantOfLicence ()
		{
			CreateAccountResult account = CreateAccount ();
			SessionManager session = Session (s => s.Login (account.UserName, PASSWORD));
			CreateActivationResult activation = null;
			ManualResetEventSlim done = new ManualResetEventSlim ();
			session.CreateActivationResult += (sender, result) => { activation = result; done.Set (); };
			// The reply arrives through the CreateActivationResult event. A new account is
			// expected to get NoLicense.
			Task.Run (() => session.CreateActivation ("device-1", "Device", Guid.NewGuid ()));
			Assert.True (done.Wait (TimeSpan.FromSeconds (60)), "no activation reply");
			Assert.Equal (CreateActivationOperationStatusEnum.NoLicense, activation.OperationStatusFromInt);
		}
	}
}
