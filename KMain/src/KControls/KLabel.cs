/*
 * Draws LabelText centred in the control with its Font and ForeColor, optionally turned a quarter
 * turn so it reads upward.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// Text label that can be drawn rotated to read from bottom to top.
    /// </summary>
    public class KLabel : UserControl
    {
        private string labelText = "";
        private bool vertical;

        public KLabel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public string LabelText { get { return labelText; } set { labelText = value; Invalidate(); } }
        public bool Vertical { get { return vertical; } set { vertical = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            RectangleF rect = new RectangleF(0, 0, Width, Height);
            if (vertical)
            {
                // Moving the origin to the bottom-left corner and rotating by -90 degrees makes
                // the x axis run up the control, so the layout rectangle swaps width and height. A
                // 20 by 100 control gives a 100 by 20 rectangle.
                g.TranslateTransform(0, Height);
                g.RotateTransform(-90);
                rect = new RectangleF(0, 0, Height, Width);
            }
            using (SolidBrush brush = new SolidBrush(ForeColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                g.DrawString(labelText, Font, brush, rect, format);
            }
            // Undoes the rotation for any later drawing on this Graphics.
            g.ResetTransform();
        }
    }
}
