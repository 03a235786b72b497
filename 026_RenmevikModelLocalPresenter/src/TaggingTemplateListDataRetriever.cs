/*
 * Answers a template page in one of two ways. Without a session, it resolves every stored template
 * id through the shared cache, loads those not yet loaded, and reports the total count and then
 * the page synchronously. With a session, it asks the web service for the channel's page and
 * reports later, from the completion callback. On any failure only the error event is raised.
 */
using System;
using System.Collections.Generic;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.PresenterCommon;
using Renmevik.Model.Session;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// Lists the tagging templates kept on the device, loaded, in id order. Answers come at once
    /// through the events. Asked under a session, it lists the channel's templates on the platform
    /// instead, when the platform answers.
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
            // A session switches entirely to the platform path; no local template is read in that
            // case.
            if (sessionManager != null)
            {
                RetrieveChannelTemplates(sessionManager, channelId, startIndex, endIndex, queryToken);
                return;
            }
            List<IPresenterItemTaggingTemplate> templates = new List<IPresenterItemTaggingTemplate>();
            try
            {
                foreach (long templateId in m_store.TemplateIds)
                {
                    IPresenterItemTaggingTemplate template = (IPresenterItemTaggingTemplate)m_presenterDataGlobalCache.FindOrCreatePresenterItem(new DCPReference(LocalStore.LocalPoolId, 0, templateId));
                    // Templates already loaded, as shown by a non-null TaggingPanel, are taken
                    // from the cache as they are.
                    if (template.TaggingPanel == null)
                    {
                        template.LoadTaggingTemplate();
                    }
                    templates.Add(template);
                }
            }
            catch (Exception exception)
            {
                // Any failure drops the templates gathered so far, and neither the count nor the
                // list event follows.
                if (PresenterItemTaggingTemplateListDataRetrieverError != null)
                {
                    PresenterItemTaggingTemplateListDataRetrieverError(exception);
                }
                return;
            }
            if (PresenterItemTaggingTemplateTotalCountRetrieved != null)
            {
                // The count is the whole local total, before paging.
                PresenterItemTaggingTemplateTotalCountRetrieved(templates.Count, queryToken);
            }
            if (PresenterItemTaggingTemplateListRetrieved != null)
            {
                // endIndex is inclusive. With 5 templates, start 3 and end 10 give min(10, 4) - 3
                // + 1 = 2, so GetRange(3, 2). Start 7 gives 0 items and GetRange(5, 0), kept in
                // range by the Min on startIndex. A negative startIndex makes GetRange throw here,
                // outside the try.
                int count = System.Math.Max(0, System.Math.Min(endIndex, templates.Count - 1) - startIndex + 1);
                PresenterItemTaggingTemplateListRetrieved(templates.GetRange(System.Math.Min(startIndex, templates.Count), count), queryToken);
            }
        }

        /// <summary>
        /// The page of the channel's templates the platform answers; the service has no count, so
        /// the count is that of the page.
        /// </summary>
        private void RetrieveChannelTemplates(ISessionManager sessionManager, long channelId, int startIndex, int endIndex, QueryToken queryToken)
        {
            // A new client is created per request, and its handler is attached before the call
            // starts so the completion is not missed.
            WebSession.WebServiceClient client = WebSession.WebServiceClient.Create();
            client.GetTaggingTemplateInfoListCompleted += (sender, e) =>
            {
                Exception error = WebSession.ErrorHelper.ValidateDataServiceWCFClientResult(e);
                if (error != null)
                {
                    if (PresenterItemTaggingTemplateListDataRetrieverError != null)
                    {
                        // The service error is wrapped with a fixed message and kept as the inner
                        // exception.
                        PresenterItemTaggingTemplateListDataRetrieverError(new DataRetrieverException("Cannot get tagging template list", error));
                    }
                    return;
                }
                // The cache must also implement ICommonPresenterDataGlobalCache; it updates or
                // creates items from the service records, and the list is a copy of what it
                // returns.
                List<IPresenterItemTaggingTemplate> templates = new List<IPresenterItemTaggingTemplate>(((ICommonPresenterDataGlobalCache)m_presenterDataGlobalCache).UpdateOrCreatePresenterItemTaggingTemplateList(e.Result));
                if (PresenterItemTaggingTemplateTotalCountRetrieved != null)
                {
                    PresenterItemTaggingTemplateTotalCountRetrieved(templates.Count, queryToken);
                }
                if (PresenterItemTaggingTemplateListRetrieved != null)
                {
                    PresenterItemTaggingTemplateListRetrieved(templates, queryToken);
                }
            };
            // endIndex is passed to the service as given, together with the session's security
            // token.
            client.GetTaggingTemplateInfoListAsync(channelId, startIndex, endIndex, sessionManager.SecurityToken);
        }
    }
}
