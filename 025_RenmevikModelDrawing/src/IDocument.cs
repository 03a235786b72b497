using Renmevik.Math;

namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// A drawing document: the root group of the nodes drawn over a view.
    /// </summary>
    public interface IDocument : IGroup
    {
        /// <summary>
        /// The area of the view the document's coordinates cover.
        /// </summary>
        Rect2 ViewBox { get; set; }
    }
}
