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
            RaisePropertyChanged("IsHorizontal");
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
