/*
 * Shows the current text with a drop-down arrow. A left mouse press builds a fresh context menu of
 * Items below the control. Choosing an entry goes through setText, which keeps textValue,
 * SelectedIndex and SelectedItem in step. Open is true only while that menu is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// Drawn combo box. A click opens a drop-down list of Items; choosing one sets SelectedIndex,
    /// SelectedItem and the shown text.
    /// </summary>
    public class KCombo : UserControl
    {
        private string textValue = "";
        private bool isEnabled = true;
        private ContextMenuStrip menu;

        public KCombo()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            SelectedIndex = -1;
            SelectedItem = "";
            ShowLines = 8;
            TextSize = 8;
        }

        public List<string> Items { get; } = new List<string>();
        public ImageList KImageList { get; set; }
        public bool Open { get; set; }
        public int SelectedIndex { get; set; }
        public object SelectedItem { get; set; }
        public int ShowLines { get; set; }
        public bool TextBold { get; set; }
        public int TextSize { get; set; }
        public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; Invalidate(); } }
        public string TextValue { get { return textValue; } set { setText(value); } }

        public string getText()
        {
            return textValue;
        }

        /// <summary>
        /// Shows the text and selects the matching item (-1 when none matches).
        /// </summary>
        public void setText(string text)
        {
            // Null becomes empty, so getText and painting never see null.
            textValue = text ?? "";
            // IndexOf finds the first exactly equal entry; text that is not in Items gives -1 but
            // is still shown.
            SelectedIndex = Items.IndexOf(textValue);
            SelectedItem = textValue;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            GraphicsUtils.RoundRectangle(g, GraphicsUtils.ShadowLine, 0, 0, Width, Height, 5);
            GraphicsUtils.RoundRectangle(g, isEnabled ? Color.White : GraphicsUtils.DisabledColor, 1, 1, Width - 2, Height - 2, 5);
            // The arrow is centred 12 pixels from the right edge. The text rectangle ends 18
            // pixels from that edge, so long text is cut with an ellipsis before the arrow.
            int mx = Width - 12, my = Height / 2;
            using (SolidBrush brush = new SolidBrush(isEnabled ? Color.Black : Color.Gray))
            using (Font font = new Font("Arial", TextSize, TextBold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point))
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            {
                g.DrawString(textValue, font, brush, new RectangleF(4, 0, Width - 22, Height), format);
                g.FillPolygon(brush, new Point[] { new Point(mx - 4, my - 2), new Point(mx + 4, my - 2), new Point(mx, my + 3) });
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // No menu opens when the control is disabled, for other mouse buttons, or when the
            // list is empty.
            if (!isEnabled || e.Button != MouseButtons.Left || Items.Count == 0) return;
            // The previous menu is disposed before a new one is built, so each combo keeps at most
            // one menu object.
            if (menu != null) menu.Dispose();
            menu = new ContextMenuStrip();
            for (int i = 0; i < Items.Count; i++)
            {
                // Each iteration gets its own copy because the lambda would otherwise capture the
                // shared loop variable and see Items.Count when clicked.
                int index = i;
                ToolStripMenuItem item = new ToolStripMenuItem(Items[i]);
                item.Checked = i == SelectedIndex;
                // With duplicate entries setText would select the first match; the assignment
                // afterwards keeps the index of the entry actually clicked.
                item.Click += (o, a) => { setText(Items[index]); SelectedIndex = index; };
                menu.Items.Add(item);
            }
            menu.Closed += (o, a) => Open = false;
            Open = true;
            menu.Show(this, 0, Height);
        }
    }
}
