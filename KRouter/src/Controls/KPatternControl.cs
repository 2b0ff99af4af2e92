/*
 * Shows a selectable row with one of six pattern images and a name, drawn into an off-screen
 * bitmap that Paint copies to the screen. Any state change (selection, hover or resize) calls
 * createBuffer. createBuffer first picks colours in refreshStatus, then redraws the bitmap and
 * refreshes. A click reports the pattern index through selectedClick without changing Selected
 * itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KMain;
using KMain.KControls;

namespace KRouter.Controls
{
	public partial class KPatternControl : UserControl
	{
	   	public delegate void selectedClickHandler(object sender, int index);
	   	
		#region Properties
        /// <summary>
        /// This indexes the six-entry image list, so only 0 to 5 are valid. The setter does not
        /// redraw, so a new value shows at the next createBuffer.
        /// </summary>
        public int PatternIndex
	    {
	        get	{ return patternIndex; }
	        set	{ patternIndex = value; }
	    }
		int patternIndex = 0; 
		
		Color ControlBackColor = Color.White;
		Color TextColor = Color.Black;
		
		Font drawFont = new Font("Arial", 10);
        SolidBrush drawBrush = new SolidBrush(Color.Black);
     	#endregion

		#region Variables

		Bitmap _backBuffer= null;
		Bitmap[] _patternImageList = null;
		bool _mouseOver = false;

		bool selected = false;
		string patternName = "Pattern 1";
		#endregion

		#region Class/Control Constructor
		public KPatternControl()
		{
			// The images are loaded before InitializeComponent and createBuffer, since drawing
			// reads _patternImageList[patternIndex].
			_patternImageList = new Bitmap[6];
			_patternImageList[0] = Properties.Resources.pattern1;
			_patternImageList[1] = Properties.Resources.pattern2;
			_patternImageList[2] = Properties.Resources.pattern3;
			_patternImageList[3] = Properties.Resources.pattern4;
			_patternImageList[4] = Properties.Resources.pattern5;
			_patternImageList[5] = Properties.Resources.pattern6;
			    
            InitializeComponent();
			createBuffer();
		}
		#endregion

		#region Control/Class Builders

		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		
		public void createBuffer()
        {
			refreshStatus();
			// A new bitmap is made only when none exists. The resize handler disposes and nulls it
			// so that the next one matches the new size.
			if (_backBuffer == null)
				_backBuffer = new Bitmap(this.Width, this.Height);

           Graphics gr = Graphics.FromImage(_backBuffer);
           gr.Clear(Color.White);

            int w = this.Width - 2;
            int h = this.Height - 2;

            // The outline fills the full area and the face is inset by one pixel, leaving a
            // one-pixel border; at 192x45 the face spans 190x43 from (1,1).
            GraphicsUtils.RoundRectangle(gr, KStyle.K_STYLE_BUTTON_SHADOW_OUTLINE, 0, 0, w + 2, h + 2, 5);
			GraphicsUtils.RoundRectangle(gr, ControlBackColor, 1, 1, w, h, 5);

            gr.DrawImage(_patternImageList[patternIndex], 7, 7, 30, 30);

			// The previous brush is disposed before one in the current text colour replaces it.
			drawBrush.Dispose();
			drawBrush = new SolidBrush(TextColor);
			gr.DrawString(patternName, drawFont, drawBrush, 45,15);
			gr.Dispose();
			this.Refresh();
        }
		
		private void refreshStatus()
		{
			// Selected rows get white text on the button colours. Unselected rows get black text
			// on white, or on Globals.overColor while hovered.
			if(selected)
			{
				TextColor = Color.White;
				if(_mouseOver)
					ControlBackColor = KStyle.K_STYE_BUTTON_OVER;
				else
					ControlBackColor = KStyle.K_STYE_BUTTON_NORMAL;
			}else{
				TextColor = Color.Black;
				if(_mouseOver)
					ControlBackColor = Globals.overColor;
				else
					ControlBackColor = Color.White;
			}
		}
		#endregion

		#region Controls Events
		[
	     Category("KPatterntControl"), 
	     Description("Selection Mouse Click")]
		public event selectedClickHandler selectedClick;
		#endregion

		#region Control Events
		void KPatternControl_Paint(object sender, PaintEventArgs e)
		{
			if(_backBuffer != null)
            	e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
		}
		void KPatternControl_SizeChanged(object sender, EventArgs e)
		{
			if(_backBuffer != null) _backBuffer.Dispose();
			 _backBuffer = null;
			 createBuffer();
		}
		
		void KPatternControl_MouseEnter(object sender, EventArgs e)
		{
			_mouseOver = true;
        	createBuffer();
		}
		
		void KPatternControl_MouseLeave(object sender, EventArgs e)
		{
			_mouseOver = false;
			createBuffer();
		}
		
		void KPatternControl_MouseClick(object sender, MouseEventArgs e)
		{
			if(selectedClick != null) selectedClick(this, patternIndex);
		}
		#endregion

	    public bool Selected
	    {
	    	get	{ return selected; }
	    	set	{ selected = value; createBuffer(); }
	    }
	    
	    /// <summary>
	    /// The setter only stores the name; it is drawn at the next createBuffer.
	    /// </summary>
	    public string PatternName
	    {
	    	get	{ return patternName; }
	    	set	{ patternName = value; }
	    }
	}
}
