// Where the stand-in device keeps its disks: $ANDROID_DATA (default: a folder in the temp directory)
// holds data/<package>/ for each app; $EXTERNAL_STORAGE (default: sdcard/ beside it) is the shared
// storage.
using System.IO;

namespace Android.OS
{
	static class DeviceStorage
	{
		internal static string Root
		{
			get { return System.Environment.GetEnvironmentVariable ("ANDROID_DATA") ?? Path.Combine (Path.GetTempPath (), "android-device"); }
		}

		internal static string ExternalStorage
		{
			get { return System.Environment.GetEnvironmentVariable ("EXTERNAL_STORAGE") ?? Path.Combine (Root, "sdcard"); }
		}

		internal static string AppData (string packageName)
		{
			return Path.Combine (Root, "data", packageName);
		}
	}
}
