using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Webkit;
using Android.Widget;

namespace Renmevik.Application.EasyNote.Views
{
	/// <summary>
	/// Ring-shaped pie: a filled sector, a white disc inset 12 px over it, and the count text
	/// centred on top.
	/// </summary>
	public class PieChartView : Android.Views.View 
	{
		public float  StartAngle;
		public float  SweepAngle;
		public Color  Color;

		Paint paint = new Paint (PaintFlags.AntiAlias);

		public PieChartView(Context context) : base (context)
		{
			Initialize ();
		}

		public PieChartView (Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Initialize ();
		}

		private void Initialize()
		{

		}

		public string SceneSegmentCount { get; set; }

		protected override void OnDraw(Android.Graphics.Canvas canvas)
		{
			base.OnDraw(canvas);

			// get the pixel bound of our canvas
			Rect bounds = new Rect ();
			this.GetDrawingRect (bounds);

			if (bounds.Left == 0 && bounds.Top == 0 && bounds.Right == 0 && bounds.Bottom == 0)
			{
				// The pie chart cannot be draw yet if we do not have a width or height
				return;
			}

			RectF pieBounds = new RectF(bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);

			paint.Color = this.Color;

			// Canvas angles start at 3 o'clock, so subtracting 90 makes StartAngle 0 begin at 12
			// o'clock; SweepAngle 90 then fills the top-right quarter.
			canvas.DrawArc (pieBounds, this.StartAngle - 90, this.SweepAngle, true, paint);

			// Centre and radius come from the width alone, so a view taller than wide puts the
			// disc above the true centre.
			int radius = bounds.Width() / 2;
			int centerX = bounds.Left + radius;
			int centerY = bounds.Top + radius;

			// Leaves a 12 px ring of the sector visible, e.g. width 200 gives a white disc of
			// radius 88.
			radius = radius - 12;

			// Draw inside white circle
			paint.SetARGB (255, 255, 255, 255);
			canvas.DrawCircle (centerX, centerY, radius, paint);

			// The size of the text is in pixels. We want it to always be fixed.
			// So we need to convert our fixed size in dip to pixel using the density strategy
			const float textHeightDip = 24;
			paint.TextSize = Renmevik.Common.PixelConversion.DPToPixel((int)textHeightDip, this.Resources.DisplayMetrics.Density);

			paint.TextAlign = Paint.Align.Center;

			// Black color for the text
			paint.SetARGB (255, 0, 0, 0);

			Rect textBox = new Rect();
			// SceneSegmentCount must be set before the first draw; a null value fails here.
			paint.GetTextBounds (SceneSegmentCount, 0, SceneSegmentCount.Length, textBox);

			// DrawText takes the baseline, so adding half the text height drops it to look
			// vertically centred.
			canvas.DrawText(SceneSegmentCount, centerX, centerY + (textBox.Height() / 2), paint);
		}
	}
}
