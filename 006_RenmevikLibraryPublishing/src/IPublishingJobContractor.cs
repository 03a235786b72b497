using Renmevik.Common;


namespace Renmevik.Library.Publishing
{
    /// <summary>
    /// Represents the abstraction of a publishing job contractor.
    /// This interface is used in the Read/Write process.
    /// Extended information on the job can be obtained with this interface.
    /// The more top level places where these infomration can be displayed and used.
    /// </summary>
    public interface IPublishingJobContractor
    {
        /// <summary>
        /// Number of sub-contractors that make up the job.
        /// </summary>
        int NbrOfContractors
        {
            get;
        }

        /// <summary>
        /// The sub-contractor currently running.
        /// </summary>
        int CurrentContractor
        {
            get;
        }

        /// <summary>
        /// Progress of the current sub-contractor only, not of the whole job.
        /// </summary>
        double CurrentContractorProgress
        {
            get;
        }
    }

    /// <summary>
    /// For jobs that expose detailed progress as a JobProgress value.
    /// </summary>
    public interface IPublishingJobProgressAdvanced
    {
        JobProgress JobProgress
        {
            get;
        }
    }
}
