using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using SydaLia.Parameters;

namespace SydaLia.Connections
{
    /// <summary>
    /// RS-232 and USB (virtual COM port) links. Callers set _isConnected by hand after Connect;
    /// sending is refused while it is false.
    /// </summary>
    public class ConnectionSerial : Connection
    {
        public bool _isConnected;
        private SerialPort port;
        private FileLink file;

        /// <summary>
        /// Mono's SerialPort cannot open a pseudo terminal (it sets DTR, which a pty refuses), so such
        /// a path is read and written as a file. The read side stays open for the whole run, so that a
        /// read still pending after Disconnect is taken over by the next Connect.
        /// </summary>
        private class FileLink
        {
            public FileStream rd, wr;
            public byte[] buf = new byte[4096];
            public IAsyncResult pending;
        }
        private static readonly Dictionary<string, FileLink> files = new Dictionary<string, FileLink>();

        /// <summary>The byte that ends a received message (LF by default, '>' for PLumens native).</summary>
        public byte DataEndByte
        {
            get { return endByte; }
            set { endByte = value; }
        }

        public ConnectionParamSerial serialParams
        {
            get { return cParams as ConnectionParamSerial; }
        }

        /// <summary>
        /// Sends the Protocol 2000 "switch to Protocol 3000" frame on the given port, for a device
        /// still talking P2000. Never throws.
        /// </summary>
        public void swithToP3k(string port)
        {
            try
            {
                using (SerialPort p = new SerialPort(port, 9600))
                {
                    p.Open();
                    p.Write(new byte[] { 0x38, 0x80, 0x83, 0x81 }, 0, 4);
                }
            }
            catch
            {
            }
        }

        public override void Connect()
        {
            if (serialParams == null || string.IsNullOrEmpty(serialParams.Port))
                throw new ArgumentException("No serial port is set.");
            Disconnect();
            port = new SerialPort(serialParams.Port, serialParams.baud > 0 ? serialParams.baud : 115200);
            port.ReadTimeout = 200;
            port.WriteTimeout = 2000;
            try
            {
                port.Open();
            }
            catch (IOException) when (File.Exists(serialParams.Port))
            {
                port = null;
                lock (files)
                {
                    if (!files.TryGetValue(serialParams.Port, out file))
                        files[serialParams.Port] = file = new FileLink { rd = new FileStream(serialParams.Port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1) };
                    file.wr = new FileStream(serialParams.Port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
                }
            }
            startListening();
        }

        public override void Disconnect()
        {
            stopListening();
            _isConnected = false;
            try
            {
                if (port != null)
                    port.Close();
                if (file != null)
                    file.wr.Close();
            }
            catch
            {
            }
            port = null;
            file = null;
        }

        public override bool isConnected()
        {
            return _isConnected && (port != null || file != null);
        }

        protected override int read(byte[] buffer)
        {
            FileLink f = file;
            if (f != null)
            {
                if (f.pending == null)
                    f.pending = f.rd.BeginRead(f.buf, 0, f.buf.Length, null, null);
                if (!f.pending.AsyncWaitHandle.WaitOne(200))
                    return 0;
                int n = f.rd.EndRead(f.pending);
                f.pending = null;
                Buffer.BlockCopy(f.buf, 0, buffer, 0, n);
                return n > 0 ? n : -1;
            }
            try
            {
                return port.Read(buffer, 0, buffer.Length);
            }
            catch (TimeoutException)
            {
                return 0;
            }
        }

        protected override void write(byte[] data)
        {
            if (file != null)
            {
                file.wr.Write(data, 0, data.Length);
                file.wr.Flush();
            }
            else
                port.Write(data, 0, data.Length);
        }
    }
}
