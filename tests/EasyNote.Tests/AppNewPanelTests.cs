using System;
using System.IO;
using System.Linq;
using Android.App;
using Renmevik.Application.EasyNote;
using Renmevik.Application.EasyNote.Activities;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Xunit;

namespace EasyNote.Tests
{
	// The Panels screen's new panel, signed in: the team panels of the user's channels after the models.
	[Collection ("WebSession")]
	public class AppNewPanelTests : IClassFixture<PlatformServerTests.StandIn>, IClassFixture<PublishingTests.Storage>, IDisposable
	{
		public AppNewPanelTests (PlatformServerTests.StandIn server, PublishingTests.Storage storage)
		{
		}

		public void Dispose ()
		{
			new AppPublishTests (null, null).Dispose ();
		}

		[Fact]
		public void PanelPublishedToTheChannelIsAModelOfANewPanel ()
		{
			AppPublishTests.SignIn ();
			AppDevice.On (() => {
				var context = EasyNoteApp.Current.ApplicationController.ApplicationViewModel.PresenterContext;
				var template = TaggingPanelFactory.CreateTemporaryTaggingTemplate (context, null, TaggingPanelFactory.CreateTutorialPanel (), "Derby Set", ModelTemplates.None);
				((TaggingButton)template.TaggingPanel.GetPanel (0).First ()).Label = "Corner kick";
				TaggingPanelFactory.AddTaggingTemplateToDB (context, template);
				EasyNoteApp.Current.ApplicationController.EnterSharingMode (template);
				return 0; });
			// The publish screen fills in its channel only after web calls, so the test polls for
			// up to 60 s until the channel text appears.
			AppDevice.Until (() => AppDevice.Top is PublishActivity && Instrumentation.Screen ().Contains ("channelText"), 60000);
			AppDevice.Do ("tap publishButton");
			AppDevice.Until (() => Instrumentation.Screen ().Contains ("The panel has been published"), 60000);

			AppDevice.Do ("start NewPanelActivity");
			// Blank, Duel and Team sport, then the channel's panel.
			AppDevice.Until (() => AppDevice.Top is NewPanelActivity && Instrumentation.Screen ().Split ('\n').Count (line => line.Contains ("cardDate")) == 4, 60000);
			Assert.Contains ("cardLabel TextView \"Derby Set\"", Instrumentation.Screen ());
			// Row 3 is the fourth card: the channel's panel, after the three models.
			AppDevice.Do ("row newPanel_models 3");
			AppDevice.Until (() => AppDevice.Top is TaggingPanelEditorActivity, 60000);

			// The new panel as the app's local store holds it.
			var stored = (IPresenterItemTaggingTemplate)new Renmevik.Model.LocalPresenter.PresenterContext (Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), "EasyNote"))
				.GlobalCacheManager.PresenterDataGlobalCache.FindOrCreatePresenterItem (AppDevice.On (() => EasyNoteApp.Current.ApplicationController.TemplateRef));
			// This PresenterContext is separate from the app's and reads the store under the
			// Personal folder, which AppDevice.Start points at the app's files folder through
			// HOME. The item holds the template only after LoadTaggingTemplate.
			stored.LoadTaggingTemplate ();
			Assert.Equal ("Derby Set", stored.Name);
			Assert.Equal ("Corner kick", ((TaggingButton)stored.TaggingPanel.GetPanel (0).First ()).Label);
		}

		[Fact]
		public void ChannelWithoutRightsReachesTheErrorEvent ()
		{
			AppPublishTests.SignIn ();
			var context = AppDevice.On (() => EasyNoteApp.Current.ApplicationController.ApplicationViewModel.RemotePresenterContext);
			var retriever = context.PresenterItemRetrieverFactory.CreatePresenterItemTaggingTemplateListDataRetriever ();
			var failed = new System.Threading.ManualResetEventSlim ();
			// The handler is attached before the request, so an error raised early is not missed;
			// the test passes only if it comes within 30 s.
			retriever.PresenterItemTaggingTemplateListDataRetrieverError += error => failed.Set ();
			retriever.RetrievePresenterItemTaggingTemplateTotalCountAndList (context.SessionManager, 1, null, 0, 10, Renmevik.Library.Base.TaggingTemplateKindEnum.Team, null);
			Assert.True (failed.Wait (30000));
		}
	}
}
