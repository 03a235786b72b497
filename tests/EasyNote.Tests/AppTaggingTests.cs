/*
 * Tests the tagger screen on AppDevice. EnterTagger starts the app and, on the device thread,
 * builds a tutorial-panel notebook with "Player 1" made a switch, then enters tagger mode with a
 * new scene. Tests tap panel buttons and compare three results: the notebook's events as flattened
 * by Events, the sounds added to AppDevice.Sounds since a count taken before the taps, and the
 * screen text.
 */
using System.Linq;
using Renmevik.Application.EasyNote;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Library;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;
using Xunit;

namespace EasyNote.Tests
{
	[Collection ("App")]
	public class AppTaggingTests
	{
		// A notebook of the tutorial panel, whose "Player 1" button is made a switch, in the tagger.
		static IPresenterItemMatch EnterTagger ()
		{
			AppDevice.Start ();
			return AppDevice.On (() => {
				var controller = EasyNoteApp.Current.ApplicationController;
				var context = controller.ApplicationViewModel.PresenterContext;
				var panel = TaggingPanelFactory.CreateTutorialPanel ();
				// Single throws unless the first panel page has exactly one button labelled
				// "Player 1".
				panel.GetPanel (0).OfType<TaggingButton> ().Single (b => b.LabelForDisplay == "Player 1").Behavior = ButtonTemplateBehavior.Switch;
				var template = TaggingPanelFactory.CreateTemporaryTaggingTemplate (context, null, panel, "Panel", ModelTemplates.None);
				TaggingPanelFactory.AddTaggingTemplateToDB (context, template);
				var newDocument = new NewDocumentViewModel (context, template.ContentReference, "Game");
				newDocument.Activate (true);
				var document = newDocument.CreateDocument ();
				// NewScene asks the tagger for a fresh scene, so record taps start "Period 1".
				controller.EnterTaggerMode (new TaggingInitParams { DocumentRef = document.ContentReference, NewScene = true, ApplicationSettings = controller.ApplicationSettings });
				return document;
			});
		}

		static string[] Events (IPresenterItemMatch document)
		{
			// Each segment of every scene becomes its name, a colon and the Second of each keyword
			// joined by "|". E.g. a "Phase" event carrying Phase, Player 1 and Good gives
			// "Phase:Phase|Player 1|Good".
			return AppDevice.On (() => document.SceneList.SelectMany (s => s.SegmentList).Select (s => s.Name + ":" + string.Join ("|", s.KeywordList.Cast<IKeywordList> ().Select (k => k.Second))).ToArray ());
		}

		// The notebook's event list as the tagger's view model keeps it.
		static System.Collections.Generic.List<IPresenterItem> EventList ()
		{
			// Looks up the tagger's view model by type in the controller; callers run this inside
			// AppDevice.On.
			IMainViewModel vm;
			EasyNoteApp.Current.ApplicationController.TryGetViewModel (typeof (TaggingViewModel), out vm);
			return ((TaggingViewModel)vm).EventListViewModel.PresenterItemList;
		}

		[Fact]
		public void PanelIsGreyedAndTapsDoNothingWhileNotRecording ()
		{
			var document = EnterTagger ();
			// Sounds are counted before the tap, so an unchanged count shows the greyed panel
			// played nothing.
			int sounds = AppDevice.On (() => AppDevice.Sounds.Count);

			AppDevice.Do ("tap Phase");

			var screen = AppDevice.Screen ();
			Assert.Contains ("recordButton Button \"Start Period 1\"", screen);
			Assert.Contains ("Phase TaggingButtonView (disabled)", screen);
			Assert.Empty (Events (document));
			Assert.Equal (sounds, AppDevice.On (() => AppDevice.Sounds.Count));
		}

		[Fact]
		public void EachBehaviourTagsTheNotebookWithItsColourSound ()
		{
			var document = EnterTagger ();
			AppDevice.Do ("tap recordButton");
			// Counted after recording starts, so only the three tagging sounds are compared.
			int sounds = AppDevice.On (() => AppDevice.Sounds.Count);

			AppDevice.Do ("tap Player 1"); // switch: on for the events to come
			AppDevice.Do ("tap Phase"); // simple: a new event
			AppDevice.Do ("tap Good");  // basket: onto the last event

			Assert.Equal (new[] { "Phase:Phase|Player 1|Good" }, Events (document));
			// One sound per tap, in tap order: switch, simple, basket.
			Assert.Equal (new[] { "event0", "event2", "event1" }, AppDevice.On (() => AppDevice.Sounds.Skip (sounds).ToArray ()));
			var screen = AppDevice.Screen ();
			Assert.Contains ("lastevent_name TextView \"Phase\"", screen);
			Assert.Contains ("lastevent_keywords TextView \"Player 1, Good\"", screen);
			Assert.True (AppDevice.On (() => EventList ().Contains (document.SceneList[0].SegmentList[0])));
		}

		[Fact]
		public void EventsOfTheSameMomentKeepTheirTaggingOrderInTheEventList ()
		{
			EnterTagger ();
			AppDevice.Do ("tap recordButton");

			AppDevice.Do ("tap Action 2"); // both prerolls reach back past the scene start
			AppDevice.Do ("tap Action 1");

			// Both events get the same start, and the list keeps the order they were tapped in.
			Assert.Equal (new[] { "Action 2", "Action 1" }, AppDevice.On (() => EventList ().OfType<IPresenterItemSegment> ().Select (s => s.Name).ToArray ()));
		}

		[Fact]
		public void StopRecordingEndsTheSceneAndGreysThePanel ()
		{
			var document = EnterTagger ();
			AppDevice.Do ("tap recordButton");
			Assert.Contains ("recordButton Button \"Stop Period 1\"", AppDevice.Screen ());

			AppDevice.Do ("tap recordButton");

			var screen = AppDevice.Screen ();
			Assert.Contains ("recordButton Button \"Start Period 2\"", screen);
			Assert.Contains ("Good TaggingButtonView (disabled)", screen);
			// Stopping ends the first scene without opening a second one.
			Assert.Equal (1, AppDevice.On (() => document.SceneList.Count));
		}

		[Fact]
		public void LongPressOpensTheLexiconPickerAndRecordingGoesOnAfter ()
		{
			EnterTagger ();
			AppDevice.Do ("tap recordButton");

			AppDevice.Do ("long-tap Player 1");
			// The top activity's type name must begin with LexiconEntryPicker.
			Assert.StartsWith ("LexiconEntryPicker", AppDevice.On (() => AppDevice.Top.GetType ().Name));

			AppDevice.Do ("back");
			Assert.Contains ("recordButton Button \"Stop Period 1\"", AppDevice.Screen ());
		}

		[Fact]
		public void LastEventBarMarksAndDeletesTheEvent ()
		{
			var document = EnterTagger ();
			AppDevice.Do ("tap recordButton");
			AppDevice.Do ("tap Phase");
			int sounds = AppDevice.On (() => AppDevice.Sounds.Count);

			AppDevice.Do ("tap markFavoriteButton");
			AppDevice.Do ("tap deleteLastEventButton");

			// Marking and deleting each play their own sound; the deleted event leaves the
			// notebook and the last-event bar hides its name.
			Assert.Equal (new[] { "addFavorite", "deleteTag" }, AppDevice.On (() => AppDevice.Sounds.Skip (sounds).ToArray ()));
			Assert.Empty (Events (document));
			Assert.Contains ("lastevent_name TextView \"Phase\" (invisible)", AppDevice.Screen ());
		}
	}
}
