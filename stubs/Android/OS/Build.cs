// Stands in for Android.OS.Build and Android.OS.BuildVersionCodes: the stand-in device reports
// Android 13 (API 33).
namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Tiramisu = 33,
	}

	public static class Build
	{
		public static string Manufacturer { get { return "Stand-in"; } }
		public static string Model { get { return "Device"; } }
		public static string Device { get { return "standin"; } }
		public static string Product { get { return "standin"; } }

		public static class VERSION
		{
			public static string Release { get { return "13"; } }
			public static BuildVersionCodes SdkInt { get { return BuildVersionCodes.Tiramisu; } }
		}
	}
}
