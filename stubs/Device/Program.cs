// Plays the Android system for the app, and nothing more: it reads the app's manifest, creates its
// Application class, starts the launcher activity (or the one named by "start <Activity>"), pumps
// the main looper and, each time the app is idle after a step, prints the screen as text. Commands
// come one a line on standard input:
//   start <Activity>        tap <id>            long-tap <id>        type <id> <text>
//   row <id> <n>            menu <item>         dialog positive|negative|neutral
//   back                    wait <ms>           quit
// A sign-in page opened through the web authenticator is fetched and its redirect to the app's
// callback address is handed to the callback activity, as a browser would.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

static class Program
{
	static Handler g_main;
	static int g_printedIntents;
	static int g_printedSounds;
	static volatile bool g_printWhenIdle = true;
	static bool g_quitWhenIdle;

	static int Main (string[] args)
	{
		Looper.PrepareMainLooper ();
		g_main = new Handler ();
		// Loads the app package: the assembly with the resource designer.
		GC.KeepAlive (typeof (_Microsoft.Android.Resource.Designer.ResourceConstant));
		var package = LoadedApk.Current;
		var application = CreateApplication (package);
		application.OnCreate ();
		string launcher = args.Length == 2 && args[0] == "start" ? args[1] : LauncherName (package);
		if (launcher == null)
			Console.WriteLine ("(the manifest names no launcher activity: use start <Activity>)");
		else
			Run ("start " + launcher);
		Looper.MainLooper.Queue.AddIdleHandler (new PrintWhenIdle ());
		new Thread (ReadCommands) { IsBackground = true }.Start ();
		Looper.Loop ();
		return 0;
	}

