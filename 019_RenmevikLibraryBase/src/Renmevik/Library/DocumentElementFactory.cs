using Renmevik.Library.Base;

namespace Renmevik.Library
{
    /// <summary>
    /// Creates the elements of a library document.
    /// </summary>
    public class DocumentElementFactory : IDocumentElementFactory
    {
        public IKeywordList CreateKeyword()
        {
            return new Keyword();
        }

        public IKeywordListList CreateKeywordList()
        {
            return new KeywordList();
        }
    }
}
