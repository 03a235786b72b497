/*
 * Custom-drawn tagging button whose background comes from StyleProvider's standard, dark or light
 * color for the button's ColorTag. The property setter, SetHighlight, EnableButton and touch-down
 * switch between these colors. OnDraw renders the label as white text over a black shadow offset
 * by one dp, using two cached StaticLayouts. The caches are cleared whenever the button, the count
 * or the layout changes, and are rebuilt lazily on the next draw. TaggingButton must be set before
 * highlighting, enabling, touching or drawing, since all of these read m_taggingButton.
 */
namespace Renmevik.Application.EasyNote.Views
{
    using System;
    using Android.Content;
    using Android.Graphics;
    using Android.Text;
    using Android.Util;
    using Android.Views;
    using Renmevik.Application.EasyNote.Base;
    using Renmevik.Application.EasyNote.Converters;
    using Renmevik.Common;
    using Renmevik.Library;
    using Renmevik.Model.Tagging;
    using Renmevik.MonoDroidControl;
    using Renmevik.MonoX;

    public class TaggingButtonView : View
    {
        private bool m_highlight;
        /// <summary>
        /// Appended to the label as "( n )" only while the button is enabled and the count is
        /// positive.
        /// </summary>
        private int m_count;
        private string m_label;
        /// <summary>
        /// Built lazily in OnDraw and holds the text and width from the draw that created it, until
        /// cleared.
        /// </summary>
        private StaticLayout m_layoutLabel;
        private StaticLayout m_layoutLabelShadow;

        // Text paints for the label and its shadow
        private TextPaint paint2;
        private TextPaint paint3;

        protected TaggingButton m_taggingButton;

        public TaggingButtonView(Context context)
            : base(context)
        {
            this.Initialize();
        }

        public TaggingButtonView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            this.Initialize();
        }

        public TaggingButtonView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            // Full opacity by default. A later change affects only background colors set after it.
            this.ButtonAlpha = 255;

            this.Touch += this.TaggingButtonView_Touch;

