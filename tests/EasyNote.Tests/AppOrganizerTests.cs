/*
 * Tests of the organizer's notebook and panel grids, driven through Device commands on a fresh app
 * started by each test. Notebooks are written straight into the presenter's global cache on the
 * main thread, then looked for on screen or opened from the grid. Cards on a grid are counted from
 * the screen text, and contextual actions run as a long press followed by a menu command. Shared
 * items are checked through the SEND intents the app records and the files it writes.
 */
using System.Linq;
using Android.Widget;
using Renmevik.Application.EasyNote;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Xunit;

namespace EasyNote.Tests
{
	[Collection ("App")]
	public class AppOrganizerTests
	{
		/// <summary>
		/// Counts the screen lines that hold a card label, so the count follows whichever grid is
		/// shown.
		/// </summary>
		static int Cards ()
		{
			return AppDevice.Screen ().Split ('\n').Count (line => line.Contains ("cardLabel"));
		}

		// A long press on a card of the shown grid, then a contextual action.
		static void Act (string grid, int position, string action)
		{
			// The long press runs on the main thread because the grid's views may only be touched
			// there; the position doubles as the item id.
			AppDevice.On (() => {
				var view = (GridView)Android.App.Instrumentation.FindView (grid);
				return view.PerformItemLongClick (view.GetChildAt (position), position, position);
			});
			AppDevice.Do ("menu " + action);
		}

		// A notebook on a panel, stored by the app's presenter context.
		static DCPReference StoreNotebook (string name)
		{
			return AppDevice.On (() => {
				var context = EasyNoteApp.Current.ApplicationController.ApplicationViewModel.PresenterContext;
				var factory = context.GlobalCacheManager.PresenterItemFactory;
				// Each notebook needs a panel: a temporary 2x2 tagging template is stored first,
				// and the match points at its reference.
				var template = ((IPresenterItemTaggingTemplateFactory)factory).CreateTempTaggingTemplate (true);
				template.TaggingPanel = new TaggingPanel { PanelWidth = 2, PanelHeight = 2 };
				context.GlobalCacheManager.PresenterDataGlobalCache.AddPresenterItem (template, true);
				var match = factory.CreateTempMatch (true);
				match.Name = name;
				match.TaggingTemplateReference = template.ContentReference;
				context.GlobalCacheManager.PresenterDataGlobalCache.AddPresenterItem (match, true);
				return match.ContentReference;
			});
		}

		[Fact]
		public void OrganizerShowsTheMenuAndTheStoredNotebooks ()
		{
			AppDevice.Start ();
			var reference = StoreNotebook ("Cup final");
			AppDevice.Do ("row organizer_leftMenu 1");

			string screen = AppDevice.Screen ();
			Assert.Contains ("[OrganizerActivity] Notebooks", screen);
			Assert.Contains ("entryText TextView \"Panels\"", screen);
			Assert.Contains ("entryText TextView \"Settings\"", screen);
			Assert.DoesNotContain ("logoutPicto", screen);
			Assert.Contains ("cardLabel TextView \"Cup final\"", screen);

			// Row 0 is the card NewNotebook uses to make a notebook, so the stored one sits at row
			// 1.
			AppDevice.Do ("row organizer_notebooksGrid 1");
			Assert.Equal (reference, AppDevice.On (() => EasyNoteApp.Current.ApplicationController.TaggingInitParams.DocumentRef));
		}

		[Fact]
		public void PanelsAreListedCopiedAndDeleted ()
		{
			AppDevice.Start ();
			AppDevice.Do ("row organizer_leftMenu 2");
			Assert.Contains ("cardLabel TextView \"Tutorial\"", AppDevice.Screen ());
			// The card count is read after the grid is up, so copy and delete are checked relative
			// to it.
			int cards = Cards ();

			Act ("templateViewGrid", 1, "menuitem_copy");
			Assert.Equal (cards + 1, Cards ());

			Act ("templateViewGrid", 1, "menuitem_delete");
			AppDevice.Do ("dialog positive");
			Assert.Equal (cards, Cards ());
			// After the dialog, no contextual menu should remain open.
			Assert.DoesNotContain ("menu:", AppDevice.Screen ());
		}

		[Fact]
		public void SharedPanelIsMailedAsXml ()
		{
			AppDevice.Start ();
			AppDevice.Do ("row organizer_leftMenu 2");
			Act ("templateViewGrid", 1, "menuitem_share");

			// Sharing finishes off the main thread, so the test polls until the intent has been
			// sent.
			AppDevice.Until (() => AppDevice.SentIntents.Count > 0);
			string mail = AppDevice.On (() => AppDevice.SentIntents.Last ().ToString ());
			Assert.Contains ("act=android.intent.action.SEND", mail);
			Assert.Matches ("STREAM=content://[^ ]*/Tutorial.xml", mail);
			// The file reads back as the panel.
			var panel = new TaggingPanel ();
			// The shared file is read back from the app's external files folder, under
			// EasyTag/Panels.
			string folder = AppDevice.On (() => AppDevice.Top.GetExternalFilesDir (null).AbsolutePath);
			using (var reader = System.Xml.XmlReader.Create (System.IO.Path.Combine (folder, "EasyTag", "Panels", "Tutorial.xml")))
				new XMLDeserializer (reader).Read (panel);
			var tutorial = Renmevik.Application.EasyNote.Base.TaggingPanelFactory.CreateTutorialPanel ().GetPanel (0).OfType<TaggingButton> ();
			Assert.Equal (tutorial.Select (b => b.LabelForDisplay), panel.GetPanel (0).OfType<TaggingButton> ().Select (b => b.LabelForDisplay));
		}
	
		[Fact]
		public void NotebookSharedFromTheOrganizerIsMailedAsCsv ()
		{
			AppDevice.Start ();
			StoreNotebook ("Semi final 5/12");
			AppDevice.Do ("row organizer_leftMenu 1");
			Act ("organizer_notebooksGrid", 1, "menuitem_share");

			AppDevice.Until (() => AppDevice.SentIntents.Count > 0);
			// The name is turned into a file name: "Semi final 5/12" has its slash replaced,
			// giving "Semi final 5_12.csv", and in the content URI the spaces appear as %20.
			Assert.Matches ("STREAM=content://[^ ]*/Semi%20final%205_12.csv", AppDevice.On (() => AppDevice.SentIntents.Last ().ToString ()));
		}
	}
}
