/*
 * Registers each job a subclass creates in one list, so jobs can be found by id, grouped by
 * session, and removed one at a time or per session. Every list access locks the list, and the
 * session view is a copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renmevik.Component.ReporterLib;

namespace Renmevik.Publishing.BackgroundTransferService
{
    /// <summary>
    /// Keeps the jobs a manager created, by id and by session.
    /// </summary>
    public abstract class BackgroundTransferManager : IBackgroundTransferManager
    {
        private List<IBackgroundTransferJob> m_jobs = new List<IBackgroundTransferJob>();

        public IComponentLogger Logger { get; set; }

        protected abstract IBackgroundTransferJob CreateJobInstance(Guid sessionId);

        public IBackgroundTransferJob CreateJob()
        {
            return CreateJobInSession(Guid.Empty);
        }

        public IBackgroundTransferJob CreateJobInSession(Guid sessionId)
        {
            IBackgroundTransferJob job = CreateJobInstance(sessionId);
            lock (m_jobs)
                m_jobs.Add(job);
            return job;
        }

        public IBackgroundTransferJob GetJob(Guid identifier)
        {
            // Returns the first job with that id, or null when none is registered.
            lock (m_jobs)
                return m_jobs.FirstOrDefault(job => job.Id == identifier);
        }

        public void RemoveJob(Guid identifier)
        {
            lock (m_jobs)
                m_jobs.RemoveAll(job => job.Id == identifier);
        }

        public IJobSession GetJobsInSession(Guid sessionId)
        {
            // JobSession copies the matching jobs while the lock is held, so callers may walk it
            // while the list changes.
            lock (m_jobs)
                return new JobSession(m_jobs.Where(job => job.SessionId == sessionId));
        }

        public void RemoveJobsOfSession(Guid sessionId)
        {
            // Iterates that copy, which lets RemoveJob change m_jobs inside the loop; live jobs
            // are cancelled before Clear(true) and removal.
            foreach (IBackgroundTransferJob job in GetJobsInSession(sessionId))
            {
                if (job.IsAlive)
                    job.Cancel();
                job.Clear(true);
                RemoveJob(job.Id);
            }
        }
    }
}
