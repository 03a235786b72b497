/*
 * Edits the name, label and type of one field in a dialog-style screen, using the tagging-tool
 * editor parameters held by the application controller. OnCreate finds and labels the widgets. On
 * resume the base class binds the commands, CreateViewModel builds a
 * FieldPropertiesEditorViewModel from those parameters, and ViewModelToView fills the widgets from
 * it. Save copies the two texts back, checks CanCommit and commits. Delete asks for confirmation
 * first. Either action then leaves the editor mode through the application view model's command,
 * executed on the root view.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Edits a field (document keyword) of ApplicationController.TaggingToolPropertiesEditorModeParams:
    /// its name (category), label and type. A new field joins the panel on save.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class FieldPropertiesEditorActivity : ModuleActivity, IModule
    {
        /// <summary>
        /// The name and label boxes reach the view model only when save is tapped, not as the user
        /// types.
        /// </summary>
        EditText m_category;
        EditText m_label;
        Spinner m_type;
        Button m_delete;
        /// <summary>
        /// This is made in CreateViewModel and set to null in DisposeViewModel, so the click
        /// handlers rely on the view model built during resume.
        /// </summary>
        FieldPropertiesEditorViewModel m_vm;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.field_properties_editor_activity);
            // The base class binds commands to m_view's CommandBindings on resume, so this must be
            // found here in OnCreate.
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.FieldPropertiesEditorView);
            FindViewById<TextView>(Resource.Id.field_nameLabel).Text = EasyNoteBaseStrings.DocumentKeywordName;
            FindViewById<TextView>(Resource.Id.field_labelLabel).Text = EasyNoteBaseStrings.DocumentKeywordDisplayName;
            FindViewById<TextView>(Resource.Id.field_typeLabel).Text = EasyNoteBaseStrings.DocumentKeywordType;
            m_category = FindViewById<EditText>(Resource.Id.field_name);
            m_label = FindViewById<EditText>(Resource.Id.field_label);
            m_type = FindViewById<Spinner>(Resource.Id.field_type);

            Button commit = FindViewById<Button>(Resource.Id.field_commit);
            commit.Text = EasyNoteBaseStrings.DocumentKeyword_Commit;
            commit.Click += commit_Click;
            m_delete = FindViewById<Button>(Resource.Id.field_delete);
            m_delete.Text = EasyNoteBaseStrings.FieldPropertiesEditor_DeleteKeyword;
            m_delete.Click += delete_Click;
        }

        /// <summary>
        /// A blank name is refused with the validator's message.
        /// </summary>
        void commit_Click(object sender, EventArgs e)
        {
            // Both texts are copied before the check, so CanCommit judges what is typed now rather
            // than the values loaded into the view model.
            m_vm.Category = m_category.Text;
            m_vm.Label = m_label.Text;
            if (!m_vm.CanCommit)
            {
                // Only the name box is marked. The screen stays open and nothing is committed.
                m_category.SetError(EasyNoteBaseStrings.ValidationError_CategoryEmpty, null);
                return;
            }
            m_vm.Commit();
            // Leaving the mode after Commit closes the editor. The command is executed on m_view,
            // so it passes through this screen's command bindings.
            m_moduleController.ApplicationViewModel.LeaveTaggingToolPropertiesEditorModeCommand.Execute(null, m_view);
        }

        void delete_Click(object sender, EventArgs e)
        {
            // The field is deleted only from the positive button. Cancel does nothing and the
            // editor stays open.
            new AlertDialog.Builder(this, 2131886090)
                .SetMessage(EasyNoteBaseStrings.FieldPropertiesEditor_ConfirmDelete)
                .SetNegativeButton(EasyNoteBaseStrings.Cancel, (a, b) => { })
                .SetPositiveButton(EasyNoteBaseStrings.DocumentKeyword_Delete, (a, b) =>
                {
                    m_vm.DeleteField();
                    m_moduleController.ApplicationViewModel.LeaveTaggingToolPropertiesEditorModeCommand.Execute(null, m_view);
                })
                .Show();
        }

        #region IModule

        /// <summary>
        /// Returning true lets the module controller dispose the view model through
        /// DisposeViewModel. CreateViewModel then builds a fresh one from the controller's
        /// parameters.
        /// </summary>
        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            // The parameters are read from the application controller when the view model is first
            // made, not when it is reused.
            if (m_vm == null)
            {
                LexiconEntryModeParams parameters = EasyNoteApp.Current.ApplicationController.TaggingToolPropertiesEditorModeParams;
                m_vm = new FieldPropertiesEditorViewModel(parameters.TaggingTemplate, parameters.Tool, parameters.IsNew);
            }
            return m_vm;
        }

        public void DisposeViewModel()
        {
            if (m_vm != null)
            {
                m_vm.Dispose();
                m_vm = null;
            }
        }

        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// The type spinner is given its selection before it reports choices.
        /// </summary>
        public void ViewModelToView()
        {
            // Every widget is rebuilt from the view model. The delete button shows only when
            // CanDeleteField is true.
            Title = m_vm.TitleForUI;
            m_category.Text = m_vm.Category;
            m_label.Text = m_vm.Label;
            m_label.Hint = m_vm.LabelHintText;
            m_delete.Visibility = m_vm.CanDeleteField ? ViewStates.Visible : ViewStates.Gone;

            // Unhooking first also keeps repeated resumes from attaching the handler more than
            // once.
            m_type.ItemSelected -= type_ItemSelected;
            m_type.Adapter = new KeywordTypeAdapter(this, m_vm) { Selection = m_vm.CurrentSchemaIndex };
            m_type.SetSelection(m_vm.CurrentSchemaIndex);
            m_type.ItemSelected += type_ItemSelected;
        }

        void type_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The spinner position indexes SchemaRefs, so the adapter must list the types in that
            // same order. For example, position 2 sets SchemaRef to SchemaRefs[2].
            m_vm.SchemaRef = m_vm.SchemaRefs[e.Position];
        }

        #endregion
    }
}
