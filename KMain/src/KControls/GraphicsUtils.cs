using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace KMain.KControls
{
    /// <summary>
    /// Drawing helpers shared by the controls. Frames are drawn by stacking fills: an outline, a
    /// line one pixel inside it and the body inside that.
    /// </summary>
    public static class GraphicsUtils
    {
        // Frame colours of the controls: a translucent grey outline and inner line, and the body of a disabled control.
        internal static readonly Color ShadowOutline = Color.FromArgb(63, 153, 153, 153);
        internal static readonly Color ShadowLine = Color.FromArgb(218, 153, 153, 153);
        internal static readonly Color DisabledColor = Color.FromArgb(220, 220, 220);

        /// <summary>
        /// Fills a rectangle with rounded corners. Nothing is drawn when the size is not positive.
        /// </summary>
        public static void RoundRectangle(Graphics g, Color color, int x, int y, int width, int height, int radius)
        {
            if (width <= 0 || height <= 0) return;
            int d = Math.Min(2 * Math.Max(radius, 0), Math.Min(width, height));
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (SolidBrush brush = new SolidBrush(color))
            {
                if (d < 2) g.FillRectangle(brush, x, y, width, height);
                else using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddArc(x, y, d, d, 180, 90);
                    path.AddArc(x + width - d, y, d, d, 270, 90);
                    path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
                    path.AddArc(x, y + height - d, d, d, 90, 90);
                    path.CloseFigure();
                    g.FillPath(brush, path);
                }
            }
            g.SmoothingMode = old;
        }
    }
}
