/*
 * Borderless popup whose LOAD, CONFIG and CANCEL buttons close it with OK, Yes or Cancel, which
 * the caller reads as the choice.
 */
using System;
using System.Windows.Forms;

namespace KRouter
{
    public partial class PresetList : System.Windows.Forms.Form
    {
        public PresetList()
        {
            InitializeComponent();
        }

        private void load_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Wired to the CONFIG button.
        /// </summary>
        private void save_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
    }
}
