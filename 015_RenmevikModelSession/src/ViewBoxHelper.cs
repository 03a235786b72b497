using Renmevik.Library.Base;
using Renmevik.Math;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// The view box of a drawing over a video: 100 wide, and as high as the frame's displayed aspect gives.
    /// </summary>
    public static class ViewBoxHelper
    {
        private const double ViewBoxWidth = 100;

        public static Rect2 ComputeViewBoxFromMediaProperties(MediaProperties mediaProperties)
        {
            double pixelAspectRatio = mediaProperties.PixelAspectRatio > 0 ? mediaProperties.PixelAspectRatio : 1.0;
            double displayWidth = mediaProperties.Width * pixelAspectRatio;
            if (displayWidth <= 0 || mediaProperties.Height <= 0)
            {
                return new Rect2(0, 0, ViewBoxWidth, ViewBoxWidth * 9.0 / 16.0);
            }
            return new Rect2(0, 0, ViewBoxWidth, ViewBoxWidth * mediaProperties.Height / displayWidth);
        }
    }
}
