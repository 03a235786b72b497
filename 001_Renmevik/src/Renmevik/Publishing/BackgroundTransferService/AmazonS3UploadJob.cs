/*
 * Runs one file upload to an Amazon S3 bucket as a background transfer job whose state callers
 * follow through events. Assign records the local file and its size and, together with Credentials
 * in either order, derives the cloud key and moves the job to Ready. Resume checks source, key,
 * credentials and state, builds a TransferUtility and an upload request, sets Running and starts
 * UploadAsync. A continuation maps the task outcome to Error, Cancelled or Completed, raises the
 * matching event and releases the utility and event hooks. SDK progress events update
 * m_jobProgress and are forwarded as "Progress" modifications.
 */
namespace Renmevik.Publishing.BackgroundTransferService
{
    using Renmevik.Common;
    using Amazon.S3;
    using Amazon.S3.Transfer;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Threading;
    using Renmevik.Component.ReporterLib;

    internal class AmazonS3UploadJob : IBackgroundTransferJob
    {
        private INetworkInformation m_networkInformation = null;
        private AmazonS3TransferCredentials m_amazonTransferCredential;
        private TransferUtility m_transferUtility = null;
        private TransferUtilityUploadRequest m_uploadRequest = null;
        /// <summary>
        /// Created once in the constructor and never replaced, so after Cancel has fired it every
        /// later Resume returns at its first check.
        /// </summary>
        private CancellationTokenSource m_cancellationTokenSource = null;
        private String m_displayName;
        private String m_description;

        private BackgroundWorkerState m_state;
        private string m_source;
        private String m_target;
        /// <summary>
        /// Given to TransferUtility as MinSizeBeforePartUpload: files under 5,005,000 bytes go up
        /// in a single request, larger ones as a multipart upload.
        /// </summary>
        private const int PACKET_SIZE = 5005000; // in bytes 
        private AmazonS3JobProgress m_jobProgress;
        /// <summary>
        /// Byte count at the last logged progress point; with m_progressTime it gives the rate over
        /// the latest interval. Resume resets it to 0.
        /// </summary>
        private long m_transferredBytes;
        private DateTime m_startTime;
        private DateTime m_progressTime;
        /// <summary>
        /// Rates are kept in fields only so the next log line can show them; both use 1024 bits per
        /// kilobit.
        /// </summary>
        private double m_totalBitrateKbitsPerSec;
        private double m_bitrateKbitsPerSec;
        /// <summary>
        /// Schedules the delayed self-call in RetryWhenNetworkIsUnavailable.
        /// </summary>
        private LastActionDispatcherTimer m_lastActionDispatcher = new LastActionDispatcherTimer();

        #region Ctors

        /// <summary>
        /// Starts with a fresh Id, an empty SessionId, empty progress and a workload of 1.0. The
        /// job only becomes Ready once Assign and Credentials have both been supplied.
        /// </summary>
        internal AmazonS3UploadJob(IComponentLogger logger, int numConcurrentRequests)
        {
            NumConcurrentRequests = numConcurrentRequests;
            m_logger = logger;
            Id = Guid.NewGuid();
            SessionId = Guid.Empty;

            m_jobProgress = new AmazonS3JobProgress();
            m_cancellationTokenSource = new CancellationTokenSource();
            WorkLoad = 1.0f; // create a job with default load to one  
            State = BackgroundWorkerState.Idle;
        }

        /// <summary>
        /// Chains to the main constructor first, then overwrites the empty SessionId with the given
        /// session.
        /// </summary>
        internal AmazonS3UploadJob(Guid sessionId, IComponentLogger logger, int numConcurrentRequests) : this(logger, numConcurrentRequests)
        {
            SessionId = sessionId;
        }

        #endregion

        #region Public members

        public String CloudFileKey
        {
            get;
            private set;
        }

        public float WorkLoad
        {
            get;
            set;
        }

        public int NumConcurrentRequests
        {
            get;
            set;
        }

