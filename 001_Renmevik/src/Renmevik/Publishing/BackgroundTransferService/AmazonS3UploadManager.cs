/*
 * Asks the platform web service for an upload context, turns its AWS credentials into per-session
 * S3 credentials and hands them to that session's upload jobs. OpenSession blocks until the
 * service answers or the timeout passes, and the async variants run the same work on the thread
 * pool. Credentials stay in m_sessions from Open until CloseSession or AbortSession. Jobs created
 * before Open get them when Open runs, and jobs created after get them in CreateJobInstance.
 * SessionOpened, SessionClosed and SessionAborted are raised on whichever thread did the work.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Amazon;
using Renmevik.Library.Web;
using Renmevik.Model.WebSession;

namespace Renmevik.Publishing.BackgroundTransferService
{
    /// <summary>
    /// Opens upload contexts on the platform and uploads their files to S3 with the storage
    /// credentials each context carries.
    /// </summary>
    public class AmazonS3UploadManager : BackgroundUploadManager, IBackgroundUploadManager
    {
        /// <summary>
        /// Created when the type is first used; Instance always returns this one object.
        /// </summary>
        private static AmazonS3UploadManager g_instance = new AmazonS3UploadManager();
        /// <summary>
        /// Credentials per session identifier; every access locks this dictionary itself.
        /// </summary>
        private Dictionary<Guid, AmazonS3TransferCredentials> m_sessions = new Dictionary<Guid, AmazonS3TransferCredentials>();
        /// <summary>
        /// Seconds that WaitForContext waits for the service's reply.
        /// </summary>
        private const int OPEN_SESSION_TIMEOUT = 120;

        public static IBackgroundUploadManager Instance { get { return g_instance; } }

        public event SessionEventHandler SessionClosed;
        public event SessionEventHandler SessionOpened;
        public event SessionEventHandler SessionAborted;

        protected override IBackgroundTransferJob CreateJobInstance(Guid sessionId)
        {
            // Built outside the lock, since only the credentials lookup needs it.
            AmazonS3PausableUploadJob job = new AmazonS3PausableUploadJob(sessionId, Logger);
            lock (m_sessions)
            {
                AmazonS3TransferCredentials credentials;
                // No entry yet means the session is not open, so the job starts without
                // credentials and Open fills them in later.
                if (m_sessions.TryGetValue(sessionId, out credentials))
                    job.Credentials = credentials;
            }
            return job;
        }

        public void OpenSession(Guid sessionIdentifier, Guid documentId, long collectionId, string securityToken)
        {
            OpenSession(sessionIdentifier, documentId, collectionId, securityToken, null);
        }

        public void OpenSession(Guid sessionIdentifier, Guid documentId, long collectionId, string securityToken, string remoteRootFolder)
        {
            WebServiceClient client = WebServiceClient.Create();
            // The completed handler is attached before the request is sent, so a reply raised
            // during the call itself is still caught.
            CBSUploadContextAck ack = WaitForContext(handler => client.CreateMediaUploadSessionContextCompleted += handler,
                () => client.CreateMediaUploadSessionContextAsync(collectionId, new CBSUploadContextRequest(), securityToken));
            Open(sessionIdentifier, ack, remoteRootFolder);
        }

        public void OpenSessionForContentPool(Guid sessionIdentifier, Guid documentId, long channelId, string securityToken)
        {
            WebServiceClient client = WebServiceClient.Create();
            CBSUploadContextAck ack = WaitForContext(handler => client.CreateMediaUploadSessionContextForContentPoolCompleted += handler,
                () => client.CreateMediaUploadSessionContextForContentPoolAsync(channelId, new CBSUploadContextRequest(), securityToken));
            // Content-pool sessions always use the root folder the service validated.
            Open(sessionIdentifier, ack, null);
        }

        public void OpenSessionAsync(Guid sessionIdentifier, Guid documentId, long collectionId, string securityToken)
        {
            OpenSessionAsync(sessionIdentifier, documentId, collectionId, securityToken, null);
        }

        public void OpenSessionAsync(Guid sessionIdentifier, Guid documentId, long collectionId, string securityToken, string remoteRootFolder)
        {
            // Failures here cannot reach the caller, so they are reported as SessionAborted
            // carrying the exception; success is reported by Open as SessionOpened.
            Task.Run(() =>
            {
                try
                {
                    OpenSession(sessionIdentifier, documentId, collectionId, securityToken, remoteRootFolder);
                }
                catch (Exception ex)
                {
                    RaiseSessionEvent(SessionAborted, sessionIdentifier, ex);
                }
            });
        }

        public void CloseSession(Guid sessionIdentifier)
        {
            // Only the credentials go; the session's jobs stay registered and keep the credentials
            // already given to them.
            lock (m_sessions)
                m_sessions.Remove(sessionIdentifier);
            RaiseSessionEvent(SessionClosed, sessionIdentifier, null);
        }

        public void CloseSessionAsync(Guid sessionIdentifier)
        {
            Task.Run(() => CloseSession(sessionIdentifier));
        }

        public void AbortSession(Guid sessionIdentifier)
        {
            lock (m_sessions)
                m_sessions.Remove(sessionIdentifier);
            // Unlike CloseSession, live jobs of the session are cancelled, cleared and dropped.
            RemoveJobsOfSession(sessionIdentifier);
            RaiseSessionEvent(SessionAborted, sessionIdentifier, null);
        }

        public void AbortSessionAsync(Guid sessionIdentifier)
        {
            Task.Run(() => AbortSession(sessionIdentifier));
        }

        public bool IsSessionOpened(Guid sessionIdentifier)
        {
            lock (m_sessions)
                return m_sessions.ContainsKey(sessionIdentifier);
        }

        /// <summary>
        /// Blocks the calling thread until the reply arrives. It throws TimeoutException after
        /// OPEN_SESSION_TIMEOUT seconds, rethrows the service's error, and throws
        /// InvalidCredentialsFormat when the reply or its AWS credentials are null.
        /// </summary>
        private static CBSUploadContextAck WaitForContext(Action<EventHandler<AsyncCompletedEventArgs<CBSUploadContextAck>>> listen, Action call)
        {
            AsyncCompletedEventArgs<CBSUploadContextAck> reply = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            listen((sender, e) => { reply = e; done.Set(); });
            call();
            if (!done.Wait(TimeSpan.FromSeconds(OPEN_SESSION_TIMEOUT)))
                throw new TimeoutException("AmazonS3UploadManager: no upload context received");
            if (reply.Error != null)
                throw reply.Error;
            if (reply.Result == null || reply.Result.AWSCredentials == null)
                throw new BackgroundTransferException(BackgroundTransferExceptionCode.InvalidCredentialsFormat);
            return reply.Result;
        }

        private void Open(Guid sessionIdentifier, CBSUploadContextAck ack, string remoteRootFolder)
        {
            CBSAWSCredentials aws = ack.AWSCredentials;
            // A root folder given by the caller replaces the one the service validated, and the
            // region is looked up by its system name, such as "eu-west-1".
            AmazonS3TransferCredentials credentials = new AmazonS3TransferCredentials
            {
                SecurityToken = ack.SessionSecurityToken,
                SymetricEncryptionKey = ack.SymetricEncryptionKey,
                ValidatedRootFolder = remoteRootFolder ?? ack.ValidatedRootFolder,
                AWSAccessKeyId = aws.AccessKeyId,
                AWSSecretAccessKey = aws.SecretAccessKey,
                AWSSessionToken = aws.SessionToken,
                BucketName = aws.BucketName,
                RegionEndPoint = RegionEndpoint.GetBySystemName(aws.Region)
            };
            lock (m_sessions)
                m_sessions[sessionIdentifier] = credentials;
            // Only jobs without credentials are filled in; a job that already holds credentials
            // keeps them.
            foreach (IBackgroundTransferJob job in GetJobsInSession(sessionIdentifier))
                if (job.Credentials == null)
                    job.Credentials = credentials;
            RaiseSessionEvent(SessionOpened, sessionIdentifier, null);
        }

        /// <summary>
        /// The handler is passed in by value, so the null check and the call use the same snapshot
        /// of subscribers.
        /// </summary>
        private void RaiseSessionEvent(SessionEventHandler handler, Guid sessionIdentifier, Exception error)
        {
            if (handler != null)
                handler(this, sessionIdentifier, error);
        }
    }
}
