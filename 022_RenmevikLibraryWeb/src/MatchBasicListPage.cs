namespace Renmevik.Library.Web
{
    /// <summary>
    /// One page of a document search.
    /// </summary>
    public class MatchBasicListPage
    {
    }
}
