namespace Renmevik.Library.Web
{
    /// <summary>
    /// What a new segment is created from.
    /// </summary>
    public class NewSegmentCreationInfo
    {
    }
}
