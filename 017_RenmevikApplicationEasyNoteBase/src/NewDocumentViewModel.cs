/*
 * Drives the creation of a new document from a tagging template. Activating the view model asks
 * the shared global cache manager to load the template. The IsLoadingTaggingTemplate flag owns the
 * subscription to the manager's loaded and error events, and the handlers ignore any template
 * other than the requested reference. Once loaded, the template supplies a lexicon provider view
 * model and, when the name is empty, a date-based default name. CreateDocument then builds a
 * temporary match, expands $(...) macros in its name from the template's fields, stores it in the
 * cache, adds keywords per field, copies a thumbnail and writes the changes back.
 */
#region Copyright and Namespaces

using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;
using Renmevik.Application.EasyNote.Base.Resources;
using System;
using System.Linq;

#endregion

namespace Renmevik.Application.EasyNote.Base
{
    public class NewDocumentViewModel : DisposableViewModelBase, IMainViewModel
    {
        #region Constructor and Dispose
        //*******************************************************
        public NewDocumentViewModel(IPresenterContext presenterContext, DCPReference taggingTemplateRef, string documentName)
        {
            m_presenterContext = presenterContext;
            m_taggingTemplateRef = taggingTemplateRef;

            m_nameValidator = new SyntaxValidator();
            // The rule rejects empty or whitespace-only names, and CanCreateDocument reads its
            // result.
            m_nameValidator.AddRule(new SyntaxRule("^(?!\\s*$).+", EasyNoteBaseStrings.ValidationError_DocumentNameEmpty));
            // The initial name goes through the property so the validator and CanCreateDocument
            // update at once. An empty name is replaced by a date-based one when the template
            // loads.
            this.Name = documentName;
        }

        protected override void DisposeDerived()
        {
            if (m_presenterContext != null)
            {
                // Clearing the flag first unsubscribes from the cache manager events, which needs
                // the context still set. Nulling the context before this would make the setter
                // dereference null.
                IsLoadingTaggingTemplate = false;
                m_presenterContext = null;
            }

            if (m_lexiconEntryProviderViewModel != null)
            {
                // This class builds the lexicon provider whenever a template arrives, so it is
                // disposed here.
                m_lexiconEntryProviderViewModel.Dispose();
                m_lexiconEntryProviderViewModel = null;
            }

            base.DisposeDerived();
        }

        #endregion
        #region Tagging Template Load Execution

        //*******************************************************
        public bool IsLoadingTaggingTemplate
        {
            get
            {
                return m_isLoadingTaggingTemplate;
            }
            set
            {
                // The flag acts only on a real transition, so handlers are added once and removed
                // once: true subscribes and false unsubscribes.
                if (m_isLoadingTaggingTemplate != value)
                {
                    m_isLoadingTaggingTemplate = value;
                    if (m_isLoadingTaggingTemplate)
                    {
                        m_presenterContext.GlobalCacheManager.TaggingTemplateLoaded += GlobalCacheManager_TaggingTemplateLoaded;
                        m_presenterContext.GlobalCacheManager.TaggingTemplateLoadError += GlobalCacheManager_TaggingTemplateLoadError;
                    }
                    else
                    {
                        m_presenterContext.GlobalCacheManager.TaggingTemplateLoaded -= GlobalCacheManager_TaggingTemplateLoaded;
                        m_presenterContext.GlobalCacheManager.TaggingTemplateLoadError -= GlobalCacheManager_TaggingTemplateLoadError;
                    }

                    RaisePropertyChanged("IsLoadingTaggingTemplate");
                }
            }
        }

        //*******************************************************
        private void LoadTaggingTemplate()
        {
            try
            {
                IsLoadingTaggingTemplate = true;
                // The handlers are attached before the request, so a load that completes during
                // this call still reaches them. Null is passed as the user state.
                m_presenterContext.GlobalCacheManager.LoadTaggingTemplate(m_taggingTemplateRef, null);
            }
            catch (Exception ex)
            {
                // A failure thrown here is reported, but IsLoadingTaggingTemplate stays true, so
                // the handlers stay attached.
                SystemUIHandlerStatic.ReportException(ex);
            }
        }

