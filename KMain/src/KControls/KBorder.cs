/*
 * Paints a rounded frame as three stacked fills and does nothing else.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// Decorative rounded frame in BackColor, placed behind sibling controls. Not a container.
    /// </summary>
    public class KBorder : UserControl
    {
        public KBorder()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Clearing with the parent's colour makes the corners outside the rounded shape blend
            // into the parent; without a parent they become white.
            e.Graphics.Clear(Parent != null ? Parent.BackColor : Color.White);
            GraphicsUtils.RoundRectangle(e.Graphics, GraphicsUtils.ShadowOutline, 0, 0, Width, Height, 5);
            GraphicsUtils.RoundRectangle(e.Graphics, GraphicsUtils.ShadowLine, 1, 1, Width - 2, Height - 2, 5);
            // BackColor fills the body two pixels in from each edge.
            GraphicsUtils.RoundRectangle(e.Graphics, BackColor, 2, 2, Width - 4, Height - 4, 5);
        }
    }
}
