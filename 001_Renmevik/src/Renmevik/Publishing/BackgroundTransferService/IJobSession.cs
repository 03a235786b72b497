namespace Renmevik.Publishing.BackgroundTransferService
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// The jobs in one session, plus their combined progress.
    /// </summary>
    public interface IJobSession : IList<IBackgroundTransferJob>
    {
        /// <summary>
        /// Gets the session's transfer progress.
        /// </summary>
        ITransferJobProgress SessionProgress
        {
            get;
        }
    }
}
