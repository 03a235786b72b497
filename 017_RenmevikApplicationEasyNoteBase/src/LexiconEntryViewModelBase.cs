/*
 * Shared base for the lexicon view models. It holds the tagging template, an optional tagging
 * tool, the lexicon and its schema, and wires the delete-entry routed command. The constructor
 * resolves the schema through the template's tagging panel and then calls the virtual
 * InitCommandBindings, so overrides run before derived constructors. Helpers delete entries,
 * persist the template with a LexiconChanged update, copy a Field's value into a LexiconEntry and
 * find a column by the schema it references.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;
using Renmevik.Windows.Input;

namespace Renmevik.Application.EasyNote.Base
{
    public class LexiconEntryViewModelBase : DisposableViewModelBase, IMainViewModel
    {
        #region Protected Members
        protected IPresenterItemTaggingTemplate m_taggingTemplate;
        /// <summary>
        /// Null when the view model manages the lexicon rather than picking a value for a tool.
        /// </summary>
        protected ITaggingTool m_taggingTool;
        protected Lexicon m_lexicon;
        /// <summary>
        /// Resolved once in the constructor from the lexicon's schema reference and never
        /// reassigned.
        /// </summary>
        protected Schema m_schema;

        #endregion //Protected members

        #region Private Members
        private bool m_isActive;
        #endregion //Private Members

        #region Constructor

        /// <summary>
        /// lexicon must be non-null, and taggingTemplate must supply a TaggingPanel, since the
        /// schema is looked up here.
        /// </summary>
        public LexiconEntryViewModelBase(IPresenterItemTaggingTemplate taggingTemplate, ITaggingTool taggingTool, Lexicon lexicon)
        {
            m_taggingTemplate = taggingTemplate;
            m_taggingTool = taggingTool;
            m_lexicon = lexicon;
            m_schema = GetSchema(lexicon.SchemaRef);

            InitCommandBindings();
        }
        #endregion //Constructor

        #region Dispose Implementation
        protected override void DisposeDerived()
        {
            base.DisposeDerived();
        }
        #endregion

        #region InitCommands

        protected virtual void InitCommandBindings()
        {
            AddGlobalCommandBinding(
               this.DeleteLexiconEntryCommand,
               DeleteLexiconEntry_Execute,
              DeleteLexiconEntry_CanExecute);


            AddLocalCommandBinding(this.DeleteLexiconEntryCommand,
                DeleteLexiconEntry_Execute,
                DeleteLexiconEntry_CanExecute);
        }

        public RoutedCommand DeleteLexiconEntryCommand
        {
            get { return EasyNoteCommands.DeleteLexiconEntryModeCommand; }
        }


        private void DeleteLexiconEntry_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            DeleteLexiconEntry(e.Parameter as LexiconEntry);

            e.Handled = true;
        }


        /// <summary>
        /// Enabled only when the parameter is a LexiconEntry currently found in the lexicon's
        /// entries.
        /// </summary>
        private void DeleteLexiconEntry_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanDeleteLexiconEntry( e.Parameter as LexiconEntry );
        }

        #endregion


        public Schema GetSchema(SchemaRef schemaRef)
        {
            return m_taggingTemplate.TaggingPanel.GetSchema(schemaRef);
        }


        /// <summary>
        /// Unlike DeleteLexiconEntries, this method does not check that the entry belongs to the
        /// lexicon.
        /// </summary>
        public void DeleteLexiconEntry(LexiconEntry lexiconEntry)
        {
            if (lexiconEntry != null)
            {
                m_lexicon.RemoveLexiconEntry(lexiconEntry);
            }
        }

        public bool CanDeleteLexiconEntry(LexiconEntry lexiconEntry)
        {
            return lexiconEntry != null && m_lexicon.Entries.IndexOf(lexiconEntry) > -1;
        }

        /// <summary>
        /// Each entry is checked on its own, so entries that are null or absent from the lexicon
        /// are skipped without error.
        /// </summary>
        public void DeleteLexiconEntries(List<LexiconEntry> entries)
        {
            if( entries != null )
            {
                foreach( LexiconEntry lexiconEntry in entries )
                {
                    if (CanDeleteLexiconEntry(lexiconEntry))
                    {
                        m_lexicon.RemoveLexiconEntry(lexiconEntry);
                    }
                }
            }
        }

        /// <summary>
        /// Persists the template with a LexiconChanged update; a null template skips the save.
        /// </summary>
        protected void SaveTaggingTemplate()
        {
            if (m_taggingTemplate != null)
            {
                IPresenterItemPersist  persist = m_taggingTemplate as IPresenterItemPersist;
                persist.UpdateDB(PresenterItemPropertyEnum.LexiconChanged);
            }
        }

        /// <summary>
        /// A schema-typed column gets the field's entry itself as the value, and any other column
        /// gets only the entry's Label text. A field without an entry removes the value. Nothing
        /// happens without a target entry, a schema or a column named by the field's Category.
        /// </summary>
        protected static void UpdateLexiconEntry(LexiconEntry lexiconEntry, Field field, Schema schema)
        {
            if (lexiconEntry != null && schema != null)
            {
                var column = schema.ColFromName(field.Category);
                if (column != null)
                {
                    if (field.LexiconEntry != null)
                    {
                        if (column.ColumnType is SchemaColumnType)
                        {
                            lexiconEntry.AddValue(field.Category, new LexiconValue(field.LexiconEntry));
                        }
                        else
                        {
                            lexiconEntry.AddValue(field.Category, new LexiconValue(field.LexiconEntry.Label));
                        }
                    }
                    else
                    {
                        lexiconEntry.RemoveValue(field.Category);
                    }
                }
            }
        }

        public ITaggingTool TaggingTool
        {
            get { return m_taggingTool; }
        }

        /// <summary>
        /// Returns the first column whose type references a schema with the same Id, or null when
        /// no column does.
        /// </summary>
        public SchemaColumnDefinition FindColumn(SchemaRef schemaRef)
        {
            SchemaColumnDefinition column = null;
            foreach (SchemaColumnDefinition c in m_schema.Columns)
            {
                if (c.ColumnType is SchemaColumnType)
                {
                    SchemaColumnType sct = c.ColumnType as SchemaColumnType;
                    if (sct.SchemaRef.Id == schemaRef.Id)
                    {
                        column = c;
                        break;
                    }
                }
            }

            return column;
        }

        #region IActive Implementation

        /// <summary>
        /// Stores the flag that IsActive reports.
        /// </summary>
        public void Activate(bool isActive)
        {
            m_isActive = isActive;
        }

        /// <summary>
        /// Whether or not this ViewModelBase is part of the active context or not
        /// </summary>
        public bool IsActive
        {
            get
            {
                return m_isActive;
            }
        }

        #endregion IActive Implementation

      }
}
