namespace Renmevik.Model.Session
{
    using Renmevik.Library.Base;

    /// <summary>
    /// Supports instantiation of a media inspector for properties retrieval
    /// </summary>
    public interface IMediaPropertiesRetriever
    {
        /// <summary>
        /// Retrieves media properties by a given media URL
        /// </summary>
        /// <param name="path">The path to the media (doesn't need to be a valid URI, but it might).</param>
        /// <returns>The media properties.</returns>
        MediaProperties GetMediaProperties(string path);
    }
}