        /// <summary>
        /// Records the source file and its target name. With credentials already set it derives the
        /// cloud key at once; otherwise the raw target waits for the Credentials setter.
        /// </summary>
        public void Assign(string source, string target)
        {
            // A null or empty source is logged and rejected before the file system is touched.
            if (String.IsNullOrEmpty(source))
            {
                Exception e = new ArgumentNullException("AmazonS3UploadJob.Assign");
                LogHelper.LogException(m_logger, "AmazonS3UploadJob.Assign", e);
                throw e;
            }

            // Reads the file length now so BytesTotal is known before any upload starts; a missing
            // or unreadable file is logged and rethrown as a BackgroundTransferException with
            // SourceFileError.
            try 
            { 
                FileInfo fi = new FileInfo(source); 
                m_jobProgress.BytesTotal = (UInt64)fi.Length; 
            }
            catch (Exception exception)
            {
                Exception e = new BackgroundTransferException(exception, BackgroundTransferExceptionCode.SourceFileError, m_source);
                LogHelper.LogException(m_logger, "AmazonS3UploadJob.Assign", exception);
                throw e;
            }

            m_source = source;
            if (Credentials != null)
            {
                AmazonS3TransferCredentials credentials = (AmazonS3TransferCredentials)Credentials;
                CloudFileKey = credentials.GenerateCloudKeyForFile(target);

                // keep target file name without the added root folder
                m_target = CloudFileKey.Substring(credentials.ValidatedRootFolder.Length + 1);
                State = BackgroundWorkerState.Ready;
            }
            else
            {
                m_target = target;
            }
        }

        #endregion

        #region IBackgroundTransferJobProperties implementation

        public IBackgroundTransferCredentials Credentials
        {
            get
            {
                return m_amazonTransferCredential;
            }
            set
            {
                // Null is accepted and clears the credentials; any other type than
                // AmazonS3TransferCredentials throws InvalidCredentialsFormat.
                if (value != null && !(value is AmazonS3TransferCredentials))
                {
                    Exception e = new BackgroundTransferException(BackgroundTransferExceptionCode.InvalidCredentialsFormat);
                    throw e;

                }
                m_amazonTransferCredential = value as AmazonS3TransferCredentials;
                // If Assign already ran, the key is derived here from the stored target, so Assign
                // and Credentials may come in either order. Each call re-derives from the current
                // m_target.
                if (value != null && m_source != null)
                {
                    AmazonS3TransferCredentials credentials = (AmazonS3TransferCredentials)Credentials;
                    CloudFileKey = credentials.GenerateCloudKeyForFile(m_target);
                    m_target = CloudFileKey.Substring(credentials.ValidatedRootFolder.Length + 1);
                    State = BackgroundWorkerState.Ready;
                }
            }
        }

        public Guid Id
        {
            get;
            private set;
        }

        public Guid SessionId
        {
            get;
            private set;
        }

        public String Name
        {
            get { return m_displayName; }
            set
            {
                // Equal values raise nothing; a change raises BackgroundWorkModified with the name
                // "DisplayName".
                if (m_displayName == value) return;
                m_displayName = value;
                NotifyTransferJobModified("DisplayName");
            }
        }

        public String Description
        {
            get { return m_description; }
            set
            {
                if (m_description == value) return;
                m_description = value;
                NotifyTransferJobModified("Description");
            }
        }

        public String Source
        {
            get { return m_source; }
        }

        public String Target
        {
            get { return m_target; }
        }

        public BackgroundWorkerState State
        {
            get
            {
                return m_state;
            }

            private set
            {
                // Only real transitions notify listeners, including the ones made from the upload
                // continuation.
                if (m_state == value) return;
                m_state = value;
                NotifyTransferJobModified("State");
            }
        }

        public bool IsRunning
        {
            get { return State == BackgroundWorkerState.Running; }
        }

        /// <summary>
        /// Suspended counts as alive because Resume turns it straight back into Running.
        /// </summary>
        public bool IsAlive
        {
            get { return (State == BackgroundWorkerState.Running ||
                         State == BackgroundWorkerState.Suspended); }
        }

        public ITransferJobProgress TransferProgress
        {
            get { return m_jobProgress; }
        }

        public double Progress
        {
            // Converts the integer percent to a fraction, e.g. Percent 45 gives 0.45.
            get { return m_jobProgress.Percent / 100f; }
        }

        public Exception Error
        {
            get;
            private set;
        }

        #endregion

        #region Events 

        public event WorkFailedHandler BackgroundWorkFailed;
        public event WorkCompletedHandler BackgroundWorkCompleted;
        public event WorkModifiedHandler BackgroundWorkModified;

        #endregion

        #region IBackgroundTransferJobProperties implementation

