using System.IO;
using System.Threading;
using System.Windows.Forms;
using kUpload;
using SydaLia.Connections;
using Xunit;

namespace KRouter.Tests
{
    public class KUploadTests
    {
        // Uploads a 1000-byte file through KUpdateControlBasic over the link; returns the control's result.
        static KUpdateControlBasic.EVENT_STATUS? Upload(Connection c)
        {
            string file = Path.Combine(Path.GetTempPath(), "fw-test.bin");
            byte[] data = new byte[1000];
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * 7);
            File.WriteAllBytes(file, data);

            KUpdateControlBasic.EVENT_STATUS? result = null;
            using (KUpdateControlBasic ctl = new KUpdateControlBasic())
            {
                ctl.CreateControl();
                ctl.SetConnection(c);
                ctl.e_eventHasOcurred += (status, message) => result = status;
                ctl.SetFile(file);
                ctl.initUpload();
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

        [Fact]
        public void RefusedUploadReportsError()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8", "--refuse-upload"))
            {
                Connection c = StandIn.Open(true, dev.TcpPort);
                Assert.Equal(KUpdateControlBasic.EVENT_STATUS.PROCCESS_ERROR, Upload(c));
                Assert.DoesNotContain("received file", dev.Output);
                c.Disconnect();
            }
        }
    }
}
