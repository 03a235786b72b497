namespace Renmevik.Library.Web
{
    /// <summary>
    /// Where and how to upload a file to the service host.
    /// </summary>
    public class UploadParams
    {
    }
}
