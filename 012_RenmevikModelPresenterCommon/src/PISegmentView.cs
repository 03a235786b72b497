/*
 * Holds per-view segment state: a view index fixed by the constructor, plus a drawing document,
 * image node and document wrapper that callers assign.
 */
using Renmevik.Model.Drawing;
using Renmevik.Model.LibraryExtension;

namespace Renmevik.Model.PresenterCommon
{
    public class PISegmentView
    {
        public int m_viewIndex;

        public IDocument m_drawingDocumentForDrawingImage;
        public IImageNode m_drawingImageNode;

        public DrawingDocumentWrapper m_drawingDocumentWrapper;

        public PISegmentView(int viewIndex)
        {
            m_viewIndex = viewIndex;
        }
    }
}
