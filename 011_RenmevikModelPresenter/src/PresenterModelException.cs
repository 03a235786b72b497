using System;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Exception that can be raised by the presenter model
    /// </summary>
    public class PresenterModelException : System.Exception
    {
        public PresenterModelException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the underlying failure as InnerException so its stack trace stays available.
        /// </summary>
        public PresenterModelException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
