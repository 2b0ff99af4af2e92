/*
 * A modal dialog for editing seven shared colors on Globals: video, audio and audio-and-video,
 * each with a matching Over color, plus a disabled color. The constructor builds the controls and
 * copies the Globals values into the swatch panels. From then on, pending edits live only in each
 * panel's BackgroundColor until OK or Enter copies them back through saveColors. Picking a main
 * color also derives its Over panel, and the DEFAULT buttons restore fixed colors. Close and
 * Escape both go through a confirmation and leave Globals as they were.
 */
namespace KRouter.Dialogs
{
    public class SettingColors : KMain.KForm
    {
        #region Designer

        private KMain.KControls.KButton btn_apply;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Swatch panels hold the pending colors. The Over panels and pnl_disabled-free labels have
        /// no Click handler, so an Over panel changes only through its main panel's pick or a
        /// DEFAULT button.
        /// </summary>
        private KMain.KControls.KPanel pnl_video;
        private KMain.KControls.KPanel pnl_videoOver;
        private KMain.KControls.KPanel pnl_audioOver;
        private KMain.KControls.KPanel pnl_audio;
        private System.Windows.Forms.Label label2;
        private KMain.KControls.KPanel pnl_avOver;
        private KMain.KControls.KPanel pnl_av;
        private System.Windows.Forms.Label label3;
        private KMain.KControls.KButton btn_defaulVideo;
        private KMain.KControls.KButton btn_defaulAudio;
        private KMain.KControls.KButton btn_defaulAV;
        private KMain.KControls.KButton btn_defaultDisabled;
        private KMain.KControls.KPanel pnl_disabled;
        private System.Windows.Forms.Label label4;
        private KMain.KControls.KButton btn_close;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Creates, places and wires every control. It must run before refreshColors, which writes
        /// into these panels and would otherwise hit null fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_apply = new KMain.KControls.KButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_video = new KMain.KControls.KPanel();
            this.pnl_videoOver = new KMain.KControls.KPanel();
            this.pnl_audioOver = new KMain.KControls.KPanel();
            this.pnl_audio = new KMain.KControls.KPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pnl_avOver = new KMain.KControls.KPanel();
            this.pnl_av = new KMain.KControls.KPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_defaulVideo = new KMain.KControls.KButton();
            this.btn_defaulAudio = new KMain.KControls.KButton();
            this.btn_defaulAV = new KMain.KControls.KButton();
            this.btn_defaultDisabled = new KMain.KControls.KButton();
            this.pnl_disabled = new KMain.KControls.KPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_close = new KMain.KControls.KButton();
            this.SuspendLayout();
            // 
            // btn_apply
            // 
            this.btn_apply.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_apply.BackColor = System.Drawing.Color.White;
            this.btn_apply.BorderRadius = 5;
            this.btn_apply.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_apply.ButtonEnabled = true;
            this.btn_apply.ButtonText = "OK";
            this.btn_apply.DisabledImage = null;
            this.btn_apply.DrawImage = false;
            this.btn_apply.FontSize = 9;
            this.btn_apply.Image = null;
            this.btn_apply.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_apply.Location = new System.Drawing.Point(202, 252);
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.OverImage = null;
            this.btn_apply.Seleceted = false;
            this.btn_apply.SelecetedImage = null;
            this.btn_apply.SelectOnClick = false;
            this.btn_apply.Size = new System.Drawing.Size(76, 24);
            this.btn_apply.TabIndex = 15;
            this.btn_apply.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(92, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "Video";
            // 
            // pnl_video
            // 
            this.pnl_video.BackgroundColor = System.Drawing.Color.Gray;
            this.pnl_video.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_video.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_video.Location = new System.Drawing.Point(147, 46);
            this.pnl_video.Name = "pnl_video";
            this.pnl_video.ShowBorder = true;
            this.pnl_video.Size = new System.Drawing.Size(44, 42);
            this.pnl_video.TabIndex = 17;
            this.pnl_video.Click += new System.EventHandler(this.pnl_video_Click);
            // 
            // pnl_videoOver
            // 
            this.pnl_videoOver.BackgroundColor = System.Drawing.Color.Gray;
            this.pnl_videoOver.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_videoOver.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_videoOver.Location = new System.Drawing.Point(192, 46);
            this.pnl_videoOver.Name = "pnl_videoOver";
            this.pnl_videoOver.ShowBorder = true;
            this.pnl_videoOver.Size = new System.Drawing.Size(44, 42);
            this.pnl_videoOver.TabIndex = 18;
            // 
            // pnl_audioOver
            // 
            this.pnl_audioOver.BackgroundColor = System.Drawing.Color.Gray;
            this.pnl_audioOver.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_audioOver.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_audioOver.Location = new System.Drawing.Point(192, 92);
            this.pnl_audioOver.Name = "pnl_audioOver";
            this.pnl_audioOver.ShowBorder = true;
            this.pnl_audioOver.Size = new System.Drawing.Size(44, 42);
            this.pnl_audioOver.TabIndex = 21;
            // 
            // pnl_audio
            // 
            this.pnl_audio.BackgroundColor = System.Drawing.Color.Gray;
            this.pnl_audio.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_audio.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_audio.Location = new System.Drawing.Point(147, 92);
            this.pnl_audio.Name = "pnl_audio";
            this.pnl_audio.ShowBorder = true;
            this.pnl_audio.Size = new System.Drawing.Size(44, 42);
            this.pnl_audio.TabIndex = 20;
            this.pnl_audio.Click += new System.EventHandler(this.pnl_audio_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(92, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 17);
            this.label2.TabIndex = 19;
            this.label2.Text = "Audio";
            // 
            // pnl_avOver
            // 
            this.pnl_avOver.BackgroundColor = System.Drawing.Color.Gray;
            this.pnl_avOver.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_avOver.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_avOver.Location = new System.Drawing.Point(192, 140);
            this.pnl_avOver.Name = "pnl_avOver";
            this.pnl_avOver.ShowBorder = true;
            this.pnl_avOver.Size = new System.Drawing.Size(44, 42);
            this.pnl_avOver.TabIndex = 24;
            // 
            // pnl_av
            // 
            this.pnl_av.BackgroundColor = System.Drawing.Color.Gray;
            this.pnl_av.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_av.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_av.Location = new System.Drawing.Point(147, 140);
            this.pnl_av.Name = "pnl_av";
            this.pnl_av.ShowBorder = true;
            this.pnl_av.Size = new System.Drawing.Size(44, 42);
            this.pnl_av.TabIndex = 23;
            this.pnl_av.Click += new System.EventHandler(this.pnl_av_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(14, 151);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 17);
            this.label3.TabIndex = 22;
            this.label3.Text = "Audio and Video";
            // 
            // btn_defaulVideo
            // 
            this.btn_defaulVideo.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_defaulVideo.BackColor = System.Drawing.Color.White;
            this.btn_defaulVideo.BorderRadius = 5;
            this.btn_defaulVideo.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_defaulVideo.ButtonEnabled = true;
            this.btn_defaulVideo.ButtonText = "DEFAULT";
            this.btn_defaulVideo.DisabledImage = null;
            this.btn_defaulVideo.DrawImage = false;
            this.btn_defaulVideo.FontSize = 9;
            this.btn_defaulVideo.Image = null;
            this.btn_defaulVideo.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_defaulVideo.Location = new System.Drawing.Point(263, 46);
            this.btn_defaulVideo.Name = "btn_defaulVideo";
            this.btn_defaulVideo.OverImage = null;
            this.btn_defaulVideo.Seleceted = false;
            this.btn_defaulVideo.SelecetedImage = null;
            this.btn_defaulVideo.SelectOnClick = false;
            this.btn_defaulVideo.Size = new System.Drawing.Size(76, 24);
            this.btn_defaulVideo.TabIndex = 25;
            this.btn_defaulVideo.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_defaulVideo.Click += new System.EventHandler(this.btn_defaulVideo_Click);
            // 
            // btn_defaulAudio
            // 
            this.btn_defaulAudio.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_defaulAudio.BackColor = System.Drawing.Color.White;
            this.btn_defaulAudio.BorderRadius = 5;
            this.btn_defaulAudio.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_defaulAudio.ButtonEnabled = true;
            this.btn_defaulAudio.ButtonText = "DEFAULT";
            this.btn_defaulAudio.DisabledImage = null;
            this.btn_defaulAudio.DrawImage = false;
            this.btn_defaulAudio.FontSize = 9;
            this.btn_defaulAudio.Image = null;
            this.btn_defaulAudio.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_defaulAudio.Location = new System.Drawing.Point(264, 92);
            this.btn_defaulAudio.Name = "btn_defaulAudio";
            this.btn_defaulAudio.OverImage = null;
            this.btn_defaulAudio.Seleceted = false;
            this.btn_defaulAudio.SelecetedImage = null;
            this.btn_defaulAudio.SelectOnClick = false;
            this.btn_defaulAudio.Size = new System.Drawing.Size(76, 24);
            this.btn_defaulAudio.TabIndex = 26;
            this.btn_defaulAudio.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_defaulAudio.Click += new System.EventHandler(this.btn_defaulAudio_Click);
            // 
            // btn_defaulAV
            // 
            this.btn_defaulAV.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_defaulAV.BackColor = System.Drawing.Color.White;
            this.btn_defaulAV.BorderRadius = 5;
            this.btn_defaulAV.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_defaulAV.ButtonEnabled = true;
            this.btn_defaulAV.ButtonText = "DEFAULT";
            this.btn_defaulAV.DisabledImage = null;
            this.btn_defaulAV.DrawImage = false;
            this.btn_defaulAV.FontSize = 9;
            this.btn_defaulAV.Image = null;
            this.btn_defaulAV.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_defaulAV.Location = new System.Drawing.Point(264, 140);
            this.btn_defaulAV.Name = "btn_defaulAV";
            this.btn_defaulAV.OverImage = null;
            this.btn_defaulAV.Seleceted = false;
            this.btn_defaulAV.SelecetedImage = null;
            this.btn_defaulAV.SelectOnClick = false;
            this.btn_defaulAV.Size = new System.Drawing.Size(76, 24);
            this.btn_defaulAV.TabIndex = 27;
            this.btn_defaulAV.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_defaulAV.Click += new System.EventHandler(this.btn_defaulAV_Click);
            // 
            // btn_defaultDisabled
            // 
            this.btn_defaultDisabled.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_defaultDisabled.BackColor = System.Drawing.Color.White;
            this.btn_defaultDisabled.BorderRadius = 5;
            this.btn_defaultDisabled.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_defaultDisabled.ButtonEnabled = true;
            this.btn_defaultDisabled.ButtonText = "DEFAULT";
            this.btn_defaultDisabled.DisabledImage = null;
            this.btn_defaultDisabled.DrawImage = false;
            this.btn_defaultDisabled.FontSize = 9;
            this.btn_defaultDisabled.Image = null;
            this.btn_defaultDisabled.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_defaultDisabled.Location = new System.Drawing.Point(264, 188);
            this.btn_defaultDisabled.Name = "btn_defaultDisabled";
            this.btn_defaultDisabled.OverImage = null;
            this.btn_defaultDisabled.Seleceted = false;
            this.btn_defaultDisabled.SelecetedImage = null;
            this.btn_defaultDisabled.SelectOnClick = false;
            this.btn_defaultDisabled.Size = new System.Drawing.Size(76, 24);
            this.btn_defaultDisabled.TabIndex = 31;
            this.btn_defaultDisabled.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_defaultDisabled.Click += new System.EventHandler(this.btn_defaultDisabled_Click);
            // 
            // pnl_disabled
            // 
            this.pnl_disabled.BackgroundColor = System.Drawing.Color.Gray;
            this.pnl_disabled.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_disabled.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_disabled.Location = new System.Drawing.Point(147, 188);
            this.pnl_disabled.Name = "pnl_disabled";
            this.pnl_disabled.ShowBorder = true;
            this.pnl_disabled.Size = new System.Drawing.Size(44, 42);
            this.pnl_disabled.TabIndex = 30;
            this.pnl_disabled.Click += new System.EventHandler(this.pnl_disabled_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(70, 199);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 17);
            this.label4.TabIndex = 29;
            this.label4.Text = "Disabled";
            // 
            // btn_close
            // 
            this.btn_close.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_close.BackColor = System.Drawing.Color.White;
            this.btn_close.BorderRadius = 5;
            this.btn_close.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_close.ButtonEnabled = true;
            this.btn_close.ButtonText = "CLOSE";
            this.btn_close.DisabledImage = null;
            this.btn_close.DrawImage = false;
            this.btn_close.FontSize = 9;
            this.btn_close.Image = null;
            this.btn_close.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_close.Location = new System.Drawing.Point(104, 252);
            this.btn_close.Name = "btn_close";
            this.btn_close.OverImage = null;
            this.btn_close.Seleceted = false;
            this.btn_close.SelecetedImage = null;
            this.btn_close.SelectOnClick = false;
            this.btn_close.Size = new System.Drawing.Size(76, 24);
            this.btn_close.TabIndex = 32;
            this.btn_close.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // SettingColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 288);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_defaultDisabled);
            this.Controls.Add(this.pnl_disabled);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btn_defaulAV);
            this.Controls.Add(this.btn_defaulAudio);
            this.Controls.Add(this.btn_defaulVideo);
            this.Controls.Add(this.pnl_avOver);
            this.Controls.Add(this.pnl_av);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pnl_audioOver);
            this.Controls.Add(this.pnl_audio);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pnl_videoOver);
            this.Controls.Add(this.pnl_video);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_apply);
            this.MaximumSize = new System.Drawing.Size(1920, 1052);
            this.Name = "SettingColors";
            this.Resizable = false;
            this.ShowBackImage = false;
            this.ShowClose = false;
            this.ShowInTaskbar = false;
            this.ShowMaximize = false;
            this.ShowMinimize = false;
            this.ShowTitleIcon = false;
            this.Text = "System Colors";
            this.Controls.SetChildIndex(this.btn_apply, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pnl_video, 0);
            this.Controls.SetChildIndex(this.pnl_videoOver, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.pnl_audio, 0);
            this.Controls.SetChildIndex(this.pnl_audioOver, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.pnl_av, 0);
            this.Controls.SetChildIndex(this.pnl_avOver, 0);
            this.Controls.SetChildIndex(this.btn_defaulVideo, 0);
            this.Controls.SetChildIndex(this.btn_defaulAudio, 0);
            this.Controls.SetChildIndex(this.btn_defaulAV, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.pnl_disabled, 0);
            this.Controls.SetChildIndex(this.btn_defaultDisabled, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        public SettingColors()
        {
            // Order matters: the controls must exist before refreshColors fills them from Globals.
            this.InitializeComponent();
            this.refreshColors();
        }

        /// <summary>
        /// Copies all seven Globals colors into their panels, which discards any pending edit.
        /// </summary>
        private void refreshColors()
        {
            this.pnl_video.BackgroundColor = Globals.videoColor;
            this.pnl_videoOver.BackgroundColor = Globals.videoColorOver;
            this.pnl_audio.BackgroundColor = Globals.audioColor;
            this.pnl_audioOver.BackgroundColor = Globals.audioColorOver;
            this.pnl_av.BackgroundColor = Globals.avColor;
            this.pnl_avOver.BackgroundColor = Globals.avColorOver;
            this.pnl_disabled.BackgroundColor = Globals.disabledColor;
        }
        /// <summary>
        /// The only place the dialog writes back to Globals; both the OK button and the Enter key
        /// reach it.
        /// </summary>
        private void saveColors()
        {
            Globals.videoColor = this.pnl_video.BackgroundColor;
            Globals.audioColor = this.pnl_audio.BackgroundColor;
            Globals.avColor = this.pnl_av.BackgroundColor;
            Globals.videoColorOver = this.pnl_videoOver.BackgroundColor;
            Globals.audioColorOver = this.pnl_audioOver.BackgroundColor;
            Globals.avColorOver = this.pnl_avOver.BackgroundColor;
            Globals.disabledColor = this.pnl_disabled.BackgroundColor;
        }

        private void btn_apply_Click(object sender, System.EventArgs e)
        {
            this.saveColors();
            // Setting DialogResult on a modally shown form closes it, so saving has to come first.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btn_cancel_Click(object sender, System.EventArgs e)
        {
            this.refreshColors();
        }

        private void pnl_video_Click(object sender, System.EventArgs e)
        {
            KMain.Dialogs.KSimpleColorDialog d = new KMain.Dialogs.KSimpleColorDialog();
            // The picker starts from the saved Globals color, not from the panel, so an unsaved
            // pick is not its starting point.
            d.SelectedColor = Globals.videoColor;
            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.pnl_video.BackgroundColor = d.SelectedColor;
                // The Over panel is recomputed from the new pick, replacing any earlier Over color
                // for this row.
                this.pnl_videoOver.BackgroundColor = this.getOverColor(d.SelectedColor);
            }
            // Dispose runs whether or not the user confirmed, since the chosen color has already
            // been copied out.
            d.Dispose();
        }

        private void pnl_audio_Click(object sender, System.EventArgs e)
        {
            KMain.Dialogs.KSimpleColorDialog d = new KMain.Dialogs.KSimpleColorDialog();
            d.SelectedColor = Globals.audioColor;
            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.pnl_audio.BackgroundColor = d.SelectedColor;
                this.pnl_audioOver.BackgroundColor = this.getOverColor(d.SelectedColor);
            }
            d.Dispose();
        }

        private void pnl_av_Click(object sender, System.EventArgs e)
        {
            KMain.Dialogs.KSimpleColorDialog d = new KMain.Dialogs.KSimpleColorDialog();
            d.SelectedColor = Globals.avColor;
            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.pnl_av.BackgroundColor = d.SelectedColor;
                this.pnl_avOver.BackgroundColor = this.getOverColor(d.SelectedColor);
            }
            d.Dispose();
        }

        private void pnl_disabled_Click(object sender, System.EventArgs e)
        {
            KMain.Dialogs.KSimpleColorDialog d = new KMain.Dialogs.KSimpleColorDialog();
            d.SelectedColor = Globals.disabledColor;
            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The disabled color has no Over partner, so only this one panel changes.
                this.pnl_disabled.BackgroundColor = d.SelectedColor;
            }
            d.Dispose();
        }

        /// <summary>
        /// Brightens each channel by 30%, with truncation and a clamp at 255. For example, (0, 65,
        /// 89) gives r = 0, g = (int)84.5 = 84, b = (int)115.7 = 115. A channel of 200 gives 260,
        /// which is clamped to 255. Black stays black, and the input alpha is dropped, so the
        /// result is opaque.
        /// </summary>
        private System.Drawing.Color getOverColor(System.Drawing.Color c)
        {
            int r = (int)(c.R + c.R * 0.30);
            int g = (int)(c.G + c.G * 0.30);
            int b = (int)(c.B + c.B * 0.30);
            r = r > 255 ? 255 : r;
            g = g > 255 ? 255 : g;
            b = b > 255 ? 255 : b;
            return System.Drawing.Color.FromArgb(r, g, b);
        }

        private void btn_defaulVideo_Click(object sender, System.EventArgs e)
        {
            // These fixed Over values are not produced by getOverColor (it would give (0, 84, 115)
            // here), so a default row and a re-picked identical color can end with different Over
            // colors.
            this.pnl_video.BackgroundColor = System.Drawing.Color.FromArgb(0, 65, 89);
            this.pnl_videoOver.BackgroundColor = System.Drawing.Color.FromArgb(89, 128, 142);
        }

        private void btn_defaulAudio_Click(object sender, System.EventArgs e)
        {
            this.pnl_audio.BackgroundColor = System.Drawing.Color.FromArgb(169, 2, 49);
            this.pnl_audioOver.BackgroundColor = System.Drawing.Color.FromArgb(198, 90, 120);
        }

        private void btn_defaulAV_Click(object sender, System.EventArgs e)
        {
            this.pnl_av.BackgroundColor = System.Drawing.Color.FromArgb(22, 92, 53);
            this.pnl_avOver.BackgroundColor = System.Drawing.Color.FromArgb(103, 148, 123);
        }

        private void btn_defaultDisabled_Click(object sender, System.EventArgs e)
        {
            // Only the panel changes; as with every DEFAULT button, Globals is updated only by OK
            // or Enter.
            this.pnl_disabled.BackgroundColor = System.Drawing.Color.Gray;
        }

        private void btn_close_Click(object sender, System.EventArgs e)
        {
            this.closeForm();
        }
        /// <summary>
        /// Closing leaves Globals untouched, so every edit held in the panels is discarded.
        /// DialogResult is set to Cancel only when the user confirms; otherwise the form stays open.
        /// </summary>
        private void closeForm()
        {
            KMain.ConfirmDialog d = new KMain.ConfirmDialog();
            d.setText("CLOSE", "This opreation will close the windows\r\nNo changes will be save.\r\nContinue?");
            d.Dialog_icon = KMain.ConfirmDialog.DIALOG_ICON.ERROR;
            d.DialogButtonsText = KMain.ConfirmDialog.BUTTONS_TEXT.CUSTOM;
            if (d.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            d.Dispose();
        }

        /// <summary>
        /// Handles Escape and Enter before the focused control sees them, and returns true to
        /// consume the key. Enter repeats the OK button's save-then-close steps, so the two paths
        /// must be changed together. Other keys go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == System.Windows.Forms.Keys.Escape)
            {
                this.closeForm();
                return true;
            }
            else if (keyData == System.Windows.Forms.Keys.Enter)
            {
                this.saveColors();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
