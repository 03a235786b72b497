using System;
using Renmevik.Common;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// Geometry of a panel page laid out in pixels. Buttons are placed in half-cells: a panel
    /// PanelWidth cells wide has PanelWidth*2 columns of tiles.
    /// </summary>
    public class TaggingPanelViewModelBase : DisposableViewModelBase
    {
        private ITaggingPanel m_panel;
        private ITaggingTool m_lastObject;
        private int m_width;
        private int m_height;
        private bool m_isLayoutInitialized;

        public ITaggingPanel Panel
        {
            get { return m_panel; }
            set
            {
                if (m_panel != value)
                {
                    m_panel = value;
                    RaisePropertyChanged("Panel");
                }
            }
        }

        public ITaggingTool LastObject
        {
            get { return m_lastObject; }
            set
            {
                if (m_lastObject != value)
                {
                    m_lastObject = value;
                    RaisePropertyChanged("LastObject");
                }
            }
        }

        public int Width { get { return m_width; } }

        public int Height { get { return m_height; } }

        /// <summary>
        /// True when the page is laid out wider than high.
        /// </summary>
        public bool IsHorizontal
        {
            get { return m_width > m_height; }
        }

        public int CountTileWidth
        {
            get { return m_panel != null ? m_panel.PanelWidth * 2 : 0; }
        }

        public int CountTileHeight
        {
            get { return m_panel != null ? m_panel.PanelHeight * 2 : 0; }
        }

        public void SetLayoutSize(int width, int height)
        {
            m_width = width;
            m_height = height;
            m_isLayoutInitialized = true;
            RaisePropertyChanged("IsHorizontal");
        }

        /// <summary>
        /// False until SetLayoutSize gives the page its size, and again after ResetLayout.
        /// </summary>
        public bool IsLayoutInitialized { get { return m_isLayoutInitialized; } }

        public void ResetLayout()
        {
            m_isLayoutInitialized = false;
        }

        /// <summary>
        /// Keeps a width x height box at x, y inside the page: left and top are moved by as much as
        /// the box has to move.
        /// </summary>
        public void ConstraintButtonPosition(int x, int y, int width, int height, ref int left, ref int top)
        {
            left += System.Math.Max(0, System.Math.Min(x, m_width - width)) - x;
            top += System.Math.Max(0, System.Math.Min(y, m_height - height)) - y;
        }

        /// <summary>
        /// The pixel rectangle SetButtonPosition would give the button for this position, without
        /// moving it.
        /// </summary>
        public IntRect GetConstrainedButtonPosition(TaggingButton taggingButton, int left, int top)
        {
            if (m_width <= 0 || m_height <= 0 || CountTileWidth == 0)
                return GetButtonPosition(taggingButton);
            int column = (int)System.Math.Round((double)left * CountTileWidth / m_width);
            int row = (int)System.Math.Round((double)top * CountTileHeight / m_height);
            column = System.Math.Max(0, System.Math.Min(column, CountTileWidth - taggingButton.Width));
            row = System.Math.Max(0, System.Math.Min(row, CountTileHeight - taggingButton.Height));
            return new IntRect(column * m_width / CountTileWidth, row * m_height / CountTileHeight,
                               taggingButton.Width * m_width / CountTileWidth, taggingButton.Height * m_height / CountTileHeight);
        }

        /// <summary>
        /// The button of page panelIndex whose place holds the top-left corner of the rectangle, or null.
        /// </summary>
        public TaggingButton HitTest(IntRect rect, int panelIndex)
        {
            if (m_panel == null)
                return null;
            foreach (ITaggingTool tool in m_panel.GetPanel(panelIndex))
            {
                TaggingButton button = tool as TaggingButton;
                if (button == null)
                    continue;
                IntRect position = GetButtonPosition(button);
                if (rect.X >= position.X && rect.X < position.X + position.Width && rect.Y >= position.Y && rect.Y < position.Y + position.Height)
                    return button;
            }
            return null;
        }

        /// <summary>
        /// The pixel rectangle of the button while one of its corner anchors is dragged by x, y
        /// pixels: it follows the drag, kept inside the page and at least one tile large.
        /// </summary>
        public IntRect ConstraintButtonSize(TaggingButton taggingButton, int hitAnchor, int x, int y)
        {
            IntRect r = GetButtonPosition(taggingButton);
            int tileWidth = CountTileWidth > 0 ? m_width / CountTileWidth : 0;
            int tileHeight = CountTileHeight > 0 ? m_height / CountTileHeight : 0;
            int left = r.X, top = r.Y, right = r.X + r.Width, bottom = r.Y + r.Height;
            if (hitAnchor == 0 || hitAnchor == 2)
                left = System.Math.Max(0, System.Math.Min(left + x, right - tileWidth));
            else
                right = System.Math.Min(m_width, System.Math.Max(right + x, left + tileWidth));
            if (hitAnchor == 0 || hitAnchor == 1)
                top = System.Math.Max(0, System.Math.Min(top + y, bottom - tileHeight));
            else
                bottom = System.Math.Min(m_height, System.Math.Max(bottom + y, top + tileHeight));
            return new IntRect(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// The pixel rectangle ResizeButton would give the button for this drag, without resizing it.
        /// </summary>
        public IntRect GetConstraintButtonSize(TaggingButton taggingButton, int hitAnchor, int x, int y)
        {
            if (m_width <= 0 || m_height <= 0 || CountTileWidth == 0)
                return GetButtonPosition(taggingButton);
            int dx = (int)System.Math.Round((double)x * CountTileWidth / m_width);
            int dy = (int)System.Math.Round((double)y * CountTileHeight / m_height);
            int left = taggingButton.Left, top = taggingButton.Top;
            int right = left + taggingButton.Width, bottom = top + taggingButton.Height;
            if (hitAnchor == 0 || hitAnchor == 2)
                left = System.Math.Max(0, System.Math.Min(left + dx, right - 1));
            else
                right = System.Math.Min(CountTileWidth, System.Math.Max(right + dx, left + 1));
            if (hitAnchor == 0 || hitAnchor == 1)
                top = System.Math.Max(0, System.Math.Min(top + dy, bottom - 1));
            else
                bottom = System.Math.Min(CountTileHeight, System.Math.Max(bottom + dy, top + 1));
            return new IntRect(left * m_width / CountTileWidth, top * m_height / CountTileHeight,
                               (right - left) * m_width / CountTileWidth, (bottom - top) * m_height / CountTileHeight);
        }

        public IntRect GetButtonPosition(ITaggingTool tool)
        {
            TaggingButton button = tool as TaggingButton;
            if (button == null || CountTileWidth == 0)
                return new IntRect();
            return new IntRect(button.Left * m_width / CountTileWidth, button.Top * m_height / CountTileHeight,
                               button.Width * m_width / CountTileWidth, button.Height * m_height / CountTileHeight);
        }

        /// <summary>
        /// Moves the button to the tile nearest the pixel position, kept inside the panel, and
        /// returns its new pixel rectangle.
        /// </summary>
        public virtual IntRect SetButtonPosition(TaggingButton taggingButton, int left, int top)
        {
            if (m_width > 0 && m_height > 0)
            {
                int column = (int)System.Math.Round((double)left * CountTileWidth / m_width);
                int row = (int)System.Math.Round((double)top * CountTileHeight / m_height);
                taggingButton.Left = System.Math.Max(0, System.Math.Min(column, CountTileWidth - taggingButton.Width));
                taggingButton.Top = System.Math.Max(0, System.Math.Min(row, CountTileHeight - taggingButton.Height));
            }
            return GetButtonPosition(taggingButton);
        }

        /// <summary>
        /// Resizes the button by dragging one of its corner anchors (0 top-left, 1 top-right,
        /// 2 bottom-left, 3 bottom-right) by x, y pixels; a button keeps at least one tile.
        /// </summary>
        public virtual IntRect ResizeButton(TaggingButton taggingButton, int hitAnchor, int x, int y)
        {
            if (m_width > 0 && m_height > 0)
            {
                int dx = (int)System.Math.Round((double)x * CountTileWidth / m_width);
                int dy = (int)System.Math.Round((double)y * CountTileHeight / m_height);
                int left = taggingButton.Left, top = taggingButton.Top;
                int right = left + taggingButton.Width, bottom = top + taggingButton.Height;
                if (hitAnchor == 0 || hitAnchor == 2)
                    left = System.Math.Max(0, System.Math.Min(left + dx, right - 1));
                else
                    right = System.Math.Min(CountTileWidth, System.Math.Max(right + dx, left + 1));
                if (hitAnchor == 0 || hitAnchor == 1)
                    top = System.Math.Max(0, System.Math.Min(top + dy, bottom - 1));
                else
                    bottom = System.Math.Min(CountTileHeight, System.Math.Max(bottom + dy, top + 1));
                taggingButton.Left = left;
                taggingButton.Top = top;
                taggingButton.Width = right - left;
                taggingButton.Height = bottom - top;
            }
            return GetButtonPosition(taggingButton);
        }

        protected override void DisposeDerived()
        {
            m_panel = null;
            m_lastObject = null;
            base.DisposeDerived();
        }
    }
}
