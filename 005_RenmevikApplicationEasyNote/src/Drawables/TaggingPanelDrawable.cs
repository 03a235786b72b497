using Android.Graphics;
using Android.Graphics.Drawables;


namespace Renmevik.Application.EasyNote.Drawables
{
    /// <summary>
    /// Fills a panel of cx_ by cy_ buttons with a repeating grid tile one button in size.
    /// </summary>
    class TaggingPanelDrawable : Drawable
    {
        int cx_;
        int cy_;

        int width_;
        int height_;

        Bitmap m_bitmap;
        Paint m_paint;

        public TaggingPanelDrawable(int width, int height, int cx, int cy)
        {
            width_ = width;
            height_ = height;
            cx_ = cx;
            cy_ = cy;
        }

        /// <summary>
        /// Returns null for a zero size, which Bitmap.CreateBitmap would reject.
        /// </summary>
        public static Bitmap CreateGridBitmap(int cx, int cy)
        {
            if (cx == 0 || cy == 0)
            {
                return null;
            }

            int cx2 = cx / 2;
            int cy2 = cy / 2;
            int cx4 = cx2 / 2;
            int cy4 = cy2 / 2;

            Bitmap bitmap = Bitmap.CreateBitmap(cx, cy, Bitmap.Config.Argb8888);
            Paint paintWhite = new Paint { Color = Color.White };
            Paint paintBlack = new Paint { Color = Color.Black };
            Paint paintStroke = new Paint { Color = new Color(127, 127, 127, 255) };
            Paint paint07 = new Paint { Color = new Color(191, 191, 191, 255) };
            Paint paint08 = new Paint { Color = new Color(223, 223, 223, 255) };
            Canvas canvas = new Canvas(bitmap);
            // we revert to the default filling
            canvas.DrawRect(new RectF(0, 0, cx, cy), paintWhite);
            // Darker lines on the top and left edges mark button boundaries; lighter lines mark
            // the button centres.
            canvas.DrawLine(0, 0, cx, 0, paint07);
            canvas.DrawLine(0, 0, 0, cy, paint07);
            canvas.DrawLine(0, cy2, cx, cy2, paint08);
            canvas.DrawLine(cx2, 0, cx2, cy, paint08);

            return bitmap;
        }

        public override int Opacity { get { return 0xff; } }
        public override void SetAlpha(int alpha) { }
        public override void SetColorFilter(ColorFilter cf) { }

        public override void Draw(Canvas canvas)
        {
            // Per-button size in pixels; for example 1000 wide over 3 columns gives 333, rounded
            // down to 332.
            int cx = width_ / cx_;
            int cy = height_ / cy_;
            // we want to keep the grid lines in the center of the button, so the bitmap needs to start exactly on a boundary between buttons, and end on a boundary
            // just force a multiple of 4 (this is not an exact solution, but a quick hack to solve our visual artifacts)
            cx /= 4;
            cy /= 4;
            cx *= 4;
            cy *= 4;

            // The bitmap is rebuilt only when the button size changes, reusing the shader
            // otherwise.
            if (m_paint == null || (m_bitmap != null && (m_bitmap.Width != cx || m_bitmap.Height != cy)))
            {
                m_bitmap = CreateGridBitmap(cx, cy);
                if (m_bitmap == null)
                {
                    m_paint = null;
                    return;
                }
                // Create a Shader that draws the bitmap.
                BitmapShader shader = new BitmapShader(m_bitmap, Shader.TileMode.Repeat, Shader.TileMode.Repeat);
                // Use the shader to fill the panel.
                m_paint = new Paint();
                m_paint.SetStyle(Paint.Style.Fill);
                m_paint.SetShader(shader);
            }

            if (m_paint != null)
            {
                // Fills only whole buttons, so any leftover pixels on the right and bottom stay
                // unpainted.
                canvas.DrawRect(new Rect(0, 0, cx * this.cx_, cy * this.cy_), m_paint);
            }
        }
    }
}
