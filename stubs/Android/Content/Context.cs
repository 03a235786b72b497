// Stands in for Android.Content.Context and ContextWrapper: every context reaches the one app
// package and the running process (ActivityThread).
using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string ConnectivityService = "connectivity";
		public const string LayoutInflaterService = "layout_inflater";
		public const string WindowService = "window";

		protected Context ()
		{
		}

		protected Context (System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		internal LoadedApk Package { get { return LoadedApk.Current; } }

		public Resources Resources { get { return Package.Resources; } }

		public string PackageName { get { return Package.PackageName; } }

		public PackageManager PackageManager { get { return new PackageManager (Package); } }

		public ApplicationInfo ApplicationInfo { get { return Package.ApplicationInfo; } }

		public Context ApplicationContext { get { return ActivityThread.Current.Application; } }

		public ContentResolver ContentResolver { get { return new ContentResolver (); } }

		public void StartActivity (Intent intent)
		{
			ActivityThread.Current.StartActivity (this, intent);
		}

		public Java.Lang.Object GetSystemService (string name)
		{
			switch (name) {
			case ConnectivityService: return ActivityThread.Current.ConnectivityManager;
			// Each call makes a new LayoutInflater, and for the window service a new
			// WindowManager, while Android hands a context the same cached service object on every
			// call.
			case LayoutInflaterService: return new Android.Views.LayoutInflater (this);
			case WindowService: return new Android.Views.WindowManager (Resources.DisplayMetrics);
			default: return null;
			}
		}

		public ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode)
		{
			return ActivityThread.Current.GetSharedPreferences (Path.Combine (Package.DataDirectory, "shared_prefs", name + ".xml"));
		}

		public Java.IO.File CacheDir {
			get {
				var path = Path.Combine (Package.DataDirectory, "cache");
				Directory.CreateDirectory (path);
				return new Java.IO.File (path);
			}
		}

		public Java.IO.File GetExternalFilesDir (string type)
		{
			var path = Path.Combine (Android.OS.DeviceStorage.ExternalStorage, "Android", "data", PackageName, "files", type ?? "");
			Directory.CreateDirectory (path);
			return new Java.IO.File (path);
		}
	}

	public class ContextWrapper : Context
	{
		protected ContextWrapper ()
		{
		}

		protected ContextWrapper (System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
