/*
 * Converts between a level and a thumb position along the track: thumbOffset maps the level to
 * pixels for painting, and levelAt maps the pointer back to a level. A left press starts a drag,
 * and each move goes through moveTo, which sets Level and raises levelChange only when the level
 * differs. The release ends the drag and raises levelValueChange once. The dragging flag ties the
 * three mouse handlers together, and disabling the control clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// Slider between Min and Max. Dragging raises levelChange while the thumb moves and
    /// levelValueChange when the mouse is released. Setting Level from code raises neither, so a
    /// value read from the device is not sent back. Min may exceed Max; the range is then swapped.
    /// </summary>
    public class KSlider : UserControl
    {
        public delegate void levelChangeHandler(int level);
        public delegate void levelValueChangeHandler(int level);
        public event levelChangeHandler levelChange;
        public event levelValueChangeHandler levelValueChange;

        private int level, min, max = 10;
        private bool isEnabled = true, vertical, inverted, dragging;
        private Color backgroundColor = Color.White, pathColor = Color.Silver;
        private int pathThickness = 1;
        private Size sliderSize = new Size(20, 10);

        public KSlider()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public int Level { get { return level; } set { level = value; Invalidate(); } }
        public int Min { get { return min; } set { min = value; Invalidate(); } }
        public int Max { get { return max; } set { max = value; Invalidate(); } }
        /// <summary>
        /// Clearing dragging means that a button released after the slider was disabled raises no
        /// levelValueChange.
        /// </summary>
        public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; dragging = false; Invalidate(); } }
        public bool Vertical { get { return vertical; } set { vertical = value; Invalidate(); } }
        public bool Inverted { get { return inverted; } set { inverted = value; Invalidate(); } }
        public Color BackgroundColor { get { return backgroundColor; } set { backgroundColor = value; Invalidate(); } }
        public Color PathColor { get { return pathColor; } set { pathColor = value; Invalidate(); } }
        public int PathThickness { get { return pathThickness; } set { pathThickness = value; Invalidate(); } }
        public Size SliderSize { get { return sliderSize; } set { sliderSize = value; Invalidate(); } }
        public Image SliderImage { get; set; }
        public bool ThickStyle { get; set; }
        public KEdit KEditLevel { get; set; }
        public Label LblLevel { get; set; }
        public NumericUpDown NudLevel { get; set; }

        // The track runs along Width (or Height when vertical); the thumb is SliderSize.Height
        // long along it and SliderSize.Width across.
        private int trackLength { get { return Math.Max((vertical ? Height : Width) - sliderSize.Height, 1); } }

        /// <summary>
        /// Thumb offset along the track for the current level, 0 at the Min end.
        /// </summary>
        private int thumbOffset()
        {
            int lo = Math.Min(min, max), hi = Math.Max(min, max);
            // The level is clamped into the range, and a zero-width range puts the thumb at the
            // Min end instead of dividing by zero. Example: range 0..10, level 3, Width 120 and
            // thumb length 10 give trackLength 110 and offset 33.
            double t = hi == lo ? 0 : (double)(Math.Min(Math.Max(level, lo), hi) - lo) / (hi - lo);
            // Inverted reverses whichever direction applies, so an inverted vertical slider has
            // Max at the bottom.
            if (vertical != inverted) t = 1 - t;   // a vertical slider has its Max at the top
            return (int)Math.Round(t * trackLength);
        }

        private int levelAt(Point p)
        {
            int lo = Math.Min(min, max), hi = Math.Max(min, max);
            // Half the thumb length is subtracted so the pointer holds the thumb by its centre,
            // and t is clamped to 0..1 so dragging past either end stops at lo or hi. With the
            // numbers above, X 60 gives 55/110 = 0.5 and level 5.
            double t = (double)((vertical ? p.Y : p.X) - sliderSize.Height / 2) / trackLength;
            t = Math.Min(Math.Max(t, 0), 1);
            if (vertical != inverted) t = 1 - t;
            return lo + (int)Math.Round(t * (hi - lo));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(backgroundColor);
            int off = thumbOffset(), th = Math.Max(pathThickness, 1), half = sliderSize.Height / 2;
            Color thumb = isEnabled ? Color.FromArgb(148, 149, 153) : GraphicsUtils.DisabledColor;
            Rectangle r;
            // The track is inset by half the thumb length at each end, so it runs exactly between
            // the thumb centres at Min and Max.
            using (SolidBrush path = new SolidBrush(pathColor))
                if (vertical) g.FillRectangle(path, (Width - th) / 2, half, th, Height - 2 * half);
                else g.FillRectangle(path, half, (Height - th) / 2, Width - 2 * half, th);
            if (vertical) r = new Rectangle((Width - sliderSize.Width) / 2, off, sliderSize.Width, sliderSize.Height);
            else r = new Rectangle(off, (Height - sliderSize.Width) / 2, sliderSize.Height, sliderSize.Width);
            if (SliderImage != null) g.DrawImage(SliderImage, r);
            else GraphicsUtils.RoundRectangle(g, thumb, r.X, r.Y, r.Width, r.Height, 3);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!isEnabled || e.Button != MouseButtons.Left) return;
            dragging = true;
            // A click moves the thumb to the pointer before any move event.
            moveTo(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging) moveTo(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!dragging) return;
            dragging = false;
            // Raised on every release that ends a drag, even when the level never changed, for
            // example after a click on the thumb's current position.
            if (levelValueChange != null) levelValueChange(level);
        }

        private void moveTo(Point p)
        {
            int l = levelAt(p);
            // An unchanged level raises no levelChange, so pointer moves within one step stay
            // silent.
            if (l == level) return;
            Level = l;
            if (levelChange != null) levelChange(level);
        }
    }
}
