/*
 * Draws the whole panel in OnPaintBackground. The corners outside the rounding keep BackColor, and
 * with ShowBorder the body sits inside a one-pixel shadow ring and a one-pixel border ring. Every
 * appearance setter invalidates, so a change repaints at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// Panel with a rounded body in BackgroundColor, an optional border with a soft shadow, and
    /// BackgroundImage drawn centred over the body.
    /// </summary>
    public class KPanel : Panel
    {
        private Color backgroundColor = Color.White;
        private Color colorBorder = GraphicsUtils.ShadowLine;
        private Color colorShadowBorder = GraphicsUtils.ShadowOutline;
        private bool showBorder = true;

        public KPanel()
        {
            // Background and paint run in one double-buffered pass, and a resize repaints the
            // whole rounding instead of only the uncovered strip.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; Invalidate(); } }
        public Color ColorBorder { get { return colorBorder; } set { colorBorder = value; Invalidate(); } }
        public Color ColorShadowBorder { get { return colorShadowBorder; } set { colorShadowBorder = value; Invalidate(); } }
        public bool ShowBorder { get { return showBorder; } set { showBorder = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (showBorder)
            {
                // Each layer is inset one pixel more and two pixels smaller, so a 100 px wide
                // panel gets its shadow over 0..100, its border over 1..99 and its body over
                // 2..98.
                GraphicsUtils.RoundRectangle(g, colorShadowBorder, 0, 0, Width, Height, 5);
                GraphicsUtils.RoundRectangle(g, colorBorder, 1, 1, Width - 2, Height - 2, 5);
                GraphicsUtils.RoundRectangle(g, backgroundColor, 2, 2, Width - 4, Height - 4, 5);
            }
            else GraphicsUtils.RoundRectangle(g, backgroundColor, 0, 0, Width, Height, 5);
            Image img = BackgroundImage;
            // The image is centred by offset: a 40 px image in a 100 px panel starts at x 30, and
            // an image larger than the panel gets a negative offset and is cut evenly on both
            // sides.
            if (img != null) g.DrawImage(img, (Width - img.Width) / 2, (Height - img.Height) / 2, img.Width, img.Height);
        }
    }
}
