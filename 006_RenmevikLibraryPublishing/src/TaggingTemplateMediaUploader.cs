/*
 * Uploads a tagging template's thumbnail to a channel's content pool as one background transfer
 * job, then points the template at the uploaded copy. DoWorkInternal opens the transfer session
 * unless it is already open, queues the thumbnail job, and starts and waits for each job in turn.
 * It then closes the session and remaps the paths. It checks for user requests between steps.
 * QueueTransferJobs stores the job id that RemapMediaPaths later reads back, so queuing must
 * happen before remapping. Opening and closing go through RetryOnExceptionType with
 * IsNetworkException predicates and a count of 3.
 */
using System;
using System.IO;
using Renmevik.Common;
using Renmevik.Model.Session;
using Renmevik.Publishing.BackgroundTransferService;
using Renmevik.Component.ReporterLib;


namespace Renmevik.Library.Publishing
{
    public class TaggingTemplateMediaUploader : BackgroundTransferJobContractor
    {
        protected ITaggingTemplate m_targetDocument;
        protected IBackgroundUploadManager m_backgroundUploadManager;
        private Int64 m_targetChannelId;
        protected String m_securityToken;
        protected IMediaManager m_mediaManager;

        /// <summary>
        /// Set by QueueTransferJobs; RemapMediaPaths uses it to fetch the same job's target and
        /// credentials.
        /// </summary>
        private Guid m_uploadJobId;

        public TaggingTemplateMediaUploader(ITaggingTemplate document, IMediaManager mediaManager, Int64 targetChannelId, String securityToken, IBackgroundUploadManager backgroundUploadManager) :
            base(backgroundUploadManager)
        {
            this.m_targetDocument = document;
            this.m_mediaManager = mediaManager;
            this.m_targetChannelId = targetChannelId;
            this.m_backgroundUploadManager = backgroundUploadManager;
            this.m_securityToken = securityToken;

            this.State = BackgroundWorkerState.Available;
            this.Name = "TaggingTemplate Media Uploader";
        }

        /// <summary>
        /// If no worker thread is running, the job is marked Canceled and cleared at once.
        /// Otherwise it becomes CancelRequested and cancels a live current sub-job. When no sub-job
        /// is live, it aborts an open session with a retry count of 1 and no predicates, then sets
        /// the cancel event.
        /// </summary>
        public override void Cancel()
        {
            base.LogInfo(String.Format("{0}: Cancel ({1})", this.GetType(), this.Id));

            // wake up and terminate
            if (this.m_workerThread == null || !this.m_workerThread.IsAlive)
            {
                this.State = BackgroundWorkerState.Canceled;
                this.Clear(true);
            }
            else
            {
                this.State = BackgroundWorkerState.CancelRequested;

                // Cancel action is called asynchronously.
                // It means that the call is managed through delegates in a separate thread (or BackgroundWorker thread).
                if (this.CurrentJob != null && (this.CurrentJob as IBackgroundWorker).IsAlive)
                {
                    (this.CurrentJob as IBackgroundWorker).Cancel();
                }
                else
                {
                    if (this.m_backgroundUploadManager.IsSessionOpened(this.m_transferJobSessionId))
                    {
                        this.RetryOnExceptionType(
                          new Action(this.AbortTransferSession),
                          null,
                          null,
                          1);
                    }

                    m_cancelEvent.Set();
                }
            }
        }

        protected override void DoWorkInternal()
        {
            // Skipped when this session id is already open, so a rerun reuses the existing
            // session.
            if (!this.m_backgroundUploadManager.IsSessionOpened(this.m_transferJobSessionId))
            {
                this.RetryOnExceptionType(
                      new Action(this.OpenTransferSession),
                      new Predicate<Exception>(this.IsNetworkException),
                      new Predicate<Exception>(this.IsNetworkException),
                      3);

                this.CheckUserRequest();
            }

            this.QueueTransferJobs();
            this.CheckUserRequest();
            // StartNextJob's result drives the loop; each started job is waited on before the next
            // one starts.
            while (this.StartNextJob())
            {
                this.WaitAsyncCallResponse(true);
                this.CheckUserRequest();
            }

            // Closes only a session that is still open, for example not one ended by a cancel
            // abort.
            if (this.m_backgroundUploadManager.IsSessionOpened(this.m_transferJobSessionId))
            {
                this.RetryOnExceptionType(
                new Action(this.CloseTransferSession),
                new Predicate<Exception>(this.IsNetworkException),
                new Predicate<Exception>(this.IsNetworkException),
                3);

                this.CheckUserRequest();
            }

            // once jobs are done, remap
            this.RemapMediaPaths();
            this.CheckUserRequest();
        }

