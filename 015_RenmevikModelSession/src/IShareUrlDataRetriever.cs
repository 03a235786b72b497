namespace Renmevik.Model.Session
{
    /// <summary>
    /// Retrieves a URL under which a content can be shared.
    /// </summary>
    public interface IShareUrlDataRetriever
    {
    }
}
