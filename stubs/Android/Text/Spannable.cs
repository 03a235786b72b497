// Stands in for Android.Text.ISpannable, SpannableString, SpanTypes, TextUtils, TextPaint,
// TextChangedEventArgs and Android.Text.Style.URLSpan: a spannable keeps its text and its spans.
using System;
using System.Collections.Generic;
using System.Linq;
using Java.Lang;

namespace Android.Text
{
	public interface ISpannable : ICharSequence
	{
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);
	}

	public enum SpanTypes
	{
		ExclusiveExclusive = 33,
	}

	public class SpannableString : Java.Lang.Object, ISpannable
	{
		readonly string m_text;

		public SpannableString (string text)
		{
			// A null text becomes empty here; Android throws NullPointerException.
			m_text = text ?? "";
		}

		public SpannableString (ICharSequence text) : this (text?.ToString ())
		{
			if (text is SpannableString other)
				Spans.AddRange (other.Spans);
		}

		internal List<(Java.Lang.Object What, int Start, int End)> Spans { get; } = new List<(Java.Lang.Object, int, int)> ();

		public int Length ()
		{
			return m_text.Length;
		}

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			// Flags are ignored, and re-setting the same object adds a second entry; Android moves
			// that span.
			Spans.Add ((what, start, end));
		}

		public override string ToString ()
		{
			return m_text;
		}
	}

	public static class TextUtils
	{
		/// <summary>The texts one after the other; the spans move with their text.</summary>
		public static ICharSequence ConcatFormatted (params ICharSequence[] text)
		{
			var result = new SpannableString (string.Concat (text.Select (t => t?.ToString ())));
			int offset = 0;
			foreach (var part in text) {
				if (part is SpannableString spannable)
					result.Spans.AddRange (spannable.Spans.Select (s => (s.What, s.Start + offset, s.End + offset)));
				offset += part?.ToString ().Length ?? 0;
			}
			return result;
		}
	}

	public class TextPaint : Android.Graphics.Paint
	{
		public TextPaint ()
		{
		}

		public TextPaint (Android.Graphics.PaintFlags flags) : base (flags)
		{
		}

		public bool UnderlineText { get; set; }

		public int LinkColor { get; set; }
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (string text)
		{
			Text = text;
		}

		public string Text { get; }
	}
}

namespace Android.Text.Style
{
	public class URLSpan : Java.Lang.Object
	{
		public URLSpan (string url)
		{
			URL = url;
		}

		public string URL { get; }

		public virtual void UpdateDrawState (TextPaint ds)
		{
			// The color is not set to LinkColor, as Android does.
			ds.UnderlineText = true;
		}
	}
}
