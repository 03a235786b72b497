// Stands in for Android.Resource, the platform's own resource ids (values as the platform has them);
// its two layouts are res/layout/*.xml beside this project.
namespace Android
{
	public sealed class Resource
	{
		public sealed class Layout
		{
			public const int SimpleSpinnerItem = 0x01090008;
			public const int SimpleSpinnerDropDownItem = 0x01090009;
		}

		public sealed class Id
		{
			public const int Text1 = 0x01020014;
			public const int Home = 0x0102002c;
		}

		public sealed class Color
		{
			public const int Transparent = 0x0106000d;
		}
	}
}
