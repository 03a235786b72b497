namespace Renmevik.Library.Common
{
    /// <summary>
    /// The content a web link names: one collection, or the whole channel.
    /// </summary>
    public class ContentContext : IContentContext
    {
        public ContentContext(long? contentCollectionId)
        {
            this.ContentCollectionId = contentCollectionId;
        }

        public long? ContentCollectionId { get; private set; }
    }
}
