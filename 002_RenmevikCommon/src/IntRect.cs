namespace Renmevik.Common
{
	/// <summary>
	/// A rectangle in whole pixels: left, top, width and height.
	/// </summary>
	public struct IntRect
	{
		public IntRect (int x, int y, int width, int height)
		{
			X = x;
			Y = y;
			Width = width;
			Height = height;
		}

		public int X;
		public int Y;
		public int Width;
		public int Height;
	}
}
