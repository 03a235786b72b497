/*
 * Line chart that draws each added series of points as a stroked path in its own color, on a white
 * canvas with a gray frame. AddSerie appends a point list and its color to two parallel lists, and
 * OnDraw walks both by the same index. Point coordinates are treated as fractions of the framed
 * area, with x running from left to right and y from bottom to top.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Graphics;
using Renmevik.Math;

namespace Renmevik.Application.EasyNote.Views
{
    public class GraphView : View
    {
        private float[] m_points = new float[200*2];
        private List<List<Vector2>> m_series = new List<List<Vector2>>();
        private List<Color> m_colors = new List<Color>();
        public GraphView(Context context) : base(context)
        {
            Initialize();
        }

        public GraphView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public GraphView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            double alpha = 0;
            for (int i = 0; i < m_points.Length; ++i)
            {
                m_points[i] = (float)System.Math.Sin(alpha);
                alpha += 0.01;
            }
        }

        /// <summary>
        /// Series and color stay paired by position. Nothing is redrawn here, so a new series
        /// appears on the next draw.
        /// </summary>
        public void AddSerie(List<Vector2> points, Android.Graphics.Color color)
        {
            m_series.Add(points);
            m_colors.Add(color);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            Rect drawingRect = new Rect();
            GetDrawingRect(drawingRect);

            // White background
            canvas.DrawARGB(255, 255, 255, 255);

            // Leaves a 24-pixel margin on every side. For example, a 300 by 200 view gives a frame
            // from (24, 24) to (276, 176), which is 252 wide and 152 high.
            drawingRect.Left += 24;
            drawingRect.Top += 24;
            drawingRect.Right -= 24;
            drawingRect.Bottom -= 24;

            // Gray border
            var borderPaint = new Paint();
            borderPaint.Color = Color.LightGray;
            borderPaint.SetStyle(Paint.Style.Stroke);
            borderPaint.StrokeWidth = 3;

            canvas.DrawRect(drawingRect, borderPaint);

            float xScale = drawingRect.Width();
            float xOffset = drawingRect.Left;
            float yScale = drawingRect.Height();
            float yOffset = drawingRect.Top;

            int index = 0;
            foreach (var points in m_series)
            {
                Path path = new Path();
                bool firstPoint = true;
                // The first point starts the path; an empty series gives an empty path that draws
                // nothing.
                foreach (var point in points)
                {
                    if (firstPoint)
                    {
                        // Scaled values are cut to whole pixels and y is flipped. With the frame
                        // above, point (0.5, 0.25) lands at x 24 + 126 = 150 and y 24 + (152 - 38)
                        // = 138.
                        path.MoveTo(xOffset + (int)(point[0] * xScale), yOffset + (int)(yScale - point[1] * yScale));
                        firstPoint = false;
                    }
                    else
                    {
                        path.LineTo(xOffset + (int)(point[0] * xScale), yOffset + (int)(yScale - point[1] * yScale));
                    }
                }

                var pathPaint = new Paint();
                pathPaint.Color = m_colors[index];
                pathPaint.SetStyle(Paint.Style.Stroke);
                pathPaint.StrokeWidth = 5;

                canvas.DrawPath(path, pathPaint);
                index++;
            }
        }
    }
}
