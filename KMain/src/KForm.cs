using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace KMain
{
    /// <summary>
    /// The window base of the program: a borderless form that draws its own 30 px title bar (the Text,
    /// the icon and the close/maximize/minimize buttons; dragging it moves the window), a resize grip in
    /// the bottom-right corner and a busy indicator (the "sand clock"). The title bar is docked at the top
    /// behind the subclass's controls, which the designers place from y = 30 on.
    /// </summary>
    public class KForm : Form
    {
        private const int TITLE_HEIGHT = 30;

        private bool resizable = true;
        private bool showBackImage = true;
        private bool showClose = true;
        private bool showMaximize = true;
        private bool showMinimize = true;
        private bool showTitleIcon = true;
        private TitleBar titleBar;
        private Grip grip;
        private SandClock sandClock;
        private Timer sandClockTimeout;

        public KForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterParent;
            MaximumSize = Screen.PrimaryScreen.WorkingArea.Size;
            ResizeRedraw = true;
            titleBar = new TitleBar(this);
            grip = new Grip(this);
            Controls.Add(titleBar);
            Controls.Add(grip);
        }

        /// <summary>When false the resize grip is hidden, so the user cannot resize the window.</summary>
        public bool Resizable
        {
            get { return resizable; }
            set { resizable = value; grip.Visible = value; }
        }

        /// <summary>Paints the themed background, a gradient into the back colour, where no BackgroundImage is set.</summary>
        public bool ShowBackImage
        {
            get { return showBackImage; }
            set { showBackImage = value; Invalidate(); }
        }

        public bool ShowClose
        {
            get { return showClose; }
            set { showClose = value; titleBar.Invalidate(); }
        }

        public bool ShowMaximize
        {
            get { return showMaximize; }
            set { showMaximize = value; titleBar.Invalidate(); }
        }

        public bool ShowMinimize
        {
            get { return showMinimize; }
            set { showMinimize = value; titleBar.Invalidate(); }
        }

        public bool ShowTitleIcon
        {
            get { return showTitleIcon; }
            set { showTitleIcon = value; titleBar.Invalidate(); }
        }

        /// <summary>Builds the busy indicator once; further calls do nothing.</summary>
        public void InitSandClock()
        {
            if (sandClock != null) return;
            sandClock = new SandClock();
            sandClockTimeout = new Timer();
            sandClockTimeout.Tick += delegate { EndSandClock(); };
            Controls.Add(sandClock);
        }

        /// <summary>
        /// Shows the busy indicator in the middle of the window: a ring of <paramref name="steps"/> dots with
        /// one running dot. It stops by itself after <paramref name="timeout"/> ms unless EndSandClock comes first.
        /// </summary>
        public void BeginSandClock(int steps, int timeout)
        {
            InitSandClock();
            sandClock.steps = Math.Max(steps, 1);
            sandClock.current = 0;
            sandClock.Location = new Point((ClientSize.Width - sandClock.Width) / 2, (ClientSize.Height - sandClock.Height) / 2);
            sandClock.Visible = true;
            sandClock.BringToFront();
            sandClock.tick.Start();
            sandClockTimeout.Stop();
            sandClockTimeout.Interval = Math.Max(timeout, 1);
            sandClockTimeout.Start();
        }

        /// <summary>Stops the busy indicator; does nothing when none runs.</summary>
        public void EndSandClock()
        {
            if (sandClock == null) return;
            sandClockTimeout.Stop();
            sandClock.tick.Stop();
            sandClock.Visible = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            // The designers bring their own controls to the front; the grip must stay reachable.
            grip.BringToFront();
            // Mono centres on the owner, which ShowDialog takes from the window manager's active
            // window; without one the dialog gets none, so the last open window is its owner.
            if (Modal && Owner == null && StartPosition == FormStartPosition.CenterParent)
                for (int i = Application.OpenForms.Count - 1; i >= 0 && Owner == null; i--)
                    if (Application.OpenForms[i] != this && Application.OpenForms[i].Visible) Owner = Application.OpenForms[i];
            base.OnLoad(e);
        }

        // Mono's autoscaling scales only the location of a nested UserControl with its own AutoScaleMode
        // (the designers' Font), not the size the form's designer gave it, though the UserControl has
        // already scaled its own contents; where these then stick out of it, its size is scaled too.
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            if (specified == BoundsSpecified.Size) scaleNested(Controls, factor);
        }

        private static void scaleNested(Control.ControlCollection controls, SizeF factor)
        {
            foreach (Control c in controls)
                if (c is ContainerControl && ((ContainerControl)c).AutoScaleMode != AutoScaleMode.Inherit)
                {
                    Rectangle r = Rectangle.Empty;
                    foreach (Control k in c.Controls) r = Rectangle.Union(r, k.Bounds);
                    if (r.Right > c.Width || r.Bottom > c.Height)
                        c.Size = new Size((int)Math.Round(c.Width * factor.Width), (int)Math.Round(c.Height * factor.Height));
                }
                else scaleNested(c.Controls, factor);
        }

        // The grip follows the bottom-right corner whatever size the designers, autoscaling or the user give.
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (grip != null) grip.Location = new Point(ClientSize.Width - grip.Width, ClientSize.Height - grip.Height);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            EndSandClock();
            base.OnFormClosed(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            titleBar.Invalidate();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (showBackImage && BackgroundImage == null && ClientSize.Width > 0 && ClientSize.Height > 0)
                using (LinearGradientBrush b = new LinearGradientBrush(ClientRectangle, Color.FromArgb(0, KStyle.K_STYLE_BACK_COLOR), KStyle.K_STYLE_BACK_COLOR, 90f))
                    e.Graphics.FillRectangle(b, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // A borderless window gets a thin frame in the title colour.
            using (Pen p = new Pen(KStyle.K_STYLE_TITLE_COLOR))
                e.Graphics.DrawRectangle(p, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        /// <summary>The title bar: text, icon and the window buttons (close, maximize, minimize from the right).</summary>
        private class TitleBar : Control
        {
            private KForm form;
            private Point dragOffset;
            private bool dragging;
            private int over = -1;

            public TitleBar(KForm form)
            {
                this.form = form;
                Dock = DockStyle.Top;
                Height = TITLE_HEIGHT;
                DoubleBuffered = true;
                Font = new Font(FontFamily.GenericSansSerif, 9F, FontStyle.Bold);
            }

            // Codes of the visible buttons from the right: 0 close, 1 maximize, 2 minimize.
            private int[] buttons()
            {
                int[] all = { form.showClose ? 0 : -1, form.showMaximize ? 1 : -1, form.showMinimize ? 2 : -1 };
                return Array.FindAll(all, b => b >= 0);
            }

            private Rectangle slot(int i)
            {
                return new Rectangle(Width - (i + 1) * 32 - 1, 0, 32, Height);
            }

            private int hit(Point p)
            {
                int[] b = buttons();
                for (int i = 0; i < b.Length; i++) if (slot(i).Contains(p)) return b[i];
                return -1;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                g.Clear(KStyle.K_STYLE_TITLE_COLOR);
                int x = 8;
                if (form.showTitleIcon && form.Icon != null)
                {
                    g.DrawIcon(form.Icon, new Rectangle(8, 7, 16, 16));
                    x = 30;
                }
                int[] b = buttons();
                TextRenderer.DrawText(g, form.Text, Font, new Rectangle(x, 0, Width - x - b.Length * 32 - 4, Height), Color.White,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                using (Pen p = new Pen(Color.White, 2))
                    for (int i = 0; i < b.Length; i++)
                    {
                        Rectangle r = slot(i);
                        if (b[i] == over) using (Brush br = new SolidBrush(KStyle.K_STYE_BUTTON_OVER)) g.FillRectangle(br, r);
                        int cx = r.X + 16, cy = r.Y + 15;
                        if (b[i] == 0)
                        {
                            g.DrawLine(p, cx - 5, cy - 5, cx + 5, cy + 5);
                            g.DrawLine(p, cx - 5, cy + 5, cx + 5, cy - 5);
                        }
                        else if (b[i] == 1) g.DrawRectangle(p, cx - 5, cy - 5, 10, 10);
                        else g.DrawLine(p, cx - 5, cy + 5, cx + 5, cy + 5);
                    }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                dragging = e.Button == MouseButtons.Left && hit(e.Location) < 0 && form.WindowState == FormWindowState.Normal;
                dragOffset = new Point(Cursor.Position.X - form.Left, Cursor.Position.Y - form.Top);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                if (dragging) form.Location = new Point(Cursor.Position.X - dragOffset.X, Cursor.Position.Y - dragOffset.Y);
                int h = hit(e.Location);
                if (h != over) { over = h; Invalidate(); }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                dragging = false;
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                over = -1;
                Invalidate();
            }

            // The close button goes through Close(), so FormClosing handlers and DialogResult still work.
            protected override void OnMouseClick(MouseEventArgs e)
            {
                base.OnMouseClick(e);
                if (e.Button != MouseButtons.Left) return;
                switch (hit(e.Location))
                {
                    case 0: form.Close(); break;
                    case 1: form.WindowState = form.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized; break;
                    case 2: form.WindowState = FormWindowState.Minimized; break;
                }
            }
        }

        /// <summary>The resize grip in the bottom-right corner: dragging it resizes the window.</summary>
        private class Grip : Control
        {
            private KForm form;
            private Point start;
            private Size startSize;

            public Grip(KForm form)
            {
                this.form = form;
                Size = new Size(12, 12); // KForm.OnLayout keeps it in the bottom-right corner
                Cursor = Cursors.SizeNWSE;
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.Transparent;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                start = Cursor.Position;
                startSize = form.Size;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                if (e.Button == MouseButtons.Left)
                    form.Size = new Size(startSize.Width + Cursor.Position.X - start.X, startSize.Height + Cursor.Position.Y - start.Y);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                using (Brush b = new SolidBrush(KStyle.K_STYLE_BUTTON_SHADOW_OUTLINE))
                    for (int i = 0; i < 3; i++)
                        for (int j = 2 - i; j < 3; j++) e.Graphics.FillRectangle(b, 1 + i * 4, 1 + j * 4, 2, 2);
            }
        }

        /// <summary>The busy indicator: a ring of dots, one of them lit and moving on.</summary>
        private class SandClock : Control
        {
            public int steps = 5;
            public int current;
            public Timer tick = new Timer();

            public SandClock()
            {
                Name = "sandClock";
                Size = new Size(64, 64);
                Anchor = AnchorStyles.None;
                Visible = false;
                DoubleBuffered = true;
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                BackColor = Color.Transparent;
                tick.Interval = 150;
                tick.Tick += delegate { current = (current + 1) % steps; Invalidate(); };
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                for (int i = 0; i < steps; i++)
                {
                    double a = 2 * Math.PI * i / steps - Math.PI / 2;
                    using (Brush b = new SolidBrush(i == current ? KStyle.K_STYE_BUTTON_NORMAL : KStyle.K_STYE_BUTTON_DISABLE))
                        e.Graphics.FillEllipse(b, 26 + (float)(22 * Math.Cos(a)), 26 + (float)(22 * Math.Sin(a)), 12, 12);
                }
            }
        }
    }
}
