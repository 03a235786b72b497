namespace Renmevik.Model.Session
{
    /// <summary>
    /// A call to the service failed.
    /// </summary>
    public class ServiceException : SessionModelException
    {
        public ServiceException(string message)
            : base(message)
        {
        }

        public ServiceException(System.Exception innerException)
            : base(innerException.Message, innerException)
        {
        }
    }
}
