namespace KRouter.Controls
{
    partial class EditPropertiesControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_icon = new KMain.KControls.KPanel();
            this.pb_icon = new System.Windows.Forms.PictureBox();
            this.btn_icon_change = new KMain.KControls.KButton();
            this.pnl_combo = new KMain.KControls.KPanel();
            this.cmb_combo = new KMain.KControls.KCombo();
            this.btn_change = new KMain.KControls.KButton();
            this.pnl_number = new KMain.KControls.KPanel();
            this.ed_numeric = new System.Windows.Forms.NumericUpDown();
            this.btn_apply = new KMain.KControls.KButton();
            this.pnl_slider = new KMain.KControls.KPanel();
            this.scroll_number = new KMain.KControls.KSlider();
            this.lb_slider = new System.Windows.Forms.Label();
            this.pnl_OnOff = new KMain.KControls.KPanel();
            this.btn_off = new KButtonStatus();
            this.btn_on = new KButtonStatus();
            this.lb_value = new KMain.KControls.KEdit();
            this.edidViewer1 = new KRouter.Controls.EdidViewer();
            this.pnl_icon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).BeginInit();
            this.pnl_combo.SuspendLayout();
            this.pnl_number.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ed_numeric)).BeginInit();
            this.pnl_slider.SuspendLayout();
            this.pnl_OnOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_icon
            // 
            this.pnl_icon.BackgroundColor = System.Drawing.Color.White;
            this.pnl_icon.ColorBorder = System.Drawing.Color.FromArgb(218, 153, 153, 153);
            this.pnl_icon.ColorShadowBorder = System.Drawing.Color.FromArgb(63, 153, 153, 153);
            this.pnl_icon.Controls.Add(this.pb_icon);
            this.pnl_icon.Controls.Add(this.btn_icon_change);
            this.pnl_icon.Location = new System.Drawing.Point(570, 32);
            this.pnl_icon.Name = "pnl_icon";
            this.pnl_icon.ShowBorder = true;
            this.pnl_icon.Size = new System.Drawing.Size(222, 52);
            this.pnl_icon.TabIndex = 58;
            // 
            // pb_icon
            // 
            this.pb_icon.BackColor = System.Drawing.Color.White;
            this.pb_icon.Location = new System.Drawing.Point(13, 9);
            this.pb_icon.Name = "pb_icon";
            this.pb_icon.Size = new System.Drawing.Size(32, 33);
            this.pb_icon.TabIndex = 0;
            this.pb_icon.TabStop = false;
            // 
            // btn_icon_change
            // 
            this.btn_icon_change.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_icon_change.BackColor = System.Drawing.Color.White;
            this.btn_icon_change.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_icon_change.ButtonEnabled = true;
            this.btn_icon_change.ButtonText = "CHANGE";
            this.btn_icon_change.DisabledImage = null;
            this.btn_icon_change.DrawImage = false;
            this.btn_icon_change.FontSize = 9;
            this.btn_icon_change.Image = null;
            this.btn_icon_change.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_icon_change.Location = new System.Drawing.Point(71, 18);
            this.btn_icon_change.Name = "btn_icon_change";
            this.btn_icon_change.OverImage = null;
            this.btn_icon_change.Seleceted = false;
            this.btn_icon_change.SelecetedImage = null;
            this.btn_icon_change.SelectOnClick = false;
            this.btn_icon_change.Size = new System.Drawing.Size(76, 24);
            this.btn_icon_change.TabIndex = 56;
            this.btn_icon_change.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_icon_change.Click += new System.EventHandler(this.btn_icon_change_Click);
            // 
            // pnl_combo
            // 
            this.pnl_combo.BackgroundColor = System.Drawing.Color.White;
            this.pnl_combo.ColorBorder = System.Drawing.Color.FromArgb(218, 153, 153, 153);
            this.pnl_combo.ColorShadowBorder = System.Drawing.Color.FromArgb(63, 153, 153, 153);
            this.pnl_combo.Controls.Add(this.cmb_combo);
            this.pnl_combo.Location = new System.Drawing.Point(342, 170);
            this.pnl_combo.Name = "pnl_combo";
            this.pnl_combo.ShowBorder = true;
            this.pnl_combo.Size = new System.Drawing.Size(222, 32);
            this.pnl_combo.TabIndex = 57;
            // 
            // cmb_combo
            // 
            this.cmb_combo.BackColor = System.Drawing.Color.White;
            this.cmb_combo.IsEnabled = true;
            this.cmb_combo.KImageList = null;
            this.cmb_combo.Location = new System.Drawing.Point(6, 5);
            this.cmb_combo.Name = "cmb_combo";
            this.cmb_combo.Open = false;
            this.cmb_combo.SelectedIndex = -1;
            this.cmb_combo.SelectedItem = "";
            this.cmb_combo.ShowLines = 8;
            this.cmb_combo.Size = new System.Drawing.Size(213, 24);
            this.cmb_combo.TabIndex = 56;
            this.cmb_combo.TextBold = false;
            this.cmb_combo.TextSize = 8;
            this.cmb_combo.TextValue = "";
            // 
            // btn_change
            // 
            this.btn_change.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_change.BackColor = System.Drawing.Color.White;
            this.btn_change.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_change.ButtonEnabled = true;
            this.btn_change.ButtonText = "CHANGE";
            this.btn_change.DisabledImage = null;
            this.btn_change.DrawImage = false;
            this.btn_change.FontSize = 9;
            this.btn_change.Image = null;
            this.btn_change.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_change.Location = new System.Drawing.Point(485, 236);
            this.btn_change.Name = "btn_change";
            this.btn_change.OverImage = null;
            this.btn_change.Seleceted = false;
            this.btn_change.SelecetedImage = null;
            this.btn_change.SelectOnClick = false;
            this.btn_change.Size = new System.Drawing.Size(76, 24);
            this.btn_change.TabIndex = 55;
            this.btn_change.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_change.Click += new System.EventHandler(this.btn_change_Click);
            // 
            // pnl_number
            // 
            this.pnl_number.BackgroundColor = System.Drawing.Color.White;
            this.pnl_number.ColorBorder = System.Drawing.Color.FromArgb(218, 153, 153, 153);
            this.pnl_number.ColorShadowBorder = System.Drawing.Color.FromArgb(63, 153, 153, 153);
            this.pnl_number.Controls.Add(this.ed_numeric);
            this.pnl_number.Location = new System.Drawing.Point(342, 124);
            this.pnl_number.Name = "pnl_number";
            this.pnl_number.ShowBorder = true;
            this.pnl_number.Size = new System.Drawing.Size(222, 40);
            this.pnl_number.TabIndex = 53;
            // 
            // ed_numeric
            // 
            this.ed_numeric.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ed_numeric.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.ed_numeric.Location = new System.Drawing.Point(14, 9);
            this.ed_numeric.Name = "ed_numeric";
            this.ed_numeric.Size = new System.Drawing.Size(193, 17);
            this.ed_numeric.TabIndex = 0;
            // 
            // btn_apply
            // 
            this.btn_apply.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_apply.BackColor = System.Drawing.Color.White;
            this.btn_apply.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_apply.ButtonEnabled = true;
            this.btn_apply.ButtonText = "APPLY";
            this.btn_apply.DisabledImage = null;
            this.btn_apply.DrawImage = false;
            this.btn_apply.FontSize = 9;
            this.btn_apply.Image = null;
            this.btn_apply.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_apply.Location = new System.Drawing.Point(260, 65);
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.OverImage = null;
            this.btn_apply.Seleceted = false;
            this.btn_apply.SelecetedImage = null;
            this.btn_apply.SelectOnClick = false;
            this.btn_apply.Size = new System.Drawing.Size(76, 24);
            this.btn_apply.TabIndex = 54;
            this.btn_apply.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_apply.Visible = false;
            this.btn_apply.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // pnl_slider
            // 
            this.pnl_slider.BackgroundColor = System.Drawing.Color.White;
            this.pnl_slider.ColorBorder = System.Drawing.Color.FromArgb(218, 153, 153, 153);
            this.pnl_slider.ColorShadowBorder = System.Drawing.Color.FromArgb(63, 153, 153, 153);
            this.pnl_slider.Controls.Add(this.scroll_number);
            this.pnl_slider.Controls.Add(this.lb_slider);
            this.pnl_slider.Location = new System.Drawing.Point(342, 78);
            this.pnl_slider.Name = "pnl_slider";
            this.pnl_slider.ShowBorder = true;
            this.pnl_slider.Size = new System.Drawing.Size(222, 40);
            this.pnl_slider.TabIndex = 53;
            // 
            // scroll_number
            // 
            this.scroll_number.BackgroundColor = System.Drawing.Color.White;
            this.scroll_number.Inverted = false;
            this.scroll_number.IsEnabled = true;
            this.scroll_number.KEditLevel = null;
            this.scroll_number.LblLevel = null;
            this.scroll_number.Level = 5;
            this.scroll_number.Location = new System.Drawing.Point(41, 10);
            this.scroll_number.Max = 10;
            this.scroll_number.Min = 1;
            this.scroll_number.Name = "scroll_number";
            this.scroll_number.NudLevel = null;
            this.scroll_number.PathColor = System.Drawing.Color.Silver;
            this.scroll_number.PathThickness = 1;
            this.scroll_number.Size = new System.Drawing.Size(166, 20);
            this.scroll_number.SliderImage = null;
            this.scroll_number.SliderSize = new System.Drawing.Size(20, 10);
            this.scroll_number.TabIndex = 47;
            this.scroll_number.ThickStyle = false;
            this.scroll_number.Vertical = false;
            this.scroll_number.levelChange += new KMain.KControls.KSlider.levelChangeHandler(this.scroll_number_levelChange);
            this.scroll_number.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.scroll_number_levelValueChange);
            // 
            // lb_slider
            // 
            this.lb_slider.AutoSize = true;
            this.lb_slider.BackColor = System.Drawing.Color.White;
            this.lb_slider.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_slider.Location = new System.Drawing.Point(11, 13);
            this.lb_slider.Name = "lb_slider";
            this.lb_slider.Size = new System.Drawing.Size(25, 13);
            this.lb_slider.TabIndex = 45;
            this.lb_slider.Text = "-99";
            // 
            // pnl_OnOff
            // 
            this.pnl_OnOff.BackgroundColor = System.Drawing.Color.White;
            this.pnl_OnOff.ColorBorder = System.Drawing.Color.FromArgb(218, 153, 153, 153);
            this.pnl_OnOff.ColorShadowBorder = System.Drawing.Color.FromArgb(63, 153, 153, 153);
            this.pnl_OnOff.Controls.Add(this.btn_off);
            this.pnl_OnOff.Controls.Add(this.btn_on);
            this.pnl_OnOff.Location = new System.Drawing.Point(342, 32);
            this.pnl_OnOff.Name = "pnl_OnOff";
            this.pnl_OnOff.ShowBorder = true;
            this.pnl_OnOff.Size = new System.Drawing.Size(222, 40);
            this.pnl_OnOff.TabIndex = 52;
            // 
            // btn_off
            // 
            this.btn_off.ButtonEnabled = true;
            this.btn_off.ButtonText = "OFF";
            this.btn_off.FontSize = 9;
            this.btn_off.Location = new System.Drawing.Point(132, 7);
            this.btn_off.Name = "btn_off";
            this.btn_off.Selected = false;
            this.btn_off.ShowShadow = true;
            this.btn_off.Size = new System.Drawing.Size(70, 27);
            this.btn_off.TabIndex = 48;
            this.btn_off.Click += new System.EventHandler(this.btn_off_Click);
            // 
            // btn_on
            // 
            this.btn_on.ButtonEnabled = true;
            this.btn_on.ButtonText = "ON";
            this.btn_on.FontSize = 9;
            this.btn_on.Location = new System.Drawing.Point(18, 7);
            this.btn_on.Name = "btn_on";
            this.btn_on.Selected = false;
            this.btn_on.ShowShadow = true;
            this.btn_on.Size = new System.Drawing.Size(70, 27);
            this.btn_on.TabIndex = 47;
            this.btn_on.Click += new System.EventHandler(this.btn_on_Click);
            // 
            // lb_value
            // 
            this.lb_value.ControlEnable = true;
            this.lb_value.EditText = "";
            this.lb_value.Location = new System.Drawing.Point(342, 3);
            this.lb_value.MarkOnEdit = false;
            this.lb_value.MaxLength = ((short)(15));
            this.lb_value.MultiLine = false;
            this.lb_value.Name = "lb_value";
            this.lb_value.NumericOnly = false;
            this.lb_value.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lb_value.Size = new System.Drawing.Size(222, 23);
            this.lb_value.TabIndex = 50;
            this.lb_value.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.lb_value.TextWasChanged = false;
            this.lb_value.Leave += new KMain.KControls.KEdit.LeaveHandler(this.lb_value_Leave);
            // 
            // edidViewer1
            // 
            this.edidViewer1.FontSize = 7;
            this.edidViewer1.IsLoading = false;
            this.edidViewer1.Location = new System.Drawing.Point(3, 0);
            this.edidViewer1.Name = "edidViewer1";
            this.edidViewer1.Size = new System.Drawing.Size(333, 329);
            this.edidViewer1.TabIndex = 59;
            this.edidViewer1.Visible = false;
            // 
            // EditPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_icon);
            this.Controls.Add(this.pnl_combo);
            this.Controls.Add(this.btn_change);
            this.Controls.Add(this.pnl_number);
            this.Controls.Add(this.btn_apply);
            this.Controls.Add(this.pnl_slider);
            this.Controls.Add(this.pnl_OnOff);
            this.Controls.Add(this.lb_value);
            this.Controls.Add(this.edidViewer1);
            this.Name = "EditPropertiesControl";
            this.Size = new System.Drawing.Size(982, 399);
            this.pnl_icon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_icon)).EndInit();
            this.pnl_combo.ResumeLayout(false);
            this.pnl_number.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ed_numeric)).EndInit();
            this.pnl_slider.ResumeLayout(false);
            this.pnl_slider.PerformLayout();
            this.pnl_OnOff.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private KMain.KControls.KEdit lb_value;
        private KButtonStatus btn_on;
        private KButtonStatus btn_off;
        private KMain.KControls.KPanel pnl_OnOff;
        private System.Windows.Forms.Label lb_slider;
        private KMain.KControls.KPanel pnl_slider;
        private KMain.KControls.KButton btn_apply;
        private KMain.KControls.KSlider scroll_number;
        private KMain.KControls.KPanel pnl_number;
        private System.Windows.Forms.NumericUpDown ed_numeric;
        private KMain.KControls.KButton btn_change;
        private KMain.KControls.KCombo cmb_combo;
        private KMain.KControls.KPanel pnl_combo;
        private KMain.KControls.KPanel pnl_icon;
        private KMain.KControls.KButton btn_icon_change;
        private EdidViewer edidViewer1;
        private System.Windows.Forms.PictureBox pb_icon;
    }
}
