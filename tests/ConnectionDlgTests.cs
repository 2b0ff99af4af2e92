using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using SydaLia.Protocols;
using SydaLiaDialogs;
using Xunit;

namespace KRouter.Tests
{
    public class ConnectionDlgTests
    {
        // Presses Connect with UDP (or TCP) to 127.0.0.1:port. Every window the dialog opens modally meanwhile
        // (message boxes, the login) is closed by a timer; the texts it showed are collected. A TCP connect
        // saves TCP and its port for the next dialog; UDP and the earlier TCP port are saved back after it.
        private static DialogResult ConnectEthernet(ConnectionDlg dlg, int port, List<string> shown, bool tcp = false)
        {
            // The port is read before anything is clicked, so the finally block can restore it
            // after a TCP run.
            string tcpPort = dlg.ForcedTcpPort;
            (tcp ? dlg.rbnEthernetTcp : dlg.rbnEthernetUdp).PerformClick();
            dlg.tb_udpAddress.EditText = "127.0.0.1";
            dlg.tb_udpPort.EditText = port.ToString();
            Timer closer = new Timer();
            // A WinForms timer ticks only while a message loop runs on this thread, which the
            // modal windows opened by the handler provide.
            closer.Interval = 300;
            closer.Tick += delegate
            {
                // ToArray takes a snapshot because Close changes Application.OpenForms during the
                // loop. The dialog itself is excluded so the timer never closes it.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != dlg && f.Visible).ToArray())
                {
                    // An entry reads as "TypeName: label texts". This is why the tests match the
                    // type name with StartsWith and the message with Contains.
                    shown.Add(f.GetType().Name + ": " + string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text)));
                    f.Close();
                }
            };
            closer.Start();
            try
            {
                // The click handler is private, so it is reached by reflection. Invoke returns
                // only after the handler and every modal window it opened have finished.
                typeof(ConnectionDlg).GetMethod("btn_connect_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dlg, new object[] { dlg, EventArgs.Empty });
            }
            finally
            {
                // The timer is stopped before the settings are restored, so it cannot close
                // anything the restore might open.
                closer.Stop();
                if (tcp)
                {
                    dlg.ForcedTcpPort = tcpPort;
                    dlg.rbnEthernetUdp.PerformClick();
                    typeof(ConnectionDlg).GetMethod("saveProperties", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, null);
                }
            }
            // This is read after the finally block, so a TCP run has already saved UDP again.
            return dlg.DialogResult;
        }

        [Fact]
        public void Udp_ConnectsToTheDevice_AndThePortIsShownNextTime()
        {
            List<string> shown = new List<string>();
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (ConnectionDlg dlg = new ConnectionDlg())
            {
                Assert.Equal(DialogResult.OK, ConnectEthernet(dlg, dev.UdpPort, shown));
                Assert.True(dlg.connect.isConnected());
                Assert.Empty(shown);
                dlg.connect.Disconnect();
                using (ConnectionDlg next = new ConnectionDlg())
                {
                    Assert.Equal(dev.UdpPort.ToString(), next.tb_udpPort.EditText);
                    // The TCP port, saved while still at its default, keeps it.
                    next.rbnEthernetTcp.PerformClick();
                    Assert.Equal("5000", next.tb_udpPort.EditText);
                }
            }
        }

