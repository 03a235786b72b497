/*
 * Keeps a newest-first list of the standard tagging templates that the presenter context's
 * retriever returns, and lets the view copy or delete entries. The constructor creates the
 * retriever and may first store the tutorial panel. Activate(true) subscribes to the retriever's
 * result event and asks for the list. Activate(false), which disposal also calls, unsubscribes.
 * Each result replaces the local list in reversed order. Copies and deletions then edit that local
 * list in place and raise their own events carrying the item and its index.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// The panels kept by the presenter context, newest first, with copy and delete. On the first
    /// start the tutorial panel is created and stored before anything is listed.
    /// </summary>
    public class TaggingTemplateListerViewModel : DisposableViewModelBase, IMainViewModel
    {
        IPresenterContext m_presenterContext;
        ISessionManager m_sessionManager;
        IPresenterItemTaggingTemplateListDataRetriever m_retriever;
        /// <summary>
        /// Starts empty, so the list reads as empty until the first result is handled.
        /// </summary>
        List<IPresenterItemTaggingTemplate> m_presenterItemTaggingTemplateList = new List<IPresenterItemTaggingTemplate>();
        bool m_isDuplicatingTemplate;
        bool m_isActive;

        public event PresenterItemEventHandler TaggingTemplateDuplicated;
        public event PresenterItemEventHandler TaggingTemplateDeleted;

        /// <summary>
        /// The session manager is the one the list is asked under (null for the device's own
        /// panels). Panels are listed the same way standalone or connected.
        /// </summary>
        public TaggingTemplateListerViewModel(IPresenterContext presenterContext, IDefaultTemplateThumbnailCopy templateThumbnailCopy, bool mustCreateTutorial, ISessionManager sessionManager, bool isStandalone)
        {
            m_presenterContext = presenterContext;
            m_sessionManager = sessionManager;
            m_retriever = presenterContext.PresenterItemRetrieverFactory.CreatePresenterItemTaggingTemplateListDataRetriever();

            if (mustCreateTutorial)
            {
                // The tutorial panel is built as a temporary template with the localized tutorial
                // name and ModelTemplates.PerformanceAnalysis, then stored. This happens before
                // any Activate call can ask for the list.
                TaggingPanelFactory.AddTaggingTemplateToDB(presenterContext, TaggingPanelFactory.CreateTemporaryTaggingTemplate(presenterContext, templateThumbnailCopy,
                    TaggingPanelFactory.CreateTutorialPanel(), EasyNoteBaseStrings.TaggingPanelModel_Tutorial_Name, ModelTemplates.PerformanceAnalysis));
            }
        }

        protected override void DisposeDerived()
        {
            // Removes the result handler, so no list is handled after disposal. It does nothing if
            // the view model was never activated.
            Activate(false);
            base.DisposeDerived();
        }

        /// <summary>
        /// Index 0 is the newest panel.
        /// </summary>
        public ReadOnlyCollection<IPresenterItemTaggingTemplate> PresenterItemTaggingTemplateList
        {
            // Wraps the current list object. Each retrieval replaces that object, so a wrapper
            // taken earlier keeps showing the old list.
            get { return m_presenterItemTaggingTemplateList.AsReadOnly(); }
        }

        public bool IsDuplicatingTemplate
        {
            get { return m_isDuplicatingTemplate; }
            private set
            {
                m_isDuplicatingTemplate = value;
                RaisePropertyChanged("IsDuplicatingTemplate");
            }
        }

        public bool IsActive
        {
            get { return m_isActive; }
        }

        /// <summary>
        /// Activation asks the presenter context for the whole list again.
        /// </summary>
        public void Activate(bool isActive)
        {
            // Returning early on an unchanged state keeps the handler from being attached twice
            // and stops a second query from being sent.
            if (m_isActive == isActive)
                return;

            m_isActive = isActive;
            if (isActive)
            {
                m_retriever.PresenterItemTaggingTemplateListRetrieved += HandleListRetrieved;
                m_retriever.RetrievePresenterItemTaggingTemplateTotalCountAndList(m_sessionManager, 0, m_presenterContext.SearchContext, 0, int.MaxValue, TaggingTemplateKindEnum.Standard, QueryTokenGenerator.GenerateNewQueryToken());
            }
            else
            {
                m_retriever.PresenterItemTaggingTemplateListRetrieved -= HandleListRetrieved;
            }
        }

        void HandleListRetrieved(List<IPresenterItemTaggingTemplate> presenterItemTaggingTemplateList, QueryToken queryToken)
        {
            // Copies the received list before reversing it, so the retriever's list is not
            // reordered. For example, [A, B, C] becomes [C, B, A].
            m_presenterItemTaggingTemplateList = new List<IPresenterItemTaggingTemplate>(presenterItemTaggingTemplateList);
            m_presenterItemTaggingTemplateList.Reverse();
            RaisePropertyChanged("PresenterItemTaggingTemplateList");
        }

        /// <summary>
        /// The copy keeps the name and goes first in the list.
        /// </summary>
        public void DuplicateTemplate(IPresenterItemTaggingTemplate taggingTemplate)
        {
            IsDuplicatingTemplate = true;
            IPresenterItemTaggingTemplate copy = TaggingPanelFactory.CreateTaggingTemplatePresenterItemFromModel(m_presenterContext, taggingTemplate, taggingTemplate.Name);
            // The copy goes only into the local list, at index 0. The list property raises no
            // change notification here, so listeners learn of the copy through
            // TaggingTemplateDuplicated with index 0.
            m_presenterItemTaggingTemplateList.Insert(0, copy);
            IsDuplicatingTemplate = false;

            if (TaggingTemplateDuplicated != null)
                TaggingTemplateDuplicated(this, new PresenterItemEventArgs(copy, 0));
        }

        public void DeleteTemplate(IPresenterItemTaggingTemplate taggingTemplate)
        {
            // The index is read before removal, so the event reports where the item was. If the
            // template is not in the list, the index is -1 and Remove does nothing, but
            // DeleteTaggingTemplate still runs.
            int index = m_presenterItemTaggingTemplateList.IndexOf(taggingTemplate);
            taggingTemplate.DeleteTaggingTemplate();
            m_presenterItemTaggingTemplateList.Remove(taggingTemplate);

            if (TaggingTemplateDeleted != null)
                TaggingTemplateDeleted(this, new PresenterItemEventArgs(taggingTemplate, index));
        }
    }
}
