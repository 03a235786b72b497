/*
 * Settable byte counts and percent for an S3 job; nothing here derives Percent from them.
 */
using System;

namespace Renmevik.Publishing.BackgroundTransferService
{
    public class AmazonS3JobProgress : ITransferJobProgress
    {
        public UInt64 BytesTransferred { get; set; }
        public UInt64 BytesTotal { get; set; }
        public Int32 Percent { get; set; }
    }
}
