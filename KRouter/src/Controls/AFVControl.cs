/*
 * Implements a three-button selector strip with video, AFV and audio panels. The chosen button is
 * kept in lastPressed as 0, 2 or 1 and exposed through SelectionMode. A click repaints the strip
 * and raises SelectionChange, unless IsDisabled is set. Setting SelectionMode only repaints
 * through refreshControl, which first reloads the colours from settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KMain.KControls;
namespace KRouter.Controls
{
    public class AFVControl : UserControl
    {
        private KMain.KControls.KPanel pnl_video;
        private KMain.KControls.KPanel pnl_afv;
        private KMain.KControls.KPanel pnl_audio;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These start from the settings at construction. refreshControl overwrites them from
        /// settings, so colours assigned from outside last only until the next refresh.
        /// </summary>
        public Color disableColor = Properties.Settings.Default.DisabledColor;
        public Color audioColor = Properties.Settings.Default.AudioColor;
        public Color videoColor = Properties.Settings.Default.VideoColor;
        public Color afvColor = Properties.Settings.Default.AVColor;
        private int lastPressed = 0;
        /// <summary>
        /// Only the click handlers check this. refreshControl ignores it and will light a panel
        /// even while the strip is disabled.
        /// </summary>
        private bool isDisabled = false;
        /// <summary>
        /// The setter repaints the strip but raises no SelectionChange, so listeners hear only
        /// about user clicks.
        /// </summary>
        public int SelectionMode
        {
            get
            {
                return lastPressed;
            }
            set
            {
                lastPressed = value;
                refreshControl();
            }
        }
        public bool IsDisabled
        {
            get
            {
                return isDisabled;
            }
            set
            {
                isDisabled = value;
                // This greys all three panels whatever value is assigned; setting false does not
                // restore the highlight until refreshControl runs.
                disableAll();
            }
        }
        public AFVControl()
        {
            InitializeComponent();
            // The designer paints each panel in its active colour, so the strip starts with all
            // three greyed and no button lit, even though lastPressed is 0.
            disableAll();

        }

        /// <summary>
        /// Subscribers get the new mode only when a panel is clicked while the control is enabled.
        /// </summary>
        public event SelectionChangeHandler SelectionChange;
        public delegate void SelectionChangeHandler(int selection);
        public void refreshControl()
        {
            // The colours are reloaded from settings before disableAll paints, so a changed
            // DisabledColor shows at once.
            disableColor = Properties.Settings.Default.DisabledColor;
            audioColor = Properties.Settings.Default.AudioColor;
            videoColor = Properties.Settings.Default.VideoColor;
            afvColor = Properties.Settings.Default.AVColor;
            disableAll();
            pnl_afv.BackgroundImage = Properties.Resources.noAFV;
            // Values other than 0, 1 and 2 match no branch, leaving every panel in disableColor
            // with no highlighted button.
            if (lastPressed == 0) pnl_video.BackgroundColor = videoColor;
            if (lastPressed == 1) pnl_audio.BackgroundColor = audioColor;
            if (lastPressed == 2)
            {
                pnl_afv.BackgroundColor = afvColor;
                pnl_afv.BackgroundImage = Properties.Resources.AFV;
            }
            this.Refresh();
        }
        /// <summary>
        /// Uses disableColor as it stands, whether from construction or the last refreshControl. It
        /// also puts noAFV back on the AFV panel, which is the only panel whose image changes.
        /// </summary>
        private void disableAll()
        {
            pnl_afv.BackgroundColor = disableColor;
            pnl_audio.BackgroundColor = disableColor;
            pnl_video.BackgroundColor = disableColor;
            pnl_afv.BackgroundImage = Properties.Resources.noAFV;
        }
        private void pnl_video_Click(object sender, EventArgs e)
        {
            if (!IsDisabled)
            {
                // The field is set directly rather than through SelectionMode, so refreshControl
                // does not run here; only the clicked panel is recoloured and the other two keep
                // disableColor from disableAll.
                lastPressed = 0;
                disableAll();
                pnl_video.BackgroundColor = videoColor;
                // Raised with 0 for video, 1 for audio and 2 for both, matching the SelectionMode
                // values.
                if (SelectionChange != null) SelectionChange(0);
            }
        }

        private void pnl_audio_Click(object sender, EventArgs e)
        {
            if (!IsDisabled)
            {
                lastPressed = 1;
                disableAll();
                pnl_audio.BackgroundColor = audioColor;
                if (SelectionChange != null) SelectionChange(1);
            }
        }

        private void pnl_afv_Click(object sender, EventArgs e)
        {
            if (!IsDisabled)
            {
                lastPressed = 2;
                disableAll();
                // Only the AFV panel swaps its image; disableAll resets it to noAFV when another
                // button is chosen.
                pnl_afv.BackgroundImage = Properties.Resources.AFV;
                pnl_afv.BackgroundColor = afvColor;
                if (SelectionChange != null) SelectionChange(2);
            }
        }

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only the base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the panels out left to right, each 28 pixels wide: video at x 0, AFV at x 28 and
        /// audio at x 56. The colours and images set here are overwritten by the constructor's
        /// disableAll before the control is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_audio = new KMain.KControls.KPanel();
            this.pnl_afv = new KMain.KControls.KPanel();
            this.pnl_video = new KMain.KControls.KPanel();
            this.SuspendLayout();
            // 
            // pnl_audio
            // 
            this.pnl_audio.BackgroundColor = System.Drawing.Color.Maroon;
            this.pnl_audio.BackgroundImage = global::KRouter.Properties.Resources.audio;
            this.pnl_audio.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_audio.Location = new System.Drawing.Point(56, 0);
            this.pnl_audio.Name = "pnl_audio";
            this.pnl_audio.ShowBorder = true;
            this.pnl_audio.Size = new System.Drawing.Size(28, 37);
            this.pnl_audio.TabIndex = 2;
            this.pnl_audio.Click += new System.EventHandler(this.pnl_audio_Click);
            // 
            // pnl_afv
            // 
            this.pnl_afv.BackgroundColor = System.Drawing.Color.DarkGreen;
            this.pnl_afv.BackgroundImage = global::KRouter.Properties.Resources.AFV;
            this.pnl_afv.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_afv.Location = new System.Drawing.Point(28, 0);
            this.pnl_afv.Name = "pnl_afv";
            this.pnl_afv.ShowBorder = true;
            this.pnl_afv.Size = new System.Drawing.Size(28, 37);
            this.pnl_afv.TabIndex = 1;
            this.pnl_afv.Click += new System.EventHandler(this.pnl_afv_Click);
            // 
            // pnl_video
            // 
            this.pnl_video.BackgroundColor = System.Drawing.Color.MediumBlue;
            this.pnl_video.BackgroundImage = global::KRouter.Properties.Resources.video;
            this.pnl_video.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_video.Location = new System.Drawing.Point(0, 0);
            this.pnl_video.Name = "pnl_video";
            this.pnl_video.ShowBorder = true;
            this.pnl_video.Size = new System.Drawing.Size(28, 37);
            this.pnl_video.TabIndex = 0;
            this.pnl_video.Click += new System.EventHandler(this.pnl_video_Click);
            // 
            // AFVControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl_audio);
            this.Controls.Add(this.pnl_afv);
            this.Controls.Add(this.pnl_video);
            this.Name = "AFVControl";
            this.Size = new System.Drawing.Size(86, 34);
            this.ResumeLayout(false);

        }
    }
}
