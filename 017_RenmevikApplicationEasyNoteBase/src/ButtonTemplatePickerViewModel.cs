/*
 * View models and validators for choosing button templates and editing their properties on a
 * tagging panel. ButtonTemplatePickerViewModel turns a routed command carrying an IButtonTemplate
 * into a new numbered button on one panel, then saves the tagging template.
 * ButtonTemplatePropertiesEditorViewModel keeps the edited category as the Input of a
 * MultiSyntaxValidator. That validator passes the text to a duplicate check and a non-empty check,
 * and CanCommit reports whether both pass. Commit copies category, schema and behavior onto
 * matching buttons in every panel, then updates the template itself and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

using Renmevik.ViewModel;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.Common;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// Adds buttons built from a chosen template to the one panel fixed at construction, reading
    /// and saving through the shared tagging template.
    /// </summary>
    public class ButtonTemplatePickerViewModel
        : DisposableViewModelBase
        , IMainViewModel
    {
        /// <summary>
        /// The panel index is not checked here; it goes straight to GetPanel and AddTool whenever a
        /// button is added.
        /// </summary>
        public ButtonTemplatePickerViewModel(Renmevik.Model.Presenter.IPresenterItemTaggingTemplate taggingTemplate, int panelIndex)
        {
            m_panelIndex = panelIndex;
            m_taggingTemplate = taggingTemplate;
            InitCommandBindings();
        }

        protected override void DisposeDerived()
        {
            base.DisposeDerived();
        }

        public Renmevik.Model.Presenter.IPresenterItemTaggingTemplate TaggingTemplate
        {
            get { return m_taggingTemplate; }
        }

        public IList<IButtonTemplate> ButtonTemplates
        {
            get
            {
                // Returns null instead of throwing when either the template or its panel is
                // missing.
                if (m_taggingTemplate == null || m_taggingTemplate.TaggingPanel == null)
                    return null;
                return m_taggingTemplate.TaggingPanel.ButtonTemplates;
            }
        }

        /// <summary>
        /// Builds a label from the template's category and a running number, wraps it in a lexicon
        /// entry and lets the template create the button, which is then appended to the panel and
        /// saved.
        /// </summary>
        public void AddTaggingButton(Renmevik.Model.Tagging.IButtonTemplate buttonTemplate)
        {
            // Counts buttons on this panel with the same schema id and category, then adds one:
            // with two "Goal" buttons of that schema present, count is 3 and the label becomes
            // "Goal 3".
            int count = m_taggingTemplate.TaggingPanel
                            .GetPanel(m_panelIndex)
                            .Where(x => x.SchemaRef.Id == buttonTemplate.SchemaRef.Id
                                && ((TaggingButton)x).Category == buttonTemplate.Category)
                            .Count() + 1;
            string value = string.Format("{0} {1}", buttonTemplate.Category, count);

            LexiconValue newValue = new LexiconValue(value);
            LexiconEntry newEntry = new LexiconEntry();

            // The label is stored under the "Value" key of a fresh entry, so each new button gets
            // its own entry rather than a shared one.
            newEntry.AddValue("Value", newValue);
            TaggingButton newButton = buttonTemplate.CreateButton(newEntry);

            m_taggingTemplate.TaggingPanel.AddTool(m_panelIndex, newButton);
            // Saving follows AddTool so the written template already contains the new button.
            m_taggingTemplate.UpdateDB(Renmevik.Model.Presenter.PresenterItemPropertyEnum.TaggingTemplate);
        }

        public void Activate(bool isActive)
        {
            // Only records the flag; IsActive reads it back.
            m_isActive = isActive;
        }

        public bool IsActive
        {
            get { return m_isActive; }
        }

        #region Command bindings

        protected void InitCommandBindings()
        {
            // The same command and handlers are registered through both the global and the local
            // binding helpers.
            AddGlobalCommandBinding(this.AddTaggingButtonCommand, AddTaggingButton_Execute, AddTaggingButton_CanExecute);
            AddLocalCommandBinding(this.AddTaggingButtonCommand, AddTaggingButton_Execute, AddTaggingButton_CanExecute);
        }

        public RoutedCommand AddTaggingButtonCommand
        {
            get { return EasyNoteCommands.AddTaggingButtonCommand; }
        }

        private void AddTaggingButton_Execute(object sender, ExecutedRoutedEventArgs e)
        {
            // CanExecute admits only IButtonTemplate parameters, so when the command runs through
            // these bindings the cast yields a template, not null. Marking the event handled stops
            // further routing.
            this.AddTaggingButton(e.Parameter as Renmevik.Model.Tagging.IButtonTemplate);
            e.Handled = true;
        }

        private void AddTaggingButton_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (e.Parameter is Renmevik.Model.Tagging.IButtonTemplate);
        }

        #endregion
        private Renmevik.Model.Presenter.IPresenterItemTaggingTemplate m_taggingTemplate;
        private int m_panelIndex;
        private bool m_isActive;
    }

    /// <summary>
    /// Valid unless another template in the list already uses the trimmed input as its category.
    /// The template being edited is skipped by reference, so keeping its own name passes; a
    /// template not yet in the list is compared against all of them.
    /// </summary>
    internal class NonDuplicatedSyntaxValidator : BindableObject, ISyntaxValidator
    {
        public NonDuplicatedSyntaxValidator(IList<IButtonTemplate> buttonTemplates, IButtonTemplate buttonTemplate)
        {
            m_buttonTemplates = buttonTemplates;
            m_buttonTemplate = buttonTemplate;
            // The duplicated-category message is added once and returned by Violations whether or
            // not the input is valid; MultiSyntaxValidator reads it only after IsValid has
            // returned false.
            m_violations.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ValidationError_DuplicatedCategory);
        }

        public string Input
        {
            get;
            set;
        }

        public bool IsValid
        {
            get
            {
                bool result = true;
                // An empty list leaves result true, and the loop stops at the first clash; a null
                // Input also matches another template whose Category is null.
                foreach (IButtonTemplate template in m_buttonTemplates)
                {
                    if (template != m_buttonTemplate)
                    {
                        // The comparison is exact and case-sensitive; Input is trimmed as Commit
                        // does, so "Goal " matches "Goal".
                        result = template.Category != (this.Input != null ? this.Input.Trim() : null);
                        if (!result)
                            break;
                    }
                }
                return result;
            }
        }

        public string[] Violations
        {
            get
            {
                return m_violations.ToArray<string>();
            }
        }

        IList<IButtonTemplate> m_buttonTemplates;
        IButtonTemplate m_buttonTemplate;

        List<string> m_violations = new List<string>();
    }

    /// <summary>
    /// Composite validator: Input is passed to every child, and IsValid stops at the first child
    /// that fails, so only that child's messages are reported. The order of Add calls decides which
    /// message wins.
    /// </summary>
    internal class MultiSyntaxValidator : BindableObject, ISyntaxValidator
    {
        public void Add(ISyntaxValidator validator)
        {
            m_validators.Add(validator);
        }

        public string Input
        {
            get { return m_input; }
            // Children added after this setter runs do not receive the current value, so all
            // validators must be added before Input is first set.
            set
            {
                m_input = value;

                foreach (ISyntaxValidator validator in m_validators)
                {
                    validator.Input = value;
                }
            }
        }

        public bool IsValid
        {
            get
            {
                // Cleared on every call so Violations reflects only the latest check; reading
                // Violations before IsValid returns the messages of the previous check.
                m_violations.Clear(); 
                foreach (ISyntaxValidator validator in m_validators)
                {
                    if (!validator.IsValid)
                    {
                        m_violations.AddRange(validator.Violations);
                        return false;
                    }
                }
                // With no children, or all passing, the result is true and the violation list
                // stays empty.
                return true;
            }
        }

        public string[] Violations
        {
            get
            {
                return m_violations.ToArray<string>();
            }
        }

        List<ISyntaxValidator> m_validators = new List<ISyntaxValidator>();
        List<string> m_violations = new List<string>();
        string m_input;
    }

    /// <summary>
    /// Provides a view-model for a dialog that allows the user to edit the properties
    /// of a button template, including the schema, category, and behavior.  
    /// </summary>
    public class ButtonTemplatePropertiesEditorViewModel : PropertiesEditorViewModel, IMainViewModel
    {
        #region Fields

        /// <summary>
        /// Holds the edited category text as its Input; Category reads and writes through it, so
        /// there is no separate category field.
        /// </summary>
        MultiSyntaxValidator m_categoryValidator = new MultiSyntaxValidator();
        bool m_isNew = false;
        IButtonTemplate m_buttonTemplate;
        ColorTag m_ColorTag;
        Renmevik.Model.Tagging.ButtonTemplateBehavior m_behavior;

        /// <summary>
        /// Static parallel lists filled once by the static constructor: entry i of the names and
        /// hints describes entry i of the behaviors.
        /// </summary>
        static List<Renmevik.Model.Tagging.ButtonTemplateBehavior> m_allBehaviors 
            = new List<Renmevik.Model.Tagging.ButtonTemplateBehavior>();
        static List<string> m_allBehaviorNames = new List<string>();
        static List<string> m_allBehaviorHints = new List<string>();

        /// <summary>
        /// Per-instance parallel lists, filled from the edited template's current behavior;
        /// BehaviorDisplayName relies on indexes lining up across them.
        /// </summary>
        List<Renmevik.Model.Tagging.ButtonTemplateBehavior> m_behaviors 
            = new List<Renmevik.Model.Tagging.ButtonTemplateBehavior>();
        List<string> m_behaviorNames = new List<string>();
        List<string> m_behaviorHints = new List<string>();

        #endregion

        #region Initialization

        static ButtonTemplatePropertiesEditorViewModel()
        {
            InitializeBehaviors();
        }

        /// <summary>
        /// The base receives the tagging template and the edited template's schema reference;
        /// m_taggingTemplate used below belongs to the base class.
        /// </summary>
        public ButtonTemplatePropertiesEditorViewModel(ButtonGroupEditorParams parameters)
            : base(parameters.TaggingTemplate, parameters.ButtonTemplate.SchemaRef)
        {
            m_buttonTemplate = parameters.ButtonTemplate;
            m_isNew = parameters.IsNew;

            NonDuplicatedSyntaxValidator nonDuplicateSyntaxValidator 
                = new NonDuplicatedSyntaxValidator(m_taggingTemplate.TaggingPanel.ButtonTemplates, m_buttonTemplate);

            SyntaxValidator nonEmptySyntaxValidator = new SyntaxValidator();
            nonEmptySyntaxValidator.AddRule(new SyntaxRule("^(?!\\s*$).+",
                    Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ValidationError_CategoryEmpty
                    ));

            // The duplicate check is added first, so input that fails both checks reports only the
            // duplicate message.
            m_categoryValidator.Add(nonDuplicateSyntaxValidator);
            m_categoryValidator.Add(nonEmptySyntaxValidator);

            this.InitializeBehaviors(m_buttonTemplate.Behavior);
            
            // Category is assigned only after both validators are added, because the composite
            // passes Input only to children it already holds.
            Category = m_buttonTemplate.Category;
            Behavior = m_buttonTemplate.Behavior;
            ColorTag x;
            // If the stored colour text does not parse as a ColorTag, the property keeps its
            // default value.
            if (Enum.TryParse(m_buttonTemplate.ColorTag, out x))
                ColorTag = x;
        } 
        #endregion

        #region NamedValue validator

        // Provides the syntax validator for the category.  
        public ISyntaxValidator CategoryValidator
        {
            get
            {
                return m_categoryValidator;
            }
        }

        

        public void DeleteButtonGroup()
        {
            // Setting the field to null also turns later Commit calls into no-ops;
            // SaveTaggingTemplate writes the removal.
            if (m_buttonTemplate != null)
            {
                m_taggingTemplate.TaggingPanel.RemoveButtonTemplate(m_buttonTemplate);
                m_buttonTemplate = null;
                this.SaveTaggingTemplate();
            }
        }

        public bool IsNew
        {
            get { return m_isNew; }
        }

        public bool CanCommit
        {
            get 
            {
                // Reading this runs IsValid, which also refreshes the composite's violation list.
                return 
                    m_categoryValidator.IsValid;
            }
        }

        /// <summary>
        /// Use caution, this function modifies live projects
        /// </summary>
        public void Commit()
        {
            if (m_buttonTemplate != null)
            {
                // Buttons are matched on the template's old category, so this loop must run before
                // m_buttonTemplate.Category is overwritten below. Renaming "Goal" to " Shot "
                // gives every "Goal" button on every panel the category "Shot" plus the new schema
                // and behavior; the colour tag is set only on the template.
                int total = m_taggingTemplate.TaggingPanel.PanelCount;
                for (int panelNo = 0; panelNo < total; panelNo++)
                {
                    foreach (ITaggingTool tool in m_taggingTemplate.TaggingPanel.GetPanel(panelNo))
                    {
                        if (tool is TaggingButton)
                        {
                            var button = tool as TaggingButton;

                            if (button.Category == m_buttonTemplate.Category)
                            {
                                button.Category = Category != null ? Category.Trim() : null;
                                button.SchemaRef = SchemaRef;
                                button.Behavior = Behavior;
                            }
                        }
                    }
                }

                m_buttonTemplate.Category = m_categoryValidator.Input != null ? m_categoryValidator.Input.Trim() : null;
                m_buttonTemplate.SchemaRef = SchemaRef;
                m_buttonTemplate.Behavior = Behavior;
                // The colour is stored as its enum name, which the constructor reads back with
                // Enum.TryParse.
                m_buttonTemplate.ColorTag = ColorTag.ToString();
                
                // Clearing the flag before adding means a second Commit updates the template
                // instead of adding it again.
                if (m_isNew)
                {
                    m_isNew = false;
                    m_taggingTemplate.TaggingPanel.AddButtonTemplate(m_buttonTemplate);
                }

                this.SaveTaggingTemplate();
            }
        }

        #region Properties

        public IButtonTemplate ButtonTemplate
        {
            get { return m_buttonTemplate; }
        }

        public ColorTag ColorTag
        {
            get { return m_ColorTag; }
            set
            {
                if (m_ColorTag != value)
                {
                    m_ColorTag = value;
                    RaisePropertyChanged("ColorTag");
                }
            }
        }

        public string Category
        {
            get
            {
                return m_categoryValidator.Input;
            }
            set
            {
                if (m_categoryValidator.Input != value)
                {
                    m_categoryValidator.Input = value;
                    // CanCommit depends on the validator's Input, so a category change is
                    // announced as a CanCommit change; no notification is raised for Category
                    // itself.
                    RaisePropertyChanged("CanCommit");   
                }
            }
        } 

        #endregion

        #region Behavior settings

        /// <summary>
        /// A template whose current behavior is CreateContainerEvent is offered only that choice;
        /// any other current behavior opens all three, in the same order as the static lists.
        /// </summary>
        private void InitializeBehaviors(Renmevik.Model.Tagging.ButtonTemplateBehavior behavior)
        {
            m_behaviors.Add(Renmevik.Model.Tagging.ButtonTemplateBehavior.CreateContainerEvent);
            m_behaviorNames.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_CreateEvent);
            m_behaviorHints.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_CreateEvent_Hint);

            if (behavior != Renmevik.Model.Tagging.ButtonTemplateBehavior.CreateContainerEvent)
            {
                m_behaviors.Add(Renmevik.Model.Tagging.ButtonTemplateBehavior.AddKeyword);
                m_behaviorNames.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_AppendKeyword);
                m_behaviorHints.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_AppendKeyword_Hint);

                m_behaviors.Add(Renmevik.Model.Tagging.ButtonTemplateBehavior.ToggleKeyword);
                m_behaviorNames.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_PermanentKeyword);
                m_behaviorHints.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_PermanentKeyword_Hint);
            }
        }
        /// <summary>
        /// Run once by the static constructor; fills the shared lists with all three behaviors
        /// regardless of any template.
        /// </summary>
        private static void InitializeBehaviors()
        {
            m_allBehaviors.Add(Renmevik.Model.Tagging.ButtonTemplateBehavior.CreateContainerEvent);
            m_allBehaviorNames.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_CreateEvent);
            m_allBehaviorHints.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_CreateEvent_Hint);

            m_allBehaviors.Add(Renmevik.Model.Tagging.ButtonTemplateBehavior.AddKeyword);
            m_allBehaviorNames.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_AppendKeyword);
            m_allBehaviorHints.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_AppendKeyword_Hint);

            m_allBehaviors.Add(Renmevik.Model.Tagging.ButtonTemplateBehavior.ToggleKeyword);
            m_allBehaviorNames.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_PermanentKeyword);
            m_allBehaviorHints.Add(Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings.ButtonTemplateBehavior_PermanentKeyword_Hint);

        }
        public Renmevik.Model.Tagging.ButtonTemplateBehavior Behavior
        {
            get { return m_behavior; }
            set
            {
                if (m_behavior != value)
                {
                    m_behavior = value;
                    // BehaviorDisplayName is derived from Behavior, so that is the property
                    // announced.
                    RaisePropertyChanged("BehaviorDisplayName");
                }
            }
        }

        /// <summary>
        /// The set of possible behavior available to the current ButtonTemplate
        /// </summary>
        public IList<Renmevik.Model.Tagging.ButtonTemplateBehavior> Behaviors
        {
            get { return m_behaviors; }
        }
        public string BehaviorDisplayName
        {
            get
            {
                // Finds Behavior's position in Behaviors and returns the name at the same index in
                // BehaviorNames.
                return BehaviorNames[Behaviors.IndexOf(Behavior)];
            }
        }

        public IList<string> BehaviorNames
        {
            get { return m_behaviorNames; }
        }
        public IList<string> BehaviorDescriptions
        {
            get { return m_behaviorHints; }
        }

        /// <summary>
        /// Shared by all instances and independent of the edited template, unlike Behaviors.
        /// </summary>
        public static IList<Renmevik.Model.Tagging.ButtonTemplateBehavior> AllBehaviors
        {
            get { return m_allBehaviors; }
        }
        public static IList<string> AllBehaviorNames
        {
            get { return m_allBehaviorNames; }
        }
        public static IList<string> AllBehaviorDescriptions
        {
            get { return m_allBehaviorHints; }
        }
        #endregion
        protected override void DisposeDerived()
        {
            base.DisposeDerived();
        }
        #endregion

        #region IMainViewModel Members

        public void Activate(bool isActive)
        {
            // Only stores the flag, read back through IsActive.
            m_isActive = isActive;
        }

        public bool IsActive
        {
            get { return m_isActive; }
        }
        private bool m_isActive;

        #endregion
    }
}
