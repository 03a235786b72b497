namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Marks a service client that offers the read operations of the platform service.
    /// </summary>
    public interface IWebServiceClientReadAccess
    {
    }
}
