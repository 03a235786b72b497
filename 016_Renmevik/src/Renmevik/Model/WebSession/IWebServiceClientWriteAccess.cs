namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Marks a service client that offers the write operations of the platform service.
    /// </summary>
    public interface IWebServiceClientWriteAccess
    {
    }
}
