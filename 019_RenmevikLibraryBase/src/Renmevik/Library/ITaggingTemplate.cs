namespace Renmevik.Library
{
    /// <summary>
    /// A tagging panel template document of the library.
    /// </summary>
    public interface ITaggingTemplate
    {
    }
}
