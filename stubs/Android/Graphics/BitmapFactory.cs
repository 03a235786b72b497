// Stands in for Android.Graphics.BitmapFactory: decodes the size of an image (a PNG's header; the
// blank placeholder drawables and other files count as 1x1) into a bitmap of that size, scaled down
// by InSampleSize; with InJustDecodeBounds only the size is given back.
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content.Res;

namespace Android.Graphics
{
	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public Bitmap InBitmap;
			public int InDensity;
			public bool InJustDecodeBounds;
			public bool InMutable;
			public int InSampleSize;
			public bool InScaled;
			public int InTargetDensity;
			public int OutHeight;
			public int OutWidth;
		}

		public static Bitmap DecodeFile (string pathName, Options opts)
		{
			byte[] header = new byte[24];
			int read = 0;
			if (File.Exists (pathName))
				using (var stream = File.OpenRead (pathName))
					read = stream.Read (header, 0, header.Length);
			return Decode (header, read, opts);
		}

		public static Task<Bitmap> DecodeFileAsync (string pathName, Options opts)
		{
			return Task.Run (() => DecodeFile (pathName, opts));
		}

		public static Bitmap DecodeResource (Resources res, int id, Options opts)
		{
			return Decode (new byte[0], 0, opts);
		}

		public static Task<Bitmap> DecodeResourceAsync (Resources res, int id, Options opts)
		{
			return Task.Run (() => DecodeResource (res, id, opts));
		}

		static Bitmap Decode (byte[] header, int length, Options opts)
		{
			int width = 1, height = 1;
			// A PNG: the signature, then the IHDR chunk with the width and height (big-endian).
			if (length >= 24 && header[1] == 'P' && header[2] == 'N' && header[3] == 'G') {
				width = (header[16] << 24) | (header[17] << 16) | (header[18] << 8) | header[19];
				height = (header[20] << 24) | (header[21] << 16) | (header[22] << 8) | header[23];
			}
			int sample = opts != null && opts.InSampleSize > 1 ? opts.InSampleSize : 1;
			if (opts != null) {
				opts.OutWidth = Math.Max (1, width / sample);
				opts.OutHeight = Math.Max (1, height / sample);
				if (opts.InJustDecodeBounds)
					return null;
			}
			return Bitmap.CreateBitmap (Math.Max (1, width / sample), Math.Max (1, height / sample), Bitmap.Config.Argb8888);
		}
	}
}
