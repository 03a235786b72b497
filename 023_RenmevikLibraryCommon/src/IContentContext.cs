namespace Renmevik.Library.Common
{
    /// <summary>
    /// The content a view shows: what is searched, filtered and navigated in the current location.
    /// </summary>
    public interface IContentContext
    {
        /// <summary>
        /// The collection the content is shown from, when it is one collection.
        /// </summary>
        long? ContentCollectionId { get; }
    }
}
