using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Renmevik.Application.EasyNote;

namespace EasyNote.Tests
{
	/// <summary>
	/// Runs the app on the Android stand-in as the Device does: one main looper for the test run, the
	/// app's Application as a new process, commands through the stand-in's Instrumentation.
	/// </summary>
	static class AppDevice
	{
		internal static readonly Handler Main;
		internal static readonly string UserHome = System.Environment.GetEnvironmentVariable ("HOME");
		static readonly ManualResetEventSlim g_idle = new ManualResetEventSlim ();
		static volatile bool g_waiting;

		static AppDevice ()
		{
			GC.KeepAlive (typeof (EasyNoteApp));
			System.Environment.SetEnvironmentVariable ("ANDROID_DATA", Path.Combine (Path.GetTempPath (), "easynote-tests-" + Guid.NewGuid ().ToString ("N")));
			var ready = new ManualResetEventSlim ();
			new Thread (() => {
				Looper.PrepareMainLooper ();
				Looper.MainLooper.Queue.AddIdleHandler (new IdleSignal ());
				ready.Set ();
				Looper.Loop ();
			}) { IsBackground = true }.Start ();
			ready.Wait ();
			Main = new Handler (Looper.MainLooper);
		}

		/// <summary>A new process of the app, over a new data folder unless told to keep the last one; a launcher starts with the process, as on the Device.</summary>
		internal static void Start (string activity = null, bool keepData = false, string launcher = null)
		{
			if (!keepData)
				System.Environment.SetEnvironmentVariable ("ANDROID_DATA", Path.Combine (Path.GetTempPath (), "easynote-app-" + Guid.NewGuid ().ToString ("N")));
			// As on Android, the app's files folder is its home and personal folder; programs the tests
			// start get the user's.
			string files = Directory.CreateDirectory (Path.Combine (LoadedApk.Current.DataDirectory, "files")).FullName;
			System.Environment.SetEnvironmentVariable ("HOME", files);
			System.Environment.SetEnvironmentVariable ("XDG_DOCUMENTS_DIR", files);
			System.Environment.SetEnvironmentVariable ("XDG_DATA_HOME", null);
			On (() => {
				var application = new EasyNoteApp (IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
				application.OnCreate ();
				if (launcher != null)
					Instrumentation.Execute ("start " + launcher);
				return 0;
			});
			if (activity != null)
				Do ("start " + activity);
		}

		/// <summary>The platform installed with its dispatcher on the main thread, for view models used without the app.</summary>
		internal static void Platform ()
		{
			On (() => {
				Renmevik.Common.PlatformCommonFactorySupplier.Factory = new Renmevik.PlatformCommon.NetAndroid.PlatformCommonFactory (ActivityThread.Current?.Application ?? new Application ());
				return Renmevik.Common.ExtendedDispatcher.Dispatcher;
			});
		}

		/// <summary>A Device command: start, tap, long-tap, type, row, menu, dialog, back.</summary>
		internal static void Do (string command)
		{
			On (() => { Instrumentation.Execute (command); return 0; });
		}

		internal static string Screen ()
		{
			return On (Instrumentation.Screen);
		}

		internal static Activity Top { get { return ActivityThread.Current.Top; } }

		internal static List<Intent> SentIntents { get { return ActivityThread.Current.SentIntents; } }

		internal static List<string> Sounds { get { return Android.Media.SoundPool.Played; } }

		/// <summary>Runs work on the main thread and returns once the app is idle after it.</summary>
		internal static T On<T> (Func<T> work)
		{
			T result = default;
			Exception error = null;
			g_idle.Reset ();
			Main.Post (() => {
				try {
					result = work ();
				} catch (Exception e) {
					error = e;
				}
				g_waiting = true;
			});
			if (!g_idle.Wait (30000))
				throw new TimeoutException ("the app did not get idle");
			if (error != null)
				throw new InvalidOperationException (error.Message, error);
			return result;
		}

		/// <summary>Waits for work the app does off the main thread (web calls, timers).</summary>
		internal static void Until (Func<bool> condition, int timeoutMillis = 15000)
		{
			var end = DateTime.UtcNow.AddMilliseconds (timeoutMillis);
			while (!On (condition)) {
				if (DateTime.UtcNow > end)
					throw new TimeoutException ("still not so: " + Screen ());
				Thread.Sleep (50);
			}
		}

		sealed class IdleSignal : Java.Lang.Object, MessageQueue.IIdleHandler
		{
			public bool QueueIdle ()
			{
				if (g_waiting) {
					g_waiting = false;
					g_idle.Set ();
				}
				return true;
			}
		}
	}
}
