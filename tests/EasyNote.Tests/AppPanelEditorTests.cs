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
			var controller = AppDevice.On (() => EasyNoteApp.Current.ApplicationController);
			var context = new Renmevik.Model.LocalPresenter.PresenterContext (System.IO.Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.Personal), "EasyNote"));
			IPresenterItemTaggingTemplate stored = null;
			context.GlobalCacheManager.TaggingTemplateLoaded += (template, state) => stored = template;
			context.GlobalCacheManager.LoadTaggingTemplate (controller.TemplateRef, null);
			return stored;
		}

		static int ButtonCount ()
		{
			return AppDevice.Screen ().Split ('\n').Count (line => line.EndsWith ("TaggingButtonEditView"));
		}

		[Fact]
		public void NewPanelFromModelIsStored ()
		{
			NewPanel ();
			Assert.StartsWith ("[TaggingPanelEditorActivity] 2x2", AppDevice.Screen ());
			Assert.Equal ("2x2", Stored ().Name);
			Assert.Equal (4, Stored ().TaggingPanel.GetPanel (0).Count ());
		}

		[Fact]
		public void ButtonIsAddedDeletedAndRestored ()
		{
			NewPanel (connected: true);
			AppDevice.Do ("menu menu_lock_panel");
			AppDevice.Do ("menu menu_add");
			AppDevice.Do ("row buttontemplates_list 0");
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
			Assert.Equal (ColorTag.Red, Enum.Parse<ColorTag> (button.ColorTag));
			Assert.Equal (TimeSpan.FromSeconds (3).Ticks, button.DurationInTicks);
		}

		[Fact]
		public void EmptyPanelNameIsRefusedAndGoodOneKept ()
		{
			NewPanel ();
			AppDevice.Do ("tap panelEditor_tabProperties");
			AppDevice.Do ("tap fragment_taggingtemplate_panelpropertieseditor_editText_panelLabel");
			AppDevice.Do ("type panelProperties_name");
			AppDevice.Do ("tap panelProperties_commit");
			Assert.Contains ("panelProperties_name EditText error=", AppDevice.Screen ());
			AppDevice.Do ("type panelProperties_name Match panel");
			AppDevice.Do ("tap panelProperties_commit");
			Assert.StartsWith ("[TaggingPanelEditorActivity] Match panel", AppDevice.Screen ());
			Assert.Equal ("Match panel", Stored ().Name);
		}
	}
}
