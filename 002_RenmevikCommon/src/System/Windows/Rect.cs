/*
 * Stores a rectangle as four doubles set only in the constructor; nothing checks them, so negative
 * or NaN sizes are kept, and default(Rect) is all zeros.
 */
namespace System.Windows
{
    /// <summary>
    /// Android Patch
    /// A rectangle: position and size.
    /// </summary>
    public struct Rect
    {
        public Rect(double x, double y, double width, double height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }

        public double X { get; private set; }
        public double Y { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
    }
}
