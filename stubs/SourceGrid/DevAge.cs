// Stands in for DevAge (DevAge.Core / DevAge.Windows.Forms, shipped with SourceGrid 4.x), which no
// package registry serves here: header look for the grid's column headers and the LinkLabel
// control, handed on to System.Windows.Forms.Label.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevAge.Drawing
{
    /// <summary>Where content sits in its box; the values are those of System.Drawing.ContentAlignment.</summary>
    public enum ContentAlignment
    {
        TopLeft = 1,
        TopCenter = 2,
        TopRight = 4,
        MiddleLeft = 16,
        MiddleCenter = 32,
        MiddleRight = 64,
        BottomLeft = 256,
        BottomCenter = 512,
        BottomRight = 1024
    }

    /// <summary>A border of the same colour and width on the four sides.</summary>
    public struct RectangleBorder
    {
        /// <summary>No border at all.</summary>
        public static readonly RectangleBorder NoBorder = new RectangleBorder(Color.Empty, 0);

        private readonly Color m_Color;
        private readonly int m_Width;

        public RectangleBorder(Color color, int width)
        {
            m_Color = color;
            m_Width = width;
        }

        public Color Color
        {
            get { return m_Color; }
        }

        public int Width
        {
            get { return m_Width; }
        }

        public bool IsEmpty
        {
            get { return m_Width <= 0; }
        }
    }
}

namespace DevAge.Drawing.VisualElements
{
    /// <summary>Background of a column header: its colour and border.</summary>
    public class ColumnHeader
    {
        public ColumnHeader()
        {
            BackColor = Color.Empty;
            Border = new DevAge.Drawing.RectangleBorder(SystemColors.ControlDark, 1);
        }

        public Color BackColor { get; set; }

        public DevAge.Drawing.RectangleBorder Border { get; set; }
    }
}

namespace DevAge.Windows.Forms
{
    /// <summary>
    /// A label used as a link: it shows its text with TextAlignment and, while the mouse is over
    /// it, a border in BorderColor.
    /// </summary>
    public class LinkLabel : Label
    {
        private Color m_BorderColor = Color.Black;
        private DevAge.Drawing.ContentAlignment m_TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
        private bool m_MouseOver;

        public LinkLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            base.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }

        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Radius of the border's corners. Kept for the designer, which sets 0; the border is drawn
        /// with square corners.
        /// </summary>
        public int BorderRound { get; set; }

        public DevAge.Drawing.ContentAlignment TextAlignment
        {
            get { return m_TextAlignment; }
            set
            {
                m_TextAlignment = value;
                base.TextAlign = (System.Drawing.ContentAlignment)(int)value;
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_MouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_MouseOver = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_MouseOver || m_BorderColor.A == 0)
            {
                return;
            }
            using (Pen pen = new Pen(m_BorderColor))
            {
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, Width - 1, Height - 1));
            }
        }
    }
}
