/*
 * Transparent corner handle that draws a blue circle outline centered in its bounds.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Graphics;

namespace Renmevik.Application.EasyNote.Views
{
    public class AnchorView : View
    {
        Paint mRectPaint = new Paint();

        public AnchorView(Context context) : base(context)
        {
            Initialize();
        }

        public AnchorView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public AnchorView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Alpha 0 makes the background fully transparent, so only the ring is visible.
            this.SetBackgroundColor(new Color(255, 255, 255, 0));
            // Names the corner handle for finding it on the screen.
            this.Tag = "anchor";

            mRectPaint.AntiAlias = true;
            mRectPaint.Dither = true;
            mRectPaint.StrokeWidth = 5;
            mRectPaint.SetStyle(Paint.Style.Stroke);
            mRectPaint.Color = new Color(0 ,121, 163);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            Rect rect = new Rect();
            GetDrawingRect(rect);
            // The radius uses the width only and is inset by 3, so the 5-pixel stroke, which is
            // centered on the path, stays inside the view. A 40-pixel-wide view gives radius 17,
            // so the outer edge of the ring sits 19.5 from the center.
            canvas.DrawCircle(rect.CenterX(), rect.CenterY(), rect.Width()/2 - 3, mRectPaint);
        }
    }
}
