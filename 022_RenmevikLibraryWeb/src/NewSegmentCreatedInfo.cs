namespace Renmevik.Library.Web
{
    /// <summary>
    /// The segment the server created.
    /// </summary>
    public class NewSegmentCreatedInfo
    {
    }
}
