using System;
using System.Threading.Tasks;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;

namespace Renmevik.Application.EasyNote.Views.Utilities
{
	class BitmapUtil
	{
		private static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight) {
			// Raw height and width of image
			int height = options.OutHeight;
			int width = options.OutWidth;
			int inSampleSize = 1;
			
			// Halving stops before either dimension would fall below the request: 4000×3000 for
			// 500×500 gives 4, because sampling at 8 would leave 500×375.
			if (height > reqHeight || width > reqWidth) {
				
				// Calculate ratios of height and width to requested height and width
				int halfHeight = height / 2;
				int halfWidth = width / 2;
				
				// Calculate the largest inSampleSize value that is a power of 2 and keeps both
				// height and width larger than the requested height and width.
				while ((halfHeight / inSampleSize) >= reqHeight
				       && (halfWidth / inSampleSize) >= reqWidth) {
					inSampleSize *= 2;
				}
			}
			
			return inSampleSize;
		}
		
		public static Task<Bitmap> GetBitmapFromResource(Resources resources, int resId, int reqWidth, int reqHeight, Bitmap recycleBitmap)
		{
			// First decode with inJustDecodeBounds=true to check dimensions
			BitmapFactory.Options options = new BitmapFactory.Options();
			options.InJustDecodeBounds = true;
			BitmapFactory.DecodeResource(resources, resId, options);

			// Clearing both densities keeps the decode at the sampled pixel size instead of
			// scaling it to the screen density.
			options.InTargetDensity = options.InDensity = 0;

			options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);
			options.InJustDecodeBounds = false;

			// Decoding into recycleBitmap reuses its memory; the sampled result has to fit in it,
			// and null allocates a new bitmap.
			options.InBitmap = recycleBitmap;
			options.InMutable = true;
			options.InScaled = false;
			
			return BitmapFactory.DecodeResourceAsync(resources, resId, options);
		}

		public static Task<Bitmap> GetBitmapFromFile(String file, int reqWidth, int reqHeight, Bitmap recycleBitmap)
		{
			// First decode with inJustDecodeBounds=true to check dimensions
			BitmapFactory.Options options = new BitmapFactory.Options();
			options.InJustDecodeBounds = true;
			BitmapFactory.DecodeFile(file, options);

			options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);
			options.InJustDecodeBounds = false;
			
			options.InBitmap = recycleBitmap;
			options.InMutable = true;

			return BitmapFactory.DecodeFileAsync(file, options);
		}
	}
}
