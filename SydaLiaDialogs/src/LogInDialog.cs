/*
 * Builds a fixed-layout login form in code and sends one "#LOGIN" request per attempt through the
 * given Connection, waiting for SendWaitResponse to return before the form reacts. Enter and the
 * Log In button both call LogIn; Escape and Cancel set DialogResult.Cancel, which closes the modal
 * form. A failed attempt keeps the form open with an error line so the user can try again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SydaLia.Connections;
using KMain;
using KMain.KControls;

namespace SydaLiaDialogs
{
    /// <summary>
    /// Asks for the user and password of a device whose security is on and logs in with
    /// "#LOGIN user,password". OK once the device accepts; Cancel (or closing) leaves
    /// DialogResult.Cancel, and the caller then disconnects.
    /// </summary>
    public class LogInDialog : KDialog
    {
        /// <summary>
        /// Set before ShowDialog: only the Admin user may log in.
        /// </summary>
        public bool onlyAdmin;
        private Connection connect;
        private TextBox tbUser = new TextBox();
        private TextBox tbPassword = new TextBox();
        private Label lbError = new Label();

        public LogInDialog(Connection connection)
        {
            connect = connection;
            Text = "Log In";
            ShowIcon = false;
            ClientSize = new Size(300, 185);
            tbUser.Text = "Admin";
            tbPassword.UseSystemPasswordChar = true;
            lbError.ForeColor = Color.Red;
            lbError.BackColor = Color.Transparent;
            lbError.SetBounds(15, 115, 270, 18);
            // Rows sit at y 50 and 80; AddRow places each label 3 px lower to line up with the
            // text box.
            AddRow("User:", tbUser, 50);
            AddRow("Password:", tbPassword, 80);
            Controls.Add(lbError);
            KButton btnLogIn = new KButton(), btnCancel = new KButton();
            btnLogIn.ButtonText = "Log In";
            btnLogIn.SetBounds(130, 145, 75, 23);
            btnLogIn.Click += (o, e) => LogIn();
            btnCancel.ButtonText = "Cancel";
            btnCancel.SetBounds(213, 145, 75, 23);
            btnCancel.Click += (o, e) => { DialogResult = DialogResult.Cancel; };
            Controls.Add(btnLogIn);
            Controls.Add(btnCancel);
            // onlyAdmin is applied on Load because the caller sets it after construction, before
            // ShowDialog.
            Load += (o, e) => {
                tbUser.ReadOnly = onlyAdmin;
                if (onlyAdmin)
                    tbUser.Text = "Admin";
                // The user is prefilled, so focus starts in the password box.
                ActiveControl = tbPassword;
            };
        }

        private void AddRow(string text, TextBox tb, int y)
        {
            Label lb = new Label();
            lb.Text = text;
            lb.BackColor = Color.Transparent;
            lb.SetBounds(15, y + 3, 90, 18);
            tb.SetBounds(110, y, 175, 21);
            Controls.Add(lb);
            Controls.Add(tb);
        }

        private void LogIn()
        {
            // "LOGIN" is the reply opcode the connection waits for.
            string response = connect.SendWaitResponse("#LOGIN " + tbUser.Text + "," + tbPassword.Text + "\r", "LOGIN");
            // Any reply not ending in OK, including an error reply, counts as a failed login.
            if (response.Trim().EndsWith("OK"))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // An empty string is what comes back when no reply arrived, so it is shown as no
                // answer rather than as wrong credentials.
                lbError.Text = (response == string.Empty) ? "The device does not answer." : "Wrong user or password.";
                // Selecting the password lets the next keystrokes replace it.
                tbPassword.SelectAll();
                tbPassword.Focus();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Handled at form level, so Enter logs in from either text box; returning true stops
            // the key going further.
            if (keyData == Keys.Enter)
            {
                LogIn();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
