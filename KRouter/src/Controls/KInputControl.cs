using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using KMain;
using KMain.KControls;
using KRouter.Properties;

namespace KRouter.Controls
{
    /// <summary>
    /// One drawn input row, the twin of KOutputControl. The row is filled with the video, audio or
    /// AV colour while the selected output takes its video, audio or both from this input. The "V"
    /// and "A" boxes on the right are the hit zones for video-only and audio-only routing.
    /// </summary>
    public class KInputControl : UserControl
    {
        /// <summary>
        /// Only AV, AUDIO, VIDEO, NO_AUDIO and NO_VIDEO are raised by this control's clicks; NONE
        /// is never sent from here.
        /// </summary>
        public enum SELECTION_TYPE { AV, AUDIO, VIDEO, NO_AUDIO, NO_VIDEO, NONE };
        /// <summary>
        /// OFF and NOSIGNAL both draw the grey LED; only SIGNAL (or HaveSignal) lights it.
        /// </summary>
        public enum LED_STATUS { OFF, SIGNAL, NOSIGNAL };

        public delegate void selectedClickHandler(object sender, int index, SELECTION_TYPE selectionType);
        public delegate void selectedRigthClickHandler(object sender, int index);
        public delegate void selectedAudioChannelClickHandler(object sender, int index);

        [Category("KInputControl")]
        [Description("Selection Mouse Click")]
        public event selectedClickHandler selectedClick;
        [Category("KInputControl")]
        [Description("Selection Rigth Mouse Click")]
        public event selectedRigthClickHandler selectedRigthClick;
        [Category("KInputControl")]
        [Description("Audio Channel Click")]
        public event selectedAudioChannelClickHandler selectedAudioChannelClick;

        public int resolutionIndex = 0;
        public bool isNativeResolution = false;

        private string inputLabel = "Label";
        private string inputInfo = "No info";
        private bool showSignalStatus = true;
        private bool audioChannelSelect = false;
        private int index = 0;
        private bool audioFolowVideoSelection = false;
        private bool audioSelect = false;
        private bool videoSelect = false;
        private int audioChannel = 0;
        private bool isEnable = true;
        private bool showInfoLabel = true;
        private int iconIndex = 0;
        private bool haveSignal = false;
        private bool isEncrypted = false;
        private LED_STATUS ledStatus = LED_STATUS.OFF;
        private bool _mouseOver = false;
        private Bitmap _backBuffer;
        private Font drawFont = new Font("Arial", 8);
        private Font indexFont = new Font("Arial", 10);
        private Font avFont = new Font("Arial", 6);

        /// <summary>
        /// Hit areas, measured from the right edge: video box, audio box and the audio-channel zone.
        /// </summary>
        private Rectangle VideoBox { get { return new Rectangle(Width - 40, 24, 10, 10); } }
        /// <summary>
        /// For the default width of 250, the channel zone spans x 170..204, the video box 210..220
        /// and the audio box 225..235, so the three never overlap.
        /// </summary>
        private Rectangle AudioBox { get { return new Rectangle(Width - 25, 24, 10, 10); } }
        private Rectangle ChannelBox { get { return new Rectangle(Width - 80, 22, 34, 14); } }

        /// <summary>
        /// Every setter redraws the whole buffer at once, so setting several properties in a row
        /// redraws once per property.
        /// </summary>
        public string InputLabel { get { return inputLabel; } set { inputLabel = value; createBuffer(); } }
        public string InputInfo { get { return inputInfo; } set { inputInfo = value; createBuffer(); } }
        public bool ShowSignalStatus { get { return showSignalStatus; } set { showSignalStatus = value; createBuffer(); } }
        public bool AudioChannelSelect { get { return audioChannelSelect; } set { audioChannelSelect = value; createBuffer(); } }
        public int Index { get { return index; } set { index = value; createBuffer(); } }
        public bool AudioFolowVideoSelection { get { return audioFolowVideoSelection; } set { audioFolowVideoSelection = value; createBuffer(); } }
        public bool AudioSelect { get { return audioSelect; } set { audioSelect = value; createBuffer(); } }
        public bool VideoSelect { get { return videoSelect; } set { videoSelect = value; createBuffer(); } }
        /// <summary>1-based channel number shown in the channel zone; 0 means none.</summary>
        public int AudioChannel { get { return audioChannel; } set { audioChannel = value; createBuffer(); } }
        public bool ShowInfoLabel { get { return showInfoLabel; } set { showInfoLabel = value; createBuffer(); } }
        /// <summary>Position in Globals.iconsList.</summary>
        public int IconIndex { get { return iconIndex; } set { iconIndex = value; createBuffer(); } }
        public bool HaveSignal { get { return haveSignal; } set { haveSignal = value; createBuffer(); } }
        public bool IsEncrypted { get { return isEncrypted; } set { isEncrypted = value; createBuffer(); } }
        public LED_STATUS LedStatus { get { return ledStatus; } set { ledStatus = value; createBuffer(); } }

        public bool IsEnable
        {
            get { return isEnable; }
            set
            {
                isEnable = value;
                // As on the output row, a disabled row raises no clicks.
                Enabled = value;
                createBuffer();
            }
        }

        public KInputControl()
        {
            this.Name = "KInputControl";
            this.Size = new Size(250, 40);
            this.SizeChanged += new EventHandler(KInputControl_SizeChanged);
            this.Paint += new PaintEventHandler(KInputControl_Paint);
            this.MouseClick += new MouseEventHandler(KInputControl_MouseClick);
            // Hover only recolours a row that has no selection colour.
            this.MouseEnter += delegate { _mouseOver = true; createBuffer(); };
            this.MouseLeave += delegate { _mouseOver = false; createBuffer(); };
            createBuffer();
        }

