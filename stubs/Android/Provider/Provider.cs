// Stands in for Android.Provider.MediaStore, DocumentsContract and Settings.Secure.
using System;
using System.IO;
using Android.Content;

namespace Android.Provider
{
	public static class MediaStore
	{
		public interface IMediaColumns
		{
			public const string DisplayName = "_display_name";
			public const string Size = "_size";
		}

		public static class Video
		{
			public interface IVideoColumns
			{
				public const string Data = "_data";
			}

			public static class Media
			{
				public static Android.Net.Uri ExternalContentUri { get { return Android.Net.Uri.Parse ("content://media/external/video/media"); } }
			}
		}
	}

	/// <summary>A document address is content://authority/document/id (or .../tree/id/document/id).</summary>
	public static class DocumentsContract
	{
		/// <summary>
		/// Context and authority go unused; Android also requires a documents provider authority.
		/// </summary>
		public static bool IsDocumentUri (Context context, Android.Net.Uri uri)
		{
			var segments = uri?.PathSegments;
			return uri?.Scheme == "content" && segments != null
				&& ((segments.Count == 2 && segments[0] == "document") || (segments.Count == 4 && segments[0] == "tree" && segments[2] == "document"));
		}

		public static string GetDocumentId (Android.Net.Uri documentUri)
		{
			var segments = documentUri.PathSegments;
			return segments.Count == 4 ? segments[3] : segments[1];
		}
	}

	public static class Settings
	{
		public static class Secure
		{
			public const string AndroidId = "android_id";

			/// <summary>The device's id is made once and kept in the device's settings folder.</summary>
			public static string GetString (ContentResolver resolver, string name)
			{
				string path = Path.Combine (Android.OS.DeviceStorage.Root, "system", "secure", name);
				if (!File.Exists (path)) {
					Directory.CreateDirectory (Path.GetDirectoryName (path));
					// Other names give an empty string; Android gives null for unset settings.
					File.WriteAllText (path, name == AndroidId ? Guid.NewGuid ().ToString ("N").Substring (0, 16) : "");
				}
				return File.ReadAllText (path);
			}
		}
	}
}
