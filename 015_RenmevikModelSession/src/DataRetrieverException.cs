/*
 * Reports a data retriever failure as a session model exception, with a message and, optionally,
 * the exception that caused it.
 */
namespace Renmevik.Model.Session
{
    /// <summary>
    /// A data retriever failed.
    /// </summary>
    public class DataRetrieverException : SessionModelException
    {
        public DataRetrieverException(string message)
            : base(message)
        {
        }

        public DataRetrieverException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
