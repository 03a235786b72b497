/*
 * Uploads a tagging template's serialized body to a channel through a web service client and keeps
 * the URL the service returns. DoWorkInternal opens the client, serializes the template, starts
 * the asynchronous add and blocks until the completion handler acknowledges it, then closes the
 * client. It checks for user requests between steps. The completion handler stores either the
 * returned URL or the error before it releases the wait.
 */
using Renmevik.Model.WebSession;
using System;
using Renmevik.Common;
using Renmevik.Component.ReporterLib;
using Renmevik.Model.Session;
using System.ComponentModel;


namespace Renmevik.Library.Publishing
{
    public class TaggingTemplateBodyUploader : PublishingJobImp
    {
        /// <summary>
        /// The job is Available as soon as it is built, and Description is copied from Name at this
        /// point only.
        /// </summary>
        public TaggingTemplateBodyUploader(ITaggingTemplate taggingTemplate, Int64 targetChannelId, String securityToken)
        {
            this.m_document = taggingTemplate;
            this.m_targetChannelId = targetChannelId;
            this.m_securityToken = securityToken;

            this.State = BackgroundWorkerState.Available;
            this.RemoteDocumentURL = null;

            this.Description = this.Name;
        }

        public String RemoteDocumentURL
        {
            get;
            private set;
        }

        /// <summary>
        /// Reports only 0 or 1.0, with no intermediate values, so a job that is still Working
        /// already reports 1.0.
        /// </summary>
        public override double Progress
        {
            get
            {
                if (this.State == BackgroundWorkerState.Available)
                {
                    return 0;
                }
                else
                {
                    return 1.0;
                }
            }
        }

        /// <summary>
        /// Also detaches the completion handler and drops the client, so the next run's OpenService
        /// builds a fresh one.
        /// </summary>
        public override void Clear(bool nuke)
        {
            base.Clear(nuke);

            //  Close the soap service object
            this.CloseService();
        }

        protected override void DoWorkInternal()
        {
            // Open
            this.OpenService();
            this.CheckUserRequest();

            // serialize
            this.SerializeDocument();
            this.CheckUserRequest();

            // add document to collection
            base.ResetAsyncCallResponse();
            // The wait is reset before this call, so the acknowledgement sent by the completion
            // handler belongs to this request.
            this.AddDocumentToCollection();
            // wait for completion
            base.WaitAsyncCallResponse(true);
            this.CheckUserRequest();

            // Close
            this.CloseService();
        }

        /// <summary>
        /// Records the outcome before acknowledging, so RemoteDocumentURL or Error is set by the
        /// time the waiting worker resumes.
        /// </summary>
        private void m_cbsService_AddTaggingTemplateToChannelCompleted(object sender, AsyncCompletedEventArgs<string> e)
        {
            this.CompleteTransaction(e);
            base.AcknowledgeAsyncCallResponse();
        }

        private void AddDocumentToCollection()
        {
            this.m_cbsService.AddTaggingTemplateToChannelAsync(
                this.m_targetChannelId, 
                this.m_serializedDocument, 
                this.m_securityToken);
        }
        
        /// <summary>
        /// Produces the web service serialized form of the tagging template.
        /// </summary>
        private void SerializeDocument()
        {
            this.m_serializedDocument = this.m_document.GenerateWebServiceSerializedForm();
        }

        /// <summary>
        /// The URL is kept only when there is no error and the job was not Canceled; a cancelled
        /// job with a result leaves RemoteDocumentURL null, and an error is logged and stored in
        /// Error.
        /// </summary>
        private void CompleteTransaction(AsyncCompletedEventArgs<string> e)
        {
            Exception error = ErrorHelper.GetWCFClientResultException(e);

            if (error == null && this.State != BackgroundWorkerState.Canceled)
            {
                this.RemoteDocumentURL = e.Result;
            }

            if (error != null)
            {
                LogHelper.LogException(Logger, "TaggingTemplateBodyUploader job has failed.", error);
                this.Error = error;
            }
        }

        /// <summary>
        /// Creates the client and subscribes the handler only when no client exists, so repeated
        /// calls add no second subscription.
        /// </summary>
        void OpenService()
        {
            if (this.m_cbsService == null)
            {
                this.m_cbsService = WebServiceClient.Create();
                this.m_cbsService.AddTaggingTemplateToChannelCompleted += new EventHandler<AsyncCompletedEventArgs<string>>(this.m_cbsService_AddTaggingTemplateToChannelCompleted);
            }
        }

        /// <summary>
        /// Unsubscribes before dropping the client; a second call finds it null and does nothing.
        /// </summary>
        void CloseService()
        {
            if (this.m_cbsService != null)
            {
                this.m_cbsService.AddTaggingTemplateToChannelCompleted -= this.m_cbsService_AddTaggingTemplateToChannelCompleted;
                this.m_cbsService = null;
            }
        }

        private ITaggingTemplate m_document;
        private String m_securityToken;
        private Int64 m_targetChannelId;
        private WebServiceClient m_cbsService;
        private String m_serializedDocument;
     }
}
