namespace Renmevik.Library
{
    /// <summary>
    /// The factories of the library.
    /// </summary>
    public static class Factory
    {
        private static readonly IDocumentElementFactory g_document = new DocumentElementFactory();

        /// <summary>
        /// Creates the elements of documents.
        /// </summary>
        public static IDocumentElementFactory Document
        {
            get { return g_document; }
        }
    }
}
