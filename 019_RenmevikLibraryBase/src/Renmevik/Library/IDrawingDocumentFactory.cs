namespace Renmevik.Library
{
    /// <summary>
    /// Creates the drawing documents of the library's document elements.
    /// </summary>
    public interface IDrawingDocumentFactory
    {
    }
}
