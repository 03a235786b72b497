/*
 * Byte counts of a transfer, with Percent as a whole percent: 250,000 of 1,000,000 gives 25, and a
 * zero total gives 0.
 */
using System;

namespace Renmevik.Publishing.BackgroundTransferService
{
  class TransferJobProgress : ITransferJobProgress
  {
    public TransferJobProgress(ulong bytesTransferred, ulong bytesTotal)
    {
      BytesTransferred = bytesTransferred;
      BytesTotal = bytesTotal;
    }

    public TransferJobProgress() : this(0, 0)
    {
    }

    public UInt64 BytesTransferred { get; internal set; }

    public UInt64 BytesTotal { get; internal set; }

    public int Percent { get
    {
      if (BytesTotal == 0)
      {
        return 0;
      }
      return (int)((100 * BytesTransferred) / BytesTotal);
    }
    }
  }
}
