namespace Renmevik.Library.Web
{
    /// <summary>
    /// One page of a segment search.
    /// </summary>
    public class SegmentSearchInfoListPage
    {
    }
}
