/*
 * Edits a tagging panel's properties: its name, its default scene name, the option to show a
 * second panel, and the lists of button groups and document keywords. OnCreateView builds the
 * widgets and hides each optional section whose application configuration flag is off. The view
 * model, set through the write-only TaggingEditorViewModel property, is copied into the widgets on
 * resume, and then piece by piece on each PropertyChanged raised by its panel view model. The
 * Protected flag decides what can be edited and whether the edit menu item shows. Menu actions
 * duplicate, share or delete the template, or enter panel edit mode.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.App;

namespace Renmevik.Application.EasyNote.Fragments
{
	class TaggingPanelPropertiesEditorFragment : Fragment
	{
	    public Renmevik.Application.EasyNote.Base.ModuleController ModuleController { get; set; }

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Needed so that OnCreateOptionsMenu runs and the edit, duplicate, share and delete
			// items appear.
			this.HasOptionsMenu = true;

			var view = inflater.Inflate (Resource.Layout.fragment_taggingtemplate_panelpropertieseditor, container, false);

			m_view = view.FindViewById (Resource.Id.fragment_root);

			m_textView_panelLabel = view.FindViewById<TextView> (Resource.Id.fragment_taggingtemplate_panelpropertieseditor_textView_panelLabel);
			m_textView_panelLabel.Text = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.PanelPropertiesEditorPanelName;

			m_editText_panelLabel = view.FindViewById<TextView>(Resource.Id.fragment_taggingtemplate_panelpropertieseditor_editText_panelLabel);
			// The name is not typed here: a click opens panel edit mode through EditPanel.
			m_editText_panelLabel.Click += m_editText_panelLabel_Click;

            // scene name
            m_textView_panelDefaultSceneName = view.FindViewById<TextView>(Resource.Id.fragment_taggingtemplate_panelpropertieseditor_textView_panelDefaultSceneName);
			m_editText_panelDefaultSceneName = view.FindViewById<TextView>(Resource.Id.fragment_taggingtemplate_panelpropertieseditor_editText_panelDefaultSceneName);
            // With scene naming disabled, both views are hidden and no click handler is attached,
            // though UpdateSceneDefaultName still writes into the hidden field.
            if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowSceneNameEdition)
            {
                m_textView_panelDefaultSceneName.Text = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.PanelPropertiesEditorSceneName;
			    m_editText_panelDefaultSceneName.Click += m_editText_panelDefaultSceneName_Click;
            }
            else
            {
                m_textView_panelDefaultSceneName.Visibility = ViewStates.Gone;
                m_editText_panelDefaultSceneName.Visibility = ViewStates.Gone;
            }

            // 2nd panel
			m_checkBox_ShowSecondPanel = view.FindViewById<CheckBox>( Resource.Id.fragment_taggingtemplate_panelpropertieseditor_checkBox_ShowSecondPanel);
            if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.Allow2ndTaggingPanel)
            {
				m_checkBox_ShowSecondPanel.Text = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.PanelPropertiesEditorShowSecondPanel;
				// Subscribed before OnResume sets Checked in ViewModelToView, so when that
				// programmatic set changes the state it raises CheckedChange and writes the same
				// value back to the panel view model.
				m_checkBox_ShowSecondPanel.CheckedChange += M_checkBox_ShowSecondPanel_CheckedChange;
            }
            else
            {
                m_checkBox_ShowSecondPanel.Visibility = ViewStates.Gone;
            }

            // Categories
			m_textView_categories = view.FindViewById<TextView>(Resource.Id.fragment_taggingtemplate_panelpropertieseditor_textView_categories);
            if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowAddButtonGroup)
            {
	            m_textView_categories.Text = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.PanelPropertiesEditorCategories;
			    // The layout is looked up only when groups are allowed. Otherwise it stays null
			    // and UpdateButtonTemplates leaves the hidden section untouched.
			    m_linearLayout_categories = view.FindViewById<LinearLayout>(Resource.Id.fragment_taggingtemplate_panelpropertieseditor_linearLayout_categories);
            }
            else
            {
                m_textView_categories.Visibility = ViewStates.Gone;
            }

            // Fields
			m_textView_fields = view.FindViewById<TextView>(Resource.Id.fragment_taggingtemplate_panelpropertieseditor_textView_fields);
            if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowAddDocumentKeyword)
            {
	            m_textView_fields.Text = Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.PanelPropertiesEditorKeywords;
			    // The same rule applies to keywords: without the flag m_linearLayout_fields stays
			    // null and UpdateDocumentKeywords does nothing.
			    m_linearLayout_fields = view.FindViewById<LinearLayout>(Resource.Id.fragment_taggingtemplate_panelpropertieseditor_linearLayout_fields);
            }
            else
            {
                m_textView_fields.Visibility = ViewStates.Gone;
            }

			return view;
		}

		void UpdatePanelPropertiesEditability ()
		{
			// Editing requires a view model that is not protected; with no view model every
			// control is disabled.
			var canEdit = (m_vm != null) && (!m_vm.Protected);

			if (m_checkBox_ShowSecondPanel != null)
			{
				m_checkBox_ShowSecondPanel.Enabled = canEdit;
			}

			if (m_editText_panelDefaultSceneName != null)
			{
				m_editText_panelDefaultSceneName.Enabled = canEdit;
			}

			if (m_editText_panelLabel != null)
			{
				m_editText_panelLabel.Enabled = canEdit;
			}
		}

		void UpdateMenuItemsState ()
		{
			var canEdit = (m_vm != null) && (!m_vm.Protected);
			// Only the edit item depends on canEdit. Duplicate, share and delete stay visible even
			// for a protected template.
			if (m_menuItemEditPanel != null)
			{
				m_menuItemEditPanel.SetVisible (canEdit);
			}
		}

		void M_checkBox_ShowSecondPanel_CheckedChange (object sender, CompoundButton.CheckedChangeEventArgs e)
		{
			if (m_vm != null && m_vm.TaggingPanelEditorViewModel != null)
			{
				// Each toggle is written straight into the panel view model rather than being
				// collected for a later save step.
				m_vm.TaggingPanelEditorViewModel.ShowSecondPanel = m_checkBox_ShowSecondPanel.Checked;
			}
		}

		/// <summary>
		/// Both text fields act as buttons that lead to the same panel edit mode as the menu's edit
		/// item, and they are disabled while the template is protected.
		/// </summary>
		void m_editText_panelDefaultSceneName_Click (object sender, EventArgs e)
		{
			EditPanel();
		}

		void m_editText_panelLabel_Click (object sender, EventArgs e)
		{
			EditPanel();
		}

		public override void OnDestroyView ()
		{
			// Drops the widget references, so the update methods, which check each one for null,
			// stop touching views that are gone. The view model subscription stays in place.
			m_textView_panelLabel = null;
			m_editText_panelLabel = null;
			m_textView_panelDefaultSceneName = null;
			m_editText_panelDefaultSceneName = null;
			m_textView_categories = null;
			m_linearLayout_categories = null;
			m_textView_fields = null;
			m_linearLayout_fields = null;
			m_view = null;
			m_checkBox_ShowSecondPanel = null;

			base.OnDestroyView ();
		}

		void EditPanel ()
		{
			if (m_vm != null && m_vm.TaggingTemplate != null)
			{
				// Panel edit mode is entered by the template's content reference, not by the
				// template object.
				EasyNoteApp.Current.ApplicationController.EnterTaggingPanelEditMode (m_vm.TaggingTemplate.ContentReference);
			}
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
			// Fills every widget from the view model on each resume. Until then the views show
			// only their labels.
			ViewModelToView ();
		}

		public override void OnPause ()
		{
			ViewToViewModel ();

			base.OnPause ();
		}

		/// <summary>
		/// Moves the subscription from the old panel view model to the new one, so only the current
		/// one triggers refreshes. The widgets themselves are refreshed on the next resume, not
		/// here.
		/// </summary>
		public Renmevik.Application.EasyNote.Base.TaggingEditorViewModel TaggingEditorViewModel 
		{
			set
			{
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
			// Routes each change to the narrowest refresh. A change of Protected redoes everything
			// whose enabled state or visibility depends on it.
			if (Renmevik.Common.BindableObject.IsProperty (sender, e, "Fields"))
			{
				UpdateDocumentKeywords ();
			}
			else if (Renmevik.Common.BindableObject.IsProperty (sender, e, "Name"))
			{
				UpdateName ();
			}
			else if (Renmevik.Common.BindableObject.IsProperty (sender, e, "SceneDefaultName"))
			{
				UpdateSceneDefaultName ();
			}
			else if (Renmevik.Common.BindableObject.IsProperty (sender, e, "TaggingTemplate"))
			{
				UpdateButtonTemplates ();
			}
			else if (Renmevik.Common.BindableObject.IsProperty (sender, e, "Protected"))
			{
				UpdateMenuItemsState ();
				UpdatePanelPropertiesEditability ();
				UpdateButtonTemplates ();
				UpdateDocumentKeywords ();
			}
		}

		bool ViewToViewModel ()
		{
			return true;
		}

		void ViewModelToView ()
		{
			UpdateName ();
			UpdateSceneDefaultName ();
			UpdatePanelPropertiesEditability ();
			UpdateMenuItemsState ();
			UpdateButtonTemplates ();
			UpdateDocumentKeywords ();

			if (m_checkBox_ShowSecondPanel != null)
			{
				m_checkBox_ShowSecondPanel.Checked = m_vm.TaggingPanelEditorViewModel.ShowSecondPanel;
			}
		}

		void UpdateButtonTemplates ()
		{
			// Rebuilds the group list from scratch each time. Clearing happens before the template
			// check, so a missing template or panel leaves the section empty.
			if ((m_vm != null) && (m_linearLayout_categories != null))
			{
				m_linearLayout_categories.RemoveAllViews ();
				if ((m_vm.TaggingTemplate != null) && (m_vm.TaggingTemplate.TaggingPanel != null))
				{
					// Each existing group gets a view whose command args carry the group, the
					// template and IsNew false. With three groups and adding allowed, the layout
					// ends with four children.
					foreach (var group in m_vm.TaggingTemplate.TaggingPanel.ButtonTemplates)
					{
						var args = new Renmevik.Application.EasyNote.Base.EnterButtonTemplatePropertiesEditorModeCommandArgs ();
						args.Params.ButtonTemplate = group;
						args.Params.TaggingTemplate = m_vm.TaggingTemplate;
						args.Params.IsNew = false;

						var buttonTemplateView = new Renmevik.Application.EasyNote.Views.ButtonTemplateView (this.Activity);
						buttonTemplateView.ViewModel = new Renmevik.Application.EasyNote.Views.ButtonTemplateViewModel (args, group);
						// Every entry, including the add entry, is disabled while the template is
						// protected.
						buttonTemplateView.Enabled = !m_vm.Protected;
						m_linearLayout_categories.AddView (buttonTemplateView);
					}

					// add "new"
					if (m_vm.CanAddButtonGroup)
					{
                        // The trailing add entry carries a fresh template from
                        // CreateNewButtonTemplate with IsNew true, and shows the add caption
                        // instead of a group.
                        var args = new Renmevik.Application.EasyNote.Base.EnterButtonTemplatePropertiesEditorModeCommandArgs ();
                        args.Params.ButtonTemplate = m_vm.CreateNewButtonTemplate();
                        args.Params.TaggingTemplate = m_vm.TaggingTemplate;
                        args.Params.IsNew = true;

						var buttonTemplateView = new Renmevik.Application.EasyNote.Views.ButtonTemplateView (this.Activity);
						buttonTemplateView.ViewModel = new Renmevik.Application.EasyNote.Views.ButtonTemplateViewModel (args, Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonGroup_Add, 2131230896);
						buttonTemplateView.Enabled = !m_vm.Protected;
						m_linearLayout_categories.AddView (buttonTemplateView);
					}
				}
			}
		}

		void UpdateDocumentKeywords ()
		{
			if ((m_vm != null) && (m_linearLayout_fields != null))
			{
				var fields = m_vm.TaggingPanelEditorViewModel.Fields;
				// Unlike the group list, the views are cleared only when Fields is not null, so a
				// null list keeps whatever was shown before.
				if (fields != null)
				{
					m_linearLayout_fields.RemoveAllViews ();
					foreach (var field in fields)
					{
						var documentTagArgs = new Renmevik.Application.EasyNote.Base.LexiconEntryModeCommandArgs ();
						documentTagArgs.Params.TaggingTemplate = m_vm.TaggingTemplate;
						// Each field becomes the Tool of its command args and is shown through a
						// DocumentKeywordViewModel, in the same ButtonTemplateView type the groups
						// use.
						documentTagArgs.Params.Tool = field;

						var buttonTemplateView = new Renmevik.Application.EasyNote.Views.ButtonTemplateView (this.Activity);
						buttonTemplateView.ViewModel = new Renmevik.Application.EasyNote.Views.DocumentKeywordViewModel (documentTagArgs, field);
						buttonTemplateView.Enabled = !m_vm.Protected;
						m_linearLayout_fields.AddView (buttonTemplateView);
					}

					// add "new"
					if (m_vm.CanAddField)
					{
						// The add entry gets a new tool from CreateNewTool with IsNew true, and
						// appears only when CanAddField allows it.
						var documentTagArgs = new Renmevik.Application.EasyNote.Base.LexiconEntryModeCommandArgs ();
						documentTagArgs.Params.TaggingTemplate = m_vm.TaggingTemplate;
						documentTagArgs.Params.Tool = m_vm.CreateNewTool();
						documentTagArgs.Params.IsNew = true;

						var buttonTemplateView = new Renmevik.Application.EasyNote.Views.ButtonTemplateView (this.Activity);
						buttonTemplateView.ViewModel = new Renmevik.Application.EasyNote.Views.DocumentKeywordViewModel (documentTagArgs, Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.AddDocumentKeyword, 2131230896);
						buttonTemplateView.Enabled = !m_vm.Protected;
						m_linearLayout_fields.AddView (buttonTemplateView);
					}
				}
			}
		}

		void UpdateName ()
		{
			if ((m_vm != null) && (m_editText_panelLabel != null))
			{
				// Name and scene name are read from the view model directly, even though the
				// change events that trigger these updates come from its panel view model.
				m_editText_panelLabel.Text = m_vm.Name;
			}
		}

		void UpdateSceneDefaultName()
		{
			if ((m_vm != null) && (m_editText_panelDefaultSceneName != null))
			{
				m_editText_panelDefaultSceneName.Text = m_vm.SceneDefaultName;
			}
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			inflater.Inflate (Resource.Menu.editorfragment_taggingpanelpropertieseditor, menu);
			m_menuItemEditPanel = menu.FindItem (Resource.Id.menu_item_edit);
			m_menuItemEditPanel.SetTitle (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.MenuItemEdit);
			m_menuItemDuplicatePanel = menu.FindItem (Resource.Id.menu_item_duplicate);
			m_menuItemDuplicatePanel.SetTitle (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.MenuItemDuplicate);
			m_menuItemSharePanel = menu.FindItem (Resource.Id.menu_item_share);
			m_menuItemSharePanel.SetTitle (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.MenuItemPublish);
			m_menuItemDeletePanel = menu.FindItem (Resource.Id.menu_item_delete);
			m_menuItemDeletePanel.SetTitle (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.MenuItemDelete);

			// The items exist only once this runs, so the first visibility update must happen
			// here; earlier calls skip the null item.
			UpdateMenuItemsState ();

			base.OnCreateOptionsMenu (menu, inflater);
		}

        void LeaveMode()
        {
            // Leaving is skipped once OnDestroyView has cleared m_view, or while no controller is
            // set.
            if (this.ModuleController != null && this.ModuleController.ApplicationViewModel != null && m_view != null)
            {
                this.ModuleController.ApplicationViewModel.LeaveTaggerEditModeCommand.Execute(null, m_view);
            }
        }

		void ShareTemplate (Renmevik.Model.Presenter.IPresenterItemTaggingTemplate taggingTemplate)
		{
			// A null template is ignored rather than passed to the sharing command.
			if (taggingTemplate != null)
			{
				this.ModuleController.ApplicationViewModel.EnterSharingModeCommand.Execute (taggingTemplate, m_view);
			}
		}

        public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId)
			{
			case Resource.Id.menu_item_edit:
                EditPanel();
                break;
            case Resource.Id.menu_item_duplicate:
                // Duplicating leaves the editor right away instead of staying on the original
                // template.
                m_vm.DuplicateTemplate();
                LeaveMode();
                break;
            case Resource.Id.menu_item_share:
			    ShareTemplate (m_vm.TaggingTemplate);
                break;
            case Resource.Id.menu_item_delete:
				var builder = new AndroidX.AppCompat.App.AlertDialog.Builder (this.Activity, 2131886090);
				// The template name fills in the confirmation text. Only OK deletes and then
				// leaves the editor, and Cancel does nothing.
				builder.SetMessage (string.Format(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ConfirmDeleteInstructions, m_vm.TaggingTemplate.Name))
				    .SetTitle (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.Panels_ConfirmDelete)
				    .SetNegativeButton (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.Cancel, (a, b) => {})
				    .SetPositiveButton (Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.Ok, (a, b) => 
				    {
                        m_vm.DeleteTaggingTemplate();
						LeaveMode();
                    })
                .Show ();
				break;
            default:
                return base.OnOptionsItemSelected(item);
			}
			return true;	
		}


		View m_view;
		TextView m_textView_panelLabel;
		TextView m_editText_panelLabel;
		TextView m_textView_panelDefaultSceneName;
		TextView m_editText_panelDefaultSceneName;
		TextView m_textView_fields;
		LinearLayout m_linearLayout_fields;
		TextView m_textView_categories;
		LinearLayout m_linearLayout_categories;
		CheckBox m_checkBox_ShowSecondPanel;
		Renmevik.Application.EasyNote.Base.TaggingEditorViewModel m_vm;
		IMenuItem m_menuItemDeletePanel;
		IMenuItem m_menuItemDuplicatePanel;
		IMenuItem m_menuItemEditPanel;
		IMenuItem m_menuItemSharePanel;
	}
}
