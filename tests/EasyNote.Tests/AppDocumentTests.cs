/*
 * Checks the notebook screens on one notebook built in code rather than through taps. OpenNotebook
 * starts a new app process, stores a panel made from the tutorial panel, creates the notebook
 * "Game", records two scenes by applying the panel's event-creating buttons at fixed times, and
 * enters document mode. Each test then drives Device commands and compares the screen dump and the
 * model. Model work runs inside AppDevice.On, so it happens on the main thread and the test goes
 * on only once the app is idle.
 */
using System;
using System.Linq;
using Renmevik.Application.EasyNote;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Xunit;
using Resource = Renmevik.Application.EasyNote.Resource;

namespace EasyNote.Tests
{
	/// <summary>
	/// The App collection makes xUnit run these tests one after another with the other App classes.
	/// They need that because AppDevice keeps one main looper and sets process-wide environment
	/// variables for each app start.
	/// </summary>
	[Collection ("App")]
	public class AppDocumentTests
	{
		// A notebook of two scenes tagged with the panel's action buttons (B A A B, then A A B: a second tap of A ends its event), opened in the app.
		static IPresenterItemMatch OpenNotebook ()
		{
			AppDevice.Start ();
			return AppDevice.On (() => {
				var controller = EasyNoteApp.Current.ApplicationController;
				var context = controller.ApplicationViewModel.PresenterContext;
				var template = TaggingPanelFactory.CreateTemporaryTaggingTemplate (context, null, TaggingPanelFactory.CreateTutorialPanel (), "Panel", ModelTemplates.None);
				TaggingPanelFactory.AddTaggingTemplateToDB (context, template);
				var newDocument = new NewDocumentViewModel (context, template.ContentReference, "Game");
				newDocument.Activate (true);
				var document = newDocument.CreateDocument ();
				var p = new TaggingInitParams { DocumentRef = document.ContentReference, ApplicationSettings = controller.ApplicationSettings };
				var tagging = TaggingViewModel.CreateTaggingViewModel (p, context);
				tagging.Activate (true);
				// Only buttons whose behavior creates a container event are kept, in panel order;
				// index 0 is the A and index 1 the B of the scene patterns below.
				var buttons = template.TaggingPanel.GetPanel (0).OfType<TaggingButton> ().Where (b => b.Behavior == ButtonTemplateBehavior.CreateContainerEvent).ToArray ();
				var start = DateTimeOffset.UtcNow;
				foreach (var scene in new[] { new[] { 1, 0, 0, 1 }, new[] { 0, 0, 1 } }) {
					// Before the first scene LastScene is null and recording resumes directly;
					// every later scene is added first.
					if (tagging.LastScene != null)
						tagging.AddNewScene ();
					tagging.ResumeRecording ();
					for (int i = 0; i < scene.Length; i++)
						tagging.ApplyBehavior (buttons[scene[i]], start.AddSeconds (10 * i + 15));
					// Both scenes stop at 60 s, after their last tap, so every tap lies inside the
					// recording.
					tagging.StopRecordingAt (start.AddSeconds (60));
				}
				tagging.Dispose ();
				controller.EnterDocumentMode (p, false);
				return document;
			});
		}

		[Fact]
		public void SummaryShowsDateDurationCountsKeywordsAndBars ()
		{
			var document = OpenNotebook ();
			string screen = AppDevice.Screen ();
			// The total duration is the sum of CueOut minus CueIn over both scenes, formatted as
			// hh:mm:ss like the expected text.
			long ticks = document.SceneList.Sum (s => s.CueOut - s.CueIn);
			Assert.Contains ("[DocumentViewActivity]", screen);
			Assert.Contains ("textViewDocLabel TextView \"Game\"", screen);
			// The expected date is the first scene's CreatedDate in local time, in the current
			// culture's short date pattern "d".
			Assert.Contains ("TextViewDocCreationDate TextView \"" + document.SceneList[0].CreatedDate.ToLocalTime ().ToString ("d") + "\"", screen);
			Assert.Contains ("TextViewDocTotalDuration TextView \"" + TimeSpan.FromTicks (ticks).ToString (@"hh\:mm\:ss") + "\"", screen);
			// Five events: B, A and B in the first scene (the second A tap only ends the first A
			// event), then A and B in the second. The same patterns give 2 periods and 3 events
			// for Period 1.
			Assert.Contains ("TextViewDocEventCount TextView \"5 events\"", screen);
			Assert.Contains ("textViewDocSceneCount TextView \"2 periods\"", screen);
			Assert.Matches ("list_scene_label TextView \"Period 1\"(\\s.*){3}\"3 events\"", screen);
			// B is Action 2: tapped twice in the first scene and once in the second, it makes
			// three events, hence the count 3 on its bar row.
			Assert.Matches ("\"Action 2\"\\s+TextView \"3\"\\s+BarChartView", screen);

			// A scene row opens the event list.
			AppDevice.On (() => ((Android.Views.ViewGroup)AppDevice.Top.FindViewById (Resource.Id.layout_scenes)).GetChildAt (1).PerformClick ());
			// Child 1 of layout_scenes is the second scene's row, so the event list opens on
			// Period 2.
			Assert.Contains ("list_scene_notebook_label TextView \"Period 2\"", AppDevice.Screen ());
		}

