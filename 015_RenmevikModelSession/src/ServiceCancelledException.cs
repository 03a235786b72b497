namespace Renmevik.Model.Session
{
    /// <summary>
    /// A call to the service was cancelled.
    /// </summary>
    public class ServiceCancelledException : ServiceException
    {
        public ServiceCancelledException()
            : base("The service call was cancelled.")
        {
        }
    }
}
