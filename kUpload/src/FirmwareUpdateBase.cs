using System;
using System.Windows.Forms;
using KMain;
using SydaLia.Connections;

namespace kUpload
{
    /// <summary>
    /// Firmware Update dialog: choose the firmware file, upload it through KUpdateControlBasic,
    /// show the progress and close.
    /// </summary>
    public partial class FirmwareUpdateBase : KForm
    {
        private bool uploading;

        public FirmwareUpdateBase(string modelName, Connection connection)
        {
            InitializeComponent();
            kUpdateControlBasic1.SetConnection(connection);
            kUpdateControlBasic1.ConnectedModelName = modelName;
            lb_model.Text = "Unit: " + modelName;
        }

        private void btn_browse_Click(object sender, EventArgs e)
        {
            if (!uploading && openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tb_file.Text = openFileDialog1.FileName;
                btn_start.ButtonEnabled = true;
            }
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            if (uploading || tb_file.Text == "")
                return;
            uploading = true;
            btn_start.ButtonEnabled = false;
            btn_browse.ButtonEnabled = false;
            btn_close.ButtonEnabled = false;
            kUpdateControlBasic1.initControl(true);
            kUpdateControlBasic1.SetFile(tb_file.Text);
            kUpdateControlBasic1.initUpload();
        }

        // Raised on the UI thread (KUpdateControlBasic marshals the upload thread's events)
        private void kUpdateControlBasic1_e_eventHasOcurred(KUpdateControlBasic.EVENT_STATUS status, string message)
        {
            uploading = false;
            btn_close.ButtonEnabled = true;
            btn_browse.ButtonEnabled = true;
            if (status != KUpdateControlBasic.EVENT_STATUS.PROCCESS_OK)
            {
                btn_start.ButtonEnabled = true;
                new ErrorDialog(message, true).ShowDialog();
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        // The upload thread reports to this window: it stays open until the upload ends
        private void FirmwareUpdateBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = uploading;
        }
    }
}
