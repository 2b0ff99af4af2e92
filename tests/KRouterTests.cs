using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KMain.KControls;
using KRouter.Controls;
using SydaLia.Connections;
using SydaLiaDialogs;
using Xunit;

namespace KRouter.Tests
{
    // The main window against the stand-in, through its own handlers (private ones by reflection).
    public class KRouterTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static T Field<T>(KRouterMainWindow w, string name) { return (T)typeof(KRouterMainWindow).GetField(name, Any).GetValue(w); }
        static void Call(KRouterMainWindow w, string name, params object[] args) { typeof(KRouterMainWindow).GetMethod(name, Any).Invoke(w, args); }

        // Runs the message loop until the condition holds (or 8 s pass).
        static bool Pump(Func<bool> done, int ms = 8000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(10); }
            return done();
        }

        // Starts the program from its output folder (devices.xml, GuiInfo.xml and Images/ are read from
        // the working directory) and connects with File > Connect: the connection dialog that connect()
        // opens is filled with UDP 127.0.0.1:port and its Connect button pressed.
        static KRouterMainWindow Connected(StandIn dev)
        {
            StandIn.InProgramFolder();
            KRouterMainWindow w = new KRouterMainWindow();
            w.Show();
            Connect(w, dev);
            // The link is closed with the window, so no reply reaches a disposed form.
            w.Disposed += delegate { Connection c = Field<Connection>(w, "currentConnection"); if (c != null) c.Disconnect(); };
            Label status = Field<Label>(w, "lb_modelName");
            Assert.True(Pump(() => status.Text.StartsWith("connected to ")), status.Text);
            return w;
        }

        static void Connect(KRouterMainWindow w, StandIn dev)
        {
            System.Windows.Forms.Timer filler = new System.Windows.Forms.Timer { Interval = 200 };
            filler.Tick += delegate
            {
                ConnectionDlg dlg = Application.OpenForms.OfType<ConnectionDlg>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                filler.Stop();
                dlg.rbnEthernetUdp.PerformClick();
                dlg.tb_udpAddress.EditText = "127.0.0.1";
                dlg.tb_udpPort.EditText = dev.UdpPort.ToString();
                typeof(ConnectionDlg).GetMethod("btn_connect_Click", Any).Invoke(dlg, new object[] { dlg, EventArgs.Empty });
            };
            filler.Start();
            w.connect();
        }

        static KMatrixView Matrix(KRouterMainWindow w) { return Field<KMatrixView>(w, "kMatrixView"); }

        [Fact]
        public void Connect_BuildsTheScreenFromTheUnit_AndFirstStatusFillsTheGrid()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (KRouterMainWindow w = Connected(dev))
            {
                Label status = Field<Label>(w, "lb_modelName");
                Assert.Equal("connected to MATRIX-8X8 via UDP(127.0.0.1)", status.Text);
                Assert.Equal(8, Field<InputsList>(w, "inputsList").inputs.Length);
                Assert.True(Pump(() => Matrix(w).getStatus(7, 7) == KMatrixView.STATUS.AV));
                // A reply still on its way when the user disconnects must not bring the connected text back.
                Field<Connection>(w, "currentConnection").SendCommand("UNIT_NAME", true);
                Thread.Sleep(300);
                w.connect();
                Pump(() => false, 1000);
                Assert.Equal("NOT CONNECTED", status.Text);
                // A second connection gets the complete first read too: an output without a signal shows its type.
                Connect(w, dev);
                Assert.True(Pump(() => status.Text.StartsWith("connected")));
                Assert.True(Pump(() => Field<OutputList>(w, "outputList").outputs[1].OutputInfo == "No Signal"));
            }
        }

        // Take mode queues routes: Take sends them, the cancel picture drops them; either way the
        // Presets buttons are usable again.
        [Fact]
        public void TakeMode_TakeSendsTheQueue_CancelDropsIt()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (KRouterMainWindow w = Connected(dev))
            {
                Assert.True(Pump(() => Matrix(w).getStatus(1, 1) == KMatrixView.STATUS.AV));
                Connection c = Field<Connection>(w, "currentConnection");
                Call(w, "btn_setMode_Click", null, EventArgs.Empty);
                Call(w, "kMatrixView_selectedClick", null, 2, 1, KMatrixView.STATUS.NONE);
                Pump(() => false, 500);
                Assert.Contains("VID 2>2", c.SendWaitResponse("#VID? 2\r", "VID"));
                Call(w, "btn_setMode_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => c.SendWaitResponse("#VID? 2\r", "VID").Contains("VID 3>2")));
                Call(w, "btn_setMode_Click", null, EventArgs.Empty);
                Call(w, "kMatrixView_selectedClick", null, 5, 1, KMatrixView.STATUS.NONE);
                Call(w, "pb_TakeModeCancel_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => Matrix(w).getStatus(5, 1) == KMatrixView.STATUS.NONE && Matrix(w).getStatus(2, 1) == KMatrixView.STATUS.AV));
                Assert.Contains("VID 3>2", c.SendWaitResponse("#VID? 2\r", "VID"));
                Assert.True(Field<KButton>(w, "btn_saveHP").ButtonEnabled);
                Assert.True(Field<KButton>(w, "btn_loadHP").ButtonEnabled);
            }
        }

        // On a unit with a mic the mute button is the talk-over button: after a status read it shows
        // the device's talk-over state, whatever the output's mute, so the next click turns it off.
        [Fact]
        public void TalkOver_StatusReadKeepsTheDevicesState()
        {
            using (StandIn dev = StandIn.Start("MATRIX-4X2-MIC", "--inputs", "4", "--outputs", "2"))
            using (KRouterMainWindow w = Connected(dev))
            {
                Connection c = Field<Connection>(w, "currentConnection");
                Assert.True(Pump(() => Matrix(w).getStatus(1, 1) == KMatrixView.STATUS.AV));
                Pump(() => false, 1000);
                Call(w, "btn_mute_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => c.SendWaitResponse("#TLK?\r", "TLK").Contains("TLK 1")));
                Call(w, "btn_refresh_Click", null, EventArgs.Empty);
                Pump(() => false, 1500);
                Call(w, "btn_mute_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => c.SendWaitResponse("#TLK?\r", "TLK").Contains("TLK 0")));
            }
        }

        [Fact]
        public void GridClick_RoutesAudioAndVideo_TheDeviceKeepsIt()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (KRouterMainWindow w = Connected(dev))
            {
                Assert.True(Pump(() => Matrix(w).getStatus(1, 1) == KMatrixView.STATUS.AV));
                Call(w, "kMatrixView_selectedClick", null, 2, 1, KMatrixView.STATUS.NONE);
                Pump(() => false, 1000);
                // Refresh clears the grid and reads every route back from the device.
                Call(w, "btn_refresh_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => Matrix(w).getStatus(7, 7) == KMatrixView.STATUS.AV));
                Assert.Equal(KMatrixView.STATUS.AV, Matrix(w).getStatus(2, 1));
                Assert.Equal(KMatrixView.STATUS.NONE, Matrix(w).getStatus(1, 1));
                // The routed output becomes the selected one, so its input is the one highlighted.
                Assert.True(Pump(() => Field<InputsList>(w, "inputsList").inputs[2].VideoSelect));
                Assert.False(Field<InputsList>(w, "inputsList").inputs[0].VideoSelect);
            }
        }

        [Fact]
        public void PresetRecall_BringsBackTheStoredRoutes()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (KRouterMainWindow w = Connected(dev))
            {
                Assert.True(Pump(() => Matrix(w).getStatus(1, 1) == KMatrixView.STATUS.AV));
                Field<Connection>(w, "currentConnection").SendCommandWaitResponse("STORE_SETUP", new[] { "3" }, false, true);
                Call(w, "kMatrixView_selectedClick", null, 5, 1, KMatrixView.STATUS.NONE);
                Assert.True(Pump(() => Matrix(w).getStatus(5, 1) == KMatrixView.STATUS.AV));
                Call(w, "presetsHardware_selectedClick", null, 3);
                Assert.True(Pump(() => Matrix(w).getStatus(1, 1) == KMatrixView.STATUS.AV));
                Assert.Equal(KMatrixView.STATUS.NONE, Matrix(w).getStatus(5, 1));
            }
        }
    }
}
