namespace Renmevik.Model.Session
{
    /// <summary>
    /// The service could not be reached.
    /// </summary>
    public class ServiceConnectionException : ServiceException
    {
        public ServiceConnectionException(System.Exception innerException)
            : base(innerException)
        {
        }
    }
}
