using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Share-URL retriever of the web session; the contract asks nothing of it yet.
    /// </summary>
    public class ShareUrlDataRetriever : IShareUrlDataRetriever
    {
    }
}
