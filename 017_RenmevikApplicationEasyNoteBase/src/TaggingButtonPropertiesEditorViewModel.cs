using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

using Renmevik.ViewModel;
using Renmevik.Model.Tagging;
using Renmevik.Model.Presenter;
using Renmevik.LibraryCore;
using Renmevik.Common;

using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Base.Converters;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// This class is basically the middle man between the tagging template model
    /// and the UI front-end.
    /// 
    /// The properties are models from the UI-front-perspective.
    /// These can then be use to update the tagging button and perform some additional work
    /// before commiting the changes to the tagging template
    /// </summary>
    public class TaggingButtonPropertiesEditorViewModel : TaggingToolPropertiesEditorViewModelBase
    {
        #region Members

        private TaggingButton m_taggingButton = null;
        private IPresenterItemTaggingTemplate m_taggingTemplate = null;
        private SyntaxValidator m_keywordValidator = new SyntaxValidator();
        private SyntaxValidator m_labelValidator = new SyntaxValidator();
        private int m_panelIndex = 0;
        private List<IConstraint> m_constraints = new List<IConstraint>();
        private List<string> m_keywordPickList = new List<string>();
        private IConstraint m_keywordPickListConstraint = null;

        // Actual values
        private static List<long> m_durationInTickValues = new List<long>();
        private static List<long> m_prerollInTickValues = new List<long>();

        // Names for UI
        private static List<string> m_durationInTickNames = new List<string>();
        private static List<string> m_prerollInTickNames = new List<string>();

        // Keep automatic properties into fields to have the ability to apply some rules when they are set
        private long   m_DurationInTicks = 0;
        private long   m_PrerollInTicks = 0;
        private bool   m_IsApplyColorToEvent = false;
        private ColorTag m_ColorTag;

        #endregion

        #region Construction

        static TaggingButtonPropertiesEditorViewModel()
        {
            InitializeValues();
            InitializeButtonSizes();
        }

        /// <summary>
        /// Initializzes a new instance of the TaggingButtonPropertiesEditorViewModel class
        /// </summary>
        public TaggingButtonPropertiesEditorViewModel(IPresenterItemTaggingTemplate taggingTemplate, TaggingButton taggingButton, int panelIndex)
        {
            m_panelIndex = panelIndex;
            m_taggingButton = taggingButton;
            m_taggingTemplate = taggingTemplate;


            // Initialize keyword validator with required rule
            m_keywordValidator.AddRule(new SyntaxRule("^(?!\\s*$).+", EasyNoteBaseStrings.ValidationError_KeywordEmpty ));
            this.Keyword = (m_taggingButton.LexiconEntry == null) ? null : m_taggingButton.LexiconEntry.Label;

            ColorTag colorTagTemp = ColorTag.grey;
            // The initializer value is discarded when TryParse fails, since TryParse then sets it
            // to default(ColorTag); an unparsable stored colour just leaves ColorTag at its field
            // default.
            if (Enum.TryParse<ColorTag>(m_taggingButton.ColorTag, out colorTagTemp))
            {
                this.ColorTag = colorTagTemp;
            }

            this.Label = m_taggingButton.Label;
            this.IsApplyColorToEvent = m_taggingButton.IsApplyColorToEvent;
            this.DurationInTicks = m_taggingButton.DurationInTicks;
            this.PrerollInTicks = m_taggingButton.PrerollInTicks;

            if ( !m_taggingButton.IsKeywordSchema )
            {
                Schema schema = m_taggingTemplate.TaggingPanel.GetSchema(m_taggingButton.SchemaRef);
                KeywordPickListConstraint = null;

                if (schema != null) 
                {
                    m_keywordPickList.Add(string.Format(EasyNoteBaseStrings.TaggingButtonPropertiesKeywordAny, schema.Name));
                    // The null entry stands for the "any" choice; m_constraints and
                    // m_keywordPickList are filled in step, so index i of one always matches index
                    // i of the other.
                    m_constraints.Add(null);
                   
                    // Player schemas get an extra "any team playing" choice, placed second, right
                    // after the "any" entry.
                    if (schema.SchemaRef.Id == SchemaRef.PlayerSchema.Id)
                    {
                        m_keywordPickList.Add(string.Format(EasyNoteBaseStrings.TaggingButtonPropertiesKeywordAnyTeamPlaying, schema.Name));
                        DocumentKeywordSchemaRefConstraint schemaConstraint = new DocumentKeywordSchemaRefConstraint(SchemaRef.TeamSchema);
                        m_constraints.Add(schemaConstraint);
                    }

                    List<string> addedCategories = new List<string>();

                    // Only the first field of each category makes a pick-list entry; later fields
                    // with the same category are skipped, so the list holds no duplicate
                    // categories.
                    foreach (Field field in taggingTemplate.TaggingPanel.GameSheet.Fields)
                    {
                        string columnName = "";
                        if (schema.TryGetColumnNameFromSchemaRef(field.SchemaRef, out columnName) &&
                            addedCategories.IndexOf(field.Category) == -1)
                        {
                            DocumentKeywordConstraint constraint = new DocumentKeywordConstraint(columnName, field.Category);
                            m_constraints.Add(constraint);
                            string entry = string.Format(EasyNoteBaseStrings.TaggingButtonPropertiesKeywordConstraint, schema.Name, field.Category);
                            m_keywordPickList.Add(entry);
                            addedCategories.Add(field.Category);
                        }
                    }

                    // The first stored button constraint that matches a pick-list entry picks the
                    // selection. With no match the selection stays null, which is the "any" entry.
                    bool found = false;
                    foreach (IConstraint constraint in m_taggingButton.Constraints)
                    {
                        foreach (IConstraint constraintPickList in m_constraints)
                        {
                            // The null "any" entry only matches a null stored constraint, because
                            // CompareConstraint returns false when exactly one side is null.
                            found = CompareConstraint(constraintPickList, constraint);
                            if (found)
                            {
                                KeywordPickListConstraint = constraintPickList;
                                break;
                            }
                        }
                        if (found)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constraints match by value, not by reference: schema constraints by SchemaRef.Id,
        /// keyword constraints by column name and category. Different types, or one side null,
        /// never match.
        /// </summary>
        private bool CompareConstraint(IConstraint lhs, IConstraint rhs)
        {
            if (lhs == null && rhs == null)
                return true;

            if (lhs is DocumentKeywordSchemaRefConstraint && rhs is DocumentKeywordSchemaRefConstraint)
            {
                DocumentKeywordSchemaRefConstraint lhsConstraint = lhs as DocumentKeywordSchemaRefConstraint;
                DocumentKeywordSchemaRefConstraint rhsConstraint = rhs as DocumentKeywordSchemaRefConstraint;
                return lhsConstraint.SchemaRef.Id == rhsConstraint.SchemaRef.Id;
            }
            else if (lhs is DocumentKeywordConstraint && rhs is DocumentKeywordConstraint)
            {
                DocumentKeywordConstraint lhsConstraint = lhs as DocumentKeywordConstraint;
                DocumentKeywordConstraint rhsConstraint = rhs as DocumentKeywordConstraint;
                return lhsConstraint.ColumnName == rhsConstraint.ColumnName && lhsConstraint.Category == rhsConstraint.Category;
            }

            return false;
        }

        #endregion


        #region IDisposable Support

        /// <summary>
        /// Called by the base class to dispose objects of the derived class
        /// </summary>
        protected override void DisposeDerived()
        {
            // dispose the base class last
            base.DisposeDerived();
        }

        #endregion


        #region DeleteTaggingButtonCommand

        public RoutedCommand DeleteTaggingButtonCommand
        {
            get { return EasyNoteCommands.DeleteTaggingButtonCommand; }
        }

        /// <summary>
        /// The same binding goes in both the global and the local scope, so the delete command can
        /// run wherever the routed command is raised from.
        /// </summary>
        protected void InitCommandBindings()
        {
            AddGlobalCommandBinding(DeleteTaggingButtonCommand,
                DeleteTaggingButton_Execute,
                DeleteTaggingButton_CanExecute);

            AddLocalCommandBinding(DeleteTaggingButtonCommand,
                DeleteTaggingButton_Execute,
                DeleteTaggingButton_CanExecute);
        }

        private void DeleteTaggingButton_Execute(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            DeleteTaggingButton();
            e.Handled = true;
        }

        private void DeleteTaggingButton_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // Delete is always enabled; DeleteTaggingButton itself does nothing when the button
            // has no panel.
            e.CanExecute = true;
        }

        /// <summary>
        /// Delete the current tag from the panel
        /// </summary>
        public void DeleteTaggingButton()
        {
            ITaggingPanel taggingPanel = (m_taggingButton == null) ? null : m_taggingButton.Panel;
            if (taggingPanel != null)
            {
                taggingPanel.RemoveTool(m_panelIndex, m_taggingButton);
                // Once deleted, Commit does nothing, but the pass-through properties that read
                // m_taggingButton will throw.
                m_taggingButton = null;
            }
        }


        #endregion

        #region Advanced properties


        /// <summary>
        ///  Title of the button editor
        /// </summary>
        public String ButtonEditorTitleForDisplay
        {
            get { return string.Format(EasyNoteBaseStrings.ButtonEditorTitle, m_taggingButton.Category); }
        }

        /// <summary>
        /// Validator for the button label
        /// </summary>
        public SyntaxValidator LabelValidator
        {
            get { return m_labelValidator; }
        }


        /// <summary>
        /// The validator for the keyword
        /// </summary>
        public SyntaxValidator KeywordValidator
        {
            get { return m_keywordValidator; }
        }

        /// <summary>
        /// Indicates whether the UI controls for editing are valid (enabled)
        /// </summary>
        public bool CanCommit
        {
            get
            {
                // The label validator has no rules added here, so in practice only the keyword's
                // non-blank rule can block a commit.
                return m_keywordValidator.IsValid && m_labelValidator.IsValid;
            }
        }

        /// <summary>
        /// Will update the tagging button based on the properties selected in the UI
        /// </summary>
        public void Commit()
        {
            // update the button with properties
            if (m_taggingButton != null)
            {
                // An empty keyword removes the lexicon entry entirely. A whitespace-only keyword
                // is not empty, so it is still stored, even though the validator flags it.
                if (string.IsNullOrEmpty(this.Keyword))
                {
                    m_taggingButton.LexiconEntry = null;
                }
                else
                {
                    if (null == m_taggingButton.LexiconEntry)
                    {
                        m_taggingButton.LexiconEntry = new LexiconEntry();
                    }
                    else
                    {
                        // The existing entry is cleared and reused rather than replaced, so the
                        // keyword value ends up the only value it holds.
                        m_taggingButton.LexiconEntry.Clear();
                    }
                    m_taggingButton.LexiconEntry.AddKeywordValue(this.Keyword);               
                }

                // Keyword-schema buttons keep their constraints untouched; other buttons have
                // theirs replaced by the single chosen constraint, or left empty when "any" (null)
                // is chosen.
                if (!IsKeywordButton)
                {
                    m_taggingButton.ClearConstraints();
                    if (KeywordPickListConstraint != null)
                    {
                        m_taggingButton.AddConstraint(this.KeywordPickListConstraint);
                    }
                }


                m_taggingButton.Label = (m_labelValidator.Input == null) ? null : m_labelValidator.Input;
                m_taggingButton.ColorTag = this.ColorTag.ToString();
                m_taggingButton.DurationInTicks = this.DurationInTicks;
                m_taggingButton.PrerollInTicks = this.PrerollInTicks;
                m_taggingButton.IsApplyColorToEvent = this.IsApplyColorToEvent;
                // All button fields have to be assigned before this write, because it persists the
                // template content as a whole.
                m_taggingTemplate.UpdateDB(PresenterItemPropertyEnum.Content);
            }

        }

        /// <summary>
        /// Contains the data used to build the Keyword pick list
        /// </summary>
        public IConstraint KeywordPickListConstraint
        {
            get { return m_keywordPickListConstraint; }

            set
            {
                if (m_keywordPickListConstraint != value)
                {
                    m_keywordPickListConstraint = value;
                    RaisePropertyChanged("KeywordPickListConstraint");
                }
            }
        }

        /// <summary>
        /// Contains the list of available constraints
        /// </summary>
        public ReadOnlyCollection<IConstraint> Constraints
        {
            get { return m_constraints.AsReadOnly() ; }
        }

        /// <summary>
        /// Contains the list of available entries for the keyword picklist
        /// </summary>
        public ReadOnlyCollection<string> KeywordPickList
        {
            get { return m_keywordPickList.AsReadOnly() ; }
        }

        #endregion

        #region Button Duration

        private static void InitializeValues()
        {
            // Values are in seconds: 1 to 30 one by one, then coarser steps up to 180, which is
            // the same cap the setters apply.
            long[] durationsInSeconds = new long[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 45, 60, 90, 120, 180 };

            // Preroll 0
            TimeSpan t = -TimeSpan.FromSeconds(0);
            // Negating zero still gives zero. Preroll is the only list that starts with 0, and
            // duration is the only one that starts with -1.
            m_prerollInTickValues.Add(t.Ticks);
            m_prerollInTickNames.Add(SportTimeConverter.TimeToStringNatural(t));

            // Duration -1
            m_durationInTickValues.Add(-1);
            m_durationInTickNames.Add(EasyNoteBaseStrings.VariableDuration);

            // Duration and preroll share these values and names, so from here on the two lists run
            // in parallel, offset by their single leading entry.
            foreach (long seconds in durationsInSeconds)
            {
                TimeSpan time = TimeSpan.FromSeconds(seconds);
                string name = SportTimeConverter.TimeToStringNatural(time);
                m_durationInTickValues.Add(time.Ticks);
                m_prerollInTickValues.Add(time.Ticks);
                m_durationInTickNames.Add(name);
                m_prerollInTickNames.Add(name);
            }
        }

        /// <summary>
        /// These values are bound to the UI
        /// </summary>
        public ReadOnlyCollection<long> DurationInTickValues
        {
            get { return m_durationInTickValues.AsReadOnly(); }
        }

        /// <summary>
        /// These values are bound to the UI
        /// </summary>
        public ReadOnlyCollection<string> DurationInTickNames
        {
            get { return m_durationInTickNames.AsReadOnly(); }
        }

        /// <summary>
        /// These values are bound to the UI
        /// </summary>
        public ReadOnlyCollection<long> PrerollInTickValues
        {
            get { return m_prerollInTickValues.AsReadOnly(); }
        }

        /// <summary>
        /// These values are bound to the UI
        /// </summary>
        public ReadOnlyCollection<string> PrerollInTickNames
        {
            get { return m_prerollInTickNames.AsReadOnly(); }
        }

        /// <summary>
        /// Contains the current duration of the event
        /// 
        /// Duration = -1 means variable
        /// </summary>
        public long DurationInTicks
        {
            get
            {
                return m_DurationInTicks;
            }
            set
            {
                // -1 is kept as is to mean variable; any other value is clamped to 0..180 s, so -5
                // becomes 0 and 200 s becomes 180 s (1,800,000,000 ticks).
                if (m_DurationInTicks != value)
                {
                    // -1 = Variable
                    if (value == -1)
                    {
                        m_DurationInTicks = value;
                    }
                    else
                    {
                        m_DurationInTicks = System.Math.Min(TimeSpan.FromSeconds(180).Ticks, System.Math.Max(0, value));
                    }
                    // Only DurationForDisplay is notified; bindings on DurationInTicks itself get
                    // no change event.
                    RaisePropertyChanged("DurationForDisplay");
                }
            }
        }
        /// <summary>
        /// Contains the current preroll of the event
        /// </summary>
        public long PrerollInTicks
        {
            get
            {
                return m_PrerollInTicks;
            }
            set
            {
                if (m_PrerollInTicks != value)
                {
                    // Preroll is clamped to -180..180 s; unlike duration, negative values are
                    // allowed and -1 gets no special meaning.
                    m_PrerollInTicks = System.Math.Min(TimeSpan.FromSeconds(180).Ticks, System.Math.Max(TimeSpan.FromSeconds(-180).Ticks, value));
                    RaisePropertyChanged("PrerollForDisplay");
                }
            }
        }

        #endregion

        #region Apply Color to Event

        public bool IsApplyColorToEvent
        {
            get
            {
                return m_IsApplyColorToEvent;
            }
            set
            {
                m_IsApplyColorToEvent = value;
                RaisePropertyChanged("IsApplyColorToEvent");
            }
        }

        #endregion

        #region Keyword

        /// <summary>
        /// Contains the name of the tag as typed in
        /// </summary>
        public string Keyword
        {
            get
            {
                return m_keywordValidator.Input;
            }
            set
            {
                // CanCommit and LabelHintText both derive from the keyword, so both are notified
                // on every change.
                if (m_keywordValidator.Input != value)
                {
                    m_keywordValidator.Input = value;

                    // update Label HintText and CanCommit states when a user change Keyword
                    RaisePropertyChanged("CanCommit");
                    RaisePropertyChanged("LabelHintText");
                }
            }
        }
        /// <summary>
        /// Contains the button label that will be used in the panel
        /// When Label is empty or null, the default behaviors is to use
        /// the Keyword as the label
        /// </summary>
        public string Label
        {
            get
            {
                return m_labelValidator.Input;
            }
            set
            {
                // update CanCommit state when a user changes the Label
                RaisePropertyChanged("CanCommit");

                m_labelValidator.Input = value;
            }
        }

        /// <summary>
        /// Returns the HintText used for the Label when not active
        /// </summary>
        public string LabelHintText
        {
            get
            {
                return Keyword;
            }
        }
        #endregion

        #region ColorTag
        /// <summary>
        /// Contains the color that will be applied to the button
        /// </summary>
        public ColorTag ColorTag
        {
            get
            {
                return m_ColorTag;
            }
            set
            {
                if (m_ColorTag != value)
                {
                    m_ColorTag = value;
                    RaisePropertyChanged("ColorTag");
                }
            }
        }

        #endregion

        #region Custom Pass-Thrus

        /// <summary>
        /// Indicates if the button is a keyword button
        /// </summary>
        public bool IsKeywordButton
        {
            get
            {
                return m_taggingButton.IsKeywordSchema;
            }
        }

        /// <summary>
        /// Returns the schema ref used by this button
        /// </summary>
        public SchemaRef SchemaRef
        {
            get
            {
                return m_taggingButton.SchemaRef;
            }
        }

        /// <summary>
        /// Returns the behavior of the button
        /// </summary>
        public ButtonTemplateBehavior Behavior
        {
            get
            {
                return m_taggingButton.Behavior;
            }
        }

        #endregion

        #region DurationForDisplay bound to the UI

        /// <summary>
        /// Return a displayable string for the duration
        /// Important: This is used as the top text in the textblock on the settings dialog
        /// </summary>
        public string DurationForDisplay
        {
            get
            {
                // The -1 sentinel has to be tested before formatting, or it would show as a tiny
                // negative number of seconds.
                if (m_DurationInTicks == -1)
                {
                    return EasyNoteBaseStrings.VariableDuration;
                }

                return string.Format(EasyNoteBaseStrings.SmallTimeFormat, TimeSpan.FromTicks(m_DurationInTicks).TotalSeconds);
            }
        }
        #endregion

        #region PrerollForDisplay bound to the UI

        /// <summary>
        /// Return a displayable string for the preroll
        /// Important: This is used as the top text in the textblock on the settings dialog
        /// </summary>
        public string PrerollForDisplay
        {
            get { return string.Format(EasyNoteBaseStrings.SmallTimeFormat, TimeSpan.FromTicks(m_PrerollInTicks).TotalSeconds); }
        }

        #endregion

        #region Button Size

        private static List<string> m_buttonSizeNames = new List<string>();
        private static void InitializeButtonSizes()
        {
            // Available sizes
            int[] buttonSizesVS = new int[] {  2, 2,    
                                                        3, 2, 
                                                        2, 3, 
                                                        3, 3, 
                                                        4, 2, 
                                                        2, 4, 
                                                        4, 4, 
                                                        6, 4, 
                                                        4, 6, 
                                                        6, 6, 
                                                        8, 4,    
                                                        4, 8, 
                                                        8, 8  };

            // The array holds width,height pairs, so pair i sits at indices 2i and 2i+1; for
            // example, i=1 gives "3x2".
            for (int i = 0; i < (buttonSizesVS.Length / 2); i++)
            {
                m_buttonSizeNames.Add(string.Format("{0}x{1}", buttonSizesVS[i * 2], buttonSizesVS[i * 2 + 1]));
            }
        }

        /// <summary>
        /// These values are bound to the UI
        /// </summary>
        public ReadOnlyCollection<string> ButtonSizeNames
        {
            get { return m_buttonSizeNames.AsReadOnly(); }
        }

        /// <summary>
        /// Indicates the button size
        /// </summary>
        public string ButtonSizeForDisplay
        {
            get
            {
                return string.Format("{0}x{1}", m_taggingButton.Width, m_taggingButton.Height);
            }
        }

        #endregion
    }
}
