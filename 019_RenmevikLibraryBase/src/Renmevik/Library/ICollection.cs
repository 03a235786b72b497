namespace Renmevik.Library
{
    /// <summary>
    /// A local collection of documents.
    /// </summary>
    public interface ICollection
    {
    }
}