        //*******************************************************
        private void GlobalCacheManager_TaggingTemplateLoadError(IPresenterItemTaggingTemplate piTaggingTemplate, object userState, Exception exception)
        {
            // The cache manager is shared, so events for other templates arrive here too; only the
            // requested reference is handled.
            if (piTaggingTemplate.ContentReference == m_taggingTemplateRef)
            {
                SystemUIHandlerStatic.ReportException(exception);
                IsLoadingTaggingTemplate = false;
            }
        }

        //*******************************************************
        private void GlobalCacheManager_TaggingTemplateLoaded(IPresenterItemTaggingTemplate piTaggingTemplate, object userState)
        {
            if (piTaggingTemplate.ContentReference == m_taggingTemplateRef)
            {
                // The template is set before the flag is cleared, so when loading ends listeners
                // already see the lexicon provider and the default name.
                this.TaggingTemplate = piTaggingTemplate;
                IsLoadingTaggingTemplate = false;
            }
        }

        #endregion
        #region Properties

        //*******************************************************
        public IPresenterItemTaggingTemplate TaggingTemplate
        {
            get
            {
                return m_taggingTemplate;
            }
            private set
            {
                // Each new template gets a fresh lexicon provider view model built on it.
                if (m_taggingTemplate != value)
                {
                    m_taggingTemplate = value;
                    m_lexiconEntryProviderViewModel = new LexiconProviderViewModel(m_taggingTemplate);

                    // Default Name - Use a date-based name if name is empty
                    if (string.IsNullOrEmpty(this.Name))
                        this.Name = NewDocumentName;

                    RaisePropertyChanged("TaggingTemplate");
                }
            }
        }
        //*******************************************************
        public string Name
        {
            get
            {
                return m_nameValidator.Input;
            }
            set
            {
                // There is no equality check, so every assignment re-validates and raises both
                // Name and CanCreateDocument.
                m_nameValidator.Input = value;
                RaisePropertyChanged("Name");

                RaisePropertyChanged("CanCreateDocument");
            }
        }

        //*******************************************************
        public string NewDocumentName
        {
            get 
            {
                // Recomputed from the current UTC time on each read, so two reads can differ.
                return DataFormatter.FormatNameBasedOnDateTime(DateTimeOffset.UtcNow.UtcDateTime);
            }
        }

        //*******************************************************
        public string NewDocumentTitleForDisplay
        {
            get
            {
                // Empty until the template has loaded.
                if (TaggingTemplate == null)
                    return "";

                return TaggingTemplate.Name;
            }
        }

        //*******************************************************
        public SyntaxValidator NameValidator
        {
            get
            {
                return m_nameValidator;
            }
        }

        //*******************************************************
        public IPresenterItemMatch CreateDocument()
        {
            IPresenterItemMatch document = null;
            try
            { 
                // Without a tagging panel nothing is created, and null is returned without any
                // report.
                if (this.TaggingTemplate.TaggingPanel != null)
                {
                    document = m_presenterContext.GlobalCacheManager.PresenterItemFactory.CreateTempMatch(true);
                    // Macros are expanded only in the document's name; the Name property keeps the
                    // raw text with its $(...) placeholders.
                    document.Name = ReplaceMacro(this.Name);
                    document.TaggingTemplateReference = m_taggingTemplateRef;

                    // Add the document to DB immediately to reserve a GUID on the disk.
                    m_presenterContext.GlobalCacheManager.PresenterDataGlobalCache.AddPresenterItem(document, true);

                    // Each field of the panel's game sheet becomes zero or more keywords on the
                    // document, built from the field's schema reference, lexicon entry and
                    // category.
                    foreach (var field in TaggingTemplate.TaggingPanel.GameSheet.Fields)
                    {
                        var keywordList = TaggingViewModel.ToKeywordList(this.TaggingTemplate.TaggingPanel, field.SchemaRef, field.LexiconEntry, field.Category);
                        foreach (var keyword in keywordList)
                        {
                            // The cast expects every item from ToKeywordList to be a Keyword. Any
                            // other type throws and falls to the outer catch, which returns null.
                            Keyword k = (Keyword)keyword;
                            
                            document.AddKeyword(k);
                        }
                    }

                    if (!String.IsNullOrEmpty(TaggingTemplate.Thumbnail))
                    {
                        // thumbnail is a computer filepath (only on local computer)
                        string time = DataFormatter.CreateUniversalSortableNameFromDateTime(document.CreatedDate);

                        try
                        { 
                            // Copy the file to the match media dir.
                            string sourceExtension = System.IO.Path.GetExtension(TaggingTemplate.Thumbnail);

                            // The copy is named after the document's creation time plus the source
                            // extension, so a .png thumbnail keeps .png. An existing file of that
                            // name is overwritten.
                            string file         = time + sourceExtension;
                            string destFilepath = System.IO.Path.Combine(document.MediaRootDir, file);

                            System.IO.File.Copy(TaggingTemplate.Thumbnail, destFilepath, true);
                            document.Thumbnail = destFilepath;
                        }
                        catch (Exception ex)
                        { 
                            // A failed copy is only logged, and the document is still finished
                            // without a thumbnail.
                            Component.ReporterLib.LogHelper.LogException(base.SystemUIHandler, ex);
                        }
                    }

                    // Update content with keywords and parent references
                    document.UpdateDB(PresenterItemPropertyEnum.Keywords);

                    // Update the tagging template, since it may have gained new lexicon entries.
                    TaggingTemplate.UpdateDB(PresenterItemPropertyEnum.Lexicon);
                }
            }
            catch (Exception ex)
            {
               // Any other failure is reported and null is returned. By then the document may
               // already have been added to the cache.
               SystemUIHandlerStatic.ReportException(ex);
               return null;
            }

            return document;
        }

