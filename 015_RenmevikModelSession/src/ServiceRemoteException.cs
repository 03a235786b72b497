/*
 * Wraps a fault the service answered with. It keeps the fault's kind and the service-side stack
 * trace beside the message and inner exception, which the ServiceException base takes from the
 * wrapped exception.
 */
namespace Renmevik.Model.Session
{
    /// <summary>
    /// The service answered with a fault.
    /// </summary>
    public class ServiceRemoteException : ServiceException
    {
        /// <summary>
        /// Kind of fault.
        /// </summary>
        public enum RemoteExceptionTypeEnum
        {
            Other,
            ClientVersionIsOutdated,
            AccessRights,
        }

        /// <summary>
        /// The base reads innerException.Message, so a null innerException throws before this body
        /// runs.
        /// </summary>
        public ServiceRemoteException(System.Exception innerException, RemoteExceptionTypeEnum remoteExceptionType, string remoteStackTrace)
            : base(innerException)
        {
            this.RemoteExceptionType = remoteExceptionType;
            this.RemoteStackTrace = remoteStackTrace;
        }

        public RemoteExceptionTypeEnum RemoteExceptionType { get; private set; }

        public string RemoteStackTrace { get; private set; }
    }
}
