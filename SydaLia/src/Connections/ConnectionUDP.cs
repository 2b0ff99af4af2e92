/*
 * Exchanges datagrams with one remote endpoint: Connect binds a UdpClient on LocalPort and
 * remembers the device address, write sends each buffer as one datagram there, and read polls 200
 * ms for any incoming datagram. There is no handshake, so isConnected only says whether the socket
 * exists.
 */
using System;
using System.Net;
using System.Net.Sockets;
using SydaLia.Parameters;

namespace SydaLia.Connections
{
    public class ConnectionUDP : Connection
    {
        /// <summary>Local port to bind and listen on; 0 takes any free port.</summary>
        public int LocalPort;
        private UdpClient client;
        private IPEndPoint remote;

        public ConnectionParamsUDP udpParams
        {
            get { return cParams as ConnectionParamsUDP; }
        }

        public override void Connect()
        {
            if (udpParams == null || udpParams.ipAddress == null)
                throw new ArgumentException("No UDP address is set.");
            Disconnect();
            remote = new IPEndPoint(udpParams.ipAddress, udpParams.port);
            // Datagrams from any sender to this port are accepted; read does not check that they
            // come from remote.
            client = new UdpClient(LocalPort);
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
            return client != null;
        }

        protected override int read(byte[] buffer)
        {
            Socket s = client.Client;
            // Returns 0 when idle and never -1; a zero-length datagram also reads as 0.
            return s.Poll(200000, SelectMode.SelectRead) ? s.Receive(buffer) : 0;
        }

        protected override void write(byte[] data)
        {
            // The UdpClient is not connected, so the destination is given on every send.
            client.Send(data, data.Length, remote);
        }
    }
}
