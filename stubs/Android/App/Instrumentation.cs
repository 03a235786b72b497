// Stands in for android.app.Instrumentation: drives the front screen as a user would (the Device's
// commands and the app tests go through it) and reads it back as text, one line per shown view.
// A dialog open over the front activity is modal: steps reach only its views until it is answered.
// Also plays the browser for a sign-in page opened through the web authenticator: it follows the
// page's redirects and hands the app's callback address to the callback activity.
using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
	static class Instrumentation
	{
		/// <summary>Runs one command on the main thread: start, tap, long-tap, drag, type, row, long-row, menu, dialog, back.</summary>
		internal static void Execute (string line)
		{
			var words = line.Split (' ', 3);
			var thread = ActivityThread.Current;
			var top = thread.Top;
			switch (words[0]) {
			case "start":
				var type = LoadedApk.Current.FindType (words[1], typeof (Activity)) ?? throw new ArgumentException ("no activity " + words[1]);
				((Context)top ?? thread.Application).StartActivity (new Intent (thread.Application, type));
				break;
			case "tap":
				// A disabled view takes a touch without a click, as on a device. A tag may hold blanks.
				string tappedName = string.Join (" ", words.Skip (1));
				var tapped = FindView (tappedName);
				// The touch passes through the front activity before the view takes the click.
				foreach (var action in new[] { MotionEventActions.Down, MotionEventActions.Up })
					top?.DispatchTouchEvent (new MotionEvent (action));
				// A view that does not listen passes the click to its nearest parent that does.
				if (tapped.Enabled)
					Report (SelfAndParents (tapped).Any (v => v.PerformClick ()), "nothing listens to taps on " + tappedName);
				break;
			case "long-tap":
				string pressedName = string.Join (" ", words.Skip (1));
				var pressed = FindView (pressedName);
				if (pressed.Enabled)
					Report (SelfAndParents (pressed).Any (v => v.PerformLongClick ()), "nothing listens to long taps on " + pressedName);
				break;
			case "drag":
				// The finger goes down on the middle of the view, moves by dx, dy pixels and lifts; the
				// window is laid out at the display's size first, as it is on a device before a touch.
				var metrics = top.Resources.DisplayMetrics;
				top.ContentParent.Layout (0, 0, metrics.WidthPixels, metrics.HeightPixels);
				var parts = line.Split (' ');
				string name = string.Join (" ", parts[1..^2]);
				var dragged = FindView (name);
				float x = dragged.Width / 2f, y = dragged.Height / 2f;
				for (var v = dragged; v != null; v = v.Parent as View) {
					x += v.Left;
					y += v.Top;
				}
				int dx = int.Parse (parts[^2]), dy = int.Parse (parts[^1]);
				var motions = new[] { new MotionEvent (MotionEventActions.Down, x, y), new MotionEvent (MotionEventActions.Move, x + dx, y + dy), new MotionEvent (MotionEventActions.Up, x + dx, y + dy) };
				foreach (var motion in motions) {
					top.DispatchTouchEvent (motion);
					if (!dragged.DispatchTouchEvent (motion) && motion.Action == MotionEventActions.Down)
						throw new InvalidOperationException ("nothing listens to touches on " + name);
				}
				break;
			case "type":
				((TextView)FindView (words[1])).Text = words.Length > 2 ? words[2] : "";
				break;
			case "row":
				var list = (AdapterView)FindView (words[1]);
				int position = int.Parse (words[2]);
				Report (list.PerformItemClick (list.GetChildAt (position), position, position), "nothing listens to rows of " + words[1]);
				break;
			case "long-row":
				var rows = (AdapterView)FindView (words[1]);
				int row = int.Parse (words[2]);
				Report (rows.PerformItemLongClick (rows.GetChildAt (row), row, row), "nothing listens to long presses on rows of " + words[1]);
				break;
			case "menu":
				if (thread.FrontDialogs.Count > 0)
					throw new InvalidOperationException ("a dialog is open over the menu");
				string wanted = string.Join (" ", words.Skip (1));
				var item = top?.OptionsMenu?.Items.FirstOrDefault (i => i.Visible && (i.Title == wanted || IdName (i.ItemId) == wanted))
					?? throw new ArgumentException ("no menu item " + wanted);
				top.PerformOptionsItemSelected (item);
				break;
			case "dialog":
				var dialog = thread.FrontDialogs.LastOrDefault () as AndroidX.AppCompat.App.AlertDialog ?? throw new InvalidOperationException ("no dialog is open");
				dialog.Press (Array.IndexOf (new[] { "positive", "negative", "neutral" }, words[1]));
				break;
			case "back":
				var open = thread.FrontDialogs.LastOrDefault ();
				if (open != null && open.Cancelable)
					open.Dismiss ();
				else
					top?.OnBackPressed ();
				break;
			default:
				throw new ArgumentException ("unknown command " + words[0]);
			}
		}

		static void Report (bool handled, string otherwise)
		{
			if (!handled)
				throw new InvalidOperationException (otherwise);
		}

		static System.Collections.Generic.IEnumerable<View> SelfAndParents (View view)
		{
			for (; view != null; view = view.Parent as View)
				yield return view;
		}

		/// <summary>A view of the dialog open over the front activity, else of that activity, by its id name,
		/// else by its tag, else by the text it shows.</summary>
		internal static View FindView (string name)
		{
			int id;
			try {
				id = LoadedApk.Current.Resources.GetIdentifier ("@id/" + name);
			} catch (Android.Content.Res.Resources.NotFoundException) {
				id = 0;
			}
			var thread = ActivityThread.Current;
			var dialog = thread.FrontDialogs.LastOrDefault ();
			var root = dialog != null ? (dialog as AndroidX.AppCompat.App.AlertDialog)?.View : thread.Top?.ContentParent;
			var found = root == null ? null : (id != 0 ? root.FindViewById (id) : null)
				?? Find (root, v => (v.Tag as Java.Lang.String)?.ToString () == name)
				?? Find (root, v => v is TextView text && text.Text == name);
			return found ?? throw new ArgumentException (dialog != null ? "a dialog is open and has no view " + name : "no view " + name + " on the screen");
		}

		static View Find (View view, Func<View, bool> wanted)
		{
			if (view.Visibility != ViewStates.Gone && wanted (view))
				return view;
			if (view is ViewGroup group)
				for (int i = 0; i < group.ChildCount; i++) {
					var found = Find (group.GetChildAt (i), wanted);
					if (found != null)
						return found;
				}
			return null;
		}

		internal static string IdName (int id)
		{
			try {
				return LoadedApk.Current.Resources.GetResourceEntryName (id);
			} catch (Android.Content.Res.Resources.NotFoundException) {
				return null;
			}
		}

		/// <summary>The front activity with its menu, then its open dialogs.</summary>
		internal static string Screen ()
		{
			var thread = ActivityThread.Current;
			var text = new StringBuilder ();
			var top = thread.Top;
			if (top == null)
				text.AppendLine ("[no activity]");
			else {
				text.AppendLine ("[" + top.GetType ().Name + "] " + top.Title);
				Print (top.ContentParent, 1, text);
				var items = top.OptionsMenu?.Items.Where (i => i.Visible).Select (i => IdName (i.ItemId) ?? i.Title);
				if (items != null && items.Any ())
					text.AppendLine ("  menu: " + string.Join (", ", items));
			}
			foreach (var dialog in thread.FrontDialogs.OfType<AndroidX.AppCompat.App.AlertDialog> ()) {
				text.AppendLine ("  dialog: " + dialog.Title + (dialog.Message != null ? " - " + dialog.Message : ""));
				if (dialog.View != null)
					Print (dialog.View, 2, text);
				var buttons = new[] { "positive", "negative", "neutral" }.Select ((b, i) => dialog.ButtonTexts[i] != null ? b + "=" + dialog.ButtonTexts[i] : null).Where (b => b != null);
				text.AppendLine ("    buttons: " + string.Join (", ", buttons));
			}
			return text.ToString ();
		}

		/// <summary>One line per shown view: id name (or tag), type, text and state; an adapter view's children are its rows.</summary>
		static void Print (View view, int depth, StringBuilder text)
		{
			if (view.Visibility == ViewStates.Gone)
				return;
			var line = new StringBuilder (new string (' ', depth * 2));
			if (view.Parent is AdapterView rows)
				line.Append ("row " + Enumerable.Range (0, rows.ChildCount).First (i => rows.GetChildAt (i) == view) + ": ");
			string id = view.Id != View.NoId ? IdName (view.Id) : (view.Tag as Java.Lang.String)?.ToString ();
			if (id != null)
				line.Append (id + " ");
			line.Append (view.GetType ().Name);
			if (view is TextView textView) {
				if (textView.Text.Length > 0)
					line.Append (" \"" + textView.Text + "\"");
				else if (textView.Hint != null)
					line.Append (" (" + textView.Hint + ")");
				if (textView is EditText edit && edit.Error != null)
					line.Append (" error=\"" + edit.Error + "\"");
			}
			if (view is CompoundButton compound)
				line.Append (compound.Checked ? " [x]" : " [ ]");
			if (view is ProgressBar progress)
				line.Append (" " + progress.Progress + "%");
			if (view is Spinner spinner && spinner.SelectedItemPosition >= 0)
				line.Append (" selected=" + spinner.SelectedItemPosition);
			if (view.Visibility == ViewStates.Invisible)
				line.Append (" (invisible)");
			if (!view.Enabled)
				line.Append (" (disabled)");
			bool container = view is ViewGroup group && group.ChildCount > 0;
			// Plain frames without an id add nothing to read.
			if (id != null || !container || view is AdapterView)
				text.AppendLine (line.ToString ());
			else
				depth--;
			if (view is ViewGroup children)
				for (int i = 0; i < children.ChildCount; i++)
					Print (children.GetChildAt (i), depth + 1, text);
		}

		/// <summary>Plays the browser for a sign-in: follows the page's redirects until the app's callback address.</summary>
		internal static async Task AnswerSignIn (string url)
		{
			var pending = Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity.Pending;
			using var http = new HttpClient (new HttpClientHandler { AllowAutoRedirect = false, ServerCertificateCustomValidationCallback = (m, c, ch, e) => true });
			var address = new Uri (url);
			var callbackType = typeof (Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity);
			var activity = LoadedApk.Current.Assembly.GetTypes ().FirstOrDefault (t => t.IsSubclassOf (callbackType)) ?? callbackType;
			for (int hop = 0; hop < 10; hop++) {
				if (pending.Callback != null && address.AbsoluteUri.StartsWith (pending.Callback.GetLeftPart (UriPartial.Path).TrimEnd ('/'))) {
					var intent = new Intent (ActivityThread.Current.Application, activity).SetData (Android.Net.Uri.Parse (address.AbsoluteUri));
					ActivityThread.Current.Application.StartActivity (intent);
					return;
				}
				var response = await http.GetAsync (address);
				// A page that asks for the account gets the user's answer, EASYNOTE_SIGNIN_ACCOUNT.
				string account = Environment.GetEnvironmentVariable ("EASYNOTE_SIGNIN_ACCOUNT");
				if (response.Headers.Location == null && response.IsSuccessStatusCode && !string.IsNullOrEmpty (account) && !address.Query.Contains ("account=")) {
					address = new Uri (address.AbsoluteUri + "&account=" + Uri.EscapeDataString (account));
					continue;
				}
				if (response.Headers.Location == null) {
					// The user leaves the page: the sign-in is cancelled.
					Console.WriteLine ("  (the sign-in page answered " + (int)response.StatusCode + " without sending the app back)");
					ActivityThread.Current.Application.StartActivity (new Intent (ActivityThread.Current.Application, activity));
					return;
				}
				address = new Uri (address, response.Headers.Location);
			}
		}
	}
}
