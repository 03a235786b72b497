// Stands in for Android.Graphics.Rect, RectF and Point.
namespace Android.Graphics
{
	public class Rect : Java.Lang.Object
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public Rect ()
		{
		}

		public Rect (int left, int top, int right, int bottom)
		{
			Set (left, top, right, bottom);
		}

		/// <summary>
		/// A null r throws here; Android's copy constructor gives an empty rectangle.
		/// </summary>
		public Rect (Rect r) : this (r.Left, r.Top, r.Right, r.Bottom)
		{
		}

		public void Set (int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Width () { return Right - Left; }
		public int Height () { return Bottom - Top; }
		public int CenterX () { return (Left + Right) >> 1; }
		public int CenterY () { return (Top + Bottom) >> 1; }

		public void Offset (int dx, int dy)
		{
			Left += dx;
			Right += dx;
			Top += dy;
			Bottom += dy;
		}
	}

	public class RectF : Java.Lang.Object
	{
		public float Left;
		public float Top;
		public float Right;
		public float Bottom;

		public RectF (float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}
	}

	public class Point : Java.Lang.Object
	{
		public int X;
		public int Y;
	}
}
