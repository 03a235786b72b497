namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A node standing for an item of the library.
    /// </summary>
    public interface ILibraryItemNode
    {
        /// <summary>
        /// The object owning the drawing document of the item.
        /// </summary>
        object DrawingDocumentOwner { get; }
    }
}
