namespace Renmevik.Model.Session
{
    /// <summary>
    /// Exception specific to the model.
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    public class DataUpdaterException : SessionModelException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataUpdaterException"/> class.
        /// </summary>
        /// <param name="message">Error message.</param>
        public DataUpdaterException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataUpdaterException"/> class.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="innerException">Base exception.</param>
        public DataUpdaterException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