		[Fact]
		public void EventListExpandsMarksFavouriteAndDeletesAnEvent ()
		{
			var document = OpenNotebook ();
			AppDevice.Do ("tap tab1");
			AppDevice.Do ("row ListView 1");
			// The event behind row 1 is read through its SegmentItemView, so the model can be
			// checked after the taps.
			var segment = AppDevice.On (() => ((SegmentItemView)AppDevice.Top.FindViewById<Android.Widget.ListView> (Resource.Id.ListView).GetChildAt (1)).SegmentViewModel.Segment);
			Assert.Contains ("button_deleteEvent", AppDevice.Screen ());

			AppDevice.Do ("tap button_markAsFavorite");
			Assert.True (PISegmentViewModel.HasFavoriteKeyword (segment.KeywordList));
			Assert.Equal ("mark", AppDevice.Sounds.Last ());
			// A second tap on the favourite button plays "bonk" instead of "mark".
			AppDevice.Do ("tap button_markAsFavorite");
			Assert.Equal ("bonk", AppDevice.Sounds.Last ());

			AppDevice.Do ("tap button_deleteEvent");
			Assert.Equal ("chuck", AppDevice.Sounds.Last ());
			// Deleting leaves four of the five events and takes the segment out of the first
			// scene's list.
			Assert.Equal (4, document.SegmentCount);
			Assert.DoesNotContain (segment, document.SceneList[0].SegmentList);
			Assert.Equal (6, AppDevice.On (() => AppDevice.Top.FindViewById<Android.Widget.ListView> (Resource.Id.ListView).ChildCount));
		}

		[Fact]
		public void EventEditorRenamesAnEventShownInTheList ()
		{
			var document = OpenNotebook ();
			// The first event of the second scene is held as an object, so its Name can be checked
			// after the editor commits.
			var segment = document.SceneList[1].SegmentList[0];
			AppDevice.Do ("tap tab1");
			// The tagger's last-event view opens the editor for an event.
			AppDevice.On (() => { EasyNoteApp.Current.ApplicationController.EnterEventEditorMode (segment); return 0; });
			AppDevice.Do ("type eventEditor_name Kick-off");
			AppDevice.Do ("type eventEditor_description Long ball");
			AppDevice.Do ("tap eventEditor_commit");

			// Committing the editor returns to the document view, whose list shows the new name
			// and description.
			string screen = AppDevice.Screen ();
			Assert.Contains ("[DocumentViewActivity]", screen);
			Assert.Contains ("TextView_Label TextView \"Kick-off\"", screen);
			Assert.Contains ("TextView_Description TextView \"Long ball\"", screen);
			Assert.Equal ("Kick-off", segment.Name);
		}

		[Fact]
		public void KeywordRowOfTheSummaryDrillsDownToItsStats ()
		{
			OpenNotebook ();
			AppDevice.Do ("tap Action 2");

			string screen = AppDevice.Screen ();
			Assert.Contains ("[DrillDownStatsActivity] Action 2", screen);
			// Action 2 has two events in Period 1 and one in Period 2; the pie's SceneSegmentCount
			// must give the total as the string "3".
			Assert.Matches ("\"Period 1\"\\s+TextView \"2\"\\s+BarChartView", screen);
			Assert.Matches ("\"Period 2\"\\s+TextView \"1\"\\s+BarChartView", screen);
			Assert.Equal ("3", AppDevice.On (() => AppDevice.Top.FindViewById<PieChartView> (Resource.Id.drillDown_pie).SceneSegmentCount));
		}

		[Fact]
		public void ExportMailsTheCsvWithTheSettingsFormat ()
		{
			OpenNotebook ();
			AppDevice.On (() => {
				var settings = EasyNoteApp.Current.ApplicationController.ApplicationSettings;
				settings.CSVSeparatorFormat = CSVSeparatorFormatEnum.Comma;
				settings.CSVTimeFormat = CSVTimeFormatEnum.MinuteSeconds;
				return 0;
			});
			AppDevice.Do ("menu menu_item_share");

			// The last sent intent is a chooser, and the mail intent it wraps sits in its
			// android.intent.extra.INTENT extra.
			var mail = (Android.Content.Intent)AppDevice.SentIntents.Last ().Extras["android.intent.extra.INTENT"];
			Assert.Equal (Android.Content.Intent.ActionSend, mail.Action);
			Assert.EndsWith ("/Game.csv", mail.Extras[Android.Content.Intent.ExtraStream].ToString ());
			string folder = AppDevice.On (() => AppDevice.Top.GetExternalFilesDir (null).AbsolutePath);
			// The CSV is written under the app's external files folder, in EasyTag/Games, named
			// after the notebook.
			var lines = System.IO.File.ReadAllLines (System.IO.Path.Combine (folder, "EasyTag", "Games", "Game.csv"));
			Assert.StartsWith ("Name,Position,Duration,Period,Action,", lines[0]);
			// One header line plus one line per event: 1 + 5 = 6.
			Assert.Equal (6, lines.Length);
			// With the comma separator and the minute-seconds format, the first event row starts
			// with its name, an mm:ss position and a 00:05 duration.
			Assert.Matches ("^Action 2,00:\\d\\d,00:05,Period 1,", lines[1]);
		}
	}
}
