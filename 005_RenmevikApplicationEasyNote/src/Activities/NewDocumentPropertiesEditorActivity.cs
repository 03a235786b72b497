/*
 * Collects the name and field values of a new notebook and creates it. Unlike the module screens,
 * it binds itself on resume and keeps its view model in the application controller while a lexicon
 * picker is in front, so picked entries survive the round trip. OnPause copies the typed values
 * into the view model before tearing down the binding, and OnResume redraws the screen from it.
 * Commit validates the name, creates the document, enters document mode for it and then leaves
 * this mode. AddFieldViews builds one row per game sheet field and is static, needing only a
 * layout and a lexicon provider.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Names a new notebook made from the panel of ApplicationController.TemplateRef and fills the
    /// panel's notebook fields. Create stores the notebook and opens it for tagging.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class NewDocumentPropertiesEditorActivity : AppCompatActivity, IModule
    {
        /// <summary>
        /// This is set only between OnResume and OnPause, and is null otherwise.
        /// </summary>
        ModuleController m_moduleController;
        RenmevikRelativeLayout m_view;
        EditText m_name;
        LinearLayout m_fields;
        NewDocumentViewModel m_vm;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.new_document_properties_editor_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.NewDocumentPropertiesEditorView);
            FindViewById<TextView>(Resource.Id.newDocument_nameLabel).Text = EasyNoteBaseStrings.NewDocumentPropertiesEditor_Name;
            FindViewById<TextView>(Resource.Id.newDocument_fieldsLabel).Text = EasyNoteBaseStrings.NewDocument_documentKeywords;
            m_name = FindViewById<EditText>(Resource.Id.newDocument_name);
            m_fields = FindViewById<LinearLayout>(Resource.Id.newDocument_fields);
            Button commit = FindViewById<Button>(Resource.Id.newDocument_commit);
            commit.Text = EasyNoteBaseStrings.NewDocumentPropertiesEditor_Commit;
            commit.Click += commit_Click;

            Title = EasyNoteBaseStrings.NewNotebook;
        }

        protected override void OnResume()
        {
            base.OnResume();

            // The steps follow the same order as in the module screens: controller, application
            // view model, create the binding, then activate it.
            m_moduleController = new ModuleController(this, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.CreateViewModelBinding();
            m_moduleController.ActivateViewModelBinding();
            // Back from a lexicon picker the kept view model is still active: show the entry picked.
            ViewModelToView();
        }

        protected override void OnPause()
        {
            base.OnPause();

            if (m_moduleController != null)
            {
                // The values are read first because DestroyViewModelBinding can dispose the view
                // model when the screen is finishing. This copy is what keeps the typed text while
                // a picker is open.
                ViewToViewModel();
                m_moduleController.DestroyViewModelBinding();
                m_moduleController = null;
            }
        }

        public override void OnBackPressed()
        {
            // Back leaves the mode through the application command rather than finishing the
            // activity directly.
            m_moduleController.ApplicationViewModel.LeaveNewDocumentPropertiesModeCommand.Execute(null, m_view);
        }

        void ViewToViewModel()
        {
            m_vm.Name = m_name.Text;
            // Only keyword fields hold typed text. Entry field views fail the as-cast and are
            // skipped.
            for (int i = 0; i < m_fields.ChildCount; i++)
                (m_fields.GetChildAt(i) as KeywordFieldView)?.ViewToViewModel();
        }

        /// <summary>
        /// An empty name is refused with the validator's message.
        /// </summary>
        void commit_Click(object sender, EventArgs e)
        {
            ViewToViewModel();
            // The error is cleared when the name is valid. Otherwise it shows all the validator's
            // messages joined by spaces.
            m_name.SetError(m_vm.CanCreateDocument ? null : string.Join(" ", m_vm.NameValidator.Violations), null);
            // A valid name is not enough, because the panel must also have loaded.
            if (!m_vm.CanCreateDocument || m_vm.TaggingTemplate == null)
                return;

            IPresenterItemMatch document = m_vm.CreateDocument();
            // If creation returns null, the screen stays open with no message.
            if (document == null)
                return;

            var taggingInitParams = new TaggingInitParams { DocumentRef = document.ContentReference, NewScene = true, ApplicationSettings = EasyNoteApp.Current.ApplicationController.ApplicationSettings };
            // Document mode is entered for the new document before this mode is left, and both
            // commands run on m_view.
            m_moduleController.ApplicationViewModel.EnterDocumentModeCommand.Execute(new EnterDocumentModeArgs { TaggingInitParams = taggingInitParams, InitTaggingSession = true }, m_view);
            m_moduleController.ApplicationViewModel.LeaveNewDocumentPropertiesModeCommand.Execute(null, m_view);
        }

        /// <summary>
        /// One view per notebook field of the panel: a text for a keyword field, a button opening
        /// the lexicon picker for a team or player field.
        /// </summary>
        internal static void AddFieldViews(LinearLayout layout, LexiconProviderViewModel lexiconProvider)
        {
            // The layout is cleared first, so calling this on every refresh does not duplicate
            // rows.
            layout.RemoveAllViews();
            // The rows come from the panel's game sheet, so the TaggingTemplate must already be
            // loaded.
            foreach (Field field in lexiconProvider.TaggingTemplate.TaggingPanel.GameSheet.Fields)
            {
                if (field.IsKeywordSchema)
                {
                    var keywordView = new KeywordFieldView(layout.Context);
                    keywordView.ViewModel = lexiconProvider;
                    keywordView.Field = field;
                    layout.AddView(keywordView);
                    continue;
                }
                // A team or player field gets picker arguments: the field as tool, the lexicon of
                // its schema, and the field's own entry as the current value.
                var args = new LexiconEntryModeCommandArgs();
                args.Params.TaggingTemplate = lexiconProvider.TaggingTemplate;
                args.Params.Tool = field;
                args.Params.Lexicon = lexiconProvider.GetLexicon(field.SchemaRef);
                args.Params.LexiconEntry = field.LexiconEntry;
                var entryView = new LexiconEntryFieldView(layout.Context);
                entryView.ViewModel = lexiconProvider;
                entryView.LexiconEntryModeCommandArgs = args;
                layout.AddView(entryView);
            }
        }

        #region IModule

        /// <summary>
        /// The view model is kept by the controller while a lexicon picker is in front, and
        /// disposed when this screen finishes.
        /// </summary>
        public bool AutoDisposeViewModel { get { return IsFinishing; } }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                var controller = EasyNoteApp.Current.ApplicationController;
                IMainViewModel kept;
                // A view model kept from before a picker opened is reused, so the typed name and
                // picked entries persist.
                if (controller.TryGetViewModel(typeof(NewDocumentViewModel), out kept))
                    m_vm = (NewDocumentViewModel)kept;
                else
                {
                    m_vm = new NewDocumentViewModel(controller.ApplicationViewModel.PresenterContext, controller.TemplateRef, null);
                    // It is registered here so that a later CreateViewModel, after returning from
                    // a picker, finds it.
                    controller.AddViewModel(m_vm);
                }
            }
            return m_vm;
        }

        public void DisposeViewModel()
        {
            // This drops the controller's kept instance, so the next new-notebook screen starts
            // with a fresh view model.
            EasyNoteApp.Current.ApplicationController.RemoveViewModel(typeof(NewDocumentViewModel));
            m_vm = null;
        }

        /// <summary>
        /// The panel loads once the view model is active; its name and fields show then.
        /// </summary>
        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "TaggingTemplate"))
                ViewModelToView();
        }

        public void ViewModelToView()
        {
            m_name.Text = m_vm.Name;
            // Until the panel loads, only the name is shown. The title and fields follow when
            // OnViewModelPropertyChanged sees TaggingTemplate change.
            if (m_vm.TaggingTemplate == null)
                return;
            Title = EasyNoteBaseStrings.NewDocumentTitleForUIFormat(m_vm.NewDocumentTitleForDisplay);
            AddFieldViews(m_fields, m_vm.LexiconProviderViewModel);
        }

        #endregion
    }
}
