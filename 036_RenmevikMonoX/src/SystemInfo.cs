using Android.Provider;

namespace Renmevik.MonoX
{
	/// <summary>
	/// Facts about the device the application runs on.
	/// </summary>
	public static class SystemInfo
	{
		/// <summary>The device's Android id, as the secure settings give it to this application.</summary>
		public static string DeviceId
		{
			get { return Settings.Secure.GetString (Android.App.Application.Context.ContentResolver, Settings.Secure.AndroidId); }
		}
	}
}
