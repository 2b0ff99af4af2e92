using System.Windows.Forms;

namespace KMain
{
    /// <summary>
    /// A question with two buttons: Yes (or OK) returns DialogResult.OK, No (or Cancel) and the title-bar
    /// close button return DialogResult.Cancel.
    /// </summary>
    public class ConfirmDialog : KDialog
    {
        // QUESTION and ICON_QUESTION are two spellings of one sign, as are YES_NO and BUTTON_YesNo.
        public enum DIALOG_ICON { QUESTION, ICON_QUESTION, ERROR }
        public enum BUTTONS_TEXT { YES_NO, BUTTON_YesNo, CUSTOM }

        private Label message;
        private Button yes;
        private Button no;
        private DIALOG_ICON dialogIcon;
        private BUTTONS_TEXT buttonsText;

        public ConfirmDialog()
        {
            message = NewLabel("");
            yes = NewButton("Yes", DialogResult.OK);
            no = NewButton("No", DialogResult.Cancel);
            AcceptButton = yes;
            CancelButton = no;
            LayoutMessage(message, 80, yes, no);
        }

        public DIALOG_ICON Dialog_icon
        {
            get { return dialogIcon; }
            set { dialogIcon = value; Invalidate(); }
        }

        /// <summary>Yes/No, or OK/Cancel for CUSTOM.</summary>
        public BUTTONS_TEXT DialogButtonsText
        {
            get { return buttonsText; }
            set
            {
                buttonsText = value;
                yes.Text = value == BUTTONS_TEXT.CUSTOM ? "OK" : "Yes";
                no.Text = value == BUTTONS_TEXT.CUSTOM ? "Cancel" : "No";
            }
        }

        public void setText(string title, string message)
        {
            Text = title;
            this.message.Text = message;
            LayoutMessage(this.message, 80, yes, no);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (dialogIcon == DIALOG_ICON.ERROR) PaintSign(e.Graphics, "!", KStyle.K_STYLE_ERROR_COLOR);
            else PaintSign(e.Graphics, "?", KStyle.K_STYE_BUTTON_NORMAL);
        }
    }
}
