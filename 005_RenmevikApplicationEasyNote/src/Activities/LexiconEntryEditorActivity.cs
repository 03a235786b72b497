using System.Collections.Generic;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Edits the entry of ApplicationController.NewLexiconEntryModeParams, one row per column of its
    /// schema: a text box for a text column, a picker for a column holding an entry of another
    /// lexicon (a player's team). Save stores it in the lexicon and the panel. The player and team
    /// editors read their own slots.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class LexiconEntryEditorActivity : ModuleActivity, IModule
    {
        LinearLayout m_fields;
        Button m_save;
        Button m_delete;
        LexiconEntryEditorViewModel m_vm;
        List<KeywordFieldView> m_textFields = new List<KeywordFieldView>();

        protected virtual LexiconEntryModeParams Params
        {
            get { return EasyNoteApp.Current.ApplicationController.NewLexiconEntryModeParams; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.lexiconentry_editor_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.LexiconEntryEditorView);
            m_fields = FindViewById<LinearLayout>(Resource.Id.lexiconEntryEditor_fields);
            m_save = FindViewById<Button>(Resource.Id.lexiconEntryEditor_save);
            m_save.Click += save_Click;
            m_delete = FindViewById<Button>(Resource.Id.lexiconEntryEditor_delete);
            m_delete.Click += (sender, e) =>
            {
                m_vm.DeleteLexiconEntry();
                m_moduleController.ApplicationViewModel.LeaveNewLexiconEntryModeCommand.Execute(null, m_view);
            };
        }

        /// <summary>
        /// The typed values go into the entry of the parameters, from which the view model is made
        /// again on resume (after a value was picked for an entry column).
        /// </summary>
        protected override void OnPause()
        {
            // The typed values go into the entry before the binding is torn down.
            if (m_moduleController != null)
            {
                ViewToViewModel();
                m_vm.UpdateLexiconEntry();
            }
            base.OnPause();
        }

        void ViewToViewModel()
        {
            foreach (KeywordFieldView field in m_textFields)
                field.ViewToViewModel();
        }

        /// <summary>
        /// An empty mandatory text column is marked and nothing is saved.
        /// </summary>
        void save_Click(object sender, System.EventArgs e)
        {
            ViewToViewModel();
            Field invalid = m_vm.FirstInvalidField;
            if (invalid != null)
            {
                foreach (KeywordFieldView field in m_textFields)
                    field.SetInvalid(invalid, EasyNoteBaseStrings.ValidationError_KeywordEmpty);
                return;
            }
            m_vm.Commit();
            m_moduleController.ApplicationViewModel.LeaveNewLexiconEntryModeCommand.Execute(null, m_view);
        }

        #region IModule

        public bool AutoDisposeViewModel { get { return true; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                LexiconEntryModeParams p = Params;
                m_vm = new LexiconEntryEditorViewModel(p.TaggingTemplate, p.Tool, p.Lexicon, p.LexiconEntry, p.IsNew);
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

        public void ViewModelToView()
        {
            Title = m_vm.LabelForDisplay;
            m_save.Text = m_vm.SaveButtonLabelForDisplay;
            m_delete.Text = m_vm.DeleteButtonLabelForDisplay;
            m_delete.Visibility = m_vm.IsNew ? ViewStates.Gone : ViewStates.Visible;

            m_fields.RemoveAllViews();
            m_textFields.Clear();
            foreach (Field field in m_vm.Fields)
            {
                if (field.IsKeywordSchema)
                {
                    var text = new KeywordFieldView(this) { ViewModel = m_vm.LexiconProviderViewModel, Field = field };
                    m_textFields.Add(text);
                    m_fields.AddView(text);
                }
                else
                {
                    // The picked entry is also written into the edited entry, under this column.
                    var args = new LexiconEntryModeCommandArgs();
                    args.Params.TaggingTemplate = m_vm.LexiconProviderViewModel.TaggingTemplate;
                    args.Params.Tool = field;
                    args.Params.ParentTool = m_vm.TaggingTool;
                    args.Params.Lexicon = m_vm.LexiconProviderViewModel.GetLexicon(field.SchemaRef);
                    args.Params.LexiconEntry = m_vm.LexiconEntry;
                    m_fields.AddView(new LexiconEntryFieldView(this) { ViewModel = m_vm.LexiconProviderViewModel, LexiconEntryModeCommandArgs = args });
                }
            }
        }

        #endregion
    }
}
