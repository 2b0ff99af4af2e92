// STAND-IN: this program is a plain stand-in for the hardware matrix switcher, for running and testing
// K-Router Plus on a machine without the device. It is not part of the product. It speaks Protocol 3000 as
// listed in SydaLia/Protocol3000.xml, framed as below, on 127.0.0.1 only, and answers from the state it keeps.
//
// mono DeviceStandIn.exe --model NAME [--inputs N] [--outputs N] [--udp N] [--tcp N] [--serial PATH]
//                        [--secure] [--refuse-upload]
//   --udp/--tcp: ports (defaults 50000/5000; 0 = pick a free port, printed as "listening UDP 127.0.0.1:N").
//   --serial: a pty made by socat (opened as a plain file stream).  --secure: security on, LOGIN Admin,33333
//   (or User,33333) needed before other commands (SECUR? answers 1).  --refuse-upload: LOAD answers ERR 004.
// File packets (LDEDID, LOAD) after READY: [id:2 BE][len:2 BE = datalen+2][data][crc16 XModem:2 BE], ids 1,2,3...
// Each packet is acked "~NNNN OK" (NNNN = id in 4 hex digits); a bad CRC or id gets "~NNNN ERR" and ends the
// transfer with "~01@OP params ERR 003". After the last byte: "~01@OP params OK".
// Odd inputs have a signal; even outputs have no display attached, so reading their EDID answers ERR 005.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStandIn
{
    // One link to a client (a TCP socket, a UDP peer or the serial line); text lines, or file packets after READY.
    class Session
    {
        public string Tag; public Action<byte[]> Write; public bool LoggedIn;
        public List<byte> Buf = new List<byte>();
        public string FileOp; public int FileSize, NextId; public MemoryStream File; public Action<byte[]> FileDone; public DateTime LastPacket;
    }

    class Err : Exception { public string Code; public Err(string c) { Code = c; } }

    static class Program
    {
        static readonly Encoding L1 = Encoding.GetEncoding(28591);
        static readonly object Lock = new object();
        static string model, name = "STANDIN", version = "1.0.0", pendingVersion, mac = "02-00-00-00-00-01";
        static int I = 8, O = 8, P = 16, afv, lockFp, tlk, embaud, volume = 50, gsrc = 1, gmode, dhcp, baud = 115200;
        static bool secure, refuseUpload;
        static int[] vid, aud, vmute, amute, ptn, cs, signal, link = new int[10];
        static int[][] hdcp, presets;
        static byte[][] edidIn, edidOut; static byte[] edidDef, firmware;
        static Dictionary<string, int> levels = new Dictionary<string, int>(), mic = new Dictionary<string, int>(), ethPort = new Dictionary<string, int>();
        static Dictionary<string, string> vidRes = new Dictionary<string, string>(), net = new Dictionary<string, string> { { "NET-IP", "127.0.0.1" }, { "NET-MASK", "255.0.0.0" }, { "NET-GATE", "127.0.0.1" } };
        static string[] defRes = { "100,1920,1080,2200,1125,44,148,5,36,60,0", "101,1280,720,1650,750,40,220,5,20,60,0", "102,1920,1080,2640,1125,44,148,5,36,50,0", "103,1024,768,1344,806,136,160,6,29,60,0", "104,1920,1080,2200,1125,44,148,5,15,60,1" };
        static DateTime rebootUntil;
        static List<TcpClient> tcpClients = new List<TcpClient>();
        static Dictionary<string, Session> udpSessions = new Dictionary<string, Session>();

        static int Main(string[] args)
        {
            int udpPort = 50000, tcpPort = 5000; string serial = null;
            try
            {
                for (int k = 0; k < args.Length; k++)
                    switch (args[k])
                    {
                        case "--model": model = args[++k]; break;
                        case "--inputs": I = int.Parse(args[++k]); break;
                        case "--outputs": O = int.Parse(args[++k]); break;
                        case "--udp": udpPort = int.Parse(args[++k]); break;
                        case "--tcp": tcpPort = int.Parse(args[++k]); break;
                        case "--serial": serial = args[++k]; break;
                        case "--secure": secure = true; break;
                        case "--refuse-upload": refuseUpload = true; break;
                        default: throw new ArgumentException(args[k]);
                    }
                if (model == null || I < 1 || O < 1) throw new ArgumentException("--model");
            }
            catch (Exception)
            {
                Console.WriteLine("usage: mono DeviceStandIn.exe --model NAME [--inputs N] [--outputs N] [--udp N] [--tcp N] [--serial PATH] [--secure] [--refuse-upload]");
                return 1;
            }
            vid = new int[O + 1]; aud = new int[O + 1]; vmute = new int[O + 1]; amute = new int[O + 1]; ptn = new int[O + 1]; cs = new int[O + 1]; signal = new int[I + 1];
            hdcp = new[] { new int[O + 1], Enumerable.Repeat(1, I + 1).ToArray() };
            for (int o = 1; o <= O; o++) vid[o] = aud[o] = (o - 1) % I + 1;
            for (int i = 1; i <= I; i++) signal[i] = i % 2;          // odd inputs have a signal
            presets = Enumerable.Range(0, P + 1).Select(k => Snapshot()).ToArray();
            edidIn = Enumerable.Range(0, I + 1).Select(n => MakeEdid("SIM IN " + n, n)).ToArray();
            edidOut = Enumerable.Range(0, O + 1).Select(n => n % 2 == 1 ? MakeEdid("SIM OUT " + n, 0x100 + n) : null).ToArray();   // even outputs: no display, no EDID
            edidDef = MakeEdid("SIM DEFAULT", 0);

            Console.WriteLine("DeviceStandIn (stand-in for the matrix switcher): model {0}, {1} inputs x {2} outputs, security {3}{4}", model, I, O, secure ? "on" : "off", refuseUpload ? ", refuses uploads" : "");
            var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
            var tcp = new TcpListener(IPAddress.Loopback, tcpPort); tcp.Start();
            ethPort["UDP"] = ((IPEndPoint)udp.Client.LocalEndPoint).Port; ethPort["TCP"] = ((IPEndPoint)tcp.LocalEndpoint).Port;
            Console.WriteLine("listening UDP 127.0.0.1:" + ethPort["UDP"]);
            Console.WriteLine("listening TCP 127.0.0.1:" + ethPort["TCP"]);
            Run(() => UdpLoop(udp)); Run(() => TcpLoop(tcp));
            if (serial != null) { Console.WriteLine("listening serial " + serial); Run(() => SerialLoop(serial)); }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static void Run(ThreadStart f) { new Thread(f) { IsBackground = true }.Start(); }

        static void UdpLoop(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0); byte[] b;
                try { b = udp.Receive(ref ep); } catch (SocketException) { continue; }
                Session s; IPEndPoint peer = ep;
                lock (udpSessions)
                    if (!udpSessions.TryGetValue(ep.ToString(), out s))
                        udpSessions[ep.ToString()] = s = new Session { Tag = "udp " + ep, Write = d => udp.Send(d, d.Length, peer) };
                Feed(s, b, b.Length);
            }
        }

        static void TcpLoop(TcpListener tcp)
        {
            for (int id = 1; ; id++)
            {
                TcpClient c = tcp.AcceptTcpClient();
                if (DateTime.Now < rebootUntil) { c.Close(); continue; }
                lock (tcpClients) tcpClients.Add(c);
                NetworkStream ns = c.GetStream(); string tag = "tcp#" + id;
                Console.WriteLine(tag + " connected");
                Run(() =>
                {
                    var s = new Session { Tag = tag, Write = d => ns.Write(d, 0, d.Length) }; byte[] b = new byte[4096]; int n;
                    try { while ((n = ns.Read(b, 0, b.Length)) > 0) Feed(s, b, n); } catch (Exception) { }
                    lock (tcpClients) tcpClients.Remove(c);
                    c.Close(); Console.WriteLine(tag + " closed");
                });
            }
        }

        static void SerialLoop(string path)
        {
            while (true)
            {
                try
                {
                    using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1))
                    {
                        var s = new Session { Tag = "serial", Write = d => { fs.Write(d, 0, d.Length); fs.Flush(); } }; byte[] b = new byte[4096]; int n;
                        while ((n = fs.Read(b, 0, b.Length)) > 0) Feed(s, b, n);
                    }
                }
                catch (Exception e) { Console.WriteLine("serial: " + e.Message); }
                Thread.Sleep(1000);
            }
        }

        static void Log(Session s, string text) { Console.WriteLine(s.Tag + " " + text); }

        static void Send(Session s, byte[] b, string logText) { Log(s, "< " + logText); try { s.Write(b); } catch (Exception) { } }

        static void Reply(Session s, string text) { Send(s, L1.GetBytes(text + "\r\n"), text); }

        static void Feed(Session s, byte[] b, int n)
        {
            if (DateTime.Now < rebootUntil) return;               // "rebooting" after RESET
            s.Buf.AddRange(b.Take(n));
            if (s.File != null && (DateTime.Now - s.LastPacket).TotalSeconds > 10) { Log(s, "file transfer abandoned"); s.File = null; }
            while (true)
            {
                if (s.File != null)
                {
                    if (s.NextId == 1 && s.Buf.Count > 0 && s.Buf[0] == '\n') s.Buf.RemoveAt(0);   // the \n of a \r\n-ended request
                    if (s.Buf.Count < 4) return;
                    int id = s.Buf[0] << 8 | s.Buf[1], len = s.Buf[2] << 8 | s.Buf[3];
                    if (len >= 2 && s.Buf.Count < 4 + len) return;
                    byte[] data = len >= 2 ? s.Buf.GetRange(4, len - 2).ToArray() : new byte[0];
                    int crc = len >= 2 ? s.Buf[2 + len] << 8 | s.Buf[3 + len] : -1;
                    s.Buf.RemoveRange(0, Math.Max(4, 4 + len)); s.LastPacket = DateTime.Now;
                    Log(s, string.Format("> packet {0}, {1} data bytes, crc {2:X4}", id, data.Length, crc));
                    if (crc != Crc16(data) || id != s.NextId)
                    {
                        Reply(s, string.Format("~{0:X4} ERR", id)); Reply(s, "~01@" + s.FileOp + " ERR 003"); s.File = null; continue;
                    }
                    s.File.Write(data, 0, data.Length); s.NextId++;
                    Reply(s, string.Format("~{0:X4} OK", id));
                    if (s.File.Length >= s.FileSize)
                    {
                        byte[] all = s.File.ToArray().Take(s.FileSize).ToArray(); s.File = null;
                        lock (Lock) s.FileDone(all);
                        Reply(s, "~01@" + s.FileOp + " OK");
                    }
                    continue;
                }
                int e = s.Buf.FindIndex(x => x == '\r' || x == '\n');
                if (e < 0) return;
                string line = L1.GetString(s.Buf.GetRange(0, e).Where(x => x < 0x80).ToArray());   // drops a P2000 switch frame
                s.Buf.RemoveRange(0, e + 1);
                Handle(s, line);
            }
        }

        static void Handle(Session s, string line)
        {
            int h = line.IndexOf('#');
            if (h < 0) { if (line.Trim().Length > 0) Log(s, "> (ignored) " + line.Trim()); return; }
            line = line.Substring(h).Trim();
            Log(s, "> " + line);
            string body = line.Substring(1).TrimStart();
            int at = body.IndexOf('@');
            if (at > 0 && at <= 3 && body.Substring(0, at).All(char.IsDigit)) body = body.Substring(at + 1).TrimStart();   // optional NN@
            if (body.Trim().Length == 0) { Reply(s, "~01@ OK"); return; }
            int end = 0;
            while (end < body.Length && body[end] != ' ' && body[end] != '?') end++;
            string op = body.Substring(0, end).ToUpperInvariant();
            bool get = end < body.Length && body[end] == '?';
            string rest = body.Substring(get ? end + 1 : end).Trim();
            string[] p = rest.Length == 0 ? new string[0] : rest.Split(',').Select(x => x.Trim()).ToArray();
            string r;
            lock (Lock)
            {
                try
                {
                    if (secure && !s.LoggedIn && !new[] { "SECUR", "LOGIN", "MODEL", "PROT-VER" }.Contains(op)) throw new Err("004");
                    r = Do(s, op, get, p);
                }
                catch (Err x) { r = "ERR " + x.Code; }
                catch (Exception x) { r = "ERR 003"; if (!(x is FormatException || x is IndexOutOfRangeException)) Log(s, "! " + x.Message); }
            }
            if (r != null) Reply(s, "~01@" + op + (r.Length > 0 ? " " + r : ""));
            if (op == "RESET" && r == "OK") Reboot();
        }

        static Err E3 { get { return new Err("003"); } }
        static string Ok(IEnumerable<string> p) { return (string.Join(",", p) + " OK").Trim(); }
        static int Int(string v) { return int.Parse(v); }
        static int Range(string v, int min, int max) { int x = int.Parse(v); if (x < min || x > max) throw E3; return x; }
        static void ReadOnly(bool get) { if (!get) throw new Err("002"); }
        static int OnOff(string v) { v = v.ToUpperInvariant(); if (v == "ON") return 1; if (v == "OFF") return 0; return Range(v, 0, 1); }
        static int Disp(int o) { return vid[o] > 0 && signal[vid[o]] == 1 && vmute[o] == 0 ? 1 : 0; }
        static int Sig(int d, int n) { return d == 1 ? signal[n] : Disp(n); }
        static int Enc(int d, int n) { return Sig(d, n) == 1 && hdcp[d][n] > 0 && (d == 1 || Enc(1, vid[n]) == 1) ? 1 : 0; }
        static byte[] Edid(int st, string n) { return st == 2 ? edidDef : st == 0 ? edidIn[Range(n, 1, I)] : edidOut[Range(n, 1, O)]; }

        // The answer after "~01@OP " (a get: the state; a set: the parameters + " OK"), or null when already sent.
        static string Do(Session s, string op, bool get, string[] p)
        {
            int o, d, n;
            switch (op)
            {
                case "MODEL": ReadOnly(get); return model;
                case "PROT-VER": ReadOnly(get); return "3000:1.0";
                case "VERSION": ReadOnly(get); return version;
                case "SN": ReadOnly(get); return "00000000000001";
                case "NAME":
                    if (get) return name;
                    if (p.Length != 1 || p[0].Length == 0 || p[0].Length > 14 || p[0].Contains(' ')) throw E3;
                    name = p[0]; return Ok(p);
                case "SECUR": ReadOnly(get); return secure ? "1" : "0";
                case "LOGIN":
                    if (p.Length != 2 || !new[] { "ADMIN", "USER" }.Contains(p[0].ToUpperInvariant()) || p[1] != "33333") throw new Err("004");
                    s.LoggedIn = true; return Ok(p);
                case "VID": case "AUD": case "AV": return Route(op, get, p);
                case "AFV": if (get) return afv.ToString(); afv = Range(p[0], 0, 1); return Ok(p);
                case "VMUTE": case "MUTE":
                    int[] m = op == "VMUTE" ? vmute : amute; o = Range(p[0], 1, O);
                    if (get) return o + "," + m[o];
                    m[o] = Range(p[1], 0, 1); return Ok(p);
                case "VOLUME":
                    if (get) return p.Length == 0 ? volume.ToString() : Int(p[0]) + "," + (mic.ContainsKey(p[0]) ? mic[p[0]] : 0);
                    if (p.Length == 1) volume = Int(p[0]); else mic[Int(p[0]).ToString()] = Int(p[1]);
                    return Ok(p);
                case "AUD-LVL":
                    if (!new[] { "OUT", "IN", "0", "1", "2" }.Contains(p[0].ToUpperInvariant())) throw E3;
                    string key = p[0].ToUpperInvariant() + "," + Range(p[1], 1, Math.Max(I, O));
                    if (get) return p[0] + "," + p[1] + "," + (levels.ContainsKey(key) ? levels[key] : 0);
                    levels[key] = Int(p[2]); return Ok(p);
                case "TLK": if (get) return tlk.ToString(); tlk = OnOff(p[0]); return Ok(new[] { tlk.ToString() });
                case "EMBAUD": if (get) return embaud.ToString(); embaud = OnOff(p[0]); return Ok(new[] { embaud.ToString() });
                case "LOCK-FP": if (get) return lockFp.ToString(); lockFp = OnOff(p[0]); return Ok(new[] { lockFp.ToString() });
                case "SIGNAL": ReadOnly(get); n = Range(p[0], 1, I); return n + "," + signal[n];
                case "DISPLAY": ReadOnly(get); o = Range(p[0], 1, O); return o + "," + Disp(o);
                case "HDCP-MOD": case "HDCP-STAT": case "SIG-TYPE":
                    d = Range(p[0], 0, 1); n = Range(p[1], 1, d == 0 ? O : I);
                    if (op == "HDCP-MOD" && !get) { hdcp[d][n] = Range(p[2], 0, 3); return Ok(p); }
                    ReadOnly(get);
                    return d + "," + n + "," + (op == "HDCP-MOD" ? Sig(d, n) + "," + Enc(d, n) : op == "HDCP-STAT" ? Enc(d, n).ToString() : Sig(d, n) == 1 ? "2" : "0");
                case "CS-CONVERT": o = Range(p[0], 1, O); if (get) return o + "," + cs[o]; cs[o] = Range(p[1], 0, 3); return Ok(p);
                case "PTN": o = Range(p[0], 1, O); if (get) return o + "," + ptn[o]; ptn[o] = Range(p[1], 0, 6); return Ok(p);
                case "GNLCK":
                    if (get) return gsrc + ",1," + gmode;
                    if (p[0] == "*") gmode = Range(p[2], 0, 7); else gsrc = p[0] == "9" ? 9 : Range(p[0], 1, I);
                    return Ok(p);
                case "PRST-STO": case "PRST-RCL":
                    n = Range(p[0], 1, P);
                    if (op == "PRST-STO") presets[n] = Snapshot();
                    else for (int k = 0; k < 4; k++) Array.Copy(presets[n], k * (O + 1), new[] { vid, aud, vmute, amute }[k], 0, O + 1);
                    return Ok(p);
                case "VID-RES":
                    d = Range(p[0], 0, 1); n = Range(p[1], 1, d == 0 ? I : O); key = d + "," + n;
                    if (get) return key + "," + (vidRes.ContainsKey(key) ? vidRes[key] : "0,0");
                    int r = Int(p[3]);
                    if (r < 0 || r > 28 && (r < 100 || r > 104)) throw E3;
                    vidRes[key] = Range(p[2], 0, 1) + "," + r; return Ok(p);
                case "DEF-RES":
                    n = Range(p[0], 100, 104);
                    if (get) return defRes[n - 100];
                    if (p.Length != 11 || p.Skip(1).Any(x => Int(x) < 0)) throw E3;
                    defRes[n - 100] = string.Join(",", p); return Ok(p);
                case "ROUTE":
                    if (p[0] != "3") throw E3;
                    int a1 = Range(p[1], 1, 9);
                    if (get) return "3," + a1 + "," + link[a1];
                    int b1 = Range(p[2], 0, 9);
                    if (b1 == a1) throw E3;
                    Unlink(a1); if (b1 > 0) { Unlink(b1); link[a1] = b1; link[b1] = a1; }
                    return Ok(p);
                case "ETH-PORT":
                    string t = p[0].ToUpperInvariant();
                    if (t != "UDP" && t != "TCP") throw E3;
                    if (get) return t + "," + ethPort[t];
                    ethPort[t] = Range(p[1], 1, 65535); return Ok(p);
                case "NET-MAC": ReadOnly(get); return mac;
                case "NET-IP": case "NET-MASK": case "NET-GATE":
                    if (get) return net[op];
                    int[] ip = p[0].Split('.').Select(x => Range(x, 0, 255)).ToArray();
                    if (ip.Length != 4 || ip.All(x => x == 0)) throw E3;
                    net[op] = string.Join(".", ip); return Ok(new[] { net[op] });
                case "NET-DHCP": if (get) return dhcp.ToString(); dhcp = Range(p[0], 0, 2); return Ok(p);
                case "BAUD":
                    if (get) return baud.ToString();
                    if (!new[] { 9600, 19200, 38400, 57600, 115200 }.Contains(Int(p[0]))) throw E3;
                    baud = Int(p[0]); return Ok(p);
                case "GEDID": case "GEDID-EXT":
                    byte[] e = op == "GEDID" && p.Length >= 2 ? Edid(Range(p[0], 0, 2), p[1]) : Int(p[0]) == 0 ? edidDef : Edid(op == "GEDID" ? 0 : 1, p[0]);
                    if (e == null) throw new Err("005");
                    string ps = string.Join(",", p);
                    var ms = new MemoryStream();
                    byte[] head = L1.GetBytes("~01@" + op + " " + ps + ",256\r\n"), tail = L1.GetBytes("\r\n~01@" + op + " " + ps + " OK\r\n");
                    ms.Write(head, 0, head.Length); ms.Write(e, 0, 256); ms.Write(tail, 0, tail.Length);
                    Send(s, ms.ToArray(), "~01@" + op + " " + ps + ",256 + 256 EDID bytes + ~01@" + op + " " + ps + " OK");
                    return null;
                case "CPEDID":
                    byte[] src = p.Length >= 4 ? Edid(Range(p[0], 0, 2), p[1]) : edidOut[Range(p[0], 1, O)];
                    foreach (int i in p.Length >= 4 ? Mask(p[3]) : new List<int> { Range(p[1], 1, I) }) edidIn[i] = (byte[])src.Clone();
                    return Ok(p);
                case "LDEDID":
                    bool byMask = p.Length == 4 || p.Length == 3 && p[1].StartsWith("0x", StringComparison.OrdinalIgnoreCase);
                    List<int> dst = byMask ? Mask(p[1]) : new List<int> { Range(p[0], 1, I) };
                    if (Int(p[byMask ? 2 : 1]) != 256) throw E3;
                    return StartFile(s, op, p, 256, data => { foreach (int i in dst) edidIn[i] = data; });
                case "LOAD":
                    if (refuseUpload) throw new Err("004");
                    string file = p[0]; int size = Int(p[1]);
                    if (size <= 0 || p.Length != 2) throw E3;
                    return StartFile(s, op, p, size, data => { firmware = data; Console.WriteLine("received file {0} ({1} bytes), CRC good", file, data.Length); });
                case "UPGRADE":
                    if (firmware == null) throw E3;
                    int[] v = version.Split('.').Select(int.Parse).ToArray(); v[v.Length - 1]++;
                    pendingVersion = string.Join(".", v); Console.WriteLine("firmware " + pendingVersion + " applies at the next RESET");
                    return "OK";
                case "RESET": return "OK";
                default: throw new Err("002");
            }
        }

        static string Route(string op, bool get, string[] p)
        {
            int[] all = Enumerable.Range(1, O).ToArray();
            if (get) return string.Join(",", (p.Length == 0 ? new[] { "*" } : p).SelectMany(x => x == "*" ? all : new[] { Range(x, 1, O) }).Select(o => (op == "AUD" ? aud : vid)[o] + ">" + o));
            var set = p.Select(x => x.Split('>')).Select(x => new { i = Range(x[0].Trim(), 0, I), o = x[1].Trim() == "*" ? all : new[] { Range(x[1].Trim(), 1, O) }, n = x.Length }).ToList();
            if (p.Length == 0 || set.Any(x => x.n != 2)) throw E3;
            foreach (var x in set)
                foreach (int o in x.o)
                {
                    if (op != "AUD" || afv == 0) vid[o] = x.i;
                    if (op != "VID" || afv == 0) aud[o] = x.i;
                }
            return Ok(p.Select(x => x.Replace(" ", "")));
        }

        static string StartFile(Session s, string op, string[] p, int size, Action<byte[]> done)
        {
            s.FileOp = op + " " + string.Join(",", p); s.FileSize = size; s.NextId = 1; s.File = new MemoryStream(); s.FileDone = done; s.LastPacket = DateTime.Now;
            return string.Join(",", p) + " READY";
        }

        static void Reboot()
        {
            Console.WriteLine("rebooting (3 s)");
            lock (Lock) { rebootUntil = DateTime.Now.AddSeconds(3); if (pendingVersion != null) { version = pendingVersion; pendingVersion = null; firmware = null; } }
            lock (udpSessions) udpSessions.Clear();
            lock (tcpClients) foreach (TcpClient c in tcpClients.ToList()) c.Close();
        }

        static void Unlink(int a) { if (link[a] > 0) { link[link[a]] = 0; link[a] = 0; } }

        static int[] Snapshot() { return vid.Concat(aud).Concat(vmute).Concat(amute).ToArray(); }

        // inputs in a bitmask "0x05" (hex) or "5" (decimal), bit 0 = input 1
        static List<int> Mask(string v)
        {
            ulong m = v.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt64(v.Substring(2), 16) : ulong.Parse(v);
            List<int> l = Enumerable.Range(1, 64).Where(i => (m >> (i - 1) & 1) != 0).ToList();
            if (l.Count == 0 || l.Max() > I) throw E3;
            return l;
        }

        static int Crc16(byte[] d)   // CRC-16/XModem: poly 0x1021, init 0
        {
            int c = 0;
            foreach (byte b in d) { c ^= b << 8; for (int k = 0; k < 8; k++) c = ((c & 0x8000) != 0 ? c << 1 ^ 0x1021 : c << 1) & 0xFFFF; }
            return c;
        }

        // A valid 256-byte EDID (base block: 1920x1080p60, monitor name = label in the third descriptor; empty CEA extension), checksums set.
        static byte[] MakeEdid(string label, int code)
        {
            var e = new byte[256];
            new byte[] { 0, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0, 0x4D, 0x2D, (byte)code, (byte)(code >> 8), 1, 0, 0, 0, 1, 30, 1, 3, 0x80, 52, 29, 120, 0x0A,
                0xEE, 0x91, 0xA3, 0x54, 0x4C, 0x99, 0x26, 0x0F, 0x50, 0x54, 0x21, 0x08, 0 }.CopyTo(e, 0);
            for (int k = 38; k < 54; k++) e[k] = 1;
            new byte[] { 0x02, 0x3A, 0x80, 0x18, 0x71, 0x38, 0x2D, 0x40, 0x58, 0x2C, 0x45, 0x00, 0x09, 0x25, 0x21, 0x00, 0x00, 0x1E }.CopyTo(e, 54);
            new byte[] { 0, 0, 0, 0xFD, 0, 0x38, 0x4B, 0x1E, 0x51, 0x11, 0, 0x0A, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 }.CopyTo(e, 72);
            e[93] = 0xFC; Encoding.ASCII.GetBytes((label + "\n").PadRight(13)).CopyTo(e, 95);
            e[111] = 0x10; e[126] = 1;
            e[128] = 2; e[129] = 3; e[130] = 4;
            for (int blk = 0; blk < 256; blk += 128) e[blk + 127] = (byte)(256 - e.Skip(blk).Take(127).Sum(x => x) % 256);
            return e;
        }
    }
}
