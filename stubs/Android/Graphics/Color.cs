// Stands in for Android.Graphics.Color: an ARGB colour value.
namespace Android.Graphics
{
	public struct Color
	{
		public Color (int r, int g, int b) : this (r, g, b, 255)
		{
		}

		public Color (int r, int g, int b, int a)
		{
			R = (byte)r;
			G = (byte)g;
			B = (byte)b;
			A = (byte)a;
		}

		public byte R { get; }
		public byte G { get; }
		public byte B { get; }
		public byte A { get; }

		public static Color Transparent { get { return new Color (0, 0, 0, 0); } }
		public static Color White { get { return new Color (255, 255, 255); } }
		public static Color Black { get { return new Color (0, 0, 0); } }
		public static Color LightGray { get { return new Color (211, 211, 211); } }
		public static Color DarkRed { get { return new Color (139, 0, 0); } }

		public static Color Rgb (int red, int green, int blue)
		{
			return new Color (red, green, blue);
		}

		public int ToArgb ()
		{
			return (A << 24) | (R << 16) | (G << 8) | B;
		}

		public override string ToString ()
		{
			return "#" + ToArgb ().ToString ("X8");
		}
	}
}
