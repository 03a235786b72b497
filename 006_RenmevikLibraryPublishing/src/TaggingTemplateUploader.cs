/*
 * Uploads a tagging template to a channel as a chain of sub-jobs: a thumbnail media upload when
 * the template has a thumbnail, then the body upload. Each setter refuses changes while the job is
 * Working or Canceling, then calls TryPrepare. TryPrepare rebuilds the sub-jobs from the current
 * values and marks the job Available only when the template, the media manager and a non-empty
 * token are all set; otherwise the job is NotAvailable. The channel id is not part of that check,
 * so the default -1 still allows Available.
 */
using Renmevik.Common;
using Renmevik.Component.ReporterLib;
using Renmevik.Model.Session;
using Renmevik.Publishing.BackgroundTransferService;
using System;

namespace Renmevik.Library.Publishing
{
    public class TaggingTemplateUploader : PublishingJobContractor, ITaggingTemplateUploader
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TaggingTemplateUploader"/> class.
        /// </summary>
        /// <param name="taggingTemplate">The tagging template to upload.</param>
        /// <param name="mediaManager">The media manager of the tagging template.</param>
        /// <param name="targetChannelId">The destination channel for upload.</param>
        public TaggingTemplateUploader(ITaggingTemplate taggingTemplate, IMediaManager mediaManager, Int64 targetChannelId, String securityToken)
        {
            this.m_targetTaggingTemplate = taggingTemplate;
            this.m_targetChannelId = targetChannelId;
            this.m_mediaManager = mediaManager;
            this.m_securityToken = securityToken;

            // The BackgroundUploadManager setter itself calls TryPrepare, so TryPrepare runs twice
            // here; the second call rebuilds the same sub-jobs.
            this.BackgroundUploadManager = AmazonS3UploadManager.Instance;
            this.TryPrepare();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TaggingTemplateUploader"/> class.
        /// </summary>
        public TaggingTemplateUploader()
        {
            // With these defaults TryPrepare leaves the job NotAvailable until the template, media
            // manager and token are set.
            this.m_targetTaggingTemplate = null;
            this.m_targetChannelId = -1;
            this.m_securityToken = null;
            this.m_mediaManager = null;

            this.BackgroundUploadManager = AmazonS3UploadManager.Instance;

            this.TryPrepare();
        }

        /// <summary>
        /// A null value is ignored and the previous manager stays. Unlike the other setters, this
        /// one does not throw while Working or Canceling; it only skips the rebuild.
        /// </summary>
        public IBackgroundUploadManager BackgroundUploadManager
        {
            get { return this.m_backgroundUploadManager; }
            set
            {
                if (value == null) { return; }
                this.m_backgroundUploadManager = value;
                if (this.State != BackgroundWorkerState.Working && this.State != BackgroundWorkerState.Canceling)
                {
                    this.TryPrepare();
                }
            }
        }

        /// <summary>
        /// Gets the target channel id.
        /// </summary>
        /// <value>The target channel id.</value>
        public Int64 TargetChannelId
        {
            get
            {
                return this.m_targetChannelId;
            }
            set
            {
                // Sub-jobs copy the channel id when they are built, so TryPrepare must rebuild
                // them after any change for the new value to take effect.
                if (this.State == BackgroundWorkerState.Working || this.State == BackgroundWorkerState.Canceling)
                {
                    throw new InvalidOperationException("Cannot modify job properties in current state: " + this.State.ToString());
                }
                this.m_targetChannelId = value;
                this.TryPrepare();
            }
        }

        /// <summary>
        /// Gets the Tagging Template to upload.
        /// </summary>
        /// <value>The document.</value>
        public ITaggingTemplate TaggingTemplate
        {
            get
            {
                return this.m_targetTaggingTemplate;
            }
            set
            {
                if (this.State == BackgroundWorkerState.Working || this.State == BackgroundWorkerState.Canceling)
                {
                    throw new InvalidOperationException("Cannot modify job properties in current state: " + this.State.ToString());
                }
                this.m_targetTaggingTemplate = value;
                this.TryPrepare();
            }
        }

        /// <summary>
        /// Gets the media manager of the Session being uploaded.
        /// </summary>
        /// <value>The media manager.</value>
        public IMediaManager MediaManager
        {
            // Write-only; the manager is passed only to the thumbnail uploader when it is built.
            set
            {
                if (this.State == BackgroundWorkerState.Working || this.State == BackgroundWorkerState.Canceling)
                {
                    throw new InvalidOperationException("Cannot modify job properties in current state: " + this.State.ToString());
                }
                this.m_mediaManager = value;
                this.TryPrepare();
            }
        }

        public String SecurityToken
        {
            get
            {
                return this.m_securityToken;
            }
            set
            {
                if (this.State == BackgroundWorkerState.Working || this.State == BackgroundWorkerState.Canceling)
                {
                    throw new InvalidOperationException("Cannot modify job properties in current state: " + this.State.ToString());
                }
                this.m_securityToken = value;
                this.TryPrepare();
            }
        }

        /// <summary>
        /// Tries to move to Available state if all necessary job properties are set.
        /// </summary>
        protected void TryPrepare()
        {
            // The setters already check this, so it mainly guards direct calls from subclasses.
            if (this.State == BackgroundWorkerState.Working || this.State == BackgroundWorkerState.Canceling)
            {
                throw new InvalidOperationException();
            }

            // Cleared on every reconfiguration, so an error from an earlier run does not carry
            // over into a fresh Available state.
            this.Error = null;

            // For example, a template and media manager with an empty token give NotAvailable and
            // release any booked sub-jobs.
            if (this.m_targetTaggingTemplate != null && this.m_mediaManager != null && !String.IsNullOrEmpty(this.m_securityToken))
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

        /// <summary>
        /// Creates and books job contractors.
        /// </summary>
        protected override void BookSubContractors()
        {
            // Releasing first keeps repeated TryPrepare calls from piling up duplicate sub-jobs.
            this.ReleaseSubContractors();


            // The thumbnail uploader builds a Uri from Thumbnail, so it is added only when
            // Thumbnail is non-empty, and it is added before the body uploader.
            if (!String.IsNullOrEmpty(this.m_targetTaggingTemplate.Thumbnail))
            {
                this.AddSubContractor(new TaggingTemplateMediaUploader(this.m_targetTaggingTemplate, this.m_mediaManager,
                    this.m_targetChannelId, this.m_securityToken, this.BackgroundUploadManager));
            }
            // The body upload is always booked, even when there is no thumbnail.
            this.AddSubContractor(new TaggingTemplateBodyUploader(this.m_targetTaggingTemplate, this.m_targetChannelId, this.m_securityToken));
        }

        /// <summary>
        /// Releases job contractors.
        /// </summary>
        protected override void ReleaseSubContractors()
        {
            base.ReleaseSubContractors();
        }

        private ITaggingTemplate m_targetTaggingTemplate;
        private Int64 m_targetChannelId;
        private String m_securityToken;
        private IMediaManager m_mediaManager;
        private IBackgroundUploadManager m_backgroundUploadManager;
    }
}
