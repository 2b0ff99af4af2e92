/*
 * Shows the program name and version, which the constructor reads from KStyle, so those strings
 * must be set before the splash is created. With CloseOnFinish the splash closes itself two
 * seconds after it appears.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain
{
    /// <summary>The start-up window with the program's name and version.</summary>
    public class SplashScreen : KDialog
    {
        private Timer finish = new Timer();

        public SplashScreen()
        {
            Text = KStyle.K_PORGRAM_NAME;
            ClientSize = new Size(400, 170);
            Label name = NewLabel(KStyle.K_PORGRAM_NAME);
            name.Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);
            name.ForeColor = KStyle.K_STYE_BUTTON_NORMAL;
            name.TextAlign = ContentAlignment.MiddleCenter;
            name.SetBounds(20, 60, 360, 32);
            Label version = NewLabel("Version " + KStyle.K_PORGRAM_VERSION + "\r\nLoading...");
            version.TextAlign = ContentAlignment.MiddleCenter;
            version.SetBounds(20, 100, 360, 40);
            finish.Interval = 2000;
            // Stopping the timer first lets the tick close the window only once.
            finish.Tick += delegate { finish.Stop(); Close(); };
        }

        /// <summary>When true the splash closes by itself 2 s after it appears.</summary>
        public bool CloseOnFinish { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // CloseOnFinish is read only here, so it must be set before the window is shown.
            if (CloseOnFinish) finish.Start();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops a pending timer when the window is closed some other way first.
            finish.Stop();
            base.OnFormClosed(e);
        }
    }
}
