using System.Windows.Forms;

namespace KMain
{
    /// <summary>An error message with a red "!" sign and an OK button.</summary>
    public class ErrorDialog : KDialog
    {
        /// <param name="flag">Not used.</param>
        public ErrorDialog(string message, bool flag)
        {
            Text = "Error";
            Button ok = NewButton("OK", DialogResult.OK);
            AcceptButton = ok;
            CancelButton = ok;
            LayoutMessage(NewLabel(message), 80, ok);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintSign(e.Graphics, "!", KStyle.K_STYLE_ERROR_COLOR);
        }
    }
}
