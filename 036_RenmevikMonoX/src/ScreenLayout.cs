using Android.Content.Res;

namespace Renmevik.MonoX
{
	/// <summary>
	/// Screen size classes: phones (small, normal) get the compact layouts.
	/// </summary>
	public static class ScreenLayout
	{
		public static bool IsSmallOrNormal (Resources resources)
		{
			Android.Content.Res.ScreenLayout size = resources.Configuration.ScreenLayout & Android.Content.Res.ScreenLayout.SizeMask;
			return size == Android.Content.Res.ScreenLayout.SizeSmall || size == Android.Content.Res.ScreenLayout.SizeNormal;
		}
	}
}
