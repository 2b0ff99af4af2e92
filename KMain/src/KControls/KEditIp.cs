using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// Four octet boxes for an IPv4 address. EditText returns the octets as typed or set
    /// (padded or not); getIpValue returns them as numbers without leading zeros. Not a KEdit:
    /// Leave stays the plain Control.Leave.
    /// </summary>
    public class KEditIp : UserControl
    {
        private TextBox[] boxes = new TextBox[4];

        public KEditIp()
        {
            for (int i = 3; i >= 0; i--)
            {
                TextBox tb = new TextBox();
                tb.BorderStyle = BorderStyle.None;
                tb.MaxLength = 3;
                tb.Width = 28;
                tb.Dock = DockStyle.Left;
                tb.TextAlign = HorizontalAlignment.Center;
                int next = i + 1;
                tb.KeyPress += (o, e) =>
                {
                    if (e.KeyChar == '.' && next < 4) boxes[next].Focus();
                    if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
                };
                tb.TextChanged += (o, e) => { if (tb.Focused) TextWasChanged = true; };
                tb.KeyUp += (o, e) => OnKeyUp(e);
                boxes[i] = tb;
                Controls.Add(tb);
                if (i > 0) Controls.Add(new Label { Text = ".", Width = 6, Dock = DockStyle.Left, TextAlign = ContentAlignment.BottomCenter });
            }
            Padding = new Padding(2);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
        }

        /// <summary>
        /// Dotted quad. Missing octets are left empty.
        /// </summary>
        public string EditText
        {
            get { return getText(); }
            set
            {
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++) boxes[i].Text = i < parts.Length ? parts[i].Trim() : "";
            }
        }

        public bool ControlEnable { get { return boxes[0].Enabled; } set { setEnable(value); } }
        public bool MarkOnEdit { get; set; }
        public bool TextWasChanged { get; set; }

        public string getText()
        {
            return boxes[0].Text + "." + boxes[1].Text + "." + boxes[2].Text + "." + boxes[3].Text;
        }

        /// <summary>
        /// Each octet as its byte value (empty is 0, above 255 is 255), so IPAddress.Parse reads
        /// "192.168.001.039" as 192.168.1.39 and not as octal.
        /// </summary>
        public string getIpValue()
        {
            string[] r = new string[4];
            for (int i = 0; i < 4; i++)
            {
                int v;
                int.TryParse(boxes[i].Text, out v);
                r[i] = "" + Math.Min(Math.Max(v, 0), 255);
            }
            return string.Join(".", r);
        }

        public void setEnable(bool enable)
        {
            foreach (TextBox tb in boxes) tb.Enabled = enable;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TextBox tb in boxes) if (tb != null) tb.BackColor = BackColor;
        }
    }
}
