// Stands in for AndroidX.Core.Content.ContextCompat, FileProvider and
// AndroidX.Core.Content.PM.PackageInfoCompat.
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;

namespace AndroidX.Core.Content
{
	public static class ContextCompat
	{
		/// <summary>The stand-in device grants every permission.</summary>
		public static Permission CheckSelfPermission (Context context, string permission)
		{
			return Permission.Granted;
		}

		public static Drawable GetDrawable (Context context, int id)
		{
			context.Resources.GetResourceEntryName (id);
			return new ResourceDrawable (id);
		}
	}

	/// <summary>Shares a file of the app as content://authority/files/name, for a provider the manifest declares.</summary>
	public static class FileProvider
	{
		public static Android.Net.Uri GetUriForFile (Context context, string authority, Java.IO.File file)
		{
			bool declared = System.Linq.Enumerable.Any (context.Package.Manifest.Descendants ("provider"),
				p => (string)p.Attribute (Android.App.LoadedApk.AndroidNs + "authorities") == authority);
			if (!declared)
				throw new System.ArgumentException ("Couldn't find meta-data for provider with authority " + authority);
			// The path segment is always files and only the bare file name is kept here, unlike
			// AndroidX, which takes the segment from the provider's paths XML and keeps
			// subfolders.
			return Android.Net.Uri.Parse ("content://" + authority + "/files/" + System.Uri.EscapeDataString (System.IO.Path.GetFileName (file.AbsolutePath)));
		}
	}
}

namespace AndroidX.Core.Content.PM
{
	public static class PackageInfoCompat
	{
		public static long GetLongVersionCode (PackageInfo info)
		{
			return info.VersionCode;
		}
	}
}
