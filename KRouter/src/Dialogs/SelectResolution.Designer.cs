namespace KRouter.Dialogs
{
    partial class SelectResolution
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.kBorder1 = new KMain.KControls.KBorder();
            this.btn_cancel = new KMain.KControls.KButton();
            this.btn_select = new KMain.KControls.KButton();
            this.lb_resolutions = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // kBorder1
            // 
            this.kBorder1.BackColor = System.Drawing.Color.White;
            this.kBorder1.Location = new System.Drawing.Point(11, 37);
            this.kBorder1.Name = "kBorder1";
            this.kBorder1.Size = new System.Drawing.Size(195, 179);
            this.kBorder1.TabIndex = 12;
            // 
            // btn_cancel
            // 
            this.btn_cancel.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_cancel.ButtonEnabled = true;
            this.btn_cancel.ButtonText = "CANCEL";
            this.btn_cancel.DisabledImage = null;
            this.btn_cancel.DrawImage = false;
            this.btn_cancel.FontSize = ((byte)(9));
            this.btn_cancel.Image = null;
            this.btn_cancel.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_cancel.Location = new System.Drawing.Point(33, 222);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.OverImage = null;
            this.btn_cancel.Seleceted = false;
            this.btn_cancel.SelecetedImage = null;
            this.btn_cancel.SelectOnClick = false;
            this.btn_cancel.Size = new System.Drawing.Size(76, 24);
            this.btn_cancel.TabIndex = 13;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_select
            // 
            this.btn_select.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_select.BackColor = System.Drawing.Color.White;
            this.btn_select.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_select.ButtonEnabled = true;
            this.btn_select.ButtonText = "SELECT";
            this.btn_select.DisabledImage = null;
            this.btn_select.DrawImage = false;
            this.btn_select.FontSize = ((byte)(9));
            this.btn_select.Image = null;
            this.btn_select.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_select.Location = new System.Drawing.Point(130, 222);
            this.btn_select.Name = "btn_select";
            this.btn_select.OverImage = null;
            this.btn_select.Seleceted = false;
            this.btn_select.SelecetedImage = null;
            this.btn_select.SelectOnClick = false;
            this.btn_select.Size = new System.Drawing.Size(76, 24);
            this.btn_select.TabIndex = 14;
            this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // lb_resolutions
            // 
            this.lb_resolutions.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lb_resolutions.FormattingEnabled = true;
            this.lb_resolutions.HorizontalScrollbar = true;
            this.lb_resolutions.Location = new System.Drawing.Point(18, 45);
            this.lb_resolutions.Name = "lb_resolutions";
            this.lb_resolutions.Size = new System.Drawing.Size(179, 156);
            this.lb_resolutions.TabIndex = 15;
            this.lb_resolutions.DoubleClick += new System.EventHandler(this.lb_resolutions_DoubleClick);
            // 
            // SelectResolution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 261);
            this.Controls.Add(this.lb_resolutions);
            this.Controls.Add(this.btn_select);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.kBorder1);
            this.Name = "SelectResolution";
            this.Resizable = false;
            this.ShowBackImage = false;
            this.ShowMaximize = false;
            this.ShowMinimize = false;
            this.ShowTitleIcon = false;
            this.Text = "Select Resolution";
            this.Controls.SetChildIndex(this.kBorder1, 0);
            this.Controls.SetChildIndex(this.btn_cancel, 0);
            this.Controls.SetChildIndex(this.btn_select, 0);
            this.Controls.SetChildIndex(this.lb_resolutions, 0);
            this.ResumeLayout(false);

        }

        #endregion


        private KMain.KControls.KBorder kBorder1;
        private KMain.KControls.KButton btn_cancel;
        private KMain.KControls.KButton btn_select;
        private System.Windows.Forms.ListBox lb_resolutions;
    }
}
