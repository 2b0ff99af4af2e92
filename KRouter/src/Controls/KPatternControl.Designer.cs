namespace KRouter.Controls
{
	partial class KPatternControl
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
			// KPatternControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "KPatternControl";
			this.Size = new System.Drawing.Size(192, 45);
			this.SizeChanged += new System.EventHandler(this.KPatternControl_SizeChanged);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.KPatternControl_Paint);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.KPatternControl_MouseClick);
			this.MouseEnter += new System.EventHandler(this.KPatternControl_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.KPatternControl_MouseLeave);
			this.ResumeLayout(false);
		}
	}
}