        //*******************************************************
        private string ReplaceMacro(string name)
        {
            // Example: with a field labelled Home whose lexicon entry label is Lions, 'Match
            // $(Home)' becomes 'Match Lions'. A key with no usable field becomes 'Unknown'.
            string res = name;

            // in case the tagging panel is not initialized, we returm now.
            bool stop = this.TaggingTemplate.TaggingPanel.GameSheet.Fields.Count == 0;

            // replace macro occurences...
            while (!stop && res.Contains("$("))
            {
                int macroStartPos = res.IndexOf("$(");
                // The closing parenthesis is the first one after the opening. Without one the loop
                // stops and the rest of the name is left as it is.
                int macroEndPos   = res.IndexOf(")", macroStartPos);

                if (macroStartPos != -1 && macroEndPos != -1 && macroEndPos > macroStartPos)
                {
                    string key = res.Substring(macroStartPos+2, macroEndPos - macroStartPos-2);

                    // A field matches on Label when it has one, and on Category otherwise.
                    Field field = this.TaggingTemplate.TaggingPanel.GameSheet.Fields.FirstOrDefault(x => (x.Label != null) ? x.Label == key : x.Category == key);

                    if (field != null && field.LexiconEntry != null&& !String.IsNullOrEmpty(field.LexiconEntry.Label))
                    {
                        // Replace swaps every occurrence of this macro, so a repeated key is
                        // handled in one pass.
                        res = res.Replace("$(" + key + ")", field.LexiconEntry.Label);
                    }
                    else
                    {
                        res = res.Replace("$(" + key + ")", "Unknown");
                    }
                }
                else
                    stop = true;
            }

            return res;
        }

        //*******************************************************
        public bool CanCreateDocument
        {
          get
          {
              // Only the name's validity counts here, not whether the template has loaded.
              return this.NameValidator.IsValid;
          }
        }

        //*******************************************************
        public LexiconProviderViewModel LexiconProviderViewModel
		{
			get
			{
				return m_lexiconEntryProviderViewModel;
			}
		}
        //--------------------------------
        #endregion
        #region Implement IMainViewModel

		public void Activate(bool isActive)
		{
			// Only the change to active starts a load. Deactivating neither cancels the load nor
			// detaches the handlers.
			if (m_isActive != isActive)
			{
				m_isActive = isActive;

				if (m_isActive)
					LoadTaggingTemplate();
			}
		}

		public bool IsActive
		{
			get
			{
				return m_isActive;
			}
		}

		#endregion
		#region data members
		
		IPresenterItemTaggingTemplate m_taggingTemplate = null;
        DCPReference                  m_taggingTemplateRef = null;
		
        IPresenterContext             m_presenterContext = null;
        LexiconProviderViewModel      m_lexiconEntryProviderViewModel = null;

        // validation
        SyntaxValidator               m_nameValidator;
        
        // Loading states
        bool                          m_isLoadingTaggingTemplate  = false;
		bool                          m_isActive                  = false;

        #endregion
    }
}
