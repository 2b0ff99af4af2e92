/*
 * Builds a fixed-size dialog that shows program details from KStyle constants in two labels and
 * closes through a single OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace KMain
{
    /// <summary>Shows the program's name, version and release date from KStyle.</summary>
    public class About : KDialog
    {
        public About()
        {
            Text = "About";
            ClientSize = new Size(360, 200);
            Label name = NewLabel(KStyle.K_PORGRAM_NAME);
            name.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            name.ForeColor = KStyle.K_STYE_BUTTON_NORMAL;
            name.SetBounds(20, 50, 320, 26);
            // The full-name line and its line break appear only when a full name is set; otherwise
            // the version moves up one line.
            string full = string.IsNullOrEmpty(KStyle.K_PORGRAM_FULL_NAME) ? "" : KStyle.K_PORGRAM_FULL_NAME + "\r\n";
            NewLabel(full + "Version: " + KStyle.K_PORGRAM_VERSION + "\r\nRelease date: " + KStyle.K_PORGRAM_RELEASE_DATE)
                .SetBounds(20, 84, 320, 60);
            Button ok = NewButton("OK", DialogResult.OK);
            ok.SetBounds(265, 156, 85, 28);
            // Enter and Esc both close the dialog with OK.
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
