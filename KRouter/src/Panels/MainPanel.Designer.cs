namespace KRouter.Panels
{
    partial class MainPanel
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
            this.pn_selection_panel = new System.Windows.Forms.Panel();
            this.btn_sel_aud = new System.Windows.Forms.Button();
            this.lb_selectionText = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_sel_afv = new System.Windows.Forms.Button();
            this.btn_sel_vid = new System.Windows.Forms.Button();
            this.kLabel2 = new KMain.KControls.KLabel();
            this.kLabel1 = new KMain.KControls.KLabel();
            this.kMatrixView1 = new KMain.KControls.KMatrixView();
            this.kPanel2 = new KMain.KControls.KPanel();
            this.pn_selection_panel.SuspendLayout();
            this.kPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pn_selection_panel
            // 
            this.pn_selection_panel.BackColor = System.Drawing.Color.Transparent;
            this.pn_selection_panel.Controls.Add(this.btn_sel_aud);
            this.pn_selection_panel.Controls.Add(this.lb_selectionText);
            this.pn_selection_panel.Controls.Add(this.label3);
            this.pn_selection_panel.Controls.Add(this.btn_sel_afv);
            this.pn_selection_panel.Controls.Add(this.btn_sel_vid);
            this.pn_selection_panel.Location = new System.Drawing.Point(10, 13);
            this.pn_selection_panel.Name = "pn_selection_panel";
            this.pn_selection_panel.Size = new System.Drawing.Size(251, 39);
            this.pn_selection_panel.TabIndex = 27;
            // 
            // btn_sel_aud
            // 
            this.btn_sel_aud.BackColor = System.Drawing.Color.Black;
            this.btn_sel_aud.ForeColor = System.Drawing.Color.White;
            this.btn_sel_aud.Location = new System.Drawing.Point(156, 3);
            this.btn_sel_aud.Name = "btn_sel_aud";
            this.btn_sel_aud.Size = new System.Drawing.Size(40, 29);
            this.btn_sel_aud.TabIndex = 21;
            this.btn_sel_aud.Text = "AUD";
            this.btn_sel_aud.UseVisualStyleBackColor = false;
            // 
            // lb_selectionText
            // 
            this.lb_selectionText.AutoSize = true;
            this.lb_selectionText.BackColor = System.Drawing.Color.White;
            this.lb_selectionText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_selectionText.Location = new System.Drawing.Point(7, 18);
            this.lb_selectionText.Name = "lb_selectionText";
            this.lb_selectionText.Size = new System.Drawing.Size(97, 14);
            this.lb_selectionText.TabIndex = 24;
            this.lb_selectionText.Text = "Audio follow video";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(7, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(92, 14);
            this.label3.TabIndex = 20;
            this.label3.Text = "Selection Mode";
            // 
            // btn_sel_afv
            // 
            this.btn_sel_afv.BackColor = System.Drawing.Color.Black;
            this.btn_sel_afv.ForeColor = System.Drawing.Color.White;
            this.btn_sel_afv.Location = new System.Drawing.Point(202, 3);
            this.btn_sel_afv.Name = "btn_sel_afv";
            this.btn_sel_afv.Size = new System.Drawing.Size(40, 29);
            this.btn_sel_afv.TabIndex = 23;
            this.btn_sel_afv.Text = "AFV";
            this.btn_sel_afv.UseVisualStyleBackColor = false;
            // 
            // btn_sel_vid
            // 
            this.btn_sel_vid.BackColor = System.Drawing.Color.Black;
            this.btn_sel_vid.ForeColor = System.Drawing.Color.White;
            this.btn_sel_vid.Location = new System.Drawing.Point(110, 3);
            this.btn_sel_vid.Name = "btn_sel_vid";
            this.btn_sel_vid.Size = new System.Drawing.Size(40, 29);
            this.btn_sel_vid.TabIndex = 22;
            this.btn_sel_vid.Text = "VID";
            this.btn_sel_vid.UseVisualStyleBackColor = false;
            // 
            // kLabel2
            // 
            this.kLabel2.BackColor = System.Drawing.Color.White;
            this.kLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.kLabel2.ForeColor = System.Drawing.Color.DimGray;
            this.kLabel2.LabelText = "Outputs ->";
            this.kLabel2.Location = new System.Drawing.Point(38, 55);
            this.kLabel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kLabel2.Name = "kLabel2";
            this.kLabel2.Size = new System.Drawing.Size(69, 19);
            this.kLabel2.TabIndex = 17;
            this.kLabel2.Vertical = false;
            // 
            // kLabel1
            // 
            this.kLabel1.BackColor = System.Drawing.Color.White;
            this.kLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.kLabel1.ForeColor = System.Drawing.Color.DimGray;
            this.kLabel1.LabelText = "<- Inputs";
            this.kLabel1.Location = new System.Drawing.Point(12, 82);
            this.kLabel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kLabel1.Name = "kLabel1";
            this.kLabel1.Size = new System.Drawing.Size(20, 61);
            this.kLabel1.TabIndex = 16;
            this.kLabel1.Vertical = true;
            // 
            // kMatrixView1
            // 
            this.kMatrixView1.Inputs = 16;
            this.kMatrixView1.Location = new System.Drawing.Point(38, 80);
            this.kMatrixView1.Name = "kMatrixView1";
            this.kMatrixView1.Outputs = 16;
            this.kMatrixView1.SaveProportions = false;
            this.kMatrixView1.Size = new System.Drawing.Size(347, 347);
            this.kMatrixView1.TabIndex = 12;
            // 
            // kPanel2
            // 
            this.kPanel2.BackgroundColor = System.Drawing.Color.White;
            this.kPanel2.Controls.Add(this.kLabel2);
            this.kPanel2.Controls.Add(this.pn_selection_panel);
            this.kPanel2.Controls.Add(this.kLabel1);
            this.kPanel2.Controls.Add(this.kMatrixView1);
            this.kPanel2.Location = new System.Drawing.Point(3, 0);
            this.kPanel2.Name = "kPanel2";
            this.kPanel2.Size = new System.Drawing.Size(397, 436);
            this.kPanel2.TabIndex = 28;
            this.kPanel2.Resize += new System.EventHandler(this.kPanel2_Resize);
            // 
            // MainPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.kPanel2);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(419, 456);
            this.Resize += new System.EventHandler(this.MainPanel_Resize);
            this.pn_selection_panel.ResumeLayout(false);
            this.pn_selection_panel.PerformLayout();
            this.kPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pn_selection_panel;
        private System.Windows.Forms.Button btn_sel_aud;
        private System.Windows.Forms.Label lb_selectionText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_sel_afv;
        private System.Windows.Forms.Button btn_sel_vid;
        private KMain.KControls.KLabel kLabel2;
        private KMain.KControls.KLabel kLabel1;
        private KMain.KControls.KMatrixView kMatrixView1;
        private KMain.KControls.KPanel kPanel2;
    }
}
