namespace Renmevik.Model.Session
{
    /// <summary>
    /// The service refused the security token.
    /// </summary>
    public class InternalInvalidTokenException : ServiceException
    {
        public InternalInvalidTokenException(string message)
            : base(message)
        {
        }
    }
}
