using System.Collections.Generic;

namespace Renmevik.Publishing.BackgroundTransferService
{
    /// <summary>
    /// The jobs of one transfer session, with the bytes of all of them together.
    /// </summary>
    public class JobSession : List<IBackgroundTransferJob>, IJobSession
    {
        public JobSession(IEnumerable<IBackgroundTransferJob> jobs) : base(jobs)
        {
        }

        public ITransferJobProgress SessionProgress
        {
            get
            {
                TransferJobProgress progress = new TransferJobProgress();
                foreach (IBackgroundTransferJob job in this)
                {
                    progress.BytesTotal += job.TransferProgress.BytesTotal;
                    progress.BytesTransferred += job.TransferProgress.BytesTransferred;
                }
                return progress;
            }
        }
    }
}
