namespace KRouter
{
    partial class KRouterMainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KRouterMainWindow));
            this.btn_connect = new KMain.KControls.KButton();
            this.kMenuStrip1 = new KMain.KControls.KMenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eDIDManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editCustomResolutionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kLinkDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemColorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lb_take = new System.Windows.Forms.Label();
            this.lb_selectionText = new System.Windows.Forms.Label();
            this.lb_presets = new System.Windows.Forms.Label();
            this.btn_saveHP = new KMain.KControls.KButton();
            this.btn_loadHP = new KMain.KControls.KButton();
            this.kMatrixView = new KMain.KControls.KMatrixView();
            this.pn_gray = new System.Windows.Forms.Panel();
            this.pnl_audioChannelSelection = new System.Windows.Forms.Panel();
            this.lb_audioChannelClose = new System.Windows.Forms.Label();
            this.btn_audioChannelOff = new KMain.KControls.KButton();
            this.label5 = new System.Windows.Forms.Label();
            this.presetAudioChannel = new KRouter.Controls.PresetsControl();
            this.kBorder2 = new KMain.KControls.KBorder();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnl_genlock = new System.Windows.Forms.Panel();
            this.lb_genlockClose = new System.Windows.Forms.Label();
            this.btn_genlockAnalog = new KMain.KControls.KButton();
            this.label6 = new System.Windows.Forms.Label();
            this.presetsGenlock = new KRouter.Controls.PresetsControl();
            this.kBorder3 = new KMain.KControls.KBorder();
            this.InfoRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.btn_refresh = new KMain.KControls.KButton();
            this.getFirstStatusTimer = new System.Windows.Forms.Timer(this.components);
            this.kslider_volume = new KMain.KControls.KSlider();
            this.lb_outputVolumeTitle = new System.Windows.Forms.Label();
            this.lb_volume = new System.Windows.Forms.Label();
            this.cmb_genlockList = new KMain.KControls.KCombo();
            this.btn_genlockListSet = new KMain.KControls.KButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pnl_genlockList = new KMain.KControls.KPanel();
            this.pnl_mainPanel = new KMain.KControls.KPanel();
            this.pnl_matrixView = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnl_listView = new System.Windows.Forms.Panel();
            this.btn_input_pattern_pattern = new KRouter.Controls.KButtonStatus();
            this.btn_input_pattern_input = new KRouter.Controls.KButtonStatus();
            this.btn_genlock = new KMain.KControls.KButton();
            this.btn_spdif = new KRouter.Controls.KButtonStatus();
            this.btn_inputOff = new KMain.KControls.KButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.patternsList = new KRouter.Controls.PatternsList();
            this.inputsList = new KRouter.Controls.InputsList();
            this.btn_selectNoneOutputs = new KMain.KControls.KButton();
            this.btn_selectAllOutputs = new KMain.KControls.KButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.outputList = new KRouter.Controls.OutputList();
            this.lb_inputs = new System.Windows.Forms.Label();
            this.lb_outpus = new System.Windows.Forms.Label();
            this.pnl_properties = new System.Windows.Forms.Panel();
            this.pnl_volume = new System.Windows.Forms.Panel();
            this.btn_mute = new KMain.KControls.KButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_status = new System.Windows.Forms.Label();
            this.lb_modelName = new System.Windows.Forms.Label();
            this.btn_vm_dual = new KMain.KControls.KButton();
            this.btn_vm_matrix = new KMain.KControls.KButton();
            this.btn_vm_list = new KMain.KControls.KButton();
            this.btn_takeMode = new KMain.KControls.KButton();
            this.pb_TakeModeCancel = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btn_lockPanel = new KMain.KControls.KButton();
            this.handShakeTimer = new System.Windows.Forms.Timer(this.components);
            this.connectionTimeOutTimer = new System.Windows.Forms.Timer(this.components);
            this.connectionLostBlinkTimer = new System.Windows.Forms.Timer(this.components);
            this.afvControl1 = new KRouter.Controls.AFVControl();
            this.presetsHardware = new KRouter.Controls.PresetsControl();
            this.kMenuStrip1.SuspendLayout();
            this.pnl_audioChannelSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnl_genlock.SuspendLayout();
            this.pnl_genlockList.SuspendLayout();
            this.pnl_mainPanel.SuspendLayout();
            this.pnl_matrixView.SuspendLayout();
            this.pnl_listView.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnl_properties.SuspendLayout();
            this.pnl_volume.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_TakeModeCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_connect
            // 
            this.btn_connect.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_connect.BackColor = System.Drawing.Color.White;
            this.btn_connect.BorderRadius = 5;
            this.btn_connect.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_connect.ButtonEnabled = true;
            this.btn_connect.ButtonText = "CONNECT";
            this.btn_connect.DisabledImage = null;
            this.btn_connect.DrawImage = false;
            this.btn_connect.FontSize = 9;
            this.btn_connect.Image = null;
            this.btn_connect.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_connect.Location = new System.Drawing.Point(12, 62);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.OverImage = null;
            this.btn_connect.Seleceted = false;
            this.btn_connect.SelecetedImage = null;
            this.btn_connect.SelectOnClick = false;
            this.btn_connect.Size = new System.Drawing.Size(76, 24);
            this.btn_connect.TabIndex = 16;
            this.btn_connect.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_connect, "Open the connect dialog");
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // kMenuStrip1
            // 
            this.kMenuStrip1.AutoSize = false;
            this.kMenuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.kMenuStrip1.ForeColor = System.Drawing.Color.White;
            this.kMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.deviceToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.kMenuStrip1.Location = new System.Drawing.Point(2, 30);
            this.kMenuStrip1.Name = "kMenuStrip1";
            this.kMenuStrip1.Size = new System.Drawing.Size(1152, 24);
            this.kMenuStrip1.TabIndex = 17;
            this.kMenuStrip1.Text = "kMenuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.connectToolStripMenuItem.Text = TEXT_CONNECT;
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // deviceToolStripMenuItem
            // 
            this.deviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceInfoToolStripMenuItem,
            this.firmwareUpgradeToolStripMenuItem,
            this.eDIDManagerToolStripMenuItem,
            this.refreshStatusToolStripMenuItem,
            this.resetDeviceToolStripMenuItem,
            this.editCustomResolutionsToolStripMenuItem,
            this.kLinkDataToolStripMenuItem});
            this.deviceToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
            this.deviceToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.deviceToolStripMenuItem.Text = "Device";
            // 
            // deviceInfoToolStripMenuItem
            // 
            this.deviceInfoToolStripMenuItem.Name = "deviceInfoToolStripMenuItem";
            this.deviceInfoToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.deviceInfoToolStripMenuItem.Text = "Device Details";
            this.deviceInfoToolStripMenuItem.Click += new System.EventHandler(this.deviceInfoToolStripMenuItem_Click);
            // 
            // firmwareUpgradeToolStripMenuItem
            // 
            this.firmwareUpgradeToolStripMenuItem.Name = "firmwareUpgradeToolStripMenuItem";
            this.firmwareUpgradeToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.firmwareUpgradeToolStripMenuItem.Text = "Firmware Update";
            this.firmwareUpgradeToolStripMenuItem.Click += new System.EventHandler(this.firmwareUpgradeToolStripMenuItem_Click);
            // 
            // eDIDManagerToolStripMenuItem
            // 
            this.eDIDManagerToolStripMenuItem.Name = "eDIDManagerToolStripMenuItem";
            this.eDIDManagerToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.eDIDManagerToolStripMenuItem.Text = "EDID Manager";
            this.eDIDManagerToolStripMenuItem.Click += new System.EventHandler(this.eDIDManagerToolStripMenuItem_Click);
            // 
            // refreshStatusToolStripMenuItem
            // 
            this.refreshStatusToolStripMenuItem.Name = "refreshStatusToolStripMenuItem";
            this.refreshStatusToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.refreshStatusToolStripMenuItem.Text = "Refresh Status";
            this.refreshStatusToolStripMenuItem.Visible = false;
            this.refreshStatusToolStripMenuItem.Click += new System.EventHandler(this.refreshStatusToolStripMenuItem_Click);
            // 
            // resetDeviceToolStripMenuItem
            // 
            this.resetDeviceToolStripMenuItem.Name = "resetDeviceToolStripMenuItem";
            this.resetDeviceToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.resetDeviceToolStripMenuItem.Text = "Restart Device";
            this.resetDeviceToolStripMenuItem.Click += new System.EventHandler(this.resetDeviceToolStripMenuItem_Click);
            // 
            // editCustomResolutionsToolStripMenuItem
            // 
            this.editCustomResolutionsToolStripMenuItem.Name = "editCustomResolutionsToolStripMenuItem";
            this.editCustomResolutionsToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.editCustomResolutionsToolStripMenuItem.Text = "Edit Custom Resolutions";
            this.editCustomResolutionsToolStripMenuItem.Click += new System.EventHandler(this.editCustomResolutionsToolStripMenuItem_Click);
            // 
            // kLinkDataToolStripMenuItem
            // 
            this.kLinkDataToolStripMenuItem.Name = "kLinkDataToolStripMenuItem";
            this.kLinkDataToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.kLinkDataToolStripMenuItem.Text = "K-Link Data";
            this.kLinkDataToolStripMenuItem.Click += new System.EventHandler(this.kLinkDataToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemColorsToolStripMenuItem,
            this.scanTableToolStripMenuItem});
            this.settingsToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // systemColorsToolStripMenuItem
            // 
            this.systemColorsToolStripMenuItem.Name = "systemColorsToolStripMenuItem";
            this.systemColorsToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.systemColorsToolStripMenuItem.Text = "System Colors";
            this.systemColorsToolStripMenuItem.Click += new System.EventHandler(this.systemColorsToolStripMenuItem_Click);
            // 
            // scanTableToolStripMenuItem
            // 
            this.scanTableToolStripMenuItem.Name = "scanTableToolStripMenuItem";
            this.scanTableToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.scanTableToolStripMenuItem.Text = "Scan Table";
            this.scanTableToolStripMenuItem.Visible = false;
            this.scanTableToolStripMenuItem.Click += new System.EventHandler(this.scanTableToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // lb_take
            // 
            this.lb_take.AutoSize = true;
            this.lb_take.BackColor = System.Drawing.Color.White;
            this.lb_take.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_take.Location = new System.Drawing.Point(276, 68);
            this.lb_take.Name = "lb_take";
            this.lb_take.Size = new System.Drawing.Size(32, 13);
            this.lb_take.TabIndex = 38;
            this.lb_take.Text = "Take";
            // 
            // lb_selectionText
            // 
            this.lb_selectionText.AutoSize = true;
            this.lb_selectionText.BackColor = System.Drawing.Color.White;
            this.lb_selectionText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_selectionText.Location = new System.Drawing.Point(775, 100);
            this.lb_selectionText.Name = "lb_selectionText";
            this.lb_selectionText.Size = new System.Drawing.Size(97, 14);
            this.lb_selectionText.TabIndex = 24;
            this.lb_selectionText.Text = "Audio follow video";
            // 
            // lb_presets
            // 
            this.lb_presets.AutoSize = true;
            this.lb_presets.BackColor = System.Drawing.Color.White;
            this.lb_presets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_presets.Location = new System.Drawing.Point(370, 68);
            this.lb_presets.Name = "lb_presets";
            this.lb_presets.Size = new System.Drawing.Size(42, 13);
            this.lb_presets.TabIndex = 42;
            this.lb_presets.Text = "Presets";
            this.lb_presets.Visible = false;
            // 
            // btn_saveHP
            // 
            this.btn_saveHP.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_saveHP.BackColor = System.Drawing.Color.White;
            this.btn_saveHP.BorderRadius = 1;
            this.btn_saveHP.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_saveHP.ButtonEnabled = true;
            this.btn_saveHP.ButtonText = "";
            this.btn_saveHP.DisabledImage = null;
            this.btn_saveHP.DrawImage = true;
            this.btn_saveHP.FontSize = 9;
            this.btn_saveHP.Image = global::KRouter.Properties.Resources.setIcon;
            this.btn_saveHP.ImagePosition = new System.Drawing.Point(4, 4);
            this.btn_saveHP.Location = new System.Drawing.Point(418, 62);
            this.btn_saveHP.Name = "btn_saveHP";
            this.btn_saveHP.OverImage = null;
            this.btn_saveHP.Seleceted = false;
            this.btn_saveHP.SelecetedImage = null;
            this.btn_saveHP.SelectOnClick = false;
            this.btn_saveHP.Size = new System.Drawing.Size(24, 24);
            this.btn_saveHP.TabIndex = 47;
            this.btn_saveHP.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_saveHP, "Save actual state to a preset");
            this.btn_saveHP.Visible = false;
            this.btn_saveHP.Click += new System.EventHandler(this.btn_saveHP_Click);
            // 
            // btn_loadHP
            // 
            this.btn_loadHP.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_loadHP.BackColor = System.Drawing.Color.White;
            this.btn_loadHP.BorderRadius = 1;
            this.btn_loadHP.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_loadHP.ButtonEnabled = true;
            this.btn_loadHP.ButtonText = "";
            this.btn_loadHP.DisabledImage = null;
            this.btn_loadHP.DrawImage = true;
            this.btn_loadHP.FontSize = 9;
            this.btn_loadHP.Image = global::KRouter.Properties.Resources.recallIcon;
            this.btn_loadHP.ImagePosition = new System.Drawing.Point(4, 4);
            this.btn_loadHP.Location = new System.Drawing.Point(448, 62);
            this.btn_loadHP.Name = "btn_loadHP";
            this.btn_loadHP.OverImage = null;
            this.btn_loadHP.Seleceted = false;
            this.btn_loadHP.SelecetedImage = null;
            this.btn_loadHP.SelectOnClick = false;
            this.btn_loadHP.Size = new System.Drawing.Size(24, 24);
            this.btn_loadHP.TabIndex = 48;
            this.btn_loadHP.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_loadHP, "Load state from a preset");
            this.btn_loadHP.Visible = false;
            this.btn_loadHP.Click += new System.EventHandler(this.btn_loadHP_Click);
            // 
            // kMatrixView
            // 
            this.kMatrixView.AudioColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(2)))), ((int)(((byte)(49)))));
            this.kMatrixView.AvColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(92)))), ((int)(((byte)(53)))));
            this.kMatrixView.Inputs = 10;
            this.kMatrixView.IsEnabled = false;
            this.kMatrixView.Location = new System.Drawing.Point(18, 44);
            this.kMatrixView.Name = "kMatrixView";
            this.kMatrixView.NameTableCols = null;
            this.kMatrixView.NameTableRows = null;
            this.kMatrixView.Outputs = 10;
            this.kMatrixView.SaveProportions = false;
            this.kMatrixView.Size = new System.Drawing.Size(321, 289);
            this.kMatrixView.TabIndex = 18;
            this.kMatrixView.UseNameTable = false;
            this.kMatrixView.VideoColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(89)))));
            this.kMatrixView.selectedClick += new KMain.KControls.KMatrixView.selectedClickHandler(this.kMatrixView_selectedClick);
            // 
            // pn_gray
            // 
            this.pn_gray.BackColor = System.Drawing.Color.Gainsboro;
            this.pn_gray.Location = new System.Drawing.Point(1079, 246);
            this.pn_gray.Name = "pn_gray";
            this.pn_gray.Size = new System.Drawing.Size(51, 60);
            this.pn_gray.TabIndex = 52;
            this.pn_gray.Visible = false;
            // 
            // pnl_audioChannelSelection
            // 
            this.pnl_audioChannelSelection.BackColor = System.Drawing.Color.White;
            this.pnl_audioChannelSelection.Controls.Add(this.lb_audioChannelClose);
            this.pnl_audioChannelSelection.Controls.Add(this.btn_audioChannelOff);
            this.pnl_audioChannelSelection.Controls.Add(this.label5);
            this.pnl_audioChannelSelection.Controls.Add(this.presetAudioChannel);
            this.pnl_audioChannelSelection.Controls.Add(this.kBorder2);
            this.pnl_audioChannelSelection.Location = new System.Drawing.Point(15, 480);
            this.pnl_audioChannelSelection.Name = "pnl_audioChannelSelection";
            this.pnl_audioChannelSelection.Size = new System.Drawing.Size(131, 115);
            this.pnl_audioChannelSelection.TabIndex = 53;
            this.pnl_audioChannelSelection.Visible = false;
            // 
            // lb_audioChannelClose
            // 
            this.lb_audioChannelClose.AutoSize = true;
            this.lb_audioChannelClose.BackColor = System.Drawing.Color.White;
            this.lb_audioChannelClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_audioChannelClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_audioChannelClose.Location = new System.Drawing.Point(107, 7);
            this.lb_audioChannelClose.Name = "lb_audioChannelClose";
            this.lb_audioChannelClose.Size = new System.Drawing.Size(15, 13);
            this.lb_audioChannelClose.TabIndex = 57;
            this.lb_audioChannelClose.Text = "X";
            this.lb_audioChannelClose.Click += new System.EventHandler(this.lb_audioChannelClose_Click);
            // 
            // btn_audioChannelOff
            // 
            this.btn_audioChannelOff.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_audioChannelOff.BackColor = System.Drawing.Color.White;
            this.btn_audioChannelOff.BorderRadius = 5;
            this.btn_audioChannelOff.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_audioChannelOff.ButtonEnabled = true;
            this.btn_audioChannelOff.ButtonText = "OFF";
            this.btn_audioChannelOff.DisabledImage = null;
            this.btn_audioChannelOff.DrawImage = false;
            this.btn_audioChannelOff.FontSize = 9;
            this.btn_audioChannelOff.Image = null;
            this.btn_audioChannelOff.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_audioChannelOff.Location = new System.Drawing.Point(13, 23);
            this.btn_audioChannelOff.Name = "btn_audioChannelOff";
            this.btn_audioChannelOff.OverImage = null;
            this.btn_audioChannelOff.Seleceted = false;
            this.btn_audioChannelOff.SelecetedImage = null;
            this.btn_audioChannelOff.SelectOnClick = false;
            this.btn_audioChannelOff.Size = new System.Drawing.Size(58, 21);
            this.btn_audioChannelOff.TabIndex = 55;
            this.btn_audioChannelOff.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_audioChannelOff.Click += new System.EventHandler(this.btn_audioChannelOff_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(13, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 54;
            this.label5.Text = "Audio channel";
            // 
            // presetAudioChannel
            // 
            this.presetAudioChannel.BackColor = System.Drawing.Color.White;
            this.presetAudioChannel.Location = new System.Drawing.Point(4, 50);
            this.presetAudioChannel.Name = "presetAudioChannel";
            this.presetAudioChannel.ShowShadows = false;
            this.presetAudioChannel.Size = new System.Drawing.Size(118, 10);
            this.presetAudioChannel.TabIndex = 49;
            this.presetAudioChannel.selectedClick += new KRouter.Controls.PresetsControl.selectedClickHandler(this.presetAudioChannel_selectedClick);
            // 
            // kBorder2
            // 
            this.kBorder2.Location = new System.Drawing.Point(1, 0);
            this.kBorder2.Name = "kBorder2";
            this.kBorder2.Size = new System.Drawing.Size(130, 112);
            this.kBorder2.TabIndex = 50;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Image = global::KRouter.Properties.Resources.labels;
            this.pictureBox1.Location = new System.Drawing.Point(5, 33);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 99);
            this.pictureBox1.TabIndex = 54;
            this.pictureBox1.TabStop = false;
            // 
            // pnl_genlock
            // 
            this.pnl_genlock.BackColor = System.Drawing.Color.White;
            this.pnl_genlock.Controls.Add(this.lb_genlockClose);
            this.pnl_genlock.Controls.Add(this.btn_genlockAnalog);
            this.pnl_genlock.Controls.Add(this.label6);
            this.pnl_genlock.Controls.Add(this.presetsGenlock);
            this.pnl_genlock.Controls.Add(this.kBorder3);
            this.pnl_genlock.Location = new System.Drawing.Point(12, 359);
            this.pnl_genlock.Name = "pnl_genlock";
            this.pnl_genlock.Size = new System.Drawing.Size(134, 115);
            this.pnl_genlock.TabIndex = 56;
            this.pnl_genlock.Visible = false;
            // 
            // lb_genlockClose
            // 
            this.lb_genlockClose.AutoSize = true;
            this.lb_genlockClose.BackColor = System.Drawing.Color.White;
            this.lb_genlockClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_genlockClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_genlockClose.Location = new System.Drawing.Point(107, 7);
            this.lb_genlockClose.Name = "lb_genlockClose";
            this.lb_genlockClose.Size = new System.Drawing.Size(15, 13);
            this.lb_genlockClose.TabIndex = 56;
            this.lb_genlockClose.Text = "X";
            this.lb_genlockClose.Click += new System.EventHandler(this.lb_genlockClose_Click);
            // 
            // btn_genlockAnalog
            // 
            this.btn_genlockAnalog.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_genlockAnalog.BackColor = System.Drawing.Color.White;
            this.btn_genlockAnalog.BorderRadius = 5;
            this.btn_genlockAnalog.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_genlockAnalog.ButtonEnabled = true;
            this.btn_genlockAnalog.ButtonText = "ANALOG INPUT";
            this.btn_genlockAnalog.DisabledImage = null;
            this.btn_genlockAnalog.DrawImage = false;
            this.btn_genlockAnalog.FontSize = 9;
            this.btn_genlockAnalog.Image = null;
            this.btn_genlockAnalog.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_genlockAnalog.Location = new System.Drawing.Point(9, 23);
            this.btn_genlockAnalog.Name = "btn_genlockAnalog";
            this.btn_genlockAnalog.OverImage = null;
            this.btn_genlockAnalog.Seleceted = false;
            this.btn_genlockAnalog.SelecetedImage = null;
            this.btn_genlockAnalog.SelectOnClick = false;
            this.btn_genlockAnalog.Size = new System.Drawing.Size(109, 21);
            this.btn_genlockAnalog.TabIndex = 55;
            this.btn_genlockAnalog.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_genlockAnalog.Click += new System.EventHandler(this.btn_genlockAnalog_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.Location = new System.Drawing.Point(9, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 54;
            this.label6.Text = "Genlock";
            // 
            // presetsGenlock
            // 
            this.presetsGenlock.BackColor = System.Drawing.Color.White;
            this.presetsGenlock.Location = new System.Drawing.Point(4, 47);
            this.presetsGenlock.Name = "presetsGenlock";
            this.presetsGenlock.ShowShadows = false;
            this.presetsGenlock.Size = new System.Drawing.Size(127, 10);
            this.presetsGenlock.TabIndex = 49;
            this.presetsGenlock.selectedClick += new KRouter.Controls.PresetsControl.selectedClickHandler(this.presetsGenlock_selectedClick);
            // 
            // kBorder3
            // 
            this.kBorder3.Location = new System.Drawing.Point(1, 0);
            this.kBorder3.Name = "kBorder3";
            this.kBorder3.Size = new System.Drawing.Size(133, 112);
            this.kBorder3.TabIndex = 50;
            // 
            // InfoRefreshTimer
            // 
            this.InfoRefreshTimer.Interval = 5000;
            this.InfoRefreshTimer.Tick += new System.EventHandler(this.InfoRefreshTimer_Tick);
            // 
            // btn_refresh
            // 
            this.btn_refresh.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_refresh.BackColor = System.Drawing.Color.White;
            this.btn_refresh.BorderRadius = 1;
            this.btn_refresh.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_refresh.ButtonEnabled = true;
            this.btn_refresh.ButtonText = "";
            this.btn_refresh.DisabledImage = null;
            this.btn_refresh.DrawImage = true;
            this.btn_refresh.FontSize = 9;
            this.btn_refresh.Image = global::KRouter.Properties.Resources.refresh16;
            this.btn_refresh.ImagePosition = new System.Drawing.Point(4, 4);
            this.btn_refresh.Location = new System.Drawing.Point(98, 62);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.OverImage = null;
            this.btn_refresh.Seleceted = false;
            this.btn_refresh.SelecetedImage = null;
            this.btn_refresh.SelectOnClick = false;
            this.btn_refresh.Size = new System.Drawing.Size(24, 24);
            this.btn_refresh.TabIndex = 57;
            this.btn_refresh.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_refresh, "Refresh");
            this.btn_refresh.Visible = false;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // getFirstStatusTimer
            // 
            this.getFirstStatusTimer.Interval = 2000;
            this.getFirstStatusTimer.Tick += new System.EventHandler(this.getFirstStatusTimer_Tick);
            // 
            // kslider_volume
            // 
            this.kslider_volume.BackgroundColor = System.Drawing.Color.White;
            this.kslider_volume.Inverted = false;
            this.kslider_volume.IsEnabled = true;
            this.kslider_volume.KEditLevel = null;
            this.kslider_volume.LblLevel = null;
            this.kslider_volume.Level = 5;
            this.kslider_volume.Location = new System.Drawing.Point(49, 27);
            this.kslider_volume.Max = 10;
            this.kslider_volume.Min = 1;
            this.kslider_volume.Name = "kslider_volume";
            this.kslider_volume.NudLevel = null;
            this.kslider_volume.PathColor = System.Drawing.Color.Silver;
            this.kslider_volume.PathThickness = 1;
            this.kslider_volume.Size = new System.Drawing.Size(45, 189);
            this.kslider_volume.SliderImage = null;
            this.kslider_volume.SliderSize = new System.Drawing.Size(20, 10);
            this.kslider_volume.TabIndex = 58;
            this.kslider_volume.ThickStyle = false;
            this.kslider_volume.Vertical = true;
            this.kslider_volume.levelChange += new KMain.KControls.KSlider.levelChangeHandler(this.kslider_volume_levelChange);
            this.kslider_volume.levelValueChange += new KMain.KControls.KSlider.levelValueChangeHandler(this.kslider_volume_levelValueChange);
            // 
            // lb_outputVolumeTitle
            // 
            this.lb_outputVolumeTitle.AutoSize = true;
            this.lb_outputVolumeTitle.BackColor = System.Drawing.Color.White;
            this.lb_outputVolumeTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_outputVolumeTitle.Location = new System.Drawing.Point(27, 7);
            this.lb_outputVolumeTitle.Name = "lb_outputVolumeTitle";
            this.lb_outputVolumeTitle.Size = new System.Drawing.Size(89, 15);
            this.lb_outputVolumeTitle.TabIndex = 59;
            this.lb_outputVolumeTitle.Text = "Output Audio";
            // 
            // lb_volume
            // 
            this.lb_volume.BackColor = System.Drawing.Color.White;
            this.lb_volume.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_volume.Location = new System.Drawing.Point(49, 219);
            this.lb_volume.Name = "lb_volume";
            this.lb_volume.Size = new System.Drawing.Size(45, 15);
            this.lb_volume.TabIndex = 60;
            this.lb_volume.Text = "0";
            this.lb_volume.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cmb_genlockList
            // 
            this.cmb_genlockList.BackColor = System.Drawing.Color.White;
            this.cmb_genlockList.IsEnabled = true;
            this.cmb_genlockList.KImageList = null;
            this.cmb_genlockList.Location = new System.Drawing.Point(15, 26);
            this.cmb_genlockList.Name = "cmb_genlockList";
            this.cmb_genlockList.Open = false;
            this.cmb_genlockList.SelectedIndex = -1;
            this.cmb_genlockList.SelectedItem = "";
            this.cmb_genlockList.ShowLines = 4;
            this.cmb_genlockList.Size = new System.Drawing.Size(108, 24);
            this.cmb_genlockList.TabIndex = 57;
            this.cmb_genlockList.TextBold = false;
            this.cmb_genlockList.TextSize = 8;
            this.cmb_genlockList.TextValue = "";
            // 
            // btn_genlockListSet
            // 
            this.btn_genlockListSet.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_genlockListSet.BackColor = System.Drawing.Color.White;
            this.btn_genlockListSet.BorderRadius = 5;
            this.btn_genlockListSet.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_genlockListSet.ButtonEnabled = true;
            this.btn_genlockListSet.ButtonText = "SET";
            this.btn_genlockListSet.DisabledImage = null;
            this.btn_genlockListSet.DrawImage = false;
            this.btn_genlockListSet.FontSize = 9;
            this.btn_genlockListSet.Image = null;
            this.btn_genlockListSet.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_genlockListSet.Location = new System.Drawing.Point(50, 56);
            this.btn_genlockListSet.Name = "btn_genlockListSet";
            this.btn_genlockListSet.OverImage = null;
            this.btn_genlockListSet.Seleceted = false;
            this.btn_genlockListSet.SelecetedImage = null;
            this.btn_genlockListSet.SelectOnClick = false;
            this.btn_genlockListSet.Size = new System.Drawing.Size(73, 23);
            this.btn_genlockListSet.TabIndex = 58;
            this.btn_genlockListSet.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_genlockListSet.Click += new System.EventHandler(this.btn_genlockListSet_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(12, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 13);
            this.label3.TabIndex = 62;
            this.label3.Text = "GenLock";
            // 
            // pnl_genlockList
            // 
            this.pnl_genlockList.BackgroundColor = System.Drawing.Color.White;
            this.pnl_genlockList.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_genlockList.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_genlockList.Controls.Add(this.cmb_genlockList);
            this.pnl_genlockList.Controls.Add(this.label3);
            this.pnl_genlockList.Controls.Add(this.btn_genlockListSet);
            this.pnl_genlockList.Location = new System.Drawing.Point(12, 300);
            this.pnl_genlockList.Name = "pnl_genlockList";
            this.pnl_genlockList.ShowBorder = true;
            this.pnl_genlockList.Size = new System.Drawing.Size(137, 82);
            this.pnl_genlockList.TabIndex = 64;
            this.pnl_genlockList.Visible = false;
            // 
            // pnl_mainPanel
            // 
            this.pnl_mainPanel.BackgroundColor = System.Drawing.Color.White;
            this.pnl_mainPanel.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_mainPanel.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.pnl_mainPanel.Controls.Add(this.pnl_matrixView);
            this.pnl_mainPanel.Controls.Add(this.pnl_listView);
            this.pnl_mainPanel.Location = new System.Drawing.Point(44, 116);
            this.pnl_mainPanel.Name = "pnl_mainPanel";
            this.pnl_mainPanel.ShowBorder = true;
            this.pnl_mainPanel.Size = new System.Drawing.Size(923, 569);
            this.pnl_mainPanel.TabIndex = 67;
            // 
            // pnl_matrixView
            // 
            this.pnl_matrixView.Controls.Add(this.label1);
            this.pnl_matrixView.Controls.Add(this.kMatrixView);
            this.pnl_matrixView.Controls.Add(this.pictureBox1);
            this.pnl_matrixView.Location = new System.Drawing.Point(567, 7);
            this.pnl_matrixView.Name = "pnl_matrixView";
            this.pnl_matrixView.Size = new System.Drawing.Size(353, 547);
            this.pnl_matrixView.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(15, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 56;
            this.label1.Text = "Matrix View";
            // 
            // pnl_listView
            // 
            this.pnl_listView.Controls.Add(this.btn_input_pattern_pattern);
            this.pnl_listView.Controls.Add(this.btn_input_pattern_input);
            this.pnl_listView.Controls.Add(this.btn_genlock);
            this.pnl_listView.Controls.Add(this.btn_spdif);
            this.pnl_listView.Controls.Add(this.btn_inputOff);
            this.pnl_listView.Controls.Add(this.panel2);
            this.pnl_listView.Controls.Add(this.btn_selectNoneOutputs);
            this.pnl_listView.Controls.Add(this.btn_selectAllOutputs);
            this.pnl_listView.Controls.Add(this.panel1);
            this.pnl_listView.Controls.Add(this.lb_inputs);
            this.pnl_listView.Controls.Add(this.lb_outpus);
            this.pnl_listView.Location = new System.Drawing.Point(4, 7);
            this.pnl_listView.Name = "pnl_listView";
            this.pnl_listView.Size = new System.Drawing.Size(558, 546);
            this.pnl_listView.TabIndex = 0;
            // 
            // btn_input_pattern_pattern
            // 
            this.btn_input_pattern_pattern.ButtonEnabled = true;
            this.btn_input_pattern_pattern.ButtonText = "PATTERNS";
            this.btn_input_pattern_pattern.FontSize = 9;
            this.btn_input_pattern_pattern.Location = new System.Drawing.Point(382, 8);
            this.btn_input_pattern_pattern.Name = "btn_input_pattern_pattern";
            this.btn_input_pattern_pattern.Selected = false;
            this.btn_input_pattern_pattern.ShowShadow = true;
            this.btn_input_pattern_pattern.Size = new System.Drawing.Size(75, 22);
            this.btn_input_pattern_pattern.TabIndex = 59;
            this.btn_input_pattern_pattern.Click += new System.EventHandler(this.btn_input_pattern_pattern_Click);
            // 
            // btn_input_pattern_input
            // 
            this.btn_input_pattern_input.ButtonEnabled = true;
            this.btn_input_pattern_input.ButtonText = "INPUTS";
            this.btn_input_pattern_input.FontSize = 9;
            this.btn_input_pattern_input.Location = new System.Drawing.Point(304, 8);
            this.btn_input_pattern_input.Name = "btn_input_pattern_input";
            this.btn_input_pattern_input.Selected = true;
            this.btn_input_pattern_input.ShowShadow = true;
            this.btn_input_pattern_input.Size = new System.Drawing.Size(76, 22);
            this.btn_input_pattern_input.TabIndex = 58;
            this.btn_input_pattern_input.Click += new System.EventHandler(this.btn_input_pattern_input_Click);
            // 
            // btn_genlock
            // 
            this.btn_genlock.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_genlock.BackColor = System.Drawing.Color.White;
            this.btn_genlock.BorderRadius = 5;
            this.btn_genlock.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_genlock.ButtonEnabled = true;
            this.btn_genlock.ButtonText = "GENLOCK";
            this.btn_genlock.DisabledImage = null;
            this.btn_genlock.DrawImage = false;
            this.btn_genlock.FontSize = 9;
            this.btn_genlock.Image = null;
            this.btn_genlock.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_genlock.Location = new System.Drawing.Point(382, 32);
            this.btn_genlock.Name = "btn_genlock";
            this.btn_genlock.OverImage = null;
            this.btn_genlock.Seleceted = false;
            this.btn_genlock.SelecetedImage = null;
            this.btn_genlock.SelectOnClick = false;
            this.btn_genlock.Size = new System.Drawing.Size(75, 23);
            this.btn_genlock.TabIndex = 55;
            this.btn_genlock.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_genlock.Visible = false;
            this.btn_genlock.Click += new System.EventHandler(this.btn_genlock_Click);
            // 
            // btn_spdif
            // 
            this.btn_spdif.ButtonEnabled = true;
            this.btn_spdif.ButtonText = "SPDIF";
            this.btn_spdif.FontSize = 9;
            this.btn_spdif.Location = new System.Drawing.Point(211, 28);
            this.btn_spdif.Name = "btn_spdif";
            this.btn_spdif.Selected = false;
            this.btn_spdif.ShowShadow = true;
            this.btn_spdif.Size = new System.Drawing.Size(66, 27);
            this.btn_spdif.TabIndex = 15;
            this.btn_spdif.Visible = false;
            this.btn_spdif.Click += new System.EventHandler(this.btn_Spdif_Click);
            // 
            // btn_inputOff
            // 
            this.btn_inputOff.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_inputOff.BackColor = System.Drawing.Color.White;
            this.btn_inputOff.BorderRadius = 5;
            this.btn_inputOff.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_inputOff.ButtonEnabled = true;
            this.btn_inputOff.ButtonText = "OFF";
            this.btn_inputOff.DisabledImage = null;
            this.btn_inputOff.DrawImage = false;
            this.btn_inputOff.FontSize = 9;
            this.btn_inputOff.Image = null;
            this.btn_inputOff.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_inputOff.Location = new System.Drawing.Point(304, 31);
            this.btn_inputOff.Name = "btn_inputOff";
            this.btn_inputOff.OverImage = null;
            this.btn_inputOff.Seleceted = false;
            this.btn_inputOff.SelecetedImage = null;
            this.btn_inputOff.SelectOnClick = false;
            this.btn_inputOff.Size = new System.Drawing.Size(76, 24);
            this.btn_inputOff.TabIndex = 15;
            this.btn_inputOff.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_inputOff.Visible = false;
            this.btn_inputOff.Click += new System.EventHandler(this.btn_inputOff_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.patternsList);
            this.panel2.Controls.Add(this.inputsList);
            this.panel2.Location = new System.Drawing.Point(300, 59);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(246, 469);
            this.panel2.TabIndex = 17;
            // 
            // patternsList
            // 
            this.patternsList.Count = 3;
            this.patternsList.Location = new System.Drawing.Point(4, 72);
            this.patternsList.Name = "patternsList";
            this.patternsList.Size = new System.Drawing.Size(216, 326);
            this.patternsList.TabIndex = 14;
            this.patternsList.Visible = false;
            this.patternsList.selectedClick += new KRouter.Controls.PatternsList.selectedClickHandler(this.patternsList_selectedClick);
            // 
            // inputsList
            // 
            this.inputsList.AudioFolowVideoSelection = false;
            this.inputsList.AutoScroll = true;
            this.inputsList.BackColor = System.Drawing.Color.White;
            this.inputsList.Location = new System.Drawing.Point(2, 3);
            this.inputsList.MaxHeigth = 0;
            this.inputsList.Name = "inputsList";
            this.inputsList.SetEnabled = true;
            this.inputsList.ShowAudioChannelSelection = true;
            this.inputsList.ShowInfoLabel = true;
            this.inputsList.ShowSignalStatus = true;
            this.inputsList.Size = new System.Drawing.Size(218, 63);
            this.inputsList.TabIndex = 13;
            this.inputsList.selectedClick += new KRouter.Controls.InputsList.selectedClickHandler(this.inputsList_selectedClick);
            this.inputsList.selectedRightClick += new KRouter.Controls.InputsList.selectedRigthClickHandler(this.inputsList_selectedRightClick);
            this.inputsList.selectedAudioChannelClick += new KRouter.Controls.InputsList.selectedAudioChannelClickHandler(this.inputsList_selectedAudioChannelClick);
            // 
            // btn_selectNoneOutputs
            // 
            this.btn_selectNoneOutputs.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_selectNoneOutputs.BackColor = System.Drawing.Color.White;
            this.btn_selectNoneOutputs.BorderRadius = 5;
            this.btn_selectNoneOutputs.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_selectNoneOutputs.ButtonEnabled = true;
            this.btn_selectNoneOutputs.ButtonText = "NONE";
            this.btn_selectNoneOutputs.DisabledImage = null;
            this.btn_selectNoneOutputs.DrawImage = false;
            this.btn_selectNoneOutputs.FontSize = 9;
            this.btn_selectNoneOutputs.Image = null;
            this.btn_selectNoneOutputs.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_selectNoneOutputs.Location = new System.Drawing.Point(114, 29);
            this.btn_selectNoneOutputs.Name = "btn_selectNoneOutputs";
            this.btn_selectNoneOutputs.OverImage = null;
            this.btn_selectNoneOutputs.Seleceted = false;
            this.btn_selectNoneOutputs.SelecetedImage = null;
            this.btn_selectNoneOutputs.SelectOnClick = false;
            this.btn_selectNoneOutputs.Size = new System.Drawing.Size(76, 24);
            this.btn_selectNoneOutputs.TabIndex = 14;
            this.btn_selectNoneOutputs.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_selectNoneOutputs.Visible = false;
            this.btn_selectNoneOutputs.Click += new System.EventHandler(this.btn_selectNoneOutputs_Click);
            // 
            // btn_selectAllOutputs
            // 
            this.btn_selectAllOutputs.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_selectAllOutputs.BackColor = System.Drawing.Color.White;
            this.btn_selectAllOutputs.BorderRadius = 5;
            this.btn_selectAllOutputs.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_selectAllOutputs.ButtonEnabled = true;
            this.btn_selectAllOutputs.ButtonText = "ALL";
            this.btn_selectAllOutputs.DisabledImage = null;
            this.btn_selectAllOutputs.DrawImage = false;
            this.btn_selectAllOutputs.FontSize = 9;
            this.btn_selectAllOutputs.Image = null;
            this.btn_selectAllOutputs.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_selectAllOutputs.Location = new System.Drawing.Point(22, 29);
            this.btn_selectAllOutputs.Name = "btn_selectAllOutputs";
            this.btn_selectAllOutputs.OverImage = null;
            this.btn_selectAllOutputs.Seleceted = false;
            this.btn_selectAllOutputs.SelecetedImage = null;
            this.btn_selectAllOutputs.SelectOnClick = false;
            this.btn_selectAllOutputs.Size = new System.Drawing.Size(76, 24);
            this.btn_selectAllOutputs.TabIndex = 13;
            this.btn_selectAllOutputs.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_selectAllOutputs.Visible = false;
            this.btn_selectAllOutputs.Click += new System.EventHandler(this.btn_selectAllOutputs_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.outputList);
            this.panel1.Location = new System.Drawing.Point(16, 59);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(261, 469);
            this.panel1.TabIndex = 16;
            // 
            // outputList
            // 
            this.outputList.AutoScroll = true;
            this.outputList.BackColor = System.Drawing.Color.White;
            this.outputList.HaveMuteAudioVideo = false;
            this.outputList.Location = new System.Drawing.Point(3, 3);
            this.outputList.MaxHeigth = 0;
            this.outputList.Name = "outputList";
            this.outputList.SetEnabled = true;
            this.outputList.ShowInfoLabel = true;
            this.outputList.ShowSignalStatus = true;
            this.outputList.Size = new System.Drawing.Size(241, 63);
            this.outputList.TabIndex = 12;
            this.outputList.selectedClick += new KRouter.Controls.OutputList.selectedClickHandler(this.outputList_selectedClick);
            this.outputList.selectedRightClick += new KRouter.Controls.OutputList.selectedRigthClickHandler(this.outputList_selectedRightClick);
            this.outputList.mutedHandler += new KRouter.Controls.OutputList.selectedmutedHandler(this.outputList_mutedHandler);
            // 
            // lb_inputs
            // 
            this.lb_inputs.AutoSize = true;
            this.lb_inputs.BackColor = System.Drawing.Color.White;
            this.lb_inputs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_inputs.Location = new System.Drawing.Point(300, 7);
            this.lb_inputs.Name = "lb_inputs";
            this.lb_inputs.Size = new System.Drawing.Size(42, 13);
            this.lb_inputs.TabIndex = 15;
            this.lb_inputs.Text = "Inputs";
            // 
            // lb_outpus
            // 
            this.lb_outpus.AutoSize = true;
            this.lb_outpus.BackColor = System.Drawing.Color.White;
            this.lb_outpus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_outpus.Location = new System.Drawing.Point(13, 7);
            this.lb_outpus.Name = "lb_outpus";
            this.lb_outpus.Size = new System.Drawing.Size(51, 13);
            this.lb_outpus.TabIndex = 14;
            this.lb_outpus.Text = "Outputs";
            // 
            // pnl_properties
            // 
            this.pnl_properties.Controls.Add(this.pnl_volume);
            this.pnl_properties.Controls.Add(this.pnl_genlockList);
            this.pnl_properties.Location = new System.Drawing.Point(975, 116);
            this.pnl_properties.Name = "pnl_properties";
            this.pnl_properties.Size = new System.Drawing.Size(165, 384);
            this.pnl_properties.TabIndex = 68;
            // 
            // pnl_volume
            // 
            this.pnl_volume.Controls.Add(this.btn_mute);
            this.pnl_volume.Controls.Add(this.lb_volume);
            this.pnl_volume.Controls.Add(this.lb_outputVolumeTitle);
            this.pnl_volume.Controls.Add(this.kslider_volume);
            this.pnl_volume.Location = new System.Drawing.Point(11, 8);
            this.pnl_volume.Name = "pnl_volume";
            this.pnl_volume.Size = new System.Drawing.Size(140, 283);
            this.pnl_volume.TabIndex = 65;
            this.pnl_volume.Visible = false;
            // 
            // btn_mute
            // 
            this.btn_mute.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_mute.BackColor = System.Drawing.Color.White;
            this.btn_mute.BorderRadius = 1;
            this.btn_mute.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_mute.ButtonEnabled = true;
            this.btn_mute.ButtonText = "";
            this.btn_mute.DisabledImage = null;
            this.btn_mute.DrawImage = true;
            this.btn_mute.FontSize = 9;
            this.btn_mute.Image = global::KRouter.Properties.Resources.muteOFF;
            this.btn_mute.ImagePosition = new System.Drawing.Point(4, 4);
            this.btn_mute.Location = new System.Drawing.Point(51, 242);
            this.btn_mute.Name = "btn_mute";
            this.btn_mute.OverImage = null;
            this.btn_mute.Seleceted = false;
            this.btn_mute.SelecetedImage = null;
            this.btn_mute.SelectOnClick = false;
            this.btn_mute.Size = new System.Drawing.Size(41, 30);
            this.btn_mute.TabIndex = 79;
            this.btn_mute.Tag = "0";
            this.btn_mute.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_mute, "Mute/Unmute volume output");
            this.btn_mute.Click += new System.EventHandler(this.btn_mute_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(129, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 70;
            this.label2.Text = "View Mode";
            // 
            // lb_status
            // 
            this.lb_status.AutoSize = true;
            this.lb_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_status.Location = new System.Drawing.Point(997, 68);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(43, 13);
            this.lb_status.TabIndex = 74;
            this.lb_status.Text = "Status";
            // 
            // lb_modelName
            // 
            this.lb_modelName.AutoSize = true;
            this.lb_modelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_modelName.Location = new System.Drawing.Point(1040, 68);
            this.lb_modelName.Name = "lb_modelName";
            this.lb_modelName.Size = new System.Drawing.Size(113, 13);
            this.lb_modelName.TabIndex = 75;
            this.lb_modelName.Text = "NOT CONNECTED";
            // 
            // btn_vm_dual
            // 
            this.btn_vm_dual.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_vm_dual.BackColor = System.Drawing.Color.White;
            this.btn_vm_dual.BorderRadius = 1;
            this.btn_vm_dual.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_vm_dual.ButtonEnabled = true;
            this.btn_vm_dual.ButtonText = "";
            this.btn_vm_dual.DisabledImage = null;
            this.btn_vm_dual.DrawImage = true;
            this.btn_vm_dual.FontSize = 9;
            this.btn_vm_dual.Image = global::KRouter.Properties.Resources.combineView;
            this.btn_vm_dual.ImagePosition = new System.Drawing.Point(4, 4);
            this.btn_vm_dual.Location = new System.Drawing.Point(188, 62);
            this.btn_vm_dual.Name = "btn_vm_dual";
            this.btn_vm_dual.OverImage = null;
            this.btn_vm_dual.Seleceted = false;
            this.btn_vm_dual.SelecetedImage = null;
            this.btn_vm_dual.SelectOnClick = false;
            this.btn_vm_dual.Size = new System.Drawing.Size(24, 24);
            this.btn_vm_dual.TabIndex = 76;
            this.btn_vm_dual.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_vm_dual, "Dual mode view");
            this.btn_vm_dual.Click += new System.EventHandler(this.tsb_viewModeChangeClick);
            // 
            // btn_vm_matrix
            // 
            this.btn_vm_matrix.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_vm_matrix.BackColor = System.Drawing.Color.White;
            this.btn_vm_matrix.BorderRadius = 1;
            this.btn_vm_matrix.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_vm_matrix.ButtonEnabled = true;
            this.btn_vm_matrix.ButtonText = "";
            this.btn_vm_matrix.DisabledImage = null;
            this.btn_vm_matrix.DrawImage = true;
            this.btn_vm_matrix.FontSize = 9;
            this.btn_vm_matrix.Image = global::KRouter.Properties.Resources.matrixView;
            this.btn_vm_matrix.ImagePosition = new System.Drawing.Point(4, 4);
            this.btn_vm_matrix.Location = new System.Drawing.Point(214, 62);
            this.btn_vm_matrix.Name = "btn_vm_matrix";
            this.btn_vm_matrix.OverImage = null;
            this.btn_vm_matrix.Seleceted = false;
            this.btn_vm_matrix.SelecetedImage = null;
            this.btn_vm_matrix.SelectOnClick = false;
            this.btn_vm_matrix.Size = new System.Drawing.Size(24, 24);
            this.btn_vm_matrix.TabIndex = 77;
            this.btn_vm_matrix.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_vm_matrix, "Matrix mode view");
            this.btn_vm_matrix.Click += new System.EventHandler(this.tsb_viewModeChangeClick);
            // 
            // btn_vm_list
            // 
            this.btn_vm_list.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_vm_list.BackColor = System.Drawing.Color.White;
            this.btn_vm_list.BorderRadius = 1;
            this.btn_vm_list.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_vm_list.ButtonEnabled = true;
            this.btn_vm_list.ButtonText = "";
            this.btn_vm_list.DisabledImage = null;
            this.btn_vm_list.DrawImage = true;
            this.btn_vm_list.FontSize = 9;
            this.btn_vm_list.Image = global::KRouter.Properties.Resources.listView;
            this.btn_vm_list.ImagePosition = new System.Drawing.Point(4, 4);
            this.btn_vm_list.Location = new System.Drawing.Point(241, 62);
            this.btn_vm_list.Name = "btn_vm_list";
            this.btn_vm_list.OverImage = null;
            this.btn_vm_list.Seleceted = false;
            this.btn_vm_list.SelecetedImage = null;
            this.btn_vm_list.SelectOnClick = false;
            this.btn_vm_list.Size = new System.Drawing.Size(24, 24);
            this.btn_vm_list.TabIndex = 78;
            this.btn_vm_list.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_vm_list, "Input/Output list mode view");
            this.btn_vm_list.Click += new System.EventHandler(this.tsb_viewModeChangeClick);
            // 
            // btn_takeMode
            // 
            this.btn_takeMode.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_takeMode.BackColor = System.Drawing.Color.White;
            this.btn_takeMode.BorderRadius = 1;
            this.btn_takeMode.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_takeMode.ButtonEnabled = true;
            this.btn_takeMode.ButtonText = "";
            this.btn_takeMode.DisabledImage = null;
            this.btn_takeMode.DrawImage = true;
            this.btn_takeMode.FontSize = 9;
            this.btn_takeMode.Image = global::KRouter.Properties.Resources.recordTake;
            this.btn_takeMode.ImagePosition = new System.Drawing.Point(4, 4);
            this.btn_takeMode.Location = new System.Drawing.Point(312, 62);
            this.btn_takeMode.Name = "btn_takeMode";
            this.btn_takeMode.OverImage = null;
            this.btn_takeMode.Seleceted = false;
            this.btn_takeMode.SelecetedImage = null;
            this.btn_takeMode.SelectOnClick = false;
            this.btn_takeMode.Size = new System.Drawing.Size(24, 24);
            this.btn_takeMode.TabIndex = 79;
            this.btn_takeMode.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_takeMode, "Take Button");
            this.btn_takeMode.Click += new System.EventHandler(this.btn_setMode_Click);
            // 
            // pb_TakeModeCancel
            // 
            this.pb_TakeModeCancel.Image = global::KRouter.Properties.Resources.cancelTake;
            this.pb_TakeModeCancel.Location = new System.Drawing.Point(342, 70);
            this.pb_TakeModeCancel.Name = "pb_TakeModeCancel";
            this.pb_TakeModeCancel.Size = new System.Drawing.Size(17, 16);
            this.pb_TakeModeCancel.TabIndex = 80;
            this.pb_TakeModeCancel.TabStop = false;
            this.toolTip1.SetToolTip(this.pb_TakeModeCancel, "Cancel Take");
            this.pb_TakeModeCancel.Visible = false;
            this.pb_TakeModeCancel.Click += new System.EventHandler(this.pb_TakeModeCancel_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::KRouter.Properties.Resources.separator;
            this.pictureBox2.Location = new System.Drawing.Point(125, 62);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(10, 24);
            this.pictureBox2.TabIndex = 81;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::KRouter.Properties.Resources.separator;
            this.pictureBox3.Location = new System.Drawing.Point(270, 62);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(10, 24);
            this.pictureBox3.TabIndex = 82;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::KRouter.Properties.Resources.separator;
            this.pictureBox4.Location = new System.Drawing.Point(365, 62);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(10, 24);
            this.pictureBox4.TabIndex = 83;
            this.pictureBox4.TabStop = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // btn_lockPanel
            // 
            this.btn_lockPanel.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_lockPanel.BackColor = System.Drawing.Color.White;
            this.btn_lockPanel.BorderRadius = 1;
            this.btn_lockPanel.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_lockPanel.ButtonEnabled = false;
            this.btn_lockPanel.ButtonText = "";
            this.btn_lockPanel.DisabledImage = null;
            this.btn_lockPanel.DrawImage = true;
            this.btn_lockPanel.FontSize = 9;
            this.btn_lockPanel.Image = global::KRouter.Properties.Resources.Lock_Off;
            this.btn_lockPanel.ImagePosition = new System.Drawing.Point(4, 4);
            this.btn_lockPanel.Location = new System.Drawing.Point(544, 62);
            this.btn_lockPanel.Name = "btn_lockPanel";
            this.btn_lockPanel.OverImage = null;
            this.btn_lockPanel.Seleceted = false;
            this.btn_lockPanel.SelecetedImage = null;
            this.btn_lockPanel.SelectOnClick = false;
            this.btn_lockPanel.Size = new System.Drawing.Size(24, 24);
            this.btn_lockPanel.TabIndex = 84;
            this.btn_lockPanel.Tag = "0";
            this.btn_lockPanel.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.toolTip1.SetToolTip(this.btn_lockPanel, "Lock / Unlock device panel");
            this.btn_lockPanel.Click += new System.EventHandler(this.btn_lockPanel_Click);
            // 
            // handShakeTimer
            // 
            this.handShakeTimer.Interval = 10000;
            this.handShakeTimer.Tick += new System.EventHandler(this.handShakeTimer_Tick);
            // 
            // connectionTimeOutTimer
            // 
            this.connectionTimeOutTimer.Interval = 20000;
            this.connectionTimeOutTimer.Tick += new System.EventHandler(this.connectionTimeOutTimer_Tick);
            // 
            // connectionLostBlinkTimer
            // 
            this.connectionLostBlinkTimer.Interval = 300;
            this.connectionLostBlinkTimer.Tick += new System.EventHandler(this.connectionLostBlinkTimer_Tick);
            // 
            // afvControl1
            // 
            this.afvControl1.IsDisabled = false;
            this.afvControl1.Location = new System.Drawing.Point(878, 88);
            this.afvControl1.Name = "afvControl1";
            this.afvControl1.SelectionMode = 0;
            this.afvControl1.Size = new System.Drawing.Size(86, 30);
            this.afvControl1.TabIndex = 61;
            this.afvControl1.SelectionChange += new KRouter.Controls.AFVControl.SelectionChangeHandler(this.afvControl1_SelectionChange);
            // 
            // presetsHardware
            // 
            this.presetsHardware.BackColor = System.Drawing.Color.White;
            this.presetsHardware.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.presetsHardware.Location = new System.Drawing.Point(418, 86);
            this.presetsHardware.Name = "presetsHardware";
            this.presetsHardware.ShowShadows = false;
            this.presetsHardware.Size = new System.Drawing.Size(112, 30);
            this.presetsHardware.TabIndex = 49;
            this.presetsHardware.Visible = false;
            this.presetsHardware.selectedClick += new KRouter.Controls.PresetsControl.selectedClickHandler(this.presetsHardware_selectedClick);
            // 
            // KRouterMainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1156, 690);
            this.Controls.Add(this.btn_lockPanel);
            this.Controls.Add(this.pn_gray);
            this.Controls.Add(this.pnl_genlock);
            this.Controls.Add(this.pnl_audioChannelSelection);
            this.Controls.Add(this.kMenuStrip1);
            this.Controls.Add(this.afvControl1);
            this.Controls.Add(this.lb_selectionText);
            this.Controls.Add(this.pnl_properties);
            this.Controls.Add(this.lb_modelName);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.presetsHardware);
            this.Controls.Add(this.lb_presets);
            this.Controls.Add(this.btn_saveHP);
            this.Controls.Add(this.btn_loadHP);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.btn_vm_list);
            this.Controls.Add(this.btn_vm_matrix);
            this.Controls.Add(this.btn_vm_dual);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_refresh);
            this.Controls.Add(this.pb_TakeModeCancel);
            this.Controls.Add(this.btn_takeMode);
            this.Controls.Add(this.lb_take);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pnl_mainPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1920, 1052);
            this.MinimumSize = new System.Drawing.Size(1024, 690);
            this.Name = "KRouterMainWindow";
            this.Text = "KRouterMainWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KRouterMainWindow_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.KRouterMainWindow_FormClosed);
            this.Load += new System.EventHandler(this.KRouterMainWindow_Load);
            this.SizeChanged += new System.EventHandler(this.KRouterMainWindow_SizeChanged);
            this.Click += new System.EventHandler(this.KRouterMainWindow_Click);
            this.Controls.SetChildIndex(this.pnl_mainPanel, 0);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.pictureBox3, 0);
            this.Controls.SetChildIndex(this.pictureBox4, 0);
            this.Controls.SetChildIndex(this.lb_take, 0);
            this.Controls.SetChildIndex(this.btn_takeMode, 0);
            this.Controls.SetChildIndex(this.pb_TakeModeCancel, 0);
            this.Controls.SetChildIndex(this.btn_refresh, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btn_vm_dual, 0);
            this.Controls.SetChildIndex(this.btn_vm_matrix, 0);
            this.Controls.SetChildIndex(this.btn_vm_list, 0);
            this.Controls.SetChildIndex(this.btn_connect, 0);
            this.Controls.SetChildIndex(this.btn_loadHP, 0);
            this.Controls.SetChildIndex(this.btn_saveHP, 0);
            this.Controls.SetChildIndex(this.lb_presets, 0);
            this.Controls.SetChildIndex(this.presetsHardware, 0);
            this.Controls.SetChildIndex(this.lb_status, 0);
            this.Controls.SetChildIndex(this.lb_modelName, 0);
            this.Controls.SetChildIndex(this.pnl_properties, 0);
            this.Controls.SetChildIndex(this.lb_selectionText, 0);
            this.Controls.SetChildIndex(this.afvControl1, 0);
            this.Controls.SetChildIndex(this.kMenuStrip1, 0);
            this.Controls.SetChildIndex(this.pnl_audioChannelSelection, 0);
            this.Controls.SetChildIndex(this.pnl_genlock, 0);
            this.Controls.SetChildIndex(this.pn_gray, 0);
            this.Controls.SetChildIndex(this.btn_lockPanel, 0);
            this.kMenuStrip1.ResumeLayout(false);
            this.kMenuStrip1.PerformLayout();
            this.pnl_audioChannelSelection.ResumeLayout(false);
            this.pnl_audioChannelSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnl_genlock.ResumeLayout(false);
            this.pnl_genlock.PerformLayout();
            this.pnl_genlockList.ResumeLayout(false);
            this.pnl_genlockList.PerformLayout();
            this.pnl_mainPanel.ResumeLayout(false);
            this.pnl_matrixView.ResumeLayout(false);
            this.pnl_matrixView.PerformLayout();
            this.pnl_listView.ResumeLayout(false);
            this.pnl_listView.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.pnl_properties.ResumeLayout(false);
            this.pnl_volume.ResumeLayout(false);
            this.pnl_volume.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_TakeModeCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        
        #endregion

        private KMain.KControls.KButton btn_connect;
        private KMain.KControls.KMenuStrip kMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Label lb_take;
        private System.Windows.Forms.Label lb_selectionText;
        private System.Windows.Forms.Label lb_presets;
        private KMain.KControls.KButton btn_saveHP;
        private KMain.KControls.KButton btn_loadHP;
        private KRouter.Controls.PresetsControl presetsHardware;
        private KMain.KControls.KMatrixView kMatrixView;
        private System.Windows.Forms.Panel pn_gray;
        private System.Windows.Forms.Panel pnl_audioChannelSelection;
        private System.Windows.Forms.Label label5;
        private KRouter.Controls.PresetsControl presetAudioChannel;
        private KMain.KControls.KBorder kBorder2;
        private KMain.KControls.KButton btn_audioChannelOff;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripMenuItem deviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceInfoToolStripMenuItem;
        private System.Windows.Forms.Panel pnl_genlock;
        private KMain.KControls.KButton btn_genlockAnalog;
        private System.Windows.Forms.Label label6;
        private KRouter.Controls.PresetsControl presetsGenlock;
        private KMain.KControls.KBorder kBorder3;
        private System.Windows.Forms.Label lb_genlockClose;
        private System.Windows.Forms.Label lb_audioChannelClose;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpgradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eDIDManagerToolStripMenuItem;
        private System.Windows.Forms.Timer InfoRefreshTimer;
        private System.Windows.Forms.ToolStripMenuItem refreshStatusToolStripMenuItem;
        private KMain.KControls.KButton btn_refresh;
        private System.Windows.Forms.Timer getFirstStatusTimer;
        private KMain.KControls.KSlider kslider_volume;
        private System.Windows.Forms.Label lb_outputVolumeTitle;
        private System.Windows.Forms.Label lb_volume;
        private System.Windows.Forms.ToolStripMenuItem resetDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editCustomResolutionsToolStripMenuItem;
        private KRouter.Controls.AFVControl afvControl1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemColorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanTableToolStripMenuItem;
        private KMain.KControls.KCombo cmb_genlockList;
        private KMain.KControls.KButton btn_genlockListSet;
        private System.Windows.Forms.Label label3;
        private KMain.KControls.KPanel pnl_genlockList;
        private KMain.KControls.KPanel pnl_mainPanel;
        private System.Windows.Forms.Panel pnl_matrixView;
        private System.Windows.Forms.Panel pnl_listView;
        private System.Windows.Forms.Panel panel2;
        private KMain.KControls.KButton btn_genlock;
        private KMain.KControls.KButton btn_inputOff;
        private KRouter.Controls.InputsList inputsList;
        private System.Windows.Forms.Panel panel1;
        private KRouter.Controls.KButtonStatus btn_spdif;
        private KMain.KControls.KButton btn_selectNoneOutputs;
        private KMain.KControls.KButton btn_selectAllOutputs;
        private KRouter.Controls.OutputList outputList;
        private System.Windows.Forms.Label lb_inputs;
        private System.Windows.Forms.Label lb_outpus;
        private System.Windows.Forms.Panel pnl_properties;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lb_status;
        private System.Windows.Forms.Label lb_modelName;
        private KMain.KControls.KButton btn_vm_dual;
        private KMain.KControls.KButton btn_vm_matrix;
        private KMain.KControls.KButton btn_vm_list;
        private KMain.KControls.KButton btn_takeMode;
        private System.Windows.Forms.PictureBox pb_TakeModeCancel;
        private System.Windows.Forms.Panel pnl_volume;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private KMain.KControls.KButton btn_mute;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripMenuItem kLinkDataToolStripMenuItem;
        private System.Windows.Forms.Timer handShakeTimer;
        private System.Windows.Forms.Timer connectionTimeOutTimer;
        private KRouter.Controls.PatternsList patternsList;
        private KRouter.Controls.KButtonStatus btn_input_pattern_pattern;
        private KRouter.Controls.KButtonStatus btn_input_pattern_input;
        private System.Windows.Forms.Timer connectionLostBlinkTimer;
        private KMain.KControls.KButton btn_lockPanel;
    }
}
