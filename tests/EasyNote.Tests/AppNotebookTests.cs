/*
 * Checks that notebooks made or edited through the app's screens are saved. Stored starts a new
 * app process over the same data folder and loads the notebook by reference from the fresh cache,
 * so each assertion reads what was written to files, not objects still in memory. Cache is the
 * local presenter context's global cache and is read only inside AppDevice.On, on the main thread.
 */
using System.Linq;
using Renmevik.Application.EasyNote;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Xunit;

namespace EasyNote.Tests
{
	[Collection ("App")]
	public class AppNotebookTests
	{
		// The notebook as a new process of the app reads it from its files.
		static IPresenterItemMatch Stored (DCPReference reference)
		{
			// keepData leaves ANDROID_DATA as it was, so the new process finds the files of the
			// last one.
			AppDevice.Start (keepData: true);
			return AppDevice.On (() => {
				var document = (IPresenterItemMatch)Cache.FindOrCreatePresenterItem (reference);
				document.LoadMatch ();
				return document;
			});
		}

		// The app's notebooks and panels, as its local presenter context keeps them.
		static IPresenterDataGlobalCache Cache {
			get { return EasyNoteApp.Current.ApplicationController.ApplicationViewModel.PresenterContext.GlobalCacheManager.PresenterDataGlobalCache; }
		}

		[Fact]
		public void NotebookIsCreatedFromAPanelOfTheOrganizer ()
		{
			AppDevice.Start ();
			AppDevice.Do ("row organizer_notebooksGrid 0");
			Assert.Contains ("[PanelSelectorActivity]", AppDevice.Screen ());
			AppDevice.Do ("row panelSelector_panels 0");
			AppDevice.Do ("type newDocument_name Final");
			AppDevice.Do ("tap newDocument_commit");
			// After the commit the app goes on to the tagger, whose TaggingInitParams carry the
			// new notebook's reference.
			var reference = AppDevice.On (() => EasyNoteApp.Current.ApplicationController.TaggingInitParams.DocumentRef);
			Assert.DoesNotContain ("[NewDocumentPropertiesEditorActivity]", AppDevice.Screen ());

			Assert.Equal ("Final", Stored (reference).Name);
		}

		[Fact]
		public void EmptyNameIsRefusedAndNothingIsCreated ()
		{
			AppDevice.Start ("PanelSelectorActivity");
			AppDevice.Do ("row panelSelector_panels 0");
			int added = 0;
			// Every match added to the cache from here on is counted, starting before the name is
			// typed.
			AppDevice.On (() => { Cache.PresenterItemMatchAdded += match => added++; return 0; });
			// Two spaces after the field name leave a name of one space, which the screen then
			// shows as " " with the empty-name error.
			AppDevice.Do ("type newDocument_name  ");
			AppDevice.Do ("tap newDocument_commit");

			Assert.Contains ("newDocument_name EditText \" \" error=\"" + EasyNoteBaseStrings.ValidationError_DocumentNameEmpty + "\"", AppDevice.Screen ());
			Assert.Equal (0, added);
		}

		[Fact]
		public void NotebookIsRenamedAndItsFieldValueChanged ()
		{
			AppDevice.Start ();
			var reference = AppDevice.On (() => {
				var controller = EasyNoteApp.Current.ApplicationController;
				var context = controller.ApplicationViewModel.PresenterContext;
				var template = TaggingPanelFactory.CreateTemporaryTaggingTemplate (context, null, TaggingPanelFactory.CreateTutorialPanel (), "Panel", ModelTemplates.None);
				TaggingPanelFactory.AddTaggingTemplateToDB (context, template);
				// The first game sheet field of the panel gets Cup before the notebook is made, so
				// the notebook's properties editor opens with Cup in the field.
				new LexiconProviderViewModel (template).SetFieldValue (template.TaggingPanel.GameSheet.Fields[0], "Cup");
				var newDocument = new NewDocumentViewModel (context, template.ContentReference, "Game");
				newDocument.Activate (true);
				var document = newDocument.CreateDocument ();
				controller.EnterDocumentEditMode (document.ContentReference);
				return document.ContentReference;
			});
			Assert.Contains ("fields_text_edit EditText \"Cup\"", AppDevice.Screen ());
			AppDevice.Do ("type documentProperties_name Final");
			AppDevice.Do ("type fields_text_edit League");
			AppDevice.Do ("tap documentProperties_commit");

			var document = Stored (reference);
			Assert.Equal ("Final", document.Name);
			// Only keywords of more than one part are kept; the field's value is expected as their
			// second part, League after the edit.
			Assert.Equal (new[] { "League" }, document.KeywordList.Where (k => k.Count > 1).Select (k => k.Second));
		}
	}
}
