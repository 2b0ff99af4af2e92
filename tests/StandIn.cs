/*
 * Launches DeviceStandIn.exe under mono and collects its redirected stdout and stderr in one
 * locked buffer. The UDP and TCP ports it listens on are parsed from its own "listening" lines.
 * Open builds a Protocol 3000 link to either port, and Dispose kills the process. RepoRoot anchors
 * both the executable path and the program folder that tests switch into.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Threading;
using SydaLia.Connections;
using SydaLia.Parameters;
using SydaLia.Protocols;

namespace KRouter.Tests
{
    // Test helper: runs the device stand-in (stubs/DeviceStandIn.exe) under Mono on free ports of 127.0.0.1.
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Appended to from the process's output-reading threads and read through Output, so both
        /// sides lock on this same object.
        /// </summary>
        readonly StringBuilder output = new StringBuilder();
        Process process;

        public int UdpPort { get; private set; }
        public int TcpPort { get; private set; }
        public string Output { get { lock (output) return output.ToString(); } }

        // The folder holding KRouter.slnx, above the test assembly.
        public static string RepoRoot
        {
            get
            {
                // Walks up parent folders; GetDirectoryName returns null past the filesystem root,
                // which ends the loop with the exception below.
                string root = Path.GetDirectoryName(typeof(StandIn).Assembly.Location);
                while (root != null && !File.Exists(Path.Combine(root, "KRouter.slnx"))) root = Path.GetDirectoryName(root);
                if (root == null) throw new InvalidOperationException("KRouter.slnx not found above the test assembly");
                return root;
            }
        }

        // The program's output folder: devices.xml, GuiInfo.xml and Images/ are read from the working directory.
        public static void InProgramFolder()
        {
            // Changes the working directory for the whole test process, not just the calling test.
            Environment.CurrentDirectory = Path.Combine(RepoRoot, "KRouter", "bin", "Debug", "net48");
        }

        // A UDP or TCP link to 127.0.0.1:port with Protocol 3000, as the connection dialog builds it.
        public static Connection Open(bool tcp, int port)
        {
            Connection c;
            if (tcp)
            {
                c = new ConnectionTCP();
                c.addConnectionParams(new ConnectionParamsTCP { ipAddress = IPAddress.Loopback, port = port, connection_type = CONNECTION_TYPE.TCP });
            }
            else
            {
                c = new ConnectionUDP();
                c.addConnectionParams(new ConnectionParamsUDP { ipAddress = IPAddress.Loopback, port = port, connection_type = CONNECTION_TYPE.UDP });
            }
            c.protocol = new Protocol3000(false);
            // Set before Connect so the link starts with its receive thread.
            c.getConnectionParams().hasReceiveThread = true;
            c.Connect();
            return c;
        }

        public static StandIn Start(string model, params string[] extraArgs)
        {
            string exe = Path.Combine(RepoRoot, "stubs", "bin", "Debug", "net48", "DeviceStandIn.exe");
            // Each argument is quoted so a path with spaces stays one argument; the ports actually
            // used are read back from the output.
            string args = string.Join(" ", new[] { exe, "--model", model, "--udp", "0", "--tcp", "0" }.Concat(extraArgs).Select(a => "\"" + a + "\""));
            StandIn s = new StandIn();
            s.process = new Process { StartInfo = new ProcessStartInfo("mono", args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, CreateNoWindow = true } };
            // One handler serves both streams; a null Data marks the end of a stream and is
            // skipped.
            DataReceivedEventHandler add = (o, e) => { if (e.Data != null) lock (s.output) s.output.AppendLine(e.Data); };
            s.process.OutputDataReceived += add;
            s.process.ErrorDataReceived += add;
            s.process.Start();
            s.process.BeginOutputReadLine();
            s.process.BeginErrorReadLine();
            // Up to 300 × 50 ms, about 15 s. The whole accumulated output is searched each time,
            // and the loop stops early if the process has exited.
            for (int t = 0; t < 300 && (s.UdpPort == 0 || s.TcpPort == 0); t++)
            {
                Thread.Sleep(50);
                string text = s.Output;
                Match u = Regex.Match(text, @"listening UDP 127\.0\.0\.1:(\d+)"), c = Regex.Match(text, @"listening TCP 127\.0\.0\.1:(\d+)");
                if (u.Success) s.UdpPort = int.Parse(u.Groups[1].Value);
                if (c.Success) s.TcpPort = int.Parse(c.Groups[1].Value);
                if (s.process.HasExited) break;
            }
            // The output is taken before Dispose so the exception can carry what the process
            // printed.
            if (s.UdpPort == 0 || s.TcpPort == 0) { string text = s.Output; s.Dispose(); throw new InvalidOperationException("stand-in did not start: " + text); }
            return s;
        }

        public void Dispose()
        {
            // The process can still end between HasExited and Kill. Any exception is ignored so
            // that process.Dispose still runs.
            try { if (!process.HasExited) { process.Kill(); process.WaitForExit(3000); } } catch (Exception) { }
            process.Dispose();
        }
    }
}
