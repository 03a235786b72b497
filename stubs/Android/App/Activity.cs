// Stands in for Android.App.Activity and ActivityAttribute: a screen whose lifecycle the process
// (ActivityThread) runs; its base lifecycle methods report to the Application's callbacks.
using System;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	public class Activity : ContextWrapper
	{
		internal enum LifecycleState { Initialized, Created, Started, Resumed, Paused, Stopped, Destroyed }

		public Activity ()
		{
		}

		public Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		internal LifecycleState State { get; private set; }

		/// <summary>The root that SetContentView fills.</summary>
		internal ViewGroup ContentParent { get; private set; }

		/// <summary>The options menu, built when the activity comes to the front.</summary>
		internal Menu OptionsMenu { get; set; }

		internal bool NoHistory
		{
			get { return GetType ().GetCustomAttribute<ActivityAttribute> ()?.NoHistory == true || (Intent.Flags & ActivityFlags.NoHistory) != 0; }
		}

		public Application Application { get; private set; }

		public Intent Intent { get; set; }

		public string Title { get; set; }

		public bool IsFinishing { get; private set; }

		public ScreenOrientation RequestedOrientation { get; set; }

		public LayoutInflater LayoutInflater { get { return new LayoutInflater (this); } }

		public MenuInflater MenuInflater { get { return new MenuInflater (this); } }

		public FragmentManager FragmentManager { get; } = new FragmentManager ();

		public ActionBar ActionBar { get; internal set; }

		internal void Attach (Application application, Intent intent)
		{
			Application = application;
			Intent = intent;
			Title = GetType ().GetCustomAttribute<ActivityAttribute> ()?.Label ?? GetType ().Name;
			ContentParent = new Views.ContentFrame (this);
		}

		public void SetContentView (int layoutResID)
		{
			ContentParent.RemoveAllViews ();
			LayoutInflater.Inflate (layoutResID, ContentParent);
		}

		public View FindViewById (int id)
		{
			return ContentParent.FindViewById (id);
		}

		public T FindViewById<T> (int id) where T : View
		{
			return (T)FindViewById (id);
		}

		/// <summary>
		/// Unlike Android, where this sets whether a dialog-styled activity finishes when a touch
		/// lands outside its window, this stub ignores the flag.
		/// </summary>
		public void SetFinishOnTouchOutside (bool finish)
		{
		}

		public void Finish ()
		{
			IsFinishing = true;
			ActivityThread.Current.Finish (this);
		}

		/// <summary>The stand-in device grants every permission asked for.</summary>
		public void RequestPermissions (string[] permissions, int requestCode)
		{
			var results = Array.ConvertAll (permissions, _ => Permission.Granted);
			ActivityThread.Post (() => OnRequestPermissionsResult (requestCode, permissions, results));
		}

		public void InvalidateOptionsMenu ()
		{
			ActivityThread.Post (CreateOptionsMenu);
		}

		internal virtual void CreateOptionsMenu ()
		{
			var menu = new Menu (this);
			OptionsMenu = OnCreateOptionsMenu (menu) ? menu : null;
		}

		/// <summary>Delivers a chosen menu item: the activity first, then (in FragmentActivity) its fragments.</summary>
		internal virtual bool PerformOptionsItemSelected (IMenuItem item)
		{
			return OnOptionsItemSelected (item);
		}

		internal void PerformCreate ()
		{
			State = LifecycleState.Created;
			OnCreate (null);
		}

		internal void PerformStart ()
		{
			if (State == LifecycleState.Started || State == LifecycleState.Resumed || State == LifecycleState.Paused)
				return;
			State = LifecycleState.Started;
			OnStart ();
		}

		internal void PerformResume ()
		{
			if (State == LifecycleState.Resumed)
				return;
			State = LifecycleState.Resumed;
			OnResume ();
			CreateOptionsMenu ();
		}

		internal void PerformPause ()
		{
			if (State != LifecycleState.Resumed)
				return;
			State = LifecycleState.Paused;
			OnPause ();
		}

		internal void PerformStop ()
		{
			if (State != LifecycleState.Paused && State != LifecycleState.Started)
				return;
			var outState = new Bundle ();
			OnSaveInstanceState (outState);
			State = LifecycleState.Stopped;
			OnStop ();
		}

		internal void PerformDestroy ()
		{
			State = LifecycleState.Destroyed;
			OnDestroy ();
		}

		protected internal virtual void OnCreate (Bundle savedInstanceState)
		{
			Application.Dispatch (c => c.OnActivityCreated (this, savedInstanceState));
		}

		protected internal virtual void OnStart ()
		{
			Application.Dispatch (c => c.OnActivityStarted (this));
		}

		protected internal virtual void OnResume ()
		{
			Application.Dispatch (c => c.OnActivityResumed (this));
		}

		protected internal virtual void OnPause ()
		{
			Application.Dispatch (c => c.OnActivityPaused (this));
		}

		protected internal virtual void OnStop ()
		{
			Application.Dispatch (c => c.OnActivityStopped (this));
		}

		protected internal virtual void OnDestroy ()
		{
			Application.Dispatch (c => c.OnActivityDestroyed (this));
		}

		/// <summary>
		/// The base body only reports to the lifecycle callbacks; Android's also saves the view
		/// hierarchy's state into the bundle. PerformStop keeps no bundle, so OnCreate gets null.
		/// </summary>
		protected internal virtual void OnSaveInstanceState (Bundle outState)
		{
			Application.Dispatch (c => c.OnActivitySaveInstanceState (this, outState));
		}

		/// <summary>
		/// An empty body here; Android's restores the saved view hierarchy state.
		/// </summary>
		protected internal virtual void OnRestoreInstanceState (Bundle savedInstanceState)
		{
		}

		protected internal virtual void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual void OnRequestPermissionsResult (int requestCode, string[] permissions, Permission[] grantResults)
		{
		}

		public virtual void OnBackPressed ()
		{
			Finish ();
		}

		public virtual bool OnCreateOptionsMenu (IMenu menu)
		{
			return true;
		}

		public virtual bool OnOptionsItemSelected (IMenuItem item)
		{
			return false;
		}

		/// <summary>
		/// Android passes the event down the window's views and answers whether one took it; this
		/// stub passes it nowhere and always answers false.
		/// </summary>
		public virtual bool DispatchTouchEvent (MotionEvent ev)
		{
			return false;
		}
	}

	/// <summary>
	/// The Xamarin enum has Ok, Canceled and FirstUser; this stub declares none of them.
	/// </summary>
	public enum Result
	{
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Name { get; set; }
		public string Label { get; set; }
		public string Theme { get; set; }
		public bool NoHistory { get; set; }
		public bool Exported { get; set; }
		public bool ResizeableActivity { get; set; }
		public LaunchMode LaunchMode { get; set; }
		public SoftInput WindowSoftInputMode { get; set; }
	}
}
