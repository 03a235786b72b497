// Stands in for AndroidX.AppCompat.App: AppCompatActivity, ActionBar, AlertDialog with its Builder,
// and AppCompatDialogFragment.
using System;
using Android.Content;
using Android.Views;

namespace AndroidX.AppCompat.App
{
	public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
	{
		ActionBar m_supportActionBar;

		public ActionBar SupportActionBar { get { return m_supportActionBar ??= new ActionBar (this); } }
	}

	public partial class ActionBar : Java.Lang.Object
	{
		internal bool DisplayHomeAsUp { get; private set; }
		internal bool DisplayShowHome { get; private set; }
		internal bool DisplayShowTitle { get; private set; } = true;
		internal int Logo { get; private set; }

		public void SetDisplayHomeAsUpEnabled (bool showHomeAsUp)
		{
			DisplayHomeAsUp = showHomeAsUp;
		}

		public void SetDisplayShowHomeEnabled (bool showHome)
		{
			DisplayShowHome = showHome;
		}

		public void SetDisplayShowTitleEnabled (bool showTitle)
		{
			DisplayShowTitle = showTitle;
		}

		public void SetLogo (int resId)
		{
			Logo = resId;
		}
	}

	public class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment
	{
	}

	/// <summary>A dialog with a title, a message or a view, and up to three buttons; a pressed button
	/// calls its handler with the dialog as sender, then dismisses the dialog.</summary>
	public class AlertDialog : Android.App.Dialog
	{
		AlertDialog (Context context) : base (context)
		{
		}

		internal string Title { get; private set; }
		internal string Message { get; private set; }
		internal Android.Views.View View { get; private set; }
		internal string[] ButtonTexts { get; } = new string[3];
		readonly EventHandler<DialogClickEventArgs>[] m_handlers = new EventHandler<DialogClickEventArgs>[3];

		/// <summary>Buttons by index: 0 positive, 1 negative, 2 neutral.</summary>
		internal void Press (int button)
		{
			Dismiss ();
			m_handlers[button]?.Invoke (this, new DialogClickEventArgs ((DialogButtonType)(-1 - button)));
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog m_dialog;

			public Builder (Context context)
			{
				m_dialog = new AlertDialog (context);
			}

			/// <summary>
			/// The theme id is ignored here, unlike AndroidX, which applies the theme to the dialog
			/// it builds.
			/// </summary>
			public Builder (Context context, int themeResId) : this (context)
			{
			}

			public Builder SetTitle (string title)
			{
				m_dialog.Title = title;
				return this;
			}

			public Builder SetMessage (string message)
			{
				m_dialog.Message = message;
				return this;
			}

			public Builder SetView (Android.Views.View view)
			{
				m_dialog.View = view;
				return this;
			}

			public Builder SetCancelable (bool cancelable)
			{
				m_dialog.SetCancelable (cancelable);
				return this;
			}

			Builder SetButton (int index, string text, EventHandler<DialogClickEventArgs> handler)
			{
				m_dialog.ButtonTexts[index] = text;
				m_dialog.m_handlers[index] = handler;
				return this;
			}

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton (0, text, handler); }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton (1, text, handler); }
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) { return SetButton (2, text, handler); }

			/// <summary>
			/// Every call returns the same dialog here, unlike AndroidX, where each Create builds a
			/// new dialog.
			/// </summary>
			public AlertDialog Create ()
			{
				return m_dialog;
			}

			public AlertDialog Show ()
			{
				m_dialog.Show ();
				return m_dialog;
			}
		}
	}
}
