// Stands in for Android.Text.Layout and StaticLayout: text laid out in lines of a given width. Lines
// are measured as the stand-in Paint measures text; drawing draws nothing visible.
using System;

namespace Android.Text
{
	public abstract class Layout : Java.Lang.Object
	{
		public enum Alignment
		{
			AlignNormal = 0,
			AlignOpposite = 1,
			AlignCenter = 2,
		}

		public abstract int Height { get; }

		public void Draw (Android.Graphics.Canvas canvas)
		{
		}
	}

	public class StaticLayout : Layout
	{
		readonly int m_height;

		public StaticLayout (string source, TextPaint paint, int width, Alignment align, float spacingMult, float spacingAdd, bool includePad)
		{
			Text = source;
			float lineWidth = (source ?? "").Length * paint.TextSize * 0.6f;
			int lines = Math.Max (1, (int)Math.Ceiling (lineWidth / Math.Max (1, width)));
			m_height = (int)Math.Ceiling (lines * (paint.TextSize * spacingMult + spacingAdd));
		}

		public string Text { get; private set; }

		public override int Height { get { return m_height; } }
	}
}
