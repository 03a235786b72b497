namespace Renmevik.Publishing.BackgroundTransferService
{
    using System;
    using Renmevik.Common;

    /// <summary>
    /// A single transfer. Assign and Credentials together make the job ready to run.
    /// </summary>
    public interface IBackgroundTransferJob : IBackgroundWorker
    {
        /// <summary>
        /// Assign the initial source and targetdestination of the file to transfer.
        /// </summary>
        /// <param name="source">Source file name</param>
        /// <param name="target">Target file name</param>
        void Assign(String source, String target);


        /// <summary>
        /// Gets or sets the credentials.
        /// </summary>
        /// <value>The transfer credentials.</value>
        IBackgroundTransferCredentials Credentials
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the source of the transfer job
        /// </summary>
        /// <value>The source of the download or upload</value>
        String Source
        {
            get;
        }

        /// <summary>
        /// Gets the target of the transfer job
        /// </summary>
        /// <value>The target of the download or upload</value>
        String Target
        {
            get;
        }

        /// <summary>
        /// Gets the transfer progress.
        /// </summary>
        ITransferJobProgress TransferProgress
        {
            get;
        }

        /// <summary>
        /// How many times remote downloads will be retried when there's a network issue
        /// </summary>
        int MaxAttemptsOnNetworkFault
        {
            get;
            set;
        }
    }
}
