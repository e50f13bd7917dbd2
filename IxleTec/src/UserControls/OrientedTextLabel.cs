using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxleTec.UserControls
{
    /// <summary>
    /// A label whose text runs down the control, turned a quarter turn clockwise, for a narrow
    /// upright space such as the side of the door preview.
    /// </summary>
    public class OrientedTextLabel : Control
    {
        public OrientedTextLabel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw, true);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Brush brush = new SolidBrush(ForeColor))
            {
                e.Graphics.TranslateTransform(Width, 0);
                e.Graphics.RotateTransform(90);
                e.Graphics.DrawString(Text, Font, brush, 0, 0);
            }
        }
    }
}
