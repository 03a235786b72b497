/*
 * Exception for upload service failures that keeps the service's error code and shows it after the
 * given text whenever Message is read.
 */
using System;

namespace Renmevik.MediaServerUploadService.Core
{
  public class UploadServiceException : Exception
  {
    internal UploadServiceException(MediaServerUploadServiceCoreErrors.ErrorCodes code, string msg) : base(msg) { Code = code; }

    public MediaServerUploadServiceCoreErrors.ErrorCodes Code { get; private set; }

    public override string Message
    {
      get
      {
        return String.Format("{0} (Error code is {1})", base.Message, Code);
      }
    }
  }
}
