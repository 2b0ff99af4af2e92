using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KMain;
using KMain.KControls;
using KRouter.Controls;
using KRouter.Dialogs;
using SydaLia.Connections;
using SydaLiaDialogs;
using Xunit;

namespace KRouter.Tests
{
    // The main window against the stand-in, through its own handlers (private ones by reflection).
    public class KRouterTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static T Field<T>(Form w, string name) { return (T)w.GetType().GetField(name, Any).GetValue(w); }
        static void Call(Form w, string name, params object[] args) { w.GetType().GetMethod(name, Any).Invoke(w, args); }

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
            using (OnDialog<ConnectionDlg>(dlg =>
            {
                dlg.rbnEthernetUdp.PerformClick();
                dlg.tb_udpAddress.EditText = "127.0.0.1";
                dlg.tb_udpPort.EditText = dev.UdpPort.ToString();
                typeof(ConnectionDlg).GetMethod("btn_connect_Click", Any).Invoke(dlg, new object[] { dlg, EventArgs.Empty });
            }))
                w.connect();
        }

        // Runs the action once on the first visible dialog of type T, from the message loop of the modal
        // call that opens it; disposing the timer drops it if the dialog never came.
        static System.Windows.Forms.Timer OnDialog<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += delegate
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null) return;
                timer.Stop();
                act(dlg);
            };
            timer.Start();
            return timer;
        }

        static void Press(Form dlg, string caption) { dlg.Controls.OfType<Button>().First(b => b.Text == caption).PerformClick(); }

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

        // Clicking an output row highlights the input routed to it and reads that output's level and mute.
        [Fact]
        public void OutputClick_HighlightsItsInput_AndReadsItsLevelAndMute()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (KRouterMainWindow w = Connected(dev))
            {
                Assert.True(Pump(() => Matrix(w).getStatus(7, 7) == KMatrixView.STATUS.AV));
                Connection other = StandIn.Open(true, dev.TcpPort);
                other.SendWaitResponse("#AUD-LVL OUT,3,40\r", "AUD-LVL");
                other.SendWaitResponse("#MUTE 3,1\r", "MUTE");
                other.Disconnect();
                Call(w, "outputList_selectedClick", null, 2);
                InputsList inputs = Field<InputsList>(w, "inputsList");
                Assert.True(inputs.inputs[2].VideoSelect && !inputs.inputs[0].VideoSelect);
                Assert.True(Pump(() => Field<KSlider>(w, "kslider_volume").Level == 40 && "0".Equals(Field<KButton>(w, "btn_mute").Tag)));
            }
        }

        // The lock button asks the device to lock its front panel; the button shows the state the device replies.
        [Fact]
        public void LockButton_LocksTheFrontPanel_AndShowsTheDevicesState()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (KRouterMainWindow w = Connected(dev))
            {
                KButton lockButton = Field<KButton>(w, "btn_lockPanel");
                Assert.True(Pump(() => Matrix(w).getStatus(7, 7) == KMatrixView.STATUS.AV && "0".Equals(lockButton.Tag)));
                Call(w, "btn_lockPanel_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => "1".Equals(lockButton.Tag)));
                Assert.Contains("LOCK-FP 1", Field<Connection>(w, "currentConnection").SendWaitResponse("#LOCK-FP?\r", "LOCK-FP"));
            }
        }

        // SPDIF, patterns and genlock on the 8x8, the audio channel on the 4x4: the choice reaches the device,
        // and the reply is shown.
        [Fact]
        public void Choices_ReachTheDevice_AndTheReplyIsShown()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (KRouterMainWindow w = Connected(dev))
            {
                Connection c = Field<Connection>(w, "currentConnection");
                Assert.True(Pump(() => Matrix(w).getStatus(7, 7) == KMatrixView.STATUS.AV));
                Call(w, "btn_Spdif_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => Field<KButtonStatus>(w, "btn_spdif").Selected));
                Call(w, "patternsList_selectedClick", null, 2);
                Assert.True(Pump(() => Field<OutputList>(w, "outputList").patternActive[0]));
                Assert.Contains("PTN 1,3", c.SendWaitResponse("#PTN? 1\r", "PTN"));
                Call(w, "presetsGenlock_selectedClick", null, 3);
                Assert.True(Pump(() => c.SendWaitResponse("#GNLCK? 1\r", "GNLCK").Contains("GNLCK 3,1")));
            }
            using (StandIn dev = StandIn.Start("MATRIX-4X4-AC", "--inputs", "4", "--outputs", "4"))
            using (KRouterMainWindow w = Connected(dev))
            {
                InputsList inputs = Field<InputsList>(w, "inputsList");
                Assert.True(Pump(() => inputs.inputs[3].AudioChannel == 1));
                Call(w, "presetAudioChannel_selectedClick", null, 3);
                Assert.Contains("AUD 3>1", Field<Connection>(w, "currentConnection").SendWaitResponse("#AUD? 1\r", "AUD"));
                Assert.True(Pump(() => inputs.inputs[3].AudioChannel == 3));
                // After OFF no input is picked; the Ch box still opens with that input's channel marked.
                Call(w, "btn_inputOff_Click", null, EventArgs.Empty);
                Call(w, "inputsList_selectedAudioChannelClick", inputs.inputs[1], 1);
                Assert.Equal(new[] { 2 }, Field<PresetsControl>(w, "presetAudioChannel").getSelectedIndex());
            }
        }

        // Refresh reads the routes the device holds, also one made from elsewhere; Restart sends RESET after
        // its confirm and leaves the program disconnected.
        [Fact]
        public void Refresh_ReadsTheDevicesRoutes_Restart_ResetsAndDisconnects()
        {
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (KRouterMainWindow w = Connected(dev))
            {
                Assert.True(Pump(() => Matrix(w).getStatus(7, 7) == KMatrixView.STATUS.AV));
                Connection other = StandIn.Open(true, dev.TcpPort);
                other.SendWaitResponse("#AV 6>2\r", "AV");
                other.Disconnect();
                Call(w, "btn_refresh_Click", null, EventArgs.Empty);
                Assert.True(Pump(() => Matrix(w).getStatus(5, 1) == KMatrixView.STATUS.AV && Matrix(w).getStatus(1, 1) == KMatrixView.STATUS.NONE));
                using (OnDialog<ConfirmDialog>(d => Press(d, "Yes")))
                using (OnDialog<MessageDialog>(d => Press(d, "OK")))
                    Call(w, "resetDeviceToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("NOT CONNECTED", Field<Label>(w, "lb_modelName").Text);
                Assert.True(Pump(() => dev.Output.Contains("> #RESET")), dev.Output);
            }
        }

        // A colour chosen in Settings > System Colors and a view mode are in the saved settings after File >
        // Exit and its confirm.
        [Fact]
        public void ColorsAndViewMode_AreSavedThroughTheExitConfirm()
        {
            StandIn.InProgramFolder();
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(KRouterMainWindow).Assembly.GetType("KRouter.Properties.Settings").GetProperty("Default").GetValue(null);
            object audioColor = settings["AudioColor"], viewMode = settings["ViewMode"];
            try
            {
                KRouterMainWindow w = new KRouterMainWindow();
                w.Show();
                // CLOSE and its confirm discard the edits, and the dialog tells the caller so.
                SettingColors discarded = null;
                using (OnDialog<SettingColors>(d =>
                {
                    discarded = d;
                    using (OnDialog<ConfirmDialog>(q => Press(q, "OK")))
                        Call(d, "btn_close_Click", d, EventArgs.Empty);
                }))
                    Call(w, "systemColorsToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.Cancel, discarded.DialogResult);
                using (OnDialog<SettingColors>(d =>
                {
                    Field<KPanel>(d, "pnl_audio").BackgroundColor = Color.Teal;
                    Call(d, "btn_apply_Click", d, EventArgs.Empty);
                }))
                    Call(w, "systemColorsToolStripMenuItem_Click", null, EventArgs.Empty);
                Call(w, "tsb_viewModeChangeClick", Field<KButton>(w, "btn_vm_matrix"), EventArgs.Empty);
                using (OnDialog<ConfirmDialog>(d => Press(d, "Yes")))
                    Call(w, "exitToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(w.IsDisposed);
                settings.Reload();
                Assert.Equal(Color.Teal.ToArgb(), ((Color)settings["AudioColor"]).ToArgb());
                Assert.Equal("MATRIX", settings["ViewMode"]);
            }
            finally
            {
                settings["AudioColor"] = audioColor;
                settings["ViewMode"] = viewMode;
                settings.Save();
            }
        }
    }
}
