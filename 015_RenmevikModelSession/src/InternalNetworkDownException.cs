namespace Renmevik.Model.Session
{
    /// <summary>
    /// The network is down.
    /// </summary>
    public class InternalNetworkDownException : ServiceException
    {
        public InternalNetworkDownException(string message)
            : base(message)
        {
        }
    }
}
