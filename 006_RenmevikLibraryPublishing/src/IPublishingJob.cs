using Renmevik.Common;
using Renmevik.Component.ReporterLib;

namespace Renmevik.Library.Publishing
{
    public interface IPublishingJob : IBackgroundWorker
    {
        /// <summary>
        /// Tells callers whether the job needs network access to run.
        /// </summary>
        bool RequiresNetwork { get; }
        /// <summary>
        /// Marks whether this job is the last one in its chain.
        /// </summary>
        bool IsEndOfChain { get; set; }

        /// <summary>
        /// Gets or sets the logger object used for logging
        /// </summary>
        IComponentLogger Logger { get; set; }
    }
}
