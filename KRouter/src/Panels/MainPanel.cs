/*
 * Resizing this control stretches the inner panel to fill it, whose resize then fits the matrix
 * view inside fixed margins.
 */
using System;
using System.Windows.Forms;

namespace KRouter.Panels
{
    public partial class MainPanel : UserControl
    {
        public MainPanel()
        {
            InitializeComponent();
        }

        private void kPanel2_Resize(object sender, EventArgs e)
        {
            // Measures this control's Size, not kPanel2's; for example 419x456 gives 369x356.
            kMatrixView1.Size = new System.Drawing.Size(Size.Width - 50, Size.Height - 100);
        }

        private void MainPanel_Resize(object sender, EventArgs e)
        {
            kPanel2.Size = new System.Drawing.Size(Size.Width, Size.Height);
        }
    }
}