        /// <summary>
        /// The session is keyed by the template's Guid and the channel id and is authorised by the
        /// security token.
        /// </summary>
        protected virtual void OpenTransferSession()
        {
            this.m_backgroundUploadManager.OpenSessionForContentPool(
                this.m_transferJobSessionId,
                this.m_targetDocument.Guid,
                m_targetChannelId,
                this.m_securityToken);
        }

        [Obsolete]
        private void OnSessionOpened(object sender, System.Guid sessionId, Exception error)
        {
            this.m_backgroundUploadManager.SessionOpened -= new Renmevik.Publishing.BackgroundTransferService.SessionEventHandler(this.OnSessionOpened);
            if (error != null)
            {
                this.Error = error;
            }
            this.AcknowledgeAsyncCallResponse();
        }

        protected void CloseTransferSession()
        {
            this.m_backgroundUploadManager.CloseSession(this.m_transferJobSessionId);
        }

        [Obsolete]
        private void OnSessionClosed(object sender, System.Guid sessionId, System.Exception error)
        {
            this.m_backgroundUploadManager.SessionClosed -= new Renmevik.Publishing.BackgroundTransferService.SessionEventHandler(this.OnSessionClosed);
            if (error != null)
            {
                this.Error = error;
            }
            this.AcknowledgeAsyncCallResponse();
        }

        /// <summary>
        /// Abort failures are logged and swallowed, so Cancel continues and still sets the cancel
        /// event.
        /// </summary>
        protected void AbortTransferSession()
        {
            try
            {
                this.m_backgroundUploadManager.AbortSession(this.m_transferJobSessionId);
            }
            catch (Exception ex)
            {
                this.LogError("Failed abort of transfer upload session", ex);
            }
        }

        [Obsolete]
        private void OnSessionAborted(object sender, System.Guid sessionId, System.Exception error)
        {
            this.m_backgroundUploadManager.SessionAborted -= new Renmevik.Publishing.BackgroundTransferService.SessionEventHandler(this.OnSessionAborted);
            this.Cancel();
        }

        protected void EnsureThreadUICulture()
        {

        }

        /// <summary>
        /// Queues exactly one job, for the thumbnail; new Uri throws on a null or empty Thumbnail,
        /// which is why TaggingTemplateUploader adds this uploader only when Thumbnail is
        /// non-empty.
        /// </summary>
        protected override void QueueTransferJobs()
        {
            EnsureThreadUICulture();

            // Thumbnail may be relative or absolute (a rooted path, as the panel factory stores it);
            // relative values are resolved through the media manager before upload.
            Uri source = new Uri(this.m_targetDocument.Thumbnail, Path.IsPathRooted(this.m_targetDocument.Thumbnail) ? UriKind.Absolute : UriKind.RelativeOrAbsolute);
            IBackgroundTransferJob job = this.m_backgroundUploadManager.CreateJobInSession(this.m_transferJobSessionId);

            if (source.IsAbsoluteUri == false)
            {
                source = m_mediaManager.GetAbsoluteUri(source);
            }

            // For a relative "thumbs/t 1.png", the resolved path's file name "t 1.png" is made
            // web-safe and used as the upload name.
            string safeName = Path.GetFileName(source.LocalPath);
            safeName = BackgroundUploadManager.GetSafeNameForWeb(safeName);
            // Map the path of the file of the file to upload
            job.Assign(source.LocalPath, safeName);
            job.Name = "Thumbnail Upload";
            // Keeps the original, unresolved Thumbnail text for display.
            job.Description = this.m_targetDocument.Thumbnail;
            this.m_uploadJobId = job.Id;

            this.RegisterToJobsInSession(this.m_transferJobSessionId);
        }

        private static string UrlPathEncode(string path)
        {
            return System.Web.HttpUtility.UrlPathEncode(path);
        }

        /// <summary>
        /// Throws if the job has no credentials; otherwise it sets MediaRootDir to the validated
        /// remote root and replaces Thumbnail with the URL-path-encoded target, so "thumbs/t 1.png"
        /// becomes "thumbs/t%201.png".
        /// </summary>
        protected override void RemapMediaPaths()
        {
            IBackgroundTransferJob job = this.m_backgroundUploadManager.GetJob(this.m_uploadJobId);
            IBackgroundTransferCredentials creds = job.Credentials;
            if (creds == null)
            {
                throw ExceptionFactory.CreateException("No credentials");
            }

            this.m_targetDocument.MediaRootDir = creds.ValidatedRootFolder;

            string relativeURL = UrlPathEncode(job.Target);

            LogHelper.LogInfo(Logger, string.Format("Remapping tagging thumbnail {0} --> {1}", job.Source, relativeURL));
            m_targetDocument.Thumbnail = relativeURL;
        }
    }
}
