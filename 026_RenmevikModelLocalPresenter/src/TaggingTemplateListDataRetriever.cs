using System;
using System.Collections.Generic;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// Lists the tagging templates kept on the device, loaded, in id order. Answers come at once
    /// through the events.
    /// </summary>
    public class TaggingTemplateListDataRetriever : IPresenterItemTaggingTemplateListDataRetriever
    {
        private LocalStore m_store;
        private IPresenterDataGlobalCache m_presenterDataGlobalCache;

        public TaggingTemplateListDataRetriever(LocalStore store, IPresenterDataGlobalCache presenterDataGlobalCache)
        {
            m_store = store;
            m_presenterDataGlobalCache = presenterDataGlobalCache;
        }

        public event PresenterItemTaggingTemplateListRetrievedHandler PresenterItemTaggingTemplateListRetrieved;
        public event PresenterItemTaggingTemplateTotalCountRetrievedHandler PresenterItemTaggingTemplateTotalCountRetrieved;
        public event DataAccessorErrorHandler PresenterItemTaggingTemplateListDataRetrieverError;

        public void RetrievePresenterItemTaggingTemplateTotalCountAndList(ISessionManager sessionManager, long channelId, SearchContext searchContext, int startIndex, int endIndex, TaggingTemplateKindEnum taggingTemplateKind, QueryToken queryToken)
        {
            List<IPresenterItemTaggingTemplate> templates = new List<IPresenterItemTaggingTemplate>();
            try
            {
                foreach (long templateId in m_store.TemplateIds)
                {
                    IPresenterItemTaggingTemplate template = (IPresenterItemTaggingTemplate)m_presenterDataGlobalCache.FindOrCreatePresenterItem(new DCPReference(LocalStore.LocalPoolId, 0, templateId));
                    if (template.TaggingPanel == null)
                    {
                        template.LoadTaggingTemplate();
                    }
                    templates.Add(template);
                }
            }
            catch (Exception exception)
            {
                if (PresenterItemTaggingTemplateListDataRetrieverError != null)
                {
                    PresenterItemTaggingTemplateListDataRetrieverError(exception);
                }
                return;
            }
            if (PresenterItemTaggingTemplateTotalCountRetrieved != null)
            {
                PresenterItemTaggingTemplateTotalCountRetrieved(templates.Count, queryToken);
            }
            if (PresenterItemTaggingTemplateListRetrieved != null)
            {
                int count = System.Math.Max(0, System.Math.Min(endIndex, templates.Count - 1) - startIndex + 1);
                PresenterItemTaggingTemplateListRetrieved(templates.GetRange(System.Math.Min(startIndex, templates.Count), count), queryToken);
            }
        }
    }
}
