/*
 * Exercises the SydaLia connection stack against a device process started per test with model
 * MATRIX-8X8, over UDP, TCP, a pty-backed serial link and the Connector front end. Each test opens
 * a Connection through StandIn.Open, sends commands, checks replies or the events the protocol
 * raises, and disconnects before the using block disposes the device. ReadEdid is shared by the
 * EDID tests: it sends a GEDID request synchronously and parses the reply into raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SydaLia.Connections;
using SydaLia.GarroVik;
using SydaLia.Parameters;
using SydaLia.Protocols;
using Xunit;

namespace KRouter.Tests
{
    public class SydaLiaTests
    {
        /// <summary>
        /// Name the device is started with, so a MODEL_NAME reply can be compared against it.
        /// </summary>
        const string MODEL = "MATRIX-8X8";

        /// <summary>
        /// Blocks in the SynchSendWaitForXLine singleton until a reply arrives, then parses it; the
        /// same stage and id pair later reads back whatever was stored there.
        /// </summary>
        static byte[] ReadEdid(Connection c, int stage, int id)
        {
            GedidResponseKMsg r = new GedidResponseKMsg();
            r.ParseResponseMsg(SynchSendWaitForXLine.GetInstance().SendMsg(c, new GedidKMsgVer2 { StageParam = stage, StageIdParam = id }));
            return r.Edid;
        }

        /// <summary>
        /// Runs once over UDP and once over TCP; the flag also picks which device port is dialed.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PingsTheDevice_AndRouteRepliesArriveAsVideo(bool tcp)
        {
            using (StandIn dev = StandIn.Start(MODEL))
            {
                Connection c = StandIn.Open(tcp, tcp ? dev.TcpPort : dev.UdpPort);
                var routes = new List<string>();
                var got = new ManualResetEvent(false);
                ((Protocol3000)c.protocol).dataReceived += (data, type, kid) =>
                {
                    // The handler runs on the receive side, so routes is locked here and at the
                    // assertion; only VIDEO replies are collected.
                    if (type == "VIDEO") { lock (routes) routes.AddRange(data); got.Set(); }
                };
                Assert.True(c.ping());
                Assert.True(c.activeListening);
                // Both the set of 3>2 and the query of output 2 are expected to answer with route
                // 3>2, hence two equal entries below.
                c.SendCommand("VIDEO", new[] { "3>2" }, false);
                c.SendCommand("VIDEO", new[] { "2" }, true);
                // Gives the asynchronous replies time to arrive; WaitOne(0) then checks the event
                // without waiting.
                Thread.Sleep(500);
                Assert.True(got.WaitOne(0));
                lock (routes) Assert.Equal(new[] { "3>2", "3>2" }, routes);
                // A second Disconnect on a closed connection must not throw and must leave it
                // disconnected.
                c.Disconnect();
                c.Disconnect();
                Assert.False(c.isConnected());
                Assert.False(c.activeListening);
            }
        }

        [Fact]
        public void SendCommandWaitResponse_GivesTheReplyParameters_OrEmptyAndAnErrorOnTimeOut()
        {
            using (StandIn dev = StandIn.Start(MODEL))
            using (UdpClient silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                Connection c = StandIn.Open(false, dev.UdpPort);
                Assert.Equal(MODEL, c.SendCommandWaitResponse("MODEL_NAME", true));
                // DEF-RES with 100 is expected to answer with 11 comma-separated values.
                Assert.Equal(11, c.SendCommandWaitResponse("DEF-RES", new[] { "100" }, true, true).Split(',').Length);
                Assert.StartsWith("~01@NAME ", c.SendWaitResponse("#NAME?\r", "NAME"));
                c.Disconnect();

                // silent binds a UDP port that never answers, so the request can only time out.
                Connection s = StandIn.Open(false, ((IPEndPoint)silent.Client.LocalEndPoint).Port);
                int errors = 0;
                s.ConnectionError += () => errors++;
                // On timeout the call yields an empty string and raises ConnectionError exactly
                // once.
                Assert.Equal("", s.SendCommandWaitResponse("MODEL_NAME", true));
                Assert.Equal(1, errors);
                s.Disconnect();
            }
        }

        [Fact]
        public void Gedid_ReadsThe256EdidBytes()
        {
            using (StandIn dev = StandIn.Start(MODEL))
            {
                Connection c = StandIn.Open(true, dev.TcpPort);
                byte[] edid = ReadEdid(c, 0, 1);
                Assert.Equal(256, edid.Length);
                // The first eight bytes must be the standard EDID header 00 FF FF FF FF FF FF 00.
                Assert.Equal(new byte[] { 0, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0 }, edid.Take(8));
                c.Disconnect();
            }
        }

        [Fact]
        public void EdidLoad_SendsTheFileInPackets_AndTheDeviceStoresIt()
        {
            using (StandIn dev = StandIn.Start(MODEL))
            {
                Connection c = StandIn.Open(false, dev.UdpPort);
                byte[] edid = ReadEdid(c, 1, 1);
                // EDID_LOAD announces a 256-byte transfer; the device must answer READY before the
                // bytes are sent.
                Assert.Contains("READY", c.SendCommandWaitResponse("EDID_LOAD", new[] { "0", "0x02", "256" }, false, true));
                int progress = 0;
                // The progress callback receives a running byte count, so its last value must
                // equal the full 256.
                Assert.EndsWith(" OK", c.SendFileWaitResponse(edid, n => progress = n));
                Assert.Equal(256, progress);
                // Reading back a different slot than the source shows the device stored the
                // uploaded bytes.
                Assert.Equal(edid, ReadEdid(c, 0, 2));
                c.Disconnect();
            }
        }

        [Fact]
        public void SerialLink_OnAPty_PingsTheDevice()
        {
            // socat links the two ends of a raw pty pair to these paths: the device uses dev, the
            // connection opens app.
            string dev = "/tmp/sydalia-test-dev", app = "/tmp/sydalia-test-app";
            using (Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + dev + " pty,raw,echo=0,link=" + app) { UseShellExecute = false }))
            {
                try
                {
                    // Polls up to 50 times at 100 ms, about 5 seconds, for socat to create the
                    // link.
                    for (int t = 0; t < 50 && !File.Exists(app); t++) Thread.Sleep(100);
                    using (StandIn.Start(MODEL, "--serial", dev))
                    {
                        ConnectionSerial c = new ConnectionSerial();
                        c.swithToP3k(app);
                        c.protocol = new Protocol3000(false);
                        c.addConnectionParams(new ConnectionParamSerial { Port = app, hasReceiveThread = true, connection_type = CONNECTION_TYPE.USB });
                        c.Connect();
                        c._isConnected = true;
                        Assert.True(c.ping());
                        Assert.Equal(MODEL, c.SendCommandWaitResponse("MODEL_NAME", true));
                        c.Disconnect();
                    }
                }
                finally
                {
                    // Kills socat even when an assertion fails, so the ptys are not left behind.
                    socat.Kill();
                }
            }
        }

        [Fact]
        public void Connector_ReachesTheDevice_AndRaisesConnectedEvent()
        {
            using (StandIn dev = StandIn.Start(MODEL))
            {
                Connector connector = new Connector();
                var connected = new ManualResetEvent(false);
                connector.ConnectedEvent += (o, e) => connected.Set();
                // The first flag pairs with the UDP port here and the second with the TCP port in
                // the next test; PopulateData returns true when the settings are accepted.
                Assert.True(connector.PopulateData(true, false, false, false, ProtocolName.P3000, "127.0.0.1", dev.UdpPort, null, 0, null));
                connector.Connect();
                // Waits up to 5 seconds for ConnectedEvent.
                Assert.True(connected.WaitOne(5000));
                Assert.True(connector.ConnectionResult);
                // The handshake reply wakes the ping before the protocol raises MsgReceived with it.
                Assert.True(SpinWait.SpinUntil(() => connector.GetMessage != null, 2000));
                Assert.StartsWith("~01@ OK", connector.GetMessage);
                connector.CurrentConnection.Disconnect();
            }
        }

        [Fact]
        public void Connector_PLumensOverTcp_SendsTheSwitchCommandOverTcp()
        {
            using (StandIn dev = StandIn.Start(MODEL))
            {
                Connector connector = new Connector();
                Exception error = null;
                connector.ShowErrorMessage += (o, e) => error = e.GetException();
                // Failures reach the test through ShowErrorMessage rather than as exceptions, so
                // error stays null on success.
                Assert.True(connector.PopulateData(false, true, false, false, ProtocolName.PLumens, "127.0.0.1", dev.TcpPort, null, 0, null));
                connector.Connect();
                Assert.Null(error);
                // The device logs each TCP line it receives; polls up to 2 seconds for the switch
                // command it reports ignoring.
                Assert.True(SpinWait.SpinUntil(() => dev.Output.Contains("tcp#1 > (ignored) Y 0 750 0"), 2000));
                connector.CurrentConnection.Disconnect();
            }
        }
    }
}
