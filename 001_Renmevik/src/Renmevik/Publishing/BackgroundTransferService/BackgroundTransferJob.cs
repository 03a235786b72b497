/*
 * Holds what every transfer job shares on top of the publishing job. That is the source and target
 * set by Assign, a retry count for network faults, and byte-based progress that subclasses update
 * through m_jobProgress.
 */
using System;
using Renmevik.Component.ReporterLib;
using Renmevik.Library.Publishing;

namespace Renmevik.Publishing.BackgroundTransferService
{
    /// <summary>
    /// Base of the transfer jobs: the publishing worker plus source, target, credentials and byte progress.
    /// </summary>
    public abstract class BackgroundTransferJob : PublishingJobImp, IBackgroundTransferJob
    {
        protected string m_source;
        protected string m_target;
        internal TransferJobProgress m_jobProgress = new TransferJobProgress();

        /// <summary>
        /// Jobs made this way belong to the empty session id, as jobs from CreateJob do.
        /// </summary>
        protected BackgroundTransferJob(IComponentLogger logger) : this(Guid.Empty, logger)
        {
        }

        protected BackgroundTransferJob(Guid sessionId, IComponentLogger logger) : base(sessionId)
        {
            Logger = logger;
            MaxAttemptsOnNetworkFault = 3;
        }

        public string Source { get { return m_source; } }
        public string Target { get { return m_target; } }
        public int MaxAttemptsOnNetworkFault { get; set; }
        public ITransferJobProgress TransferProgress { get { return m_jobProgress; } }
        public abstract IBackgroundTransferCredentials Credentials { get; set; }

        public override double Progress
        {
            // Byte progress wins once a total is known: 512 of 2048 bytes gives 0.25. With a zero
            // total, the base job's progress is used.
            get { return m_jobProgress.BytesTotal == 0 ? base.Progress : (double)m_jobProgress.BytesTransferred / m_jobProgress.BytesTotal; }
        }

        public virtual void Assign(string source, string target)
        {
            m_source = source;
            m_target = target;
            // Name becomes the last segment of the source path; for example, "photos/a.jpg" gives
            // "a.jpg".
            Name = System.IO.Path.GetFileName(source);
        }

        public override string ToString()
        {
            return string.Format("{0} {1} -> {2}", GetType().Name, m_source, m_target);
        }
    }
}
