/*
 * Main window of a matrix router controller. It connects to a device over a Protocol3000 link,
 * identifies the model, reads its routing and signal status, and mirrors that state into the
 * inputs list, the outputs list and the crosspoint matrix. connect() opens the link, attaches
 * p3k_dataReceived and sends the identity queries. The MODEL_NAME reply looks up a UnitInfo,
 * rebuilds the controls for that unit and starts a one-shot timer for the first getUnitStatus.
 * Every device reply is marshalled onto the UI thread and dispatched by command type. User actions
 * go through setRoute and sendCommand, which either send at once or queue the command while take
 * mode is active. Shared state that most methods read includes the static unitInfo,
 * actualSelectedOutput, setOnlineMode and the heartbeat, timeout and refresh timers.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SydaLiaDialogs;
using SydaLia;
using KMain;
using KMain.KControls;
using KRouter.UnitsDatabase;
using SydaLia.Parameters;
using SydaLia.Protocols;
using System.Threading;
using kUpload;
using KRouter.GuiInfo;
using System.Reflection;
using SydaLia.Connections;
using System.Threading.Tasks;

namespace KRouter
{
    public partial class KRouterMainWindow : KMain.KForm
    {
        /// <summary>
        /// When true, the next status read is a full one. getUnitStatus clears it after the first
        /// pass.
        /// </summary>
        public bool getCompleteStatus = true;

        /// <summary>
        /// These texts double as the connection state. connect() checks whether the menu text
        /// contains TEXT_DISCONNECT to decide between tearing the link down and opening the
        /// connection dialog, so both controls must always carry the same one of these two strings.
        /// </summary>
        private const string TEXT_CONNECT = "Connect";
        private const string TEXT_DISCONNECT = "Disconnect";

        /// <summary>
        /// Decides which route type a matrix click sets: video only, audio only, or both together.
        /// setRoute and setRouteToAll also derive the AFV parameter from it, sending "0" only in
        /// AFV mode and "1" in the other two.
        /// </summary>
        private enum SELECTION_MODE
        {
            VID,
            AUD,
            AFV
        }

        /// <summary>
        /// Decides what a click on the hardware preset strip does. presetsHardware_selectedClick
        /// acts only on HARDWARE_LOAD and HADRWARE_SAVE; the software values are recorded by their
        /// buttons but change nothing in that handler.
        /// </summary>
        private enum presetMode
        {
            HARDWARE_LOAD,
            HADRWARE_SAVE,
            SOFTWARE_LOAD,
            SOFTWARE_SAVE,
            SOFTWARE_EDIT
        }

        /// <summary>
        /// Has the same arguments as the protocol's dataReceived event, so p3k_dataReceived can
        /// repost itself onto the UI thread through BeginInvoke with an unchanged argument list.
        /// </summary>
        private delegate void p3k_dataReceivedDelegate(string[] data, string type, int kid);
        private delegate void showGrayPanelDelegate(bool show);

        /// <summary>
        /// True means commands go straight to the device. False is take mode, in which sendCommand
        /// appends each command to commandManager until Take, or leaving take mode, replays the
        /// queue.
        /// </summary>
        private bool setOnlineMode = true;

        /// <summary>
        /// This is null until the connection dialog returns an object. connect() copies it into
        /// Globals.connection, so dialogs that read Globals.connection talk over the same link.
        /// </summary>
        private Connection currentConnection = null;
        /// <summary>
        /// Holds the commands queued in take mode, in the order sendCommand added them. It is
        /// emptied after a replay and by CancelTakeMode.
        /// </summary>
        private CommandManager commandManager = new CommandManager();

        /// <summary>
        /// This is a 0-based input index. The AUDIO_VIDEO reply on output-route units and a click
        /// on an input set it. outputList_selectedClick resends it to a newly selected output on
        /// those units.
        /// </summary>
        private int actualSelectedInput = 0;
        /// <summary>
        /// This is the 0-based output whose routes, mute state, volume and pattern state drive the
        /// input highlights and the volume panel. Reply handlers ignore mute, level and pattern
        /// replies for other outputs by comparing against it.
        /// </summary>
        private int actualSelectedOutput = 0;
        private bool showSplashScreen = true;

        /// <summary>
        /// This is built from the MODEL_NAME reply as "connected to &lt;model&gt; via &lt;type&gt;"
        /// plus an address or port in brackets. setConnectionLost(false) writes it back to the
        /// status label, and it stays empty until a supported model has been identified.
        /// </summary>
        private string connectedStringText = "";

        /// <summary>
        /// These are extra pixels added to the main panel width in ArrangeGui. makeGuiFromUnitInfo
        /// sets them to the properties panel width when that panel is hidden, and to 0 otherwise.
        /// </summary>
        private int gui_panel_offset = 0;

        private SELECTION_MODE actualSelectionMode = SELECTION_MODE.AFV;

        /// <summary>
        /// This is static and also copied into Globals.unitInfo. Both must describe the same
        /// connected unit.
        /// </summary>
        private static UnitInfo unitInfo = null;

        /// <summary>
        /// A null value means the next SERIAL_NUMBER reply is accepted. Once set, it is paired with
        /// the model name to look up the labels and icons in GuiInfoData.
        /// </summary>
        private string serialNumber = null;


        /// <summary>
        /// This is read when a hardware preset is clicked. The load and save buttons set it before
        /// they show the shared preset strip.
        /// </summary>
        private presetMode selectedPresetMode = presetMode.HARDWARE_LOAD;
        /// <summary>
        /// GENLOCK replies from non-list units set this, and so do the genlock panel clicks.
        /// btn_genlock_Click subtracts 1 from it to pick the preset to highlight.
        /// </summary>
        private int actualGenlockIndex = 0;
        /// <summary>
        /// This counts ticks of the refresh timer. InfoRefreshTimer_Tick uses it to decide which
        /// ticks also re-read the routes.
        /// </summary>
        private int infoRouteCount = 0;

        /// <summary>
        /// Collects the model name, version, unit name and serial number from the replies.
        /// connect() resets it each time, and it is passed to the device info dialog.
        /// </summary>
        public DeviceInfo devInfo { get; set; }

        /// <summary>
        /// This stays between 0 and 3. btn_matrixZoom_Click advances it and maps each value to a
        /// fixed matrix size.
        /// </summary>
        private int zoomLevel = 0;
        /// <summary>
        /// The load handler restores this from the settings, the view buttons change it, and
        /// FormClosing saves it back as a string.
        /// </summary>
        private VIEWMODE viewMode = VIEWMODE.DUAL;

        public KRouterMainWindow()
        {
            // Shared images are loaded before InitializeComponent creates any of the designer
            // controls.
            Globals.loadImageList();

            // Double buffering is switched on for the form, so the matrix and list repaints draw
            // off-screen first.
            this.DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();


            KStyle.K_PORGRAM_NAME = "Telvilor K-Router Plus";
            KStyle.K_PORGRAM_FULL_NAME = "";
            // The version shown is the product version, and the release date is the last write
            // time of the running executable file, so copying or rebuilding the file changes it.
            KStyle.K_PORGRAM_VERSION = Application.ProductVersion;
            Assembly exeAssembly = Assembly.GetEntryAssembly();
            FileInfo fInfo = new FileInfo(exeAssembly.Location);
            KStyle.K_PORGRAM_RELEASE_DATE = fInfo.LastWriteTime.ToString();
            // The theme is chosen before InitializeComponent runs.
            KStyle.SetStyle(KStyle.K_STYLES.DARK_RED, KStyle.K_CATEGORY.SEA);
            InitializeComponent();

            if (showSplashScreen)
            {
                SplashScreen splash = new SplashScreen();
                splash.CloseOnFinish = true;
                splash.FadeOnOpen = true;
                splash.ShowKDialog();
            }

            this.Text = KStyle.K_PORGRAM_NAME;
            // These placeholder lists of 10 inputs and outputs exist only until a unit is read.
            // makeGuiFromUnitInfo rebuilds them with the unit's real counts.
            this.inputsList.Count = 10;
            this.inputsList.createInputs();
            this.outputList.Count = 10;
            this.outputList.createOutputs();

            // Routing controls and device menus stay disabled until a supported unit has been
            // identified. The capability buttons are hidden as well.
            this.enableWindows(false);
           

            // The resolution list is filled once when the window is built, and stored in Globals.
            Globals.resolutionList = Resolutions.getResolutionList();
            devInfo= new DeviceInfo();
        }

        /// <summary>
        /// Sends the four identity queries. Their replies come back through p3k_dataReceived:
        /// MODEL_NAME drives the GUI setup, and the other three fill devInfo. Without a connection
        /// the method does nothing.
        /// </summary>
        public void getUnitInfo()
        {
            if (currentConnection != null)
            {
                currentConnection.SendCommand("MODEL_NAME", true);
                // PROTOCOL_VERSION waits for its reply. The short sleeps pace the remaining
                // queries on the link.
                currentConnection.SendCommandWaitResponse("PROTOCOL_VERSION", true, true);
                System.Threading.Thread.Sleep(100);
                currentConnection.SendCommand("UNIT_VERSION", true);
                System.Threading.Thread.Sleep(100);
                currentConnection.SendCommand("UNIT_NAME", true);
               
            }
        }

        /// <summary>
        /// The button and the menu item share connect(), which either opens or closes the link
        /// depending on the current menu text.
        /// </summary>
        private void btn_connect_Click(object sender, EventArgs e)
        {
            connect();
        }

        /// <summary>
        /// Toggles the link. When the menu shows Disconnect, it closes the link and resets the
        /// window. Otherwise it runs the connection dialog and, if the result is connected,
        /// attaches the reply and error handlers and starts identification. devInfo is cleared on
        /// both paths.
        /// </summary>
        public void connect()
        {
            devInfo.Reset();
            if (connectToolStripMenuItem.Text.Contains(TEXT_DISCONNECT))
            {

                // A link that has already dropped may report itself as not connected, so
                // Disconnect is called only while it still reports a live connection.
                if (currentConnection != null)
                    if (currentConnection.isConnected())
                        currentConnection.Disconnect();

                connectToolStripMenuItem.Text = TEXT_CONNECT;
                btn_connect.ButtonText = TEXT_CONNECT;
                this.pnl_volume.Visible = false;

                // setConnectionLost(false) stops the blinking and restores the label, and the next
                // line then overwrites the label with NOT CONNECTED.
                this.enableWindows(false);
                setConnectionLost(false);
                lb_modelName.Text = "NOT CONNECTED";
                arrangeStatusText();
                // Both link timers stop, so after a manual disconnect no STAM goes out and
                // CONNECTION LOST never shows.
                connectionTimeOutTimer.Stop();
                handShakeTimer.Stop();
                // Any commands still queued in take mode are dropped. CancelTakeMode also calls
                // getUnitStatus, which sends nothing unless the connection still reports
                // connected.
                CancelTakeMode();
            }
            else
            {
                ConnectionDlg connectionDlg = new ConnectionDlg();
                connectionDlg.SerialShowBaudRateSelection = true;
                connectionDlg.enableConnectionType(true, true, true, true);
                // The dialog receives the current connection object and hands one back in connect,
                // either the same object or a new one.
                connectionDlg.connect = currentConnection;
                this.showGrayPanel(true);


                connectionDlg.ShowDialog();
                this.showGrayPanel(false);

                // Whatever the dialog returns becomes the active connection, even when it is null
                // or not connected. The block below runs only for a live link.
                currentConnection = connectionDlg.connect;
                Globals.connection = currentConnection;

                if (currentConnection != null && currentConnection.isConnected())
                {
                    // The busy indicator runs until the MODEL_NAME handler calls EndSandClock for
                    // a supported unit that is actively listening.
                    base.InitSandClock();
                    base.BeginSandClock(5, 4000);

                    // The heartbeat starts before the handlers are attached. Each tick sends STAM
                    // and arms the 20 s timeout.
                    handShakeTimer.Start();

                    // This one-second sleep blocks the UI thread before the protocol handlers are
                    // attached.
                    System.Threading.Thread.Sleep(1000);
                    connectToolStripMenuItem.Text = TEXT_DISCONNECT;
                    btn_connect.ButtonText = TEXT_DISCONNECT;
                    // The protocol is cast to Protocol3000 because the handler signature belongs
                    // to that class. A connection carrying another protocol type throws an
                    // InvalidCastException here.
                    Protocol3000 p3k = ((Protocol3000)currentConnection.protocol);
                    // From this point every parsed reply reaches p3k_dataReceived, together with
                    // its command type.
                    p3k.dataReceived += new Protocol3000.dataReceivedHandler(p3k_dataReceived);
                    currentConnection.ConnectionError += new Connection.ConnectionErrorHandler(currentConnection_ConnectionError);
                    connectionDlg.ShowErrors = false;
                    currentConnection.protocol.data_type = SydaLia.Protocols.Protocol.DATA_TYPE.NORMAL;
                    // The first status read on this connection must be a complete one.
                    // getUnitStatus clears the flag once that read has been sent.
                    getCompleteStatus = true;
                    getUnitInfo();

                }
            }
        }

        /// <summary>
        /// This only shows a message. The connection, the timers and the enabled state of the
        /// window are all left as they are.
        /// </summary>
        void currentConnection_ConnectionError()
        {
            MessageDialog md = new MessageDialog("Error", "Device is not responding", false);
            md.backgroundColor = Color.White;
            md.setTextColor(KStyle.K_STYLE_ERROR_COLOR);
            md.ShowKDialog();
        }

        /// <summary>
        /// This is the single dispatcher for device replies. data holds the parsed parameters and
        /// type holds the command name. Most cases convert 1-based numbers on the wire to 0-based
        /// control indexes and wrap the parsing in an empty catch, so a short or malformed reply is
        /// dropped without changing anything.
        /// </summary>
        public void p3k_dataReceived(string[] data, string type, int kid)
        {
            // Device replies arrive on the connection's own thread. BeginInvoke re-enters this
            // method on the UI thread without blocking the receiver, so every case below may touch
            // controls directly.
            if (this.InvokeRequired)
            {
                KRouterMainWindow.p3k_dataReceivedDelegate d = new KRouterMainWindow.p3k_dataReceivedDelegate(p3k_dataReceived);
                this.BeginInvoke(d, new object[] { data, type, kid });
            }
            else
            {
                // Any reply at all counts as proof the link is alive. It clears the lost state and
                // cancels the 20 s timeout that the handshake timer armed.
                if (currentConnection == null || !currentConnection.isConnected()) return; // a reply queued before a disconnect must not bring back the connected text
                setConnectionLost(false);
                connectionTimeOutTimer.Stop();

                switch (type)
                {
                    case "MODEL_NAME" :
                        // Only the first field is used. It is the key into the local units
                        // database.
                        string deviceModel = data[0];

                        // The static unitInfo is replaced on every MODEL_NAME reply, and with null
                        // when the model is unknown. Handlers that read unitInfo after that point
                        // throw into their catch blocks.
                        unitInfo = KRouter.UnitsDatabase.UnitInfoReader.read(deviceModel);


                        if (unitInfo == null)
                        {
                            MessageDialog md = new MessageDialog("Error", "Unit " + deviceModel + " not supported", false);
                            md.backgroundColor = Color.White;
                            md.setTextColor(KStyle.K_STYLE_ERROR_COLOR);
                            md.ShowKDialog();

                            // By the time this reply arrives, the menu text was already set to
                            // Disconnect, so connect() takes its disconnect branch and drops the
                            // link to the unsupported model.
                            connect();
                        }
                        else
                        {
                            // The model is recorded for the device info dialog before the
                            // activeListening check, so it is kept even when the GUI is not
                            // rebuilt.
                            devInfo.ModelName = deviceModel;
                            // When the connection's activeListening is false, none of the GUI
                            // setup below runs, but the serial number is still requested.
                            if (currentConnection.activeListening)
                            {
                                Console.WriteLine("Audio Channels " + unitInfo.audioChannels);

                                // Every newly identified unit starts in audio-follow-video
                                // selection mode.
                                setSelectionMode(SELECTION_MODE.AFV);

                                string connectionType = currentConnection.getConnectionParams().connection_type.ToString();

                                string connectedStringTextPort = "connected to " + deviceModel + " via " + connectionType;

                                string connectedStringParam = "";
                                // Each cast matches the connection type string that precedes it.
                                // Any other connection type gets no bracketed suffix.
                                if (connectionType == "UDP") connectedStringParam = "(" + ((ConnectionUDP)currentConnection).udpParams.ipAddress + ")";
                                if (connectionType == "SERIAL") connectedStringParam = "(" + ((ConnectionSerial)currentConnection).serialParams.Port + ")";

                                connectedStringText = connectedStringTextPort + connectedStringParam;
                                this.lb_modelName.Text = connectedStringText;
                                arrangeStatusText();

                                // Globals.unitInfo has to be set before makeGuiFromUnitInfo runs,
                                // because several of its checks read Globals.unitInfo rather than
                                // the static field.
                                Globals.unitInfo = unitInfo;
                                // enableWindows(true) hides every capability button.
                                // makeGuiFromUnitInfo then re-shows them per unit, so these two
                                // calls must stay in this order.
                                enableWindows(true);
                                makeGuiFromUnitInfo();
                                base.EndSandClock();

                                // The first full status read is deferred by the 2 s timer rather
                                // than run here. That lets the device info replies finish before
                                // the status traffic starts.
                                getFirstStatusTimer.Start();
                            }
                        }
                        // Clearing serialNumber lets the next SERIAL_NUMBER reply through. Only
                        // that first reply per model query is used to load labels and icons; later
                        // ones are ignored.
                        serialNumber = null;
                        currentConnection.SendCommand("SERIAL_NUMBER", true);

                        break;
                    case "UNIT_VERSION":
                        // Version and unit name only feed devInfo, which the device info dialog
                        // shows.
                        devInfo.Version = data[0];
                        break;
                    case "UNIT_NAME":
                        devInfo.UnitName = data[0];
                        break;
                    case "SERIAL_NUMBER" :
                        if (serialNumber == null)
                        {
                            // A serial number that arrives before a supported model is known is
                            // ignored, and serialNumber stays null, so a later reply can still be
                            // used.
                            if (unitInfo != null)
                            {
                                serialNumber = data[0];
                                // Labels and icons are stored per model and serial number pair, so
                                // the same unit gets its saved names back on the next connection.
                                Globals.guiInfo= new GuiInfoData(unitInfo.modelName,serialNumber);
                                this.LoadGuiInfo();
                                devInfo.Sn = serialNumber;
                            }
                        }
                        break;
                    case "AUDIO":
                        {
                            int input = 0;
                            int output = 0;
                            try
                            {
                                // A reply can carry several route tokens, and each one is handled
                                // in turn. A parse error stops the loop, and tokens after the bad
                                // one are skipped.
                                for (int idx = 0; idx < data.Length; idx++)
                                {
                                    // Route tokens are "in>out" and 1-based on the wire;
                                    // subtracting 1 gives list indexes. For example, "3>2" gives
                                    // input 2 and output 1.
                                    input = int.Parse(data[idx].Split('>')[0]) - 1;
                                    // inString is the text after '>', which is the output side of
                                    // the token.
                                    string inString = data[idx].Split('>')[1];

                                    // On units with audio channels, an AUDIO reply only marks
                                    // which channel the selected output uses. The matrix is left
                                    // untouched.
                                    if (unitInfo.audioChannels > 0)
                                    {
                                        output = int.Parse(data[idx].Split('>')[1]) - 1;
                                        if (output == actualSelectedOutput)
                                        {
                                            // The value passed back here is 1-based again.
                                            this.inputsList.setAllAudioChannel(input + 1);
                                        }
                                    }
                                    else
                                    {
                                        // A "*" on the right means every output. In that case
                                        // output keeps its previous value and the route is applied
                                        // to all outputs instead.
                                        if (inString != "*") output = int.Parse(data[idx].Split('>')[1]) - 1;
                                        // sendToDevice is false for every route drawn from a
                                        // reply, so applying device state never sends a command
                                        // back.
                                        if (inString != "*") setRoute(input, output, "AUDIO", false);
                                        else setRouteToAll(input, "AUDIO", false);
                                        if (actualSelectedOutput == output || inString == "*")
                                        {
                                            // Only one audio source is highlighted per output, so
                                            // the previous highlight is cleared before the new
                                            // input is selected.
                                            this.inputsList.offInputAudio();
                                            this.inputsList.selectInputAudio(input);
                                        }
                                    }

                                }
                            }
                            catch { }
                            break;
                        }
                    case "VIDEO":
                        {
                            int input = 0;
                            int output = 0;
                            try
                            {
                                for (int idx = 0; idx < data.Length; idx++)
                                {
                                    // The token format is the same as for AUDIO: a 1-based
                                    // "in>out", with "*" standing for every output.
                                    input = int.Parse(data[idx].Split('>')[0]) - 1;
                                    string inString = data[idx].Split('>')[1];
                                    if (inString != "*") output = int.Parse(data[idx].Split('>')[1]) - 1;
                                    // When audio follows video, a VIDEO reply updates only the
                                    // video cell. Otherwise video routing carries the audio with
                                    // it, so the AV cell and both highlights are set.
                                    if (unitInfo.audioFollowVideo)
                                    {
                                        if (inString != "*") setRoute(input, output, "VIDEO", false);
                                        else
                                        {
                                            setRouteToAll(input, "VIDEO", false);
                                        }
                                        if (actualSelectedOutput == output || inString == "*")
                                        {
                                            this.inputsList.offInputVideo();
                                            this.inputsList.selectInputVideo(input);
                                        }
                                    }
                                    else
                                    {
                                        // Without audio-follow-video the cell is drawn as AV,
                                        // which is the same state that setRoute's AUDIO_VIDEO case
                                        // produces.
                                        if (inString != "*") setRoute(input, output, "AUDIO_VIDEO", false);
                                        else
                                        {
                                            setRouteToAll(input, "AUDIO_VIDEO", false);
                                        }
                                        if (actualSelectedOutput == output || inString == "*")
                                        {
                                            this.inputsList.offInputVideo();
                                            this.inputsList.selectInputVideo(input);

                                            this.inputsList.offInputAudio();
                                            this.inputsList.selectInputAudio(input);

                                            // A video-muted output shows no selected input, even
                                            // though a route exists.
                                            if (unitInfo.useVideoMute)
                                            {
                                                bool mute = this.outputList.GetMute(actualSelectedOutput);
                                                if (mute)
                                                {
                                                    this.inputsList.offInputVideo();
                                                    this.inputsList.offInputAudio();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch { }
                            break;
                        }
                    case "VMUTE":
                        {
                            // The reply is "output,state" with a 1-based output, and only state 1
                            // counts as muted. Unmuting does not re-highlight inputs here. The
                            // highlights come back on the next route reply or output selection.
                            int output = int.Parse(data[0])-1;
                            int mute = int.Parse(data[1]);
                            this.outputList.SetMute(output, mute == 1);
                            if (output== actualSelectedOutput)
                            {
                                if(mute==1)
                                {
                                    this.inputsList.offInputVideo();
                                    this.inputsList.offInputAudio();
                                }
                            }
                            break;
                        }
                    case "AUDIO_VIDEO":
                        {
                            try
                            {
                                // Only the first token of the reply is used. Any further tokens
                                // are ignored.
                                String[] route_data = data[0].Split('>');
                                int input = 0;
                                int output=0;
                                // Output-route units drive one input to the selected output. All
                                // other cells are cleared so the grid shows a single crosspoint.
                                // The input is remembered in actualSelectedInput and resent when
                                // another output is picked.
                                if (unitInfo.outputRoute)
                                {
                                    input = int.Parse(route_data[0]) - 1;
                                    actualSelectedInput = input;
                                    output = int.Parse(route_data[1]) - 1;
                                    this.inputsList.offInputVideo();
                                    this.inputsList.selectInputVideo(input);

                                    this.outputList.offOutputsVideo();
                                    this.outputList.selectOutput(output, true);
                                    for (int o = 0; o < unitInfo.outputs; o++)
                                        kMatrixView.clearOutputMatrix(o, KMatrixView.STATUS.NONE);

                                    setRoute(actualSelectedInput, output, "AUDIO_VIDEO", false);
                                }
                                else
                                {
                                    input = int.Parse(route_data[0]) - 1;
                                    if (route_data[1] == "*")
                                    {
                                        // A "*" draws the input as AV on every output directly and
                                        // refreshes the matrix once, instead of calling setRoute
                                        // for each output.
                                        for (output = 0; output < unitInfo.outputs; output++)
                                        {
                                            kMatrixView.clearOutputMatrix(output, KMatrixView.STATUS.VIDEO);
                                            kMatrixView.clearOutputMatrix(output, KMatrixView.STATUS.AUDIO);
                                            kMatrixView.addStatus(input, output, KMatrixView.STATUS.AV);
                                        }
                                        kMatrixView.RefreshMatrix();

                                    }
                                    else
                                    {
                                        output = int.Parse(route_data[1]) - 1;
                                        setRoute(input, output, "AUDIO_VIDEO", false);

                                    }

                                    // After the "*" loop, output equals unitInfo.outputs, so the
                                    // route_data check is what lets the highlight update in that
                                    // case.
                                    if (actualSelectedOutput == output || route_data[1] == "*")
                                    {
                                        this.inputsList.offInputVideo();
                                        this.inputsList.selectInputVideo(input);
                                        this.inputsList.offInputAudio();
                                        this.inputsList.selectInputAudio(input);
                                    }
                                }
                            }
                            catch { }

                            break;
                        }
                    case "AFV":
                        // A value of "0" means audio-follow-video is on. The control switches to
                        // mode 2 and the whole status is read again, because the routes may now
                        // differ.
                        if (data[0] == "0")
                        {
                            // Value 2 is the position that afvControl1_SelectionChange treats as
                            // audio-follow-video.
                            afvControl1.SelectionMode = 2;
                            getUnitStatus();
                        }
                        else afvControl1.SelectionMode = 0;
                        break;
                    case "VOLUME":
                        try
                        {
                            // With a mic volume index, the reply is "index,level" and only the
                            // matching index moves the slider. Without one, the reply is just the
                            // level.
                            if (unitInfo.outputMicVolume != -1)
                            {
                                int respIndex = int.Parse(data[0]);
                                if (respIndex == unitInfo.outputMicVolume)
                                {
                                    int vol = int.Parse(data[1]);
                                    this.kslider_volume.Level = vol;
                                    // lb_volume shows the same level as text.
                                    lb_volume.Text = "" + vol;
                                }
                            }
                            else
                            {
                                int vol = int.Parse(data[0]);
                                this.kslider_volume.Level = vol;
                                lb_volume.Text = "" + vol;
                            }
                        }
                        catch { }
                        break;
                    case "AUDIOLEVEL":
                        // Only output-direction replies ("OUT" or "2") move the slider, and only
                        // for the selected output. An ERR reply triggers a fresh query for that
                        // output.
                        if (data[0] == "OUT" || data[0] == "2")
                        {
                            try
                            {
                                // data[1] is a 1-based output that is compared after subtracting
                                // 1, and data[2] is the level.
                                int output = int.Parse(data[1]);
                                if (actualSelectedOutput == output - 1)
                                {
                                    int level = int.Parse(data[2]);
                                    this.kslider_volume.Level = level;
                                    lb_volume.Text = "" + level;

                                }
                            }
                            catch { }
                        }
                        else if(data[0].Contains("ERR"))
                        {
                            // The retry asks for the level of the currently selected output,
                            // whichever output the failed reply concerned.
                            string[] cmdVol = new string[]{"OUT",""+(actualSelectedOutput+1)};
                            currentConnection.SendCommand("AUDIOLEVEL", cmdVol, true);
                            commandWait();
                        }
                        break;
                    case "VIDEORESOLUTION":
                        {
                        try
                        {
                            // Mode 0 addresses inputs and anything else addresses outputs. The
                            // index is 1-based on the wire. A bad index or short reply is dropped
                            // by the catch.
                            int mode = int.Parse(data[0]);
                            int index = int.Parse(data[1]) - 1;
                            // A nonzero third field marks the native resolution. The fourth field
                            // is a resolution index that is stored on the port control.
                            bool isNative = int.Parse(data[2]) != 0;
                            int resIndex = int.Parse(data[3]);
                            if (mode == 0)
                            {
                                inputsList.inputs[index].resolutionIndex = resIndex;
                                inputsList.inputs[index].isNativeResolution = isNative;
                            }
                            else
                            {
                                outputList.outputs[index].resolutionIndex = resIndex;
                                outputList.outputs[index].isNativeResolution = isNative;

                            }
                        }
                        catch { }
                            Console.WriteLine("SET " + Thread.CurrentThread.ManagedThreadId);
                        }
                        break;
                    case "SIGNAL":
                        {
                        try
                        {
                            // The reply is "input,state" with a 1-based input. State 1 means a
                            // signal is present, and any other value means No Signal.
                            int index = int.Parse(data[0]) - 1;
                            int state = int.Parse(data[1]);
                            this.inputsList.inputs[index].HaveSignal = state==1;
                            // Online is only a placeholder. The SIG-TYPE reply to the query sent
                            // below replaces it with the signal type text.
                            this.inputsList.inputs[index].InputInfo = state == 1 ? "Online" : "No Signal";
                            // An input that just came online gets its HDCP and signal type
                            // queried, using the input form "1,n" as getUnitStatus does.
                            if (state == 1)
                            {
                                string[] status = new string[] { "1," + (index + 1) };
                                currentConnection.SendCommand("HDCP", status, true);
                                currentConnection.SendCommand("SIG-TYPE", status, true);
                            }

                        }
                        catch{}
                        break;
                        }
                    case "DISPLAY":
                        {
                        try
                        {
                            int index = int.Parse(data[0]) - 1;
                            int state = int.Parse(data[1]);
                            Console.WriteLine("DISPLAY >> index:" + index + " st:" + state);
                            // States 1 and 2 both count as a signal. getUnitStatus reads
                            // HaveSignal to decide which outputs get HDCP queries on partial
                            // reads.
                            this.outputList.outputs[index].HaveSignal = state == 1 || state==2;

                        }
                        catch { }
                        break;
                        }
                    case "HDCP":
                        {
                        try
                        {
                            // The fields are the direction, the 1-based index, a signal flag and
                            // the encryption state. haveSignla is the signal flag.
                            int sourceType = int.Parse(data[0]);
                            int index = int.Parse(data[1]) - 1;
                            int haveSignla = int.Parse(data[2]);
                            int state = int.Parse(data[3]);
                            
                            {
                                // The encryption flag is updated only while the signal field is
                                // nonzero; otherwise the last known value stays. In HDCP replies,
                                // direction 0 maps to outputs and anything else to inputs.
                                if (haveSignla != 0)
                                {
                                    if (sourceType == 0) this.outputList.outputs[index].IsEncrypted = state == 1;
                                    else this.inputsList.inputs[index].IsEncrypted = state == 1;
                                }
                            }
                        }
                        catch { }
                        break;
                        }
                    case "HDCP-STAT":
                        {
                        try
                        {
                            // Unlike HDCP, this reply has no signal field, so the encryption flag
                            // is always updated.
                            int sourceType = int.Parse(data[0]);
                            int index = int.Parse(data[1]) - 1;
                            int state = int.Parse(data[2]);
                            // In HDCP-STAT replies, direction 0 is applied to outputs and anything
                            // else to inputs.
                            if (sourceType == 0) this.outputList.outputs[index].IsEncrypted = state == 1;
                            else this.inputsList.inputs[index].IsEncrypted = state == 1;
                        }
                        catch { }
                        break;
                        }
                    case "SIG-TYPE":
                        {
                        try
                        {
                            // Direction 0 writes the output's info label and direction 1 the
                            // input's. Any other direction value changes nothing.
                            int sourceType = int.Parse(data[0]);
                            int index = int.Parse(data[1]) - 1;
                            // The numeric signal type is looked up in TableConverter.SIGNAL_TYPE.
                            // An out-of-range code throws and is swallowed by the catch.
                            string st = TableConverter.SIGNAL_TYPE[int.Parse(data[2])];
                            if (sourceType == 0) this.outputList.outputs[index].OutputInfo = st;
                            if (sourceType == 1) this.inputsList.inputs[index].InputInfo = st;
                        }
                        catch { }
                        break;
                        }
                    case "GENLOCK":
                        try
                        {
                            // List-style units read the third field and show the matching table
                            // text in the combo. Other units store the first field as the genlock
                            // index that btn_genlock_Click highlights.
                            if (unitInfo.genLockList)
                            {
                                int state = int.Parse(data[2]);
                                cmb_genlockList.setText(TableConverter.GENLOCK_TABLE[state]);
                            }
                            else
                            {
                                int state = int.Parse(data[0]);
                                this.actualGenlockIndex = state;
                            }
                        }
                        catch { }
                        break;
                    case "RECALL_SETUP":
                        {
                            // After a preset recall the routes are read again. Over RS232 the code
                            // pauses 100 ms first.
                            if (currentConnection.getConnectionParams().connection_type == CONNECTION_TYPE.SERIAL)
                            {
                                Thread.Sleep(100);
                            }

                            // refreshInputs re-reads routes and input signals only. Volume, mute,
                            // HDCP and pattern state are not queried again here.
                            refreshInputs();
                            break;
                        }

                    case "VIDEOSTATE":
                        {
                            try
                            {
                                // The input is 1-based. Only replies whose second field contains
                                // ON change the LED: to NOSIGNAL when the third field contains
                                // MUTE, and to SIGNAL otherwise. Other replies leave the LED
                                // unchanged.
                                int input = int.Parse(data[0]);
                                if (data[1].Contains("ON"))
                                {
                                    if (data[2].Contains("MUTE")) this.inputsList.inputs[input - 1].LedStatus = KRouter.Controls.KInputControl.LED_STATUS.NOSIGNAL;
                                    else this.inputsList.inputs[input - 1].LedStatus = KRouter.Controls.KInputControl.LED_STATUS.SIGNAL;
                                }
                            }
                            catch { }
                            break;
                        }
                    case "MUTE":
                    case "TALKOVER":
                        {
                            try
                            {
                                if (unitInfo.outputMicVolume != -1)
                                {
                                    if (type != "TALKOVER") break; // on a mic unit the button is the talk-over button
                                    bool talkOver = data[0].Contains("1");
                                    // Tag holds the value the next click will send. After a
                                    // "muted" reply the Tag is "0", so the next click unmutes. Mic
                                    // units report a single talk-over flag instead of an output
                                    // and state.
                                    this.btn_mute.Tag = talkOver ? "0" : "1";
                                    this.btn_mute.Image = talkOver ? Properties.Resources.mic_on : Properties.Resources.mic_over;
                                    this.toolTip1.SetToolTip(this.btn_mute, "Talk over ON/OFF");

                                }
                                else
                                {
                                    // Non-mic units reply "output,state" with a 1-based output.
                                    // Replies for other outputs are ignored, because the button
                                    // only reflects the selected output.
                                    int output = int.Parse(data[0]);
                                    if (this.actualSelectedOutput == output - 1)
                                    {
                                        bool muted = data[1].Contains("1");
                                        this.btn_mute.Tag = muted ? "0" : "1";
                                        this.btn_mute.Image = muted ? Properties.Resources.muteON : Properties.Resources.muteOFF;
                                        // The slider is disabled while the selected output is
                                        // muted.
                                        this.kslider_volume.IsEnabled = !muted;
                                        this.toolTip1.SetToolTip(this.btn_mute, "Mute/Unmute volume output");
                                    }
                                }
                            }
                            catch { }
                            break;
                        }
                    case "EMBAUD":
                        // The button is selected when the value contains "1". btn_Spdif_Click
                        // sends the opposite of this state.
                        this.btn_spdif.Selected = data[0].Contains("1");
                        break;
                    case "PATTERN":
                        try
                        {
                            // patternActive is kept for every output, so outputList_selectedClick
                            // can restore the view when an output is picked. The visible input or
                            // pattern mode only changes for the selected output, while
                            // patternsList.selectPattern runs for any output that reports a
                            // pattern.
                            int output = int.Parse(data[0]) - 1;
                            int pattern = int.Parse(data[1]);
                            // A pattern of 0 means none is active. Pattern numbers are 1-based on
                            // the wire, while the list is 0-based.
                            if (pattern == 0)
                            {
                                this.outputList.patternActive[output] = false;
                                if(output== actualSelectedOutput) this.selectPatternMode(false);
                            }
                            else
                            {
                                this.outputList.patternActive[output] = true;
                                patternsList.selectPattern(pattern-1);
                                if (output == actualSelectedOutput) this.selectPatternMode(true);
                            }
                        }
                        catch { }
                        break;
                    case "PANEL_LOCK":
                        {
                            try
                            {

                                string state = data[0];
                                // The device may answer ON/OFF or 1/0; both are normalised to "1"
                                // or "0" before comparing.
                                state = state.Replace("ON", "1");
                                state = state.Replace("OFF", "0");
                                // The icon and Tag change only here, in reply to the device.
                                setPanelLock(state=="1");
                            } catch { }
                        break;
                        }

                }

            }
        }

        /// <summary>
        /// Switches the model label between the blinking lost state and the saved connection text.
        /// It is called with false on every reply and on disconnect, and with true on each timeout
        /// tick.
        /// </summary>
        private void setConnectionLost(bool connectionLost)
        {
            if (connectionLost)
            {
                this.lb_modelName.Text = "CONNECTION LOST";
                this.lb_modelName.ForeColor = Color.Maroon;
                // The blink timer toggles the label's visibility every 300 ms until any reply
                // arrives.
                connectionLostBlinkTimer.Start();
            }
            else
            {
                this.lb_modelName.Text = connectedStringText;
                lb_modelName.ForeColor = Color.Black;
                connectionLostBlinkTimer.Stop();
                // The label is forced visible, since blinking may have stopped on a hidden phase.
                lb_modelName.Visible = true;
            }

        }

        /// <summary>
        /// Copies the per-port labels and icons from Globals.guiInfo into the list controls, for as
        /// many ports as the controls currently hold. Globals.guiInfo is created by the
        /// SERIAL_NUMBER reply; until then every index throws and is skipped.
        /// </summary>
        private void LoadGuiInfo()
        {
            // Labels and icons are best-effort. A failing index is skipped so the rest still load.
            for (int idx = 0; idx < this.inputsList.inputs.Length; idx++)
            {
                try
                {
                    this.inputsList.setLabel(idx, Globals.guiInfo.getInputLabel(idx));
                    this.inputsList.setIcon(idx, Globals.guiInfo.getInputIcon(idx));
                }
                catch { }
            }
            for (int idx = 0; idx < this.outputList.outputs.Length; idx++)
            {
                try
                {
                    this.outputList.setLabel(idx, Globals.guiInfo.getOutputLabel(idx));
                    this.outputList.setIcon(idx, Globals.guiInfo.getOutputIcon(idx));
                }
                catch { }
            }
        }

        /// <summary>
        /// All queries run synchronously on the calling thread, paced by commandWait. The task is
        /// created only after the work is done, so awaiting it waits on nothing but a trivial
        /// result.
        /// </summary>
        public Task<Boolean> getUnitStatus(bool noRoute = false)
        {
            // Without a known unit or a live link nothing is sent and getCompleteStatus stays set,
            // so the next call is still a complete read.
            if (unitInfo != null)
            {
                if (currentConnection != null)
                {
                    if (currentConnection.isConnected())
                    {
                        // The AFV query, and the HDCP queries for outputs and inputs without a
                        // signal, run only on a complete read. getCompleteStatus is set on each new
                        // connection and cleared at the end, so later calls skip them.
                        if (getCompleteStatus)
                            if (unitInfo.useAvCommand) currentConnection.SendCommand("AFV", null, true);
                        // PANEL_LOCK is read on every call, whether the read is full or partial.
                        currentConnection.SendCommand("PANEL_LOCK", null, true);

                        // noRoute keeps the current matrix and skips the per-output route queries.
                        // The refresh timer uses it on most ticks.
                        if (!noRoute) kMatrixView.clearMatrix();


                        if (unitInfo.oneCommandIO)
                        {
                            // Units that support one-command IO get a single wildcard query each
                            // for audio and video instead of one query per output.
                            currentConnection.SendWaitResponse("#AUD? *\r", "AUD", 2);
                            commandWait();
                            currentConnection.SendWaitResponse("#VID? *\r", "VID", 2);
                            commandWait();
                        }
                        else
                        {

                            // Outputs are queried one after another with 1-based numbers, each
                            // query followed by commandWait. With 8 outputs and a wait of 50 ms,
                            // the route queries alone block for about 800 ms.
                            for (int output = 0; output < unitInfo.outputs; output++)
                            {

                                string[] param = new String[] { "" + (output + 1) };

                                if (!noRoute)
                                {
                                    // A separate audio query is needed only when audio can be
                                    // routed apart from video, or when the unit has no AV command.
                                    if (unitInfo.audioFollowVideo || !unitInfo.useAvCommand)
                                    {
                                        currentConnection.SendCommand("AUDIO", param, true);
                                        commandWait();
                                    }
                                    currentConnection.SendCommand("VIDEO", param, true);
                                    commandWait();
                                    // The VMUTE query is sent as raw text and is not followed by a
                                    // wait.
                                    if (unitInfo.useVideoMute)
                                    {
                                        currentConnection.Send("#VMUTE? " + (output + 1) + "\r");
                                    }

                                }


                            }

                            // Units with audio channels need the wildcard audio query even in
                            // per-output mode, so the channel markers get filled.
                            if (unitInfo.audioChannels > 0)
                            {
                                currentConnection.SendWaitResponse("#AUD? *\r", "AUD", 2);
                                commandWait();

                            }

                        }

                        // DISPLAY and SIGNAL are queried for every port. Their replies set
                        // HaveSignal on outputs and inputs, and the HDCP loops below consult that
                        // flag.
                        if (unitInfo.videoSignalSupport)
                        {

                            for (int output = 0; output < unitInfo.outputs; output++)
                            {
                                string[] param = new String[] { "" + (output + 1) };
                                currentConnection.SendCommand("DISPLAY", param, true);
                                commandWait();
                            }

                            for (int input = 0; input < unitInfo.inputs; input++)
                            {
                                string[] param = new String[] { "" + (input + 1) };
                                currentConnection.SendCommand("SIGNAL", param, true);
                                commandWait();
                            }
                        }
                        if (unitInfo.showSignalStatus)
                        {
                            for (int output = 0; output < unitInfo.outputs; output++)
                            {
                                string[] param = new String[] { "" + (output + 1) };
                                // HaveSignal holds what earlier replies set. When this runs on the
                                // UI thread, replies to the DISPLAY queries above are handled only
                                // after this method returns, because they arrive through
                                // BeginInvoke.
                                if (this.outputList.outputs[output].HaveSignal || getCompleteStatus)
                                {
                                    // Outputs are addressed as "0,n" and inputs as "1,n", which
                                    // matches the direction field that the HDCP, HDCP-STAT and
                                    // SIG-TYPE handlers parse.
                                    param[0] = "0," + (output + 1);
                                    currentConnection.SendCommand("HDCP", param, true);
                                    commandWait();
                                    currentConnection.SendCommand("HDCP-STAT", param, true);
                                    commandWait();
                                    currentConnection.SendCommand("SIG-TYPE", param, true);
                                    commandWait();
                                    if (Globals.unitInfo.havePatterns)
                                    {
                                        // PATTERN takes only the 1-based output, so the parameter
                                        // is rewritten from the "0,n" form.
                                        param[0] = "" + (output + 1);
                                        currentConnection.SendCommand("PATTERN" , param, true);
                                        commandWait();
                                    }
                                }
                            }
                            for (int input = 0; input < unitInfo.inputs; input++)
                            {
                                if (this.inputsList.inputs[input].HaveSignal || getCompleteStatus)
                                {
                                    string[] param = new String[] { "1," + (input + 1) };
                                    currentConnection.SendCommand("HDCP", param, true);
                                    commandWait();
                                    currentConnection.SendCommand("HDCP-STAT", param, true);
                                    commandWait();
                                    currentConnection.SendCommand("SIG-TYPE", param, true);
                                    commandWait();

                                }
                            }
                        }
                        // Mic units report their talk-over state, which the TALKOVER handler turns
                        // into the button's image and Tag.
                        if (unitInfo.outputMicVolume != -1)
                        {
                            sendCommand("TALKOVER", null, true);
                            commandWait();
                        }
                        if (unitInfo.outputVolume )
                        {
                            // Mute state is read for the selected output only. The slider follows
                            // whichever output is selected.
                            currentConnection.Send("#MUTE?" + (actualSelectedOutput + 1) + "\r");
                            commandWait();
                            // VOLUME units read one shared level, adding the mic index when one is
                            // set. All other units read AUDIOLEVEL for the selected output only.
                            if (unitInfo.outputVolumeCommand == "VOLUME")
                            {
                                if (unitInfo.outputMicVolume != -1)
                                {
                                    string[] param = new string[] { "" + unitInfo.outputMicVolume };
                                    sendCommand("VOLUME", param, true);
                                    commandWait();
                                }
                                else
                                {
                                    currentConnection.SendCommand("VOLUME", null, true);
                                    commandWait();
                                }
                            }
                            else
                            {
                                string[] param1 = new string[] { "OUT", "" + (actualSelectedOutput + 1) };
                                currentConnection.SendCommand("AUDIOLEVEL", param1, true);
                                commandWait();


                            }
                        }
                        if (unitInfo.haveSPDIF)
                        {
                            currentConnection.SendCommand("EMBAUD", null, true);
                            commandWait();
                        }
                        // "1" is the GENLOCK query parameter used for non-list units.
                        string[] action = new String[] { "1" };

                        if (unitInfo.showGenLock)
                        {
                            // List-style genlock units are queried with a raw command. Other units
                            // use the GENLOCK command with action "1".
                            if (unitInfo.genLockList) currentConnection.Send("#GNLCK? 1\r");
                            else currentConnection.SendCommand("GENLOCK", action, true);
                        }

                        getCompleteStatus = false;
                    }
                }
            }

            return Task.Factory.StartNew(() =>  true );
        }
        /// <summary>
        /// This is a per-unit pacing delay in milliseconds; zero or negative means none. It blocks
        /// the calling thread, which is usually the UI thread.
        /// </summary>
        private void commandWait()
        {
            // unitInfo must be set. Every caller runs only after a unit has been identified, and a
            // null unitInfo would throw here.
            if (unitInfo.sendCommandWait > 0)
                Thread.Sleep(unitInfo.sendCommandWait);

        }

        /// <summary>
        /// Every output cell is updated locally first. The device then gets a single "n&gt;*"
        /// command, where n is the 1-based input.
        /// </summary>
        public void setRouteToAll(int input, string type, bool sendToDevice)
        {
            // commandName is used only when sendToDevice is true. AUDIO and VIDEO pass through
            // unchanged, and only AUDIO_VIDEO depends on the unit's audio-follow-video capability.
            string commandName = type;
            if (type == "AUDIO_VIDEO")
            {
                if (unitInfo.audioFollowVideo) commandName = "AUDIO_VIDEO";
                else commandName = "VIDEO";
            }

            // outputList.Count is the number of output controls, which makeGuiFromUnitInfo sets to
            // unitInfo.outputs. Each cell is redrawn without sending anything.
            for (int output = 0; output < outputList.Count; output++)
            {
                setRoute(input, output, type, false);
            }


            if (sendToDevice)
            {
                if (unitInfo.useAvCommand)
                {
                    // AFV is sent before the route: "0" when in audio-follow-video mode, "1"
                    // otherwise. The device then applies the route in the current mode.
                    string[] param2 = new String[] { actualSelectionMode == SELECTION_MODE.AFV? "0" : "1" };
                    sendCommand("AFV", param2, false);
                }
                string[] param = new string[] { "" + (input + 1) + ">*" };
                sendCommand(commandName, param, false);
                // Units without the AV command also get the AUD command with the same "n>*"
                // parameter.
                if (!unitInfo.useAvCommand)
                {
                    sendCommand("AUD", param, false);
                }
            }
        }

        /// <summary>
        /// An input of -1 means no source, so the cell is cleared and nothing is added. The wire
        /// form is 1-based, so input 2 and output 0 are sent as "3&gt;1".
        /// </summary>
        public void setRoute(int input, int output, string type, bool sendToDevice)
        {
            string commandName = "";
            // The switch redraws the matrix cell for the type and picks the command name.
            // NO_AUDIO, NO_VIDEO and NONE redraw exactly like AUDIO, VIDEO and AUDIO_VIDEO.
            switch (type)
            {
                case "AUDIO":
                case "NO_AUDIO":
                    kMatrixView.clearOutputMatrix(output, KMatrixView.STATUS.AUDIO);
                    if (input >= 0)kMatrixView.addStatus(input, output, KMatrixView.STATUS.AUDIO);
                    kMatrixView.RefreshMatrix();
                    commandName = "AUDIO";
                    break;
                case "NO_VIDEO":
                case "VIDEO":
                    kMatrixView.clearOutputMatrix(output, KMatrixView.STATUS.VIDEO);
                    if (input >= 0)kMatrixView.addStatus(input, output, KMatrixView.STATUS.VIDEO);
                    kMatrixView.RefreshMatrix();
                    commandName = "VIDEO";
                    break;
                case "NONE":
                case "AUDIO_VIDEO":
                    kMatrixView.clearOutputMatrix(output, KMatrixView.STATUS.VIDEO);
                    kMatrixView.clearOutputMatrix(output, KMatrixView.STATUS.AUDIO);
                    if (input >= 0)kMatrixView.addStatus(input, output, KMatrixView.STATUS.AV);
                    kMatrixView.RefreshMatrix();

                    // AUDIO_VIDEO goes out as AUDIO_VIDEO only on audio-follow-video units that
                    // have the AV command. Every other unit receives VIDEO.
                    if (unitInfo.audioFollowVideo)
                        if (unitInfo.useAvCommand)
                            commandName = "AUDIO_VIDEO";
                        else
                            commandName = "VIDEO";
                    else commandName = "VIDEO";
                    break;

            }

            if (sendToDevice)
            {


                // On audio-follow-video units, AFV goes out before each route, so the device
                // applies the route in the window's current selection mode: "0" for AFV and "1"
                // for the single modes.
                if (unitInfo.audioFollowVideo)
                {
                    string[] param2 = new String[] {actualSelectionMode == SELECTION_MODE.AFV ?  "0" : "1" };
                    sendCommand("AFV", param2, false);
                }
                // Only real route types send the route command and move the selection to this
                // output. The NO_ and NONE types take the branch below.
                if (type == "AUDIO" || type == "VIDEO" || type == "AUDIO_VIDEO")
                {
                    if (unitInfo.useVideoMute)
                    {
                        // If the output is video-muted, it is unmuted first so the new route
                        // becomes visible.
                        if (this.outputList.GetMute(output))
                        {
                            currentConnection.Send("#VMUTE " + (output + 1) + ",0\r");
                            commandWait();
                        }
                    }

                    string[] param = new string[] { "" + (input + 1) + ">" + (output + 1) };
                    sendCommand(commandName, param, false);
                    actualSelectedOutput = output; // selectOutput and the reply handlers read the selected output from here
                    selectOutput(output);
                }
                else
                     if (unitInfo.haveInputZero && (type == "NO_AUDIO" || type == "NO_VIDEO" || type == "NONE"))
                    {
                        if (unitInfo.useVideoMute)
                        {
                            currentConnection.Send("#VMUTE " + (output + 1) + ",1\r");

                        }
                        else
                        {
                            string[] param = new string[] { "0>" + (output + 1) };
                            sendCommand(commandName, param, false);
                        }
                    }
            }
        }


        /// <summary>
        /// Overload for commands that take no parameters.
        /// </summary>
        private void sendCommand(string command,bool isGet)
        {
            sendCommand(command, null,isGet);
        }

        /// <summary>
        /// User-driven writes go through here, so take mode captures them. Status queries that call
        /// currentConnection directly bypass the queue.
        /// </summary>
        private void sendCommand(string command, string[] param, bool isGet)
        {
            if (currentConnection != null)
            {
                // In take mode, commands are queued rather than sent. Take replays them in order,
                // 50 ms apart.
                if (setOnlineMode) currentConnection.SendCommand(command, param,isGet);
                else
                {
                    commandManager.addCommand(command, param,isGet);
                }
            }
        }

        /// <summary>
        /// Replays the queue while staying in take mode, then re-reads status. The 50 ms sleeps run
        /// on the UI thread, so a queue of 20 commands freezes the window for about one second.
        /// </summary>
        private async void btn_take_Click(object sender, EventArgs e)
        {
            if (currentConnection != null)
            {
                for (int c = 0; c < commandManager.commandList.Count; c++)
                {
                    currentConnection.SendCommand(
                        commandManager.commandList[c].command,
                        commandManager.commandList[c].parameters,
                        commandManager.commandList[c].isGet);

                    Thread.Sleep(50);
                }
                commandManager.clearList();

                // The status read redraws the matrix from the device, replacing the local drawing
                // that setRoute made when each command was queued.
                await getUnitStatus();
            }
        }

        /// <summary>
        /// Leaving take mode replays the queue and then re-reads status. Preset buttons are enabled
        /// only while the cancel icon is hidden, that is, in online mode.
        /// </summary>
        private async void btn_setMode_Click(object sender, EventArgs e)
        {
            // Entering take mode only changes the icons. Leaving it replays the queue exactly as
            // Take does.
            setOnlineMode = !setOnlineMode;
            if (setOnlineMode)
            {
                pb_TakeModeCancel.Visible = false;
                this.btn_takeMode.Image = Properties.Resources.recordTake;

                if (currentConnection != null)
                {
                    // The count is read once before the loop.
                    int listLenght = commandManager.commandList.Count;
                    for (int c = 0; c < listLenght; c++)
                    {
                        currentConnection.SendCommand(
                            commandManager.commandList[c].command,
                            commandManager.commandList[c].parameters,
                            commandManager.commandList[c].isGet);

                        Thread.Sleep(50);
                    }

                    commandManager.clearList();
                    await getUnitStatus();
                }
            }
            else
            {
                pb_TakeModeCancel.Visible = true;
                this.btn_takeMode.Image = Properties.Resources.playTake;
            }

            this.btn_saveHP.setEnableButton(!this.pb_TakeModeCancel.Visible);
            this.btn_loadHP.setEnableButton(!this.pb_TakeModeCancel.Visible);
        }

        private void pb_TakeModeCancel_Click(object sender, EventArgs e)
        {
            CancelTakeMode();
        }
        /// <summary>
        /// This discards the queued commands. Status is then re-read, because setRoute had already
        /// changed the local display for each queued route.
        /// </summary>
        private void CancelTakeMode()
        {
            // Online mode is forced back on whatever state the window was in before.
            setOnlineMode = true;
            pb_TakeModeCancel.Visible = false;
            this.btn_takeMode.Image = Properties.Resources.recordTake;
            commandManager.clearList();
            this.btn_saveHP.setEnableButton(!this.pb_TakeModeCancel.Visible);
            this.btn_loadHP.setEnableButton(!this.pb_TakeModeCancel.Visible);
            getUnitStatus();
        }

        /// <summary>
        /// Records the mode and shows its label text. The main panel colours are set separately by
        /// afvControl1_SelectionChange.
        /// </summary>
        private void setSelectionMode(SELECTION_MODE mode)
        {

            actualSelectionMode = mode;
            switch (mode)
            {
                case SELECTION_MODE.VID:
                    this.lb_selectionText.Text = "Video";
                    break;
                case SELECTION_MODE.AUD:
                    this.lb_selectionText.Text = "Audio";
                    break;
                case SELECTION_MODE.AFV:
                    this.lb_selectionText.Text = "Audio follow Video";
                    break;
            }
        }

        /// <summary>
        /// Input highlights are rebuilt from the matrix cells, not fetched from the device. A
        /// video-muted output shows none.
        /// </summary>
        private void selectOutput(int index)
        {
            this.outputList.selectOutput(index, true);
            this.inputsList.offInputAudio();
            this.inputsList.offInputVideo();
            // Each input row of the given output column is read. An AV cell lights both the audio
            // and the video highlight for that input.
            for (int idx = 0; idx < unitInfo.inputs; idx++)
            {
                KMatrixView.STATUS st = kMatrixView.getStatus(idx, index);
                if (st == KMatrixView.STATUS.AUDIO || st == KMatrixView.STATUS.AV)
                {
                    // The mute check reads actualSelectedOutput, not index, so callers must set
                    // actualSelectedOutput before calling this.
                    if (!unitInfo.useVideoMute)
                        this.inputsList.selectInputAudio(idx);
                    else if (!this.outputList.GetMute(actualSelectedOutput))
                        this.inputsList.selectInputAudio(idx);

                }

                if (st == KMatrixView.STATUS.VIDEO || st == KMatrixView.STATUS.AV)
                {
                    if (!unitInfo.useVideoMute)
                        this.inputsList.selectInputVideo(idx);
                    else if (!this.outputList.GetMute(actualSelectedOutput))
                        this.inputsList.selectInputVideo(idx);
                }
            }

        }

        /// <summary>
        /// A matrix click maps the current selection mode to a route type and passes it to setRoute
        /// with sendToDevice true, so it is sent at once or queued in take mode.
        /// </summary>
        private void kMatrixView_selectedClick(object sender, int input, int output, KMatrixView.STATUS status)
        {
            hideDialogs();

            // AUDIO is only the starting value. Each of the three modes overwrites it.
            string commandName = "AUDIO";

            if (actualSelectionMode == SELECTION_MODE.VID)
            {
                commandName = "VIDEO";
            }
            else
                if (actualSelectionMode == SELECTION_MODE.AUD)
                {
                    commandName = "AUDIO";

                }
                else
                    if (actualSelectionMode == SELECTION_MODE.AFV)
                    {
                        commandName = "AUDIO_VIDEO";
                    }

            setRoute(input, output, commandName, true);
        }

        private void outputList_selectedClick(object sender, int index)
        {
            hideDialogs();
            // Units with audio channels ask for the channel of the newly selected output, so the
            // channel marks on the inputs follow the selection.
            if (currentConnection != null)
                if (unitInfo.audioChannels > 0)
                    currentConnection.Send("#AUD? " + (index + 1) + "\r");
            // actualSelectedOutput must be set before selectOutput, because selectOutput reads the
            // mute state of actualSelectedOutput.
            actualSelectedOutput = index;
            selectOutput(index);
            if (unitInfo.outputRoute)
            {
                // Output-route units resend the remembered input to the newly selected output at
                // once.
                currentConnection.Send("#AV " + (this.actualSelectedInput + 1) + ">" + (index + 1) + "\r");
            }
            // Switching outputs also switches the inputs/patterns view to that output's pattern
            // state.
            if (Globals.unitInfo.havePatterns) this.selectPatternMode(this.outputList.patternActive[index]);
            if (unitInfo.outputVolume )
            {
                // Outputs using AUDIOLEVEL are per output, so level and mute are re-read for each
                // selection. Units using VOLUME keep one shared level.
                if (unitInfo.outputVolumeCommand != "VOLUME")
                {
                    string[] param = new string[] { "OUT", "" + (actualSelectedOutput + 1) };
                    currentConnection.SendCommand("AUDIOLEVEL", param, true);
                    commandWait();

                        currentConnection.Send("#MUTE?" + (actualSelectedOutput + 1) + "\r");
                        commandWait();
                }
            }
        }


        /// <summary>
        /// Routes the clicked input to outputs taken from getCheckedOutputs. It calls setRoute with
        /// sendToDevice true for each entry it visits, with 10 ms between them.
        /// </summary>
        private void inputsList_selectedClick(object sender, int index, KRouter.Controls.KInputControl.SELECTION_TYPE selectionType)
        {
            hideDialogs();

            // The checked outputs come back as 1-based number strings.
            string[] outputsList = outputList.getCheckedOutputs();
            // An index of -1 comes from btn_inputOff_Click and means no source. setRoute then only
            // clears cells and sends "0>n".
            actualSelectedInput = index;
            string commandName = "AUDIO_VIDEO";
            if (selectionType == KRouter.Controls.KInputControl.SELECTION_TYPE.AUDIO) commandName = "AUDIO";
            else if (selectionType == KRouter.Controls.KInputControl.SELECTION_TYPE.VIDEO) commandName = "VIDEO";
            else if (selectionType == KRouter.Controls.KInputControl.SELECTION_TYPE.NO_AUDIO) commandName = "NO_AUDIO";
            else if (selectionType == KRouter.Controls.KInputControl.SELECTION_TYPE.NO_VIDEO) commandName = "NO_VIDEO";
            else if (selectionType == KRouter.Controls.KInputControl.SELECTION_TYPE.NONE) commandName = "NONE";
            else commandName = "AUDIO_VIDEO";


            for (int idx = 0; idx < (outputsList.Length - 1); idx++)
            {
                int output = int.Parse(outputsList[idx]) - 1;



                setRoute(index, output, commandName, true);
                System.Threading.Thread.Sleep(10);
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void selectionModeClick(object sender, EventArgs e)
        {

        }

        private void KRouterMainWindow_Load(object sender, EventArgs e)
        {
            // The saved bounds and view mode from the last close are restored here.
            this.Location = Properties.Settings.Default.Location;
            if (!Properties.Settings.Default.Size.IsEmpty) this.Size = Properties.Settings.Default.Size; // Mono does not clamp 0,0 to MinimumSize
            // The window always opens in Normal state, and the saved Maximised setting is not
            // read.
            this.WindowState = FormWindowState.Normal;

            // The stored string is converted back to VIEWMODE. FormClosing writes it with
            // convertEnumToString.
            viewMode = Globals.convertToEnum<VIEWMODE>(Properties.Settings.Default.ViewMode);

            ArrangeGui();
        }

       

        private void presetsSoftware_selectedClick(object sender, int index)
        {
        }

       

        /// <summary>
        /// Re-reads routes and input signals after a preset recall. With oneCommandIO, audio is
        /// read only on audio-follow-video units. Otherwise VIDEO and AUDIO go out per output
        /// through sendCommand, so in take mode they are queued rather than sent.
        /// </summary>
        public void refreshInputs()
        {
            if (unitInfo.oneCommandIO)
            {
                if (unitInfo.audioFollowVideo)
                {
                    currentConnection.SendWaitResponse("#AUD? *\r", "AUD", 2);
                    commandWait();
                }
                currentConnection.SendWaitResponse("#VID? *\r", "VID", 2);
                commandWait();

            }
            for (int output = 0; output < unitInfo.outputs; output++)
            {
                string[] param = new String[] { "" + (output + 1) };
                if (!unitInfo.oneCommandIO)
                {
                    sendCommand("VIDEO", param, true);
                    sendCommand("AUDIO", param, true);
                }

                // This applies the same pacing as commandWait, written out inline, once per
                // output.
                if (unitInfo.sendCommandWait > 0) System.Threading.Thread.Sleep(unitInfo.sendCommandWait);
            }
            if (unitInfo.videoSignalSupport)
                for (int input = 0; input < unitInfo.inputs; input++) { sendCommand("SIGNAL", new String[] { "" + (input + 1) }, true); commandWait(); }

        }

        /// <summary>
        /// The mode set by the load or save button decides whether the clicked preset is recalled
        /// or stored.
        /// </summary>
        private void presetsHardware_selectedClick(object sender, int index)
        {
            string[] param;
            switch (selectedPresetMode)
            {
                case presetMode.HARDWARE_LOAD:

                    param = new String[] { "" + index };
                    // Recall sends the preset index as given. The reply triggers refreshInputs
                    // through RECALL_SETUP.
                    sendCommand("RECALL_SETUP", param, false);
                    break;
                case presetMode.HADRWARE_SAVE:
                    ConfirmDialog cd = new ConfirmDialog();
                    cd.setText("STORE PRESET", "This operation overrides the" + "\r\n" + "saved data on this preset." + "\r\n" + "Continue?");
                    cd.Dialog_icon = ConfirmDialog.DIALOG_ICON.QUESTION;
                    cd.DialogButtonsText = ConfirmDialog.BUTTONS_TEXT.YES_NO;

                    // The store command goes out only after the user confirms the overwrite.
                    if (cd.ShowDialog() == DialogResult.OK)
                    {
                        param = new String[] { "" + index };
						sendCommand("STORE_SETUP", param, false);
                    }
                    break;
            }

            // The preset strip closes after any choice, including a declined store.
            presetsHardware.Visible = false;
        }

        private void btn_loadHP_Click(object sender, EventArgs e)
        {
            selectedPresetMode = presetMode.HARDWARE_LOAD;
            // The single preset strip is moved under whichever button opened it.
            // selectedPresetMode decides whether a click loads or stores.
            presetsHardware.Location = new System.Drawing.Point(btn_loadHP.Location.X, presetsHardware.Location.Y);
            presetsHardware.Visible = !presetsHardware.Visible;
        }

        private void btn_saveHP_Click(object sender, EventArgs e)
        {
            // This uses the same strip as load, moved under this button and switched to store
            // mode.
            selectedPresetMode = presetMode.HADRWARE_SAVE;
            presetsHardware.Location = new System.Drawing.Point(btn_saveHP.Location.X, presetsHardware.Location.Y);
            presetsHardware.Visible = !presetsHardware.Visible;
        }

        /// <summary>
        /// The software preset modes are only recorded here.
        /// </summary>
        private void btn_loadSP_Click(object sender, EventArgs e)
        {
            selectedPresetMode = presetMode.SOFTWARE_LOAD;
        }

        private void btn_saveSP_Click(object sender, EventArgs e)
        {
            selectedPresetMode = presetMode.SOFTWARE_SAVE;

        }

        /// <summary>
        /// Moving the mouse off the strip closes it without a choice.
        /// </summary>
        private void pnl_preset_hardware_MouseLeave(object sender, EventArgs e)
        {
            presetsHardware.Visible = false;
        }

        /// <summary>
        /// Opens the properties editor for one output. Custom resolutions are loaded first when the
        /// unit supports them. One property getter is added per entry of
        /// unitInfo.outputPropertiesCommands. The edited label and icon are saved back to
        /// Globals.guiInfo and to disk afterwards.
        /// </summary>
        public void outputList_selectedRightClick(object sender, int index)
        {
            if (Globals.unitInfo.haveCustomResolutions)
            {
                // Custom resolutions are read from the device once, on first use, and then kept.
                if (Globals.customResolutionTable == null) Globals.loadResolutionsFromDevice();
            }
            KRouter.Dialogs.PropertiesEditor pe = new KRouter.Dialogs.PropertiesEditor();
            // If building a getter throws, the remaining getters are skipped, but the dialog still
            // opens with those already added.
            try
            {
                for (int idx = 0; idx < unitInfo.outputPropertiesCommands.Length; idx++)
                {
                    PropertiesGetter pg = new PropertiesGetter(currentConnection, 1, index + 1, unitInfo.outputPropertiesCommands[idx], 1);
                    pg.max = unitInfo.outputPropertiesCommands[idx].max;
                    pg.min = unitInfo.outputPropertiesCommands[idx].min;
                    pe.addPropertie(pg);
                }
            }
            catch { }
            this.EndSandClock();
            this.showGrayPanel(true);
            pe.Title = "Output " + (index + 1) + " properties";

            pe.LabelValue = Globals.guiInfo.getOutputLabel(index);
            pe.IconIndex = Globals.guiInfo.getOutputIcon(index);


            pe.index = index;
            pe.source = 1;
            // The heartbeat is paused while the modal dialog runs, so its own traffic or silence
            // cannot raise CONNECTION LOST.
            activeListening(false);
            pe.ShowDialog();
            activeListening(true);
            // Label and icon are written back whatever the dialog result was, then all labels are
            // reloaded and saved.
            Globals.guiInfo.setOutputLabel(index, pe.LabelValue);
            Globals.guiInfo.setOutputIcon(index, pe.IconIndex);
            LoadGuiInfo();
            Globals.guiInfo.saveGuiInfo();
            this.showGrayPanel(false);
        }
        /// <summary>
        /// Resumes or pauses the heartbeat. Pausing also stops a pending timeout, so CONNECTION
        /// LOST cannot fire while paused. Resuming starts only the heartbeat; the timeout is armed
        /// again at its next tick.
        /// </summary>
        private void activeListening(bool active)
        {
            if (active)
            {
                this.handShakeTimer.Start();
            }
            else
            {
                this.handShakeTimer.Stop();
                connectionTimeOutTimer.Stop();
            }
        }

        private void showGrayPanel(bool show)
        {
        }

        private Point GetLocalMousePos()
        {
            return this.PointToClient(Control.MousePosition);
        }
        /// <summary>
        /// This is the input counterpart of the output editor. It uses 0 where the output editor
        /// uses 1 for the getter and source arguments, and it does not load custom resolutions.
        /// </summary>
        private void inputsList_selectedRightClick(object sender, int index)
        {

            KRouter.Dialogs.PropertiesEditor pe = new KRouter.Dialogs.PropertiesEditor();
            try
            {
                for (int idx = 0; idx < unitInfo.inputPropertiesCommands.Length; idx++)
                {
                    PropertiesGetter pg = new PropertiesGetter(currentConnection, 0, index + 1, unitInfo.inputPropertiesCommands[idx], 0);
                    pg.max = unitInfo.inputPropertiesCommands[idx].max;
                    pg.min = unitInfo.inputPropertiesCommands[idx].min;
                    pe.addPropertie(pg);
                }
            }
            catch { }

            this.EndSandClock();
            this.showGrayPanel(true);
            pe.Title = "Input " + (index + 1) + " properties";
            pe.index = index;
            pe.source = 0;

            pe.LabelValue = Globals.guiInfo.getInputLabel(index);
            pe.IconIndex = Globals.guiInfo.getInputIcon(index);

            activeListening(false);
            pe.ShowDialog();
            activeListening(true);

            Globals.guiInfo.setInputLabel(index, pe.LabelValue);
            Globals.guiInfo.setInputIcon(index, pe.IconIndex);
            LoadGuiInfo();
            Globals.guiInfo.saveGuiInfo();
            this.showGrayPanel(false);
        }

        /// <summary>
        /// This only changes which outputs are checked for inputsList_selectedClick. Nothing is
        /// sent.
        /// </summary>
        private void btn_selectAllOutputs_Click(object sender, EventArgs e)
        {
            outputList.selectAllOutput(true);
        }

        private void btn_selectNoneOutputs_Click(object sender, EventArgs e)
        {
            this.outputList.selectAllOutput(false);
        }

        /// <summary>
        /// Opens the channel picker at the mouse position and preselects the clicked input's
        /// channel. Nothing happens without a live link.
        /// </summary>
        private void inputsList_selectedAudioChannelClick(object sender, int index)
        {
            if (currentConnection != null)
                if (currentConnection.isConnected())
                {
                    Point p = this.PointToClient(Control.MousePosition);
                    this.pnl_audioChannelSelection.Location = new Point(p.X, p.Y);
                    this.pnl_audioChannelSelection.Visible = true;
                    // The channel numbers stored on inputs are 1-based; the preset control is
                    // 0-based.
                    int chIndex = inputsList.inputs[index].AudioChannel - 1;
                    this.presetAudioChannel.selectPreset(chIndex);
                }

        }

        private void presetAudioChannel_selectedClick(object sender, int index)
        {
            // The chosen channel is applied to every input, then sent as "#AUD ch>out" for the
            // selected output.
            for (int idx = 0; idx < unitInfo.inputs; idx++) this.inputsList.inputs[idx].AudioChannel = index;
            pnl_audioChannelSelection.Visible = false;
            currentConnection.Send("#AUD " + index + ">" + (actualSelectedOutput + 1) + "\r");
        }

        /// <summary>
        /// Channel 0 on the wire turns audio off for the selected output.
        /// </summary>
        private void btn_audioChannelOff_Click(object sender, EventArgs e)
        {
            pnl_audioChannelSelection.Visible = false;
            currentConnection.Send("#AUD 0>" + (actualSelectedOutput + 1) + "\r");
        }

        /// <summary>
        /// Input -1 with AV becomes "0&gt;n" in setRoute for each visited output. This button is
        /// visible only on units with haveInputZero.
        /// </summary>
        private void btn_inputOff_Click(object sender, EventArgs e)
        {
            inputsList_selectedClick(null, -1, KRouter.Controls.KInputControl.SELECTION_TYPE.AV);
        }


        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KMain.About about = new KMain.About();
            about.FadeOnOpen = true;
            showGrayPanel(true);
            about.ShowKDialog();
            showGrayPanel(false);
        }

        private void deviceInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showGrayPanel(true);
            // The heartbeat pauses while the dialog runs and resumes only when it returns OK.
            activeListening(false);

            KRouter.Dialogs.DeviceInfoDialog dialog= new KRouter.Dialogs.DeviceInfoDialog(currentConnection,devInfo);
            DialogResult res= dialog.ShowDialog();
            if (res==DialogResult.OK)
            {
                activeListening(true);
                showGrayPanel(false);
            }
            else
            {
                // Any result other than OK from the device details dialog drops the connection.
                connect();
            }
        }

        /// <summary>
        /// Shows either the analog button and the preset grid, or the list combo, depending on
        /// genLockList, in a panel at the mouse position.
        /// </summary>
        private void btn_genlock_Click(object sender, EventArgs e)
        {
            hideDialogs();
            this.btn_genlockAnalog.Visible = !unitInfo.genLockList;
            this.presetsGenlock.Visible = !unitInfo.genLockList;
            this.cmb_genlockList.Visible = unitInfo.genLockList;
            Point p = this.PointToClient(Control.MousePosition);
            this.pnl_genlock.Location = new Point(p.X, p.Y);
            this.pnl_genlock.Visible = true;
            // The genlock index is 1-based, while the preset control is 0-based.
            this.presetsGenlock.selectPreset(actualGenlockIndex - 1);
            this.presetAudioChannel.Refresh();
            this.presetsGenlock.autoSize();
        }

        /// <summary>
        /// The preset index is sent unchanged as "#GNLCK index,1", and it is also stored as
        /// actualGenlockIndex.
        /// </summary>
        private void presetsGenlock_selectedClick(object sender, int index)
        {
            this.actualGenlockIndex = index;
            hideDialogs();
            if (currentConnection != null) currentConnection.Send("#GNLCK " + index + ",1" + "\r");
        }

        private void btn_genlockAnalog_Click(object sender, EventArgs e)
        {
            // The analog choice sends the fixed value 9 and stores 0 as the index.
            this.actualGenlockIndex = 0;
            hideDialogs();
            if (currentConnection != null) currentConnection.Send("#GNLCK " + 9 + ",1" + "\r");
        }

        private void lb_genlockClose_Click(object sender, EventArgs e)
        {
            hideDialogs();
        }

        private void lb_audioChannelClose_Click(object sender, EventArgs e)
        {
            hideDialogs();

        }

        /// <summary>
        /// Closes the three floating panels. Most click handlers call this first, so at most one
        /// panel is left open.
        /// </summary>
        private void hideDialogs()
        {
            pnl_genlock.Visible = false;
            pnl_audioChannelSelection.Visible = false;
            presetsHardware.Visible = false;
        }

        private void KRouterMainWindow_Click(object sender, EventArgs e)
        {
            this.hideDialogs();
        }


        /// <summary>
        /// Capability buttons are always hidden here. Only makeGuiFromUnitInfo shows them again,
        /// based on the unit's features.
        /// </summary>
        private void enableWindows(bool enable)
        {


            firmwareUpgradeToolStripMenuItem.Enabled = enable;
            inputsList.SetEnabled = enable;
            outputList.SetEnabled = enable;
            kMatrixView.IsEnabled = enable;
            deviceInfoToolStripMenuItem.Enabled = enable;
            eDIDManagerToolStripMenuItem.Enabled = enable;
            refreshStatusToolStripMenuItem.Enabled = enable;
            resetDeviceToolStripMenuItem.Enabled = enable;
            editCustomResolutionsToolStripMenuItem.Enabled = enable;
            scanTableToolStripMenuItem.Enabled = enable;
            kLinkDataToolStripMenuItem.Enabled = enable;
            this.pnl_genlockList.Enabled = enable;

            // The refresh timer always stops here. makeGuiFromUnitInfo restarts it if auto-refresh
            // is checked.
            InfoRefreshTimer.Stop();
            btn_refresh.Visible = enable;

            this.btn_takeMode.setEnableButton(enable);
            this.btn_lockPanel.setEnableButton(enable);

            this.btn_loadHP.Visible = false;
            this.btn_saveHP.Visible = false;
            this.lb_presets.Visible = false;
            this.btn_spdif.Visible = false;
            this.btn_selectAllOutputs.Visible = false;
            this.btn_selectNoneOutputs.Visible = false;
            this.btn_inputOff.Visible = false;
            this.btn_genlock.Visible = false;
            this.btn_input_pattern_input.Visible = false;
            this.btn_input_pattern_pattern.Visible = false;
            this.afvControl1.IsDisabled = !enable;
        }


        private void firmwareUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (currentConnection != null)
            {
                FirmwareUpdateBase fu = new FirmwareUpdateBase(unitInfo.modelName, currentConnection);
                currentConnection.SendCommandWaitResponse("PROTOCOL_VERSION", true);
                this.showGrayPanel(true);
                activeListening(false);

                fu.ShowDialog();
                activeListening(true);
                this.showGrayPanel(false);

            }
        }

        /// <summary>
        /// Rebuilds the window for the identified unit: port counts, presets, the channel and
        /// genlock pickers, the volume panel, the pattern controls and the layout. It must run
        /// after Globals.unitInfo is set and after enableWindows(true), because it re-shows buttons
        /// that enableWindows hides.
        /// </summary>
        private void makeGuiFromUnitInfo()
        {
            firmwareUpgradeToolStripMenuItem.Enabled = Globals.unitInfo.allowFirmwareUpdate;
            kMatrixView.AudioColor = KRouter.Properties.Settings.Default.AudioColor;
            kMatrixView.VideoColor = KRouter.Properties.Settings.Default.VideoColor;
            kMatrixView.AvColor = KRouter.Properties.Settings.Default.AVColor;
            presetsHardware.createPresets(Globals.unitInfo.havePresets);
            // Hardware presets are built from the unit's count; all are shown selectable.
            presetsHardware.selectAllPresets(true);
            presetsHardware.autoSize();
            kMatrixView.Inputs = unitInfo.inputs;
            kMatrixView.Outputs = unitInfo.outputs;
            outputList.HaveMuteAudioVideo = false;
            if (unitInfo.showSignalLedStatus)
            {

                inputsList.ShowSignalStatus = unitInfo.showSignalLedInputStatus;
                outputList.ShowSignalStatus = unitInfo.showSignalLedOutputStatus;
            }
            outputList.ShowInfoLabel = unitInfo.showSignalDetailStatus;
            if (unitInfo.audioChannels > 0) inputsList.ShowAudioChannelSelection = true;
            else inputsList.ShowAudioChannelSelection = false;
            presetAudioChannel.createPresets(unitInfo.audioChannels);
            presetAudioChannel.autoSize();
            presetAudioChannel.Refresh();

            // The lists are recreated with the unit's counts. Labels and icons come later, from
            // LoadGuiInfo on the SERIAL_NUMBER reply.
            inputsList.Count = unitInfo.inputs;
            inputsList.createInputs();
            presetsGenlock.createPresets(unitInfo.inputs);
            presetsGenlock.Refresh();
            outputList.Count = unitInfo.outputs;
            outputList.createOutputs();
            // Output 0 is selected, with actualSelectedOutput set first, as selectOutput requires.
            actualSelectedOutput = 0;
            selectOutput(0);
            // Only audio-follow-video units get the selection control. Other units have their
            // inputs switched to combined selection instead.
            if (unitInfo.audioFollowVideo)
            {
                afvControl1.Visible = true;
                lb_selectionText.Visible = true;
                inputsList.AudioFolowVideoSelection = true;
            }
            else
            {
                afvControl1.Visible = false;
                lb_selectionText.Visible = false;
                inputsList.setAudioFolowVideo(true);
            }

            if (unitInfo.showGenLock)
            {
                        if (unitInfo.genLockList)
                        {
                            this.pnl_properties.Visible = true;
                            this.pnl_genlockList.Visible = true;
                            this.btn_genlock.Visible = false;
                            this.cmb_genlockList.Visible = true;
                            cmb_genlockList.Items.Clear();
                            // genLockListItems is a comma-separated list of indexes into
                            // GENLOCK_TABLE. A non-numeric entry throws.
                            string[] glIndexList = unitInfo.genLockListItems.Split(',');
                            for (int glIndex=0;glIndex< glIndexList.Length;glIndex++)
                            {
                                int index = int.Parse(glIndexList[glIndex]);
                                cmb_genlockList.Items.Add(TableConverter.GENLOCK_TABLE[index]);
                            }
                        }
                        else { this.btn_genlock.Visible = true; this.pnl_genlockList.Visible = false; }
            }
            else
            {
                this.pnl_genlockList.Visible = false;
                this.btn_genlock.Visible = false;
            }
            this.btn_spdif.Visible = unitInfo.haveSPDIF;
            this.btn_inputOff.Visible = unitInfo.haveInputZero;
            this.editCustomResolutionsToolStripMenuItem.Enabled = unitInfo.haveCustomResolutions;
            this.btn_loadHP.Visible = unitInfo.havePresets > 0;
            this.btn_saveHP.Visible = unitInfo.havePresets > 0;
            this.lb_presets.Visible = unitInfo.havePresets > 0;
            this.eDIDManagerToolStripMenuItem.Enabled = unitInfo.edidMode > 0;
            this.kLinkDataToolStripMenuItem.Enabled = unitInfo.haveKLinkData;
            // Auto-refresh resumes only when its menu item is checked.
            if (refreshStatusToolStripMenuItem.Checked) InfoRefreshTimer.Start();

            this.pnl_volume.Visible = unitInfo.outputVolume;
            // The slider range comes from the unit, replacing the designer's 1 to 10.
            this.kslider_volume.Max = unitInfo.maxOutputVolume;
            this.kslider_volume.Min = unitInfo.minOutputVolume;
            if (unitInfo.outputMicVolume != -1) this.lb_outputVolumeTitle.Text = "Mic Level";
            else this.lb_outputVolumeTitle.Text = "Output Audio";

            // With a single output, or on output-route units, multi-select makes no sense, so the
            // ALL and NONE buttons are hidden.
            if(Globals.unitInfo.outputs==1 || Globals.unitInfo.outputRoute)
            {
                this.lb_outpus.Text = "Output";
                this.btn_selectAllOutputs.Visible = false;
                this.btn_selectNoneOutputs.Visible = false;
            }
            else
            {
                this.lb_outpus.Text = "Outputs";
                this.btn_selectAllOutputs.Visible = true;
                this.btn_selectNoneOutputs.Visible = true;
            }
            // Units with output volume always show the properties panel.
            if (unitInfo.outputVolume )
            {
                pnl_properties.Visible = true;
                this.pnl_volume.Visible = true;
            }
            // When the properties panel is hidden, gui_panel_offset widens the main panel by that
            // panel's width in ArrangeGui.
            if (!this.pnl_volume.Visible && !this.pnl_genlockList.Visible)
            {
                this.pnl_properties.Visible = false;
                gui_panel_offset = pnl_properties.Width;
            }
            else
            {
                this.pnl_properties.Visible = true;
                gui_panel_offset = 0;
            }

            this.btn_input_pattern_input.Visible = Globals.unitInfo.havePatterns;
            this.btn_input_pattern_pattern.Visible = Globals.unitInfo.havePatterns;
            if (Globals.unitInfo.havePatterns) {
                patternsList.Location = new Point(0, 0);
                // A patterns list of 6 is created only when the unit reports patterns.
                this.patternsList.Count = 6;
                this.patternsList.createControls();
            }
            // The mute button starts with the icon for the unit's kind. The TALKOVER or MUTE reply
            // then sets its Tag.
            if (unitInfo.outputMicVolume != -1) this.btn_mute.Image = Properties.Resources.mic_on;
            else this.btn_mute.Image = Properties.Resources.muteOFF;
            ArrangeGui();
        }

        
        private void eDIDManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
            KRouter.Controls.EdidRouter edidRouter = new KRouter.Controls.EdidRouter(currentConnection);
            // The refresh timer is stopped while the dialog runs and restarted only if
            // auto-refresh is checked.
            InfoRefreshTimer.Stop();
            this.showGrayPanel(true);
            edidRouter.ShowDialog();
            this.showGrayPanel(false);
            if(refreshStatusToolStripMenuItem.Checked) InfoRefreshTimer.Start();
        }

        private async void InfoRefreshTimer_Tick(object sender, EventArgs e)
        {
            // The counter runs 1 to 5 and routes are read only when it reaches 5. At a 5000 ms
            // interval, the first full read comes on the sixth tick (30 s), then every fifth tick
            // (25 s).
            if(infoRouteCount==5)
            {
                await getUnitStatus();
                infoRouteCount = 0;
            }
            else  await getUnitStatus(true);
            infoRouteCount++;
        }

        /// <summary>
        /// Toggles auto-refresh. The timer starts only while a unit is connected, because
        /// enableWindows stops it on disconnect.
        /// </summary>
        private void refreshStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.refreshStatusToolStripMenuItem.Checked = !this.refreshStatusToolStripMenuItem.Checked;
            if (refreshStatusToolStripMenuItem.Checked) InfoRefreshTimer.Start();
            else InfoRefreshTimer.Stop();

        }

        private void btn_refresh_Click(object sender, EventArgs e)
        {
            // A manual refresh reads routes too. Whether it is a complete read depends on
            // getCompleteStatus.
            getUnitStatus();
        }

        /// <summary>
        /// One-shot timer: its first tick does the first status read after identification, which is
        /// complete because connect() set getCompleteStatus.
        /// </summary>
        private void getFirstStatusTimer_Tick(object sender, EventArgs e)
        {
            getUnitStatus();
            getFirstStatusTimer.Stop();
        }

        private void kslider_volume_levelValueChange(int level)
        {

            string[] param;
            // With outputMicVolume 3 and level 20 the parameter is "3,20". An AUDIOLEVEL unit with
            // output index 1 selected gets "OUT,2,20".
            if (unitInfo.outputVolumeCommand == "VOLUME")
            {
                if (unitInfo.outputMicVolume != -1)
                {
                    // Mic units send "index,level", and other VOLUME units send the level alone.
                    // AUDIOLEVEL sends "OUT,output,level" with a 1-based output.
                    param = new string[] { "" + unitInfo.outputMicVolume + "," + level };
                    sendCommand("VOLUME", param, false);
                }
                else
                {
                param = new string[] { "" + level };
                sendCommand("VOLUME", param, false);
                }
            }
            else
            {
                param = new string[] { "OUT," + (actualSelectedOutput + 1) + "," + level };
                sendCommand("AUDIOLEVEL", param, false);
            }
        }

        private void kslider_volume_levelChange(int level)
        {
            // Only the label changes here. No command is sent.
            lb_volume.Text = "" + level;
        }

        private void btn_mute_Click(object sender, EventArgs e)
        {

            // Sends the value stored in Tag by the last MUTE or TALKOVER reply. The button image
            // changes only when the device replies.
            if (unitInfo.outputMicVolume == -1)
            {
                string state = this.btn_mute.Tag.ToString();
                // The mute parameter is "output,state", with a 1-based output and the state taken
                // from Tag.
                string[] param1 = new string[] { (actualSelectedOutput + 1).ToString() + "," + state };
                sendCommand("MUTE", param1, false);
            }
            else
            {
                string state = this.btn_mute.Tag.ToString();
                string[] param1 = new string[] { state ?? "" };
                sendCommand("TALKOVER", param1, false);
            }
        }

        private void resetDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfirmDialog cd = new ConfirmDialog();
            cd.setText("RESTART DEVICE", "This operation restarts the device." + "\r\n" + "Continue?");
            cd.Dialog_icon = ConfirmDialog.DIALOG_ICON.QUESTION;
            cd.DialogButtonsText = ConfirmDialog.BUTTONS_TEXT.YES_NO;

            if (cd.ShowDialog() == DialogResult.OK)
            {

				if (currentConnection != null) currentConnection.Send("#RESET\r");
                Console.WriteLine("RESET");
                // The link is still marked connected here, so connect() takes the disconnect
                // branch.
                connect();
                MessageDialog md = new MessageDialog("Attention", "The device was restarted" + "\r\n" + "Please connect again", false);
                md.ShowDialog();
            }
        }

        private void editCustomResolutionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Globals.connection is used, and connect() keeps it equal to currentConnection.
            KRouter.Dialogs.EditCustomResolution ecr = new KRouter.Dialogs.EditCustomResolution(Globals.connection);
            showGrayPanel(true);
            ecr.ShowDialog();
            showGrayPanel(false);

        }

        /// <summary>
        /// Maps 0 to video, 1 to audio and 2 to audio-follow-video, and tints the main panel border
        /// in the matching colour. The AV colours are set first and stay for selection 2. While not
        /// connected the change is ignored.
        /// </summary>
        private void afvControl1_SelectionChange(int selection)
        {
            if (this.btn_connect.ButtonText.ToUpper() == "CONNECT") return; // the designer sets "CONNECT", the code TEXT_CONNECT

            this.pnl_mainPanel.ColorBorder = KRouter.Properties.Settings.Default.AVColor;
            this.pnl_mainPanel.ColorShadowBorder = KRouter.Properties.Settings.Default.AVColorOver;
            if (selection == 0)
            {
                setSelectionMode(SELECTION_MODE.VID);
                this.pnl_mainPanel.ColorBorder = KRouter.Properties.Settings.Default.VideoColor;
                this.pnl_mainPanel.ColorShadowBorder = KRouter.Properties.Settings.Default.VideoColorOver;
            }
            if (selection == 1)
            {
                setSelectionMode(SELECTION_MODE.AUD);
                this.pnl_mainPanel.ColorBorder = KRouter.Properties.Settings.Default.AudioColor;
                this.pnl_mainPanel.ColorShadowBorder = KRouter.Properties.Settings.Default.AudioColorOver;
            }
            // Selection 2 is audio-follow-video. It tells the device AFV 0 and re-reads the
            // routes, because the unit may have merged them.
            if (selection == 2)
            {
                inputsList.setAudioFolowVideo(true);
                setSelectionMode(SELECTION_MODE.AFV);
                string[] param1 = new string[] { "0" };
                sendCommand("AFV", param1, false);

                getUnitStatus();
            }
            else
            {
                inputsList.setAudioFolowVideo(false);
            }
            // The inputs redraw in every case, so the new selection mode shows at once.
            inputsList.refreshInputs();
        }

        private void systemColorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KRouter.Dialogs.SettingColors sc = new KRouter.Dialogs.SettingColors();
            this.showGrayPanel(true);
            // On OK, the colours chosen in the dialog, which it leaves in Globals, are applied to
            // the matrix and saved to the settings.
            if (sc.ShowDialog() == DialogResult.OK)
            {

                kMatrixView.AudioColor = Globals.audioColor;
                kMatrixView.VideoColor = Globals.videoColor;
                kMatrixView.AvColor = Globals.avColor;

                KRouter.Properties.Settings.Default.AudioColor = Globals.audioColor;
                KRouter.Properties.Settings.Default.VideoColor = Globals.videoColor;
                KRouter.Properties.Settings.Default.AVColor = Globals.avColor;

                KRouter.Properties.Settings.Default.AudioColorOver = Globals.audioColorOver;
                KRouter.Properties.Settings.Default.VideoColorOver = Globals.videoColorOver;
                KRouter.Properties.Settings.Default.AVColorOver = Globals.avColorOver;

                KRouter.Properties.Settings.Default.DisabledColor = Globals.disabledColor;

                KRouter.Properties.Settings.Default.Save();

                afvControl1.refreshControl();
                inputsList.refreshInputs();

                this.Refresh();
            }
            this.showGrayPanel(false);
        }

        private void btn_Spdif_Click(object sender, EventArgs e)
        {
            // The command sends the opposite of the current selection. btn_spdif updates only when
            // the EMBAUD reply arrives.
            string state = (btn_spdif.Selected == true) ? "0" : "1";
            string[] param = new string[] { state };
            sendCommand("EMBAUD", param, false);
        }

        private void scanTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KRouter.Dialogs.ScanTable st = new KRouter.Dialogs.ScanTable();
            this.showGrayPanel(true);
            st.ShowDialog();
            this.showGrayPanel(false);
        }

        private void KRouterMainWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            Console.WriteLine("*************CLOSE");
        }

        private void btn_genlockListSet_Click(object sender, EventArgs e)
        {
            // The combo text is mapped back to its GENLOCK_TABLE index. The +1 and -1 cancel out,
            // so the table index is sent as the third field after "*,*".
            int selectedGl =TableConverter.getIndex(TableConverter.GENLOCK_TABLE,cmb_genlockList.SelectedItem.ToString())+1;
            if (currentConnection != null) currentConnection.Send("#GNLCK " + "*,*," + (selectedGl - 1) + "\r");
        }

        /// <summary>
        /// The window is restored first, so the saved Location and Size are the normal bounds
        /// rather than maximised ones. Settings are saved even if the user then cancels the exit.
        /// </summary>
        private void KRouterMainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            Properties.Settings.Default.Location = Location;
            Properties.Settings.Default.Size = Size;
            Properties.Settings.Default.Maximised = false;
            Properties.Settings.Default.ViewMode = Globals.convertEnumToString(viewMode);
            Properties.Settings.Default.Save();

            ConfirmDialog cd = new ConfirmDialog();
            cd.setText("EXIT", "This operation closes the program." + "\r\n" + "Continue?");
            cd.Dialog_icon = ConfirmDialog.DIALOG_ICON.QUESTION;
            cd.DialogButtonsText = ConfirmDialog.BUTTONS_TEXT.YES_NO;
            // Only Cancel keeps the window open. Any other result lets the form close.
            if (cd.ShowDialog() == DialogResult.Cancel) e.Cancel = true;
        }
        
        private void btn_matrixZoom_Click(object sender, EventArgs e)
        {

            // The zoom level cycles 0, 1, 2, 3 and back to 0. Level 0 restores the default grid
            // size.
            this.zoomLevel++;
            if (zoomLevel == 4) zoomLevel = 0;
            // These sizes last only until the next ArrangeGui, which recomputes the matrix size
            // from its panel on every resize or view change.
            if (zoomLevel == 0)
            {
                kMatrixView.Height = 299;
                kMatrixView.Width = 329;
            }
            if (zoomLevel == 1)
            {
                kMatrixView.Height = 600;
                kMatrixView.Width = 600;
            }
            if (zoomLevel == 2)
            {
                kMatrixView.Height = 800;
                kMatrixView.Width = 800;
            }
            if (zoomLevel == 3)
            {
                kMatrixView.Height = 1000;
                kMatrixView.Width = 1000;
            }


        }

        private void KRouterMainWindow_SizeChanged(object sender, EventArgs e)
        {
            // Every resize re-runs the full layout.
            ArrangeGui();
        }

        /// <summary>
        /// Main panel layout: list and matrix side by side, list only, or matrix only.
        /// </summary>
        private enum VIEWMODE
        {
            DUAL,
            LIST,
            MATRIX
        }

        private void ArrangeGui()
        {
            // For example, a 1156x690 window with an offset of 0 gives a main panel of 906x564.
            pnl_mainPanel.Size = new System.Drawing.Size(this.Width-250+gui_panel_offset,this.Height-126);

            pnl_properties.Location= new System.Drawing.Point(this.Width - pnl_properties.Width - 10, pnl_properties.Top);
            afvControl1.Location = new System.Drawing.Point(pnl_mainPanel.Left + pnl_mainPanel.Width - afvControl1.Width,afvControl1.Top);
            lb_selectionText.Location = new System.Drawing.Point(pnl_mainPanel.Left + pnl_mainPanel.Width - afvControl1.Width - lb_selectionText.Width-5, afvControl1.Top);
            pnl_listView.Size = new System.Drawing.Size(pnl_listView.Width, pnl_mainPanel.Height-20);
            switch(viewMode)
            {
                case VIEWMODE.DUAL:
                    this.pnl_listView.Location = new Point(4, 7);
                    pnl_listView.Visible = true;
                    // The matrix panel starts at x 567 and fills the remaining width and height of
                    // the main panel.
                    this.pnl_matrixView.Location = new Point(567, 7);
                    this.pnl_matrixView.Size = new Size(pnl_mainPanel.Width - pnl_listView.Width-20,pnl_mainPanel.Height-10);
                    pnl_matrixView.Visible = true;
                    break;
                case VIEWMODE.LIST:
                    pnl_matrixView.Visible = false;
                    // In list mode the list panel is centred horizontally in the main panel.
                    pnl_listView.Location = new Point((pnl_mainPanel.Width/2) - (pnl_listView.Width / 2), 7) ;
                    pnl_listView.Visible = true;
                    break;
                case VIEWMODE.MATRIX:
                    pnl_listView.Visible = false;
                    this.pnl_matrixView.Location = new Point(4, 7);
                    this.pnl_matrixView.Size = new Size(pnl_mainPanel.Width-20, pnl_mainPanel.Height-20);
                    pnl_matrixView.Visible = true;
                    break;

            }

            // The matrix is kept square, using the smaller side of its panel minus 30. A 353x547
            // panel gives a 323x323 grid.
            int size = pnl_matrixView.Width > pnl_matrixView.Height ? pnl_matrixView.Height : pnl_matrixView.Width;
            this.kMatrixView.Size = new Size(size - 30, size - 30);
            this.kMatrixView.Location = new Point((pnl_matrixView.Width / 2) - (this.kMatrixView.Width / 2), this.kMatrixView.Top);
            this.pictureBox1.Location = new Point(this.kMatrixView.Left - 10, this.kMatrixView.Top - 10);
            // Both scrolling list panels follow the list panel's height, 60 px shorter.
            this.panel1.Size = new Size(this.panel1.Width, pnl_listView.Height-60);
            this.panel2.Size = new Size(this.panel2.Width, pnl_listView.Height-60);
            arrangeStatusText();
        }

        /// <summary>
        /// Right-aligns the model label 10 px from the form edge, with the status label to its
        /// left. Callers run it after the label text changes.
        /// </summary>
        private void arrangeStatusText()
        {
            lb_status.Location = new Point(this.Width - lb_status.Width-lb_modelName.Width-20, lb_status.Top);
            this.lb_modelName.Location= new Point(this.Width - lb_modelName.Width - 10, lb_modelName.Top);
        }

        private void kButton1_Click(object sender, EventArgs e)
        {
            Console.WriteLine(this.Width + " " + this.Height);
        }

        private void tsb_viewModeChangeClick(object sender, EventArgs e)
        {
            
            // Any sender other than the dual and matrix buttons selects list mode.
            if(sender== this.btn_vm_dual)
            {
                viewMode = VIEWMODE.DUAL;
            }
            else if (sender == this.btn_vm_matrix)
            {
                viewMode = VIEWMODE.MATRIX;
            }
            else
            {
                viewMode = VIEWMODE.LIST;
            }
            ArrangeGui();
        }

        private void kLinkDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KRouter.Dialogs.KLinkDataDialog klinkData = new KRouter.Dialogs.KLinkDataDialog(currentConnection);
            klinkData.ShowDialog();
        }

        /// <summary>
        /// Every 10 s a STAM is sent and the 20 s timeout is armed. If no reply of any type reaches
        /// p3k_dataReceived before that timeout fires, the label switches to CONNECTION LOST.
        /// Exceptions from the send are swallowed so they never escape the timer tick.
        /// </summary>
        private void handShakeTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (currentConnection.isConnected())
                {
                    currentConnection.SendCommand("STAM", true);
                    connectionTimeOutTimer.Start();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This fires only if no reply stopped it since the last STAM. It keeps ticking and
        /// re-marking the link as lost until a reply arrives.
        /// </summary>
        private void connectionTimeOutTimer_Tick(object sender, EventArgs e)
        {
            setConnectionLost(true);
        }

        private void btn_input_pattern_input_Click(object sender, EventArgs e)
        {
            // "n,0" returns output n to its input; "n,1" turns the pattern on. Output numbers are
            // 1-based.
            string[] param1 = new string[] {  actualSelectedOutput + 1 + ",0" };
            currentConnection.SendCommand("PATTERN", param1, false);
            selectPatternMode(false);
        }

        private void btn_input_pattern_pattern_Click(object sender, EventArgs e)
        {
            string[] param1 = new string[] { actualSelectedOutput + 1 + ",1" };
            currentConnection.SendCommand("PATTERN", param1, false);
            selectPatternMode(true);
        }
        /// <summary>
        /// The inputs list and the patterns list are shown exclusively, and the two toggle buttons
        /// mirror that.
        /// </summary>
        private void selectPatternMode(bool patternActived)
        {
            this.btn_input_pattern_input.Selected = !patternActived;
            this.inputsList.Visible = !patternActived;
            btn_input_pattern_pattern.Selected = patternActived;
            this.patternsList.Visible = patternActived;
        }

        private void patternsList_selectedClick(object sender, int index)
        {
            // List indexes are 0-based, while pattern numbers on the wire start at 1.
            string[] param1 = new string[] { actualSelectedOutput + 1 + "," + (index+1) };
            currentConnection.SendCommand("PATTERN", param1, false);
        }

        private void connectionLostBlinkTimer_Tick(object sender, EventArgs e)
        {
            lb_modelName.Visible = !lb_modelName.Visible;
        }

        private void btn_lockPanel_Click(object sender, EventArgs e)
        {
            // The lock button only sends a request. The icon and Tag change in setPanelLock once
            // the device replies with PANEL_LOCK.
            if (this.btn_lockPanel.Tag.ToString() == "0")
                this.currentConnection.SendCommand("PANEL_LOCK", new String[] { "1" }, false);
            else this.currentConnection.SendCommand("PANEL_LOCK", new String[] { "0" }, false);

        }
        private void setPanelLock(bool panelLock)
        {
            // Tag "1" means locked, and btn_lockPanel_Click sends the opposite value.
            this.btn_lockPanel.Image = panelLock ? Properties.Resources.Lock_On : Properties.Resources.Lock_Off;
            this.btn_lockPanel.Tag = panelLock ? "1" : "0";
        }

        /// <summary>
        /// Type 0 sends audio MUTE and any other type sends VMUTE. The index becomes 1-based and
        /// selected true sends 0. For example, index 2 with selected true gives "#MUTE 3,0".
        /// </summary>
        private void outputList_mutedHandler(object sender, int type, int index, bool selected)
        {
            index++;
            String mute = selected ? "0" : "1";
            if (type == 0)
            {
                currentConnection.Send("#MUTE " + index + "," + mute + "\r");
            }
            else
            {
                currentConnection.Send("#VMUTE " + index + "," + mute + "\r");
            }
        }
    }
}