        /// <summary>
        /// This job has no extension: reading gives null and setting throws NotSupportedException.
        /// </summary>
        public virtual IAggregatedObject Extension
        {
            get
            {
               return null;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds a fresh S3 client for each start, with a 10-minute request timeout and up to 20
        /// SDK retries per failed request.
        /// </summary>
        private TransferUtility CreateTransferUtility(AmazonS3TransferCredentials credentials)
        {
            AmazonS3Config config = new AmazonS3Config 
            { 
                RegionEndpoint = credentials.RegionEndPoint,
                Timeout = TimeSpan.FromMinutes(10),
                MaxErrorRetry = 20,
            };

            Amazon.Runtime.AWSCredentials awsCredentials = null;
            // A session token means temporary STS credentials, so the three-part
            // SessionAWSCredentials is used; without one, only the key pair is sent.
            if (credentials.AWSSessionToken != null)
            {
                // From STS we got a security toekn to use
                awsCredentials = new Amazon.Runtime.SessionAWSCredentials(credentials.AWSAccessKeyId, credentials.AWSSecretAccessKey, credentials.AWSSessionToken);
            }
            else
            {
                // We got fixed credentials (for development purpose only)
                awsCredentials = new Amazon.Runtime.BasicAWSCredentials(credentials.AWSAccessKeyId, credentials.AWSSecretAccessKey);
            }

            IAmazonS3 s3 = new AmazonS3Client(awsCredentials, config);
            var transferUtilityConfig = new TransferUtilityConfig();
            // Caps how many part requests the multipart upload sends at once.
            transferUtilityConfig.ConcurrentServiceRequests = this.NumConcurrentRequests; 
            transferUtilityConfig.MinSizeBeforePartUpload = PACKET_SIZE;
            LogHelper.LogInfo(m_logger, String.Format("Transfer utility configuration: ConcurrentServiceRequests = {0}, MinSizeBeforePartUpload = {1}", 
                transferUtilityConfig.ConcurrentServiceRequests, transferUtilityConfig.MinSizeBeforePartUpload));
            return new TransferUtility(s3, transferUtilityConfig);
        }

        #endregion

        #region IBackgroundTransferManager implementation

        IComponentLogger m_logger = null;

        public bool CanResume
        {
            get { return true; }
        }

        public int MaxAttemptsOnNetworkFault { get; set; }
        public int WaitRetryTimeOut { get; set; }

        /// <summary>
        /// Starts the upload or lifts a suspension. Preconditions are checked in order, and each
        /// failure is logged and thrown as a BackgroundTransferException.
        /// </summary>
        public void Resume()
        {
            // Cancellation is final: the token source is never renewed, so a cancelled job cannot
            // be restarted.
            if (m_cancellationTokenSource.IsCancellationRequested)
            {
                LogHelper.LogInfo(m_logger, "AmazonS3UploadJob : transfer has been cancelled");
                return;
            }

            // A suspended job only flips back to Running here; no new upload is created.
            if (State == BackgroundWorkerState.Suspended)
            {
                State = BackgroundWorkerState.Running;
                return;
            }

            if (String.IsNullOrEmpty(Source))
            {
                Exception e = new BackgroundTransferException(BackgroundTransferExceptionCode.EmptySourceFile, State.ToString(), "AmazonS3UploadJob.Resume");
                LogHelper.LogException(m_logger, e);
                throw e;
            }

            if (String.IsNullOrEmpty(CloudFileKey))
            {
                Exception e = new BackgroundTransferException(BackgroundTransferExceptionCode.TargetFileError, State.ToString(), "AmazonS3UploadJob.Resume");
                LogHelper.LogException(m_logger, e);
                throw e;
            }

            // The setter guarantees Credentials is either null or this type, so the cast cannot
            // throw.
            AmazonS3TransferCredentials credential = (AmazonS3TransferCredentials)Credentials;
            if (credential == null ||
                String.IsNullOrEmpty(credential.AWSAccessKeyId) ||
                String.IsNullOrEmpty(credential.AWSSecretAccessKey))
            {
                Exception e = new BackgroundTransferException(BackgroundTransferExceptionCode.InvalidCredentialsFormat, State.ToString(), "AmazonS3UploadJob.Resume");
                m_logger.LogError(e);
                throw e;
            }

            // Starting needs Ready; an Idle job (no credentials yet) or a running or finished one
            // is refused.
            if (State != BackgroundWorkerState.Ready && State != BackgroundWorkerState.Suspended)
            {
                Exception e = new BackgroundTransferException(BackgroundTransferExceptionCode.InvalidState, State.ToString(), "AmazonS3UploadJob.Resume");
                m_logger.LogError(e);
                throw e;
            }

            // Subscribes once per start; the handler only logs, and CleanUpResource removes it.
            if (m_networkInformation == null)
            {
                m_networkInformation = NetworkInformation.Instance;
                m_networkInformation.PropertyChanged += new PropertyChangedEventHandler(m_networkInformation_PropertyChanged);
            }

            // For diagnostic purpose : Show file size
            FileInfo fileInfo = new FileInfo(Source);
            LogHelper.LogInfo(m_logger, String.Format("AmazonS3UploadJob: preparing transfer for '{0}' (file size is {1} bytes)", Source, fileInfo.Length));

            // Upload the file to the cloud
            m_transferUtility = CreateTransferUtility(credential);

            // The request is built only when absent; CleanUpResource nulls it after every finished
            // upload, so each new start gets a fresh request and a single progress subscription.
            if (m_uploadRequest == null)
            {
                m_uploadRequest = new TransferUtilityUploadRequest()
                {
                    BucketName = credential.BucketName,
                    Key = CloudFileKey,
                    FilePath = m_source,
                    StorageClass = S3StorageClass.Standard
                };

                m_uploadRequest.UploadProgressEvent += new EventHandler<UploadProgressArgs>(m_uploadRequest_UploadProgressEvent);
            }

            //for diagnostics
            m_transferredBytes = 0L;
            m_startTime = System.DateTime.Now;
            m_progressTime = m_startTime;

            try
            {
                LogHelper.LogInfo(m_logger, String.Format("AmazonS3UploadJob: Starting upload of {0} at time {1}",
                    m_uploadRequest.FilePath, m_startTime));

                // Running is set before the upload starts, so an upload that ends at once does
                // not have its final state overwritten.
                State = BackgroundWorkerState.Running;
                var task = m_transferUtility.UploadAsync(m_uploadRequest, m_cancellationTokenSource.Token);

                // The continuation runs whatever the outcome. A fault is checked first, then
                // cancellation, then normal completion, and resources are released in every case.
                task.ContinueWith((e) =>
                {
                    TimeSpan ts = System.DateTime.Now - m_startTime;

                    if (task.Exception != null)
                    {
                        LogHelper.LogException(m_logger, String.Format("AmazonS3UploadJob: an error occured during upload"), task.Exception);
                        Error = task.Exception;
                        State = BackgroundWorkerState.Error;
                        NotifyTransferJobFailed();
                    }

                    else if (task.IsCanceled)
                    {
                        LogHelper.LogWarning(m_logger, string.Format("AmazonS3UploadJob: Upload task has been canceled"));
                        State = BackgroundWorkerState.Cancelled;
                        // Nothing else special to do...
                    }
                    else if (task.IsCompleted)
                    {

                        // The rate uses 1000 bits per kilobit. For example, 10,000,000 bytes in 20
                        // s gives 80,000,000 / 20,000 = 4000 kbps; a zero duration logs 0.
                        LogHelper.LogInfo(m_logger, String.Format("AmazonS3UploadJob: Upload task completed, transfer done in {0:f2} sec., {1} bytes ({2:f2} kbps)",
                            ts.TotalSeconds, fileInfo.Length, ts.TotalSeconds != 0 ? (double)fileInfo.Length * 8 / (ts.TotalSeconds * 1000.0) : 0.0));
                        State = BackgroundWorkerState.Completed;
                        NotifyTransferJobCompleted();
                    }
                    CleanUpResource();
                });
            }
            catch (Exception e)
            {
                // Exceptions thrown while starting the upload, before the task exists, mark the
                // job Error and raise the failed event.
                State = BackgroundWorkerState.Error;
                Error = e;
                NotifyTransferJobFailed();
            }
        }

        /// <summary>
        /// Only changes State, which Resume later checks to restart the job.
        /// </summary>
        public void Suspend()
        {
            LogHelper.LogInfo(m_logger, "AmazonS3UploadJob.Suspend");
            State = BackgroundWorkerState.Suspended;
        }

        /// <summary>
        /// Allowed only while Ready, Running or Suspended; any other state throws InvalidState.
        /// </summary>
        public void Cancel()
        {
            LogHelper.LogInfo(m_logger, "Cancel");

            if ((State != BackgroundWorkerState.Ready) && (State != BackgroundWorkerState.Running) && (State != BackgroundWorkerState.Suspended))
            {
                Exception e = new BackgroundTransferException(BackgroundTransferExceptionCode.InvalidState, State.ToString(), "AmazonS3UploadJob.Cancel");
                m_logger.LogError(e);
                throw e;
            }

            // UserCancel is set before the token fires; once the upload task ends, the
            // continuation then sets the state that matches the task's outcome.
            State = BackgroundWorkerState.UserCancel;
            // this triggers the cancellation of the upload process
            m_cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Releases the same resources as a finished upload; the nuke flag is not read.
        /// </summary>
        public void Clear(bool nuke)
        {
            CleanUpResource();
        }

        #endregion

        /// <summary>
        /// With no subscribers the event is null and nothing is raised.
        /// </summary>
        private void NotifyTransferJobFailed()
        {
            if (BackgroundWorkFailed != null)
            {
                BackgroundWorkFailed(this);
            }
        }

        private void NotifyTransferJobCompleted()
        {
            if (BackgroundWorkCompleted != null)
            {
                BackgroundWorkCompleted(this);
            }
        }

        private void NotifyTransferJobModified(String propertyName)
        {
            if (BackgroundWorkModified != null)
            {
                BackgroundWorkModified(this, propertyName);
            }
        }

        /// <summary>
        /// Copies the SDK totals into m_jobProgress on every event, then raises a "Progress"
        /// modification.
        /// </summary>
        private void m_uploadRequest_UploadProgressEvent(object sender, UploadProgressArgs e)
        {
            if (m_jobProgress != null)
            {
                m_jobProgress.BytesTransferred = (ulong) e.TransferredBytes;
                m_jobProgress.BytesTotal = (ulong) e.TotalBytes;
                m_jobProgress.Percent = e.PercentDone;

                // only log progress for each MBytes
                if ((e.TransferredBytes - m_transferredBytes) > 1000000L)
                {
                    DateTime now = DateTime.Now;
                    TimeSpan elapsedSinceLastProgress = now - m_progressTime;
                    TimeSpan totalElapsed = now - m_startTime;
                    // For example, 2,000,000 bytes over 4 s gives 2,000,000 × 8 / (4 × 1024) ≈
                    // 3906 Kbps; a zero interval gives 0.
                    m_bitrateKbitsPerSec = elapsedSinceLastProgress.TotalSeconds != 0 ? (e.TransferredBytes - m_transferredBytes) * 8.0 / (elapsedSinceLastProgress.TotalSeconds * 1024) : 0.0;
                    m_totalBitrateKbitsPerSec = totalElapsed.TotalSeconds != 0 ? e.TransferredBytes * 8.0 / (totalElapsed.TotalSeconds * 1024) : 0.0;
                    LogHelper.LogInfo(m_logger, String.Format("AmazonS3UploadJob: transferred {0} of {1}, {2:f2} Kbps, total: {3:f2} Kbps", e.TransferredBytes, e.TotalBytes, m_bitrateKbitsPerSec, m_totalBitrateKbitsPerSec));

                    //update the transferred bytes here to avoid logs on each progress event
                    m_transferredBytes = e.TransferredBytes;
                    m_progressTime = now;
                }

                NotifyTransferJobModified("Progress");
            }
        }

        /// <summary>
        /// Calls Resume when the network is up; otherwise it reschedules itself through
        /// m_lastActionDispatcher after 60,000 ms and repeats until the network returns.
        /// </summary>
        void RetryWhenNetworkIsUnavailable()
        {
            if (m_networkInformation.IsNetworkAvailable)
            {
                LogHelper.LogInfo(m_logger, "Retry: Network is available, resuming transfer");

                Resume();
            }
            else
            {
                // Wait 60 seconds before next retry
                LogHelper.LogError(m_logger, "Retry: Network is not available, waiting 60 seconds...");

                m_lastActionDispatcher.TimedInvoke(60 * 1000, () =>
                {
                    RetryWhenNetworkIsUnavailable();
                });
            }
        }

        /// <summary>
        /// Only logs network availability changes; it takes no action on the transfer.
        /// </summary>
        void m_networkInformation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            bool isNetworkAvailable = m_networkInformation.IsNetworkAvailable;
            string msg = String.Format("NetworkInformation_PropertyChanged: Network is {0}",
                isNetworkAvailable ? "available" : "not available");
            LogHelper.LogInfo(m_logger, msg);
        }

        /// <summary>
        /// Safe to call repeatedly thanks to the null checks. Removing a new delegate instance
        /// works because delegates with the same target and method compare equal. Nulling the
        /// request makes the next start build a new one.
        /// </summary>
        private void CleanUpResource()
        {
            if (m_networkInformation != null)
            {
                m_networkInformation.PropertyChanged -= new PropertyChangedEventHandler(m_networkInformation_PropertyChanged);
                m_networkInformation = null;
            }

            if (m_uploadRequest != null)
            {
                m_uploadRequest.UploadProgressEvent -= new EventHandler<UploadProgressArgs>(m_uploadRequest_UploadProgressEvent);
                m_uploadRequest = null;
            }

            if (m_transferUtility != null)
            {
                m_transferUtility.Dispose();
                m_transferUtility = null;
            }
        }
    }
}
