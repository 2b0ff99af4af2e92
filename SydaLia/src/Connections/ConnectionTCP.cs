/*
 * Connects to a device over TCP, waiting at most 3 s for the connect, and supplies the byte-level
 * read and write that the Connection base uses once startListening has run. read polls for 200 ms,
 * so an idle link returns 0 instead of blocking.
 */
using System;
using System.Net.Sockets;
using SydaLia.Parameters;

namespace SydaLia.Connections
{
    public class ConnectionTCP : Connection
    {
        private TcpClient client;

        public override void Connect()
        {
            ConnectionParamsTCP p = cParams as ConnectionParamsTCP;
            if (p == null || p.ipAddress == null)
                throw new ArgumentException("No TCP address is set.");
            // Closing any previous client first lets Connect be called again without leaving the
            // old socket open.
            Disconnect();
            client = new TcpClient();
            IAsyncResult ar = client.BeginConnect(p.ipAddress, p.port, null, null);
            // A host that refuses sooner still signals the handle; that failure comes out of
            // EndConnect below.
            if (!ar.AsyncWaitHandle.WaitOne(3000))
            {
                client.Close();
                client = null;
                throw new TimeoutException("Connection time out");
            }
            try
            {
                client.EndConnect(ar);
            }
            catch
            {
                // The client is cleared before rethrowing, so isConnected stays false after a
                // failed connect.
                client.Close();
                client = null;
                throw;
            }
            startListening();
        }

        public override void Disconnect()
        {
            stopListening();
            if (client != null)
                client.Close();
            client = null;
        }

        public override bool isConnected()
        {
            // Connected reflects the last socket operation, so a link that dropped silently reads
            // true until a read or write fails.
            return client != null && client.Connected;
        }

        protected override int read(byte[] buffer)
        {
            Socket s = client.Client;
            if (!s.Poll(200000, SelectMode.SelectRead))
                return 0;
            int n = s.Receive(buffer);
            // After Poll reports readable, a Receive of 0 means the peer closed; -1 keeps that
            // apart from the idle 0.
            return n == 0 ? -1 : n;
        }

        protected override void write(byte[] data)
        {
            client.Client.Send(data);
        }
    }
}
