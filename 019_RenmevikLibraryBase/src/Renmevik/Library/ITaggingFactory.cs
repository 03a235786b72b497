namespace Renmevik.Library
{
    /// <summary>
    /// Creates the tagging elements of a document.
    /// </summary>
    public interface ITaggingFactory
    {
    }
}
