/*
 * Keeps a status and a disabled flag for each input/output cell and draws them into an offscreen
 * bitmap that OnPaint copies to the screen. Changing Inputs or Outputs reallocates both arrays
 * with every cell NONE and enabled. setStatus, addStatus and clearOutputMatrix only change the
 * array, so RefreshMatrix or createBuffer must run before the change shows. The colour and
 * IsEnabled setters refresh on their own. Mouse presses are mapped to a cell with the same cell
 * size used for drawing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// Crosspoint grid: rows are inputs, columns are outputs, both zero-based. Each cell is drawn
    /// in the colour of its status. A click on an enabled cell raises selectedClick with the cell's
    /// current status and leaves the cell as it is; the callers set the new state.
    /// </summary>
    public class KMatrixView : UserControl
    {
        // VIDEO and AUDIO are flags, AV is both; NORMAL and IN_USE are K-Link cell states.
        public enum STATUS { NONE, VIDEO, AUDIO, AV, NORMAL, IN_USE }
        public delegate void selectedClickHandler(object sender, int input, int output, STATUS status);
        public event selectedClickHandler selectedClick;
        private delegate void refreshDelegate();

        /// <summary>
        /// Disabled cells, [input][output]. Reallocated (all false) when Inputs or Outputs change.
        /// </summary>
        public bool[][] disabledList;

        private STATUS[][] cells;
        private int inputs, outputs;
        private Color videoColor = Color.FromArgb(0, 65, 89), audioColor = Color.FromArgb(169, 2, 49), avColor = Color.FromArgb(22, 92, 53);
        private bool isEnabled = true;
        private Bitmap _backBuffer;

        public KMatrixView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            inputs = outputs = 8;
            allocate();
        }

        /// <summary>
        /// Negative counts become 0; with 0 inputs or outputs no cells are drawn.
        /// </summary>
        public int Inputs { get { return inputs; } set { inputs = Math.Max(value, 0); allocate(); } }
        public int Outputs { get { return outputs; } set { outputs = Math.Max(value, 0); allocate(); } }
        public Color VideoColor { get { return videoColor; } set { videoColor = value; RefreshMatrix(); } }
        public Color AudioColor { get { return audioColor; } set { audioColor = value; RefreshMatrix(); } }
        public Color AvColor { get { return avColor; } set { avColor = value; RefreshMatrix(); } }
        public bool IsEnabled { get { return isEnabled; } set { isEnabled = value; RefreshMatrix(); } }
        public string[] NameTableRows { get; set; }
        public string[] NameTableCols { get; set; }
        public bool UseNameTable { get; set; }
        public bool SaveProportions { get; set; }

        private void allocate()
        {
            cells = new STATUS[inputs][];
            disabledList = new bool[inputs][];
            for (int i = 0; i < inputs; i++) { cells[i] = new STATUS[outputs]; disabledList[i] = new bool[outputs]; }
            RefreshMatrix();
        }

        public STATUS getStatus(int input, int output) { return cells[input][output]; }

        public void setStatus(int row, int col, STATUS status) { cells[row][col] = status; }

        /// <summary>
        /// Adds a routing state: AUDIO added to a VIDEO cell gives AV. Other states replace.
        /// </summary>
        public void addStatus(int input, int output, STATUS status)
        {
            STATUS cur = cells[input][output];
            // Example: a VIDEO (1) cell given AUDIO (2) becomes 1|2 = 3, which is AV. Adding
            // NORMAL (4) or IN_USE (5), or adding to a cell holding one of them, replaces the
            // value instead of combining.
            cells[input][output] = cur <= STATUS.AV && status <= STATUS.AV ? cur | status : status;
        }

        /// <summary>
        /// Removes the state from every cell of the output column; NONE clears the whole column.
        /// </summary>
        public void clearOutputMatrix(int output, STATUS status)
        {
            for (int i = 0; i < inputs; i++)
            {
                STATUS cur = cells[i][output];
                if (status == STATUS.NONE) cells[i][output] = STATUS.NONE;
                else if (cur <= STATUS.AV && status <= STATUS.AV) cells[i][output] = cur & ~status;
                else if (cur == status) cells[i][output] = STATUS.NONE;
            }
        }

        public void clearMatrix()
        {
            for (int o = 0; o < outputs; o++) clearOutputMatrix(o, STATUS.NONE);
        }

        /// <summary>
        /// Redraws the buffer and repaints; marshals to the UI thread when needed.
        /// </summary>
        public void RefreshMatrix()
        {
            // BeginInvoke queues the refresh on the UI thread, so a call from another thread
            // returns before the redraw.
            if (InvokeRequired) { BeginInvoke(new refreshDelegate(RefreshMatrix)); return; }
            createBuffer();
            Refresh();
        }

        // Header sizes and cell size; the headers hold names or numbers 1..N.
        private int left { get { return UseNameTable ? 56 : 22; } }
        private const int top = 20;
        private Size cellSize()
        {
            // Cells divide the space left after the headers. For example, 200 by 180 pixels with 8
            // outputs, 8 inputs and no name table gives (200-22)/8 = 22 wide and (180-20)/8 = 20
            // high. SaveProportions makes cells square at the smaller side. Neither side goes
            // below 1, so the click mapping never divides by zero.
            int w = outputs > 0 ? (Width - left) / outputs : 0, h = inputs > 0 ? (Height - top) / inputs : 0;
            if (SaveProportions) w = h = Math.Min(w, h);
            return new Size(Math.Max(w, 1), Math.Max(h, 1));
        }

        private string header(string[] names, int i)
        {
            // Names are used only with UseNameTable and an array long enough; otherwise the
            // one-based number is shown.
            return UseNameTable && names != null && i < names.Length ? names[i] : "" + (i + 1);
        }

        private Color statusColor(STATUS s)
        {
            switch (s)
            {
                case STATUS.VIDEO: return videoColor;
                case STATUS.AUDIO: return audioColor;
                // IN_USE shares the AV colour; NONE and NORMAL show as blank cells, light grey
                // while the view is disabled.
                case STATUS.AV: case STATUS.IN_USE: return avColor;
                default: return isEnabled ? Color.White : Color.FromArgb(242, 242, 242);
            }
        }

        public void createBuffer()
        {
            // A Bitmap cannot have a zero size, so nothing is built then and OnPaint finds no
            // buffer to copy.
            if (Width <= 0 || Height <= 0) return;
            // The bitmap is kept between redraws and replaced only when the control size changes.
            if (_backBuffer == null || _backBuffer.Size != Size) { if (_backBuffer != null) _backBuffer.Dispose(); _backBuffer = new Bitmap(Width, Height); }
            Size c = cellSize();
            using (Graphics g = Graphics.FromImage(_backBuffer))
            using (Font font = new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Point))
            using (SolidBrush text = new SolidBrush(isEnabled ? Color.FromArgb(64, 64, 64) : Color.Gray))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap })
            {
                g.Clear(BackColor);
                for (int o = 0; o < outputs; o++)
                    g.DrawString(header(NameTableCols, o), font, text, new RectangleF(left + o * c.Width, 0, c.Width, top), format);
                for (int i = 0; i < inputs; i++)
                {
                    g.DrawString(header(NameTableRows, i), font, text, new RectangleF(0, top + i * c.Height, left, c.Height), format);
                    for (int o = 0; o < outputs; o++)
                    {
                        int x = left + o * c.Width, y = top + i * c.Height;
                        // Each cell is a grey rounded frame one pixel inside its slot, with the
                        // body one pixel further in; a disabled cell's body is grey whatever its
                        // status.
                        GraphicsUtils.RoundRectangle(g, GraphicsUtils.ShadowLine, x + 1, y + 1, c.Width - 2, c.Height - 2, 3);
                        Color body = disabledList[i][o] ? GraphicsUtils.DisabledColor : statusColor(cells[i][o]);
                        GraphicsUtils.RoundRectangle(g, body, x + 2, y + 2, c.Width - 4, c.Height - 4, 3);
                    }
                }
            }
        }

        /// <summary>
        /// Left empty because OnPaint copies a buffer that covers the whole control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (_backBuffer == null || _backBuffer.Size != Size) createBuffer();
            if (_backBuffer != null) e.Graphics.DrawImageUnscaled(_backBuffer, 0, 0);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            RefreshMatrix();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!isEnabled || e.Button != MouseButtons.Left || e.X < left || e.Y < top) return;
            Size c = cellSize();
            // Example with 22 by 20 cells: a press at (70, 65) gives output (70-22)/22 = 2 and
            // input (65-20)/20 = 2. Presses on headers, past the last cell or on disabled cells
            // raise nothing.
            int output = (e.X - left) / c.Width, input = (e.Y - top) / c.Height;
            if (input >= inputs || output >= outputs || disabledList[input][output]) return;
            // The handler gets the status from before any change; this control does not modify the
            // cell.
            if (selectedClick != null) selectedClick(this, input, output, cells[input][output]);
        }
    }
}
