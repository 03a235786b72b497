// Stands in for Android.App.Dialog (with its Window) and Android.Content.DialogClickEventArgs: a shown dialog is on
// the process's list of open dialogs until dismissed, as a window over the activity that showed it (the front one
// when its context is not an activity); its buttons are pressed from there.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
	public class Dialog : Java.Lang.Object
	{
		protected Dialog (Context context)
		{
			Context = context;
			Cancelable = true;
		}

		public Context Context { get; }

		/// <summary>The activity the dialog is a window over.</summary>
		internal Activity Owner { get; private set; }

		internal bool Cancelable { get; private set; }

		public bool IsShowing { get; private set; }

		public void SetCancelable (bool flag)
		{
			Cancelable = flag;
		}

		internal bool CanceledOnTouchOutside { get; private set; } = true;

		public void SetCanceledOnTouchOutside (bool cancel)
		{
			CanceledOnTouchOutside = cancel;
		}

		public Android.Views.Window Window { get; } = new Android.Views.Window ();

		/// <summary>Takes the dialog off the screen without dismissing it; Show brings it back.</summary>
		public void Hide ()
		{
			Dismiss ();
		}

		public void Show ()
		{
			if (IsShowing)
				return;
			IsShowing = true;
			Owner = Context as Activity ?? ActivityThread.Current.Top;
			lock (ActivityThread.Current.Dialogs)
				ActivityThread.Current.Dialogs.Add (this);
		}

		public void Dismiss ()
		{
			IsShowing = false;
			lock (ActivityThread.Current.Dialogs)
				ActivityThread.Current.Dialogs.Remove (this);
		}
	}
}

namespace Android.Content
{
	public enum DialogButtonType
	{
		Positive = -1,
		Negative = -2,
		Neutral = -3,
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs (DialogButtonType which)
		{
			Which = which;
		}

		public DialogButtonType Which { get; }
	}
}
