namespace Renmevik.Publishing.BackgroundTransferService
{
    using Renmevik.Common;
    using System;

    /// <summary>
    /// The numeric values follow the declaration order, starting at 0.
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

    public class BackgroundTransferException : Exception
    {
        #region Constructors

        public BackgroundTransferException(BackgroundTransferExceptionCode errorCode)
        : this(null, errorCode, new object[] { }) { }

        public BackgroundTransferException(BackgroundTransferExceptionCode errorCode, params object[] args)
            : this(null, errorCode, args) { }

        public BackgroundTransferException(Exception exception, BackgroundTransferExceptionCode errorCode)
            : this(exception, errorCode, new object[] { }) { }

        public BackgroundTransferException(Exception exception, BackgroundTransferExceptionCode errorCode, params object[] args)
            : base(BuildErrorMessage(errorCode, args), exception)
        {
            this.ErrorCode = errorCode;
        }
        #endregion

        #region private members

        /// <summary>
        /// Only args[0] is used in the message. The parameterless overloads pass an empty array,
        /// which makes args[0] throw IndexOutOfRangeException.
        /// </summary>
        private static string BuildErrorMessage(BackgroundTransferExceptionCode errorCode, params Object[] args)
        {
            return String.Format(errorCode.ToString() + ": " + args[0]);
        }

        #endregion

        #region public members

        public BackgroundTransferExceptionCode ErrorCode { get; private set; }

        #endregion
    }
}
