namespace KRouter.Dialogs
{
    partial class MacroEditor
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
            this.SuspendLayout();
            // 
            // MacroEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 496);
            this.MaximumSize = new System.Drawing.Size(1680, 1022);
            this.Name = "MacroEditor";
            this.Text = "MacroEditor";
            this.ResumeLayout(false);
        }
    }
}
