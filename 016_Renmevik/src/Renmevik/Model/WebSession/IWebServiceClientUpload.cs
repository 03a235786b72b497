namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Marks a service client that offers the upload operations of the platform service.
    /// </summary>
    public interface IWebServiceClientUpload
    {
    }
}
