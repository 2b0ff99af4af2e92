namespace kUpload
{
    partial class KUpdateControlBasic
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

        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lb_sendStatus = new System.Windows.Forms.Label();
            this.lb_progress = new System.Windows.Forms.Label();
            this.SuspendLayout();
           
            this.openFileDialog1.FileName = "openFileDialog1";
            this.progressBar1.BackColor = System.Drawing.Color.White;
            this.progressBar1.ForeColor = System.Drawing.Color.DimGray;
            this.progressBar1.Location = new System.Drawing.Point(0, 15);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(329, 23);
            this.progressBar1.TabIndex = 0;
            this.lb_sendStatus.BackColor = System.Drawing.Color.White;
            this.lb_sendStatus.Font = new System.Drawing.Font("Arial", 9F);
            this.lb_sendStatus.Location = new System.Drawing.Point(138, 0);
            this.lb_sendStatus.Name = "lb_sendStatus";
            this.lb_sendStatus.Size = new System.Drawing.Size(191, 15);
            this.lb_sendStatus.TabIndex = 44;
            this.lb_sendStatus.Text = "0%";
            this.lb_sendStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
           
            this.lb_progress.AutoSize = true;
            this.lb_progress.BackColor = System.Drawing.Color.White;
            this.lb_progress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_progress.Location = new System.Drawing.Point(0, 0);
            this.lb_progress.Name = "lb_progress";
            this.lb_progress.Size = new System.Drawing.Size(60, 15);
            this.lb_progress.TabIndex = 43;
            this.lb_progress.Text = "Progress";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lb_sendStatus);
            this.Controls.Add(this.lb_progress);
            this.Name = "KUpdateControlBasic";
            this.Size = new System.Drawing.Size(330, 40);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lb_sendStatus;
        private System.Windows.Forms.Label lb_progress;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
