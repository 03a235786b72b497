namespace Renmevik.Model.Session
{
    /// <summary>
    /// Exception specific to the model.
    /// </summary>
    public class SessionModelException : System.Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SessionModelException"/> class.
        /// </summary>
        /// <param name="message">Error message.</param>
        public SessionModelException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionModelException"/> class.
        /// </summary>
        /// <param name="message">Error message.</param>
        /// <param name="innerException">Base exception.</param>
        public SessionModelException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
