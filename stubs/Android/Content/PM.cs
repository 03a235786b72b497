// Stands in for Android.Content.PM: PackageManager, PackageInfo, ApplicationInfo, Permission,
// ScreenOrientation, LaunchMode and ResolveInfo. The package's version comes from its manifest;
// the device's browser is the one activity outside the app that an intent can reach.
using System.Xml.Linq;
using Android.App;

namespace Android.Content.PM
{
	public enum Permission
	{
		Granted = 0,
	}

	public enum ScreenOrientation
	{
		Portrait = 1,
	}

	public enum LaunchMode
	{
		SingleTop = 1,
	}

	public enum PackageInfoFlags
	{
	}

	public sealed class ApplicationInfo : Java.Lang.Object
	{
		public string Name { get; internal set; }
		public string PackageName { get; internal set; }
		public Java.Lang.ICharSequence NonLocalizedLabel { get; internal set; }
	}

	public sealed class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; internal set; }
		internal long VersionCode { get; set; }
	}

	public sealed class ResolveInfo : Java.Lang.Object
	{
	}

	public sealed class PackageManager : Java.Lang.Object
	{
		readonly LoadedApk m_package;

		internal PackageManager (LoadedApk package)
		{
			m_package = package;
		}

		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName != m_package.PackageName)
				throw new NameNotFoundException (packageName);
			var manifest = m_package.Manifest;
			return new PackageInfo {
				VersionName = (string)manifest.Attribute (LoadedApk.AndroidNs + "versionName"),
				VersionCode = (long?)manifest.Attribute (LoadedApk.AndroidNs + "versionCode") ?? 0,
			};
		}

		/// <summary>The browser takes web pages to view; no other outside activity exists.</summary>
		public System.Collections.Generic.IList<ResolveInfo> QueryIntentActivities (Intent intent, PackageInfoFlags flags)
		{
			var found = new System.Collections.Generic.List<ResolveInfo> ();
			if (intent.Action == Intent.ActionView && intent.Data != null && (intent.Data.Scheme == "http" || intent.Data.Scheme == "https"))
				found.Add (new ResolveInfo ());
			return found;
		}

		public sealed class NameNotFoundException : Java.Lang.Exception
		{
			public NameNotFoundException (string name) : base (name)
			{
			}
		}
	}
}
