using System;

using Renmevik.Common;
using Renmevik.ViewModel;
using Renmevik.Model.Tagging;
using Renmevik.Model.Presenter;
using Renmevik.Library.Base;
using Renmevik.LibraryCore;
using Renmevik.Application.EasyNote.Base.Resources;

namespace Renmevik.Application.EasyNote.Base
{
    public struct TaggingInitParams
    {
        public bool NewScene { get; set; }
        public DCPReference DocumentRef { get; set; }
        public StatsBuilder StatsBuilder { get; set; }
        public ApplicationSettings ApplicationSettings { get; set; }
    }

    /// <summary>
    /// This class is basically the middle man between the tagging template model
    /// and the UI front-end.
    /// 
    /// The properties are models from the UI-front-perspective.
    /// These can then be use to update the tagging template and perform some additional work
    /// before commiting the changes to the presenter model
    /// </summary>
    public class TaggingEditorViewModel : DisposableViewModelBase, IMainViewModel
    {
        #region Members

        // The presenter context can be used to update the taggingTemplate field
        private IPresenterContext m_presenterContext = null;

        // The model of the UI
        private IPresenterItemTaggingTemplate m_taggingTemplate = null;
        private DCPReference m_taggingTemplateContentRef;

        // The view models
        private LexiconProviderViewModel m_lexiconEntryProviderViewModel = null;

