/*
 * Converts between density-independent units and pixels; the context overloads read the display
 * density and pass it to the numeric overloads.
 */
using Android.Content;

namespace Renmevik.Common
{
    public class PixelConversion
    {
        #region Conversion between dp and px
        public static int DPToPixel(int dp, float density)
        {
            // Adding 0.5 before the cast rounds to nearest: 10 dp at density 1.5 gives 15 + 0.5 =
            // 15.5, which truncates to 15 px.
            return (int)(dp * density + 0.5f);
        }

        public static int PixelToDP(int pixel, float density)
        {
            return (int)((pixel - 0.5f) / density);
        }

        public static int DPToPixel(int dp, Context context)
        {
            return PixelConversion.DPToPixel(dp, context.Resources.DisplayMetrics.Density);
        }

        public static int PixelToDP(int pixel, Context context)
        {
            return PixelConversion.PixelToDP(pixel, context.Resources.DisplayMetrics.Density);
        }
    }
    #endregion

}