        [Fact]
        public void SilentPort_EndsInConnectionTimeOut()
        {
            List<string> shown = new List<string>();
            using (UdpClient silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (ConnectionDlg dlg = new ConnectionDlg())
            {
                // Binding to port 0 lets the system pick a free port, read back here. Nothing ever
                // reads this socket, so the dialog's ping gets no reply.
                int port = ((IPEndPoint)silent.Client.LocalEndPoint).Port;
                Assert.NotEqual(DialogResult.OK, ConnectEthernet(dlg, port, shown));
                Assert.False(dlg.connect.isConnected());
                Assert.Contains(shown, s => s.Contains("Connection time out"));
            }
        }

        [Fact]
        public void SecuredDevice_LoginCancelled_SaysSecurityIsOnAndDisconnects()
        {
            List<string> shown = new List<string>();
            using (StandIn dev = StandIn.Start("MATRIX-8X8", "--secure"))
            using (ConnectionDlg dlg = new ConnectionDlg())
            {
                Assert.Equal(DialogResult.Cancel, ConnectEthernet(dlg, dev.UdpPort, shown));
                Assert.False(dlg.connect.isConnected());
                // The timer closes the login first, which counts as cancelling it, so the security
                // message is the second window shown.
                Assert.StartsWith("LogInDialog", shown[0]);
                Assert.Contains("Security is activated on this device.", shown[1]);
            }
        }

        [Fact]
        public void Rfc_OverTcp_ConnectsWithoutAPing()
        {
            List<string> shown = new List<string>();
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (ConnectionDlg dlg = new ConnectionDlg())
            {
                dlg.ProtocolName = ProtocolName.RFC;
                Assert.Equal(DialogResult.OK, ConnectEthernet(dlg, dev.TcpPort, shown, true));
                Assert.True(dlg.connect.isConnected());
                Assert.Empty(shown);
                dlg.connect.Disconnect();
            }
        }

        [Fact]
        public void PLumens_OverTcp_SendsItsSwitchCommandOverTcp()
        {
            List<string> shown = new List<string>();
            using (StandIn dev = StandIn.Start("MATRIX-8X8"))
            using (ConnectionDlg dlg = new ConnectionDlg())
            {
                dlg.ProtocolName = ProtocolName.PLumens;
                ConnectEthernet(dlg, dev.TcpPort, shown, true);
                Assert.True(System.Threading.SpinWait.SpinUntil(() => dev.Output.Contains("tcp#1 > (ignored) Y 0 750 0"), 2000));
            }
        }

        // Mono's WinForms context posts to the thread that first made one, and xunit may run a test on another.
        class DialogThread : System.Threading.SynchronizationContext
        {
            readonly Control owner;
            public DialogThread(Control owner) { this.owner = owner; }
            /// <summary>
            /// Posted callbacks go through BeginInvoke on the owner control, so they run on the
            /// thread that created the dialog's handle.
            /// </summary>
            public override void Post(System.Threading.SendOrPostCallback d, object state) { owner.BeginInvoke(d, state); }
        }

        [Fact]
        public void Enter_WhileTheAsyncPingWaits_LeavesThatPingToConnect()
        {
            List<string> shown = new List<string>();
            using (UdpClient device = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (ConnectionDlg dlg = new ConnectionDlg())
            {
                // The ping runs asynchronously and errors are kept quiet, so no message box blocks
                // the manual pumping below.
                dlg.IsPingResultAsync = true;
                dlg.ShowErrors = false;
                // Shown, as the caller shows it: the worker's BeginInvoke and its waiting panel need that.
                dlg.Show();
                // This bounds the blocking Receive, so the test fails after 5 s instead of hanging
                // if no ping arrives.
                device.Client.ReceiveTimeout = 5000;
                // The worker's completion is posted to the dialog's thread, which this test pumps.
                System.Threading.SynchronizationContext saved = System.Threading.SynchronizationContext.Current;
                System.Threading.SynchronizationContext.SetSynchronizationContext(new DialogThread(dlg));
                ConnectEthernet(dlg, ((IPEndPoint)device.Client.LocalEndPoint).Port, shown);
                // The earlier context is restored at once, so later code on this thread does not
                // post to the dialog.
                System.Threading.SynchronizationContext.SetSynchronizationContext(saved);
                // The worker disables Connect before its ping; the reply is sent right after Enter, within the ping's wait.
                Control connectButton = (Control)typeof(ConnectionDlg).GetField("btn_connect", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dlg);
                Assert.True(System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return !connectButton.Enabled; }, 5000));
                IPEndPoint from = null;
                // Receive blocks until the ping arrives and fills in the sender's endpoint, which
                // the reply is sent back to.
                device.Receive(ref from);
                typeof(ConnectionDlg).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(dlg, new object[] { new Message(), Keys.Enter });
                // 9 is the byte length of "~01@ OK\r\n".
                device.Send(Encoding.ASCII.GetBytes("~01@ OK\r\n"), 9, from);
                // DoEvents inside the wait runs the completion posted through BeginInvoke. Without
                // it, DialogResult would stay None.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => { Application.DoEvents(); return dlg.DialogResult != DialogResult.None; }, 5000));
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                Assert.True(dlg.connect.isConnected());
                dlg.connect.Disconnect();
            }
        }
    }
}
