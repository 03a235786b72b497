// Stands in for Android.App.Application: constructing one starts the app's process (ActivityThread);
// it hands activity lifecycle events to the registered callbacks.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public class Application : ContextWrapper
	{
		readonly List<IActivityLifecycleCallbacks> m_callbacks = new List<IActivityLifecycleCallbacks> ();

		public interface IActivityLifecycleCallbacks
		{
			void OnActivityCreated (Activity activity, Bundle savedInstanceState);
			void OnActivityStarted (Activity activity);
			void OnActivityResumed (Activity activity);
			void OnActivityPaused (Activity activity);
			void OnActivityStopped (Activity activity);
			void OnActivitySaveInstanceState (Activity activity, Bundle outState);
			void OnActivityDestroyed (Activity activity);
		}

		public Application ()
		{
			ActivityThread.Start (this);
		}

		public Application (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			ActivityThread.Start (this);
		}

		/// <summary>
		/// The stub gives null until an Application has been built, whereas in a running Xamarin
		/// app this context is always set.
		/// </summary>
		public static Context Context { get { return ActivityThread.Current?.Application; } }

		public virtual void OnCreate ()
		{
		}

		public virtual void OnTerminate ()
		{
		}

		public void RegisterActivityLifecycleCallbacks (IActivityLifecycleCallbacks callback)
		{
			lock (m_callbacks)
				m_callbacks.Add (callback);
		}

		internal void Dispatch (Action<IActivityLifecycleCallbacks> call)
		{
			IActivityLifecycleCallbacks[] callbacks;
			lock (m_callbacks)
				callbacks = m_callbacks.ToArray ();
			foreach (var callback in callbacks)
				call (callback);
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ApplicationAttribute : Attribute
	{
		public string Label { get; set; }
		public string Icon { get; set; }
	}
}
