using System;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using Renmevik.Publishing.BackgroundTransferService;

namespace Renmevik.Library.Publishing
{
    /// <summary>
    /// Uploads a document to a collection in two steps: its local media go up first, so the
    /// remapped media paths are in place before the body uploader sends the document.
    /// </summary>
    public class DocumentUploader : PublishingJobContractor, IDocumentUploader
    {
        public DocumentUploader()
        {
            this.m_targetCollectionId = -1;
            this.TryPrepare();
        }

        /// <summary>
        /// Where the document was published; set once the body upload has succeeded.
        /// </summary>
        public String RemoteDocumentURL
        {
            get { return this.m_bodyUploader == null ? null : this.m_bodyUploader.RemoteDocumentURL; }
        }

        /// <summary>
        /// The destination collection; -1 for none.
        /// </summary>
        public Int64 TargetCollection
        {
            get { return this.m_targetCollectionId; }
            set
            {
                this.CheckModifiable();
                this.m_targetCollectionId = value;
                this.TryPrepare();
            }
        }

        public Document Document
        {
            get { return this.m_document; }
            set
            {
                this.CheckModifiable();
                this.m_document = value;
                this.TryPrepare();
            }
        }

        /// <summary>
        /// The media manager of the session the document comes from.
        /// </summary>
        public IMediaManager MediaManager
        {
            set
            {
                this.CheckModifiable();
                this.m_mediaManager = value;
                this.TryPrepare();
            }
        }

        /// <summary>
        /// The signed-in session the document is uploaded with; its token is read when each step starts.
        /// </summary>
        public ISessionManager SessionManager
        {
            get { return this.m_sessionManager; }
            set
            {
                this.CheckModifiable();
                this.m_sessionManager = value;
                this.TryPrepare();
            }
        }

        /// <summary>
        /// Job inputs cannot change while the job runs or is cancelling.
        /// </summary>
        private void CheckModifiable()
        {
            if (this.State == BackgroundWorkerState.Working || this.State == BackgroundWorkerState.Canceling)
            {
                throw new InvalidOperationException("Cannot modify job properties in current state: " + this.State.ToString());
            }
        }

        /// <summary>
        /// Moves to Available when the document, its media manager, the session and a target
        /// collection are all set, NotAvailable otherwise.
        /// </summary>
        private void TryPrepare()
        {
            this.Error = null;
            if (this.m_document != null && this.m_mediaManager != null && this.m_sessionManager != null && this.m_targetCollectionId != -1)
            {
                this.BookSubContractors();
                this.State = BackgroundWorkerState.Available;
            }
            else
            {
                this.State = BackgroundWorkerState.NotAvailable;
                this.ReleaseSubContractors();
            }
        }

        protected override void BookSubContractors()
        {
            this.ReleaseSubContractors();

            this.AddSubContractor(new DocumentMediaUploader(this.m_document, this.m_mediaManager, this.m_targetCollectionId, this.m_sessionManager, AmazonS3UploadManager.Instance));
            this.m_bodyUploader = new DocumentBodyUploader(this.m_document, this.m_targetCollectionId, this.m_sessionManager);
            this.AddSubContractor(this.m_bodyUploader);
        }

        protected override void ReleaseSubContractors()
        {
            base.ReleaseSubContractors();
            this.m_bodyUploader = null;
        }

        private Document m_document;
        private Int64 m_targetCollectionId;
        private IMediaManager m_mediaManager;
        private ISessionManager m_sessionManager;
        private DocumentBodyUploader m_bodyUploader;
    }
}
