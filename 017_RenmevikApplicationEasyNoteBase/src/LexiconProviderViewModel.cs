/*
 * Thin view model over a tagging template's panel: it looks up lexicons and schemas by schema
 * reference and turns a Field's lexicon entry into display text and back. SetFieldValue is the
 * write path: empty text removes the entry, and any other text refills the field's entry with a
 * single value.
 */
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;


namespace Renmevik.Application.EasyNote.Base
{
    public class LexiconProviderViewModel : DisposableViewModelBase
    {
        private IPresenterItemTaggingTemplate m_taggingTemplate;

        public LexiconProviderViewModel(IPresenterItemTaggingTemplate taggingTemplate)
        {
            m_taggingTemplate = taggingTemplate;
        }

        public IPresenterItemTaggingTemplate TaggingTemplate
        {
            get { return m_taggingTemplate; }
        }

        public Lexicon GetLexicon(SchemaRef schemaRef)
        {
            return m_taggingTemplate.TaggingPanel.GetLexicon(schemaRef);
        }

        public Schema GetSchema(SchemaRef schemaRef)
        {
            return m_taggingTemplate.TaggingPanel.GetSchema(schemaRef);
        }

        /// <summary>
        /// An empty field label falls back to the field's category.
        /// </summary>
        public string GetFieldLabelForDisplay(Field field)
        {

            if (!string.IsNullOrEmpty(field.Label))
            {
                return field.Label;
            }

            return field.Category;
        }

        /// <summary>
        /// A field with no entry displays as an empty string, never null.
        /// </summary>
        public string GetFieldValueForDisplay(Field field)
        {
            if (field.LexiconEntry != null)
            {
                return field.LexiconEntry.Label;
            }

            return string.Empty;
        }

        /// <summary>
        /// Null or empty text sets the entry to null rather than leaving an empty entry. Otherwise
        /// an existing entry is cleared and reused, so earlier values never survive. Keyword-schema
        /// fields get a keyword value, and other fields get a value under their category.
        /// </summary>
        public void SetFieldValue(Field field, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                field.LexiconEntry = null;
                return;
            }

            if (field.LexiconEntry == null)
            {
                field.LexiconEntry = new LexiconEntry();
            }
            else
            {
                field.LexiconEntry.Clear();
            }

            if (field.IsKeywordSchema)
            {
                field.LexiconEntry.AddKeywordValue(value);
            }
            else
            {
                field.LexiconEntry.AddValue(field.Category, new LexiconValue(value));
            }
        }



    }
}
