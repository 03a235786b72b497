/*
 * Paints a splash background in one pass. It fills the canvas white, then stacks randomly colored
 * bands down a narrow strip at the left edge. It then rules grey horizontal lines across the lower
 * part, like notepaper. All sizes come from dp values converted with the density passed to the
 * constructor.
 */
using Android.Graphics;
using Android.Graphics.Drawables;

using Renmevik.Application.EasyNote.Converters;
using Renmevik.Common;

using System;

namespace Renmevik.Application.EasyNote.Drawables
{
    class SplashScreenDrawable : Drawable
    {
        float m_density;
        float m_marginTop;
        public SplashScreenDrawable(float density, float marginTop)
        {
            m_density = density;
            m_marginTop = marginTop;
        }

        public override int Opacity { get { return 0xff; } }
        /// <summary>
        /// Alpha and color filters are ignored, so the drawable always paints with its own colors.
        /// </summary>
        public override void SetAlpha(int alpha) { }
        public override void SetColorFilter(ColorFilter cf) { }

        public override void Draw(Canvas canvas)
        {
            Paint white = new Paint();
            white.SetStyle(Paint.Style.Fill);
            white.Color = new Color(255, 255, 255);
            canvas.DrawRect(new Rect(0, 0, canvas.Width, canvas.Height),  white);

            // drawing the rainbow
            int cbandWidth = PixelConversion.DPToPixel(24, m_density);
            int cbandHeight = PixelConversion.DPToPixel(44, m_density);
            // The first band starts 2 px in from the top and left. Each later band moves down by a
            // full band height, so the bands touch and the first one is 2 px shorter.
            Rect rainbowRect = new Rect(2, 2, cbandWidth, cbandHeight);
            Color[] colors = new Color[]
            {
                ColorConverter.ToColor(Control.Presenter.Colors.Blue),
                ColorConverter.ToColor(Control.Presenter.Colors.Cyan),
                ColorConverter.ToColor(Control.Presenter.Colors.Green),
                ColorConverter.ToColor(Control.Presenter.Colors.Magenta),
                ColorConverter.ToColor(Control.Presenter.Colors.Orange),
                ColorConverter.ToColor(Control.Presenter.Colors.Red),
                ColorConverter.ToColor(Control.Presenter.Colors.Violet),
                ColorConverter.ToColor(Control.Presenter.Colors.Yellow),
                ColorConverter.ToColor(Control.Presenter.Colors.Yellow),
                ColorConverter.ToColor(Control.Presenter.Colors.Orange),
                ColorConverter.ToColor(Control.Presenter.Colors.Yellow),
                ColorConverter.ToColor(Control.Presenter.Colors.Orange),
                ColorConverter.ToColor(Control.Presenter.Colors.Yellow),
                ColorConverter.ToColor(Control.Presenter.Colors.Orange),
                ColorConverter.ToColor(Control.Presenter.Colors.Yellow),
                ColorConverter.ToColor(Control.Presenter.Colors.Orange),
                ColorConverter.ToColor(Control.Presenter.Colors.Yellow),
                ColorConverter.ToColor(Control.Presenter.Colors.Orange),
            };
            // A new Random per Draw means the band colors change every time the drawable is
            // redrawn.
            Random random = new Random();
            // Bands continue until one would start at or below the bottom edge; the last band may
            // reach past the edge and is clipped by the canvas.
            while (rainbowRect.Top < canvas.Height)
            {
                // Each band picks a random index into the color table, so colors repeat in no
                // fixed order.
                white.Color = colors[random.Next(0, colors.Length - 1)];
                canvas.DrawRect(rainbowRect, white);
                rainbowRect.Top += cbandHeight;
                rainbowRect.Bottom += cbandHeight;
            }

            white.SetStyle(Paint.Style.Stroke);
            white.Color = new Color(207, 207, 207);
            white.StrokeWidth = 2;

            float lineStart = PixelConversion.DPToPixel(64, m_density);
            // Lines start at the larger of 140 dp and a third of the canvas height. For example,
            // if 140 dp converts to 280 px on an 1800 px canvas, the first line sits at 600 px,
            // then one follows every 32 dp until the bottom.
            float lineTop = System.Math.Max(PixelConversion.DPToPixel(140, m_density), canvas.Height * 1.0f / 3);
            float lineEnd = canvas.Width - PixelConversion.DPToPixel(24, m_density);
            float lineHeight = PixelConversion.DPToPixel(32, m_density);

            while (lineTop < canvas.Height)
            {
                canvas.DrawLine(lineStart, lineTop, lineEnd, lineTop, white);
                lineTop += lineHeight;
            }
        }
    }
}
