/*
 * Defines the transfer service's exception and its error codes. Each code maps to a message
 * template, filled with up to two arguments when the exception is built. GetWebResultException
 * turns the error of an asynchronous web call into this exception, choosing NetworkProblem or
 * WebServiceProblem by the error's type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.ServiceModel;

namespace Renmevik.Publishing.BackgroundTransferService
{
  /// <summary>
  /// Exception relative to background transfer service
  /// </summary>
  public class BackgroundTransferException : Exception
  {
    /// <summary>
    /// Constructor 
    /// </summary>
    internal BackgroundTransferException() : base()
    {
      // The parameterless and message-only constructors mark the code Undefined.
      Code = BackgroundTransferExceptionCode.Undefined; 
    }

    public BackgroundTransferException(BackgroundTransferExceptionCode code)
      : this(null, code, new object[] { }) { }

    public BackgroundTransferException(BackgroundTransferExceptionCode code, params object[] args)
      : this(null, code, args) { }

    public BackgroundTransferException(Exception innerException, BackgroundTransferExceptionCode code)
      : this(innerException, code, new object[] { }) { }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="innerException">Internal exception error</param>
    /// <param name="code">Code of the exception</param>
    /// <param name="args">Additional arguments, filling the {0} and {1} placeholders of the code's message</param>
    public BackgroundTransferException(Exception innerException, BackgroundTransferExceptionCode code, params object[] args)
      : base(BuildErrorMessage(code, args), innerException)
    {
      // Code and ErrorCode receive the same value here; the other constructors set only Code, or
      // neither.
      Code = code;
      ErrorCode = code;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="message">Error message</param>
    internal BackgroundTransferException(string message) : base(message)
    {
      Code = BackgroundTransferExceptionCode.Undefined;
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="message">Error message</param>
    /// <param name="innerException">Internal exception error</param>
    internal BackgroundTransferException(string message, Exception innerException): base(message, innerException)
    {
    }

    /// <summary>
    /// Code of the exception
    /// </summary>
    public BackgroundTransferExceptionCode Code { get; private set; }

    public BackgroundTransferExceptionCode ErrorCode { get; private set; }

    /// <summary>
    /// The code's message with the arguments given; missing arguments leave their placeholder empty.
    /// </summary>
    private static string BuildErrorMessage(BackgroundTransferExceptionCode code, object[] args)
    {
      // A code with no template uses its enum name, so Undefined yields "Undefined", and only the
      // first two arguments are used. InvalidState with the single argument "Paused" gives
      // "Invalid state Paused for operation .".
      string template;
      if (!s_exceptionMessages.TryGetValue(code, out template))
        template = code.ToString();
      // Two slots match the highest placeholder, {1}. Padding keeps string.Format from throwing
      // when fewer arguments are given.
      object[] filled = new object[] { "", "" };
      Array.Copy(args, filled, System.Math.Min(args.Length, filled.Length));
      return string.Format(template, filled);
    }

    /// <summary>
    /// Retreive a web service exception based on asynchronous web result
    /// </summary>
    public static Exception GetWebResultException(AsyncCompletedEventArgs e)
    {
      // A completed call without error yields null, so callers must check the result before
      // throwing it.
      if (e.Error == null)
      {
        return null;
      }
      else
      {
        if (e.Error is TimeoutException
          || e.Error is CommunicationException
          || e.Error is WebException)
        {
          return new BackgroundTransferException(e.Error, BackgroundTransferExceptionCode.NetworkProblem);
        }
        return new BackgroundTransferException(e.Error, BackgroundTransferExceptionCode.WebServiceProblem);
      }
    }
    
    /// <summary>
    /// Codes missing here, such as Undefined, fall back to their enum name in BuildErrorMessage;
    /// the texts are shared by all instances.
    /// </summary>
    private static Dictionary<BackgroundTransferExceptionCode, string> s_exceptionMessages = new Dictionary<BackgroundTransferExceptionCode, string>()
    {
      {BackgroundTransferExceptionCode.UserCancelRequest,"User has cancelled operation."},
      {BackgroundTransferExceptionCode.InvalidState, "Invalid state {0} for operation {1}."},
      {BackgroundTransferExceptionCode.SourceFileError, "Unable to read local source file {0}" },
      {BackgroundTransferExceptionCode.TargetFileError, "Unable to open local target file {0} for write" },
      {BackgroundTransferExceptionCode.DownloadSourceFileError, "Unable to retrieve remote file {0}" },
      {BackgroundTransferExceptionCode.InvalidCredentialsFormat, "The format of the credentials is invalid" },
      {BackgroundTransferExceptionCode.CannotRemoveRunningJob, "Cannot remove a job from queue while it is running" },
      {BackgroundTransferExceptionCode.EmptySourceFile, "The source file {0} is empty"},
      {BackgroundTransferExceptionCode.NetworkProblem, "The web service cannot be contacted. Please verify your network connection." },
      {BackgroundTransferExceptionCode.WebServiceProblem, "The web service cannot processed the request." }
    };
  }

  /// <summary>
  /// Values are assigned in declaration order from 0, so inserting a member in the middle renumbers
  /// the ones after it; DownloadSourceFileError is 10.
  /// </summary>
  public enum BackgroundTransferExceptionCode : int
  {
    UserCancelRequest = 0,
    InvalidState,
    SourceFileError,
    TargetFileError,
    InvalidCredentialsFormat,
    CannotRemoveRunningJob,
    Undefined,
    EmptySourceFile,
    NetworkProblem,
    WebServiceProblem,
    DownloadSourceFileError,
  }
}
