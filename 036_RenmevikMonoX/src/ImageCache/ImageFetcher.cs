using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Graphics;

namespace Renmevik.MonoX.ImageCache
{
	/// <summary>
	/// Fetches thumbnails of imageSize pixels for a screen and keeps them in memory and in a cache folder.
	/// </summary>
	public class ImageFetcher
	{
		readonly Context m_context;
		readonly int m_imageSize;
		readonly Dictionary<string, Bitmap> m_memoryCache = new Dictionary<string, Bitmap> ();
		ImageCacheParams m_cacheParams;

		public ImageFetcher (Context context, int imageSize)
		{
			m_context = context;
			m_imageSize = imageSize;
		}

		/// <summary>While true, pending fetches stop early (the screen is paused).</summary>
		public bool ExitTasksEarly { get; set; }

		public void AddImageCache (Android.App.FragmentManager fragmentManager, ImageCacheParams cacheParams)
		{
			m_cacheParams = cacheParams;
			Directory.CreateDirectory (cacheParams.DiskCacheDir);
		}

		/// <summary>Drops the images held in memory; the cache folder keeps its files.</summary>
		public void FlushCache ()
		{
			m_memoryCache.Clear ();
		}

		public void CloseCache ()
		{
			m_memoryCache.Clear ();
			m_cacheParams = null;
		}
	}
}
