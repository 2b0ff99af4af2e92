/*
 * Draws a rounded button from its own fields, and every property setter calls Invalidate so it
 * repaints. The mouse enter and leave overrides track hover. An enabled button that is hovered or
 * selected is drawn filled in ActualColor with white text; otherwise it is white with ActualColor
 * text. Enabling goes through setEnableButton, which also switches the base Enabled. A click on a
 * disabled button is swallowed before any Click handler runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KMain.KControls
{
    /// <summary>
    /// Rounded button with a caption and/or an image. A disabled button raises no Click.
    /// </summary>
    public class KButton : UserControl
    {
        private delegate void setEnableButtonDelegate(bool en);

        private string buttonText = "BUTTON";
        private Color actualColor = Color.FromArgb(148, 149, 153);
        private Color buttonBorderColor = Color.White;
        private int borderRadius = 5;
        private int fontSize = 9;
        private StringAlignment textAlignment = StringAlignment.Center;
        private Image image, overImage, disabledImage, selecetedImage;
        private Point imagePosition;
        private bool drawImage, seleceted, buttonEnabled = true, isOver;

        public KButton()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        public string ButtonText { get { return buttonText; } set { buttonText = value; Invalidate(); } }
        public Color ActualColor { get { return actualColor; } set { actualColor = value; Invalidate(); } }
        public Color ButtonBorderColor { get { return buttonBorderColor; } set { buttonBorderColor = value; Invalidate(); } }
        public int BorderRadius { get { return borderRadius; } set { borderRadius = value; Invalidate(); } }
        public int FontSize { get { return fontSize; } set { fontSize = value; Invalidate(); } }
        public StringAlignment TextHorizontalAnlignment { get { return textAlignment; } set { textAlignment = value; Invalidate(); } }
        public Image Image { get { return image; } set { image = value; Invalidate(); } }
        public Image OverImage { get { return overImage; } set { overImage = value; Invalidate(); } }
        public Image DisabledImage { get { return disabledImage; } set { disabledImage = value; Invalidate(); } }
        public Image SelecetedImage { get { return selecetedImage; } set { selecetedImage = value; Invalidate(); } }
        public Point ImagePosition { get { return imagePosition; } set { imagePosition = value; Invalidate(); } }
        public bool DrawImage { get { return drawImage; } set { drawImage = value; Invalidate(); } }
        public bool Seleceted { get { return seleceted; } set { seleceted = value; Invalidate(); } }
        public bool SelectOnClick { get; set; }
        public bool ButtonEnabled { get { return buttonEnabled; } set { setEnableButton(value); } }

        /// <summary>
        /// Safe to call from any thread.
        /// </summary>
        public void setEnableButton(bool en)
        {
            if (InvokeRequired)
            {
                // From another thread the change is queued to the UI thread and applied later, so
                // the caller returns before ButtonEnabled shows the new value.
                BeginInvoke(new setEnableButtonDelegate(setEnableButton), en);
                return;
            }
            buttonEnabled = en;
            Enabled = en;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The whole surface is first filled with the border colour, which stays visible only
            // in the corners outside the rounded outline.
            g.Clear(buttonBorderColor);
            // Example: an enabled, hovered button gives full true, so the face is ActualColor and
            // the text white; being disabled overrides both hover and selection.
            bool full = buttonEnabled && (seleceted || isOver);
            Color face = !buttonEnabled ? GraphicsUtils.DisabledColor : full ? actualColor : Color.White;
            // The outline spans Width-1 by Height-1 and the face sits one pixel inside it, which
            // leaves a one-pixel ring of the outline colour.
            GraphicsUtils.RoundRectangle(g, buttonEnabled ? actualColor : Color.Silver, 0, 0, Width - 1, Height - 1, borderRadius);
            GraphicsUtils.RoundRectangle(g, face, 1, 1, Width - 3, Height - 3, borderRadius);
            if (drawImage)
            {
                Image img = image;
                // Images are chosen in priority order: disabled, then selected, then hovered, then
                // the plain Image. A missing special image falls through to the next case. The
                // chosen image is drawn at its own size at ImagePosition, without scaling.
                if (!buttonEnabled && disabledImage != null) img = disabledImage;
                else if (seleceted && selecetedImage != null) img = selecetedImage;
                else if (isOver && overImage != null) img = overImage;
                if (img != null) g.DrawImage(img, imagePosition.X, imagePosition.Y, img.Width, img.Height);
            }
            if (string.IsNullOrEmpty(buttonText)) return;
            using (Font font = new Font("Arial", fontSize, FontStyle.Bold, GraphicsUnit.Point))
            using (SolidBrush brush = new SolidBrush(!buttonEnabled ? Color.Gray : full ? Color.White : actualColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = textAlignment;
                format.LineAlignment = StringAlignment.Center;
                // The text area leaves two pixels on each side; only the horizontal alignment can
                // be set, and the text is always centred vertically.
                g.DrawString(buttonText, font, brush, new Rectangle(2, 0, Width - 4, Height - 1), format);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (!buttonEnabled) return;
            // The toggle happens before base.OnClick, so Click handlers already see the new
            // Seleceted value.
            if (SelectOnClick) Seleceted = !seleceted;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e) { isOver = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { isOver = false; Invalidate(); base.OnMouseLeave(e); }
    }
}
