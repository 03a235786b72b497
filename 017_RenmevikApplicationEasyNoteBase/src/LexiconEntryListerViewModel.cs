/*
 * Lists the entries of one lexicon so a value can be picked or the lexicon managed, and writes a
 * picked entry back to a tagging tool. When the tool is a TaggingButton, Entries filters the
 * lexicon through the button's constraints. The list is then sorted with LexiconEntryComparer, and
 * a head row is put first whenever a tool is present. The Assign command and method store a clone
 * of the chosen entry on the tool, or null for the head row. For non-button tools with a parent,
 * Assign also copies the value into the parent entry, then persists the template and raises
 * LexiconEntryAssigned. GetTaggingToolEntryIndex and Assign depend on m_noneValue, which only the
 * Entries getter sets, so Entries must be read before them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;

using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;
using Renmevik.Windows.Input;
using Renmevik.Library;
using Renmevik.Library.Base;


namespace Renmevik.Application.EasyNote.Base
{


    public class LexiconEntryListerViewModel : LexiconEntryViewModelBase
    {
        #region Private Members
        /// <summary>
        /// Keywords of the current document, read by the two document keyword constraints. When
        /// null, no constraint keyword is found and both of those constraints pass every entry.
        /// </summary>
        private Renmevik.Library.Base.KeywordList m_documentKeywords;
        /// <summary>
        /// When non-null and the tool is not a TaggingButton, Assign also writes the new value into
        /// m_lexiconEntry, using this tool's schema to find the column.
        /// </summary>
        private ITaggingTool m_parentTool;
        private LexiconEntry m_lexiconEntry;
        /// <summary>
        /// Head row built by each read of Entries. Assign compares against it by reference, so the
        /// entry passed in must come from the latest Entries read; outside the
        /// button-with-own-entry case, each read creates a new instance.
        /// </summary>
        private LexiconEntry m_noneValue;
        #endregion //Private Members

        #region Events
        public event EventHandler LexiconEntryAssigned;
        #endregion //Events

        #region Constructor

        /// <summary>
        /// The base constructor runs first: it resolves m_schema and calls InitCommandBindings
        /// before the three fields below are assigned.
        /// </summary>
        public LexiconEntryListerViewModel(IPresenterItemTaggingTemplate taggingTemplate,
            ITaggingTool parentTool,
            ITaggingTool taggingTool,
            Lexicon lexicon,
            LexiconEntry lexiconEntry,                    
            Renmevik.Library.Base.KeywordList documentKeywords
            )
            : base(taggingTemplate, taggingTool, lexicon)
        {
            m_documentKeywords = documentKeywords;
            m_parentTool = parentTool;
            m_lexiconEntry = lexiconEntry;
        }
        #endregion //Constructor

        #region Dispose Implementation
        protected override void DisposeDerived()
        {
            base.DisposeDerived();
        }
        #endregion

        #region InitCommands

        /// <summary>
        /// Called from the base constructor before this class's constructor body has run, so it
        /// must not read m_documentKeywords, m_parentTool or m_lexiconEntry. The same handlers
        /// serve both the global and the local binding.
        /// </summary>
        protected override void InitCommandBindings()
        {
            base.InitCommandBindings();

            AddGlobalCommandBinding(
               this.AssignLexiconEntryCommand,
               AssignLexiconEntry_Execute,
              AssignLexiconEntry_CanExecute);

  
            AddLocalCommandBinding(this.AssignLexiconEntryCommand,
                AssignLexiconEntry_Execute,
                AssignLexiconEntry_CanExecute);
        }
        #endregion



        /// <summary>
        /// Linear search by IsEqualTo rather than by reference, and the first match wins. A null
        /// list or no match gives -1. Example: for entries [head, A, B] and a value equal to B, the
        /// index is 2.
        /// </summary>
        private int GetEntryIndex(List<LexiconEntry> entries, LexiconEntry lexiconEntry)
        {
            int index = -1;

            if( entries != null )
            {
                int i = 0;
                foreach( LexiconEntry entry in entries )
                {
                    if (entry.IsEqualTo(lexiconEntry))
                    {
                        index = i ; 
                        break;
                    }
                    i++;
                }
            }

            return index; 
        }

        /// <summary>
        /// A TaggingButton is looked up by its DynamicLexiconEntry, the value Assign sets; other
        /// tools are looked up by their LexiconEntry.
        /// </summary>
        public int GetTaggingToolEntryIndex(List<LexiconEntry> entries)
        {
            int index = -1;

            if (m_taggingTool != null)
            {
                LexiconEntry lexiconEntry = null; 
                if (m_taggingTool is TaggingButton)
                {
                    TaggingButton tb = m_taggingTool as TaggingButton;
                    lexiconEntry = tb.DynamicLexiconEntry; 
                }
                else
                {
                    lexiconEntry = m_taggingTool.LexiconEntry;
                }
                       
                // return index of lexiconEntry inside the entries
                if (lexiconEntry != null)
                {
                    index = GetEntryIndex( entries, lexiconEntry );; 
                }
                else if (m_noneValue != null)
                {
                    // return 0 if m_taggingTool has no LexiconEntry
                    index = 0; 
                }
            
            }
            // The result is -1 when there is no tool, when the tool's entry is not in the list, or
            // when the tool has no entry and Entries has not yet been read, so m_noneValue is
            // still null.
            return index;
        }


        /// <summary>
        /// The entry passes when the schema has no column of the constraint's name, or the panel
        /// has no schema for the column's referenced schema. It fails when the entry has no value
        /// in that column, the value is not a LexiconEntry, or the comparer finds it unequal to the
        /// constraint's entry.
        /// </summary>
        private bool MatchMatchingConstraint(LexiconEntry le, MatchingConstraint matchingConstraint, LexiconEntryComparer comparer)
        {
            // check against filter constraints
            var column = m_schema.ColFromName(matchingConstraint.ColumnName);
            if (column != null)
            {
                SchemaColumnType columnType = column.ColumnType as SchemaColumnType;
                var otherSchema = m_taggingTemplate.TaggingPanel.GetSchema(columnType.SchemaRef);
                if (otherSchema != null)
                {
                    LexiconValue value;
                    if (!le.Values.TryGetValue(matchingConstraint.ColumnName, out value))
                    {
                       return false;
                    }

                    if (value.Value is LexiconEntry)
                    {
                        // A result of 0 means the comparer treats the two entries as equal under
                        // the referenced schema.
                        int compareResult = comparer.Compare(value.Value as LexiconEntry, matchingConstraint.LexiconEntry, otherSchema);
                        if (compareResult != 0)
                        {
                            return false;
                        }

                    }
                    else
                    {
                        return false;
                    }

                }
            }

            return true;
        }

        /// <summary>
        /// The constraint keyword is the first document keyword whose First equals the constraint's
        /// category; if there is none, the entry passes. A missing value fails. A LexiconEntry
        /// value with a non-null keyword list passes only if some listed keyword equals the
        /// constraint keyword. Every other path passes.
        /// </summary>
        private bool MatchDocumentKeywordConstraint(LexiconEntry le, DocumentKeywordConstraint documentKeywordConstraint)
        {
            Keyword constraintKeyword = null;
            if (m_documentKeywords != null)
            {
                foreach (Keyword keyword in m_documentKeywords)
                {
                    if (keyword.First == documentKeywordConstraint.Category)
                    {
                        constraintKeyword = keyword;
                        break;
                    }
                }
            }

            //Find the column that matches that schema reference
            if (constraintKeyword != null)
            {
                var column = m_schema.ColFromName(documentKeywordConstraint.ColumnName);
                if (column != null)
                {
                    SchemaColumnType columnType = column.ColumnType as SchemaColumnType;

                    LexiconValue value;
                    if (!le.Values.TryGetValue(documentKeywordConstraint.ColumnName, out value))
                    {
                        return false;
                    }

                    if (value.Value is LexiconEntry)
                    {

                        IKeywordListList keywordList = TaggingViewModel.ToKeywordList(m_taggingTemplate.TaggingPanel, columnType.SchemaRef, value.Value as LexiconEntry, documentKeywordConstraint.Category);
                        if (keywordList != null)
                        {
                            foreach (Keyword kw in keywordList)
                            {
                                if (kw.Equals(constraintKeyword))
                                {
                                    return true;
                                }
                            }

                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// When the schema has no column for the constraint's schema reference, the entry passes.
        /// The categories are those of game sheet fields sharing that schema reference Id, and the
        /// constraint keywords are the document keywords in those categories. Example: two such
        /// fields, with a document keyword only in the first field's category, give one constraint
        /// keyword. The entry then passes if either category's keyword list for its value contains
        /// that keyword.
        /// </summary>
        private bool MatchDocumentKeywordSchemaRefConstraint(LexiconEntry le, DocumentKeywordSchemaRefConstraint documentKeywordSchemaRefConstraint)
        {
            //Find the column that matches that schema reference
            string columnName;
            if (!m_schema.TryGetColumnNameFromSchemaRef(documentKeywordSchemaRefConstraint.SchemaRef, out columnName))
            {
                return true;
            }

            var constraintKeywords = new List<Keyword>();
            var categories = new List<string>();
            foreach (Renmevik.Model.Tagging.Field field in m_taggingTemplate.TaggingPanel.GameSheet.Fields)
            {
                if (field.SchemaRef.Id == documentKeywordSchemaRefConstraint.SchemaRef.Id)
                {
                    categories.Add(field.Category);
                }
            }

            if (m_documentKeywords != null)
            {
                foreach (Keyword keyword in m_documentKeywords)
                {
                    // IndexOf above -1 is only a membership test. Several fields with the same
                    // category just add duplicate categories.
                    if (categories.IndexOf(keyword.First) > -1)
                    {
                        constraintKeywords.Add(keyword);
                    }
                }
            }


            //Find the column that matches that schema reference
            if (constraintKeywords.Count > 0)
            {
                var column = m_schema.ColFromName(columnName);
                if (column != null)
                {
                    SchemaColumnType columnType = column.ColumnType as SchemaColumnType;

                    LexiconValue value;
                    if (!le.Values.TryGetValue(columnName, out value))
                    {
                        return false;
                    }

                    if (value.Value is LexiconEntry)
                    {
                        foreach (string category in categories)
                        {
                            IKeywordListList keywordList = TaggingViewModel.ToKeywordList(m_taggingTemplate.TaggingPanel, columnType.SchemaRef, value.Value as LexiconEntry, category);
                            if (keywordList != null)
                            {
                                foreach (Keyword kw in keywordList)
                                {
                                    foreach (Keyword constraintKeyword in constraintKeywords)
                                    {
                                        if (kw.Equals(constraintKeyword))
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }

                        // The value is an entry, but no keyword from any category matched a
                        // constraint keyword, so the entry is rejected.
                        return false;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Rebuilt on every read: a new comparer and list, every constraint rerun and a fresh sort.
        /// The read also replaces m_noneValue, so callers need to keep the returned list rather
        /// than read the property again per item.
        /// </summary>
        public List<LexiconEntry> Entries
        {
            get
            {
                //sort entries


                var comparer = new LexiconEntryComparer(m_taggingTemplate.TaggingPanel, m_schema);

                List<LexiconEntry> entries = new List<LexiconEntry>();

                foreach (LexiconEntry le in m_lexicon.Entries)
                {

                    //check against filter constraints

                    if (m_taggingTool != null && m_taggingTool is TaggingButton)
                    {
                        TaggingButton taggingButton = m_taggingTool as TaggingButton;
                        // Constraints are combined with AND: the loop stops at the first failure.
                        // A constraint of any other type leaves the previous result unchanged, and
                        // null Constraints lets every entry through.
                        bool matchesAllConstraints = true;
                        if (taggingButton.Constraints != null)
                        {
                            foreach (IConstraint constraint in taggingButton.Constraints)
                            {
                                if (constraint is MatchingConstraint)
                                {
                                    MatchingConstraint mc = constraint as MatchingConstraint;
                                    matchesAllConstraints = MatchMatchingConstraint(le, mc, comparer);
                                }
                                else if (constraint is DocumentKeywordConstraint)
                                {
                                    DocumentKeywordConstraint dc = constraint as DocumentKeywordConstraint;
                                    matchesAllConstraints = MatchDocumentKeywordConstraint(le, dc);
                                }
                                else if (constraint is DocumentKeywordSchemaRefConstraint)
                                {
                                    DocumentKeywordSchemaRefConstraint dc = constraint as DocumentKeywordSchemaRefConstraint;
                                    matchesAllConstraints = MatchDocumentKeywordSchemaRefConstraint(le, dc);
                                }
                                if (!matchesAllConstraints)
                                {
                                    break;
                                }
                            }
                        }

                        if (matchesAllConstraints)
                        {
                            entries.Add(le);
                        }
                    }
                    else
                    {
                        // With no tool, or with a tool other than a TaggingButton, no filtering is
                        // applied.
                        entries.Add(le);
                    }

                }
                

                // The sort runs before the head row is inserted, so that row always stays at index
                // 0.
                entries.Sort(comparer);

                if (!IsManagingLexicon)
                {
                    // A button that carries its own static LexiconEntry uses that entry as the
                    // head row instead of a placeholder.
                    if (m_taggingTool is TaggingButton && m_taggingTool.LexiconEntry != null)
                    {
                        m_noneValue = m_taggingTool.LexiconEntry;
                    }
                    else
                    {
                        m_noneValue = new LexiconEntry();
                        // The placeholder's only value is the raw LexiconEntryNone text as a
                        // keyword, whereas LabelForEmptyValue formats that same resource with the
                        // schema name.
                        m_noneValue.AddKeywordValue(EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconEntryNone);
                    }

                    entries.Insert(0, m_noneValue);
                }
               
                return entries;

            }
        }
        /// <summary>
        /// Null until Entries has been read with a tagging tool present.
        /// </summary>
        public LexiconEntry NoneValue
        {
            get { return m_noneValue; }
        }

        public IPresenterItemTaggingTemplate TaggingTemplate
        {
            get
            {
                return m_taggingTemplate;
            }
        }

        /// <summary>
        /// With no tool, Entries neither filters nor adds a head row, LabelForDisplay shows the
        /// manage text, and Assign does nothing.
        /// </summary>
        public bool IsManagingLexicon
        {
            get
            {
                return m_taggingTool == null;
            }
        }

        public Lexicon Lexicon
        {
            get
            {
                return m_lexicon;
            }
        }

        /// <summary>
        /// Adding and editing are both allowed exactly when the lexicon is not read-only.
        /// </summary>
        public bool CanAddLexiconEntry
        {
            get
            {
                return  !m_lexicon.IsReadOnly;
            }
        }

        public bool CanEditLexiconEntry
        {
            get
            {
                return !m_lexicon.IsReadOnly;
            }
        }

        /// <summary>
        /// Fills the LexiconEntryAdd format with a category word for the player and team schemas,
        /// and with the schema name otherwise.
        /// </summary>
        public string AddButtonLabelForDisplay
        {
            get
            {
                // the schema ref is not accessible from somewhere, therefore we're doing a hardcoded comparison
                if (m_schema.SchemaRef.Id == SchemaRef.PlayerSchema.Id)
                {
                    return string.Format(EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconEntryAdd, EasyNote.Base.Resources.EasyNoteBaseStrings.TaggingPanelModel_PlayerCategory); 
                }
                else if (m_schema.SchemaRef.Id == SchemaRef.TeamSchema.Id)
                {
                    return string.Format(EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconEntryAdd, EasyNote.Base.Resources.EasyNoteBaseStrings.TaggingPanelModel_TeamCategory);
                }
                else
                {
                    return string.Format(EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconEntryAdd, m_schema.Name);
                }
            }
        }

        public string LabelForEmptyValue
        {
            get
            {
                return string.Format(EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconEntryNone, m_schema.Name);
            }
        }

        /// <summary>
        /// Without a tool the label names the schema. With one, it names the tool via GetLabel.
        /// </summary>
        public string LabelForDisplay
        {
            get
            {
                if (IsManagingLexicon)
                {
                    return string.Format(EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconManage, m_schema.Name);
                }

                return string.Format(EasyNote.Base.Resources.EasyNoteBaseStrings.LexiconPickValue, GetLabel());
            }
        }

        /// <summary>
        /// A Field with an empty label falls back to its category. Other tool types give null,
        /// which string.Format in LabelForDisplay renders as empty text.
        /// </summary>
        private string GetLabel()
        {
            if (m_taggingTool is TaggingButton)
            {
                TaggingButton tb = m_taggingTool as TaggingButton;
                return tb.Label;
            }
            else if (m_taggingTool is Field)
            {
                Field field = m_taggingTool as Field;

                if (!String.IsNullOrEmpty(field.Label))
                {
                    return field.Label;
                }

                return field.Category;

            }

            return null;
        }

        public LexiconEntry CreateNewLexiconEntry()
        {
            return Renmevik.Application.EasyNote.Base.Implementations.LexiconEntryFactory.CreateNewLexiconEntry(m_schema);
        }

        public ITaggingTool CreateNewTool()
        {
            return CreateToolForEditing( null );
        }


        /// <summary>
        /// Builds a Field bound to this lexicon, with the schema name as its category.
        /// CreateNewTool passes null, giving a field with no value.
        /// </summary>
        public ITaggingTool CreateToolForEditing(LexiconEntry lexiconEntry)
        {
            return new Field
            {
                Category = m_schema.Name,
                SchemaRef = m_lexicon.SchemaRef,
                LexiconEntry = lexiconEntry
            };
        }

        #region Commands
        public RoutedCommand AssignLexiconEntryCommand
        {
            get { return EasyNoteCommands.AssignLexiconEntryModeCommand; }
        }

        /// <summary>
        /// A parameter that is not a LexiconEntry becomes null, so Assign ignores it, yet the
        /// command is still marked handled.
        /// </summary>
        private void AssignLexiconEntry_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            Assign(e.Parameter as LexiconEntry);

            e.Handled = true;
        }

        /// <summary>
        /// Always executable; invalid input is filtered out inside Assign.
        /// </summary>
        private void AssignLexiconEntry_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }
        #endregion


        /// <summary>
        /// A null entry or a null tool changes nothing: nothing is saved and no event is raised.
        /// The head row is detected by reference, and picking it clears the tool's value.
        /// </summary>
        public void Assign(LexiconEntry entry)
        {

            if (entry != null && m_taggingTool != null)
            {
                if (m_taggingTool is TaggingButton)
                {
                    TaggingButton tb = m_taggingTool as TaggingButton;
                    if (this.NoneValue == entry)
                    {
                        tb.DynamicLexiconEntry = null;
                    }
                    else
                    {
                        tb.DynamicLexiconEntry = entry.Clone();
                    }
                }
                else
                {
                    if (this.NoneValue == entry)
                    {
                        m_taggingTool.LexiconEntry = null;
                    }
                    else
                    {
                        m_taggingTool.LexiconEntry = entry.Clone();
                    }
                    
                    // UpdateLexiconEntry finds the column by the field's Category in the parent
                    // schema, then stores the entry, stores its label, or removes the value.
                    if (m_parentTool != null)
                    {
                        var parentSchema = GetSchema(m_parentTool.SchemaRef);
                        UpdateLexiconEntry(m_lexiconEntry, m_taggingTool as Field, parentSchema);
                    }
                }

                // The template is saved after the tool has changed, and listeners are told only
                // after the save.
                SaveTaggingTemplate();

                if (this.LexiconEntryAssigned != null)
                {
                    LexiconEntryAssigned(this, new EventArgs());
                }


            }
        }


    }
}
