/*
 * Loads the notebook named by the application controller's DocumentRef, and its tagging template,
 * from the global presenter cache. It then turns the notebook's keywords into values on the
 * template panel's fields. The same fields drive two views: value editors built in m_values and,
 * when the configuration allows adding keywords, a list whose rows open a field editor. OnPause
 * and commit pull the value editors back into the fields. Commit then swaps the keywords the
 * fields produced at load for the ones they produce now, and writes name and keywords in one
 * update.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// Renames the stored notebook of ApplicationController.DocumentRef and edits its keywords: the
    /// values of its panel's notebook fields and, where allowed, the fields themselves with a row
    /// that adds one. Save writes the notebook.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class DocumentPropertiesEditorActivity : AppCompatActivity
    {
        ModuleController m_moduleController;
        RenmevikRelativeLayout m_view;
        EditText m_name;
        LinearLayout m_values;
        ListView m_fields;
        /// <summary>
        /// The cached notebook item being edited; commit changes its keyword list in place.
        /// </summary>
        IPresenterItemMatch m_document;
        LexiconProviderViewModel m_lexiconProvider;
        /// <summary>
        /// Keywords the fields stood for when the editor opened. Commit removes exactly these
        /// before adding the current ones, so the notebook's other keywords stay untouched.
        /// </summary>
        KeywordList m_fieldKeywords;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.document_properties_editor_activity);
            m_view = FindViewById<RenmevikRelativeLayout>(Resource.Id.DocumentPropertiesEditorView);
            FindViewById<TextView>(Resource.Id.documentProperties_nameLabel).Text = EasyNoteBaseStrings.NewDocumentPropertiesEditor_Name;
            m_name = FindViewById<EditText>(Resource.Id.documentProperties_name);
            m_values = FindViewById<LinearLayout>(Resource.Id.documentProperties_values);
            var fieldsLabel = FindViewById<TextView>(Resource.Id.documentProperties_fieldsLabel);
            fieldsLabel.Text = EasyNoteBaseStrings.NewDocument_documentKeywords;
            m_fields = FindViewById<ListView>(Resource.Id.documentProperties_fields);
            m_fields.ItemClick += m_fields_ItemClick;
            var controller = EasyNoteApp.Current.ApplicationController;
            // With adding keywords disallowed, both the list and its label are removed, leaving
            // only value editing.
            if (!controller.ApplicationViewModel.ApplicationConfiguration.AllowAddDocumentKeyword)
                fieldsLabel.Visibility = m_fields.Visibility = ViewStates.Gone;
            Button commit = FindViewById<Button>(Resource.Id.documentProperties_commit);
            commit.Text = EasyNoteBaseStrings.DocumentPropertiesEditor_Commit;
            commit.Click += commit_Click;

            var cache = controller.ApplicationViewModel.PresenterContext.GlobalCacheManager.PresenterDataGlobalCache;
            m_document = (IPresenterItemMatch)cache.FindOrCreatePresenterItem(controller.DocumentRef);
            m_document.LoadMatch();
            var template = (IPresenterItemTaggingTemplate)cache.FindOrCreatePresenterItem(m_document.TaggingTemplateReference);
            // The panel is loaded only when the cached template has none yet.
            if (template.TaggingPanel == null)
                template.LoadTaggingTemplate();
            m_lexiconProvider = new LexiconProviderViewModel(template);

            // Each field shows this notebook's value: the next keyword under the field's category.
            var keywords = new KeywordList();
            // A copy, so matched keywords can be crossed off without touching the notebook's own
            // list.
            keywords.AddRange(m_document.KeywordList);
            foreach (Field field in template.TaggingPanel.GameSheet.Fields)
            {
                Keyword keyword = keywords.Find(k => k.Count > 1 && k.First == field.Category);
                // Removing the match lets two fields of one category read different keywords. With
                // (Place, Hall) and (Place, Yard) in the list, the first Place field gets Hall and
                // the second gets Yard.
                keywords.Remove(keyword);
                string value = keyword == null ? null : keyword.Second;
                // Keyword-schema fields store the raw text. Any other field gets the entry of its
                // schema's lexicon whose label equals the value.
                if (field.IsKeywordSchema)
                    m_lexiconProvider.SetFieldValue(field, value);
                else
                    field.LexiconEntry = m_lexiconProvider.GetLexicon(field.SchemaRef).Entries.Find(entry => entry.Label == value);
            }
            // Taken after the fields hold the loaded values, so it reflects what the notebook held
            // for them.
            m_fieldKeywords = FieldKeywords();
            m_name.Text = m_document.Name;
            Title = m_document.Name;
        }

        /// <summary>
        /// Back from a lexicon picker or a field editor, the fields show as they are now.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // A fresh controller is bound on every resume and dropped again in OnPause.
            m_moduleController = new ModuleController(null, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.BindCommands();
            // Rebuilding the value views here picks up fields added or changed in the field editor
            // while this activity was paused.
            NewDocumentPropertiesEditorActivity.AddFieldViews(m_values, m_lexiconProvider);
            // Rebuilt on resume so that a field added in the editor shows as its own row.
            m_fields.Adapter = DocumentKeywordAdapter.CreateAdapter(this, m_lexiconProvider.TaggingTemplate.TaggingPanel.GameSheet.Fields);
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Typed values are saved into the fields before another screen opens, so rebuilding
            // the views on resume does not lose them.
            for (int i = 0; i < m_values.ChildCount; i++)
                (m_values.GetChildAt(i) as KeywordFieldView)?.ViewToViewModel();
            m_moduleController.UnBindCommands();
            m_moduleController = null;
        }

        public override void OnBackPressed()
        {
            // Back leaves without saving; only commit writes the notebook.
            m_moduleController.ApplicationViewModel.LeaveDocumentEditModeCommand.Execute(null, m_view);
        }

        /// <summary>
        /// Builds the keywords that every field of the panel currently stands for, in field order,
        /// from each field's schema, lexicon entry and category.
        /// </summary>
        KeywordList FieldKeywords()
        {
            var keywords = new KeywordList();
            var panel = m_lexiconProvider.TaggingTemplate.TaggingPanel;
            foreach (Field field in panel.GameSheet.Fields)
                foreach (Keyword keyword in TaggingViewModel.ToKeywordList(panel, field.SchemaRef, field.LexiconEntry, field.Category))
                    keywords.Add(keyword);
            return keywords;
        }

        /// <summary>
        /// The keywords the fields gave the notebook are replaced by those of the values shown.
        /// </summary>
        void commit_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name is refused, and nothing is written.
            if (string.IsNullOrWhiteSpace(m_name.Text))
            {
                m_name.SetError(EasyNoteBaseStrings.ValidationError_DocumentNameEmpty, null);
                return;
            }
            // The value editors are read into the fields first, because FieldKeywords reads the
            // fields, not the views.
            for (int i = 0; i < m_values.ChildCount; i++)
                (m_values.GetChildAt(i) as KeywordFieldView)?.ViewToViewModel();
            foreach (Keyword keyword in m_fieldKeywords)
                m_document.RemoveKeyword(keyword);
            foreach (Keyword keyword in FieldKeywords())
                m_document.AddKeyword(keyword);
            m_document.Name = m_name.Text;
            // One write covers both the name and the keyword changes.
            m_document.UpdateDB(PresenterItemPropertyEnum.Name | PresenterItemPropertyEnum.Keywords);
            m_moduleController.ApplicationViewModel.LeaveDocumentEditModeCommand.Execute(null, m_view);
        }

        /// <summary>
        /// A field row opens the field's editor; the last row adds a field to the panel.
        /// </summary>
        void m_fields_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var panel = m_lexiconProvider.TaggingTemplate.TaggingPanel;
            var args = new LexiconEntryModeCommandArgs();
            args.Params.TaggingTemplate = m_lexiconProvider.TaggingTemplate;
            // The extra row sits at position Fields.Count. With 3 fields, a click at position 3
            // opens a new field named with number 4 and using the panel's first schema.
            args.Params.IsNew = e.Position == panel.GameSheet.Fields.Count;
            args.Params.Tool = args.Params.IsNew ? new Field { Category = EasyNoteBaseStrings.NewDocumentKeywordNameFormat(e.Position + 1), SchemaRef = panel.Schemas[0].SchemaRef }
                                                 : panel.GameSheet.Fields[e.Position];
            m_moduleController.ApplicationViewModel.EnterTaggingToolPropertiesEditorModeCommand.Execute(args, m_view);
        }
    }
}
