/*
 * Tests view models and settings without screens. Controller derives from
 * ApplicationControllerBase, makes every navigation a no-op and counts LoginDialog calls. Context
 * readies the device's main thread once and a Looper on the calling thread, then opens a
 * PresenterContext on a directory, and Notebook makes a stored panel plus a notebook from it.
 * Reload opens a second context on the same directory to prove edits were saved.
 * AppActivationTests pairs the Controller with a real SessionManager against the platform to
 * follow a refused activation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Model.LocalPresenter;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Serialization;
using Xunit;

namespace EasyNote.Tests
{
	public class AppViewModelTests
	{
		// The app's controller with no screens behind its navigation.
		internal class Controller : ApplicationControllerBase
		{
			/// <summary>
			/// The faked ISystemUIHandler is given a faked server error handler and the shell
			/// handler passed in, which AppActivationTests inspects for the licence prompt.
			/// </summary>
			public Controller (IPresenterContext context, IPresenterContext remote = null, ILocalShellHandler shell = null) : base (new ClientAppInfo (), ViewModelTests.Fake.Of<ISystemUIHandler> (new Dictionary<string, object> {
				["ServerErrorHandler"] = ViewModelTests.Fake.Of<IServerErrorHandler> (new Dictionary<string, object> ()), ["LocalShellHandler"] = shell }), context, remote, null)
			{
				// As the app does: the activation's answers come back to the controller.
				if (remote != null) {
					// Only with a remote context: activation settings, a fixed device id, and the
					// same HandleActivationFinished hook that the device tests unhook.
					ApplicationViewModel.ActivationViewModel.ActivationSettings = new ActivationSettings ();
					ApplicationViewModel.ActivationViewModel.DeviceId = "device";
					ApplicationViewModel.ActivationViewModel.ActivateFinished += HandleActivationFinished;
				}
			}
			/// <summary>
			/// Counts LoginDialog calls; the activation test waits for it to rise after logout.
			/// </summary>
			public int LoginDialogs;
			public override string UICulture { get { return "en"; } }
			public override void LoginDialog () { LoginDialogs++; }
			public override void Resume () { }
			public override void EnterNewDocumentMode () { }
			public override void EnterDocumentEditMode (DCPReference documentRef) { }
			public override void EnterNewTemplateMode () { }
			public override void EnterNewDocumentPropertiesMode (DCPReference templateRef) { }
			public override void EnterTaggerMode (TaggingInitParams taggingInitParams) { }
			public override void EnterDocumentMode (TaggingInitParams taggingInitParams, bool initTaggingSession) { }
			public override void EnterSharingMode (IPresenterItemMatch document) { }
			public override void EnterSharingMode (IPresenterItemTaggingTemplate template) { }
			public override void EnterTaggerEditMode (DCPReference templateRef) { }
			public override void EnterTaggingPanelEditMode (DCPReference documentRef) { }
			public override void EnterTaggingToolPropertiesEditorMode (LexiconEntryModeParams parameters) { }
			public override void EnterButtonTemplatePropertiesEditorMode (ButtonGroupEditorParams parameters) { }
			public override void EnterLexiconEntryPickerMode (LexiconEntryModeParams parameters) { }
			public override void EnterButtonTemplatePickerMode (TaggingTemplateParams parameters) { }
			public override void EnterNewLexiconEntryMode (LexiconEntryModeParams parameters) { }
			public override void EnterEventEditorMode (IPresenterItemSegment segment) { }
			public override void EnterMergeLexiconEntriesMode (TaggingTemplateParams parameters) { }
			protected override void InitCommonFactory (object activityContext) { }
			protected override void InitAuthenticationRelay (object context) { }
		}

		// Posted work runs on the device's main thread.
		static readonly Lazy<bool> g_dispatcher = new Lazy<bool> (() => { AppDevice.Platform (); return true; });

		internal static PresenterContext Context (string directory = null)
		{
			Assert.True (g_dispatcher.Value);
			// Prepare only when this thread has no Looper, since Android's Looper.Prepare throws
			// if called twice on one thread.
			if (Android.OS.Looper.MyLooper () == null)
				Android.OS.Looper.Prepare ();
			// Replaces the global platform factory on every call.
			PlatformCommonFactorySupplier.Factory = new Renmevik.PlatformCommon.NetAndroid.PlatformCommonFactory (new Android.App.Application ());
			return new PresenterContext (directory ?? NewDirectory ());
		}

		internal static string NewDirectory ()
		{
			// A fresh, empty temp directory; its full path is returned so Reload can open it
			// again.
			return Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ())).FullName;
		}

		// A stored panel and a notebook made from it through the new-notebook screen.
		static IPresenterItemMatch Notebook (PresenterContext context, ITaggingPanel panel, out IPresenterItemTaggingTemplate template)
		{
			template = TaggingPanelFactory.CreateTemporaryTaggingTemplate (context, null, panel, "Panel", ModelTemplates.None);
			TaggingPanelFactory.AddTaggingTemplateToDB (context, template);
			var newDocument = new NewDocumentViewModel (context, template.ContentReference, "Game");
			newDocument.Activate (true);
			return newDocument.CreateDocument ();
		}

		[Fact]
		public void NotebookIsCreatedFromEachBuiltInPanel ()
		{
			var context = Context ();
			// The four built-in panels each yield a notebook named "Game" that references its own
			// template.
			foreach (var panel in new[] { TaggingPanelFactory.CreateTutorialPanel (), TaggingPanelFactory.CreateBlankPanel (),
				TaggingPanelFactory.CreateDuelAnalysisPanel (), TaggingPanelFactory.CreateTeamAnalysisPanel () }) {
				IPresenterItemTaggingTemplate template;
				var document = Notebook (context, panel, out template);
				Assert.Equal ("Game", document.Name);
				Assert.True (document.TaggingTemplateReference == template.ContentReference);
			}
		}

		[Fact]
		public void EachButtonBehaviourTagsTheEventListAndStats ()
		{
			var context = Context ();
			IPresenterItemTaggingTemplate template;
			var application = new ApplicationViewModel (null, "en", context, null);
			var document = Notebook (context, TaggingPanelFactory.CreateTutorialPanel (), out template);
			// The first button of each of the first three categories, with GroupBy keeping the
			// order in which categories first appear; fewer than three categories would break the
			// indexing below.
			var buttons = template.TaggingPanel.GetPanel (0).OfType<TaggingButton> ().GroupBy (b => b.Category).Select (g => g.First ()).Take (3).ToArray ();
			buttons[0].Behavior = ButtonTemplateBehavior.CreateContainerEvent;
			buttons[1].Behavior = ButtonTemplateBehavior.AddKeyword;
			buttons[2].Behavior = ButtonTemplateBehavior.ToggleKeyword;
			var tagging = TaggingViewModel.CreateTaggingViewModel (new TaggingInitParams { DocumentRef = document.ContentReference, ApplicationSettings = new ApplicationSettings () }, context);
			tagging.Activate (true);
			tagging.ResumeRecording ();

			// Order matters: the toggle comes first and becomes permanent, the container event
			// then makes the one segment, and the added keyword lands on it. All three buttons'
			// keywords end up on that segment.
			tagging.ApplyBehavior (buttons[2], DateTimeOffset.UtcNow);
			tagging.ApplyBehavior (buttons[0], DateTimeOffset.UtcNow);
			tagging.ApplyBehavior (buttons[1], DateTimeOffset.UtcNow);

			Assert.Contains (buttons[2], tagging.PermanentButtons);
			var segment = tagging.LastScene.SegmentList.Single ();
			Assert.Contains (segment, tagging.EventListViewModel.PresenterItemList);
			foreach (var button in buttons)
				Assert.True (TaggingViewModel.FindKeywords (segment, tagging.ToKeywordList (button)), button.Behavior.ToString ());
			// One segment carries the added keyword; after DeleteSegment the count falls to 0 and
			// the segment leaves the event list.
			Assert.Equal (1, tagging.GetSegmentCount (tagging.ToKeywordList (buttons[1])));
			Assert.True (application.ApplicationConfiguration.IsStandalone);
			Assert.True (tagging.EventListViewModel.TogglePresenterItemSelection (segment));

			tagging.DeleteSegment (segment);
			Assert.DoesNotContain (segment, tagging.EventListViewModel.PresenterItemList);
			Assert.Equal (0, tagging.GetSegmentCount (tagging.ToKeywordList (buttons[1])));
		}
	

		/// <summary>
		/// Loads the template through a fresh context on the same directory. loaded is read right
		/// after LoadTaggingTemplate, so TaggingTemplateLoaded must be raised before that call
		/// returns.
		/// </summary>
		static ITaggingPanel Reload (string directory, IPresenterItemTaggingTemplate template)
		{
			IPresenterItemTaggingTemplate loaded = null;
			var context = Context (directory);
			context.GlobalCacheManager.TaggingTemplateLoaded += (t, state) => loaded = t;
			context.GlobalCacheManager.LoadTaggingTemplate (template.ContentReference, null);
			return loaded.TaggingPanel;
		}

		[Fact]
		public void PanelButtonsGroupsAndFieldsAreEditedAndSaved ()
		{
			string directory = NewDirectory ();
			IPresenterItemTaggingTemplate template;
			Notebook (Context (directory), TaggingPanelFactory.CreateTutorialPanel (), out template);
			var panel = template.TaggingPanel;
			var group = panel.ButtonTemplates[0];
			string category = group.Category;
			int count = panel.GetPanel (0).Count ();

			// The added button is saved at once: a reload counts one more button.
			new ButtonTemplatePickerViewModel (template, 0).AddTaggingButton (group);
			var added = panel.GetPanel (0).OfType<TaggingButton> ().Last ();
			Assert.Equal (count + 1, Reload (directory, template).GetPanel (0).Count ());
			var editor = new TaggingPanelEditorViewModel { TaggingTemplate = template };
			// A layout of 20 pixels per panel cell; the pixel position 21,9 puts the button at
			// Left 2, Top 1.
			editor.SetLayoutSize (panel.PanelWidth * 20, panel.PanelHeight * 20);
			editor.SetButtonPosition (added, 21, 9);
			Assert.Equal (new[] { 2, 1 }, new[] { added.Left, added.Top });
			// UpdateDBNow saves the removal before the reload checks the count is back.
			editor.RemoveButton (added);
			editor.UpdateDBNow ();
			Assert.Equal (count, Reload (directory, template).GetPanel (0).Count ());

			// Committing the group's new category renames it on the saved panel, and no saved
			// button keeps the old category.
			new ButtonTemplatePropertiesEditorViewModel (new ButtonGroupEditorParams { TaggingTemplate = template, ButtonTemplate = group }) { Category = "Renamed" }.Commit ();
			var field = new Field { Category = "Venue", SchemaRef = SchemaRef.KeywordSchema };
			// A new keyword field, Venue, labelled Where, is committed into the game sheet.
			new FieldPropertiesEditorViewModel (template, field, true) { Label = "Where" }.Commit ();
			var saved = Reload (directory, template);
			Assert.Equal ("Renamed", saved.ButtonTemplates[0].Category);
			Assert.DoesNotContain (saved.GetPanel (0).OfType<TaggingButton> (), b => b.Category == category);
			Assert.Contains (saved.GameSheet.Fields, f => f.Category == "Venue" && f.Label == "Where");
		}

		[Fact]
		public void SettingsAreSavedAndReadBack ()
		{
			// Set to a fresh directory before any persister is made.
			Environment.SetEnvironmentVariable ("XDG_DATA_HOME", NewDirectory ());
			var settings = (ApplicationSettings)new XmlVersionableSettingsPersister ().LoadSettings (typeof (ApplicationSettings));
			// Auto-save is started before the changes, and a separate persister reads them back,
			// so no explicit save is needed.
			new XmlVersionableSettingsPersister ().StartAutoSaveSettings (settings);
			settings.CSVSeparatorFormat = CSVSeparatorFormatEnum.Tab;
			settings.PauseCounter = false;

			var read = (ApplicationSettings)new XmlVersionableSettingsPersister ().LoadSettings (typeof (ApplicationSettings));
			Assert.Equal (CSVSeparatorFormatEnum.Tab, read.CSVSeparatorFormat);
			Assert.False (read.PauseCounter);
		}
	

		[Fact]
		public void LexiconEntryIsAddedThenPicked ()
		{
			string directory = NewDirectory ();
			IPresenterItemTaggingTemplate template;
			Notebook (Context (directory), TaggingPanelFactory.CreateTeamAnalysisPanel (), out template);
			var lexicon = template.TaggingPanel.GetLexicon (SchemaRef.TeamSchema);
			var tool = new Field { Category = "Team", SchemaRef = SchemaRef.TeamSchema };
			// An editor for a new Team entry whose Value is "Lions"; Commit adds it to the Team
			// lexicon.
			var editor = new LexiconEntryEditorViewModel (template, tool, lexicon, new LexiconEntry (), true);
			editor.Fields[0].LexiconEntry.AddValue ("Value", new LexiconValue ("Lions"));
			editor.Commit ();

			var lister = new LexiconEntryListerViewModel (template, null, tool, lexicon, null, null);
			// Assigning the listed entry sets it on the field, and the reloaded lexicon still
			// holds it.
			lister.Assign (lister.Entries.Single (e => e.Label == "Lions"));
			Assert.Equal ("Lions", tool.LexiconEntry.Label);
			Assert.Contains (Reload (directory, template).GetLexicon (SchemaRef.TeamSchema).Entries, e => e.Label == "Lions");

			// A player button for any team playing lists the players while the notebook names no team.
			var players = template.TaggingPanel.GetLexicon (SchemaRef.PlayerSchema);
			var ann = new LexiconEntry ();
			ann.AddValue (EasyNoteBaseStrings.Schema_Player_NameColumn, new LexiconValue ("Ann"));
			players.AddLexiconEntry (ann);
			var anyTeamPlaying = new TaggingButton ();
			anyTeamPlaying.AddConstraint (new DocumentKeywordSchemaRefConstraint (SchemaRef.TeamSchema));
			// The constraint asks for any team keyword on the notebook, and an empty KeywordList
			// names none, so every player, Ann included, is listed.
			Assert.Contains (new LexiconEntryListerViewModel (template, null, anyTeamPlaying, players, null, new KeywordList ()).Entries, e => e.Label == "Ann");
		}
	

		[Fact]
		public void NotebookIsExportedAsCsvWithEachSeparatorAndTimeFormat ()
		{
			Environment.SetEnvironmentVariable ("XDG_DATA_HOME", NewDirectory ());
			var context = Context ();
			// No remote context, so the activation hook is not set up.
			var controller = new Controller (context);
			IPresenterItemTaggingTemplate template;
			var document = Notebook (context, TaggingPanelFactory.CreateTutorialPanel (), out template);
			var scene = context.GlobalCacheManager.PresenterItemFactory.CreateTempScene (true);
			document.AddScene (scene);
			// One Goal segment from 62.5 s to 70 s, in ticks. 62.5 s is 1 min 2.5 s, hence "62500"
			// ms, "00:01:02.500", "01:02.500" and "01:02" when milliseconds are dropped.
			context.GlobalCacheManager.PresenterItemFactory.CreateSegment (scene, TimeSpan.FromSeconds (62.5).Ticks, TimeSpan.FromSeconds (70).Ticks, "Goal");
			var times = new Dictionary<CSVTimeFormatEnum, string> { [CSVTimeFormatEnum.Milliseconds] = "62500", [CSVTimeFormatEnum.HourMinuteSecondsMilliseconds] = "00:01:02.500",
				[CSVTimeFormatEnum.MinuteSecondsMilliseconds] = "01:02.500", [CSVTimeFormatEnum.MinuteSeconds] = "01:02" };
			// Every separator is tried with each of the four time formats.
			foreach (CSVSeparatorFormatEnum separator in Enum.GetValues (typeof (CSVSeparatorFormatEnum)))
				foreach (var time in times) {
					controller.ApplicationSettings.CSVSeparatorFormat = separator;
					controller.ApplicationSettings.CSVTimeFormat = time.Key;
					var writer = new System.IO.StringWriter ();
					controller.CreateCSV (document, writer);
					// Indexed by the enum's numeric value: 0 tab, 1 comma, 2 semicolon; any value
					// outside 0–2 would throw.
					string sep = new[] { "\t", ",", ";" }[(int)separator];
					var lines = writer.ToString ().Split (writer.NewLine);
					Assert.StartsWith ("Name" + sep + "Position", lines[0]);
					Assert.StartsWith ("Goal" + sep + time.Value + sep, lines[1]);
				}
		}
	}

	[Collection ("WebSession")]
	public class AppActivationTests : IClassFixture<PlatformServerTests.StandIn>
	{
		public AppActivationTests (PlatformServerTests.StandIn server)
		{
		}

		[Fact]
		public void RefusedActivationPromptsThenLogsOut ()
		{
			Environment.SetEnvironmentVariable ("XDG_DATA_HOME", AppViewModelTests.NewDirectory ());
			var local = AppViewModelTests.Context ();
			string name = "act" + Guid.NewGuid ().ToString ("N").Substring (0, 8);
			// A fresh platform account for this test alone, created before the login so the
			// platform knows it.
			var accounts = new Renmevik.Model.WebSession.AccountManager (new Renmevik.Model.WebSession.SessionManager ());
			var created = new System.Threading.ManualResetEventSlim ();
			accounts.AccountCreationCompleted += (s, r) => created.Set ();
			accounts.CreateAccount (name, name + "@example.org", "secret1", null, new ClientAppInfo ());
			Assert.True (created.Wait (60000));
			var session = new Renmevik.Model.WebSession.SessionManager ();
			// The remote context fake returns a real SessionManager and AccountManager, with the
			// local GlobalCacheManager.
			var remote = ViewModelTests.Fake.Of<IPresenterContext> (new Dictionary<string, object> {
				["SessionManager"] = session, ["AccountManager"] = accounts, ["GlobalCacheManager"] = local.GlobalCacheManager });
			var shell = ViewModelTests.Fake.Of<ILocalShellHandler> (new Dictionary<string, object> ());
			var controller = new AppViewModelTests.Controller (local, remote, shell);

			var login = controller.ApplicationViewModel.LoginViewModel;
			login.UserName = name;
			login.Password = "secret1";
			login.TryLogin ();
			// The shell fake records its calls; the test waits up to 60 s for the first one.
			var calls = ((ViewModelTests.Fake)(object)shell).Calls;
			Assert.True (System.Threading.SpinWait.SpinUntil (() => calls.Count > 0, 60000), "no prompt");
			// The first call is a Confirm whose second argument is the licence-missing text, and
			// until it is answered the app may not launch.
			Assert.Equal ("Confirm", calls[0].Item1);
			Assert.Equal (Renmevik.ViewModel.Session.Resources.SessionCommonViewModelStrings.IDS_SIGNIN_LICENSEMISSING, calls[0].Item2[1]);
			Assert.False (controller.ApplicationViewModel.ApplicationConfiguration.AllowLaunchApplication);

			((ConfirmHandler)calls[0].Item2[4]) (true);
			// After the handler passed as the Confirm's fifth argument is called with true, the
			// session must be logged out and the login dialog requested.
			Assert.True (System.Threading.SpinWait.SpinUntil (() => !session.IsUserLoggedIn && controller.LoginDialogs > 0, 60000), "not logged out");
		}
	}
}