	static Application CreateApplication (LoadedApk package)
	{
		string name = (string)package.Manifest.Element ("application")?.Attribute (LoadedApk.AndroidNs + "name");
		var type = name != null ? package.FindType (name, typeof (Application)) ?? throw new InvalidOperationException ("the manifest's application " + name + " is not in the app")
			: package.Assembly.GetTypes ().FirstOrDefault (t => t.IsDefined (typeof (ApplicationAttribute), false)) ?? typeof (Application);
		var jniConstructor = type.GetConstructor (new[] { typeof (IntPtr), typeof (JniHandleOwnership) });
		return jniConstructor != null
			? (Application)jniConstructor.Invoke (new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer })
			: (Application)Activator.CreateInstance (type);
	}

	/// <summary>The activity whose intent filter has action MAIN and category LAUNCHER.</summary>
	static string LauncherName (LoadedApk package)
	{
		return package.Manifest.Descendants ("activity").Where (a => a.Descendants ("intent-filter").Any (f =>
				f.Elements ("action").Any (e => (string)e.Attribute (LoadedApk.AndroidNs + "name") == "android.intent.action.MAIN")
				&& f.Elements ("category").Any (e => (string)e.Attribute (LoadedApk.AndroidNs + "name") == "android.intent.category.LAUNCHER")))
			.Select (a => (string)a.Attribute (LoadedApk.AndroidNs + "name")).FirstOrDefault ();
	}

	static void ReadCommands ()
	{
		string line;
		while ((line = Console.ReadLine ()) != null) {
			line = line.Trim ();
			if (line.Length == 0)
				continue;
			var parts = line.Split (' ', 2);
			if (parts[0] == "wait") {
				Thread.Sleep (int.TryParse (parts.ElementAtOrDefault (1), out var ms) ? ms : 1000);
				g_main.Post (() => g_printWhenIdle = true);
				continue;
			}
			if (parts[0] == "quit")
				break;
			string command = line;
			g_main.Post (() => Run (command));
		}
		g_main.Post (() => g_quitWhenIdle = true);
	}

	static void Run (string line)
	{
		Console.WriteLine ("> " + line);
		try {
			Execute (line.Split (' ', 3));
		} catch (Exception e) {
			Console.WriteLine ("! " + e.GetType ().Name + ": " + e.Message);
		}
		g_printWhenIdle = true;
	}

	static void Execute (string[] words)
	{
		var thread = ActivityThread.Current;
		var top = thread.Top;
		switch (words[0]) {
		case "start":
			var type = LoadedApk.Current.FindType (words[1], typeof (Activity)) ?? throw new ArgumentException ("no activity " + words[1]);
			((Context)top ?? thread.Application).StartActivity (new Intent (thread.Application, type));
			break;
		case "tap":
			Report (FindView (words[1]).PerformClick (), "nothing listens to taps on " + words[1]);
			break;
		case "long-tap":
			Report (FindView (words[1]).PerformLongClick (), "nothing listens to long taps on " + words[1]);
			break;
		case "type":
			((TextView)FindView (words[1])).Text = words.Length > 2 ? words[2] : "";
			break;
		case "row":
			var list = (AdapterView)FindView (words[1]);
			int position = int.Parse (words[2]);
			Report (list.PerformItemClick (list.GetChildAt (position), position, position), "nothing listens to rows of " + words[1]);
			break;
		case "menu":
			string wanted = string.Join (" ", words.Skip (1));
			var item = top?.OptionsMenu?.Items.FirstOrDefault (i => i.Visible && (i.Title == wanted || IdName (i.ItemId) == wanted))
				?? throw new ArgumentException ("no menu item " + wanted);
			top.PerformOptionsItemSelected (item);
			break;
		case "dialog":
			var dialog = thread.Dialogs.LastOrDefault () as AndroidX.AppCompat.App.AlertDialog ?? throw new InvalidOperationException ("no dialog is open");
			dialog.Press (Array.IndexOf (new[] { "positive", "negative", "neutral" }, words[1]));
			break;
		case "back":
			var open = thread.Dialogs.LastOrDefault ();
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
			Console.WriteLine ("  (" + otherwise + ")");
	}

	/// <summary>A view of the front activity or of an open dialog, by its id name.</summary>
	static View FindView (string name)
	{
		int id = LoadedApk.Current.Resources.GetIdentifier ("@id/" + name);
		var thread = ActivityThread.Current;
		var roots = thread.Dialogs.OfType<AndroidX.AppCompat.App.AlertDialog> ().Select (d => d.View).Where (v => v != null).Reverse ().ToList ();
		if (thread.Top != null)
			roots.Add (thread.Top.ContentParent);
		return roots.Select (r => r.FindViewById (id)).FirstOrDefault (v => v != null) ?? throw new ArgumentException ("no view " + name + " on the screen");
	}

	static string IdName (int id)
	{
		try {
			return LoadedApk.Current.Resources.GetResourceEntryName (id);
		} catch (Android.Content.Res.Resources.NotFoundException) {
			return null;
		}
	}

	sealed class PrintWhenIdle : Java.Lang.Object, MessageQueue.IIdleHandler
	{
		public bool QueueIdle ()
		{
			if (g_printWhenIdle) {
				g_printWhenIdle = false;
				PrintScreen ();
			}
			if (g_quitWhenIdle)
				Looper.MainLooper.Quit ();
			return true;
		}
	}

	static void PrintScreen ()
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
		foreach (var dialog in thread.Dialogs.OfType<AndroidX.AppCompat.App.AlertDialog> ()) {
			text.AppendLine ("  dialog: " + dialog.Title + (dialog.Message != null ? " - " + dialog.Message : ""));
			if (dialog.View != null)
				Print (dialog.View, 2, text);
			var buttons = new[] { "positive", "negative", "neutral" }.Select ((b, i) => dialog.ButtonTexts[i] != null ? b + "=" + dialog.ButtonTexts[i] : null).Where (b => b != null);
			text.AppendLine ("    buttons: " + string.Join (", ", buttons));
		}
		lock (thread.SentIntents) {
			foreach (var intent in thread.SentIntents.Skip (g_printedIntents)) {
				text.AppendLine ("  sent: " + intent);
				if (intent.Action == Intent.ActionView && Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity.Pending.Task != null)
					Task.Run (() => AnswerSignIn (intent.Data.ToString ()));
			}
			g_printedIntents = thread.SentIntents.Count;
		}
		lock (Android.Media.SoundPool.Played) {
			foreach (var sound in Android.Media.SoundPool.Played.Skip (g_printedSounds))
				text.AppendLine ("  sound: " + sound);
			g_printedSounds = Android.Media.SoundPool.Played.Count;
		}
		Console.Write (text);
		Console.WriteLine ("--");
	}

	/// <summary>One line per shown view: id name, type, text and state; an adapter view's children are its rows.</summary>
	static void Print (View view, int depth, StringBuilder text)
	{
		if (view.Visibility == ViewStates.Gone)
			return;
		var line = new StringBuilder (new string (' ', depth * 2));
		if (view.Parent is AdapterView rows)
			line.Append ("row " + Enumerable.Range (0, rows.ChildCount).First (i => rows.GetChildAt (i) == view) + ": ");
		string id = view.Id != View.NoId ? IdName (view.Id) : null;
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
	static async Task AnswerSignIn (string url)
	{
		var pending = Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity.Pending;
		using var http = new HttpClient (new HttpClientHandler { AllowAutoRedirect = false, ServerCertificateCustomValidationCallback = (m, c, ch, e) => true });
		var address = new Uri (url);
		for (int hop = 0; hop < 10; hop++) {
			if (pending.Callback != null && address.AbsoluteUri.StartsWith (pending.Callback.GetLeftPart (UriPartial.Path).TrimEnd ('/'))) {
				var callbackType = typeof (Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity);
				var activity = LoadedApk.Current.Assembly.GetTypes ().FirstOrDefault (t => t.IsSubclassOf (callbackType)) ?? callbackType;
				var intent = new Intent (ActivityThread.Current.Application, activity).SetData (Android.Net.Uri.Parse (address.AbsoluteUri));
				ActivityThread.Current.Application.StartActivity (intent);
				return;
			}
			var response = await http.GetAsync (address);
			if (response.Headers.Location == null) {
				Console.WriteLine ("  (the sign-in page answered " + (int)response.StatusCode + " without sending the app back)");
				return;
			}
			address = new Uri (address, response.Headers.Location);
		}
	}
}
