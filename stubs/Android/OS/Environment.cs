// Stands in for Android.OS.Environment: the device's shared storage is a folder under the device
// root (see DeviceStorage).
namespace Android.OS
{
	public static class Environment
	{
		public static Java.IO.File ExternalStorageDirectory { get { return new Java.IO.File (DeviceStorage.ExternalStorage); } }
	}
}
