// Stands in for Android.Graphics.Bitmap, Canvas, Paint, PaintFlags, Typeface, TypefaceStyle, Path,
// Shader, BitmapShader and ColorFilter. There is no screen: a bitmap keeps its size, and drawing
// calls are accepted and draw nothing visible.
using System;
using System.IO;

namespace Android.Graphics
{
	[Flags]
	public enum PaintFlags
	{
		AntiAlias = 1,
		UnderlineText = 8,
		FakeBoldText = 32,
		SubpixelText = 128,
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
	}

	public sealed class Typeface : Java.Lang.Object
	{
		readonly TypefaceStyle m_style;

		Typeface (TypefaceStyle style)
		{
			m_style = style;
		}

		public static Typeface DefaultBold { get; } = new Typeface (TypefaceStyle.Bold);
	}

	public sealed class Bitmap : Java.Lang.Object
	{
		public sealed class Config : Java.Lang.Object
		{
			public static Config Argb8888 { get; } = new Config ();
		}

		public sealed class CompressFormat : Java.Lang.Object
		{
			public static CompressFormat Jpeg { get; } = new CompressFormat ();
		}

		Bitmap (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }

		public static Bitmap CreateBitmap (int width, int height, Config config)
		{
			return new Bitmap (width, height);
		}
	}

	public class Paint : Java.Lang.Object
	{
		public enum Style
		{
			Fill = 0,
			Stroke = 1,
		}

		public enum Align
		{
			Center = 1,
		}

		public Paint ()
		{
		}

		public Paint (PaintFlags flags)
		{
			AntiAlias = (flags & PaintFlags.AntiAlias) != 0;
		}

		public Color Color { get; set; }
		public bool AntiAlias { get; set; }
		public float StrokeWidth { get; set; }
		public float TextSize { get; set; }
		public Align TextAlign { get; set; }

		/// <summary>Text is measured as if each character took 0.6 of the text size.</summary>
		public void GetTextBounds (string text, int start, int end, Rect bounds)
		{
			bounds.Set (0, (int)-TextSize, (int)((end - start) * TextSize * 0.6f), 0);
		}

		public void SetStyle (Style style)
		{
		}
	}

	public class Canvas : Java.Lang.Object
	{
		readonly Bitmap m_bitmap;

		public Canvas (Bitmap bitmap)
		{
			m_bitmap = bitmap;
		}

		public int Width { get { return m_bitmap.Width; } }
		public int Height { get { return m_bitmap.Height; } }

		public void DrawCircle (float cx, float cy, float radius, Paint paint)
		{
		}

		public void DrawText (string text, float x, float y, Paint paint)
		{
		}
	}
}
