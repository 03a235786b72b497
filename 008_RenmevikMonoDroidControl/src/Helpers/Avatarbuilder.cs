using System;
using Android.Content;
using Android.Graphics;
using System.Globalization;

namespace Renmevik.MonoDroidControl.Helpers;

public class AvatarBuilder
{
	public AvatarBuilder()
	{
	}

	/// <summary>
	/// Parses colour codes such as "#1E90FF" into 30, 144, 255. Fewer than six hex digits, non-hex
	/// text or a null code yields null instead of an exception; any alpha digits present are
	/// ignored.
	/// </summary>
	public static Bitmap Build(Context context, string colorCode, string initial, Android.Graphics.Point size)
	{
		//strip off leading '#' if any
		try
		{
			var temp = colorCode.TrimStart('#');

			//convert the hex string to r,g, and b
			var red = int.Parse(temp.Substring(0, 2), NumberStyles.HexNumber);
            var green = int.Parse(temp.Substring(2, 2), NumberStyles.HexNumber);
            var blue = int.Parse(temp.Substring(4, 2), NumberStyles.HexNumber);

            Android.Graphics.Color bgdColor = new Android.Graphics.Color(red, green, blue);

            return Build(context, bgdColor, initial, size);
        }
		catch(Exception)
		{
			return null;
		}
    }

	/// <summary>
	/// Draws a filled circle in the colour with a white initial centred on it.
	/// </summary>
	public static Bitmap Build(Android.Content.Context context, Android.Graphics.Color bgdcolor, string initial, Android.Graphics.Point size)
	{
		// avatar image with the size information retrieved from the view
		Bitmap image = Bitmap.CreateBitmap(
			size.X, // width
			size.Y, // height
			Bitmap.Config.Argb8888 // config
		);

		//create the canvas
		var canvas = new Android.Graphics.Canvas(image);

		//quick density calculations
		var density = context.Resources.DisplayMetrics.Density;

		//paint the avatar with the background color
		var paint = new Android.Graphics.Paint
		{
			Color = bgdcolor,
		};

		// The radius is half the width, so a bitmap taller than it is wide gets a circle narrower
		// than the bitmap; integer division drops the odd pixel.
		canvas.DrawCircle(size.X / 2, size.Y / 2, (size.X / 2), paint);

		paint.Color = Android.Graphics.Color.White; // give it a color of choice

		// Text size is fixed in dp and does not follow the bitmap size; at density 2.0 it is 48
		// px.
		paint.TextSize = 24 * density; // 24 dp

		//draw text
		Android.Graphics.Rect textBounds = new Android.Graphics.Rect();
		// Only the first character is measured, so an empty initial makes this call fail.
		paint.GetTextBounds(initial, 0, 1, textBounds);

		int height = textBounds.Height();
		int textWidth = textBounds.Width();

		float widthTextLocation = ((size.X) - textWidth) / 2.0f;
		// Text is drawn from its baseline, so adding half the glyph height centres it vertically;
		// for a 96 px tall bitmap and a 34 px glyph the baseline is at 65.
		float heightTextLocation = ((size.Y) + height) / 2.0f;

		canvas.DrawText(initial, widthTextLocation, heightTextLocation, paint);

		return image;
	}
}
