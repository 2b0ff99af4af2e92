using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.Dialogs
{
    /// <summary>
    /// A small colour picker: a grid of swatches (eight hues in five shades, and a row of greys), a
    /// preview of the chosen colour, OK and Cancel. Cancel gives SelectedColor back its colour from before.
    /// </summary>
    public class KSimpleColorDialog : KMain.KDialog
    {
        private static readonly Color[] hues = { Color.Red, Color.Orange, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.BlueViolet, Color.Magenta };

        private Panel preview = new Panel();
        private Color selectedColor;
        private Color initialColor;

        public KSimpleColorDialog()
        {
            Text = "Select Color";
            ClientSize = new Size(280, 290);
            for (int r = 0; r < 6; r++)
                for (int c = 0; c < 8; c++)
                {
                    Panel p = new Panel();
                    p.BorderStyle = BorderStyle.FixedSingle;
                    p.SetBounds(20 + c * 30, 45 + r * 30, 26, 26);
                    p.BackColor = r == 5 ? mix(Color.White, Color.Black, c / 7.0)
                        : r < 2 ? mix(hues[c], Color.White, 0.6 - r * 0.3) : mix(hues[c], Color.Black, (r - 2) * 0.3);
                    p.Click += delegate { SelectedColor = p.BackColor; };
                    Controls.Add(p);
                }
            preview.BorderStyle = BorderStyle.FixedSingle;
            preview.SetBounds(20, 240, 60, 28);
            Controls.Add(preview);
            Button ok = NewButton("OK", DialogResult.OK);
            ok.SetBounds(100, 240, 75, 28);
            Button cancel = NewButton("Cancel", DialogResult.Cancel);
            cancel.SetBounds(185, 240, 75, 28);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The colour shown first, and after OK the colour the user picked.</summary>
        public Color SelectedColor
        {
            get { return selectedColor; }
            set { selectedColor = value; preview.BackColor = value; }
        }

        private static Color mix(Color a, Color b, double t)
        {
            return Color.FromArgb((int)(a.R + (b.R - a.R) * t), (int)(a.G + (b.G - a.G) * t), (int)(a.B + (b.B - a.B) * t));
        }

        protected override void OnLoad(EventArgs e)
        {
            initialColor = selectedColor;
            base.OnLoad(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK) SelectedColor = initialColor;
            base.OnFormClosed(e);
        }
    }
}
