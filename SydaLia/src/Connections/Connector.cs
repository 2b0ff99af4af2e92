/*
 * Manages one device connection over serial, USB, UDP or TCP, checks it with a handshake ping on a
 * background worker, and reports the outcome through events. The constructor fills the USB list
 * from SerialDevice's manufacturer-filtered COM ports and the serial list from the system port
 * names. PopulateData copies the user's choices into the properties, and Connect reads them.
 * Connect builds a transport through one of the Create methods, which also assign
 * CurrentConnection, then attaches a protocol and parameters, and either finishes at once (RFC) or
 * starts GetPingResultAsync. The flags _showErrors and IsWaiting are shared by the worker
 * callbacks and TimeOut to decide whether a failure is reported or a result dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SydaLia.Devices;
using SydaLia.Protocols;
using SydaLia.Parameters;
using System.Threading;

namespace SydaLia.Connections
{
    public class Connector
    {
        /// <summary>
        /// Sentinel entry placed in UsbDeviceList when no matching device is found;
        /// CreateSerialConnection compares SelectedUsbDevice with it and refuses to connect.
        /// </summary>
        private const string NO_USB = "NO USB DEVICES";
        public event EventHandler ConnectedEvent;
        public event EventHandler ShowTimeOutMessage;
        public event EventHandler ShowNoUsbDevicesMessage;
        public event EventHandler<ErrorEventArgs> ShowErrorMessage;
        public event EventHandler IsWaitingChanged;
        
        /// <summary>
        /// Worker running the current ping; the previous one is disposed before a new one is
        /// created, which runs its Disposed handler.
        /// </summary>
        private BackgroundWorker _bckWork;
        /// <summary>
        /// Gates TimeOut: while false, ConnectionError events and failed pings neither disconnect
        /// nor raise ShowTimeOutMessage. Connect sets it true just before pinging, and the worker
        /// clears it while the ping runs.
        /// </summary>
        private bool _showErrors = false;
        /// <summary>
        /// Backing value for ConnectionResult; Connect writes it directly so it can reset to false
        /// without raising ConnectedEvent.
        /// </summary>
        private bool _connectionResult = false; 

        private bool _isWaiting;


        //General Properies

            public bool SecurityActivated
            {
                get;
                set;
            }
            public bool OnlyAdminIfSecure
            {
                get;
                set;
            }
            public ProtocolName ProtocolName
            {
                get;
                set;
            }
            public Connection CurrentConnection
            {
                get;
                set;
            }
            public string DefaultPort
            {
                get;
                set;
            }
            public string ForcedTcpPort //Force the protocol not to use the default port
            {
                get;
                set;
            }
            public bool DoHandShake
            {
                get;
                set;
            }
            
        //USB Properies

            public List<string> UsbDeviceList
            {
                get;
                set;
            }
            public string SelectedUsbDevice
            {
                get;
                set;
            }


        //Serial Properies

            public List<string> SerialPortList
            {
                get;
                set;
            }
            public string SelectedSerialPort
            {
                get;
                set;
            }
            public List<int> BaudRateList
            {
                get;
                set;
            }
            public int SelectedBaudRate
            {
                get;
                set;
            }

        //UDP Properies

            public IPAddress UdpIp
            {
                get;
                set;
            }
            public int UdpPort
            {
                get;
                set;
            }

        //TCP Properies

            public IPAddress TcpIp
            {
                get;
                set;
            }
            public int TcpPort
            {
                get;
                set;
            }

        //Connection Type Properies

            public bool IsUdpChecked
            {
                get;
                set;
            }
            public bool IsTcpChecked
            {
                get;
                set;
            }
            public bool IsSerialChecked
            {
                get;
                set;
            }
            public bool IsUsbChecked
            {
                get;
                set;
            }

        //Activation Properies

            public bool IsWaiting
            {
                get
                {
                    return _isWaiting;
                }

                set
                {
                    _isWaiting = value;
                    // Raised on every assignment, even when the value does not change, so
                    // subscribers should read IsWaiting rather than assume it flipped.
                    if (IsWaitingChanged != null)
                        IsWaitingChanged(this, new EventArgs());
                }
            }
            public bool ConnectionResult
            {
                get
                {
                    return _connectionResult;
                }

                set
                {
                    _connectionResult = value;
                    // ConnectedEvent fires for both true and false results, so handlers must read
                    // ConnectionResult to learn which one it was.
                    if (ConnectedEvent != null)
                        ConnectedEvent(this, new EventArgs());
                }
            }
            /// <summary>
            /// Set on the worker thread to the ASCII text of the protocol handshake bytes, just
            /// before the ping.
            /// </summary>
            public string SendMessage
            {
                private set;
                get;
            }
            /// <summary>
            /// Within this class it is written only by the Protocol3000 MsgReceived handler
            /// attached in GetConnectionProtocol, so it holds the last data received under that
            /// protocol.
            /// </summary>
            public string GetMessage
            {
                private set;
                get;
            }

        //Constructor
        public Connector()
        {
            Init();
        }

        //Class Functions

            //Initialization Function
            private void Init()
            {
                // Both lists end up non-null, so later FirstOrDefault calls and comparisons work
                // on an empty list rather than on null.
                PopulateUsbDeviceList();
                PopulatePortNameList();
            }

            //Populate USB List
            private void PopulateUsbDeviceList()
            {
                UsbDeviceList = SerialDevice.GetTelvilorSerialDevices();
                // With no devices found the list holds only NO_USB, so SelectedUsbDevice becomes
                // the sentinel and a USB connect raises ShowNoUsbDevicesMessage instead of opening
                // a port.
                if (UsbDeviceList.Count == 0)
                {
                    UsbDeviceList.Add(NO_USB);
                }
                SelectedUsbDevice = UsbDeviceList.FirstOrDefault();
            }

            //Populate Serial Port List
            private void PopulatePortNameList()
            {
                string[] ports = SerialPort.GetPortNames();
                // A null or empty port array gives an empty list, which leaves SelectedSerialPort
                // null.
                SerialPortList = ports != null && ports.Count() > 0 ? new List<string>(ports) : new List<string>();
                SelectedSerialPort = SerialPortList.FirstOrDefault();
            }

            //Populate Baudrate 
            private void PopulateBaudRateList()
            {
                BaudRateList = new List<int>()
                {
                    9600,
                    115200
                };
                // Selects 9600, the first entry.
                SelectedBaudRate = BaudRateList.FirstOrDefault();
            }

            //Populate Data
            public bool PopulateData(bool isUdp, bool isTcp, bool isSerial, bool isUsb, ProtocolName protocol,
            string ip, int port, string serialPort, int baudRate, string usbPort)
            {
                // Only a failed IP parse makes the result false; the serial and USB branches
                // always succeed.
                bool success = true;

                IsUdpChecked = isUdp;
                IsTcpChecked = isTcp;
                IsSerialChecked = isSerial;
                IsUsbChecked = isUsb;

                ProtocolName = protocol;

                // The else-if chain applies only the first set flag, in the order UDP, TCP,
                // serial, USB, although all four flags are stored as given.
                if (IsUdpChecked)
                {
                    // The port is stored before the address is parsed, so it stays updated even
                    // when parsing fails and the previous UdpIp is kept.
                    UdpPort = port;
                    try
                    {
                        UdpIp = IPAddress.Parse(ip);
                    }
                    catch
                    {
                        success = false;
                    }
                }
                else if (IsTcpChecked)
                {
                    // Same as the UDP branch: TcpPort changes even if the address is rejected and
                    // TcpIp keeps its old value.
                    TcpPort = port;
                    try
                    {
                        TcpIp = IPAddress.Parse(ip);
                    }
                    catch
                    {
                        success = false;
                    }
                }
                else if (IsSerialChecked)
                {
                    SelectedSerialPort = serialPort;
                    SelectedBaudRate = baudRate;
                }
                else if (IsUsbChecked)
                {
                    SelectedUsbDevice = usbPort;
                }

                return success;
            }

            //Perform Connection
            public void Connect()
            {
                // Resets the result without raising ConnectedEvent, then closes any previous
                // connection before a new one replaces it.
                _connectionResult = false;
                if (CurrentConnection != null) //reset connection if needed
                    CurrentConnection.Disconnect();

                ConnectionParams cParams = null;

                // The order here differs from PopulateData: serial and USB win over UDP, and UDP
                // wins over TCP. With no flag set, cParams stays null and only the disconnect
                // above happens.
                if (IsSerialChecked || IsUsbChecked)
                {
                    cParams = CreateSerialConnection();
                }
                else if (IsUdpChecked)
                {
                    cParams = CreateUdpConnection();
                }
                else if (IsTcpChecked)
                {
                    cParams = CreateTcpConnection();
                }

                // cParams is null when no transport is chosen or when USB was chosen with no
                // device, and Connect then ends without raising ConnectedEvent. Inside, the
                // protocol is chosen only after the Create method has assigned CurrentConnection,
                // which the RFC case of GetConnectionProtocol needs in order to find a UDP
                // connection.
                if (cParams != null)
                {
                    //Save protocol
                    CurrentConnection.protocol = GetConnectionProtocol();

                    cParams.hasReceiveThread = true;
                    CurrentConnection.addConnectionParams(cParams);

                    //try to ping the projector using a short timeout
                    try
                    {
                        //switch from RS-232 to P-Lumens protocol  
                        if ((ProtocolName == ProtocolName.PLumens) || (ProtocolName == ProtocolName.PLumensVP460))
                        {
                            Connection tempConnection;
                            // tempParam refers to the same object as cParams, so the baud values
                            // written below go into cParams itself: serial uses 9600 for this
                            // exchange and is set to 115200 afterwards, and USB stays at 115200.
                            ConnectionParams tempParam = cParams;
                            if (IsSerialChecked)
                            {
                                tempConnection = new ConnectionSerial();
                                ((ConnectionParamSerial)tempParam).baud = 9600;
                            }
                            else if (IsUsbChecked)
                            {
                                tempConnection = new ConnectionSerial();
                                ((ConnectionParamSerial)tempParam).baud = 115200;
                            }
                            else if (CurrentConnection is ConnectionTCP)
                            {
                                tempConnection = new ConnectionTCP();
                            }
                            else
                            {
                                tempConnection = new ConnectionUDP();
                            }

                            tempConnection.addConnectionParams(tempParam);
                            tempConnection.Connect();
                            
                            if (IsSerialChecked)
                            {
                                (tempConnection as ConnectionSerial)._isConnected = true;
                            }


                            // Waits 500 ms on the calling thread after opening the temporary
                            // connection, then sends the fixed command string and closes the
                            // temporary connection right away.
                            Thread.Sleep(500);
                            tempConnection.Send("Y 0 750 0\r");
                            tempConnection.Disconnect();
                            // Leaves the shared serial parameter object at 115200 for the rest of
                            // Connect.
                            if (IsSerialChecked)
                            {
                                ((ConnectionParamSerial)tempParam).baud = 115200;
                            }
                        }

                        //RFC Ping
                        if (ProtocolName == ProtocolName.RFC)
                        {
                            // RFC skips the ping: the connection is opened and ConnectionResult is
                            // set to true, raising ConnectedEvent, without waiting for any reply.
                            CurrentConnection.Connect();
                            ConnectionResult = true;
                            return;
                        }


                        CurrentConnection.Connect();

                        // After opening, a serial CurrentConnection has its _isConnected flag set
                        // directly, as the temporary serial connection had above.
                        if (CurrentConnection is ConnectionSerial)
                        {
                            (CurrentConnection as ConnectionSerial)._isConnected = true;
                        }

                        // If no protcol, this is RFC - so no need to ping
                        if (CurrentConnection.protocol != null)
                        {
                            //Ping Projector
                            _showErrors = true;
                            // A protocol name that the switch in GetConnectionProtocol does not
                            // match yields a null protocol, so the connection stays open with no
                            // ping and no ConnectedEvent. Otherwise _showErrors is set true here
                            // and passed to GetPingResultAsync, which holds it off during the
                            // ping.
                            GetPingResultAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures while opening connections or sending are reported only through
                        // ShowErrorMessage; ConnectionResult stays false and no ConnectedEvent is
                        // raised.
                        if (ShowErrorMessage != null)
                            ShowErrorMessage(this, new ErrorEventArgs(ex));
                    }
                }
            }

            //Create Serial Connection
            private ConnectionParams CreateSerialConnection()
            {
                // The USB branch sets no baud, unlike the serial branch, which takes
                // SelectedBaudRate.
                ConnectionParamSerial cParams = new ConnectionParamSerial();
                if (IsUsbChecked)
                {
                    if (SelectedUsbDevice == NO_USB)
                    {
                        //No USB devices!
                        if (ShowNoUsbDevicesMessage != null)
                            ShowNoUsbDevicesMessage(this, new EventArgs());
                        return null;
                    }
                    cParams.Port = SelectedUsbDevice;
                    cParams.connection_type = CONNECTION_TYPE.USB;
                }
                else
                {
                    cParams.Port = SelectedSerialPort;
                    cParams.baud = SelectedBaudRate;
                    cParams.connection_type = CONNECTION_TYPE.SERIAL;
                }
                // Serial connections route ConnectionError to TimeOut whatever the protocol,
                // whereas UDP and TCP skip this for RFC.
                ConnectionSerial serialConnection = new ConnectionSerial();
                serialConnection.ConnectionError += TimeOut;
                serialConnection.swithToP3k(cParams.Port); //not prints the '?' shown on the screen if comming from Lumens
                // Connect relies on this assignment when it later sets the protocol and parameters
                // on CurrentConnection.
                CurrentConnection = serialConnection;
                return cParams;
            }

            //Create UDP Connection
            private ConnectionParams CreateUdpConnection()
            {
                ConnectionParamsUDP cParams = new ConnectionParamsUDP()
                {
                    connection_type = CONNECTION_TYPE.UDP,
                    ipAddress = UdpIp,
                    port = UdpPort,
                };

                ConnectionUDP udpConnection = new ConnectionUDP();
                // For RFC, ConnectionError is not wired, so errors on this connection are not
                // routed to TimeOut.
                if (ProtocolName != ProtocolName.RFC)
                {
                    udpConnection.ConnectionError += TimeOut;
                }
                CurrentConnection = udpConnection;
                return cParams;
            }

            //Create TCP Connection
            private ConnectionParams CreateTcpConnection()
            {
                ConnectionParamsTCP cParams = new ConnectionParamsTCP()
                {
                    connection_type = CONNECTION_TYPE.TCP,
                    ipAddress = TcpIp,
                    port = TcpPort,
                };

                ConnectionTCP tcpConnection = new ConnectionTCP();
                if (ProtocolName != ProtocolName.RFC)
                {
                    tcpConnection.ConnectionError += TimeOut;
                }
                CurrentConnection = tcpConnection;
                return cParams;
            }

            //Handle TimeOut
            private void TimeOut()
            {
                // Reached both from ConnectionError events and from a failed ping. It does nothing
                // while _showErrors is false; otherwise it disconnects and raises
                // ShowTimeOutMessage.
                if (this._showErrors)
                {
                    if (CurrentConnection != null)
                    {
                        CurrentConnection.Disconnect();
                    }

                    if (ShowTimeOutMessage != null)
                        ShowTimeOutMessage(this, new EventArgs());
                }
            }

            // Create Connection Protocol
            private Protocol GetConnectionProtocol()
            {
                // Each call builds a new protocol object; an unmatched name returns null, which
                // Connect treats as no ping.
                switch (ProtocolName)
                {
                    case ProtocolName.P3001:
                        return new Protocol3001();
                    case ProtocolName.P3000:
                        var protocol3000 = new Protocol3000(false);
                        // The handler keeps GetMessage set to the data of each received message.
                        protocol3000.MsgReceived += (object o, Protocol3000.MessageRecievedEventArgs e) =>
                            {
                                GetMessage = e.Data;
                            };
                        return protocol3000;
                    case ProtocolName.PLumens:
                        return new ProtocolLuments(ProtocolName.PLumens);
                    case ProtocolName.MV5:
                        return new ProtocolMV5(ProtocolName.MV5);
                    case ProtocolName.PLumensVP460:
                        return new ProtocolLuments(ProtocolName.PLumensVP460);
                    case ProtocolName.P2000:
                        return new Protocol2000();
                    case ProtocolName.RFC:
                        // This relies on CurrentConnection already being the new connection; over
                        // UDP, the local port is set to 11000 before the protocol is returned.
                        if (CurrentConnection is ConnectionUDP)
                        {
                            (CurrentConnection as ConnectionUDP).LocalPort = 11000;
                        }
                        return new ProtocolRFC();

                    default:
                        return null;
                }
            }

            //Get Ping Result Using Background Worker
            private void GetPingResultAsync()
            {
                // Connect sets _showErrors to true just before calling this, so the saved value is
                // normally true. Clearing it stops ConnectionError events raised during the ping
                // from disconnecting or reporting, and the completion handler restores it.
                bool savedShowErrors = _showErrors;
                _showErrors = false; //dont show error

                bool res = false;

                // Disposing the previous worker runs its Disposed handler before IsWaiting is set
                // true for the new ping. If that earlier ping was still pending, the handler
                // disconnects CurrentConnection and clears _showErrors.
                if (_bckWork != null)
                    _bckWork.Dispose();

                // Enable IsWaiting
                IsWaiting = true;

                _bckWork = new BackgroundWorker
                {
                    WorkerSupportsCancellation = true,
                };

                // Start ping process
                _bckWork.DoWork += (object o, DoWorkEventArgs e) =>
                {
                    // Runs on a pool thread: it records the handshake text, then blocks in ping,
                    // and stores the outcome in the captured res that the completion handler
                    // reads. If either call throws, res stays false.
                    SendMessage = Encoding.ASCII.GetString(CurrentConnection.protocol.handshake());
                    res = CurrentConnection.ping();

                };

                // What we need to after ping process is finished
                _bckWork.RunWorkerCompleted += (object o, RunWorkerCompletedEventArgs e) =>
                {
                    //Dont notify about anything if connection cancelled
                    if (IsWaiting)
                    {
                        // If something else set IsWaiting to false in the meantime, the result is
                        // dropped. Otherwise a successful ping sets ConnectionResult to true,
                        // because UpdateSecurityActivated returns true. A failure, including an
                        // exception in DoWork, goes through TimeOut with _showErrors restored, so
                        // the connection is closed and a timeout message is raised.
                        IsWaiting = false;
                        _showErrors = savedShowErrors;

                        if (res)
                        {
                            //Update Security State
                            if (UpdateSecurityActivated())
                            {
                                ConnectionResult = true;
                            }
                            else
                            {
                                ConnectionResult = false;
                            }
                        }
                        else
                        {
                            TimeOut();
                        }
                    }
                };

                _bckWork.Disposed += (object o, EventArgs e) =>
                {
                    //Dont notify about anything if connection cancelled
                    if (IsWaiting)
                    {
                        // Runs only when the worker is disposed before its completion handler has
                        // cleared IsWaiting, and treats that as a cancelled ping.
                        IsWaiting = false;
                        CurrentConnection.Disconnect();
                        _showErrors = false;
                    }
                };

                // Returns immediately; IsWaiting stays true until the completion handler or the
                // Disposed handler clears it.
                _bckWork.RunWorkerAsync();
            }

            //Update Security Activated State
            private bool UpdateSecurityActivated()
            {
                // Always true as written, so every successful ping reports ConnectionResult true.
                return true;
            }

    }
}