            // Label size is 15 dp on small or normal screens and 18 dp otherwise. Both paints
            // share it so the shadow lines up with the text.
            int textSizeInDp = ScreenLayout.IsSmallOrNormal(this.Resources) ? 15 : 18;
            this.paint2 = new TextPaint(PaintFlags.AntiAlias | PaintFlags.FakeBoldText | PaintFlags.SubpixelText)
            {
                TextSize = PixelConversion.DPToPixel(textSizeInDp, this.Context)
            };
            this.paint3 = new TextPaint(PaintFlags.AntiAlias | PaintFlags.FakeBoldText | PaintFlags.SubpixelText)
            {
                TextSize = PixelConversion.DPToPixel(textSizeInDp, this.Context)
            };
        }

        public IKeywordListList KeywordList { get; set; }

        protected virtual string GetButtonLabel()
        {
            string text = m_taggingButton.LabelForDisplay;
            var firstBlank = text.IndexOf(' ');
            if (firstBlank > -1)
            {
                // For example, "Free kick" becomes "Free\nkick". Only the first space is replaced.
                text = text.Remove(firstBlank, 1);
                text = text.Insert(firstBlank, "\n");
            }

            return text;
        }

        public TaggingButton TaggingButton
        {
            get
            {
                return m_taggingButton;
            }

            set
            {
                m_taggingButton = value;

                if (value != null)
                {
                    // The standard color of the tag, at the current ButtonAlpha.
                    this.SetBackgroundColor(ColorConverter.ToColor(StyleProvider.GetStandardColor(m_taggingButton.ColorTag), this.ButtonAlpha));
                    m_label = this.GetButtonLabel();
                    // The cached layouts hold the old label, so they are rebuilt on the next draw.
                    m_layoutLabel = null;
                    m_layoutLabelShadow = null;
                    // The label names the hand-drawn button for finding it on the screen.
                    this.Tag = m_taggingButton.LabelForDisplay;
                }
            }
        }

        public int ButtonAlpha { get; set; }

        public void SetStats(int count)
        {
            m_count = count;
            // Dropping the cached layouts lets the new count appear in the label on the next draw.
            m_layoutLabel = null;
            m_layoutLabelShadow = null;
            this.RefreshDrawableState();
            this.Invalidate();
        }

        public void SetHighlight(bool highlight)
        {
            m_highlight = highlight;

            // Priority is highlight (dark color), then enabled (standard color), then disabled
            // (light color).
            if (highlight)
            {
                this.SetBackgroundColor(ColorConverter.ToColor(StyleProvider.GetDarkColor(m_taggingButton.ColorTag), this.ButtonAlpha));
            }
            else if (this.Enabled)
            {
                this.SetBackgroundColor(ColorConverter.ToColor(StyleProvider.GetStandardColor(m_taggingButton.ColorTag), this.ButtonAlpha));
            }
            else
            {
                this.SetBackgroundColor(ColorConverter.ToColor(StyleProvider.GetLightColor(m_taggingButton.ColorTag), this.ButtonAlpha));
            }

            this.RefreshDrawableState();
            this.Invalidate();
        }

        public void EnableButton(bool enabled)
        {
            this.Enabled = enabled;

            if (enabled)
            {
                this.SetBackgroundColor(ColorConverter.ToColor(StyleProvider.GetStandardColor(m_taggingButton.ColorTag), this.ButtonAlpha));
            }
            else
            {
                // Disabled buttons use a fixed alpha of 63 out of 255, about a quarter opacity,
                // whatever ButtonAlpha is.
                this.SetBackgroundColor(ColorConverter.ToColor(StyleProvider.GetLightColor(m_taggingButton.ColorTag), 63));
            }
        }

        private void TaggingButtonView_Touch(object sender, View.TouchEventArgs e)
        {
            if (e.Event.Action == MotionEventActions.Down)
            {
                this.SetBackgroundColor(ColorConverter.ToColor(StyleProvider.GetDarkColor(m_taggingButton.ColorTag), this.ButtonAlpha));
            }

            // Leaving the event unhandled lets the touch continue to the view's normal click
            // handling.
            e.Handled = false;
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            // A new size changes the drawing width the layouts were built for, so they are rebuilt
            // on the next draw.
            m_layoutLabel = null;
            m_layoutLabelShadow = null;
            base.OnLayout(changed, left, top, right, bottom);
        }

        public static Bitmap CreateGridBitmap(int cx, int cy)
        {
            // Either dimension being zero yields null instead of a bitmap.
            if (cx == 0 || cy == 0)
            {
                return null;
            }

            Bitmap BmpGrid = Bitmap.CreateBitmap(cx, cy, Bitmap.Config.Argb8888);

            Canvas canvas = new Canvas(BmpGrid);

            Paint DrawGroundPaint = new Paint()
            {
                Color = new Android.Graphics.Color(0, 0, 0, 0),
            };

            Paint DrawPaint = new Paint()
            {
                Color = new Android.Graphics.Color(0, 0, 0, 63)
            };
            // Integer division, so a 32-pixel-wide tile gives a 16-pixel stroke. One thick
            // diagonal per tile repeats as diagonal stripes when used as a shader.
            DrawPaint.StrokeWidth = cx / 2;

            canvas.DrawRect(new RectF(0, 0, cx, cy), DrawGroundPaint);
            canvas.DrawLine(0, 0, cx - 1, cy - 1, DrawPaint);

            return BmpGrid;
        }

        private Paint m_highlightPaint;

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            Rect drawingPos = new Rect();

            this.GetDrawingRect(drawingPos);

            // An all-zero rectangle means the view has not been laid out yet, so nothing is drawn.
            if (drawingPos.Left == 0 && drawingPos.Top == 0 && drawingPos.Right == 0 && drawingPos.Bottom == 0)
            {
                return;
            }

            // Pixels per dp. The content is inset by 2 dp on every side, for example 6 pixels at a
            // density of 3.
            var density = PixelConversion.DPToPixel(1, this.Context);
            drawingPos.Left += (density * 2);
            drawingPos.Top += (density * 2);
            drawingPos.Right -= (density * 2);
            drawingPos.Bottom -= (density * 2);

            // Draw highlight
            if (m_highlight && m_taggingButton.Behavior == ButtonTemplateBehavior.Toggle)
            {
                // The striped shader is created on the first highlighted draw and reused
                // afterward.
                if (m_highlightPaint == null)
                {
                    BitmapShader shader = new BitmapShader(CreateGridBitmap(32, 32), Shader.TileMode.Repeat, Shader.TileMode.Repeat);
                    m_highlightPaint = new Paint();
                    m_highlightPaint.SetStyle(Paint.Style.Fill);
                    m_highlightPaint.SetShader(shader);
                }

                if (m_highlightPaint != null)
                {
                    canvas.DrawRect(drawingPos, m_highlightPaint);
                }
            }

            if (this.Enabled)
            {
                paint2.SetARGB(255, 255, 255, 255);
                paint3.SetARGB(255, 0, 0, 0);
            }
            else
            {
                paint2.SetARGB(63, 255, 255, 255);
                paint3.SetARGB(63, 0, 0, 0);
            }

            // For example, the label "Free\nkick" with a count of 3 becomes "Free\nkick\n( 3 )".
            // When the button is disabled or the count is zero, only the label is used.
            string label = this.Enabled && m_count > 0 ? string.Format("{0}\n( {1} )", m_label, m_count) : m_label;
            if (m_layoutLabel == null)
            {
                paint2.SetTypeface(Typeface.DefaultBold);
                // The inset width makes the text wrap inside the button, centered, with a spacing
                // multiplier of 1 and no extra spacing.
                m_layoutLabel = new StaticLayout(label, this.paint2, drawingPos.Width(), Android.Text.Layout.Alignment.AlignCenter, 1, 0, false);
            }

            if (m_layoutLabelShadow == null)
            {
                paint3.SetTypeface(Typeface.DefaultBold);
                m_layoutLabelShadow = new StaticLayout(label, this.paint3, drawingPos.Width(), Android.Text.Layout.Alignment.AlignCenter, 1, 0, false);
            }

            // Centers the text block vertically. For example, with top 6, height 100 and layout
            // height 40, the label starts at 36.
            var labelVerticalPos = drawingPos.Top + ((drawingPos.Height() - m_layoutLabel.Height) / 2);
            canvas.Translate(drawingPos.Left, labelVerticalPos);

            // The shadow is drawn one dp right and down, and the offset is undone before the white
            // text is painted over it.
            canvas.Translate(density, density);
            m_layoutLabelShadow.Draw(canvas);
            canvas.Translate(-density, -density);
            m_layoutLabel.Draw(canvas);

            // Undoing the translation returns the canvas to its original origin.
            canvas.Translate(-drawingPos.Left, -labelVerticalPos);
        }
    }
}
