using System.Drawing;
using System.Windows.Forms;

namespace KMain
{
    /// <summary>A message with a title and an OK button.</summary>
    public class MessageDialog : KDialog
    {
        private Label message;

        /// <param name="flag">Not used.</param>
        public MessageDialog(string title, string message, bool flag)
        {
            Text = title;
            this.message = NewLabel(message);
            Button ok = NewButton("OK", DialogResult.OK);
            AcceptButton = ok;
            CancelButton = ok;
            LayoutMessage(this.message, 20, ok);
        }

        /// <summary>Shows a message modally.</summary>
        public static DialogResult ShowDialog(string message, bool flag)
        {
            using (MessageDialog d = new MessageDialog("Message", message, flag))
                return d.ShowDialog();
        }

        /// <summary>Background colour of the message area.</summary>
        public Color backgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public void setTextColor(Color color)
        {
            message.ForeColor = color;
        }
    }
}