        /// <summary>
        /// Left empty because the back buffer covers the whole control, so the background is never
        /// erased first.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        void KInputControl_Paint(object sender, PaintEventArgs e)
        {
            if (_backBuffer != null) e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }

        void KInputControl_SizeChanged(object sender, EventArgs e)
        {
            // The old bitmap has the old size, so it is dropped and createBuffer allocates one at
            // the new size.
            if (_backBuffer != null) _backBuffer.Dispose();
            _backBuffer = null;
            createBuffer();
        }

        public void createBuffer()
        {
            // A Bitmap cannot be created with a zero width or height, so drawing waits until the
            // control has a real size.
            if (Width <= 0 || Height <= 0) return;
            if (_backBuffer == null) _backBuffer = new Bitmap(Width, Height);
            Color back = Color.White;
            Color text = Color.Black;
            // Video plus audio takes the AV colour, which wins over either single colour.
            if (videoSelect && audioSelect) back = Globals.avColor;
            else if (videoSelect) back = Globals.videoColor;
            else if (audioSelect) back = Globals.audioColor;
            // Any selection colour switches the text to white; the hover colour applies only to an
            // unselected row.
            if (back != Color.White) text = Color.White;
            else if (_mouseOver) back = Globals.overColor;
            using (Graphics g = Graphics.FromImage(_backBuffer))
            using (SolidBrush brush = new SolidBrush(text))
            {
                g.Clear(Color.White);
                int wt = Width - 2;
                int ht = Height - 2;
                GraphicsUtils.RoundRectangle(g, KStyle.K_STYLE_BUTTON_SHADOW_OUTLINE, 0, 0, wt + 2, ht + 2, 5);
                GraphicsUtils.RoundRectangle(g, KStyle.K_STYLE_BUTTON_SHADOW_LINE, 1, 1, wt, ht, 5);
                // The disabled colour replaces the selection colour, but a selected row keeps its
                // white text.
                GraphicsUtils.RoundRectangle(g, isEnable ? back : KStyle.K_STYE_TOGGLE_DISABLED, 2, 2, wt - 2, ht - 2, 5);
                GraphicsUtils.RoundRectangle(g, KStyle.K_STYLE_BUTTON_SHADOW_LINE, 29, 3, 34, 34, 5);
                GraphicsUtils.RoundRectangle(g, Color.White, 30, 4, 32, 32, 5);
                // iconIndex is used as given, so it must be a valid position in Globals.iconsList.
                if (Globals.iconsList != null) g.DrawImageUnscaled(Globals.iconsList[iconIndex], 30, 4);
                // Index is 0-based, but the row shows it 1-based: index 0 is drawn as "1".
                g.DrawString("" + (index + 1), indexFont, brush, 5, 3);
                g.DrawString(inputLabel, drawFont, brush, 70, 5);
                if (showInfoLabel) g.DrawString(inputInfo, drawFont, brush, 70, 20);
                // When audio follows video, the V and A boxes are not drawn and every left click
                // routes AV.
                if (!audioFolowVideoSelection)
                {
                    g.DrawString("V", avFont, brush, VideoBox.X + 2, 15);
                    g.DrawString("A", avFont, brush, AudioBox.X + 2, 15);
                    g.DrawImage(videoSelect ? Resources.checkbox_check : Resources.checkbox_no_check, VideoBox);
                    g.DrawImage(audioSelect ? Resources.sound_selected : Resources.sound_unselected, AudioBox);
                }
                if (audioChannelSelect)
                {
                    g.DrawRectangle(Pens.Gray, ChannelBox);
                    g.DrawString(audioChannel > 0 ? "Ch " + audioChannel : "Ch -", drawFont, brush, ChannelBox.X + 2, ChannelBox.Y);
                }
                if (showSignalStatus)
                {
                    // Green for a plain signal, red for an encrypted one, grey for none.
                    Bitmap led = Resources.light_off;
                    // Encryption only picks the lit colour; an unlit LED stays grey whatever
                    // IsEncrypted is.
                    if (haveSignal || ledStatus == LED_STATUS.SIGNAL) led = isEncrypted ? Resources.red_on : Resources.green_on;
                    g.DrawImage(led, Width - 15, 5, 10, 10);
                }
            }
            // Refresh repaints straight away, so the new buffer appears without waiting for the
            // next paint.
            Refresh();
        }

        void KInputControl_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click reports only the index, wherever it lands on the row.
            if (e.Button == MouseButtons.Right)
            {
                if (selectedRigthClick != null) selectedRigthClick(this, index);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            // The channel zone is tested before the V and A boxes and only counts while the zone
            // is shown.
            if (audioChannelSelect && ChannelBox.Contains(e.Location))
            {
                if (selectedAudioChannelClick != null) selectedAudioChannelClick(this, index);
                return;
            }
            SELECTION_TYPE type;
            if (audioFolowVideoSelection) type = SELECTION_TYPE.AV;
            // A click on a ticked box takes that part of the route away again.
            else if (AudioBox.Contains(e.Location)) type = audioSelect ? SELECTION_TYPE.NO_AUDIO : SELECTION_TYPE.AUDIO;
            else if (VideoBox.Contains(e.Location)) type = videoSelect ? SELECTION_TYPE.NO_VIDEO : SELECTION_TYPE.VIDEO;
            else type = SELECTION_TYPE.VIDEO;
            if (selectedClick != null) selectedClick(this, index, type);
        }
    }
}
