/*
 * Document is a Group that also carries the ViewBox rectangle IDocument asks for.
 */
using Renmevik.Math;

namespace Renmevik.Model.Drawing
{
    public class Document : Group, IDocument
    {
        public Rect2 ViewBox { get; set; }
    }
}
