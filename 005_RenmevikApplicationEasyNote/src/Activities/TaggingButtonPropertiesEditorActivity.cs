/*
 * Edits one tagging button through a TaggingButtonPropertiesEditorViewModel built from the
 * controller's editor-mode parameters. ViewModelToView copies the view model's values into two
 * text fields and three spinners. Each spinner's selection handler writes a chosen colour,
 * duration or keyword source straight back to the view model, while the text fields are read only
 * when Commit is tapped. A commit that passes the check and a confirmed delete both end by leaving
 * the tagging-tool properties editor mode. A keyword the view model refuses keeps the screen open
 * and puts an error on the keyword field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Edits the tagging button of ApplicationController.TaggingToolPropertiesEditorModeParams: its
    /// keyword, label, colour, duration and, for a lexicon button, the source of its keyword.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class TaggingButtonPropertiesEditorActivity : ModuleActivity, IModule
    {
        EditText m_keyword;
        EditText m_label;
        Spinner m_color;
        Spinner m_duration;
        Spinner m_source;
        /// <summary>
        /// Built once in CreateViewModel and nulled by DisposeViewModel; the click and selection
        /// handlers expect it to be set.
        /// </summary>
        TaggingButtonPropertiesEditorViewModel m_vm;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.tagging_button_properties_editor_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.TaggingButtonPropertiesEditorView);
            FindViewById<TextView>(Resource.Id.taggingButton_keywordLabel).Text = EasyNoteBaseStrings.TaggingButtonPropertiesKeyword;
            FindViewById<TextView>(Resource.Id.taggingButton_labelLabel).Text = EasyNoteBaseStrings.TaggingButtonPropertiesDisplayName;
            FindViewById<TextView>(Resource.Id.taggingButton_colorLabel).Text = EasyNoteBaseStrings.TaggingButtonPropertiesColor;
            FindViewById<TextView>(Resource.Id.taggingButton_durationLabel).Text = EasyNoteBaseStrings.TaggingButtonPropertiesDuration;
            FindViewById<TextView>(Resource.Id.taggingButton_sourceLabel).Text = EasyNoteBaseStrings.TaggingButtonProperties_PickKeywordSource;
            m_keyword = FindViewById<EditText>(Resource.Id.taggingButton_keyword);
            m_label = FindViewById<EditText>(Resource.Id.taggingButton_label);
            m_color = FindViewById<Spinner>(Resource.Id.taggingButton_color);
            m_duration = FindViewById<Spinner>(Resource.Id.taggingButton_duration);
            m_source = FindViewById<Spinner>(Resource.Id.taggingButton_source);

            Button commit = FindViewById<Button>(Resource.Id.taggingButton_commit);
            commit.Text = EasyNoteBaseStrings.TaggingButtonProperties_Commit;
            commit.Click += commit_Click;
            Button delete = FindViewById<Button>(Resource.Id.taggingButton_delete);
            delete.Text = EasyNoteBaseStrings.TaggingButtonProperties_DeleteButton;
            delete.Click += delete_Click;
        }

        /// <summary>
        /// A blank keyword is refused with the validator's message.
        /// </summary>
        void commit_Click(object sender, EventArgs e)
        {
            // The text is pushed into the view model here, not on each keystroke, so CanCommit
            // judges the latest text.
            m_vm.Keyword = m_keyword.Text;
            m_vm.Label = m_label.Text;
            if (!m_vm.CanCommit)
            {
                // All of the validator's violations are joined with spaces into one error on the
                // keyword field, and nothing is committed.
                m_keyword.SetError(string.Join(" ", m_vm.KeywordValidator.Violations), null);
                return;
            }
            m_vm.Commit();
            // The editor mode is left only after a successful Commit.
            m_moduleController.ApplicationViewModel.LeaveTaggingToolPropertiesEditorModeCommand.Execute(null, m_view);
        }

        void delete_Click(object sender, EventArgs e)
        {
            new AlertDialog.Builder(this, 2131886090)
                .SetMessage(EasyNoteBaseStrings.TaggingButtonProperties_ConfirmDelete)
                .SetNegativeButton(EasyNoteBaseStrings.Cancel, (a, b) => { })
                .SetPositiveButton(EasyNoteBaseStrings.TaggingButtonProperties_Delete, (a, b) =>
                {
                    // The button is deleted and the editor left only on the positive choice; the
                    // negative choice just closes the dialog.
                    m_vm.DeleteTaggingButton();
                    m_moduleController.ApplicationViewModel.LeaveTaggingToolPropertiesEditorModeCommand.Execute(null, m_view);
                })
                .Show();
        }

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                LexiconEntryModeParams parameters = EasyNoteApp.Current.ApplicationController.TaggingToolPropertiesEditorModeParams;
                // The tool is cast to TaggingButton, so the editor mode must have been entered for
                // a button; any other tool type throws InvalidCastException here.
                m_vm = new TaggingButtonPropertiesEditorViewModel(parameters.TaggingTemplate, (TaggingButton)parameters.Tool, parameters.PanelIndex);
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

        /// <summary>
        /// Left empty: the views are filled only by ViewModelToView, not on each property change.
        /// </summary>
        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Each spinner is given its selection before it reports choices, so showing the values
        /// changes nothing. Keyword buttons have no keyword source to pick.
        /// </summary>
        public void ViewModelToView()
        {
            Title = m_vm.ButtonEditorTitleForDisplay;
            m_keyword.Text = m_vm.Keyword;
            m_label.Text = m_vm.Label;
            m_label.Hint = m_vm.LabelHintText;

            ColorAdapter colors = ColorAdapter.CreateAdapter(this);
            // Removing the handler before adding it back also keeps a repeated ViewModelToView
            // call from attaching it twice.
            m_color.ItemSelected -= color_ItemSelected;
            m_color.Adapter = colors;
            // GetPosition is negative for a colour the adapter lacks; the spinner then keeps its
            // default first entry.
            if (colors.GetPosition(m_vm.ColorTag) >= 0)
                m_color.SetSelection(colors.GetPosition(m_vm.ColorTag));
            m_color.ItemSelected += color_ItemSelected;

            // The duration is matched by value; the handler below maps a picked position back
            // through DurationInTickValues, so that list and DurationInTickNames must share one
            // order, and an unknown duration gives -1.
            int durationIndex = m_vm.DurationInTickValues.IndexOf(m_vm.DurationInTicks);
            m_duration.ItemSelected -= duration_ItemSelected;
            // The adapter receives the index as its Selection, even when it is -1.
            m_duration.Adapter = new StringAdapter(this, m_vm.DurationInTickNames) { Selection = durationIndex };
            if (durationIndex >= 0)
                m_duration.SetSelection(durationIndex);
            m_duration.ItemSelected += duration_ItemSelected;

            // Constraints and KeywordPickList must share positions, since a picked position is
            // mapped back through Constraints.
            int sourceIndex = m_vm.Constraints.IndexOf(m_vm.KeywordPickListConstraint);
            m_source.ItemSelected -= source_ItemSelected;
            // The pick list is copied into a new List before it goes to the adapter.
            m_source.Adapter = new KeywordAdapter(this, new List<string>(m_vm.KeywordPickList), sourceIndex);
            if (sourceIndex >= 0)
                m_source.SetSelection(sourceIndex);
            m_source.ItemSelected += source_ItemSelected;
            m_source.Visibility = m_vm.IsKeywordButton ? ViewStates.Gone : ViewStates.Visible;
            // The label follows the spinner's visibility, so both hide together for a keyword
            // button.
            FindViewById<TextView>(Resource.Id.taggingButton_sourceLabel).Visibility = m_source.Visibility;
        }

        void color_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The adapter is read back from the spinner, so the position maps into the colour list
            // that ViewModelToView installed.
            m_vm.ColorTag = ((ColorAdapter)m_color.Adapter).GetItem(e.Position);
        }

        void duration_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // For example, picking the third name sets DurationInTicks to DurationInTickValues[2].
            m_vm.DurationInTicks = m_vm.DurationInTickValues[e.Position];
        }

        void source_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The picked position indexes Constraints, matching the order of the list shown in the
            // spinner.
            m_vm.KeywordPickListConstraint = m_vm.Constraints[e.Position];
        }

        #endregion
    }
}
