/*
 * Shows up to 256 bytes of EDID data as a 16×16 grid of hex values. The grid is drawn into an
 * off-screen bitmap, and the Paint handler only copies that bitmap to the screen. Every state
 * change (addEDidData, clearData, IsLoading or FontSize) calls createBuffer, which redraws the
 * whole bitmap and then calls Refresh. SizeChanged drops the bitmap, so the next redraw allocates
 * one at the new size. All redraws share the three fonts, which only the FontSize setter creates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using KMain;
using KMain.KControls;

namespace KRouter.Controls
{
    public partial class EdidViewer : UserControl
    {
        #region Fields
        private Bitmap _backBuffer;
        /// <summary>
        /// Copy of the received bytes that createBuffer reads by index. Only the first edidLength
        /// bytes are drawn, and getModelName reads this array without checking edidLength.
        /// </summary>
        public byte[] edidData = new byte[256];
        /// <summary>
        /// Number of bytes to draw; 0 selects the "NO EDID" message. It starts at 256, so before
        /// any data arrives the grid shows the zero-filled array.
        /// </summary>
        private int edidLength = 256;
        private int fontSize =9;
        private bool isLoading = false;
        /// <summary>
        /// The array last passed to addEDidData, kept as given. Null input sets it to null, but
        /// clearData leaves it alone.
        /// </summary>
        public byte[] recivedData;
        #endregion

        #region Delegates
        public delegate void dataLoadedHandler(Object sender);
        #endregion

        #region Events
        /// <summary>
        /// Raised by addEDidData after non-null data has been drawn. It is not raised for null
        /// input or by clearData.
        /// </summary>
        [Description("Loaded Data")]
        [Category("EdidViewer")]
        public event dataLoadedHandler dataLoaded;
        #endregion

        public EdidViewer()
        {
            // Set before InitializeComponent so the fonts exist, because the setter creates them
            // and then calls createBuffer, which draws with them.
            this.FontSize = 9;
            InitializeComponent();
            createBuffer();
        }

        #region Methods
        public void addEDidData(byte[] data)
        {
            if(data==null)
            {
                // Null input shows the "NO EDID" message but leaves edidData as it was.
                edidLength = 0;
                recivedData = null;
                createBuffer();
            }
            else
            {
                // edidLength takes the full input length, but the grid draws at most 256 cells, so
                // bytes past index 255 are never shown.
                edidLength = data.Length;
                recivedData = data;
                Globals.copyBinData(data, ref edidData);
                createBuffer();

                if(dataLoaded!=null)
                dataLoaded(this);
            }
        }
        public void clearData()
        {
            Globals.copyBinData(new byte[0], ref edidData);
            edidLength = 0;
            createBuffer();
        }
        /// <summary>
        /// Left empty so the background is not erased; the Paint handler covers the area with the
        /// bitmap instead.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
        
        /// <summary>
        /// Replaced only by the FontSize setter and disposed with the control. createBuffer needs
        /// all three to be non-null.
        /// </summary>
        private Font avFont;
        private Font dataFont;
        private Font loadingFont;

        public void createBuffer()
        {

           

            // The bitmap is reused between redraws. SizeChanged clears it so that it is rebuilt at
            // the new size. A zero size, as under a minimized parent, takes no bitmap; the next
            // SizeChanged draws again.
            if (this.Width == 0 || this.Height == 0)
                return;
            if (_backBuffer == null)
                _backBuffer = new Bitmap(this.Width, this.Height);

            Graphics g = Graphics.FromImage(_backBuffer);
            g.Clear(Color.White);
            // Three nested rounded rectangles, each inset by one pixel, draw a two-line border
            // around a white face.
            KMain.KControls.GraphicsUtils.RoundRectangle(g, KStyle.K_STYLE_BUTTON_SHADOW_OUTLINE, 0, 0, this.Width, this.Height, 5);
            KMain.KControls.GraphicsUtils.RoundRectangle(g, KStyle.K_STYLE_BUTTON_SHADOW_LINE, 1, 1, this.Width - 2, this.Height - 2, 5);
            KMain.KControls.GraphicsUtils.RoundRectangle(g, Color.White, 2, 2, this.Width - 4, this.Height - 4, 5);


            Pen blackPen = Pens.Black;
            // The grid turns light gray while loading or when there is no data.
            if (IsLoading || edidLength == 0) blackPen = Pens.LightGray;


            // Cells are square and sized from the width only. A width of 250 gives cellSize 13,
            // leaving one cell of margin for the headers and a grid from 13 to 221 pixels both
            // ways. A control shorter than that clips the lower rows.
            int cellSize = this.Width / 18;
            int offset = cellSize;
            // 17 lines in each direction bound 16 rows and 16 columns.
            for (int i = 0; i < 17; i++)
            {
                g.DrawLine(blackPen, offset, i * cellSize + offset, cellSize * 16 + offset, i * cellSize + offset);
                g.DrawLine(blackPen, i * cellSize+offset, offset, i * cellSize + offset, cellSize * 16 + offset);
            }

            int hexavalue = 0;
            // Header digits 0 to F: for i from 1 to 16, the top of column i and the left of row i
            // get the digit i-1.
            for (int i = 1; i < 17; i++)
            {
                hexavalue = i - 1;
                g.DrawString(hexavalue.ToString("X"), avFont, Brushes.Black, 5, i * cellSize);
                g.DrawString(hexavalue.ToString("X"), avFont, Brushes.Black, i * cellSize, 2);
            }
            // Loading takes precedence over the empty message, and either message replaces the
            // data.
            if (IsLoading)
            {
                g.DrawString("Loading...", loadingFont, Brushes.Brown, Width / 3, Height / 2);
            }
            else if (edidLength == 0)
            {
                g.DrawString("NO EDID", loadingFont, Brushes.Brown, Width / 3, Height / 2);
            }
            else
            {
                hexavalue = 0;
                // Shifts text into the cell by a quarter of the font size using integer division,
                // so size 9 adds 2 pixels.
                offset += fontSize/4;
                if (edidData != null)
                {
                    // Bytes are laid out row by row, so byte j*16+i sits at row j, column i. With
                    // 128 bytes, only the first eight rows are filled and the rest stay blank.
                    for (int j = 0; j < 16; j++)
                        for (int i = 0; i < 16; i++)
                        {
                            if (hexavalue < edidLength)
                                g.DrawString(edidData[hexavalue].ToString("X2"), dataFont, Brushes.Black, i * cellSize + offset, j * cellSize + offset);
                            hexavalue++;
                        }
                }
            }


            g.Dispose();

            // Refresh repaints at once, so EdidViewer_Paint copies the new bitmap to the screen.
            this.Refresh();
        }
        #endregion

        public int FontSize
        {
            get
            {
                return fontSize;
            }
            set
            {
                if (avFont != null)
                {
                    // The three fonts are always created together, so checking avFont covers all
                    // of them.
                    avFont.Dispose(); dataFont.Dispose(); loadingFont.Dispose();
                }
                fontSize = value;
                // Size 9 gives 8-point labels and data and an 18-point message. Sizes of 1 or less
                // give a size the Font constructor rejects.
                avFont = new Font("Arial", fontSize - 1);
                dataFont = new Font("Arial", fontSize - 1);
                loadingFont = new Font("Arial", fontSize*2);

                createBuffer();
            }
        }
        public bool IsLoading
        {
            get
            {
                return isLoading;
            }
            set
            {
                isLoading = value;
                createBuffer();
            }
        }

        private void EdidViewer_Paint(object sender, PaintEventArgs e)
        {
            if (_backBuffer != null)
                e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }

        private void EdidViewer_SizeChanged(object sender, EventArgs e)
        {
            // The old bitmap is disposed and cleared so that createBuffer allocates one matching
            // the new size.
            if (_backBuffer != null)
                _backBuffer.Dispose();
            _backBuffer = null;
            createBuffer();
        }


        /// <summary>
        /// Copies the 13 bytes from offset 95 (the monitor name of the third descriptor).
        /// </summary>
        public string getModelName()
        {
            // The bytes are decoded as ASCII without trimming, so any padding or line-end bytes
            // among the 13 stay in the result.
            byte[] modelName = new byte[13];

            Array.Copy(edidData, 95, modelName, 0, 13);

            return System.Text.Encoding.ASCII.GetString(modelName);
        }
    }
}
