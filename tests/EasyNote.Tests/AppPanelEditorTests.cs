/*
 * Checks the panel editor on panels that are then read back from the app's store. NewPanel starts
 * the app on the new panel screen, sets IsStandalone to the opposite of connected, and picks a
 * model, which opens the editor on a new stored panel. Stored reads that panel through a separate
 * PresenterContext over the Personal folder and returns the template its TaggingTemplateLoaded
 * event hands over. ButtonCount counts buttons on screen, while Places prints the stored ones;
 * several tests press back before Stored, so the editor has been left when the store is read.
 */
using System;
using System.Linq;
using Renmevik.Application.EasyNote;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Xunit;

namespace EasyNote.Tests
{
	[Collection ("App")]
	public class AppPanelEditorTests
	{
		// A new panel from the "2x2" model, open in the panel editor; connected configurations
		// offer the add, delete and lock items.
		static void NewPanel (bool connected = false)
		{
			AppDevice.Start ("NewPanelActivity");
			AppDevice.On (() => EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.IsStandalone = !connected);
			AppDevice.Do ("row newPanel_models 2");
		}

		// The panel as the app's local store holds it, read by a presenter context of its own.
		static IPresenterItemTaggingTemplate Stored ()
		{
			// The controller is taken on the main thread, but its TemplateRef is read afterwards
			// on the test thread.
			var controller = AppDevice.On (() => EasyNoteApp.Current.ApplicationController);
			var context = new Renmevik.Model.LocalPresenter.PresenterContext (System.IO.Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), "EasyNote"));
			IPresenterItemTaggingTemplate stored = null;
			context.GlobalCacheManager.TaggingTemplateLoaded += (template, state) => stored = template;
			context.GlobalCacheManager.LoadTaggingTemplate (controller.TemplateRef, null);
			// The result stays null unless TaggingTemplateLoaded is raised before
			// LoadTaggingTemplate returns.
			return stored;
		}

		static int ButtonCount ()
		{
			// Each button in the editor shows as one line ending in TaggingButtonEditView, so this
			// counts buttons on screen, not stored ones.
			return AppDevice.Screen ().Split ('\n').Count (line => line.EndsWith ("TaggingButtonEditView"));
		}

		// Each stored button's tile position and size, in panel order.
		static string Places ()
		{
			return string.Join (" ", Stored ().TaggingPanel.GetPanel (0).Cast<TaggingButton> ().Select (b => $"{b.Left},{b.Top},{b.Width}x{b.Height}"));
		}

		[Fact]
		public void NewPanelFromModelIsStored ()
		{
			NewPanel ();
			Assert.StartsWith ("[TaggingPanelEditorActivity] 2x2", AppDevice.Screen ());
			Assert.Equal ("2x2", Stored ().Name);
			Assert.Equal (4, Stored ().TaggingPanel.GetPanel (0).Count ());
		}

		// The model's thumbnail goes with the new panel, and from it to a notebook made of that panel.
		[Fact]
		public void PanelFromModelAndItsNotebookHaveTheirThumbnails ()
		{
			NewPanel ();
			// Thumbnail is a file path; the file must exist for the new panel and, below, for the
			// notebook made from it.
			Assert.True (System.IO.File.Exists (Stored ().Thumbnail));
			AppDevice.Do ("start OrganizerActivity");
			AppDevice.Do ("row organizer_notebooksGrid 0");
			AppDevice.Do ("row panelSelector_panels 1");
			AppDevice.Do ("type newDocument_name Cup Final");
			AppDevice.Do ("tap newDocument_commit");
			Assert.True (AppDevice.On (() => {
				var controller = EasyNoteApp.Current.ApplicationController;
				var notebook = (IPresenterItemMatch)controller.ApplicationViewModel.PresenterContext.GlobalCacheManager.PresenterDataGlobalCache.FindOrCreatePresenterItem (controller.TaggingInitParams.DocumentRef);
				return notebook.Name == "Cup Final" && System.IO.File.Exists (notebook.Thumbnail);
			}));
		}

		[Fact]
		public void ButtonIsAddedDeletedAndRestored ()
		{
			NewPanel (connected: true);
			// menu_lock_panel toggles the lock, and a new panel starts locked, so this first use
			// frees it for edits.
			AppDevice.Do ("menu menu_lock_panel");
			AppDevice.Do ("menu menu_add");
			AppDevice.Do ("row buttontemplates_list 0");
			// The model's four buttons plus the one added from the first template make five;
			// delete brings it to four and undo back to five.
			Assert.Equal (5, ButtonCount ());
			AppDevice.Do ("menu menu_delete");
			Assert.Equal (4, ButtonCount ());
			AppDevice.Do ("menu menu_undo");
			Assert.Equal (5, ButtonCount ());
			AppDevice.Do ("back");
			Assert.Equal (5, Stored ().TaggingPanel.GetPanel (0).Count ());
		}

		[Fact]
		public void ButtonPropertiesAreSaved ()
		{
			NewPanel ();
			AppDevice.Do ("menu menu_edit");
			AppDevice.Do ("type taggingButton_keyword Goal");
			AppDevice.Do ("row taggingButton_color 5");
			AppDevice.Do ("row taggingButton_duration 3");
			AppDevice.Do ("tap taggingButton_commit");
			Assert.StartsWith ("[TaggingPanelEditorActivity]", AppDevice.Screen ());
			var button = (TaggingButton)Stored ().TaggingPanel.GetPanel (0).Last ();
			Assert.Equal ("Goal", button.LexiconEntry.Label);
			// ColorTag is stored as the enum's name, so it is parsed back before comparing.
			Assert.Equal (ColorTag.Red, Enum.Parse<ColorTag> (button.ColorTag));
			Assert.Equal (TimeSpan.FromSeconds (3).Ticks, button.DurationInTicks);
		}

		[Fact]
		public void ButtonsAreMovedResizedAndSwapped ()
		{
			// Four buttons of 2x2 tiles (270x480 pixels on the screen): the one at 2,0 is deleted, the
			// first moved there and shrunk, then the second dropped on it.
			NewPanel (connected: true);
			AppDevice.Do ("menu menu_lock_panel");
			AppDevice.Do ("menu menu_delete");
			// Offsets are in screen pixels: with a 2x2 button 270 by 480, 540,-960 is two button
			// widths right and two heights up.
			AppDevice.Do ("drag Keyword 540 -960");
			AppDevice.Do ("drag anchor -270 -480");
			AppDevice.Do ("drag Keyword 540 0");
			AppDevice.Do ("back");
			// Three places remain after the delete.
			Assert.Equal ("0,0,1x1 2,0,2x2 2,2,2x2", Places ());
		}

		[Fact]
		public void ButtonIsDuplicatedAndLockedPanelRefusesEdits ()
		{
			NewPanel (connected: true);
			AppDevice.Do ("menu menu_lock_panel");
			AppDevice.Do ("menu menu_duplicate");
			Assert.Equal (5, ButtonCount ());
			AppDevice.Do ("menu menu_lock_panel");
			// With the panel locked again, the menu line lists only the lock item.
			Assert.EndsWith ("menu: menu_lock_panel", AppDevice.Screen ().TrimEnd ());
			// On a locked panel a touch opens the button's properties instead of moving it.
			AppDevice.Do ("drag Keyword 540 0");
			Assert.StartsWith ("[TaggingButtonPropertiesEditorActivity]", AppDevice.Screen ());
			AppDevice.Do ("back");
			AppDevice.Do ("back");
			// Five places are stored, the duplicate among them; the two backs leave the properties
			// editor and then the panel editor before the read.
			Assert.Equal ("0,2,2x2 0,0,2x2 2,2,2x2 2,0,2x2 0,1,2x2", Places ());
		}

		[Fact]
		public void ButtonGroupAndFieldAreEdited ()
		{
			AppDevice.Start ();
			// IsStandalone is cleared right after the start, before the panel list is opened from
			// the organizer.
			AppDevice.On (() => EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.IsStandalone = false);
			AppDevice.Do ("row organizer_leftMenu 2");
			AppDevice.Do ("row templateViewGrid 1");
			AppDevice.Do ("tap panelEditor_tabProperties");
			AppDevice.Do ("tap Outcome");
			AppDevice.Do ("type buttonTemplate_name Result");
			// Row 2 of the behavior list is stored as ToggleKeyword and row 5 of the colour list
			// as Red.
			AppDevice.Do ("row buttonTemplate_behavior 2");
			AppDevice.Do ("row buttonTemplate_color 5");
			AppDevice.Do ("tap buttonTemplate_commit");
			AppDevice.Do ("tap Tournament");
			AppDevice.Do ("type field_name Competition");
			AppDevice.Do ("type field_label Cup");
			AppDevice.Do ("tap field_commit");
			// The field's row shows its label with the category in brackets: Cup (Competition).
			Assert.Contains ("Cup (Competition) ButtonTemplateView", AppDevice.Screen ());
			AppDevice.Do ("back");
			var panel = Stored ().TaggingPanel;
			var group = panel.ButtonTemplates[1];
			// The edited group is the panel's second button template, compared as a tuple of
			// category, behavior and colour.
			Assert.Equal (("Result", ButtonTemplateBehavior.ToggleKeyword, "Red"), (group.Category, group.Behavior, group.ColorTag));
			Assert.Equal (("Competition", "Cup"), (panel.GameSheet.Fields[0].Category, panel.GameSheet.Fields[0].Label));
		}

		[Fact]
		public void NotebookOfTheEditedPanelTagsTheNewKeyword ()
		{
			AppDevice.Start ();
			AppDevice.Do ("row organizer_leftMenu 2");
			AppDevice.Do ("row templateViewGrid 1");
			// A drag of zero pixels touches Phase without moving it, so the edit menu that follows
			// opens that button.
			AppDevice.Do ("drag Phase 0 0");
			AppDevice.Do ("menu menu_edit");
			AppDevice.Do ("type taggingButton_keyword Kickoff");
			AppDevice.Do ("tap taggingButton_commit");
			AppDevice.Do ("back");
			AppDevice.Do ("row organizer_leftMenu 1");
			AppDevice.Do ("row organizer_notebooksGrid 0");
			AppDevice.Do ("row panelSelector_panels 0");
			AppDevice.Do ("tap newDocument_commit");
			AppDevice.Do ("tap recordButton");
			AppDevice.Do ("tap Phase");
			// Tapping Phase while recording shows the last event under the keyword set in the
			// editor, so the notebook uses the edited panel.
			Assert.Contains ("lastevent_name TextView \"Kickoff\"", AppDevice.Screen ());
		}

		[Fact]
		public void EmptyPanelNameIsRefusedAndGoodOneKept ()
		{
			NewPanel ();
			AppDevice.Do ("tap panelEditor_tabProperties");
			AppDevice.Do ("tap fragment_taggingtemplate_panelpropertieseditor_editText_panelLabel");
			// A type command with no text empties the name field, which the commit then refuses
			// with an error on the field.
			AppDevice.Do ("type panelProperties_name");
			AppDevice.Do ("tap panelProperties_commit");
			Assert.Contains ("panelProperties_name EditText error=", AppDevice.Screen ());
			AppDevice.Do ("type panelProperties_name Match panel");
			AppDevice.Do ("tap panelProperties_commit");
			Assert.StartsWith ("[TaggingPanelEditorActivity] Match panel", AppDevice.Screen ());
			// The accepted name reaches both the editor's title and the store.
			Assert.Equal ("Match panel", Stored ().Name);
		}
	}
}
