namespace Renmevik.Publishing.BackgroundTransferService
{
    using System;

    /// <summary>
    /// Instantaneous transfer progress information
    /// </summary>
    public interface ITransferJobProgress
    {
        /// <summary>
        /// Gets the total bytes transferred.
        /// </summary>
        UInt64 BytesTransferred
        {
            get;
        }

        /// <summary>
        /// Gets the total amount of data to transfer.
        /// </summary>
        UInt64 BytesTotal
        {
            get;
        }

        /// <summary>
        /// Gets the percent of the transfer that has already been performed.
        /// </summary>
        Int32 Percent
        {
            get;
        }
    }
}
