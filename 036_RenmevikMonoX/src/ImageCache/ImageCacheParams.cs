using System.IO;
using Android.Content;

namespace Renmevik.MonoX.ImageCache
{
	/// <summary>
	/// Where an image cache keeps its files: a folder named uniqueName in the application's cache folder.
	/// </summary>
	public class ImageCacheParams
	{
		public ImageCacheParams (Context context, string uniqueName)
		{
			DiskCacheDir = Path.Combine (context.CacheDir.AbsolutePath, uniqueName);
		}

		public string DiskCacheDir { get; private set; }
	}
}
