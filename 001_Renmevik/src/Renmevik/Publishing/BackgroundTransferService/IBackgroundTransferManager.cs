namespace Renmevik.Publishing.BackgroundTransferService
{
    using Renmevik.Common;
    using System;
    using Renmevik.Component.ReporterLib;

    /// <summary>
    /// Creates, finds and removes jobs, either singly or grouped by session id.
    /// </summary>
    public interface IBackgroundTransferManager
    {
        /// <summary>
        /// Creates a new job.
        /// </summary>
        /// <returns></returns>
        IBackgroundTransferJob CreateJob();

        /// <summary>
        /// Gets the worker with the specified identifier.
        /// </summary>
        /// <param name="identifier">The id of the worker.</param>
        /// <returns></returns>
        IBackgroundTransferJob GetJob(Guid identifier);

        /// <summary>
        /// Removes the worker with the specified identifier.
        /// </summary>
        /// <param name="identifier">The id of the worker.</param>
        void RemoveJob(Guid identifier);

        /// <summary>
        /// Create a new Job and associate it with a given session
        /// </summary>
        /// <param name="SessionId">The Session Identifier</param>
        /// <returns></returns>
        IBackgroundTransferJob CreateJobInSession(Guid SessionId);

        /// <summary>
        /// Gets the list of jobs associated with a session
        /// </summary>
        /// <param name="sessionId">The Session Identifier</param>
        /// <returns></returns>
        IJobSession GetJobsInSession(Guid sessionId);

        /// <summary>
        /// Remove all jobs associated with a session
        /// </summary>
        /// <param name="SessionIdentifier">The Session Identifier</param>
        void RemoveJobsOfSession(Guid SessionIdentifier);

        /// <summary>
        /// The logger given to the jobs this manager creates.
        /// </summary>
        IComponentLogger Logger { get; set; }
    }
}
