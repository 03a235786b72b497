/*
 * Edits one button group through a ButtonTemplatePropertiesEditorViewModel built from the
 * application controller's editor parameters. OnCreate only finds the views and hooks the two
 * buttons. The view model is made lazily in CreateViewModel, and ViewModelToView pushes its values
 * into the widgets. Spinner picks write straight back into the view model, but the name text is
 * copied in only on commit, where validation decides whether to save. Commit and delete both end
 * by running LeaveButtonTemplatePropertiesEditorModeCommand against the root view held in m_view.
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
    /// Edits a button group of ApplicationController.ButtonTemplatePropertiesEditorParams: its name
    /// (category), behaviour, colour and keyword type. A new group joins the panel on save.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class ButtonTemplatePropertiesEditorActivity : ModuleActivity, IModule
    {
        EditText m_category;
        Spinner m_behavior;
        Spinner m_color;
        Spinner m_schema;
        Button m_delete;
        /// <summary>
        /// Null until CreateViewModel runs and again after DisposeViewModel. Every click and
        /// selection handler dereferences it.
        /// </summary>
        ButtonTemplatePropertiesEditorViewModel m_vm;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.button_template_properties_editor_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.ButtonTemplatePropertiesEditorView);
            FindViewById<TextView>(Resource.Id.buttonTemplate_nameLabel).Text = EasyNoteBaseStrings.ButtonTemplatePropertiesName;
            FindViewById<TextView>(Resource.Id.buttonTemplate_behaviorLabel).Text = EasyNoteBaseStrings.ButtonTemplatePropertiesButtonType;
            FindViewById<TextView>(Resource.Id.buttonTemplate_colorLabel).Text = EasyNoteBaseStrings.ButtonTemplatePropertiesColor;
            FindViewById<TextView>(Resource.Id.buttonTemplate_schemaLabel).Text = EasyNoteBaseStrings.ButtonTemplatePropertiesKeywordType;
            m_category = FindViewById<EditText>(Resource.Id.buttonTemplate_name);
            m_behavior = FindViewById<Spinner>(Resource.Id.buttonTemplate_behavior);
            m_color = FindViewById<Spinner>(Resource.Id.buttonTemplate_color);
            m_schema = FindViewById<Spinner>(Resource.Id.buttonTemplate_schema);

            Button commit = FindViewById<Button>(Resource.Id.buttonTemplate_commit);
            commit.Text = EasyNoteBaseStrings.ButtonTemplateProperties_Commit;
            commit.Click += commit_Click;
            m_delete = FindViewById<Button>(Resource.Id.buttonTemplate_delete);
            m_delete.Text = EasyNoteBaseStrings.ButtonGroup_Delete;
            m_delete.Click += delete_Click;

            Title = EasyNoteBaseStrings.EditButtonGroupTitle;
        }

        /// <summary>
        /// An empty or duplicated name is refused with the validator's message.
        /// </summary>
        void commit_Click(object sender, EventArgs e)
        {
            // The edit text is copied in first so that CanCommit and the validator judge what is
            // typed now, not the value the view model last held. When validation fails, the editor
            // stays open and nothing is saved.
            m_vm.Category = m_category.Text;
            if (!m_vm.CanCommit)
            {
                // All violation messages are joined with single spaces into one error shown on the
                // name field.
                m_category.SetError(string.Join(" ", m_vm.CategoryValidator.Violations), null);
                return;
            }
            m_vm.Commit();
            m_moduleController.ApplicationViewModel.LeaveButtonTemplatePropertiesEditorModeCommand.Execute(null, m_view);
        }

        void delete_Click(object sender, EventArgs e)
        {
            // Deletes and leaves with no confirmation step. ViewModelToView removes this button
            // for a new group, so it can only be clicked for an existing one.
            m_vm.DeleteButtonGroup();
            m_moduleController.ApplicationViewModel.LeaveButtonTemplatePropertiesEditorModeCommand.Execute(null, m_view);
        }

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            // Made once and reused until DisposeViewModel clears it. The editor parameters are
            // read from the application controller at that moment.
            if (m_vm == null)
                m_vm = new ButtonTemplatePropertiesEditorViewModel(EasyNoteApp.Current.ApplicationController.ButtonTemplatePropertiesEditorParams);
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
        /// Each spinner is given its selection before it reports choices, so showing the values
        /// changes nothing.
        /// </summary>
        public void ViewModelToView()
        {
            m_category.Text = m_vm.Category;
            // A group that was never saved has nothing to delete, so the button is taken out of
            // the layout rather than disabled.
            m_delete.Visibility = m_vm.IsNew ? ViewStates.Gone : ViewStates.Visible;

            // Unhooking the handler around the adapter swap and SetSelection keeps these
            // programmatic changes from being written back into the view model.
            m_behavior.ItemSelected -= behavior_ItemSelected;
            // Both the adapter's Selection and SetSelection use the current behaviour's index in
            // Behaviors. BehaviorNames must line up with Behaviors position for position, because
            // the handler indexes Behaviors by spinner position.
            m_behavior.Adapter = new StringAdapter(this, m_vm.BehaviorNames) { Selection = m_vm.Behaviors.IndexOf(m_vm.Behavior) };
            m_behavior.SetSelection(m_vm.Behaviors.IndexOf(m_vm.Behavior));
            m_behavior.ItemSelected += behavior_ItemSelected;

            ColorAdapter colors = ColorAdapter.CreateAdapter(this);
            m_color.ItemSelected -= color_ItemSelected;
            m_color.Adapter = colors;
            // When the colour tag is not in the adapter, GetPosition gives a negative number and
            // no selection is set, so the spinner keeps its default item.
            if (colors.GetPosition(m_vm.ColorTag) >= 0)
                m_color.SetSelection(colors.GetPosition(m_vm.ColorTag));
            m_color.ItemSelected += color_ItemSelected;

            m_schema.ItemSelected -= schema_ItemSelected;
            m_schema.Adapter = new SchemaDropDownAdapter(this, m_vm.SchemaNames) { Selection = m_vm.CurrentSchemaIndex };
            m_schema.SetSelection(m_vm.CurrentSchemaIndex);
            m_schema.ItemSelected += schema_ItemSelected;
        }

        void behavior_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Spinner positions map to Behaviors by index, just as the schema spinner's positions
            // map to SchemaRefs.
            m_vm.Behavior = m_vm.Behaviors[e.Position];
        }

        void color_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The tag is read back from the adapter, so the colour stored is whatever the adapter
            // holds at that position.
            m_vm.ColorTag = ((ColorAdapter)m_color.Adapter).GetItem(e.Position);
        }

        void schema_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            m_vm.SchemaRef = m_vm.SchemaRefs[e.Position];
        }

        #endregion
    }
}
