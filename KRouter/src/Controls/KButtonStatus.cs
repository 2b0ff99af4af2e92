/*
 * Draws a custom-painted rounded button whose fill and text colour follow its enabled, selected
 * and hover state. Property setters store the value and call refreshButton, which repaints on the
 * UI thread even when called from another thread. OnPaint then reads the stored fields to draw.
 * The mouse move and leave handlers wired in the designer toggle the hover flag and repaint the
 * same way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using KRouter;
using KMain;
using KMain.KControls;

namespace KRouter.Controls
{
	public partial class KButtonStatus : UserControl
	{
		#region Properties
		
		/// <summary>
		/// These delegate types let refreshButton and setEnableButton queue themselves back onto
		/// the control's thread through BeginInvoke.
		/// </summary>
		private delegate void refreshButtonDelegate();
		private delegate void setEnableButtonDelegate(bool en);
		
		[
	     Category("KButtonStatus"), 
	     Description("Show Shadow"),
	    ]
		public bool ShowShadow
		{
			get { return showShadow; }
			// Setting this does not repaint, so the shadow appears or goes at the next paint.
			set { showShadow = value; }
		}
		
	    [
	     Category("KButtonStatus"), 
	     Description("Change the font size"),
	    ]
	    public int FontSize
	    {
	        get { return fontSize; }
	        set { fontSize = value; refreshButton(); }
	    }
	    
		[
	     Category("KButtonStatus"), 
	     Description("Set the text of the button"),
	    ]
	   	public string ButtonText
	    {
	        get { return buttonText; }
	        set { buttonText = value; refreshButton(); }
	    }
	   	
	    [
	     Category("KButtonStatus"), 
	     Description("Enable or disable the button"),
	    ]
	    public bool ButtonEnabled
	    {
	        get { return buttonEnabled; }
	        // Goes through setEnableButton so the field and the base Enabled property change
	        // together, and the call is marshalled to the UI thread if needed.
	        set { setEnableButton(value); }
	    }
	    
	    
	    
	    [
	     Category("KButtonStatus"), 
	     Description("Select or Diselect the button"),
	    ]
	    public bool Selected
	    {
	        get { return selected; }
	        set { selected = value; refreshButton(); }
	    }
	    #endregion
	    
	    #region Variables
		
		private string buttonText = "BUTTON";
		private Color buttonBorderColor = Color.White;
		private int fontSize = 9;
		
		private Color selectColor = KStyle.K_STYE_BUTTON_NORMAL;
		private Color overColor = KStyle.K_STYE_BUTTON_OVER;
		private Color unselectColor = Color.White;
		
		private bool buttonEnabled = true;
		private bool selected = false;
		private bool isOver = false;
		private bool showShadow = false;
		#endregion
		
		public KButtonStatus()
		{
			InitializeComponent();
		}
		
		#region Control Paint
		
		/// <summary>
		/// Off the UI thread, BeginInvoke queues this same method on the UI thread and returns
		/// without waiting. On the UI thread, Refresh forces an immediate synchronous repaint.
		/// </summary>
		public void refreshButton(){
			
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new refreshButtonDelegate(refreshButton));
			}else{
				this.Refresh();
			}
		}
		
		/// <summary>
		/// Left empty because OnPaint clears the whole surface itself, so a base background pass
		/// would only be painted over.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			
			e.Graphics.Clear(buttonBorderColor);
			
			// The shadow is offset one pixel right and down, so it shows along the right and
			// bottom edges that the fill below leaves uncovered.
			if(showShadow)
				GraphicsUtils.RoundRectangle(g, KStyle.K_STYLE_BUTTON_SHADOW, 1,1, Width - 1, Height - 1, 5);
			
			// Disabled wins over everything. When enabled, hover overrides selection, so a
			// selected and hovered button paints overColor.
			Color localColor = KStyle.K_STYE_BUTTON_DISABLE;
			
			if(buttonEnabled)
			{
				if(selected) localColor = selectColor; 
				else localColor = unselectColor;
				if(isOver) localColor = overColor;
			} else {
				localColor = KStyle.K_STYE_BUTTON_DISABLE;
			}
			
			GraphicsUtils.RoundRectangle(g, localColor, 
			                             0, 0, Width - 2, Height - 2, 5);
				using(Font drawFont = new Font("Arial", fontSize,FontStyle.Bold, GraphicsUnit.Point))
		        {
					Rectangle Rct = new Rectangle(0,0, this.Width - 2, this.Height - 2);
					StringFormat format = new StringFormat();
			        format.Alignment = StringAlignment.Center;
			        format.LineAlignment = StringAlignment.Center;
			        SolidBrush drawBrush;
			        // The text takes the opposite colour to the fill: selectColor on the white
			        // unselected fill, and white once selected or hovered.
			        if(!selected && !isOver)
			        	drawBrush = new SolidBrush(selectColor);
			        else
			        	drawBrush = new SolidBrush(unselectColor);
					
			        e.Graphics.DrawString(buttonText, drawFont, drawBrush, Rct, format);
			        drawBrush.Dispose();
			        format.Dispose();
		        }
		}
		
		public void setEnableButton(bool en){
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new setEnableButtonDelegate(setEnableButton),en);
			}else{
				this.buttonEnabled = en;
				this.Enabled = en;
				refreshButton();	
			}
		}

		#endregion
		
		#region Mouse Events

		
		/// <summary>
		/// This fires on every mouse movement over the control, so each move triggers a full
		/// repaint, not just entering.
		/// </summary>
		void KButtonStatus_MouseMove(object sender, MouseEventArgs e)
		{
			this.isOver = true;
			refreshButton();
		}
		
		void KButtonStatus_MouseLeave(object sender, System.EventArgs e)
		{
			this.isOver = false;
			refreshButton();
		}
		#endregion
	}
}
