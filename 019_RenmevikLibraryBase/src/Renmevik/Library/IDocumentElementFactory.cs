namespace Renmevik.Library
{
    /// <summary>
    /// Creates the elements of a document.
    /// </summary>
    public interface IDocumentElementFactory
    {
        IKeywordList CreateKeyword();

        IKeywordListList CreateKeywordList();
    }
}
