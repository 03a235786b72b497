using System;

namespace Renmevik.Common
{
    /// <summary>
    /// ReportException returns at once; the ConfirmException methods wait for the user's answer.
    /// </summary>
    public interface IErrorReporter
    {

        /// <summary>
        /// Fire and Forget reporting
        /// </summary>
        void ReportException(Exception ex);

        /// <summary>
        /// Synchronous confirmation / retry
        /// </summary>
        void ConfirmException(Exception ex);
        
        /// <summary>
        /// Synchronous confirmation / retry with userState
        /// </summary>
        void ConfirmException(Exception ex, Object userState);

        /// <summary>
        /// Asynchroneous confirmation / retry for use in callbacks after function has exited
        /// </summary>
        event EventHandler<UserExceptionConfirmationEventArgs> UserExceptionConfirmed;
    }
}
