using System.Net;

namespace SydaLia.Parameters
{
    /// <summary>
    /// Handed to Connection.addConnectionParams by reference; Connect reads it when it runs.
    /// </summary>
    public abstract class ConnectionParams
    {
        public bool hasReceiveThread;
        public CONNECTION_TYPE connection_type;
    }

    public class ConnectionParamSerial : ConnectionParams
    {
        public string Port;
        /// <summary>
        /// 0 when unset (USB); the connection then opens at 115200.
        /// </summary>
        public int baud;
    }

    public class ConnectionParamsUDP : ConnectionParams
    {
        public IPAddress ipAddress;
        public int port = 50000;
    }

    public class ConnectionParamsTCP : ConnectionParams
    {
        public IPAddress ipAddress;
        public int port = 5000;
    }
}
