/*
 * Draws one horizontal bar for a bar-graph entry: a faint track, a solid bar whose length is
 * Count2 out of Range, and a text label placed just past the bar's end. Setting BarGraph and each
 * layout pass both drop the cached StaticLayout, so the next OnDraw rebuilds it from the current
 * entry text and view width. BarGraph must be set before the view draws with a non-empty rect,
 * because OnDraw reads it directly.
 */
using System;

using Android.App;
using Android.Content;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace Renmevik.Application.EasyNote.Views
{
	class BarChartView : View
	{
		public BarChartView(Android.Content.Context context) :
			base(context)
		{
			Initialize();
		}

		public BarChartView(Android.Content.Context context, IAttributeSet attrs) :
			base(context, attrs)
		{
			Initialize();
		}

		public Base.BarGraphEntry BarGraph
		{
			get { return m_barGraph; }
			set
			{
				m_barGraph = value;
				if (m_barGraph != null)
				{
					m_text = m_barGraph.StatsForDisplay;
					m_layoutLabel = null; // forces the re-calculation of the text
				}
			}
		}

		protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
		{
			base.OnLayout(changed, left, top, right, bottom);
			m_layoutLabel = null; // forces the re-calculation of the text
		}

		void Initialize()
		{

		}


		protected override void OnDraw(Android.Graphics.Canvas canvas)
		{
			base.OnDraw(canvas);

			Android.Graphics.Rect rect = new Android.Graphics.Rect();
			GetDrawingRect(rect);
			// An all-zero drawing rect means the view has no size yet, so nothing is drawn and the
			// label cache stays empty.
			if(rect.Left == 0 && rect.Top ==0 && rect.Right == 0 && rect.Bottom == 0)
			{
				return;
			}

			Android.Graphics.Paint paint = new Android.Graphics.Paint(Android.Graphics.PaintFlags.AntiAlias);
			paint.Color = Converters.ColorConverter.ToColor(m_barGraph.Color);

			Android.Graphics.Paint paint2 = new Android.Graphics.Paint(Android.Graphics.PaintFlags.AntiAlias);
			// The second paint uses the entry colour passed through ToColor with 31, and fills the
			// track behind the solid bar.
			paint2.Color = Converters.ColorConverter.ToColor(m_barGraph.Color, 31);

			if (m_layoutLabel == null)
			{
				float fontsize = Common.PixelConversion.DPToPixel(13, Context);
				var textPaint = new Android.Text.TextPaint(Android.Graphics.PaintFlags.AntiAlias | Android.Graphics.PaintFlags.SubpixelText) { TextSize = fontsize }; ;
				m_layoutLabel = new StaticLayout(m_text, textPaint, rect.Width(), Android.Text.Layout.Alignment.AlignNormal, 1, 0, false);
				// The space reserved right of the track is the width of "100 %" at the 13 dp font,
				// whatever the actual label text is.
				m_textWidth = textPaint.MeasureText("100 %");
			}

			// Bold entries still get their text layout built, but neither bar nor label is drawn.
			if (m_barGraph.IsBold)
			{
				return;
			}

			var barTip     = Common.PixelConversion.DPToPixel(8, Context);

			// With a width of 300, m_textWidth 40 and barTip 8, the usable 252 is scaled by
			// Count2/Range, so 5 of 10 gives a bar 126 wide.
			float width       = (rect.Right - rect.Left - m_textWidth - barTip) * m_barGraph.Count2 / m_barGraph.Range;
			var boundingRect  = new Android.Graphics.Rect(rect);
			// The track is barTip high and centred vertically, so a height of 40 with barTip 8
			// moves the top down by 16.
			boundingRect.Top += (boundingRect.Bottom - boundingRect.Top - barTip)/2;
			boundingRect.Bottom = boundingRect.Top + barTip;
			boundingRect.Right -= (int) m_textWidth + barTip;

			canvas.DrawRect(boundingRect, paint2);

			// The same centred rect is reused, cut to the scaled width, so the solid bar covers
			// the left part of the track.
			boundingRect.Right = boundingRect.Left + (int) width;
			canvas.DrawRect(boundingRect, paint);
			float topVertical = rect.Top + (rect.Height() - m_layoutLabel.Height) / 2;
			// The canvas is moved so the label starts half a barTip past the bar end and is
			// centred vertically in the view.
			canvas.Translate((int) width + barTip/2, topVertical);
			m_layoutLabel.Draw(canvas);
		}



		Base.BarGraphEntry m_barGraph;
		string m_text;

		/// <summary>
		/// Null means the label layout must be rebuilt on the next draw.
		/// </summary>
		Android.Text.StaticLayout m_layoutLabel;
		float m_textWidth;
	}
}
