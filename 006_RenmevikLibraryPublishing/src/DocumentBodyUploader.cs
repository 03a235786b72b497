using System;
using Renmevik.Common;
using Renmevik.Component.ReporterLib;
using Renmevik.Library.Base;
using Renmevik.Library.Publishing.Resources;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;

namespace Renmevik.Library.Publishing
{
    /// <summary>
    /// Sends the serialized document to the collection through the web service and keeps the URL
    /// it returns.
    /// </summary>
    public class DocumentBodyUploader : PublishingJobImp
    {
        public DocumentBodyUploader(Document document, Int64 targetCollectionId, ISessionManager sessionManager)
        {
            this.m_document = document;
            this.m_targetCollectionId = targetCollectionId;
            this.m_sessionManager = sessionManager;

            this.State = BackgroundWorkerState.Available;
            this.Name = LibraryPublishingStrings.IDS_JOBNAME_BODYUPLOAD;
            this.Description = this.Name;
        }

        public String RemoteDocumentURL
        {
            get;
            private set;
        }

        protected override void DoWorkInternal()
        {
            WebServiceClient service = WebServiceClient.Create();
            service.AddDocumentToCollectionCompleted += this.OnAddDocumentToCollectionCompleted;
            try
            {
                // The document is serialized once its media have been remapped to their uploaded targets.
                base.ResetAsyncCallResponse();
                service.AddDocumentToCollectionAsync(this.m_targetCollectionId, this.m_document.GenerateWebServiceSerializedForm(), this.m_sessionManager.SecurityToken);
                base.WaitAsyncCallResponse(true);
                this.CheckUserRequest();
            }
            finally
            {
                service.AddDocumentToCollectionCompleted -= this.OnAddDocumentToCollectionCompleted;
            }
        }

        /// <summary>
        /// The URL is kept only on success; any error is logged and stored in Error.
        /// </summary>
        private void OnAddDocumentToCollectionCompleted(object sender, AsyncCompletedEventArgs<string> e)
        {
            Exception error = ErrorHelper.GetWCFClientResultException(e);
            if (error == null)
            {
                this.RemoteDocumentURL = e.Result;
            }
            else
            {
                LogHelper.LogException(Logger, "DocumentBodyUploader job has failed.", error);
                this.Error = error;
            }
            base.AcknowledgeAsyncCallResponse();
        }

        private Document m_document;
        private Int64 m_targetCollectionId;
        private ISessionManager m_sessionManager;
    }
}
