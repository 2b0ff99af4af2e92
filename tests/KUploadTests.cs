/*
 * Tests firmware upload against a DeviceStandIn process reached over TCP. Upload hands a
 * KUpdateControlBasic the link and a freshly written 1000-byte file, starts it, then pumps the
 * message loop until the control raises its event. The first test checks the reported status, the
 * device's log and that the link is closed afterwards. The second drives the FirmwareUpdateBase
 * dialog against a device started with --refuse-upload. A timer counts and closes each error
 * dialog it shows.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KMain;
using kUpload;
using SydaLia.Connections;
using Xunit;

namespace KRouter.Tests
{
    public class KUploadTests
    {
        /// <summary>
        /// Only non-public instance members are matched, which is how the private tb_file and
        /// btn_start_Click are reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        // A 1000-byte firmware file.
        static string FirmwareFile()
        {
            // The same temp path is rewritten on every call, and its name is the one the device
            // log is checked for.
            string file = Path.Combine(Path.GetTempPath(), "fw-test.bin");
            byte[] data = new byte[1000];
            // The byte cast wraps modulo 256: i = 40 gives 280, stored as 24.
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * 7);
            File.WriteAllBytes(file, data);
            return file;
        }

        // Uploads the firmware file through KUpdateControlBasic over the link; returns the control's result.
        static KUpdateControlBasic.EVENT_STATUS? Upload(Connection c)
        {
            string file = FirmwareFile();

            KUpdateControlBasic.EVENT_STATUS? result = null;
            using (KUpdateControlBasic ctl = new KUpdateControlBasic())
            {
                // Forces the window handle to exist although the control is never shown.
                ctl.CreateControl();
                ctl.SetConnection(c);
                // Subscribed before initUpload, so an event raised at once is not missed.
                ctl.e_eventHasOcurred += (status, message) => result = status;
                ctl.SetFile(file);
                ctl.initUpload();
                // At most 200 × 50 ms, about 10 s, so a null return means no event came and the
                // assertion fails.
                for (int t = 0; t < 200 && result == null; t++) { Application.DoEvents(); Thread.Sleep(50); }
            }
            return result;
        }

        [Fact]
        public void UploadReachesDeviceAndFinishes()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            {
                Connection c = StandIn.Open(true, dev.TcpPort);
                Assert.Equal(KUpdateControlBasic.EVENT_STATUS.PROCCESS_OK, Upload(c));
                Assert.Contains("received file fw-test.bin (1000 bytes), CRC good", dev.Output);
                Assert.False(c.isConnected()); // after #RESET a TCP link is closed
            }
        }

        // In the Firmware Update dialog every START of a refused upload ends in its own error, and the
        // dialog closes after it.
        [Fact]
        public void RefusedUploadReportsError()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8", "--refuse-upload"))
            {
                Connection c = StandIn.Open(true, dev.TcpPort);
                int errors = 0;
                System.Windows.Forms.Timer ok = new System.Windows.Forms.Timer { Interval = 100 };
                // ToList takes a snapshot first, because closing a dialog changes
                // Application.OpenForms while it is being walked.
                ok.Tick += delegate { foreach (ErrorDialog d in Application.OpenForms.OfType<ErrorDialog>().Where(f => f.Visible).ToList()) { errors++; d.Close(); } };
                ok.Start();
                FirmwareUpdateBase fu = new FirmwareUpdateBase("MATRIX-8X8", c);
                fu.Show();
                ((TextBox)typeof(FirmwareUpdateBase).GetField("tb_file", Any).GetValue(fu)).Text = FirmwareFile();
                for (int i = 1; i <= 2; i++)
                {
                    typeof(FirmwareUpdateBase).GetMethod("btn_start_Click", Any).Invoke(fu, new object[] { fu, EventArgs.Empty });
                    // Waits until the count reaches i, so each START has to bring its own error
                    // dialog.
                    for (int t = 0; t < 200 && errors < i; t++) { Application.DoEvents(); Thread.Sleep(50); }
                }
                ok.Stop();
                Assert.Equal(2, errors);
                fu.Close();
                Assert.True(fu.IsDisposed);
                Assert.DoesNotContain("received file", dev.Output);
                c.Disconnect();
            }
        }
    }
}
