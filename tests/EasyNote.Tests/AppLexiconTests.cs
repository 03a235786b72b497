/*
 * Checks the lexicon pages of the panel editor and the lexicon entry picker on team-analysis
 * panels stored in code. Panel builds a panel from CreateTeamAnalysisPanel, optionally adds a
 * player entry with the given Name, and stores it. EditLexicons opens that panel on the editor's
 * lexicon tab, and Players reads the player lexicon's labels, sorted, on the main thread. Every
 * test starts a new app process over a new data folder, so panels from earlier tests are not
 * there.
 */
using System.Linq;
using Renmevik.Application.EasyNote;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Xunit;

namespace EasyNote.Tests
{
	[Collection ("App")]
	public class AppLexiconTests
	{
		// A stored team-sport panel (eleven players of no team), with one more player if named.
		static IPresenterItemTaggingTemplate Panel (string name, string player = null)
		{
			return AppDevice.On (() => {
				var context = EasyNoteApp.Current.ApplicationController.ApplicationViewModel.PresenterContext;
				var template = TaggingPanelFactory.CreateTemporaryTaggingTemplate (context, null, TaggingPanelFactory.CreateTeamAnalysisPanel (), name, ModelTemplates.None);
				if (player != null) {
					var entry = new LexiconEntry ();
					entry.AddValue ("Name", new LexiconValue (player));
					// The extra entry goes into the player lexicon before the panel is stored, so
					// the stored panel holds it too.
					template.TaggingPanel.GetLexicon (SchemaRef.PlayerSchema).AddLexiconEntry (entry);
				}
				TaggingPanelFactory.AddTaggingTemplateToDB (context, template);
				return template;
			});
		}

		// The panel open on the lexicon page of the panel editor.
		static void EditLexicons (IPresenterItemTaggingTemplate template)
		{
			AppDevice.On (() => { EasyNoteApp.Current.ApplicationController.EnterTaggerEditMode (template.ContentReference); return 0; });
			AppDevice.Do ("tap panelEditor_tabLexicon");
		}

		static string[] Players (IPresenterItemTaggingTemplate template)
		{
			return AppDevice.On (() => template.TaggingPanel.GetLexicon (SchemaRef.PlayerSchema).Entries.Select (e => e.Label).OrderBy (l => l).ToArray ());
		}

		[Fact]
		public void NewPlayerWithNewTeamShowsInThePicker ()
		{
			AppDevice.Start ();
			var template = Panel ("A");
			EditLexicons (template);
			AppDevice.Do ("row fragment_taggingtemplate_lexiconeditor_listView_lexicon 0");
			AppDevice.Do ("tap lexiconEntryPicker_add");
			AppDevice.Do ("type fields_text_edit Alice");
			// The pick-value button of the new player's editor opens a second picker, for the
			// team, where another add creates Blues.
			AppDevice.Do ("tap button_lexiconentryfieldview_pickValue");
			AppDevice.Do ("tap lexiconEntryPicker_add");
			AppDevice.Do ("type fields_text_edit Blues");
			AppDevice.Do ("tap lexiconEntryEditor_save");
			AppDevice.Do ("row lexiconEntryPicker_list 1");
			AppDevice.Do ("tap lexiconEntryEditor_save");
			// Saving the player returns to the player picker, which shows a Blues group, while the
			// stored lexicon now holds Alice.
			string screen = AppDevice.Screen ();
			Assert.StartsWith ("[LexiconEntryPickerPlayerActivity]", screen);
			Assert.Contains ("groupText TextView \"Blues\"", screen);
			Assert.Contains ("Alice", Players (template));
		}

		[Fact]
		public void PickedPlayerBecomesTheButtonsValue ()
		{
			AppDevice.Start ();
			var template = Panel ("A");
			var button = AppDevice.On (() => {
				var player = template.TaggingPanel.GetPanel (0).OfType<TaggingButton> ().First (b => b.SchemaRef == SchemaRef.PlayerSchema);
				var p = new LexiconEntryModeParams { TaggingTemplate = template, Tool = player, Lexicon = template.TaggingPanel.GetLexicon (SchemaRef.PlayerSchema) };
				EasyNoteApp.Current.ApplicationController.EnterLexiconEntryPickerMode (p);
				return player;
			});
			// Row 0 is the button's own player ("none"), then the players by name.
			AppDevice.Do ("row lexiconEntryPicker_list 1");
			// Picking stores the chosen entry as the button's DynamicLexiconEntry and closes the
			// picker.
			Assert.Equal ("Attacker 1", AppDevice.On (() => button.DynamicLexiconEntry.Label));
			Assert.DoesNotContain ("LexiconEntryPicker", AppDevice.Screen ());
		}

		[Fact]
		public void EntriesOfAnotherPanelAreMerged ()
		{
			AppDevice.Start ();
			var template = Panel ("A");
			Panel ("B", "Zoe");
			EditLexicons (template);
			AppDevice.Do ("menu menu_item_importentriesfromtemplate");
			AppDevice.Do ("row mergeLexicon_panels 0");
			// The eleven players of A plus Zoe from B make twelve, shown in the tab label as
			// Player (12).
			Assert.Contains ("\"Player (12)\"", AppDevice.Screen ());
			Assert.Contains ("Zoe", Players (template));
		}

		[Fact]
		public void DeleteAllEmptiesTheLexicons ()
		{
			AppDevice.Start ();
			var template = Panel ("A");
			EditLexicons (template);
			AppDevice.Do ("menu menu_item_deleteall");
			// The dialog's positive button confirms the deletion; the label then reads Player (0)
			// and the stored lexicon is empty.
			AppDevice.Do ("dialog positive");
			Assert.Contains ("\"Player (0)\"", AppDevice.Screen ());
			Assert.Empty (Players (template));
		}
	}
}
