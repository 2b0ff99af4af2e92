namespace SydaLiaDialogs
{
    partial class ConnectionDlg
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionDlg));
            this.btn_connect = new KMain.KControls.KButton();
            this.cmbxSerialPort = new System.Windows.Forms.ComboBox();
            this.btnRefreshPorts = new KMain.KControls.KButton();
            this.tb_udpPort = new KMain.KControls.KEdit();
            this.cmbUSBPorts = new System.Windows.Forms.ComboBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.rbnSerial = new System.Windows.Forms.RadioButton();
            this.Label1 = new System.Windows.Forms.Label();
            this.btnFactoryDefaultAddress = new KMain.KControls.KButton();
            this.rbnUSB = new System.Windows.Forms.RadioButton();
            this.rbnEthernetUdp = new System.Windows.Forms.RadioButton();
            this.btn_cancel = new KMain.KControls.KButton();
            this.pnl_ethernet = new System.Windows.Forms.Panel();
            this.rbnEthernetTcp = new System.Windows.Forms.RadioButton();
            this.tb_udpAddress = new KMain.KControls.KEditIp();
            this.pnl_serial = new System.Windows.Forms.Panel();
            this.cmbxSerialBaudRate = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pnl_usb = new System.Windows.Forms.Panel();
            this.pnlWait = new System.Windows.Forms.Panel();
            this.pbWaitGif = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnl_ethernet.SuspendLayout();
            this.pnl_serial.SuspendLayout();
            this.pnl_usb.SuspendLayout();
            this.pnlWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitGif)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_connect
            // 
            this.btn_connect.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_connect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_connect.BackColor = System.Drawing.Color.White;
            this.btn_connect.BorderRadius = 5;
            this.btn_connect.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_connect.ButtonEnabled = true;
            this.btn_connect.ButtonText = "Connect";
            this.btn_connect.DisabledImage = null;
            this.btn_connect.DrawImage = false;
            this.btn_connect.FontSize = 9;
            this.btn_connect.Image = null;
            this.btn_connect.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_connect.Location = new System.Drawing.Point(152, 303);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.OverImage = null;
            this.btn_connect.Seleceted = false;
            this.btn_connect.SelecetedImage = null;
            this.btn_connect.SelectOnClick = false;
            this.btn_connect.Size = new System.Drawing.Size(75, 23);
            this.btn_connect.TabIndex = 3;
            this.btn_connect.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            // 
            // cmbxSerialPort
            // 
            this.cmbxSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.cmbxSerialPort.FormattingEnabled = true;
            this.cmbxSerialPort.Items.AddRange(new object[] {
            "Com3"});
            this.cmbxSerialPort.Location = new System.Drawing.Point(174, 9);
            this.cmbxSerialPort.Name = "cmbxSerialPort";
            this.cmbxSerialPort.Size = new System.Drawing.Size(128, 21);
            this.cmbxSerialPort.TabIndex = 1;
            // 
            // btnRefreshPorts
            // 
            this.btnRefreshPorts.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btnRefreshPorts.BackColor = System.Drawing.Color.White;
            this.btnRefreshPorts.BorderRadius = 5;
            this.btnRefreshPorts.ButtonBorderColor = System.Drawing.Color.White;
            this.btnRefreshPorts.ButtonEnabled = true;
            this.btnRefreshPorts.ButtonText = "Refresh Ports";
            this.btnRefreshPorts.DisabledImage = null;
            this.btnRefreshPorts.DrawImage = false;
            this.btnRefreshPorts.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnRefreshPorts.FontSize = 9;
            this.btnRefreshPorts.Image = null;
            this.btnRefreshPorts.ImagePosition = new System.Drawing.Point(0, 0);
            this.btnRefreshPorts.Location = new System.Drawing.Point(174, 39);
            this.btnRefreshPorts.Name = "btnRefreshPorts";
            this.btnRefreshPorts.OverImage = null;
            this.btnRefreshPorts.Seleceted = false;
            this.btnRefreshPorts.SelecetedImage = null;
            this.btnRefreshPorts.SelectOnClick = false;
            this.btnRefreshPorts.Size = new System.Drawing.Size(127, 23);
            this.btnRefreshPorts.TabIndex = 2;
            this.btnRefreshPorts.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btnRefreshPorts.Click += new System.EventHandler(this.btnRefreshPorts_Click);
            // 
            // tb_udpPort
            // 
            this.tb_udpPort.ControlEnable = true;
            this.tb_udpPort.EditText = "50000";
            this.tb_udpPort.Location = new System.Drawing.Point(174, 34);
            this.tb_udpPort.MarkOnEdit = false;
            this.tb_udpPort.MaxLength = 5;
            this.tb_udpPort.MultiLine = false;
            this.tb_udpPort.Name = "tb_udpPort";
            this.tb_udpPort.NumericOnly = true;
            this.tb_udpPort.OldString = "50000";
            this.tb_udpPort.SelectionStart = 0;
            this.tb_udpPort.Size = new System.Drawing.Size(128, 25);
            this.tb_udpPort.TabIndex = 2;
            this.tb_udpPort.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.tb_udpPort.TextWasChanged = false;
            this.tb_udpPort.Leave += new KMain.KControls.KEdit.LeaveHandler(this.tb_udpPort_Leave);
            // 
            // cmbUSBPorts
            // 
            this.cmbUSBPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUSBPorts.FormattingEnabled = true;
            this.cmbUSBPorts.Items.AddRange(new object[] {
            "Com3"});
            this.cmbUSBPorts.Location = new System.Drawing.Point(173, 12);
            this.cmbUSBPorts.Name = "cmbUSBPorts";
            this.cmbUSBPorts.Size = new System.Drawing.Size(128, 21);
            this.cmbUSBPorts.TabIndex = 1;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.White;
            this.Label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Label2.Location = new System.Drawing.Point(114, 10);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(18, 14);
            this.Label2.TabIndex = 4;
            this.Label2.Text = "IP:";
            // 
            // rbnSerial
            // 
            this.rbnSerial.AutoSize = true;
            this.rbnSerial.BackColor = System.Drawing.Color.White;
            this.rbnSerial.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rbnSerial.Location = new System.Drawing.Point(13, 10);
            this.rbnSerial.Name = "rbnSerial";
            this.rbnSerial.Size = new System.Drawing.Size(56, 18);
            this.rbnSerial.TabIndex = 0;
            this.rbnSerial.Text = "Serial";
            this.rbnSerial.UseVisualStyleBackColor = false;
            this.rbnSerial.Click += new System.EventHandler(this.selectionChange_Click);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.White;
            this.Label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.Label1.Location = new System.Drawing.Point(114, 40);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(29, 14);
            this.Label1.TabIndex = 3;
            this.Label1.Text = "Port:";
            // 
            // btnFactoryDefaultAddress
            // 
            this.btnFactoryDefaultAddress.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btnFactoryDefaultAddress.BackColor = System.Drawing.Color.White;
            this.btnFactoryDefaultAddress.BorderRadius = 5;
            this.btnFactoryDefaultAddress.ButtonBorderColor = System.Drawing.Color.White;
            this.btnFactoryDefaultAddress.ButtonEnabled = true;
            this.btnFactoryDefaultAddress.ButtonText = "Default";
            this.btnFactoryDefaultAddress.DisabledImage = null;
            this.btnFactoryDefaultAddress.DrawImage = false;
            this.btnFactoryDefaultAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btnFactoryDefaultAddress.FontSize = 9;
            this.btnFactoryDefaultAddress.Image = null;
            this.btnFactoryDefaultAddress.ImagePosition = new System.Drawing.Point(0, 0);
            this.btnFactoryDefaultAddress.Location = new System.Drawing.Point(174, 64);
            this.btnFactoryDefaultAddress.Name = "btnFactoryDefaultAddress";
            this.btnFactoryDefaultAddress.OverImage = null;
            this.btnFactoryDefaultAddress.Seleceted = false;
            this.btnFactoryDefaultAddress.SelecetedImage = null;
            this.btnFactoryDefaultAddress.SelectOnClick = false;
            this.btnFactoryDefaultAddress.Size = new System.Drawing.Size(127, 23);
            this.btnFactoryDefaultAddress.TabIndex = 3;
            this.btnFactoryDefaultAddress.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btnFactoryDefaultAddress.Click += new System.EventHandler(this.btnFactoryDefaultAddress_Click);
            // 
            // rbnUSB
            // 
            this.rbnUSB.AutoSize = true;
            this.rbnUSB.BackColor = System.Drawing.Color.White;
            this.rbnUSB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rbnUSB.Location = new System.Drawing.Point(15, 13);
            this.rbnUSB.Name = "rbnUSB";
            this.rbnUSB.Size = new System.Drawing.Size(46, 18);
            this.rbnUSB.TabIndex = 0;
            this.rbnUSB.Text = "USB";
            this.rbnUSB.UseVisualStyleBackColor = false;
            this.rbnUSB.Click += new System.EventHandler(this.selectionChange_Click);
            // 
            // rbnEthernetUdp
            // 
            this.rbnEthernetUdp.AutoSize = true;
            this.rbnEthernetUdp.BackColor = System.Drawing.Color.White;
            this.rbnEthernetUdp.Checked = true;
            this.rbnEthernetUdp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rbnEthernetUdp.Location = new System.Drawing.Point(15, 10);
            this.rbnEthernetUdp.Name = "rbnEthernetUdp";
            this.rbnEthernetUdp.Size = new System.Drawing.Size(46, 18);
            this.rbnEthernetUdp.TabIndex = 0;
            this.rbnEthernetUdp.TabStop = true;
            this.rbnEthernetUdp.Text = "UDP";
            this.rbnEthernetUdp.UseVisualStyleBackColor = false;
            this.rbnEthernetUdp.Click += new System.EventHandler(this.selectionChange_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.BorderRadius = 5;
            this.btn_cancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_cancel.ButtonEnabled = true;
            this.btn_cancel.ButtonText = "Cancel";
            this.btn_cancel.DisabledImage = null;
            this.btn_cancel.DrawImage = false;
            this.btn_cancel.FontSize = 9;
            this.btn_cancel.Image = null;
            this.btn_cancel.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_cancel.Location = new System.Drawing.Point(235, 303);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.OverImage = null;
            this.btn_cancel.Seleceted = false;
            this.btn_cancel.SelecetedImage = null;
            this.btn_cancel.SelectOnClick = false;
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // pnl_ethernet
            // 
            this.pnl_ethernet.BackColor = System.Drawing.Color.White;
            this.pnl_ethernet.Controls.Add(this.rbnEthernetTcp);
            this.pnl_ethernet.Controls.Add(this.tb_udpAddress);
            this.pnl_ethernet.Controls.Add(this.rbnEthernetUdp);
            this.pnl_ethernet.Controls.Add(this.btnFactoryDefaultAddress);
            this.pnl_ethernet.Controls.Add(this.Label1);
            this.pnl_ethernet.Controls.Add(this.Label2);
            this.pnl_ethernet.Controls.Add(this.tb_udpPort);
            this.pnl_ethernet.Location = new System.Drawing.Point(8, 33);
            this.pnl_ethernet.Name = "pnl_ethernet";
            this.pnl_ethernet.Size = new System.Drawing.Size(310, 100);
            this.pnl_ethernet.TabIndex = 0;
            // 
            // rbnEthernetTcp
            // 
            this.rbnEthernetTcp.AutoSize = true;
            this.rbnEthernetTcp.BackColor = System.Drawing.Color.White;
            this.rbnEthernetTcp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rbnEthernetTcp.Location = new System.Drawing.Point(15, 37);
            this.rbnEthernetTcp.Name = "rbnEthernetTcp";
            this.rbnEthernetTcp.Size = new System.Drawing.Size(47, 18);
            this.rbnEthernetTcp.TabIndex = 6;
            this.rbnEthernetTcp.Text = "TCP";
            this.rbnEthernetTcp.UseVisualStyleBackColor = false;
            this.rbnEthernetTcp.Click += new System.EventHandler(this.selectionChange_Click);
            // 
            // tb_udpAddress
            // 
            this.tb_udpAddress.ControlEnable = true;
            this.tb_udpAddress.EditText = "192.168.001.039";
            this.tb_udpAddress.Location = new System.Drawing.Point(174, 5);
            this.tb_udpAddress.MarkOnEdit = false;
            this.tb_udpAddress.Name = "tb_udpAddress";
            this.tb_udpAddress.Size = new System.Drawing.Size(128, 25);
            this.tb_udpAddress.TabIndex = 1;
            this.tb_udpAddress.TextWasChanged = false;
            // 
            // pnl_serial
            // 
            this.pnl_serial.BackColor = System.Drawing.Color.White;
            this.pnl_serial.Controls.Add(this.cmbxSerialBaudRate);
            this.pnl_serial.Controls.Add(this.label3);
            this.pnl_serial.Controls.Add(this.label4);
            this.pnl_serial.Controls.Add(this.cmbxSerialPort);
            this.pnl_serial.Controls.Add(this.rbnSerial);
            this.pnl_serial.Location = new System.Drawing.Point(8, 141);
            this.pnl_serial.Name = "pnl_serial";
            this.pnl_serial.Size = new System.Drawing.Size(310, 74);
            this.pnl_serial.TabIndex = 1;
            // 
            // cmbxSerialBaudRate
            // 
            this.cmbxSerialBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxSerialBaudRate.FormattingEnabled = true;
            this.cmbxSerialBaudRate.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.cmbxSerialBaudRate.Location = new System.Drawing.Point(174, 40);
            this.cmbxSerialBaudRate.MaxLength = 6;
            this.cmbxSerialBaudRate.Name = "cmbxSerialBaudRate";
            this.cmbxSerialBaudRate.Size = new System.Drawing.Size(128, 21);
            this.cmbxSerialBaudRate.TabIndex = 2;
            this.cmbxSerialBaudRate.Enter += new System.EventHandler(this.cmbxSerialBaudRate_Enter);
            this.cmbxSerialBaudRate.Leave += new System.EventHandler(this.cmbxSerialBaudRate_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(114, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 14);
            this.label3.TabIndex = 5;
            this.label3.Text = "Baudrate:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(114, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 14);
            this.label4.TabIndex = 6;
            this.label4.Text = "Port:";
            // 
            // pnl_usb
            // 
            this.pnl_usb.BackColor = System.Drawing.Color.White;
            this.pnl_usb.Controls.Add(this.cmbUSBPorts);
            this.pnl_usb.Controls.Add(this.rbnUSB);
            this.pnl_usb.Controls.Add(this.btnRefreshPorts);
            this.pnl_usb.Location = new System.Drawing.Point(8, 221);
            this.pnl_usb.Name = "pnl_usb";
            this.pnl_usb.Size = new System.Drawing.Size(310, 74);
            this.pnl_usb.TabIndex = 2;
            // 
            // pnlWait
            // 
            this.pnlWait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlWait.BackColor = System.Drawing.Color.Transparent;
            this.pnlWait.Controls.Add(this.pbWaitGif);
            this.pnlWait.Controls.Add(this.label5);
            this.pnlWait.Location = new System.Drawing.Point(12, 295);
            this.pnlWait.Name = "pnlWait";
            this.pnlWait.Size = new System.Drawing.Size(125, 24);
            this.pnlWait.TabIndex = 12;
            this.pnlWait.Visible = false;
            // 
            // pbWaitGif
            // 
            this.pbWaitGif.Image = ((System.Drawing.Image)(resources.GetObject("pbWaitGif.Image")));
            this.pbWaitGif.Location = new System.Drawing.Point(93, 0);
            this.pbWaitGif.Name = "pbWaitGif";
            this.pbWaitGif.Size = new System.Drawing.Size(25, 25);
            this.pbWaitGif.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbWaitGif.TabIndex = 124;
            this.pbWaitGif.TabStop = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(9, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Connecting...";
            // 
            // ConnectionDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(323, 338);
            this.Controls.Add(this.btn_connect);
            this.Controls.Add(this.pnlWait);
            this.Controls.Add(this.pnl_ethernet);
            this.Controls.Add(this.pnl_usb);
            this.Controls.Add(this.pnl_serial);
            this.Controls.Add(this.btn_cancel);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "ConnectionDlg";
            this.ShowIcon = false;
            this.Text = "Connection Method";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConnectionDlg_FormClosed);
            this.Controls.SetChildIndex(this.btn_cancel, 0);
            this.Controls.SetChildIndex(this.pnl_serial, 0);
            this.Controls.SetChildIndex(this.pnl_usb, 0);
            this.Controls.SetChildIndex(this.pnl_ethernet, 0);
            this.Controls.SetChildIndex(this.pnlWait, 0);
            this.Controls.SetChildIndex(this.btn_connect, 0);
            this.pnl_ethernet.ResumeLayout(false);
            this.pnl_ethernet.PerformLayout();
            this.pnl_serial.ResumeLayout(false);
            this.pnl_serial.PerformLayout();
            this.pnl_usb.ResumeLayout(false);
            this.pnl_usb.PerformLayout();
            this.pnlWait.ResumeLayout(false);
            this.pnlWait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaitGif)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private KMain.KControls.KButton btn_connect;
        internal KMain.KControls.KButton btnRefreshPorts;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.Label Label1;
        internal KMain.KControls.KButton btnFactoryDefaultAddress;
        private KMain.KControls.KButton btn_cancel;
        public System.Windows.Forms.ComboBox cmbxSerialPort;
        public System.Windows.Forms.RadioButton rbnSerial;
        public System.Windows.Forms.ComboBox cmbUSBPorts;
        public System.Windows.Forms.RadioButton rbnUSB;
        public System.Windows.Forms.RadioButton rbnEthernetUdp;
        public KMain.KControls.KEdit tb_udpPort;
        private System.Windows.Forms.Panel pnl_ethernet;
        private System.Windows.Forms.Panel pnl_serial;
        private System.Windows.Forms.Panel pnl_usb;
        public KMain.KControls.KEditIp tb_udpAddress;
        public System.Windows.Forms.ComboBox cmbxSerialBaudRate;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;
        public System.Windows.Forms.RadioButton rbnEthernetTcp;
        private System.Windows.Forms.Panel pnlWait;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.PictureBox pbWaitGif;
    }
}
