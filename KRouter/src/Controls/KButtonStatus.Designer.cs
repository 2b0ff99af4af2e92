namespace KRouter.Controls
{
	partial class KButtonStatus
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// KButtonStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "KButtonStatus";
			this.Size = new System.Drawing.Size(90, 75);
			this.MouseLeave += new System.EventHandler(this.KButtonStatus_MouseLeave);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KButtonStatus_MouseMove);
			this.ResumeLayout(false);
		}
	}
}
