/*
 * Draws one output row into an off-screen bitmap and copies that bitmap to the screen on paint.
 * Almost every property setter calls createBuffer. createBuffer picks colours through
 * refreshStatus, redraws the whole bitmap and calls Refresh, so the Paint handler only blits the
 * result. A resize throws away the bitmap so that the next redraw allocates one at the new size. A
 * left click is routed by position: the audio and video boxes raise mutedHandler, the selection
 * checkbox toggles its check mark and raises selectedChecked, and anywhere else raises
 * selectedClick. A right click raises selectedRigthClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KMain;
using KMain.KControls;
using KRouter.Properties;

namespace KRouter.Controls
{
    public class KOutputControl : UserControl
    {
        Bitmap _backImage = Resources.matrixButton_IN_unselected_over;
        /// <summary>
        /// Index into Globals.iconsList. It is read on every redraw, so it must stay a valid index
        /// for as long as the control draws.
        /// </summary>
        int iconIndex = 0;
        private bool haveMuteAudioVideo = false;
        private bool audioSelect = true;
        private bool videoSelect = true;
        /// <summary>
        /// Hit areas for the audio and video boxes. They are tested on a left click only when
        /// HaveMuteAudioVideo is true and the boxes are drawn.
        /// </summary>
        private Point audioCheckLocation = new Point(160, 25);
        /// <summary>
        /// Sits 20 px right of the audio box. Both boxes are 10x10, with their "A" and "V" letters
        /// drawn above them at y = 15.
        /// </summary>
        private Point videoCheckLocation = new Point(180, 25);
        private bool showInfoLabel = true;
        private bool showSignalStatus = true;
        private bool isEnable = true;
        private bool isEncrypted = false;
        private bool haveSignal = false;

        /// <summary>
        /// The checkbox state. It is separate from selected, but either one makes refreshStatus
        /// draw the row highlighted.
        /// </summary>
        private bool isChecked = false;

        private string outputLabel = "Label";
        private string outputInfo = "No info";
        /// <summary>
        /// ControlBackColor and TextColor are overwritten by refreshStatus at the start of every
        /// redraw, so values set anywhere else do not last.
        /// </summary>
        private Color ControlBackColor = Color.White;
        private Color TextColor = Color.Black;
        private Font drawFont = new Font("Arial", 8);
        private Font indexFont = new Font("Arial", 10);
        private Font avFont = new Font("Arial", 6);
        private SolidBrush drawBrush = new SolidBrush(Color.Black);
        private bool _mouseOver = false;
        private bool selected = false;
        private int index = 0;
        /// <summary>
        /// Top-left corner of the 10x10 selection checkbox. MouseClick hit-tests it with inclusive
        /// bounds.
        /// </summary>
        private Point selectionCheckLocation = new Point(10, 20);

        private System.ComponentModel.IContainer components = null;

        public delegate void selectedClickHandler(object sender, int index);

        [Category("KOutputControl")]
        [Description("Selection Mouse Click")]
        public event selectedClickHandler selectedClick;

        public delegate void selectedRigthClickHandler(object sender, int index);

        [Category("KOutputControl")]
        [Description("Selection Rigth Mouse Click")]
        public event selectedRigthClickHandler selectedRigthClick;

        public delegate void selectedCheckedHandler(object sender, int index);

        [Category("KOutputControl")]
        [Description("Selection Checked Click")]
        public event selectedCheckedHandler selectedChecked;

        public delegate void selectedmutedHandler(object sender, int type, int index, bool selected);//type audio or video

        [Category("KOutputControl")]
        [Description("Mute Audio Video Click")]
        public event selectedmutedHandler mutedHandler;

        /// <summary>
        /// The LED in createBuffer is drawn from haveSignal and isEncrypted. LedStatus only stores
        /// this value and forces a redraw.
        /// </summary>
        public enum LED_STATUS { OFF, SIGNAL, NOSIGNAL };
        private LED_STATUS ledStatus = LED_STATUS.OFF;

        public int resolutionIndex = 0;
        public bool isNativeResolution = false;

        public int IconIndex
        {
            get { return iconIndex; }
            set
            {
                iconIndex = value;
                createBuffer();
            }
        }

        [Description("Use Mute Audio and Video option")]
        [Category("KOutputControl")]
        public bool HaveMuteAudioVideo
        {
            get { return haveMuteAudioVideo; }
            set
            {
                haveMuteAudioVideo = value;
                createBuffer();
            }
        }

        [Description("Mute Audio")]
        [Category("KOutputControl")]
        public bool AudioSelect
        {
            get { return audioSelect; }
            set
            {
                audioSelect = value;
                createBuffer();
            }
        }

        [Category("KOutputControl")]
        [Description("Mute Video")]
        public bool VideoSelect
        {
            get { return videoSelect; }
            set
            {
                videoSelect = value;
                createBuffer();
            }
        }


        public bool ShowInfoLabel
        {
            get { return showInfoLabel; }
            set
            {
                showInfoLabel = value;
                createBuffer();
            }
        }

        /// <summary>
        /// Unlike the other setters, this one does not redraw. The new value shows on the next
        /// createBuffer call.
        /// </summary>
        public bool ShowSignalStatus
        {
            get { return showSignalStatus; }
            set
            {
                showSignalStatus = value;
            }
        }

        public bool IsEnable
        {
            get { return isEnable; }
            set
            {
                isEnable = value;
                // Also sets the WinForms Enabled flag, so a disabled row stops taking mouse input
                // as well as being filled with the disabled colour.
                Enabled = value;
                createBuffer();
            }
        }

        public bool IsEncrypted
        {
            get { return isEncrypted; }
            set
            {
                isEncrypted = value;
                createBuffer();
            }
        }


        public bool HaveSignal
        {
            get { return haveSignal; }
            set
            {
                haveSignal = value;
                createBuffer();
            }
        }
         
        /// <summary>
        /// Also sets selected, so checking a row highlights it and unchecking clears the highlight
        /// too.
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                selected = value;
                createBuffer();
            }
        }

        public string OutputInfo
        {
            get { return outputInfo; }
            set
            {
                outputInfo = value;
                createBuffer();
            }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                createBuffer();
            }
        }

        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                createBuffer();
            }
        }

        /// <summary>
        /// Stored only. It is neither drawn nor redrawn.
        /// </summary>
        private bool mute = false;

        public bool Mute
        {
            get { return mute; }
            set { mute = value; }
        }

        public LED_STATUS LedStatus
        {
            get { return ledStatus; }
            set
            {
                ledStatus = value;
                createBuffer();
            }
        }

        [Description("Change output label")]
        [Category("KOutputControl")]
        public string OutputLabel
        {
            get { return outputLabel; }
            set
            {
                outputLabel = value;
                createBuffer();
            }
        }

        /// <summary>
        /// Runs createBuffer after InitializeComponent, so the first bitmap uses the 250x40 size
        /// set there.
        /// </summary>
        public KOutputControl()
        {
            InitializeComponent();
            createBuffer();
        }

        void KOutputControl_Paint(object sender, PaintEventArgs e)
        {
            if (_backBuffer != null) e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }


        /// <summary>
        /// Left empty so no background is erased before the bitmap is copied. The bitmap covers the
        /// whole client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        private Bitmap _backBuffer;

        /// <summary>
        /// Redraws every element from the current state. The bitmap is reused while it exists, so
        /// it keeps its old size until SizeChanged clears it. The call ends with Refresh, which
        /// repaints at once, so each property set shows immediately.
        /// </summary>
        public void createBuffer() 
        {
             refreshStatus();
            // Takes the control's current size. A zero width or height makes the Bitmap
            // constructor throw.
            if (_backBuffer == null) _backBuffer = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(_backBuffer);
            g.Clear(Color.White);
            // Three nested rounded rectangles form the border. At 250x40 the outline is
            // 0,0,250,40, the shadow line is 1,1,248,38 and the fill is 2,2,246,36.
            int wt = Width - 2;
            int ht = Height - 2;
            
            GraphicsUtils.RoundRectangle(g, KStyle.K_STYLE_BUTTON_SHADOW_OUTLINE, 0, 0,wt+2, ht+2, 5);
            GraphicsUtils.RoundRectangle(g, KStyle.K_STYLE_BUTTON_SHADOW_LINE, 1, 1, wt, ht, 5);
            if (isEnable) GraphicsUtils.RoundRectangle(g, ControlBackColor, 2, 2, wt - 2, ht - 2, 5);
            else GraphicsUtils.RoundRectangle(g, KStyle.K_STYE_TOGGLE_DISABLED, 2, 2, wt - 2, ht - 2, 5);
            // A 34x34 frame at (29,3) around a white 32x32 square at (30,4), which is where the
            // icon is drawn.
            GraphicsUtils.RoundRectangle(g, KStyle.K_STYLE_BUTTON_SHADOW_LINE, 29, 3, 34, 34, 5);
            GraphicsUtils.RoundRectangle(g, Color.White, 30, 4, 32, 32, 5);
            g.DrawImageUnscaled(Globals.iconsList[iconIndex], 30, 4);
            if (isChecked) g.DrawImage(Resources.checkbox_check, selectionCheckLocation.X, selectionCheckLocation.Y, 10, 10);
            else g.DrawImage(Resources.checkbox_no_check, selectionCheckLocation.X, selectionCheckLocation.Y, 10, 10);
            // Makes a new brush on each redraw, disposing the previous one.
            drawBrush.Dispose();
            drawBrush = new System.Drawing.SolidBrush(TextColor);
            // Shows a 1-based number, so index 0 displays "1".
            g.DrawString("" + (index+1), indexFont, drawBrush, 5, 3);
            g.DrawString(outputLabel, drawFont, drawBrush, 70, 5);
            if(haveMuteAudioVideo)
            {
                g.DrawString("A", avFont, drawBrush, audioCheckLocation.X, 15);
                if (audioSelect) g.DrawImage(Resources.checkbox_check, audioCheckLocation.X, audioCheckLocation.Y, 10, 10);
                else g.DrawImage(Resources.checkbox_no_check, audioCheckLocation.X, audioCheckLocation.Y, 10, 10);
                
                g.DrawString("V", avFont, drawBrush, videoCheckLocation.X, 15);
                if (videoSelect) g.DrawImage(Resources.checkbox_check, videoCheckLocation.X, videoCheckLocation.Y, 10, 10);
                else g.DrawImage(Resources.checkbox_no_check, videoCheckLocation.X, videoCheckLocation.Y, 10, 10);
           
            }
            // The info text is a second line at y = 20, under the label at y = 5.
            if (showInfoLabel) g.DrawString(outputInfo, drawFont, drawBrush, 70, 20);
            // A 10x10 LED 15 px from the right edge: red for signal with encryption, green for
            // signal without it, and off without signal. Nothing is drawn when ShowSignalStatus is
            // false.
            if (ShowSignalStatus)
            {
                if (haveSignal)
                {
                    if (isEncrypted) g.DrawImage(Resources.red_on, Width - 15, 5, 10, 10);
                    
                    else g.DrawImage(Resources.green_on, Width - 15, 5, 10, 10);
                }
                else
                {
                    g.DrawImage(Resources.light_off, Width - 15, 5, 10, 10);  
                }
            }
            // The Graphics is released before Refresh, which paints from the finished bitmap.
            g.Dispose();
            Refresh();
        }

        /// <summary>
        /// Disposes the old bitmap and nulls it, so createBuffer allocates one at the new size
        /// instead of reusing the stale one.
        /// </summary>
        void KOutputControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (_backBuffer != null) _backBuffer.Dispose();
            }
            catch { }
            _backBuffer = null;
            createBuffer();
        }

        /// <summary>
        /// Highlighted rows, whether selected or checked, get white text on the KStyle button
        /// colours. Other rows get black text on white. Hovering swaps in the "over" variant in
        /// both cases.
        /// </summary>
        private void refreshStatus()
        {
            if (selected || isChecked)
            {
                TextColor = Color.White;
                if (_mouseOver) ControlBackColor = KStyle.K_STYE_BUTTON_OVER;
                else ControlBackColor = KStyle.K_STYE_BUTTON_NORMAL;
            }
            else
            {
                TextColor = Color.Black;
                if (_mouseOver) ControlBackColor = Globals.overColor;
                else ControlBackColor = Color.White;
            }
            
        }

        /// <summary>
        /// The hover flag only affects the colours chosen by refreshStatus, so the row must be
        /// redrawn.
        /// </summary>
        void KOutputControl_MouseEnter(object sender, EventArgs e)
        {
            _mouseOver = true;
            createBuffer();
        }

        void KOutputControl_MouseLeave(object sender, EventArgs e)
        {
            _mouseOver = false;
            createBuffer();
        }

        void KOutputControl_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Tests hit areas in a fixed order: the audio box, then the video box, then the selection
        /// checkbox. The audio and video boxes are tested only while HaveMuteAudioVideo is true.
        /// mutedHandler and selectedChecked receive the mouse event's sender, which is this control
        /// because the handler is wired on itself.
        /// </summary>
        void KOutputControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (selectedRigthClick != null) selectedRigthClick(this, index);
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (haveMuteAudioVideo && Globals.isOver(new Point(e.X, e.Y), audioCheckLocation, 10, 10))
                {
                    AudioSelect = !audioSelect;
                    // Type 0 means audio and 1 means video. The value passed is the box state
                    // after the toggle, which the setter redraws.
                    if (mutedHandler != null) mutedHandler(sender, 0, index, audioSelect);
                }
                else if (haveMuteAudioVideo && Globals.isOver(new Point(e.X, e.Y), videoCheckLocation, 10, 10))
                {
                    VideoSelect = !videoSelect;
                    if (mutedHandler != null) mutedHandler(sender, 1, index, videoSelect);
                }
                else
                {
                    bool raiseClick = true;
                    // Inclusive bounds make an 11-pixel-wide hit area. With X at 10, clicks from x
                    // = 10 to x = 20 count.
                    if (e.X >= selectionCheckLocation.X && e.X <= (selectionCheckLocation.X + 10))
                    {
                        if (e.Y >= selectionCheckLocation.Y && e.Y <= (selectionCheckLocation.Y + 10))
                        {

                            // Writes the field rather than IsChecked, so selected is left as it
                            // was. Toggling the box therefore does not change the selection.
                            isChecked = !isChecked;
                            createBuffer();
                            raiseClick = false;
                            if (selectedChecked != null) selectedChecked(sender, index);
                        }
                    }
                    // selectedClick is raised only when the click missed the selection checkbox.
                    if (raiseClick) if (selectedClick != null) selectedClick(this, index);
                }
            }
        }

        /// <summary>
        /// Also frees the back buffer, the three fonts and the current brush, which the control
        /// created itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (_backBuffer != null) _backBuffer.Dispose();
                drawFont.Dispose();
                indexFont.Dispose();
                avFont.Dispose();
                drawBrush.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // KOutputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "KOutputControl";
            this.Size = new System.Drawing.Size(250, 40);
            this.SizeChanged += new System.EventHandler(this.KOutputControl_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.KOutputControl_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.KOutputControl_MouseClick);
            this.MouseEnter += new System.EventHandler(this.KOutputControl_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.KOutputControl_MouseLeave);
            this.ResumeLayout(false);

        }

    }
}