        // validation
        private SyntaxValidator m_nameValidator;
        private SyntaxValidator m_sceneNameValidator;
        private bool m_isLoading = false;
        private bool m_isActive = false;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the TaggingEditorViewModel class 
        /// </summary>
        public TaggingEditorViewModel(DCPReference templateRef, IPresenterContext presenterContext)
            : base()
        {
            Guard.ArgumentNull("presenterContext", presenterContext);
            m_presenterContext = presenterContext;
            m_taggingTemplateContentRef = templateRef;

            // The view model
            TaggingPanelEditorViewModel = new TaggingPanelEditorViewModel();  

            // Add validator
            m_nameValidator = new SyntaxValidator();
            // The pattern rejects empty or whitespace-only input: the lookahead fails when the
            // whole string is blank.
            m_nameValidator.AddRule(new SyntaxRule("^(?!\\s*$).+", EasyNoteBaseStrings.ValidationError_PanelNameEmpty));
            m_sceneNameValidator = new SyntaxValidator();
            m_sceneNameValidator.AddRule(new SyntaxRule("^(?!\\s*$).+", EasyNoteBaseStrings.ValidationError_SceneNameEmpty));

            // Get notified when the content of the tagging template is loaded
            if (m_presenterContext != null)
            {
                // The handler reacts to every template load but filters on content reference,
                // since the cache manager is shared.
                m_presenterContext.GlobalCacheManager.TaggingTemplateLoaded += new Renmevik.Model.Presenter.TaggingTemplateLoadedHandler(GlobalCacheManager_TaggingTemplateLoaded);
            }
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Called by the base class to dispose objects of the derived class
        /// </summary>
        protected override void DisposeDerived()
        {
            if (m_presenterContext != null)
            {
                // A newly created delegate over the same target and method compares equal, so this
                // unsubscribes the handler added in the constructor.
                m_presenterContext.GlobalCacheManager.TaggingTemplateLoaded -= new Renmevik.Model.Presenter.TaggingTemplateLoadedHandler(GlobalCacheManager_TaggingTemplateLoaded);
                m_presenterContext = null;
            }

            if (TaggingPanelEditorViewModel != null)
            {
                TaggingPanelEditorViewModel.Dispose();
                TaggingPanelEditorViewModel = null;
            }

            if (m_lexiconEntryProviderViewModel != null)
            {
                m_lexiconEntryProviderViewModel.Dispose();
                m_lexiconEntryProviderViewModel = null;
            }
            // dispose the base class last
            base.DisposeDerived();
        }

        #endregion

        #region The model: TaggingTemplate

        // Use this flag to prevent an UI update while loading content
        public bool IsLoading
        {
            get
            { return m_isLoading; }
            set
            {
                if (m_isLoading != value)
                {
                    m_isLoading = value;
                    RaisePropertyChanged("IsLoading");
                }
            }
        }

        /// <summary>
        /// Asks the global cache manager to load the tagging template content.
        /// The result is delivered through the TaggingTemplateLoaded event.
        /// </summary>
        private void LoadTaggingTemplate()
        {
            try
            {
                IsLoading = true;
                // IsLoading stays true until the loaded event arrives; it is not reset when this
                // call throws.
                m_presenterContext.GlobalCacheManager.LoadTaggingTemplate(m_taggingTemplateContentRef, null);
            }
            catch (Exception ex)
            {
                SystemUIHandlerStatic.ReportException(ex);
            }
        }

        /// <summary>
        /// Gets called once the TaggingTemplate is loaded
        /// </summary>
        void GlobalCacheManager_TaggingTemplateLoaded(IPresenterItemTaggingTemplate piTaggingTemplate, object userState)
        {
            // Events for other templates are ignored, so IsLoading and TaggingTemplate only change
            // for this editor's reference.
            if (m_taggingTemplateContentRef == piTaggingTemplate.ContentReference)
            {
                // Done loading
                IsLoading = false;
                TaggingTemplate = piTaggingTemplate;
            }
        }

        // Contains the current model (must be 'set' last)
        // WARNING: ONLY changeds this property when notified by the cache manager about some loaded template
        public IPresenterItemTaggingTemplate TaggingTemplate
        {
            get { return m_taggingTemplate; }
            private set
            {
                if (m_taggingTemplate != value)
                {
                    m_taggingTemplate = value;

                    if (m_taggingTemplate != null)
                    {
                        // Make sure the model has loaded properly
                        Name = m_taggingTemplate.Name;
                        if (m_taggingTemplate.TaggingPanel != null)
                        {
                            SceneDefaultName = m_taggingTemplate.TaggingPanel.GameSheet.SceneDefaultName;
                        }

                        // Set the model
                        TaggingPanelEditorViewModel.TaggingTemplate = m_taggingTemplate;
                        // The earlier lexicon view model is replaced here without being disposed;
                        // only the last one is disposed in DisposeDerived.
                        this.m_lexiconEntryProviderViewModel = new LexiconProviderViewModel(m_taggingTemplate);
                    }
                    else
                    {
                        TaggingPanelEditorViewModel.TaggingTemplate = null;
                        this.m_lexiconEntryProviderViewModel = null;
                    }

                    RaisePropertyChanged("TaggingTemplate");
                }
            }
        }

        // Name of the panel
        public string Name
        {
            get
            {
                return m_nameValidator.Input;
            }
            set
            {
                m_nameValidator.Input = value;
                RaisePropertyChanged("Name");
                RaisePropertyChanged("IsValid");
            }
        }

        // Default name of the scene
        public string SceneDefaultName
        {
            get
            {
                return m_sceneNameValidator.Input;
            }
            set
            {
                m_sceneNameValidator.Input = value;
                RaisePropertyChanged("SceneDefaultName");
                RaisePropertyChanged("IsValid");
            }
        }

        /// <summary>
        /// Validator for the panel name
        /// </summary>
        public SyntaxValidator NameValidator
        {
            get { return m_nameValidator; }
        }

        /// <summary>
        /// Validator for the scene name
        /// </summary>
        public SyntaxValidator SceneNameValidator
        {
            get { return m_sceneNameValidator; }
        }

        /// <summary>
        /// Indicates if the both field are valid
        /// </summary>
        public bool IsValid
        {
            get { return m_nameValidator.IsValid && m_sceneNameValidator.IsValid; }
        }

        #endregion

        #region Commit

        public void Commit()
        {
            if (m_taggingTemplate == null)
                return;

            // Each field is written only when it is valid on its own, so a blank name does not
            // stop a valid scene name from being saved, and vice versa. The database write happens
            // either way.
            if (m_nameValidator.IsValid)
            {
                m_taggingTemplate.Name = m_nameValidator.Input;
            }

            if (m_sceneNameValidator.IsValid)
            {
                // This assumes TaggingPanel is non-null, unlike the setter of TaggingTemplate,
                // which checks it first.
                m_taggingTemplate.TaggingPanel.GameSheet.SceneDefaultName = m_sceneNameValidator.Input;
            }

            UpdateDB();
        }

        #endregion

        #region LexiconProviderViewModel

        public LexiconProviderViewModel LexiconProviderViewModel
        {
            get { return m_lexiconEntryProviderViewModel; }
        }

        #endregion
        #region Factory: Create New Tagging Tool
        public ButtonTemplate CreateNewButtonTemplate()
        {
            // The numbering follows the current group count plus one, so after a deletion a new
            // group can repeat an existing name.
            string category = string.Format(EasyNoteBaseStrings.TaggingPanelModel_NewCategory, (m_taggingTemplate.TaggingPanel.ButtonTemplates.Count + 1));
            ButtonTemplate buttonTemplate = new ButtonTemplate(SchemaRef.KeywordSchema)
            {
                Category = category,
                ColorTag = ColorTag.grey.ToString(),
                Behavior = ButtonTemplateBehavior.Event
            };

            return buttonTemplate;

        }
        #endregion

        #region Factory: Create New Tagging Button

        public ITaggingTool CreateNewTool()
        {
            string category = string.Format(EasyNoteBaseStrings.NewDocumentKeywordName, (m_taggingTemplate.TaggingPanel.GameSheet.Fields.Count + 1));
            Field field = new Field()
            {
                Category = category,
                SchemaRef = m_taggingTemplate.TaggingPanel.Schemas[0].SchemaRef,
                LexiconEntry = null
            };
            return field;
        }

        #endregion

        /// <summary>
        /// Indicates if the current template is protected against changes.
        /// </summary>
        public bool Protected
        {
            get { return (TaggingPanelEditorViewModel == null || TaggingPanelEditorViewModel.Protected); }
        }

        /// <summary>
        /// Indicates if a new field can be added to the template with
        /// the current limitation on the number of fields.
        /// </summary>
        public bool CanAddField
        {
            get { return (TaggingPanelEditorViewModel != null && TaggingPanelEditorViewModel.CanAddField); }
        }

        /// <summary>
        /// Indicates if a new buttongroup can be added to the template with
        /// the current limitation on the number of buttongroups.
        /// </summary>
        public bool CanAddButtonGroup
        {
            get 
            { 
                // m_taggingTemplate has to be loaded before this is read; unlike CanAddField,
                // there is no null check here.
                return m_taggingTemplate.TaggingPanel.ButtonTemplates.Count < m_taggingTemplate.TaggingPanel.MaxButtonGroupCount &&
                       !TaggingPanelEditorViewModel.Protected;
            }
        }

        #region Activate/Deactivate
        public void Activate(bool isActive)
        {
            if (m_isActive != isActive)
            {
                // The flag is set before loading or committing, and repeated calls with the same
                // state do nothing, so each transition runs only once.
                m_isActive = isActive;

                if (isActive)
                {
                    LoadTaggingTemplate();
                }
                else
                {
                    // Deactivation saves pending edits, even when the values are invalid; Commit
                    // writes only the fields that are valid.
                    Commit();
                }
            }
        }
        #endregion

        #region UpdateDB

        /// <summary>
        /// Called after the multiple call to taggingTemplate.Update() have been commited
        /// </summary>
        public void UpdateDBNow()
        {
            Commit();
        }

        /// <summary>
        /// Indicates whether the UI controls for editing are valid (enabled)
        /// </summary>
        public bool CanCommit
        {
            get
            {
                return IsValid;
            }
        }

        /// <summary>
        /// Update the DCP
        /// </summary>
        private void UpdateDB()
        {
            // Notify the presenter model to write change to the database
            if (m_taggingTemplate != null)
            {
                m_taggingTemplate.UpdateDB(PresenterItemPropertyEnum.Content);
            }
        }

        #endregion

        #region IsActive

        public bool IsActive
        {
            get { return m_isActive; }
        }


        #endregion

        #region Queries

        /// <summary>
        /// Creates a deep clone of the current panel
        /// </summary>
        /// <returns></returns>
        public IPresenterItemTaggingTemplate DuplicateTemplate()
        {
            string name = m_taggingTemplate.Name;
            IPresenterItemChannel channel = m_taggingTemplate.ParentChannel;

            if (channel != null && channel.TaggingTemplateList != null)
            {
                // Inside a channel the copy is named after the panel title with the next list
                // count, for example a fourth panel gets number 4; without a channel it keeps the
                // source name.
                name = string.Format("{0} {1}", EasyNoteBaseStrings.PanelEditorPanelTitle, channel.TaggingTemplateList.Count + 1);
            }
            
            return TaggingPanelFactory.CreateTaggingTemplatePresenterItemFromModel(m_presenterContext, m_taggingTemplate, name);
        }

        #endregion

        #region Edit

        /// <summary>
        /// Deletes current tagging template
        /// </summary>
        public void DeleteTaggingTemplate()
        {
            if (m_taggingTemplate != null)
            {
                m_taggingTemplate.DeleteTaggingTemplate();
                // Only the field is cleared, with no property notice, so bindings on
                // TaggingTemplate keep showing the deleted item.
                m_taggingTemplate = null;
            }
        }

        /// <summary>
        /// Browses through all lexicons and empties all their contents
        /// </summary>
        public void DeleteAllLexiconEntries()
        {
            if (m_taggingTemplate != null && m_taggingTemplate.TaggingPanel != null)
            {
                foreach (Lexicon lexicon in m_taggingTemplate.TaggingPanel.Lexicons)
                {
                    lexicon.RemoveAllEntries();
                }
            }
        }

        /// <summary>
        /// Indicates if any of the lexicon contains at least one entry
        /// </summary>
        public bool HasLexiconEntries 
        {
            get
            {
                if (m_taggingTemplate != null && m_taggingTemplate.TaggingPanel != null && m_taggingTemplate.TaggingPanel.Lexicons != null)
                {
                    foreach (Lexicon lexicon in m_taggingTemplate.TaggingPanel.Lexicons)
                    {
                        if (lexicon.HasEntries)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        #endregion


        /// <summary>
        /// Contains the current model of the tags
        /// </summary>
        public TaggingPanelEditorViewModel TaggingPanelEditorViewModel
        {
            get;
            private set;
        }

    }

    #region TaggingTemplateParams

    /// <summary>
    /// Used to build contruct a TaggingTemplateModel
    /// </summary>
    public struct TaggingTemplateParams
    {
        public IPresenterItemTaggingTemplate TaggingTemplate { get; set; }
        public int PanelIndex { get; set; }        
    }

    #endregion

    #region PanelObjectEventArgs

    public class PanelObjectEventArgs : EventArgs
    {
        public PanelObjectEventArgs(PanelObject o)
        {
            Object = o;
        }

        public PanelObject Object { get; private set; }
    }
    #endregion

}
