// Stands in for Android.Widget.TextView, EditText, Button, ImageView, ImageButton, ProgressBar,
// CompoundButton, CheckBox and ICheckable: each keeps what is set on it.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text.Method;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	public class TextView : View
	{
		public TextView (Context context) : base (context)
		{
		}

		public TextView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			var attributes = attrs as LayoutAttributes;
			Text = attributes?.GetText ("text") ?? "";
			Hint = attributes?.GetText ("hint");
		}

		public TextView (Context context, IAttributeSet attrs, int defStyleAttr) : this (context, attrs)
		{
		}

		string m_text = "";

		public string Text
		{
			get { return m_text; }
			set
			{
				// As on Android, no text reads back as empty text.
				m_text = value ?? "";
				TextChanged?.Invoke (this, new Android.Text.TextChangedEventArgs (m_text));
			}
		}

		public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;

		/// <summary>
		/// Spans are dropped: styled text set here reads back as a plain string, unlike Android,
		/// which keeps its spans.
		/// </summary>
		public Java.Lang.ICharSequence TextFormatted
		{
			get { return new Java.Lang.String (Text); }
			set { Text = value?.ToString () ?? ""; }
		}

		public string Hint { get; set; }

		public IMovementMethod MovementMethod { get; set; }

		public PaintFlags PaintFlags { get; set; }

		internal Color? TextColor { get; private set; }

		internal Typeface Typeface { get; private set; }

		public void SetTextColor (Color color)
		{
			TextColor = color;
		}

		/// <summary>
		/// The style argument is ignored here, while Android also applies it and fakes any bold or
		/// italic the typeface lacks.
		/// </summary>
		public void SetTypeface (Typeface tf, TypefaceStyle style)
		{
			Typeface = tf;
		}
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context)
		{
		}

		public EditText (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public EditText (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		internal string Error { get; private set; }

		public void SetError (string error, Drawable icon)
		{
			Error = error;
		}
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context)
		{
		}

		public Button (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class CompoundButton : Button, ICheckable
	{
		/// <summary>
		/// Only the layout constructor makes a click toggle the button, while on Android a click
		/// toggles every compound button.
		/// </summary>
		public CompoundButton (Context context) : base (context)
		{
		}

		public CompoundButton (Context context, IAttributeSet attrs) : base (context, attrs)
		{
			m_checked = (attrs as LayoutAttributes)?.Get ("checked") == "true";
			Click += (sender, e) => Toggle ();
		}

		bool m_checked;

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public bool Checked
		{
			get { return m_checked; }
			set
			{
				if (m_checked == value)
					return;
				m_checked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
			}
		}

		public void Toggle ()
		{
			Checked = !Checked;
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context)
		{
		}

		public CheckBox (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public interface ICheckable
	{
		bool Checked { get; set; }
		void Toggle ();
	}

	public class ImageView : View
	{
		public ImageView (Context context) : base (context)
		{
		}

		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public ImageView (Context context, IAttributeSet attrs, int defStyleAttr) : base (context, attrs, defStyleAttr)
		{
		}

		internal object Image { get; private set; }

		internal bool AdjustViewBounds { get; private set; }

		public void SetImageResource (int resId)
		{
			Image = resId;
		}

		public void SetImageBitmap (Bitmap bm)
		{
			Image = bm;
		}

		public void SetImageDrawable (Drawable drawable)
		{
			Image = drawable;
		}

		public void SetAdjustViewBounds (bool adjustViewBounds)
		{
			AdjustViewBounds = adjustViewBounds;
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}
	}

	public class ProgressBar : View
	{
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		/// <summary>
		/// Any value is kept, unlike Android, which clamps progress to the bar's range.
		/// </summary>
		public int Progress { get; set; }
	}
}
