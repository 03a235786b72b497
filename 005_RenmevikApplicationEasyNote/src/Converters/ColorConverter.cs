/*
 * Turns presenter colors into Android colors by copying the red, green and blue channels and
 * attaching an alpha value.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Views.Animations;
using Android.Util;

using Renmevik.Control.Presenter;
using Renmevik.Common;

namespace Renmevik.Application.EasyNote.Converters
{
	public class ColorConverter
	{
		public static Android.Graphics.Color ToColor(Renmevik.Control.Presenter.Color c)
		{
			// Alpha 255 makes the color fully opaque.
			return new Android.Graphics.Color(c.Red, c.Green, c.Blue, (byte)255);
		}
		
		public static Android.Graphics.Color ToColor(Renmevik.Control.Presenter.Color c, int alpha)
		{
			return new Android.Graphics.Color(c.Red, c.Green, c.Blue, (byte)alpha);
		}
	}
}
