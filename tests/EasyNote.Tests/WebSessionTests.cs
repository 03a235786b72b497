/*
 * Runs a full account lifecycle against the server fixture. It creates an account, fails and then
 * succeeds to log in, lists the personal channel and its collections, and logs out. Each
 * asynchronous step goes through Await, which subscribes a completion callback before starting the
 * call and fails with "no reply" after 60 seconds.
 */
using System;
using System.Linq;
using System.Threading;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;
using Xunit;

namespace EasyNote.Tests
{
	// Runs alone: its stand-in sets the one server address that every web client reads.
	[CollectionDefinition ("WebSession", DisableParallelization = true)]
	public class WebSessionCollection
	{
	}

	// The connected session over the platform stand-in: sign-in, upload destinations, sign-out.
	[Collection ("WebSession")]
	public class WebSessionTests : IClassFixture<PlatformServerTests.StandIn>
	{
		public WebSessionTests (PlatformServerTests.StandIn server)
		{
		}

		static void Await (Action<Action> listen, Action call)
		{
			// The handler is attached through listen before call runs, so a reply that arrives
			// immediately still sets the event.
			ManualResetEventSlim done = new ManualResetEventSlim ();
			listen (done.Set);
			call ();
			Assert.True (done.Wait (TimeSpan.FromSeconds (60)), "no reply");
		}

		[Fact]
		public void SessionSignsInListsItsDestinationsAndSignsOut ()
		{
			string name = "web" + Guid.NewGuid ().ToString ("N").Substring (0, 8);
			// Creating the account needs an AccountManager built over its own separate session.
			AccountManager accounts = new AccountManager (new SessionManager ());
			Await (done => accounts.AccountCreationCompleted += (s, r) => done (), () => accounts.CreateAccount (name, name + "@example.org", "secret1", null, new ClientAppInfo ()));

			SessionManager session = new SessionManager ();
			CreateSecurityTokenResult refused = null;
			// A wrong password must raise LoginFailed with InvalidPassword and leave the user
			// logged out.
			Await (done => session.LoginFailed += (s, r, x) => { refused = r; done (); }, () => session.Login (name, "other"));
			Assert.Equal (CreateSecurityTokenOperationStatusEnum.InvalidPassword, refused.OperationStatusFromInt);
			Assert.False (session.IsUserLoggedIn);

			// Only a UserInfo change to a non-null value counts as a successful sign-in.
			Await (done => session.PropertyChanged += (s, e) => { if (e.PropertyName == "UserInfo" && session.UserInfo != null) done (); }, () => session.Login (name, "secret1"));
			Assert.True (session.IsUserLoggedIn);
			Assert.Equal (name, session.UserInfo.UserName);

			long[] channels = null;
			ChannelListDataRetriever channelList = new ChannelListDataRetriever ();
			Await (done => channelList.ChannelListRetrieved += list => { channels = list.Select (c => c.Id).ToArray (); done (); },
				() => channelList.RetrieveChannelList (ContentPoolInfoServiceKind.ChannelUserContent, session, 0, 9));
			// The new account is expected to own exactly one channel, its personal one.
			Assert.Equal (session.UserInfo.PersonalChannelId, Assert.Single (channels));

			int collections = -1;
			CollectionListDataRetriever collectionList = new CollectionListDataRetriever ();
			Await (done => collectionList.CollectionListRetrieved += list => { collections = list.Count (); done (); },
				() => collectionList.RetrieveCollection (ContentPoolInfoServiceKind.ChannelUserContent, session, channels, 0, 9));
			Assert.Equal (1, collections);

			// Logging out must clear both the logged-in flag and the security token.
			Await (done => session.LoggedOut += s => done (), () => session.Logout (new ClientAppInfo ()));
			Assert.False (session.IsUserLoggedIn);
			Assert.Null (session.SecurityToken);
		}
	}
}
