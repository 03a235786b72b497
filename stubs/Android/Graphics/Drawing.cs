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
			// Any size is accepted, including zero or negative; Android throws
			// IllegalArgumentException when the width or height is not above zero.
			return new Bitmap (width, height);
		}

		/// <summary>Writes the bitmap as the header of a PNG of its size (there are no pixels to write).</summary>
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream)
		{
			byte[] header = { 0x89, (byte)'P', (byte)'N', (byte)'G', 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R',
				(byte)(Width >> 24), (byte)(Width >> 16), (byte)(Width >> 8), (byte)Width, (byte)(Height >> 24), (byte)(Height >> 16), (byte)(Height >> 8), (byte)Height };
			stream.Write (header, 0, header.Length);
			return true;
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
			// Only AntiAlias is taken from the flags; UnderlineText, FakeBoldText and the other
			// flags are dropped.
			AntiAlias = (flags & PaintFlags.AntiAlias) != 0;
		}

		/// <summary>
		/// Starts as the zero Color, which is transparent black, while Android's Paint starts
		/// opaque black.
		/// </summary>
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

		/// <summary>
		/// The style is dropped; Android's Paint keeps it and draws filled or stroked by it.
		/// </summary>
		public void SetStyle (Style style)
		{
		}

		public Typeface Typeface { get; private set; }

		/// <summary>Measured as GetTextBounds measures it.</summary>
		public float MeasureText (string text)
		{
			return text.Length * TextSize * 0.6f;
		}

		public Typeface SetTypeface (Typeface typeface)
		{
			Typeface = typeface;
			return typeface;
		}

		public bool Dither { get; set; }

		public Shader Shader { get; private set; }

		public void SetARGB (int a, int r, int g, int b)
		{
			Color = new Color (r, g, b, a);
		}

		public Shader SetShader (Shader shader)
		{
			Shader = shader;
			return shader;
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

		public void DrawRect (Rect rect, Paint paint)
		{
		}

		public void DrawRect (RectF rect, Paint paint)
		{
		}

		public void DrawLine (float startX, float startY, float stopX, float stopY, Paint paint)
		{
		}

		public void DrawPath (Path path, Paint paint)
		{
		}

		public void DrawARGB (int a, int r, int g, int b)
		{
		}

		public void DrawArc (RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint)
		{
		}

		public void Translate (float dx, float dy)
		{
		}
	}

	/// <summary>A figure of straight lines, kept as its points.</summary>
	public class Path : Java.Lang.Object
	{
		readonly System.Collections.Generic.List<float> m_points = new System.Collections.Generic.List<float> ();

		public void MoveTo (float x, float y)
		{
			m_points.Add (x);
			m_points.Add (y);
		}

		public void LineTo (float x, float y)
		{
			m_points.Add (x);
			m_points.Add (y);
		}
	}

	public class Shader : Java.Lang.Object
	{
		public enum TileMode
		{
			Clamp = 0,
			Repeat = 1,
			Mirror = 2,
		}
	}

	public class BitmapShader : Shader
	{
		public BitmapShader (Bitmap bitmap, TileMode tileX, TileMode tileY)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; private set; }
	}
}
