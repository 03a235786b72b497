namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// Holds one drawing document per view (camera) index.
    /// </summary>
    public interface IMultiViewDrawingDocumentOwner
    {
        bool HasViewDrawingDocument(int viewIndex);

        IDocument GetViewDrawingDocument(int viewIndex);

        void SetViewDrawingDocument(int viewIndex, IDocument drawingDocument);

        int[] ViewIndices { get; }
    }
}
