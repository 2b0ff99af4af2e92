/*
 * Wraps a docked TextBox and re-raises its events as this control's own, with the new Leave and
 * KeyPress events hiding the inherited ones. Entering the box stores OldString. Text changes made
 * while the box has focus set TextWasChanged, which this code never resets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// A text box wrapper. Leave is raised with the inner TextBox as sender; LeaveFocus, KeyPress
    /// and KeyUp with this KEdit as sender. OldString holds the text from before the current edit.
    /// </summary>
    public class KEdit : UserControl
    {
        public delegate void LeaveHandler(object sender, EventArgs e);
        public delegate void LeaveFocusHandler(object sender, EventArgs e);
        public delegate void KeyPressHandler(object sender, KeyPressEventArgs e);
        public new event LeaveHandler Leave;
        public event LeaveFocusHandler LeaveFocus;
        public new event KeyPressHandler KeyPress;

        private TextBox tb = new TextBox();

        public KEdit()
        {
            tb.Dock = DockStyle.Fill;
            tb.BorderStyle = BorderStyle.FixedSingle;
            tb.Enter += (o, e) => OldString = tb.Text;
            // Checking Focused keeps text set through EditText while the box is unfocused from
            // counting as a change.
            tb.TextChanged += (o, e) => { if (tb.Focused) TextWasChanged = true; };
            tb.KeyPress += (o, e) =>
            {
                // Digits and control characters such as backspace pass. Other keys are marked
                // handled so the TextBox drops them, and KeyPress subscribers still get them with
                // Handled set.
                if (NumericOnly && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
                if (KeyPress != null) KeyPress(this, e);
            };
            // OnKeyUp raises this control's own KeyUp with the TextBox's key data.
            tb.KeyUp += (o, e) => OnKeyUp(e);
            tb.Leave += (o, e) =>
            {
                if (Leave != null) Leave(tb, e);
                if (LeaveFocus != null) LeaveFocus(this, e);
            };
            Controls.Add(tb);
            BackColor = Color.White;
        }

        public string EditText { get { return tb.Text; } set { tb.Text = value ?? ""; } }
        public string OldString { get; set; }
        public bool TextWasChanged { get; set; }
        public bool MarkOnEdit { get; set; }
        public bool ControlEnable { get { return tb.Enabled; } set { tb.Enabled = value; } }
        public int MaxLength { get { return tb.MaxLength; } set { tb.MaxLength = value; } }
        public bool MultiLine { get { return tb.Multiline; } set { tb.Multiline = value; } }
        public bool NumericOnly { get; set; }
        public int SelectionStart { get { return tb.SelectionStart; } set { tb.SelectionStart = value; } }
        public HorizontalAlignment TextAligemet { get { return tb.TextAlign; } set { tb.TextAlign = value; } }

        public void setEnable(bool enable)
        {
            ControlEnable = enable;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // Keeps the inner box the same colour as the wrapper.
            tb.BackColor = BackColor;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus given to the wrapper is passed on to the TextBox, so typing goes into it.
            tb.Focus();
        }
    }
}
