namespace KRouter
{
    partial class PresetList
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
            this.label2 = new System.Windows.Forms.Label();
            this.kPanel1 = new KMain.KControls.KPanel();
            this.kButton1 = new KMain.KControls.KButton();
            this.label1 = new System.Windows.Forms.Label();
            this.kButton3 = new KMain.KControls.KButton();
            this.kButton2 = new KMain.KControls.KButton();
            this.kPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(-3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(10, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "<";
            // 
            // kPanel1
            // 
            this.kPanel1.BackgroundColor = System.Drawing.Color.White;
            this.kPanel1.Controls.Add(this.kButton1);
            this.kPanel1.Controls.Add(this.label1);
            this.kPanel1.Controls.Add(this.kButton3);
            this.kPanel1.Controls.Add(this.kButton2);
            this.kPanel1.Location = new System.Drawing.Point(10, 1);
            this.kPanel1.Name = "kPanel1";
            this.kPanel1.Size = new System.Drawing.Size(108, 119);
            this.kPanel1.TabIndex = 5;
            // 
            // kButton1
            // 
            this.kButton1.BackColor = System.Drawing.Color.White;
            this.kButton1.ButtonBorderColor = System.Drawing.Color.White;
            this.kButton1.ButtonEnabled = true;
            this.kButton1.ButtonText = "LOAD";
            this.kButton1.Location = new System.Drawing.Point(18, 22);
            this.kButton1.Name = "kButton1";
            this.kButton1.Size = new System.Drawing.Size(75, 23);
            this.kButton1.TabIndex = 1;
            this.kButton1.Click += new System.EventHandler(this.load_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "PRESET";
            // 
            // kButton3
            // 
            this.kButton3.BackColor = System.Drawing.Color.White;
            this.kButton3.ButtonBorderColor = System.Drawing.Color.White;
            this.kButton3.ButtonEnabled = true;
            this.kButton3.ButtonText = "CANCEL";
            this.kButton3.Location = new System.Drawing.Point(18, 80);
            this.kButton3.Name = "kButton3";
            this.kButton3.Size = new System.Drawing.Size(75, 23);
            this.kButton3.TabIndex = 3;
            this.kButton3.Click += new System.EventHandler(this.cancel_Click);
            // 
            // kButton2
            // 
            this.kButton2.BackColor = System.Drawing.Color.White;
            this.kButton2.ButtonBorderColor = System.Drawing.Color.White;
            this.kButton2.ButtonEnabled = true;
            this.kButton2.ButtonText = "CONFIG";
            this.kButton2.Location = new System.Drawing.Point(18, 51);
            this.kButton2.Name = "kButton2";
            this.kButton2.Size = new System.Drawing.Size(75, 23);
            this.kButton2.TabIndex = 2;
            this.kButton2.Click += new System.EventHandler(this.save_Click);
            // 
            // PresetList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(120, 120);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.kPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PresetList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PRESET";
            this.kPanel1.ResumeLayout(false);
            this.kPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private KMain.KControls.KButton kButton3;
        private KMain.KControls.KButton kButton2;
        private KMain.KControls.KButton kButton1;
        private System.Windows.Forms.Label label1;
        private KMain.KControls.KPanel kPanel1;
        private System.Windows.Forms.Label label2;
    }
}
