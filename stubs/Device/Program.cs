// Plays the Android system for the app, and nothing more: it reads the app's manifest, creates its
// Application class, starts the launcher activity (or the one named by "start <Activity>"), pumps
// the main looper and, each time the app is idle after a step, prints the screen as text. Commands
// come one a line on standard input:
// (a view is named by its id, else by its tag, else by the text it shows; a tap or long tap on a view
// that does not listen goes to its nearest parent that does; while a dialog is open over the front
// activity, steps reach only its views)
//   start <Activity>        tap <id>            long-tap <id>        type <id> <text>
//   row <id> <n>            long-row <id> <n>   menu <item>         dialog positive|negative|neutral
//   back                    wait <ms>           quit                drag <id> <dx> <dy>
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
	static readonly SemaphoreSlim g_idle = new SemaphoreSlim (0);
	static volatile bool g_stepRan;
	static bool g_quitWhenIdle;

	static int Main (string[] args)
	{
		Looper.PrepareMainLooper ();
		g_main = new Handler ();
		// Loads the app package: the assembly with the resource designer.
		GC.KeepAlive (typeof (_Microsoft.Android.Resource.Designer.ResourceConstant));
		var package = LoadedApk.Current;
		// As on Android, the app's files folder is its home and personal folder.
		string files = System.IO.Directory.CreateDirectory (System.IO.Path.Combine (package.DataDirectory, "files")).FullName;
		System.Environment.SetEnvironmentVariable ("HOME", files);
		System.Environment.SetEnvironmentVariable ("XDG_DOCUMENTS_DIR", files);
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
		// A thread still waiting for a dialog's answer does not keep the device on.
		System.Environment.Exit (0);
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
		// The first step waits for the app to start.
		if (g_stepRan)
			g_idle.Wait ();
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
			// Each step runs once the app is idle after the one before.
			g_main.Post (() => Run (command));
			g_idle.Wait ();
		}
		g_main.Post (() => g_quitWhenIdle = true);
	}

	static void Run (string line)
	{
		Console.WriteLine ("> " + line);
		try {
			Instrumentation.Execute (line);
		} catch (Exception e) {
			Console.WriteLine ("! " + e.GetType ().Name + ": " + e.Message);
		}
		g_printWhenIdle = true;
		g_stepRan = true;
	}

	sealed class PrintWhenIdle : Java.Lang.Object, MessageQueue.IIdleHandler
	{
		public bool QueueIdle ()
		{
			if (g_printWhenIdle) {
				g_printWhenIdle = false;
				PrintScreen ();
			}
			if (g_stepRan) {
				g_stepRan = false;
				g_idle.Release ();
			}
			if (g_quitWhenIdle)
				Looper.MainLooper.Quit ();
			return true;
		}
	}

	static void PrintScreen ()
	{
		var thread = ActivityThread.Current;
		var text = new StringBuilder (Instrumentation.Screen ());
		lock (thread.SentIntents) {
			foreach (var intent in thread.SentIntents.Skip (g_printedIntents))
				text.AppendLine ("  sent: " + intent);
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
}
