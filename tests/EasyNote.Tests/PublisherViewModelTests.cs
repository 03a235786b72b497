/*
 * Tests of the publishing wizard's page flow. Remote builds an IPresenterContext through Fake.Of
 * around a SessionManager; given a name, it first creates that account and signs it in, waiting up
 * to 60 s for each step. Wizard then builds a PublisherWizardViewModel over that context. It picks
 * the constructor by whether the item is a match or a tagging template. The signed-out test walks
 * from the login page to account creation and back. The signed-in test waits for the default
 * channel to load, moves to the login page and publishes a blank panel from there.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.WebSession;
using Renmevik.ViewModel.Publisher;
using Renmevik.ViewModel.Session;
using Xunit;

namespace EasyNote.Tests
{
	[Collection ("WebSession")]
	public class PublisherViewModelTests : IClassFixture<PlatformServerTests.StandIn>
	{
		/// <summary>
		/// Taking the fixture makes xUnit create it once for the class before any test runs; the
		/// parameter itself is never used.
		/// </summary>
		public PublisherViewModelTests (PlatformServerTests.StandIn server)
		{
		}

		// The platform as the app sees it once the user is signed in (or not, when name is null).
		static IPresenterContext Remote (string name, out SessionManager session)
		{
			// Account creation is given a SessionManager separate from the one handed back, which
			// is signed in below with the same name and password.
			var accounts = new AccountManager (new SessionManager ());
			session = new SessionManager ();
			if (name != null) {
				var created = new ManualResetEventSlim ();
				// The handler is attached before CreateAccount so a completion raised quickly is
				// not missed; the 60 s wait fails the test instead of hanging it.
				accounts.AccountCreationCompleted += (s, r) => created.Set ();
				accounts.CreateAccount (name, name + "@example.org", "secret1", null, new Renmevik.DCPSecurity.Base.ClientAppInfo ());
				Assert.True (created.Wait (60000));
				var signedIn = new ManualResetEventSlim ();
				// A lambda cannot capture an out parameter, so the session is copied to a local
				// for the handler below.
				SessionManager signing = session;
				// PropertyChanged also fires for other properties and for a cleared UserInfo; only
				// a non-null UserInfo counts as signed in.
				session.PropertyChanged += (s, e) => { if (e.PropertyName == "UserInfo" && signing.UserInfo != null) signedIn.Set (); };
				session.Login (name, "secret1");
				Assert.True (signedIn.Wait (60000));
			}
			// The context's members are looked up by these names; its AccountManager wraps the
			// same session the caller gets back.
			return ViewModelTests.Fake.Of<IPresenterContext> (new Dictionary<string, object> {
				["SessionManager"] = session, ["AccountManager"] = new AccountManager (session), ["LibraryDataRetrieverFactory"] = new LibraryDataRetrieverFactory () });
		}

		static PublisherWizardViewModel Wizard (IPresenterContext remote, IPresenterItem item, long defaultChannel, PublisherWizardMode mode)
		{
			// SystemUIHandlerStatic is static and shared by every view model, so each wizard sets
			// it again before it is built.
			Renmevik.ViewModel.ViewModelBase.SystemUIHandlerStatic = ViewModelTests.Fake.Of<Renmevik.ViewModel.ISystemUIHandler> (new Dictionary<string, object> ());
			var settings = ViewModelTests.Fake.Of<ILoginSettings> (new Dictionary<string, object> { ["DefaultChannel"] = defaultChannel, ["Username"] = "" });
			var accountManager = ViewModelTests.Fake.Of<IAccountManagerViewModel> (new Dictionary<string, object> ());
			var login = new LoginViewModel (remote);
			// The overload is chosen from the runtime type; any item that is not a match is cast
			// to IPresenterItemTaggingTemplate, and that cast throws if it is neither.
			return item is IPresenterItemMatch
				? new PublisherWizardViewModel ((IPresenterItemMatch)item, remote, settings, mode, login, accountManager)
				: new PublisherWizardViewModel ((IPresenterItemTaggingTemplate)item, remote, settings, mode, login, accountManager);
		}

		[Fact]
		public void NotebookWizardStartsAtLoginWhenSignedOutAndOffersAccountCreation ()
		{
			SessionManager session;
			// Passing a null name skips account creation, so the wizard starts with no one signed
			// in, default channel 0, in ShareMatch mode.
			var wizard = Wizard (Remote (null, out session), ViewModelTests.Fake.Of<IPresenterItemMatch> (new Dictionary<string, object> ()), 0, PublisherWizardMode.ShareMatch);
			// Assert.Same checks reference identity: the current page must be the uploader's own
			// LoginViewModel instance.
			Assert.Same (wizard.DocumentUploaderViewModel.LoginViewModel, wizard.CurrentPage);
			Assert.IsAssignableFrom<IDocumentUploaderViewModel> (wizard.DocumentUploaderViewModel);
			wizard.CreateAccount ();
			Assert.Same (wizard.AccountManagerViewModel, wizard.CurrentPage);
			wizard.CancelCreateAccount ();
			Assert.Same (wizard.DocumentUploaderViewModel.LoginViewModel, wizard.CurrentPage);
			Assert.False (wizard.CanPublish);
		}

		[Fact]
		public void PanelIsPublishedToTheDefaultChannelThroughTheWizard ()
		{
			// The first eight hex digits of a new Guid give each run an account name not used
			// before.
			string name = "wiz" + Guid.NewGuid ().ToString ("N").Substring (0, 8);
			SessionManager session;
			IPresenterContext remote = Remote (name, out session);
			var local = ViewModelTests.Fake.Of<IPresenterContext> (new Dictionary<string, object> { ["MediaManager"] = new MediaManager () });
			// The panel is built on a context that only supplies a MediaManager, with its store in
			// a fresh directory.
			var panel = new Renmevik.Model.LocalPresenter.PITaggingTemplate (local, new Renmevik.Model.LocalPresenter.LocalStore (AppViewModelTests.NewDirectory ()), new DCPReference (0, 0, 0));
			panel.TaggingPanel = Renmevik.Application.EasyNote.Base.TaggingPanelFactory.CreateBlankPanel ();

			// The personal channel of the account just signed in becomes the default channel, so
			// the destination page should settle on it.
			var wizard = Wizard (remote, panel, session.UserInfo.PersonalChannelId, PublisherWizardMode.SharePanel);
			Assert.IsAssignableFrom<ITaggingTemplatePublisherViewModel> (wizard.DocumentUploaderViewModel);
			IUploadDestinationViewModel destination = wizard.DocumentUploaderViewModel.UploadDestinationViewModel;
			Assert.Same (destination, wizard.CurrentPage);
			var finished = new ManualResetEventSlim ();
			wizard.PublishingFinished += (s, e) => finished.Set ();
			wizard.Activate (true);
			// The three conditions are polled together because the channel list loads
			// asynchronously after Activate; 60 s without all three fails with "no destination".
			Assert.True (SpinWait.SpinUntil (() => wizard.CanPublish && destination.DestinationChannel != null && !destination.ChannelListerViewModel.IsRetrievingData, 60000), "no destination");
			Assert.Equal (session.UserInfo.PersonalChannelId, destination.DestinationChannel.Id);

			// DisplayLogin leaves the destination page and records it as the previous page;
			// publishing is then started from the login page.
			wizard.DisplayLogin ();
			Assert.Same (destination, wizard.PreviousPage);
			wizard.Publish ();
			Assert.True (finished.Wait (60000), "not published");
			Assert.Equal (BackgroundWorkerState.Completed, wizard.DocumentUploaderViewModel.PublishingJobViewModel.State);
		}
	}
}
