using Renmevik.Model.Drawing;

namespace Renmevik.Model.LibraryExtension
{
    /// <summary>
    /// Holds the drawing document shown over one view of an item.
    /// </summary>
    public class DrawingDocumentWrapper
    {
        public DrawingDocumentWrapper(IDocument document)
        {
            Document = document;
        }

        public IDocument Document { get; private set; }
    }
}
