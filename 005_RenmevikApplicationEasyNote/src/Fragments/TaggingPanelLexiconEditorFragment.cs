/*
 * Shows the lexicon entries of a tagging template's panel in a list and offers menu actions to
 * delete all entries or import entries from another template. The owner sets ModuleController and
 * the write-only TaggingEditorViewModel property. OnResume then builds the list adapter from the
 * view model's panel, and the visibility of the menu items follows the view model's Protected and
 * HasLexiconEntries flags. Tapping an entry or choosing import hands off to application view model
 * commands, which receive the root view found in OnCreateView.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.App;

namespace Renmevik.Application.EasyNote.Fragments
{
	class TaggingPanelLexiconEditorFragment : Fragment
	{
	    public Renmevik.Application.EasyNote.Base.ModuleController ModuleController { get; set; }

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Without this flag OnCreateOptionsMenu is not called, so the delete-all and import
			// items would never appear.
			this.HasOptionsMenu = true;

			var view = inflater.Inflate (Resource.Layout.fragment_taggingtemplate_lexiconeditor, container, false);

			m_view = view.FindViewById (Resource.Id.fragment_root);

			m_listView_lexicon = view.FindViewById<ListView> (Resource.Id.fragment_taggingtemplate_lexiconeditor_listView_lexicon);
			// Unhooked again in OnDestroyView, so a discarded list no longer calls into this
			// fragment.
			m_listView_lexicon.ItemClick += m_listView_lexicon_ItemClick;

			m_textView_lexicon_root = view.FindViewById<TextView>( Resource.Id.fragment_taggingtemplate_lexiconeditor_textView_lexicon_root);
			m_textView_lexicon_root.Text = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.TaggingTemplateEditor_ManageLexicon;

			return view;
		}

		public override void OnDestroyView ()
		{
			if (m_listView_lexicon != null)
			{
				m_listView_lexicon.ItemClick -= m_listView_lexicon_ItemClick;
			}

			m_view = null;
			m_listView_lexicon = null;

			base.OnDestroyView ();
		}

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();
		}

		public override void OnResume ()
		{
			base.OnResume ();
			// Rebuilds the adapter from the view model and refreshes menu visibility on every
			// resume, so the list matches the model whenever this fragment is shown again.
			ViewModelToView ();
		}

		public override void OnPause ()
		{
			ViewToViewModel ();

			base.OnPause ();
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate (Resource.Menu.editorfragment_manage_lexicon, menu);
			m_menuItemImportFromTemplate = menu.FindItem (Resource.Id.menu_item_importentriesfromtemplate);
			m_menuItemImportFromTemplate.SetTitle (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconEditor_ImportEntriesFromTaggingTemplate);
			m_menuItemDeleteAll = menu.FindItem (Resource.Id.menu_item_deleteall);
			m_menuItemDeleteAll.SetTitle (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconEditor_DeleteAll);

			// The menu items exist only from this point on, and the update helpers skip them while
			// they are still null, so this first call sets their initial visibility.
			UpdateDeleteAllMenuItem ();
			UpdateMergeMenuItem ();

			base.OnCreateOptionsMenu (menu, inflater);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId)
			{
			case Resource.Id.menu_item_deleteall:
                DeleteAllEntries();
                break;
            case Resource.Id.menu_item_importentriesfromtemplate:
                ImportFromTemplate();
                break;
            default:
                return base.OnOptionsItemSelected(item);
			}
			return true;
		}

		void DeleteAllEntries ()
		{
			// Asks for confirmation first: only OK deletes, and Cancel does nothing. Nothing
			// happens at all while no view model is set.
			if (m_vm != null)
			{ 
				var builder = new AndroidX.AppCompat.App.AlertDialog.Builder (this.Activity, 2131886090);
				builder.SetMessage (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ConfirmDeleteAllLexiconEntries)
				    .SetTitle (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconEditor_DeleteAll)
				    .SetNegativeButton (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.Cancel, (a, b) => {})
				    .SetPositiveButton (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.Ok, (a, b) => 
				    {
                        // Refreshing afterwards rebuilds the adapter and re-evaluates
                        // HasLexiconEntries, which can hide the delete-all item again.
                        m_vm.DeleteAllLexiconEntries();
						ViewModelToView ();
	                }).Show ();
			}
		}

		void ImportFromTemplate ()
		{
			if (m_vm != null)
			{
                var args = new Renmevik.Application.EasyNote.Base.TaggingTemplateParams();
                args.TaggingTemplate = m_vm.TaggingTemplate;
                // Hands the current template to the merge command together with the fragment's
                // root view.
                this.ModuleController.ApplicationViewModel.EnterMergeLexiconEntriesModeCommand.Execute (args, m_view);
			}
		}

		void m_listView_lexicon_ItemClick (object sender, AdapterView.ItemClickEventArgs e)
		{
			if (m_vm != null)
			{
				// The position indexes the LexiconAdapter set in ViewModelToView. Entries with no
				// Lexicon are ignored.
				var vm = (m_listView_lexicon.Adapter as Renmevik.Application.EasyNote.Adapters.LexiconAdapter).GetItem (e.Position);
				if ((vm != null) && (vm.Lexicon != null))
				{
					var lexiconArgs = new Renmevik.Application.EasyNote.Base.LexiconEntryModeCommandArgs ();
					lexiconArgs.Params.TaggingTemplate = m_vm.TaggingTemplate;
					lexiconArgs.Params.Lexicon = vm.Lexicon;
					// IsNew false marks this as opening an existing entry rather than creating
					// one.
					lexiconArgs.Params.IsNew = false;

					this.ModuleController.ApplicationViewModel.EnterLexiconEntryPickerModeCommand.Execute (lexiconArgs, m_view);
				}
			}
		}

		public Renmevik.Application.EasyNote.Base.TaggingEditorViewModel TaggingEditorViewModel 
		{
			set
			{
				// Moves the PropertyChanged subscription from the old panel view model to the new
				// one. A replaced view model then stops reaching this fragment, and setting the
				// same one twice still leaves a single handler.
				if (m_vm != null)
				{
					m_vm.TaggingPanelEditorViewModel.PropertyChanged -= m_vm_PropertyChanged;
				}

				m_vm = value;

				if (m_vm != null)
				{
					m_vm.TaggingPanelEditorViewModel.PropertyChanged += m_vm_PropertyChanged;
				}
			}
		}

		void m_vm_PropertyChanged (object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			
		}

		void ViewToViewModel ()
		{
			
		}

		void ViewModelToView ()
		{
			if (m_listView_lexicon != null)
			{
                // If the template or its panel is missing, the previous adapter, if any, stays in
                // place.
                if ((m_vm != null) && (m_vm.TaggingTemplate != null) && (m_vm.TaggingTemplate.TaggingPanel != null))
    			{
	    			m_listView_lexicon.Adapter = Renmevik.Application.EasyNote.Adapters.LexiconAdapter.CreateAdapter (this.Activity, m_vm.TaggingTemplate.TaggingPanel);
		    	}
            }

			UpdateDeleteAllMenuItem ();
			UpdateMergeMenuItem ();
		}

		void UpdateDeleteAllMenuItem ()
		{
			if (m_menuItemDeleteAll != null)
			{
				// Shown only when a view model exists, it has entries and it is not protected. For
				// example, a protected template with ten entries still hides it.
				m_menuItemDeleteAll.SetVisible ((m_vm != null) && (m_vm.HasLexiconEntries) && (!m_vm.Protected));
			}
		}

		void UpdateMergeMenuItem ()
		{
			if (m_menuItemImportFromTemplate != null)
			{
				// Unlike delete-all, import stays visible on an empty lexicon; only Protected or a
				// missing view model hides it.
				m_menuItemImportFromTemplate.SetVisible ((m_vm != null) && (!m_vm.Protected));
			}
		}

		View m_view;
		ListView m_listView_lexicon;
		TextView m_textView_lexicon_root;
		IMenuItem m_menuItemImportFromTemplate;
		IMenuItem m_menuItemDeleteAll;
		Renmevik.Application.EasyNote.Base.TaggingEditorViewModel m_vm;
	}
}
