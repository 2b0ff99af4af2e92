using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain
{
    /// <summary>
    /// Base of the K dialogs: a fixed-size KForm (no resize grip, no maximize or minimize button, no
    /// title icon) centred on the screen, shown modally through ShowKDialog, optionally fading in.
    /// </summary>
    public class KDialog : KForm
    {
        private Timer fadeTimer;

        public KDialog()
        {
            StartPosition = FormStartPosition.CenterScreen;
            Resizable = false;
            ShowMaximize = false;
            ShowMinimize = false;
            ShowTitleIcon = false;
            ClientSize = new Size(360, 160);
        }

        /// <summary>When true, ShowKDialog fades the window in.</summary>
        public bool FadeOnOpen { get; set; }

        /// <summary>
        /// Shows the dialog modally. A call from another thread (a connection error handler) is carried
        /// over to the thread of the program's first open form.
        /// </summary>
        public DialogResult ShowKDialog()
        {
            Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (main != null && main != this && main.InvokeRequired)
                return (DialogResult)main.Invoke(new Func<DialogResult>(ShowKDialog));
            if (FadeOnOpen) Opacity = 0;
            return ShowDialog();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!FadeOnOpen) return;
            double fade = 0;
            fadeTimer = new Timer();
            fadeTimer.Interval = 30;
            fadeTimer.Tick += delegate
            {
                fade += 0.1;
                Opacity = Math.Min(1, fade);
                if (fade >= 1) fadeTimer.Stop();
            };
            fadeTimer.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (fadeTimer != null) fadeTimer.Stop();
            base.OnFormClosed(e);
        }

        internal Label NewLabel(string text)
        {
            Label l = new Label();
            l.Text = text;
            l.BackColor = Color.Transparent;
            Controls.Add(l);
            return l;
        }

        internal Button NewButton(string text, DialogResult result)
        {
            Button b = new Button();
            b.Text = text;
            b.DialogResult = result;
            b.FlatStyle = FlatStyle.Flat;
            b.BackColor = KStyle.K_STYE_BUTTON_NORMAL;
            b.ForeColor = Color.White;
            Controls.Add(b);
            return b;
        }

        /// <summary>
        /// Lays out a message dialog: the text from x on (room left for a sign) under the title bar, the
        /// buttons right-aligned below it; the height follows the text.
        /// </summary>
        internal void LayoutMessage(Label text, int x, params Button[] buttons)
        {
            int w = ClientSize.Width - x - 20;
            int h = TextRenderer.MeasureText(text.Text, text.Font, new Size(w, 1000), TextFormatFlags.WordBreak).Height;
            text.SetBounds(x, 50, w, Math.Max(40, h + 4));
            ClientSize = new Size(ClientSize.Width, text.Bottom + 60);
            for (int i = 0; i < buttons.Length; i++)
                buttons[i].SetBounds(ClientSize.Width - (buttons.Length - i) * 95 - 10, ClientSize.Height - 44, 85, 28);
        }

        /// <summary>Draws a round sign ("?" or "!") left of the message text.</summary>
        internal static void PaintSign(Graphics g, string sign, Color color)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (Brush b = new SolidBrush(color)) g.FillEllipse(b, 20, 50, 40, 40);
            using (Font f = new Font(FontFamily.GenericSansSerif, 20F, FontStyle.Bold))
                TextRenderer.DrawText(g, sign, f, new Rectangle(20, 50, 40, 40), Color.White,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
