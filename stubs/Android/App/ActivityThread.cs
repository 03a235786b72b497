// Plays the app's process: its Application, the activity stack with each activity's lifecycle,
// the shown dialogs (each over its activity; only the front activity's are on the screen), the intents
// handed to other apps, and the per-process caches (preferences files, connectivity service). All
// lifecycle work runs on the main looper.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Net;
using Android.OS;

namespace Android.App
{
	sealed class ActivityThread
	{
		readonly Dictionary<string, SharedPreferencesFile> m_preferences = new Dictionary<string, SharedPreferencesFile> ();

		ActivityThread (Application application)
		{
			Application = application;
		}

		internal static ActivityThread Current { get; private set; }

		/// <summary>A newly built Application is a new process: nothing is carried over from the previous one.</summary>
		internal static void Start (Application application)
		{
			Current = new ActivityThread (application);
		}

		internal Application Application { get; }

		internal ConnectivityManager ConnectivityManager { get; } = new ConnectivityManager ();

		/// <summary>The back stack; the last one is in front.</summary>
		internal List<Activity> Activities { get; } = new List<Activity> ();

		internal List<Dialog> Dialogs { get; } = new List<Dialog> ();

		/// <summary>The open dialogs of the front activity, the last one on top.</summary>
		internal List<Dialog> FrontDialogs
		{
			get {
				lock (Dialogs)
					return Dialogs.Where (d => d.Owner == Top && Top != null).ToList ();
			}
		}

		/// <summary>Intents for other apps (browser, share sheet), kept in the order they were sent.</summary>
		internal List<Intent> SentIntents { get; } = new List<Intent> ();

		internal Activity Top { get { return Activities.LastOrDefault (); } }

		internal ISharedPreferences GetSharedPreferences (string path)
		{
			lock (m_preferences) {
				if (!m_preferences.TryGetValue (path, out var preferences))
					m_preferences[path] = preferences = new SharedPreferencesFile (path);
				return preferences;
			}
		}

		internal static void Post (Action action)
		{
			if (Looper.MainLooper == null)
				throw new InvalidOperationException ("The device has no main looper");
			new Handler (Looper.MainLooper).Post (action);
		}

		internal void StartActivity (Context from, Intent intent)
		{
			if (intent.Component == null) {
				lock (SentIntents)
					SentIntents.Add (intent);
				if (intent.Action == Intent.ActionView && Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity.Pending.Task != null)
					System.Threading.Tasks.Task.Run (() => Instrumentation.AnswerSignIn (intent.Data.ToString ()));
				return;
			}
			Post (() => Launch (intent));
		}

		void Launch (Intent intent)
		{
			if ((intent.Flags & ActivityFlags.ClearTask) != 0 && (intent.Flags & ActivityFlags.NewTask) != 0) {
				foreach (var activity in Activities.ToArray ().Reverse ())
					Destroy (activity);
			} else if ((intent.Flags & ActivityFlags.ClearTop) != 0) {
				int index = Activities.FindLastIndex (a => a.GetType () == intent.Component);
				if (index >= 0)
					foreach (var activity in Activities.Skip (index).Reverse ().ToArray ())
						Destroy (activity);
			}
			var previous = Top;
			if (previous != null)
				previous.PerformPause ();
			var started = (Activity)Activator.CreateInstance (intent.Component);
			started.Attach (Application, intent);
			Activities.Add (started);
			started.PerformCreate ();
			started.PerformStart ();
			started.PerformResume ();
			if (previous != null) {
				if (previous.NoHistory)
					Destroy (previous);
				else
					previous.PerformStop ();
			}
		}

		internal void Finish (Activity activity)
		{
			Post (() => {
				if (!Activities.Contains (activity))
					return;
				bool wasTop = activity == Top;
				Destroy (activity);
				if (wasTop && Top != null) {
					Top.PerformStart ();
					Top.PerformResume ();
				}
			});
		}

		void Destroy (Activity activity)
		{
			activity.PerformPause ();
			activity.PerformStop ();
			Activities.Remove (activity);
			foreach (var dialog in Dialogs.Where (d => d.Owner == activity).ToArray ())
				Dialogs.Remove (dialog);
			activity.PerformDestroy ();
		}
	}
}
