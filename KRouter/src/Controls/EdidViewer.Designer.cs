namespace KRouter.Controls
{
    partial class EdidViewer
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
            if (disposing && avFont != null)
            {
                avFont.Dispose(); dataFont.Dispose(); loadingFont.Dispose();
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
            this.SuspendLayout();
            // 
            // EdidViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EdidViewer";
            this.Size = new System.Drawing.Size(250, 224);
            this.SizeChanged += new System.EventHandler(this.EdidViewer_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EdidViewer_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
