/*
 * Lets the user pick a link to a device (UDP, TCP, RS232 serial or USB), then builds the matching
 * Connection and protocol objects, connects, checks the device and ends the modal dialog through
 * DialogResult. The constructor fills the port lists and restores the last inputs from application
 * settings, and saveProperties writes them back at the start of every connect attempt. DoConnect
 * chooses the connection class from the checked radio button and the protocol object from the
 * protocol field. It then connects and pings, either blocking in GetPingResult or on a
 * BackgroundWorker in GetPingResultAsync, and UpdateSecurityActivated may put a login dialog in
 * between. Callers set enableConnectionType, ProtocolName, DoHandShake and IsPingResultAsync
 * before showing the dialog, and read connect afterwards.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using SydaLia.Connections;
using SydaLia.Devices;
using SydaLia.Parameters;
using SydaLia.Protocols;
using KMain;

namespace SydaLiaDialogs
{
    public partial class ConnectionDlg : KDialog
    {
        /// <summary>
        /// Placeholder item put in the USB list when no device is found; DoConnect compares the
        /// selected text against it and refuses to connect.
        /// </summary>
        private const string _NOUSB = "NO USB DEVICES";
        /// <summary>
        /// Worker for the asynchronous ping. It is replaced on each async attempt, and the
        /// FormClosing handler in the constructor cancels and disposes it.
        /// </summary>
        BackgroundWorker _bckWork;
        #region Public properties

        /// <summary>
        /// Chooses which SerialDevice listing fills the USB combo box, both in the constructor and
        /// in btnRefreshPorts_Click.
        /// </summary>
        public bool TelvilorDevicesOnly = true;
        /// <summary>
        /// When true, btn_cancel_Click disconnects connect and sets it to null after closing;
        /// otherwise the caller keeps whatever connection exists.
        /// </summary>
        public bool DisposeByCanceling { get; set; }
        /// <summary>
        /// Set by UpdateSecurityActivated from connect.isSecure() after a successful ping, so
        /// callers can read it once the dialog has closed.
        /// </summary>
        public bool securityActivated;
        /// <summary>
        /// Handed to LogInDialog.onlyAdmin when the device reports that security is on.
        /// </summary>
        public bool onlyAdminIfSecure;
        /// <summary>
        /// Empty means no model check. When set, DoConnect asks the device for MODEL_NAME and
        /// rejects a reply that does not contain this text.
        /// </summary>
        private string _expectModelName = string.Empty;
        public void SetExpectModelName(string expectModelName)
        {
            _expectModelName = expectModelName;
        }
        /// <summary>
        /// Hides all three panels, then shows the requested ones stacked from y = 50 with 10 pixels
        /// between them, and moves the buttons below. A radio button is checked here only when its
        /// type is the only one enabled. Example with eth and usb: ethernet at 50 (height 100), usb
        /// at 160 (height 74), y ends at 244, the buttons go to y 244 and the form Height becomes
        /// 284.
        /// </summary>
        public void enableConnectionType(bool eth, bool serial, bool usb, bool tcp = false)
        {
            int y = 50;

            pnl_ethernet.Visible = false;
            pnl_serial.Visible = false;
            pnl_usb.Visible = false;

            // Hiding the TCP radio does not uncheck it; a saved TCP choice stays checked while
            // invisible.
            rbnEthernetTcp.Visible = tcp;

            if (eth)
            {
                if (!serial && !usb)
                    rbnEthernetUdp.Checked = true;
                pnl_ethernet.Visible = true;
                pnl_ethernet.Location = new Point(3, y);
                y += pnl_ethernet.Height + 10;
            }
            
            if (serial)
            {
                if (!eth && !usb)
                    rbnSerial.Checked = true;
                pnl_serial.Visible = true;
                pnl_serial.Location = new Point(3, y);
                // Reads the serialShowBaudRateSelection field, so SerialShowBaudRateSelection must
                // be set before this call. A height of 40 clips the baud-rate label and combo box,
                // which sit at y 40 to 43 inside the panel.
                if (serialShowBaudRateSelection)
                    pnl_serial.Height = 74;
                else
                    pnl_serial.Height = 40;
                y += pnl_serial.Height + 10;
            }

            if (usb)
            {
                if (!eth && !serial)
                    rbnUSB.Checked = true;
                pnl_usb.Visible = true;
                pnl_usb.Location = new Point(3, y);
                y += pnl_usb.Height + 10;
            }

            // The extra 40 pixels leave room for the Connect and Cancel buttons placed at y.
            Height = y +40;
            btn_connect.Location = new Point(143, y);
            btn_cancel.Location = new Point(226, y);
        }

        /// <summary>
        /// Selects which protocol object DoConnect builds; it wraps the public protocol field,
        /// which starts as P3000.
        /// </summary>
        public ProtocolName ProtocolName
        {
            get { return protocol; }
            set { protocol = value; }
        }

        public bool SerialShowBaudRateSelection
        {
            get { return serialShowBaudRateSelection; }
            set { serialShowBaudRateSelection = value; }
        }

        public void setBaudRatesList(string[] list)
        {
            cmbxSerialBaudRate.Items.Clear();
            cmbxSerialBaudRate.Items.AddRange(list);
        }
    
        /// <summary>
        /// The setter also writes the value into the port box. btnFactoryDefaultAddress_Click
        /// prefers a non-empty value over its built-in ports.
        /// </summary>
        public string DefaultPort
        {
            get { return defaultPort; }
            set { defaultPort = value;
            tb_udpPort.EditText = defaultPort;
            }
        }

        /// <summary>
        /// Goes straight to the saved TCP port setting; the value reaches disk only when
        /// saveProperties calls Settings.Save.
        /// </summary>
        public string ForcedTcpPort
        {
            set { SydaLiaDialogs.Properties.Settings.Default.tcpPort = value; }
            get { return SydaLiaDialogs.Properties.Settings.Default.tcpPort; }
        }

        /// <summary>
        /// When false, DoConnect skips the blocking ping and goes straight to the security check.
        /// It is ignored when IsPingResultAsync is true, because that branch is tested first.
        /// </summary>
        public bool DoHandShake
        {
            get { return doHandShake; }
            set { doHandShake = value; }
        }

        /// <summary>
        /// When true, DoConnect returns right after starting the background ping, and DialogResult
        /// is set later in RunWorkerCompleted.
        /// </summary>
        public bool IsPingResultAsync { get; set; }

        #endregion

        #region Local Variables
        public ProtocolName protocol = ProtocolName.P3000;
        public bool serialShowBaudRateSelection = false;
        public bool ShowErrors = true;
        /// <summary>
        /// Recomputed by DoConnect from the TCP radio on every Ethernet attempt; serial and USB
        /// attempts leave it unchanged.
        /// </summary>
        public bool IsUDP = true;
        /// <summary>
        /// The connection built by the latest DoConnect call; the next call disconnects it before
        /// replacing it.
        /// </summary>
        public Connection connect;
        public string defaultPort = "";
        private bool doHandShake = true;
        /// <summary>
        /// Baud text captured when the combo box gains focus, so that cmbxSerialBaudRate_Leave can
        /// put it back.
        /// </summary>
        private string oldBaudrate = "";

        #endregion

        #region init methods
        public ConnectionDlg()
        {
            InitializeComponent();
            // The saved-settings block further down overwrites this selection.
            rbnEthernetUdp.Checked = true; //Default selection
            /* Empty the USB ifllist */
            cmbUSBPorts.Items.Clear();
            // USB names come from SerialDevice, filtered or general depending on
            // TelvilorDevicesOnly.
            List<string> l = new List<string>();
            /* Add all USB communicated devices */
            if (TelvilorDevicesOnly)
            {
                l = SerialDevice.GetTelvilorSerialDevices();
            }
            else
            {
                l = SerialDevice.GetGeneralSerialDevices();
            }

            foreach (string str in l)
            {
                cmbUSBPorts.Items.Add(str);
            }
            // The placeholder keeps the list non-empty, so reading Items[0] on the following line
            // cannot fail.
            if (cmbUSBPorts.Items.Count == 0)
            {
                cmbUSBPorts.Items.Add(_NOUSB);
            }
            /* Select first device in lost */
            cmbUSBPorts.Text = cmbUSBPorts.Items[0].ToString();
            /* Empty serial ports list*/
            cmbxSerialPort.Items.Clear();
            /* Add all available serial ports in computer */
            foreach (string sp in SerialPort.GetPortNames())
            {
                // Names of serial ports as reported by the operating system through
                // SerialPort.GetPortNames.
                cmbxSerialPort.Items.Add(sp);
            }
            /* Refilling the dialog elements with the properties saved inside your computer */
            tb_udpAddress.EditText = SydaLiaDialogs.Properties.Settings.Default.udpAddress;
            // Values saved by an earlier saveProperties call replace the designer defaults and the
            // first-item selection made above.
            tb_udpPort.EditText = SydaLiaDialogs.Properties.Settings.Default.udpPort;
            cmbxSerialPort.Text = SydaLiaDialogs.Properties.Settings.Default.serialPort;
            cmbxSerialBaudRate.Text = SydaLiaDialogs.Properties.Settings.Default.serialBaud;
            cmbUSBPorts.Text = SydaLiaDialogs.Properties.Settings.Default.usbPort;
            {
                // Exactly one radio button ends up checked when the saved string is one of the
                // four names. Any other value leaves all four unchecked, and DoConnect then takes
                // its Ethernet branch with IsUDP true.
                string setting = SydaLiaDialogs.Properties.Settings.Default.connectionSelected;
                rbnEthernetUdp.Checked = setting.Equals("UDP");
                rbnEthernetTcp.Checked = setting.Equals("TCP");
                rbnUSB.Checked = setting.Equals("USB");
                rbnSerial.Checked = setting.Equals("RS232");
                // The port box holds either the UDP or the TCP port, so it is reloaded from
                // whichever Ethernet mode was restored.
                if (rbnEthernetUdp.Checked)
                {
                    tb_udpPort.EditText = SydaLiaDialogs.Properties.Settings.Default.udpPort;
                }
                else if (rbnEthernetTcp.Checked)
                {
                    tb_udpPort.EditText = SydaLiaDialogs.Properties.Settings.Default.tcpPort;
                }
            }
            // Closing during an async ping disposes the worker, which raises its Disposed event.
            // The handler for that event hides the wait panel and disconnects if the ping was
            // still pending.
            FormClosing += (o, e) => {
                if (_bckWork != null)
                {
                    _bckWork.CancelAsync();
                    _bckWork.Dispose();
                }
            };
        }
        #endregion

        #region Connecting Callbacks

        /* If not defined through button press ("Connect" -> "Cancel") this callback is called for a time out issue */
        private void connect_ConnectionError()
        {
            // Used both as the ConnectionError handler and after a failed ping. ShowErrors is
            // turned off during pings, so a failure is reported once, after the caller restores
            // the flag.
            if (ShowErrors)
            {
                ErrorDialog ed = new ErrorDialog("Connection time out", true);
                connect.Disconnect();
                ed.ShowDialog();
            }
        }
        /* If the protocol received data, it sends the event "data received" 
         * (if it wasn't sent along a Handshake command or if sends along a handshake command that doesn't sends a reply packet, we will not receive any data from this callback) */
        private delegate void protocol_dataReceivedDelegate(string[] data, string type, int kid);
        /// <summary>
        /// Subscribed only for the P2000, P3K and P2K protocols. Calls from other threads are
        /// re-posted to the UI thread with BeginInvoke, and a reply of type HANDSHAKE closes the
        /// dialog.
        /// </summary>
        private void protocol_dataReceived(string[] data, string type, int kid)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new protocol_dataReceivedDelegate(protocol_dataReceived), data, type, kid);
            }
            else
            {
                // Expects data to hold at least one element.
                Console.WriteLine("DATA " + data[0]);
                if (type == "HANDSHAKE")
                {
                    Close();
                }
            }
        }
        #endregion

        #region Connecting control

        /* Button "Clicked" Async */
        private void btn_connect_Click(object sender, EventArgs e)
        {
            // The same DoConnect path also runs from the Enter key in ProcessCmdKey.
            DoConnect();
        }

        /// <summary>
        /// Reports its outcome only through DialogResult: OK ends the modal loop, while Cancel or
        /// None keep or close it as set. Inputs are saved before any validation, so even a failed
        /// attempt remembers them.
        /// </summary>
        private void DoConnect()
        {
            // Drops the previous attempt's connection before a new one is built.
            if (connect != null)
                connect.Disconnect();
            saveProperties();
            /* Initializing connection parameters object */
            ConnectionParams connection_params;
            /* Starting to initialize the Serial connection */
            if (rbnSerial.Checked || rbnUSB.Checked)
            {
                /* Initializing serial connection parameters */
                ConnectionParamSerial connection_params_serial = new ConnectionParamSerial();
                /* If USB radio is clicked */
                if (rbnUSB.Checked)
                {
                    /* NO USB DEVICES error message */
                    if (cmbUSBPorts.Text == _NOUSB)
                    {
                        // Returns before any connection is built or connect is replaced.
                        ErrorDialog d = new ErrorDialog("No USB devices were found.", true);
                        d.ShowDialog();
                        return;
                    }
                    /* Get the USB port number through drop-down selection */
                    connection_params_serial.Port = cmbUSBPorts.Text;
                    /* Setting up type of connection (2 = USB) */
                    connection_params_serial.connection_type = CONNECTION_TYPE.USB;
                }
                else /* RS232 selected */
                {
                    /* Get the Serial port number through drop-down selection */
                    connection_params_serial.Port = cmbxSerialPort.Text;
                    /* Get the Serial baudrate through drop-down selection */
                    connection_params_serial.baud = int.Parse(cmbxSerialBaudRate.Text);
                    /* Setting up type of connection (3 = serial) */
                    connection_params_serial.connection_type = CONNECTION_TYPE.SERIAL;
                }
                /* Finishing connection params object */
                connection_params = connection_params_serial;
                /* Instantiate Connection object to serial connection */
                ConnectionSerial c = new ConnectionSerial();
                /* Suscribe transaction failure callback */
                c.ConnectionError += new Connection.ConnectionErrorHandler(connect_ConnectionError);
                /* Setting connection. */
                connect = c;
                /* Switching to P3K mode in case the communication was made through P2K */
                c.swithToP3k(connection_params_serial.Port);
            }
            /* if Ethernet radio buttons are selected (TCP or UDP) */
            else
            {
                // Reached whenever neither serial nor USB is checked, including when no radio is
                // checked at all, which gives UDP.
                IsUDP = !rbnEthernetTcp.Checked;


                /* If UDP radio is clicked */
                if (IsUDP)
                {
                    /* Initializing UDP connection parameters */
                    ConnectionParamsUDP connection_params_udp = new ConnectionParamsUDP();
                    /* Put the string returned from the Ip addres Kedit on ipAdress (4 Keips merged together into a single string) */
                    string ipString = tb_udpAddress.getIpValue();
                    /* Convert "ipString" into ip address based on the byte value written on KEdits */
                    connection_params_udp.ipAddress = IPAddress.Parse(ipString);
                    /* Put the string returned from the port Kedit on port */
                    try
                    {
                        // A non-numeric port falls back to 50000 and writes that value back into
                        // the box.
                        connection_params_udp.port = int.Parse(tb_udpPort.EditText);
                    }
                    catch
                    {
                        tb_udpPort.EditText = "50000";
                        connection_params_udp.port = 50000;
                    }
                    /* Setting up type of connection (0 = ethernet) */
                    connection_params_udp.connection_type = CONNECTION_TYPE.UDP;
                    /* Finishing connection params object */
                    connection_params = connection_params_udp;
                    /* Instantiate Connection object to UDP connection */
                    ConnectionUDP c = new ConnectionUDP();
                    /* Suscribe transaction failure callback EXCEPT for RFC */
                    if (protocol != ProtocolName.RFC)
                    {
                        // RFC connections get no error callback, so their timeouts show no dialog.
                        c.ConnectionError += new Connection.ConnectionErrorHandler(connect_ConnectionError);
                    }
                    /* Setting connection. */
                    connect = c;
                }
                else
                {
                    /* Initializing TCP connection parameters */
                    ConnectionParamsTCP connection_params_tcp = new ConnectionParamsTCP();
                    /* Put the string returned from the Ip addres Kedit on ipAdress (4 Keips merged together into a single string) */
                    string ipString = tb_udpAddress.getIpValue();
                    /* Convert "ipString" into ip address based on the byte value written on KEdits */
                    connection_params_tcp.ipAddress = IPAddress.Parse(ipString);
                    /* Put the string returned from the port Kedit on port */
                    try
                    {
                        connection_params_tcp.port = int.Parse(tb_udpPort.EditText);
                    }
                    catch
                    {
                        // The TCP fallback is 5000 and, unlike the UDP branch, leaves the box
                        // showing the text that failed to parse.
                        connection_params_tcp.port = 5000;
                    }
                    /* Setting up type of connection (1 = TCP/IP) */
                    connection_params_tcp.connection_type = CONNECTION_TYPE.TCP;
                    /* Finishing connection params object */
                    connection_params = connection_params_tcp;
                    /* Instantiate Connection object to TCP connection */
                    ConnectionTCP c = new ConnectionTCP();
                    /* Suscribe transaction failure callback EXCEPT for RFC */
                    if (protocol != ProtocolName.RFC)
                    {
                        c.ConnectionError += new Connection.ConnectionErrorHandler(connect_ConnectionError);
                    }
                    connect = c;
                }
            }
            /* Initializing the protocol object based on the selected protocol */
            switch (protocol)
            {
                /* New K-Command protocol (xml command request example: <xml> <Get id="NAME" InstanceTag="2000"/> </xml>) */
                case ProtocolName.P3001:
                    // A protocol value with no case here leaves connect.protocol as the new
                    // connection object sets it.
                    Protocol3001 protocol3001 = new Protocol3001();
                    connect.protocol = protocol3001;
                    break;
                /* Need transaction Id argument (int) on every command */
                case ProtocolName.P3000:
                    Protocol3000 protocol3000 = new Protocol3000(false);
                    connect.protocol = protocol3000;
                    break;
                /* Luments protocol */
                case ProtocolName.PLumens:
                    ProtocolLuments protocol_LuT = new ProtocolLuments(ProtocolName.PLumens);
                    connect.protocol = protocol_LuT;
                    break;
                /* Mv5 branded K-Command protocol */
                case ProtocolName.MV5:
                    ProtocolMV5 protocol_MV5 = new ProtocolMV5(ProtocolName.MV5);
                    connect.protocol = protocol_MV5;
                    break;
                /* Luments XER protocol */
                case ProtocolName.PLumensVP460:
                    ProtocolLuments protocol_LuT_XER = new ProtocolLuments(ProtocolName.PLumensVP460);
                    connect.protocol = protocol_LuT_XER;
                    break;
                /* Legacy K-Command protocol (2k from 2000) */
                case ProtocolName.P2000:
                    Protocol2000 p2000 = new Protocol2000();
                    p2000.dataReceived += new Protocol2000.dataReceivedHandler(protocol_dataReceived);
                    connect.protocol = p2000;
                    break;
                /* Remote fw update (RFC) protocol */
                case ProtocolName.RFC:
                    // For RFC over UDP the local port is also fixed below; for TCP or serial only
                    // the protocol object changes.
                    ProtocolRFC protocolRFC = new ProtocolRFC();
                    connect.protocol = protocolRFC;
                    /* Default asyncrong port on this protocol */
                    if (connect is ConnectionUDP)
                    {
                        ((ConnectionUDP)connect).LocalPort = 11000;
                    }
                    break;
                /* PLumens native protocol (P3K) - on serial or ethernet */
                case ProtocolName.P3K:
                    PLumensNative protocolPLumens = new PLumensNative(ProtocolName.P3K);
                    protocolPLumens.dataReceived += new PLumensNative.dataReceivedHandler(protocol_dataReceived);
                    connect.protocol = protocolPLumens;
                    // rbnSerial checked means connect was built as ConnectionSerial in the serial
                    // branch, so the cast holds. USB connections skip this block and keep the end
                    // byte and baud that their objects start with.
                    if (rbnSerial.Checked)
                    {
                        ((ConnectionSerial)connect).DataEndByte = 0x3e;
                        // With the baud combo hidden, P3K serial uses 115200; with it shown, the
                        // user's choice parsed earlier stays.
                        if (!serialShowBaudRateSelection)
                        {
                            ((ConnectionParamSerial)connection_params).baud = 115200;
                        }
                    }
                    break;
                /* PLumens native protocol (P2K) - on serial or ethernet */
                case ProtocolName.P2K:
                    PLumensNative protocolPLumensP2k = new PLumensNative(ProtocolName.P2K);
                    protocolPLumensP2k.dataReceived += new PLumensNative.dataReceivedHandler(protocol_dataReceived);
                    connect.protocol = protocolPLumensP2k;
                    // P2K over RS232 always runs at 9600, whatever the combo box shows.
                    if (rbnSerial.Checked)
                    {
                        ((ConnectionSerial)connect).DataEndByte = 0x3e;
                        ((ConnectionParamSerial)connection_params).baud = 9600;
                    }
                    break;
            }
            /* Global options for any protocol configuration */
            /* Needed to aborb any receival started along connection */
            connection_params.hasReceiveThread = true;
            /* Adding all parameters studied and completed so far */
            connect.addConnectionParams(connection_params);
            /* Trying to connect to device through set properties */
            try
            {
                // if Luments protocol writing correct baud rate
                if (protocol == ProtocolName.PLumens || protocol == ProtocolName.PLumensVP460)
                {
                    // For the two ProtocolLuments cases, a preamble command is sent over a
                    // separate short-lived connection before the main Connect.
                    Connection baudrate_connection;
                    // Lconnection_params refers to the same object as connection_params, so the
                    // baud changes below change the parameters already handed to connect. Trace:
                    // RS232 sends the preamble at 9600 and is set back to 115200; USB uses 115200
                    // for both connections; Ethernet sets no baud.
                    ConnectionParams Lconnection_params = connection_params;
                    if (rbnSerial.Checked)
                    {
                        baudrate_connection = new ConnectionSerial();
                        (Lconnection_params as ConnectionParamSerial).baud = 9600;
                    }
                    else if (rbnUSB.Checked)
                    {
                        baudrate_connection = new ConnectionSerial();
                        (Lconnection_params as ConnectionParamSerial).baud = 115200;
                    }
                    else if (rbnEthernetTcp.Checked)
                    {
                        baudrate_connection = new ConnectionTCP();
                    }
                    else
                    {
                        baudrate_connection = new ConnectionUDP();

                    }
                    baudrate_connection.addConnectionParams(Lconnection_params);
                    baudrate_connection.Connect();
                    if (rbnSerial.Checked)
                    {
                        (baudrate_connection as ConnectionSerial)._isConnected = true;
                    }
                    // Half a second passes between opening the temporary link and sending the
                    // command.
                    System.Threading.Thread.Sleep(500);
                    baudrate_connection.Send("Y 0 750 0\r");
                    baudrate_connection.Disconnect();
                    if (rbnSerial.Checked)
                    {
                        (Lconnection_params as ConnectionParamSerial).baud = 115200;
                    }
                }
                // RFC needs no ping, security check or model check; it sets OK and returns before
                // the model-name check below.
                if (protocol == ProtocolName.RFC)
                {
                    connect.Connect();
                    this.DialogResult = DialogResult.OK;
                    return;
                }
                connect.Connect();
                // Serial and USB connections have their connected flag set directly after Connect.
                if (connect is ConnectionSerial)
                {
                    (connect as ConnectionSerial)._isConnected = true;
                }
                // In async mode this returns with DialogResult untouched, and the worker
                // completion sets it later.
                if (IsPingResultAsync)
                {
                    GetPingResultAsync();
                }
                else if (!doHandShake || GetPingResult())
                {
                    if (UpdateSecurityActivated())
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the preamble, Connect, ping or login is shown as a message and
                // leaves DialogResult unset, so the dialog stays open. Execution then continues to
                // the model-name check.
                KMain.MessageDialog.ShowDialog(ex.Message, false);
            }
            // Runs for every non-RFC attempt, whatever the ping result. An empty reply passes; a
            // reply lacking the expected name disconnects and sets None, which undoes an OK set
            // above.
            if (_expectModelName != string.Empty)
            {
                string response = connect.SendCommandWaitResponse("MODEL_NAME", true);
                if (response != string.Empty && !response.Contains(_expectModelName))
                {
                    ErrorDialog ed = new ErrorDialog("This program can't control the " + response.Trim() + " device", true);
                    connect.Disconnect();
                    ed.ShowDialog();
                    DialogResult = DialogResult.None;
                }
            }
        }

        /// <summary>
        /// Blocks the UI thread with a wait cursor. Errors raised by the connection during the ping
        /// are muted, and a failure is reported once through connect_ConnectionError, only if
        /// ShowErrors was on originally.
        /// </summary>
        private bool GetPingResult()
        {
            bool origianlShowError = ShowErrors;
            ShowErrors = false;
            this.Cursor = Cursors.WaitCursor;
            bool result = connect.ping();
            this.Cursor = Cursors.Default;
            ShowErrors = origianlShowError;
            if (!result)
            {
                connect_ConnectionError();
            }

            return result;
        }

        /// <summary>
        /// Non-blocking version: it disables the panels and Connect and shows the wait panel while
        /// connect.ping runs on a worker. The completion handler then mirrors the end of the
        /// synchronous path.
        /// </summary>
        private void GetPingResultAsync()
        {
            bool savedShowErrors = ShowErrors;
            ShowErrors = false;
            // Captured by both lambdas: written on the worker thread in DoWork, read in
            // RunWorkerCompleted once the worker has finished.
            bool res = false;

            // An earlier worker is disposed first; its Disposed handler acts only if the wait
            // panel is still visible.
            if (_bckWork != null)
            {
                _bckWork.Dispose();
            }

            _bckWork = new BackgroundWorker();
            _bckWork.WorkerSupportsCancellation = true;
            _bckWork.DoWork += (o, e) =>
            {
                // DoWork runs off the UI thread, so each UI change is posted with BeginInvoke.
                // These posts are queued, so the ping can start before they take effect.
                this.BeginInvoke(new Action(() => {
                    Cursor = Cursors.WaitCursor;
                }));

                pnlWait.BeginInvoke(new Action(() => {
                    pnlWait.Visible = true;
                }));
                pnl_ethernet.BeginInvoke(new Action(() => { 
                    pnl_ethernet.Enabled = false;
                }));
                pnl_serial.BeginInvoke(new Action(() => { 
                    pnl_serial.Enabled = false;
                }));
                pnl_usb.BeginInvoke(new Action(() => { 
                    pnl_usb.Enabled = false;
                }));
                btn_connect.BeginInvoke(new Action(() => { 
                    btn_connect.Enabled = false;
                }));

                res = connect.ping();
            };
            _bckWork.RunWorkerCompleted += (o, e) =>
            {
                // Visibility of the wait panel marks a ping that is still pending. If the Disposed
                // handler already ran on close, it has hidden the panel and this handler does
                // nothing.
                if (pnlWait.Visible)
                {
                    StopWaiting();
                    // Restored before reporting, so connect_ConnectionError shows its dialog when
                    // errors were originally on.
                    ShowErrors = savedShowErrors;
                    if (res)
                    {
                        if (UpdateSecurityActivated())
                        {
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                        }
                    }
                    else
                    {
                        connect_ConnectionError();
                    }
                }
            };
            // Runs when the worker is disposed, on close or on a new async attempt. If still
            // waiting, it cleans up, disconnects and leaves ShowErrors false, since
            // savedShowErrors is not restored on this path.
            _bckWork.Disposed += (o, e) =>
            {
                if (pnlWait.Visible)
                {
                    StopWaiting();
                    connect.Disconnect();
                    ShowErrors = false;
                }
            };
            _bckWork.RunWorkerAsync();
        }

        /// <summary>
        /// Undoes the waiting state set in DoWork. It is called from the completion and Disposed
        /// handlers, and both are raised on the UI thread here.
        /// </summary>
        private void StopWaiting()
        {
            this.Cursor = Cursors.Default;
            pnlWait.Visible = false;
            pnl_ethernet.Enabled = true;
            pnl_serial.Enabled = true;
            pnl_usb.Enabled = true;
            btn_connect.Enabled = true;
        }

        /// <summary>
        /// Returns true when the device is not secure or the login dialog ends with any result
        /// other than Cancel. On Cancel it shows an error over this dialog, disconnects and returns
        /// false.
        /// </summary>
        private bool UpdateSecurityActivated()
        {
            securityActivated = connect.isSecure();

            if (securityActivated)
            {
                var logInDialog = new LogInDialog(connect);
                logInDialog.onlyAdmin = onlyAdminIfSecure;
                logInDialog.ShowDialog();
                logInDialog.BringToFront();

                if (logInDialog.DialogResult == DialogResult.Cancel)
                {
                    ErrorDialog ed = new ErrorDialog("Security is activated on this device.", true);
                    // Restores and raises this dialog so that the error box appears above it.
                    this.WindowState = FormWindowState.Normal;
                    this.BringToFront();
                    this.Focus();
                    ed.ShowDialog();
                    connect.Disconnect();
                    return false;
                }
                else
                {
                    return true;
                }
            }

            return true;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // Close on a modal form sets DialogResult to Cancel; the disconnect below then runs
            // only on request.
            Close();
            if (DisposeByCanceling && (connect != null))
            {
                connect.Disconnect();
                connect = null;
            }
        }
        /// <summary>
        /// Rebuilds the USB list as the constructor does and selects the first item, dropping the
        /// previous choice.
        /// </summary>
        private void btnRefreshPorts_Click(object sender, EventArgs e)
        {
            cmbUSBPorts.Items.Clear();
            /* Don't forget... A USB could be a Telvilor device OR from other device such as a flash drive or webcam */
            List<string> l = new List<string>();

            if (TelvilorDevicesOnly)
            {
                l = SerialDevice.GetTelvilorSerialDevices();
            }
            else
            {
                l = SerialDevice.GetGeneralSerialDevices();
            }

            foreach (string str in l)
            {
                cmbUSBPorts.Items.Add(str);
            }
            if (cmbUSBPorts.Items.Count == 0)
            {
                cmbUSBPorts.Items.Add(_NOUSB);
            }
            cmbUSBPorts.Text = cmbUSBPorts.Items[0].ToString();
        }
        private void btnFactoryDefaultAddress_Click(object sender, EventArgs e)
        {
            // Resets the address box to a fixed default.
            tb_udpAddress.EditText = "192.168.1.39";
            // The port comes from defaultPort when set, otherwise from the checked Ethernet mode.
            // With neither Ethernet radio checked, the port box is left unchanged.
            if (String.IsNullOrEmpty(defaultPort))
            {
                if (rbnEthernetUdp.Checked)
                    tb_udpPort.EditText = "50000";

                else if (rbnEthernetTcp.Checked)
                    tb_udpPort.EditText = "5000";
            }
            else {
                tb_udpPort.EditText = defaultPort;
            }
        }
        #endregion
        #region Selection Button Highlight
        /// <summary>
        /// The radio buttons sit in three different panels, and WinForms only unchecks siblings
        /// inside one container, so all four are cleared by hand before the clicked one is set.
        /// </summary>
        private void selectionChange_Click(object sender, EventArgs e)
        {
            rbnEthernetUdp.Checked = false;
            rbnSerial.Checked = false;
            rbnUSB.Checked = false;
            rbnEthernetTcp.Checked = false;
            (sender as RadioButton).Checked = true;
            // Switching Ethernet mode reloads the saved port for that mode and discards any
            // unsaved edit in the box.
            if (rbnEthernetUdp.Checked)
            {
                tb_udpPort.EditText = SydaLiaDialogs.Properties.Settings.Default.udpPort;
            }
            else if (rbnEthernetTcp.Checked)
            {
                tb_udpPort.EditText = SydaLiaDialogs.Properties.Settings.Default.tcpPort;
            }

        }
        #endregion

        #region Edit box veryfications
        /* Autosave port */
        private void saveProperties()
        {
            // Every field is saved whichever mode is active; only the active Ethernet mode's port
            // is stored, because one box serves both modes.
            SydaLiaDialogs.Properties.Settings.Default.udpAddress = tb_udpAddress.getText();
            SydaLiaDialogs.Properties.Settings.Default.serialPort = cmbxSerialPort.Text;
            SydaLiaDialogs.Properties.Settings.Default.usbPort = cmbUSBPorts.Text;
            SydaLiaDialogs.Properties.Settings.Default.serialBaud = cmbxSerialBaudRate.Text;
            SydaLiaDialogs.Properties.Settings.Default.isTcp = rbnEthernetTcp.Checked;

            if (rbnEthernetUdp.Checked)
            {
                SydaLiaDialogs.Properties.Settings.Default.connectionSelected = "UDP";
                SydaLiaDialogs.Properties.Settings.Default.udpPort = tb_udpPort.EditText;
            }
            else if (rbnEthernetTcp.Checked)
            {
                SydaLiaDialogs.Properties.Settings.Default.connectionSelected = "TCP";
                SydaLiaDialogs.Properties.Settings.Default.tcpPort = tb_udpPort.EditText;
            }
            else if (rbnUSB.Checked)
            {
                SydaLiaDialogs.Properties.Settings.Default.connectionSelected = "USB";
            }
            else
            {
                // Recorded whenever neither Ethernet radio nor USB is checked.
                SydaLiaDialogs.Properties.Settings.Default.connectionSelected = "RS232";
            }

            // Persists the user-scoped settings so that the next dialog's constructor restores
            // them.
            SydaLiaDialogs.Properties.Settings.Default.Save();
        }

        public void setDefaultIP(String ip)
        {
            // Changes only the in-memory setting. It shows up in a dialog constructed afterwards,
            // and reaches disk when saveProperties calls Save.
            SydaLiaDialogs.Properties.Settings.Default.udpAddress = ip;
        }

        private void ConnectionDlg_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void ConnectionDlg_Load(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(defaultPort))
            {
                tb_udpPort.EditText = defaultPort;
            }
        }

        /// <summary>
        /// Accepts whole numbers from 1 to 65535 and otherwise restores OldString. Example: 70000
        /// is restored and focus returns to the box; abc is restored without refocusing.
        /// </summary>
        private void tb_udpPort_Leave(object sender, EventArgs e)
        {
            try
            {
                int tempPort = int.Parse(tb_udpPort.EditText);
                if (tempPort <= 0 || tempPort > 65535)
                {
                    tb_udpPort.EditText = tb_udpPort.OldString;
                    tb_udpPort.Focus();
                }
            }
            catch
            {
                tb_udpPort.EditText = tb_udpPort.OldString;
            }
        }

        private void cmbxSerialBaudRate_Enter(object sender, EventArgs e)
        {
            oldBaudrate = cmbxSerialBaudRate.Text;
        }

        private void cmbxSerialBaudRate_Leave(object sender, EventArgs e)
        {
            string tempBaud = cmbxSerialBaudRate.Text;
            // Only these ten rates pass; anything else, including empty text or a rate added
            // through setBaudRatesList but missing here, reverts to the value captured on Enter
            // and refocuses the box.
            if (tempBaud != "600" && tempBaud != "1200" && tempBaud != "2400" && tempBaud != "4800" && tempBaud != "9600" &&
                tempBaud != "14400" && tempBaud != "19200" && tempBaud != "38400" && tempBaud != "56000" && tempBaud != "115200")
            {
                cmbxSerialBaudRate.Text = oldBaudrate;
                cmbxSerialBaudRate.Focus();
            }
        }
        #endregion

        /// <summary>
        /// Escape closes the dialog from any control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Escape))
            {
                this.Close();
                return true;
            }
            else if (keyData == (Keys.Enter))
            {
                // Enter starts a connect from any control in the dialog instead of its normal key
                // handling, unless Connect is disabled while a ping waits.
                if (btn_connect.Enabled)
                    DoConnect();
                // Returning true marks Enter as handled even when Connect is disabled, so it never
                // reaches the focused control.
                return true;
            }
            // All other keys get the usual form processing.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
