/*
 * Holds the state for editing a tagging template's properties. At construction it filters the
 * tagging panel's schemas down to the keyword, team and player schemas, filling four parallel
 * lists in which one index names the same schema in each, with display and description names taken
 * from resources. CurrentSchemaIndex maps the current SchemaRef to a position in that filtered
 * list, and SchemaNameForDisplay turns that position into a name. Derived classes get helpers to
 * add or remove fields on the panel's game sheet and to save the template.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;
using Renmevik.Application.EasyNote.Base.Resources;

namespace Renmevik.Application.EasyNote.Base
{
    public class PropertiesEditorViewModel : DisposableViewModelBase
    {
        #region fields
        protected IPresenterItemTaggingTemplate m_taggingTemplate;
        private SchemaRef m_schemaRef;
        /// <summary>
        /// Index-aligned with the three lists below; all four are filled only in
        /// BuildFilteredSchemaList and are not refreshed afterwards.
        /// </summary>
        private List<Schema> m_schemaList = new List<Schema>();
        private List<SchemaRef> m_schemaRefList = new List<SchemaRef>();
        private List<String> m_schemaDescriptionNames = new List<String>();
        private List<String> m_schemaNames = new List<String>();
        #endregion
        
        #region constructor
        /// <summary>
        /// The template must already expose its TaggingPanel, because the schema lists are built
        /// here.
        /// </summary>
        public PropertiesEditorViewModel(IPresenterItemTaggingTemplate taggingTemplate, SchemaRef schemaRef)
        {
            m_taggingTemplate = taggingTemplate;
            m_schemaRef = schemaRef;
            BuildFilteredSchemaList();
        }
        #endregion

        #region public properties
        public SchemaRef SchemaRef
        {
            get
            {
                return m_schemaRef;
            }
            set
            {
                // Only SchemaNameForDisplay is announced; it and CurrentSchemaIndex are both
                // derived from this value again on each read.
                if(m_schemaRef != value)
                {
                    m_schemaRef = value;
                    RaisePropertyChanged("SchemaNameForDisplay");
                }
            }
        }
        #endregion

        #region protected methods
        protected void SaveTaggingTemplate()
        {
            // Writes the template's properties to the store, using the tagging-template property
            // mask.
            m_taggingTemplate.UpdateDB(PresenterItemPropertyEnum.PresenterTaggingTemplatePropertyMask);   
        }

        protected void AddField(Field field)
        {
            // The Contains check keeps the same field from being added twice.
            if (!m_taggingTemplate.TaggingPanel.GameSheet.Fields.Contains(field))
            {
                m_taggingTemplate.TaggingPanel.GameSheet.AddField(field);
            }
        }

        protected void RemoveField(Field field)
        {
            // A null field is ignored rather than passed to the game sheet.
            if (field != null)
            {
                m_taggingTemplate.TaggingPanel.GameSheet.RemoveField(field);
            }
        }

        #endregion

        #region public methods and properties

        public string SchemaNameForDisplay
        {
            get
            {
                int index = CurrentSchemaIndex;
                // An index of -1, which occurs when the current schema is not among the filtered
                // ones, gives an empty string instead of an out-of-range read.
                return index >= 0 ? this.SchemaNames[index] : string.Empty;
            }
        }
        public int CurrentSchemaIndex
        {
            get
            {
                // Resolved on every read, so it follows changes to m_schemaRef or to the panel's
                // schemas; IndexOf returns -1 when the result is not in the filtered list.
                Schema schema = m_taggingTemplate.TaggingPanel.GetSchema(m_schemaRef);

                return m_schemaList.IndexOf(schema);
            }
        }

        public IList<Schema> Schemas
        {
            get
            {
                // Returns the backing list itself rather than a read-only wrapper, so it stays
                // aligned with the other three lists only while callers leave it unchanged.
                return m_schemaList;
            }
        }

        public ReadOnlyCollection<SchemaRef> SchemaRefs
        {
            get
            {
                return m_schemaRefList.AsReadOnly();
            }
        }

        public ReadOnlyCollection<string> SchemaDescriptionNames
        {
            get
            {
                return m_schemaDescriptionNames.AsReadOnly();
            }
        }

        public ReadOnlyCollection<string> SchemaNames
        {
            get
            {
                return m_schemaNames.AsReadOnly();
            }
        }

        private void BuildFilteredSchemaList()
        {
            // Keeps the panel's schema order; schemas whose id matches none of the three known ids
            // are skipped, and two schemas sharing a matching id would both be added.
            foreach (Schema schema in m_taggingTemplate.TaggingPanel.Schemas)
            {
                if(schema.SchemaRef.Id == SchemaRef.KeywordSchema.Id)
                {
                    m_schemaList.Add(schema);
                    m_schemaRefList.Add(schema.SchemaRef);
                    m_schemaNames.Add(EasyNoteBaseStrings.SchemaName_KeywordSchema);
                    m_schemaDescriptionNames.Add(EasyNoteBaseStrings.SchemaDescriptionName_KeywordSchema);
                }
                else if (schema.SchemaRef.Id == SchemaRef.TeamSchema.Id)
                {
                    m_schemaList.Add(schema);
                    m_schemaRefList.Add(schema.SchemaRef);
                    m_schemaNames.Add(EasyNoteBaseStrings.SchemaName_TeamSchema);
                    m_schemaDescriptionNames.Add(EasyNoteBaseStrings.SchemaDescriptionName_TeamSchema);
                }
                else if (schema.SchemaRef.Id == SchemaRef.PlayerSchema.Id)
                {
                    m_schemaList.Add(schema);
                    m_schemaRefList.Add(schema.SchemaRef);
                    m_schemaNames.Add(EasyNoteBaseStrings.SchemaName_PlayerSchema);
                    m_schemaDescriptionNames.Add(EasyNoteBaseStrings.SchemaDescriptionName_PlayerSchema);
                }
            }
        }

        
        #endregion
    }
}
