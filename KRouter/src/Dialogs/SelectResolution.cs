/*
 * Dialog that lists resolution names and reports the user's pick as a number in
 * selectedResolution. The SELECT button and a double-click on the list both accept the current
 * selection; CANCEL leaves selectedResolution unchanged.
 */
using System;
using System.Windows.Forms;
using KMain.KControls;

namespace KRouter.Dialogs
{
    public partial class SelectResolution : KMain.KForm
    {
        public int selectedResolution = 0;

        public SelectResolution()
        {
            InitializeComponent();
            Resolutions[] rs = Resolutions.getResolutionList();
            // Entry 0 of the resolution list is not shown, so list row i holds rs[i + 1].
            for (int i = 1; i < rs.Length; i++)
            {
                lb_resolutions.Items.Add(rs[i].toString());
            }
        }

        private void btn_select_Click(object sender, EventArgs e)
        {
            selectItem();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void lb_resolutions_DoubleClick(object sender, EventArgs e)
        {
            selectItem();
        }

        private int getSelectedResolution()
        {
            // Adding 1 undoes the skipped entry: the first row gives 1, and with nothing selected
            // SelectedIndex is -1, giving 0.
            selectedResolution = lb_resolutions.SelectedIndex + 1;
            return selectedResolution;
        }

        private void selectItem()
        {
            getSelectedResolution();
            this.DialogResult = DialogResult.OK;
        }
    }
}
