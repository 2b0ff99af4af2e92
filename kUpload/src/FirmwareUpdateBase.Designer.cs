namespace kUpload
{
    partial class FirmwareUpdateBase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private KMain.KControls.KButton newButton(string name, string text, int x, int y, int width)
        {
            KMain.KControls.KButton b = new KMain.KControls.KButton();
            b.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            b.BackColor = System.Drawing.Color.White;
            b.BorderRadius = 5;
            b.ButtonBorderColor = System.Drawing.Color.White;
            b.ButtonEnabled = true;
            b.ButtonText = text;
            b.FontSize = 9;
            b.Location = new System.Drawing.Point(x, y);
            b.Name = name;
            b.Size = new System.Drawing.Size(width, 24);
            b.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            return b;
        }

        private void InitializeComponent()
        {
            this.lb_model = new System.Windows.Forms.Label();
            this.tb_file = new System.Windows.Forms.TextBox();
            this.btn_browse = newButton("btn_browse", "BROWSE", 278, 68, 76);
            this.kUpdateControlBasic1 = new kUpload.KUpdateControlBasic();
            this.btn_start = newButton("btn_start", "START", 183, 160, 76);
            this.btn_close = newButton("btn_close", "CLOSE", 278, 160, 76);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lb_model
            // 
            this.lb_model.BackColor = System.Drawing.Color.White;
            this.lb_model.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lb_model.Location = new System.Drawing.Point(12, 42);
            this.lb_model.Name = "lb_model";
            this.lb_model.Size = new System.Drawing.Size(342, 18);
            // 
            // tb_file
            // 
            this.tb_file.Location = new System.Drawing.Point(12, 70);
            this.tb_file.Name = "tb_file";
            this.tb_file.ReadOnly = true;
            this.tb_file.Size = new System.Drawing.Size(258, 20);
            this.btn_browse.Click += new System.EventHandler(this.btn_browse_Click);
            this.btn_start.ButtonEnabled = false;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // kUpdateControlBasic1
            // 
            this.kUpdateControlBasic1.Location = new System.Drawing.Point(12, 106);
            this.kUpdateControlBasic1.Name = "kUpdateControlBasic1";
            this.kUpdateControlBasic1.e_eventHasOcurred += new kUpload.KUpdateControlBasic.eventHasOcurredHandler(this.kUpdateControlBasic1_e_eventHasOcurred);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "Firmware files|*.kfw;*.hex;*.bin|All files|*.*";
            this.openFileDialog1.Title = "Select firmware file";
            // 
            // FirmwareUpdateBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(366, 196);
            this.Controls.Add(this.lb_model);
            this.Controls.Add(this.tb_file);
            this.Controls.Add(this.btn_browse);
            this.Controls.Add(this.kUpdateControlBasic1);
            this.Controls.Add(this.btn_start);
            this.Controls.Add(this.btn_close);
            this.Name = "FirmwareUpdateBase";
            this.Resizable = false;
            this.ShowBackImage = false;
            this.ShowInTaskbar = false;
            this.ShowMaximize = false;
            this.ShowMinimize = false;
            this.ShowTitleIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Upgrade";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FirmwareUpdateBase_FormClosing);
            this.Controls.SetChildIndex(this.lb_model, 0);
            this.Controls.SetChildIndex(this.tb_file, 0);
            this.Controls.SetChildIndex(this.btn_browse, 0);
            this.Controls.SetChildIndex(this.kUpdateControlBasic1, 0);
            this.Controls.SetChildIndex(this.btn_start, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lb_model;
        private System.Windows.Forms.TextBox tb_file;
        private KMain.KControls.KButton btn_browse;
        private kUpload.KUpdateControlBasic kUpdateControlBasic1;
        private KMain.KControls.KButton btn_start;
        private KMain.KControls.KButton btn_close;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
