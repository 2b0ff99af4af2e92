/*
 * Reads a connected unit's identity and network settings through text commands on a connection,
 * shows them in edit fields, and writes changed values back. The constructor registers each field
 * in parallel arrays (createQuery, addCommand). getInfo then fills the fields through
 * getCommandData, using devInfo where it holds a value and querying the unit otherwise. Key and
 * focus events run checkField, which shows an error or save marker beside a field. Clicking a
 * marker sends that one field, while Apply sends every changed settable field plus a pending baud
 * rate. oldValue holds each field's last confirmed text and is the baseline for every change test.
 * Closing asks for confirmation while any marker is visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using KMain;
using KMain.KControls;
using SydaLia;
using SydaLia.Connections;

namespace KRouter.Dialogs
{
    public class DeviceInfoDialog : KMain.KForm
    {
        private System.Windows.Forms.Label label1;
        private KMain.KControls.KEdit ed_name;
        private KMain.KControls.KEdit ed_model;
        private System.Windows.Forms.Label label2;
        private KMain.KControls.KEdit ed_serial;
        private System.Windows.Forms.Label label3;
        private KMain.KControls.KEdit ed_udp;
        private System.Windows.Forms.Label label4;
        private KMain.KControls.KEdit ed_tcp;
        private System.Windows.Forms.Label label5;
        private KMain.KControls.KEdit ed_kid;
        private System.Windows.Forms.Label label6;
        private KMain.KControls.KEdit ed_mac;
        private System.Windows.Forms.Label label7;
        private KMain.KControls.KEditIp ed_ip;
        private KMain.KControls.KEditIp ed_gateway;
        private System.Windows.Forms.Label label9;
        private KMain.KControls.KEditIp ed_mask;
        private System.Windows.Forms.Label label10;
        private KMain.KControls.KEdit ed_firmware;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private KButton btn_apply;
        private KButton btn_cancel;
        private KButton btn_close;
        private PictureBox pb_5;
        private PictureBox pb_4;
        private PictureBox pb_3;
        private PictureBox pb_2;
        private PictureBox pb_1;
               
        private PictureBox pb_10;
        private PictureBox pb_9;
        private PictureBox pb_11;
        private PictureBox pb_8;
        private PictureBox pb_7;
        private PictureBox pb_6;
        private PictureBox pb_12;
        private Label label14;
        private KEdit ed_dhcp;
        private Label lb_error;
        private Panel pnl_comm;
        private Label label8;
        private Panel pnl_btns;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shown in ed_kid when no reply has been parsed. Each successfully parsed query reply in
        /// getCommandData overwrites it, so the last reply read wins.
        /// </summary>
        private String kid = "01";

        private Label label15;
        private ComboBox ed_baudrate;
        /// <summary>
        /// Replaced in the constructor from Globals.unitInfo before createQuery runs. It decides
        /// which fields are registered, which controls are visible, the dialog width and whether
        /// closing can prompt.
        /// </summary>
        private bool ethernetSupported = true;
        private bool showClosingMessage = false;
        /// <summary>
        /// Set by the baud combo handler, and cleared by getInfo and after Apply sends the baud
        /// command.
        /// </summary>
        private bool baudRateSelected = false;
        private KPanel kPanel1;



        /// <summary>
        /// Every read and write in the dialog goes through SendWaitResponse on this connection.
        /// </summary>
        public SydaLia.Connections.Connection connection;

        /// <summary>
        /// Parallel per-field tables filled by addCommand: control, query command, reply keyword,
        /// whether Apply may send it, set command, marker picture box, last confirmed text, and
        /// message shown when a marker send fails.
        /// </summary>
        UserControl[] edits;
        String[] getCommand;
        String[] respCommand;
        String[] setCommand;
        Boolean[] settable;
        PictureBox[] pberror;
        String[] oldValue;
        String[] errorMessage;

        /// <summary>
        /// Cached identity values. getCommandData uses them instead of querying when they are
        /// non-empty, and a null value forces every field to be queried.
        /// </summary>
        DeviceInfo deviceInfo;
        public DeviceInfo devInfo
        {
            get { return deviceInfo; }
            set { deviceInfo = value; }
        }

        /// <summary>
        /// Number of registered fields and also the next free slot. It reaches 11 with Ethernet
        /// support and 3 without.
        /// </summary>
        int actualIndex = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All twelve marker boxes share pb_1_Click. The KEdit fields use the
        /// control's own LeaveFocus event, and the KEditIp fields use the standard Leave event,
        /// both routed to checkField. ed_dhcp gets no handler here and receives its Leave handler
        /// in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ed_name = new KMain.KControls.KEdit();
            this.ed_model = new KMain.KControls.KEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.ed_serial = new KMain.KControls.KEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.ed_udp = new KMain.KControls.KEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.ed_tcp = new KMain.KControls.KEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.ed_kid = new KMain.KControls.KEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.ed_mac = new KMain.KControls.KEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.ed_ip = new KMain.KControls.KEditIp();
            this.ed_gateway = new KMain.KControls.KEditIp();
            this.label9 = new System.Windows.Forms.Label();
            this.ed_mask = new KMain.KControls.KEditIp();
            this.label10 = new System.Windows.Forms.Label();
            this.ed_firmware = new KMain.KControls.KEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.pb_5 = new System.Windows.Forms.PictureBox();
            this.pb_4 = new System.Windows.Forms.PictureBox();
            this.pb_3 = new System.Windows.Forms.PictureBox();
            this.pb_2 = new System.Windows.Forms.PictureBox();
            this.pb_1 = new System.Windows.Forms.PictureBox();
            this.label12 = new System.Windows.Forms.Label();
            this.pb_10 = new System.Windows.Forms.PictureBox();
            this.pb_9 = new System.Windows.Forms.PictureBox();
            this.pb_11 = new System.Windows.Forms.PictureBox();
            this.pb_8 = new System.Windows.Forms.PictureBox();
            this.pb_7 = new System.Windows.Forms.PictureBox();
            this.pb_6 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btn_apply = new KMain.KControls.KButton();
            this.btn_cancel = new KMain.KControls.KButton();
            this.btn_close = new KMain.KControls.KButton();
            this.pb_12 = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ed_dhcp = new KMain.KControls.KEdit();
            this.lb_error = new System.Windows.Forms.Label();
            this.pnl_comm = new System.Windows.Forms.Panel();
            this.kPanel1 = new KMain.KControls.KPanel();
            this.ed_baudrate = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnl_btns = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pb_5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_12)).BeginInit();
            this.pnl_comm.SuspendLayout();
            this.kPanel1.SuspendLayout();
            this.pnl_btns.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(34, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 15);
            this.label1.TabIndex = 12;
            this.label1.Text = "Unit Name";
            // 
            // ed_name
            // 
            this.ed_name.BackColor = System.Drawing.Color.White;
            this.ed_name.ControlEnable = true;
            this.ed_name.EditText = "";
            this.ed_name.Location = new System.Drawing.Point(164, 46);
            this.ed_name.MarkOnEdit = false;
            this.ed_name.MaxLength = 14;
            this.ed_name.MultiLine = false;
            this.ed_name.Name = "ed_name";
            this.ed_name.NumericOnly = false;
            this.ed_name.OldString = "";
            this.ed_name.SelectionStart = 0;
            this.ed_name.Size = new System.Drawing.Size(128, 27);
            this.ed_name.TabIndex = 0;
            this.ed_name.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_name.TextWasChanged = false;
            this.ed_name.LeaveFocus += new KMain.KControls.KEdit.LeaveFocusHandler(this.ed_name_LeaveFocus);
            this.ed_name.KeyPress += new KMain.KControls.KEdit.KeyPressHandler(this.ed_name_KeyPress);
            this.ed_name.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ed_name_KeyUp);
            // 
            // ed_model
            // 
            this.ed_model.BackColor = System.Drawing.Color.White;
            this.ed_model.ControlEnable = true;
            this.ed_model.EditText = "";
            this.ed_model.Location = new System.Drawing.Point(164, 79);
            this.ed_model.MarkOnEdit = false;
            this.ed_model.MaxLength = 32767;
            this.ed_model.MultiLine = false;
            this.ed_model.Name = "ed_model";
            this.ed_model.NumericOnly = false;
            this.ed_model.OldString = "";
            this.ed_model.SelectionStart = 0;
            this.ed_model.Size = new System.Drawing.Size(128, 27);
            this.ed_model.TabIndex = 1;
            this.ed_model.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_model.TextWasChanged = false;
            this.ed_model.LeaveFocus += new KMain.KControls.KEdit.LeaveFocusHandler(this.ed_name_LeaveFocus);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(34, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 15);
            this.label2.TabIndex = 14;
            this.label2.Text = "Unit Model";
            // 
            // ed_serial
            // 
            this.ed_serial.BackColor = System.Drawing.Color.White;
            this.ed_serial.ControlEnable = true;
            this.ed_serial.EditText = "";
            this.ed_serial.Location = new System.Drawing.Point(164, 112);
            this.ed_serial.MarkOnEdit = false;
            this.ed_serial.MaxLength = 32767;
            this.ed_serial.MultiLine = false;
            this.ed_serial.Name = "ed_serial";
            this.ed_serial.NumericOnly = false;
            this.ed_serial.OldString = "";
            this.ed_serial.SelectionStart = 0;
            this.ed_serial.Size = new System.Drawing.Size(128, 27);
            this.ed_serial.TabIndex = 2;
            this.ed_serial.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_serial.TextWasChanged = false;
            this.ed_serial.LeaveFocus += new KMain.KControls.KEdit.LeaveFocusHandler(this.ed_name_LeaveFocus);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(34, 124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(87, 15);
            this.label3.TabIndex = 16;
            this.label3.Text = "Serial Number";
            // 
            // ed_udp
            // 
            this.ed_udp.BackColor = System.Drawing.Color.White;
            this.ed_udp.ControlEnable = true;
            this.ed_udp.EditText = "";
            this.ed_udp.Location = new System.Drawing.Point(150, 48);
            this.ed_udp.MarkOnEdit = false;
            this.ed_udp.MaxLength = 5;
            this.ed_udp.MultiLine = false;
            this.ed_udp.Name = "ed_udp";
            this.ed_udp.NumericOnly = true;
            this.ed_udp.OldString = "";
            this.ed_udp.SelectionStart = 0;
            this.ed_udp.Size = new System.Drawing.Size(128, 27);
            this.ed_udp.TabIndex = 5;
            this.ed_udp.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_udp.TextWasChanged = false;
            this.ed_udp.LeaveFocus += new KMain.KControls.KEdit.LeaveFocusHandler(this.ed_name_LeaveFocus);
            this.ed_udp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ed_name_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(20, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 15);
            this.label4.TabIndex = 18;
            this.label4.Text = "UDP Local port";
            // 
            // ed_tcp
            // 
            this.ed_tcp.BackColor = System.Drawing.Color.White;
            this.ed_tcp.ControlEnable = true;
            this.ed_tcp.EditText = "";
            this.ed_tcp.Location = new System.Drawing.Point(150, 77);
            this.ed_tcp.MarkOnEdit = false;
            this.ed_tcp.MaxLength = 5;
            this.ed_tcp.MultiLine = false;
            this.ed_tcp.Name = "ed_tcp";
            this.ed_tcp.NumericOnly = true;
            this.ed_tcp.OldString = "";
            this.ed_tcp.SelectionStart = 0;
            this.ed_tcp.Size = new System.Drawing.Size(128, 27);
            this.ed_tcp.TabIndex = 6;
            this.ed_tcp.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_tcp.TextWasChanged = false;
            this.ed_tcp.LeaveFocus += new KMain.KControls.KEdit.LeaveFocusHandler(this.ed_name_LeaveFocus);
            this.ed_tcp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ed_name_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(20, 84);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 15);
            this.label5.TabIndex = 20;
            this.label5.Text = "TCP Local port";
            // 
            // ed_kid
            // 
            this.ed_kid.BackColor = System.Drawing.Color.White;
            this.ed_kid.ControlEnable = true;
            this.ed_kid.EditText = "";
            this.ed_kid.Location = new System.Drawing.Point(164, 178);
            this.ed_kid.MarkOnEdit = false;
            this.ed_kid.MaxLength = 2;
            this.ed_kid.MultiLine = false;
            this.ed_kid.Name = "ed_kid";
            this.ed_kid.NumericOnly = true;
            this.ed_kid.OldString = "";
            this.ed_kid.SelectionStart = 0;
            this.ed_kid.Size = new System.Drawing.Size(128, 27);
            this.ed_kid.TabIndex = 4;
            this.ed_kid.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_kid.TextWasChanged = false;
            this.ed_kid.LeaveFocus += new KMain.KControls.KEdit.LeaveFocusHandler(this.ed_name_LeaveFocus);
            this.ed_kid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ed_name_KeyUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.Location = new System.Drawing.Point(34, 190);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 15);
            this.label6.TabIndex = 22;
            this.label6.Text = "K-Net-ID";
            // 
            // ed_mac
            // 
            this.ed_mac.BackColor = System.Drawing.Color.White;
            this.ed_mac.ControlEnable = true;
            this.ed_mac.EditText = "";
            this.ed_mac.Location = new System.Drawing.Point(150, 107);
            this.ed_mac.MarkOnEdit = false;
            this.ed_mac.MaxLength = 32767;
            this.ed_mac.MultiLine = false;
            this.ed_mac.Name = "ed_mac";
            this.ed_mac.NumericOnly = false;
            this.ed_mac.OldString = "";
            this.ed_mac.SelectionStart = 0;
            this.ed_mac.Size = new System.Drawing.Size(128, 27);
            this.ed_mac.TabIndex = 7;
            this.ed_mac.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_mac.TextWasChanged = false;
            this.ed_mac.LeaveFocus += new KMain.KControls.KEdit.LeaveFocusHandler(this.ed_name_LeaveFocus);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label7.Location = new System.Drawing.Point(20, 119);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(33, 15);
            this.label7.TabIndex = 24;
            this.label7.Text = "MAC";
            // 
            // ed_ip
            // 
            this.ed_ip.ControlEnable = true;
            this.ed_ip.EditText = "000.000.000.000";
            this.ed_ip.Location = new System.Drawing.Point(150, 140);
            this.ed_ip.MarkOnEdit = false;
            this.ed_ip.Name = "ed_ip";
            this.ed_ip.Size = new System.Drawing.Size(128, 25);
            this.ed_ip.TabIndex = 8;
            this.ed_ip.TextWasChanged = false;
            this.ed_ip.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ed_name_KeyUp);
            this.ed_ip.Leave += new System.EventHandler(this.ed_name_LeaveFocus);
            // 
            // ed_gateway
            // 
            this.ed_gateway.ControlEnable = true;
            this.ed_gateway.EditText = "000.000.000.000";
            this.ed_gateway.Location = new System.Drawing.Point(150, 171);
            this.ed_gateway.MarkOnEdit = false;
            this.ed_gateway.Name = "ed_gateway";
            this.ed_gateway.Size = new System.Drawing.Size(128, 25);
            this.ed_gateway.TabIndex = 9;
            this.ed_gateway.TextWasChanged = false;
            this.ed_gateway.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ed_name_KeyUp);
            this.ed_gateway.Leave += new System.EventHandler(this.ed_name_LeaveFocus);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label9.Location = new System.Drawing.Point(20, 177);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 15);
            this.label9.TabIndex = 28;
            this.label9.Text = "Gateway";
            // 
            // ed_mask
            // 
            this.ed_mask.ControlEnable = true;
            this.ed_mask.EditText = "000.000.000.000";
            this.ed_mask.Location = new System.Drawing.Point(150, 202);
            this.ed_mask.MarkOnEdit = false;
            this.ed_mask.Name = "ed_mask";
            this.ed_mask.Size = new System.Drawing.Size(128, 25);
            this.ed_mask.TabIndex = 10;
            this.ed_mask.TextWasChanged = false;
            this.ed_mask.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ed_name_KeyUp);
            this.ed_mask.Leave += new System.EventHandler(this.ed_name_LeaveFocus);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label10.Location = new System.Drawing.Point(20, 208);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(37, 15);
            this.label10.TabIndex = 30;
            this.label10.Text = "Mask";
            // 
            // ed_firmware
            // 
            this.ed_firmware.BackColor = System.Drawing.Color.White;
            this.ed_firmware.ControlEnable = true;
            this.ed_firmware.EditText = "";
            this.ed_firmware.Location = new System.Drawing.Point(164, 145);
            this.ed_firmware.MarkOnEdit = false;
            this.ed_firmware.MaxLength = 32767;
            this.ed_firmware.MultiLine = false;
            this.ed_firmware.Name = "ed_firmware";
            this.ed_firmware.NumericOnly = false;
            this.ed_firmware.OldString = "";
            this.ed_firmware.SelectionStart = 0;
            this.ed_firmware.Size = new System.Drawing.Size(128, 27);
            this.ed_firmware.TabIndex = 3;
            this.ed_firmware.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_firmware.TextWasChanged = false;
            this.ed_firmware.LeaveFocus += new KMain.KControls.KEdit.LeaveFocusHandler(this.ed_name_LeaveFocus);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label11.Location = new System.Drawing.Point(34, 157);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 15);
            this.label11.TabIndex = 32;
            this.label11.Text = "Firmware";
            // 
            // pb_5
            // 
            this.pb_5.BackColor = System.Drawing.Color.White;
            this.pb_5.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_5.Location = new System.Drawing.Point(298, 181);
            this.pb_5.Name = "pb_5";
            this.pb_5.Size = new System.Drawing.Size(20, 21);
            this.pb_5.TabIndex = 38;
            this.pb_5.TabStop = false;
            this.pb_5.Visible = false;
            this.pb_5.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // pb_4
            // 
            this.pb_4.BackColor = System.Drawing.Color.White;
            this.pb_4.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_4.Location = new System.Drawing.Point(298, 148);
            this.pb_4.Name = "pb_4";
            this.pb_4.Size = new System.Drawing.Size(20, 21);
            this.pb_4.TabIndex = 37;
            this.pb_4.TabStop = false;
            this.pb_4.Visible = false;
            this.pb_4.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // pb_3
            // 
            this.pb_3.BackColor = System.Drawing.Color.White;
            this.pb_3.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_3.Location = new System.Drawing.Point(298, 115);
            this.pb_3.Name = "pb_3";
            this.pb_3.Size = new System.Drawing.Size(20, 21);
            this.pb_3.TabIndex = 36;
            this.pb_3.TabStop = false;
            this.pb_3.Visible = false;
            this.pb_3.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // pb_2
            // 
            this.pb_2.BackColor = System.Drawing.Color.White;
            this.pb_2.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_2.Location = new System.Drawing.Point(298, 82);
            this.pb_2.Name = "pb_2";
            this.pb_2.Size = new System.Drawing.Size(20, 21);
            this.pb_2.TabIndex = 35;
            this.pb_2.TabStop = false;
            this.pb_2.Visible = false;
            this.pb_2.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // pb_1
            // 
            this.pb_1.BackColor = System.Drawing.Color.White;
            this.pb_1.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_1.Location = new System.Drawing.Point(298, 49);
            this.pb_1.Name = "pb_1";
            this.pb_1.Size = new System.Drawing.Size(20, 21);
            this.pb_1.TabIndex = 34;
            this.pb_1.TabStop = false;
            this.pb_1.Visible = false;
            this.pb_1.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.White;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label12.Location = new System.Drawing.Point(15, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 17);
            this.label12.TabIndex = 35;
            this.label12.Text = "Info";
            // 
            // pb_10
            // 
            this.pb_10.BackColor = System.Drawing.Color.White;
            this.pb_10.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_10.Location = new System.Drawing.Point(284, 171);
            this.pb_10.Name = "pb_10";
            this.pb_10.Size = new System.Drawing.Size(20, 21);
            this.pb_10.TabIndex = 43;
            this.pb_10.TabStop = false;
            this.pb_10.Visible = false;
            this.pb_10.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // pb_9
            // 
            this.pb_9.BackColor = System.Drawing.Color.White;
            this.pb_9.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_9.Location = new System.Drawing.Point(284, 143);
            this.pb_9.Name = "pb_9";
            this.pb_9.Size = new System.Drawing.Size(20, 21);
            this.pb_9.TabIndex = 42;
            this.pb_9.TabStop = false;
            this.pb_9.Visible = false;
            this.pb_9.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // pb_11
            // 
            this.pb_11.BackColor = System.Drawing.Color.White;
            this.pb_11.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_11.Location = new System.Drawing.Point(284, 202);
            this.pb_11.Name = "pb_11";
            this.pb_11.Size = new System.Drawing.Size(20, 21);
            this.pb_11.TabIndex = 42;
            this.pb_11.TabStop = false;
            this.pb_11.Visible = false;
            this.pb_11.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // pb_8
            // 
            this.pb_8.BackColor = System.Drawing.Color.White;
            this.pb_8.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_8.Location = new System.Drawing.Point(284, 114);
            this.pb_8.Name = "pb_8";
            this.pb_8.Size = new System.Drawing.Size(20, 21);
            this.pb_8.TabIndex = 41;
            this.pb_8.TabStop = false;
            this.pb_8.Visible = false;
            this.pb_8.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // pb_7
            // 
            this.pb_7.BackColor = System.Drawing.Color.White;
            this.pb_7.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_7.Location = new System.Drawing.Point(284, 84);
            this.pb_7.Name = "pb_7";
            this.pb_7.Size = new System.Drawing.Size(20, 21);
            this.pb_7.TabIndex = 40;
            this.pb_7.TabStop = false;
            this.pb_7.Visible = false;
            this.pb_7.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // pb_6
            // 
            this.pb_6.BackColor = System.Drawing.Color.White;
            this.pb_6.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_6.Location = new System.Drawing.Point(284, 55);
            this.pb_6.Name = "pb_6";
            this.pb_6.Size = new System.Drawing.Size(20, 21);
            this.pb_6.TabIndex = 39;
            this.pb_6.TabStop = false;
            this.pb_6.Visible = false;
            this.pb_6.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.White;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label13.Location = new System.Drawing.Point(2, -1);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(105, 17);
            this.label13.TabIndex = 37;
            this.label13.Text = "Comunication";
            // 
            // btn_apply
            // 
            this.btn_apply.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_apply.BackColor = System.Drawing.Color.White;
            this.btn_apply.BorderRadius = 5;
            this.btn_apply.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_apply.ButtonEnabled = true;
            this.btn_apply.ButtonText = "APPLY";
            this.btn_apply.DisabledImage = null;
            this.btn_apply.DrawImage = false;
            this.btn_apply.FontSize = 9;
            this.btn_apply.Image = null;
            this.btn_apply.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_apply.Location = new System.Drawing.Point(255, 9);
            this.btn_apply.Name = "btn_apply";
            this.btn_apply.OverImage = null;
            this.btn_apply.Seleceted = false;
            this.btn_apply.SelecetedImage = null;
            this.btn_apply.SelectOnClick = false;
            this.btn_apply.Size = new System.Drawing.Size(76, 24);
            this.btn_apply.TabIndex = 14;
            this.btn_apply.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_apply.Click += new System.EventHandler(this.btn_apply_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.BorderRadius = 5;
            this.btn_cancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_cancel.ButtonEnabled = true;
            this.btn_cancel.ButtonText = "UNDO";
            this.btn_cancel.DisabledImage = null;
            this.btn_cancel.DrawImage = false;
            this.btn_cancel.FontSize = 9;
            this.btn_cancel.Image = null;
            this.btn_cancel.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_cancel.Location = new System.Drawing.Point(173, 9);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.OverImage = null;
            this.btn_cancel.Seleceted = false;
            this.btn_cancel.SelecetedImage = null;
            this.btn_cancel.SelectOnClick = false;
            this.btn_cancel.Size = new System.Drawing.Size(76, 24);
            this.btn_cancel.TabIndex = 13;
            this.btn_cancel.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_close
            // 
            this.btn_close.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_close.BackColor = System.Drawing.Color.White;
            this.btn_close.BorderRadius = 5;
            this.btn_close.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_close.ButtonEnabled = true;
            this.btn_close.ButtonText = "CLOSE";
            this.btn_close.DisabledImage = null;
            this.btn_close.DrawImage = false;
            this.btn_close.FontSize = 9;
            this.btn_close.Image = null;
            this.btn_close.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_close.Location = new System.Drawing.Point(2, 9);
            this.btn_close.Name = "btn_close";
            this.btn_close.OverImage = null;
            this.btn_close.Seleceted = false;
            this.btn_close.SelecetedImage = null;
            this.btn_close.SelectOnClick = false;
            this.btn_close.Size = new System.Drawing.Size(76, 24);
            this.btn_close.TabIndex = 12;
            this.btn_close.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // pb_12
            // 
            this.pb_12.BackColor = System.Drawing.Color.White;
            this.pb_12.Image = KRouter.Properties.Resources.Error_16x16;
            this.pb_12.Location = new System.Drawing.Point(284, 233);
            this.pb_12.Name = "pb_12";
            this.pb_12.Size = new System.Drawing.Size(20, 21);
            this.pb_12.TabIndex = 46;
            this.pb_12.TabStop = false;
            this.pb_12.Visible = false;
            this.pb_12.Click += new System.EventHandler(this.pb_1_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.White;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label14.Location = new System.Drawing.Point(20, 239);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(41, 15);
            this.label14.TabIndex = 45;
            this.label14.Text = "DHCP";
            // 
            // ed_dhcp
            // 
            this.ed_dhcp.BackColor = System.Drawing.Color.White;
            this.ed_dhcp.ControlEnable = true;
            this.ed_dhcp.EditText = "";
            this.ed_dhcp.Location = new System.Drawing.Point(150, 233);
            this.ed_dhcp.MarkOnEdit = false;
            this.ed_dhcp.MaxLength = 1;
            this.ed_dhcp.MultiLine = false;
            this.ed_dhcp.Name = "ed_dhcp";
            this.ed_dhcp.NumericOnly = false;
            this.ed_dhcp.OldString = "";
            this.ed_dhcp.SelectionStart = 0;
            this.ed_dhcp.Size = new System.Drawing.Size(128, 27);
            this.ed_dhcp.TabIndex = 11;
            this.ed_dhcp.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_dhcp.TextWasChanged = false;
            // 
            // lb_error
            // 
            this.lb_error.BackColor = System.Drawing.Color.Maroon;
            this.lb_error.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_error.ForeColor = System.Drawing.Color.White;
            this.lb_error.Location = new System.Drawing.Point(12, 313);
            this.lb_error.Name = "lb_error";
            this.lb_error.Size = new System.Drawing.Size(665, 32);
            this.lb_error.TabIndex = 47;
            this.lb_error.Text = "Error";
            this.lb_error.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_error.Visible = false;
            // 
            // pnl_comm
            // 
            this.pnl_comm.BackColor = System.Drawing.Color.White;
            this.pnl_comm.Controls.Add(this.kPanel1);
            this.pnl_comm.Controls.Add(this.label15);
            this.pnl_comm.Controls.Add(this.label8);
            this.pnl_comm.Controls.Add(this.ed_udp);
            this.pnl_comm.Controls.Add(this.ed_ip);
            this.pnl_comm.Controls.Add(this.ed_dhcp);
            this.pnl_comm.Controls.Add(this.label9);
            this.pnl_comm.Controls.Add(this.pb_12);
            this.pnl_comm.Controls.Add(this.ed_mac);
            this.pnl_comm.Controls.Add(this.label14);
            this.pnl_comm.Controls.Add(this.ed_gateway);
            this.pnl_comm.Controls.Add(this.label7);
            this.pnl_comm.Controls.Add(this.pb_10);
            this.pnl_comm.Controls.Add(this.label10);
            this.pnl_comm.Controls.Add(this.ed_tcp);
            this.pnl_comm.Controls.Add(this.pb_9);
            this.pnl_comm.Controls.Add(this.ed_mask);
            this.pnl_comm.Controls.Add(this.label13);
            this.pnl_comm.Controls.Add(this.pb_11);
            this.pnl_comm.Controls.Add(this.label5);
            this.pnl_comm.Controls.Add(this.label4);
            this.pnl_comm.Controls.Add(this.pb_8);
            this.pnl_comm.Controls.Add(this.pb_6);
            this.pnl_comm.Controls.Add(this.pb_7);
            this.pnl_comm.Location = new System.Drawing.Point(345, 34);
            this.pnl_comm.Name = "pnl_comm";
            this.pnl_comm.Size = new System.Drawing.Size(327, 276);
            this.pnl_comm.TabIndex = 48;
            // 
            // kPanel1
            // 
            this.kPanel1.BackgroundColor = System.Drawing.Color.White;
            this.kPanel1.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.kPanel1.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.kPanel1.Controls.Add(this.ed_baudrate);
            this.kPanel1.Location = new System.Drawing.Point(150, 15);
            this.kPanel1.Name = "kPanel1";
            this.kPanel1.ShowBorder = true;
            this.kPanel1.Size = new System.Drawing.Size(128, 27);
            this.kPanel1.TabIndex = 50;
            // 
            // ed_baudrate
            // 
            this.ed_baudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ed_baudrate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ed_baudrate.FormattingEnabled = true;
            this.ed_baudrate.Items.AddRange(new object[] {
            "9600",
            "115200"});
            this.ed_baudrate.Location = new System.Drawing.Point(3, 3);
            this.ed_baudrate.Name = "ed_baudrate";
            this.ed_baudrate.Size = new System.Drawing.Size(122, 21);
            this.ed_baudrate.TabIndex = 49;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.White;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label15.Location = new System.Drawing.Point(20, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(94, 15);
            this.label15.TabIndex = 48;
            this.label15.Text = "Serial baud rate";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label8.Location = new System.Drawing.Point(20, 150);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(18, 15);
            this.label8.TabIndex = 47;
            this.label8.Text = "IP";
            // 
            // pnl_btns
            // 
            this.pnl_btns.BackColor = System.Drawing.Color.White;
            this.pnl_btns.Controls.Add(this.btn_cancel);
            this.pnl_btns.Controls.Add(this.btn_apply);
            this.pnl_btns.Controls.Add(this.btn_close);
            this.pnl_btns.Location = new System.Drawing.Point(341, 362);
            this.pnl_btns.Name = "pnl_btns";
            this.pnl_btns.Size = new System.Drawing.Size(336, 42);
            this.pnl_btns.TabIndex = 49;
            // 
            // DeviceInfoDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 417);
            this.Controls.Add(this.pnl_btns);
            this.Controls.Add(this.pnl_comm);
            this.Controls.Add(this.lb_error);
            this.Controls.Add(this.pb_5);
            this.Controls.Add(this.pb_4);
            this.Controls.Add(this.pb_3);
            this.Controls.Add(this.pb_2);
            this.Controls.Add(this.pb_1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.ed_name);
            this.Controls.Add(this.ed_firmware);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ed_model);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ed_serial);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ed_kid);
            this.Controls.Add(this.label6);
            this.MaximumSize = new System.Drawing.Size(1680, 1022);
            this.Name = "DeviceInfoDialog";
            this.Resizable = false;
            this.ShowBackImage = false;
            this.ShowInTaskbar = false;
            this.ShowMaximize = false;
            this.ShowMinimize = false;
            this.ShowTitleIcon = false;
            this.Text = "Device Details";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceInfoDialog_FormClosing);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.ed_kid, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.ed_serial, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.ed_model, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.ed_firmware, 0);
            this.Controls.SetChildIndex(this.ed_name, 0);
            this.Controls.SetChildIndex(this.label12, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pb_1, 0);
            this.Controls.SetChildIndex(this.pb_2, 0);
            this.Controls.SetChildIndex(this.pb_3, 0);
            this.Controls.SetChildIndex(this.pb_4, 0);
            this.Controls.SetChildIndex(this.pb_5, 0);
            this.Controls.SetChildIndex(this.lb_error, 0);
            this.Controls.SetChildIndex(this.pnl_comm, 0);
            this.Controls.SetChildIndex(this.pnl_btns, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_12)).EndInit();
            this.pnl_comm.ResumeLayout(false);
            this.pnl_comm.PerformLayout();
            this.kPanel1.ResumeLayout(false);
            this.pnl_btns.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs all unit queries synchronously during construction. Exceptions from the field
        /// queries in getInfo are not caught there, so they leave the constructor.
        /// </summary>
        public DeviceInfoDialog(SydaLia.Connections.Connection connection, DeviceInfo devInfo)
        {
            this.connection = connection;
            this.devInfo = devInfo;

            // Must come before createQuery, because addCommand stores references to the controls
            // created here.
            InitializeComponent();           
            // Read before createQuery, since that method registers fields and sizes the window
            // from this flag.
            ethernetSupported = Globals.unitInfo.ethernetSupported;

            createQuery();
            getInfo();
            // Spaces are suppressed in the unit name by marking the key handled. This is in
            // addition to the designer-wired ed_name_KeyPress.
            ed_name.KeyPress += (o, e) =>
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                }
            };

            // Input other than empty, "0" or "1" is replaced with "0", so DHCP value "2" cannot be
            // entered here even though the error text lists it.
            ed_dhcp.Leave += (o, e) =>
            {
                TextBox tb = o as TextBox;
                if (tb.Text.Length != 0 && tb.Text != "0" && tb.Text != "1")
                    tb.Text = "0";
                // The same "1" disables and "0" enables mapping that getCommandData applies to a
                // unit reply. The address fields therefore end up in the same state whether the
                // value was read or typed.
                if (tb.Text == "1")
                {
                    ed_ip.Enabled = false;
                    ed_gateway.Enabled = false;
                    ed_mask.Enabled = false;
                }
                else if (tb.Text == "0")
                {
                    ed_ip.Enabled = true;
                    ed_gateway.Enabled = true;
                    ed_mask.Enabled = true;
                
                }
            
            };

            ed_udp.Leave += (o, e) =>
            {
            };

            
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, which raises FormClosing, so the
        /// unsaved-changes prompt still applies.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Unsaved or failed fields are detected through any visible marker, since both error and
        /// save icons use the same picture boxes.
        /// </summary>
        private Boolean isShowClosingMessage()
        {
            // Called only from close_dialog when Ethernet support is on. In that case all eleven
            // slots are filled, so no null marker is reached.
            Boolean result = false;
            foreach (PictureBox pb in pberror)
            {
                if (pb.Visible)
                {
                    result = true;
                    break;
                }

            }
            return result;
        }
        /// <summary>
        /// This returns true when the window may close. The confirm prompt is used only with
        /// Ethernet support and only when some marker is visible.
        /// </summary>
        private Boolean close_dialog()
        {
            if (ethernetSupported)
            {
                if (isShowClosingMessage())
                {
                    ConfirmDialog ask = new ConfirmDialog();
                    ask.setText("CLOSE", "This operation closes the window.\r\nNo changes are saved.\r\nContinue?");
                    ask.Dialog_icon = ConfirmDialog.DIALOG_ICON.ICON_QUESTION;
                    ask.DialogButtonsText = ConfirmDialog.BUTTONS_TEXT.BUTTON_YesNo;

                    // The OK result from the yes/no dialog is taken as consent to close without
                    // saving.
                    if (ask.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                    return false;
                }
                else return true;
            }
            else return true;
           
        }
        private void createQuery()
        {
            // Eleven slots cover every possible field. When Ethernet is unsupported, only three
            // are filled, so the tail entries stay null and loops must stop at actualIndex or at
            // the first null.
            int length = 11;

            edits = new UserControl[length];
            getCommand = new String[length];
            respCommand = new String[length];
            setCommand = new String[length];
            settable = new Boolean[length];
            pberror = new PictureBox[length];
            oldValue = new String[length];
            errorMessage = new String[length];

            if (ethernetSupported)
            {
                // The name is registered only with Ethernet support, so the indices of the later
                // fields shift by one depending on this flag. Fields must be found by control,
                // never by a fixed index.
                addCommand(this.ed_name, "NAME?", "NAME", true, "NAME", this.pb_1, "The name is incorrect");
            }

            // These three are registered as not settable, so Apply never sends them and their set
            // command string is not used there.
            addCommand(this.ed_model, "MODEL?", "MODEL", false, "NAME", this.pb_2, "");
            addCommand(this.ed_serial, "SN?", "SN", false, "NAME", this.pb_3, "");
            addCommand(this.ed_firmware, "VERSION?", "VERSION", false, "NAME", this.pb_4, "");

            // Without Ethernet only the Info column and the Close button remain visible, because
            // the network panel, name field, Apply and Undo are hidden.
            pnl_comm.Visible = ethernetSupported;
            label1.Visible = ethernetSupported;
            ed_name.Visible = ethernetSupported;
            btn_apply.Visible = ethernetSupported;
            btn_cancel.Visible = ethernetSupported;
                    if (ethernetSupported)
                    {
                        addCommand(this.ed_udp, "ETH-PORT? UDP", "ETH-PORT UDP,", true, "ETH-PORT UDP,", this.pb_6, "UDP Port Error (0-65535)");
                        addCommand(this.ed_tcp, "ETH-PORT? TCP", "ETH-PORT TCP,", true, "ETH-PORT TCP,", this.pb_7, "TCP Port Error (0-65535)");
                        // The MAC field is registered as not settable, so it is disabled after a
                        // successful read.
                        addCommand(this.ed_mac, "NET-MAC?", "NET-MAC", false, "NET-MAC", this.pb_8, "The name is incorrect");
                        addCommand(this.ed_ip, "NET-IP?", "NET-IP", true, "NET-IP", this.pb_9, "The IP is incorrect");
                        addCommand(this.ed_gateway, "NET-GATE?", "NET-GATE", true, "NET-GATE", this.pb_10, "The IP is incorrect");
                        addCommand(this.ed_mask, "NET-MASK?", "NET-MASK", true, "NET-MASK", this.pb_11, "The IP is incorrect");
                        addCommand(this.ed_dhcp, "NET-DHCP?", "NET-DHCP", true, "NET-DHCP", this.pb_12, "The DHCP is incorrect\r\nUse (0 - Use Ip, 1 - Use DHCP, 2 - Auto IP)");
                        // true widens the window so the communication panel to the right is
                        // visible, and false narrows it to the Info column.
                        arrangeGui(true);
                    }
                    else
                    {
                        arrangeGui(false);
                    }
        }
        /// <summary>
        /// Reads every registered field in registration order, then the baud rate, then the port
        /// clean-up. Only the part after the field loop is guarded by try.
        /// </summary>
        private void getInfo()
        {
            int i;
            for (i = 0; i < actualIndex; i++)
            {
                getCommandData(i);
            }

            try
            {
                // If this query throws, the jump to the catch happens before the handler is
                // removed, so an existing subscription and any pending baud choice stay as they
                // were.
                String s = connection.SendWaitResponse("#BAUD?\r", "BAUD");
                s = s.Trim();

                // Undo calls getInfo again: the handler is taken off and a pending baud choice
                // dropped, so reloading the unit's value is not counted as a user change.
                ed_baudrate.SelectedIndexChanged -= new EventHandler(ed_baudrate_SelectedIndexChanged);
                baudRateSelected = false;

                // Any reply other than one containing "9600" selects the second entry, 115200.
                if (s.Contains("9600"))
                    ed_baudrate.SelectedIndex = 0;
                else 
                    ed_baudrate.SelectedIndex = 1;

                // The handler is subscribed only after the initial SelectedIndex is set, so
                // loading the unit's value does not count as a user change.
                ed_baudrate.SelectedIndexChanged += new EventHandler(ed_baudrate_SelectedIndexChanged);

                // ed_kid is not registered with addCommand, so it is only displayed and never
                // sent.
                ed_kid.EditText = kid;

                // Port text shorter than four characters makes Remove throw, for example the empty
                // text of a port that was never read. The catch then disables both port fields.
                ed_udp.setEnable(true);
                ed_tcp.setEnable(true);

                // The port replies still begin with the protocol word and a comma, for example
                // "UDP,5000". Dropping the first four characters leaves "5000". Without this step,
                // the later comparison with oldValue would always find a change.
                ed_udp.EditText = ed_udp.EditText.Remove(0, 4).Trim();
                ed_tcp.EditText = ed_tcp.EditText.Remove(0, 4).Trim();

                // The old values are stored again after trimming so that an unedited port field
                // matches its baseline. Otherwise Apply would resend the port.
                int index = getIndexByControl(this.ed_udp);
                // Without Ethernet support the ports are unregistered and getIndexByControl
                // returns -1. Indexing oldValue with -1 throws, and the catch disables the port
                // fields.
                oldValue[index] = this.ed_udp.EditText;
                index = getIndexByControl(this.ed_tcp);
                oldValue[index] = this.ed_tcp.EditText;
            }
            catch (Exception e)
            {
                ed_udp.setEnable(false);
                ed_tcp.setEnable(false);
            }
        }

        /// <summary>
        /// This appends one field to the parallel arrays at actualIndex. All arrays must stay
        /// aligned, because every lookup uses the same index for the control, its commands, its
        /// marker and its old value.
        /// </summary>
        void addCommand(
            UserControl edits,
            String getCommand,
            String respCommand,
            Boolean settable,
            String setCommand,
            PictureBox pb,
            String errorMessage)
        {

            this.edits[actualIndex] = edits;
            this.getCommand[actualIndex] = getCommand;
            this.respCommand[actualIndex] = respCommand;
            this.setCommand[actualIndex] = setCommand;
            this.settable[actualIndex] = settable;
            this.pberror[actualIndex] = pb;
            this.errorMessage[actualIndex] = errorMessage;

            // Eleven calls fill the arrays. A twelfth would index past their length and throw.
            actualIndex++;
        }
        /// <summary>
        /// This fills one field and its oldValue baseline, and decides whether the field is
        /// enabled.
        /// </summary>
        void getCommandData(int index)
        {
            // Model, serial, firmware and name are taken from devInfo when it holds a non-empty
            // value, which saves a round trip to the unit. Only missing values are queried.
            if (getCommand[index].Equals("MODEL?") && devInfo != null && !string.IsNullOrEmpty(devInfo.ModelName))
            {
                setText(edits[index], devInfo.ModelName);
                oldValue[index] = devInfo.ModelName;
                setEnabled(edits[index], settable[index]);
                pberror[index].Visible = false;
            }
            else if (getCommand[index].Equals("SN?") && devInfo != null && !string.IsNullOrEmpty(devInfo.Sn))
            {
                setText(edits[index], devInfo.Sn);
                oldValue[index] = devInfo.Sn;
                setEnabled(edits[index], settable[index]);
                pberror[index].Visible = false;
            }
            else if (getCommand[index].Equals("VERSION?") && devInfo != null && !string.IsNullOrEmpty(devInfo.Version))
            {
                setText(edits[index], devInfo.Version);
                oldValue[index] = devInfo.Version;
                setEnabled(edits[index], settable[index]);
                pberror[index].Visible = false;
            }
            else if (getCommand[index].Equals("NAME?") && devInfo != null && !string.IsNullOrEmpty(devInfo.UnitName))
            {
                setText(edits[index], devInfo.UnitName);
                oldValue[index] = devInfo.UnitName;
                // Unlike the other cached branches, this one does not call setEnabled, so the name
                // keeps its current enabled state.
                pberror[index].Visible = false;
            }
            else
            {
                // The query is sent as "#" + command + CR, and the wait uses respCommand as the
                // expected reply keyword. Until a reply confirms a value, the shown text is the
                // baseline, so a field whose read fails is not sent on Apply.
                oldValue[index] = getText(edits[index]);
                // The reply keyword lets the wait match the expected reply. For the ports it
                // includes the protocol and comma, such as "ETH-PORT UDP,".
                String r = connection.SendWaitResponse("#" + getCommand[index] + "\r", respCommand[index]);
                r = r.Trim();
                // A reply containing "ERR" disables the field and shows the error marker. An empty
                // reply changes nothing, so the field keeps whatever text it had before.
                if (r.Contains("ERR"))
                {
                    setEnabled(edits[index], false);
                    pberror[index].Image = KRouter.Properties.Resources.Error_16x16;
                    pberror[index].Visible = true;
                }
                else if (!String.IsNullOrEmpty(r))
                {
                    setEnabled(edits[index], settable[index]);
                    // The reply is expected to start with a one-character prefix and carry an "@"
                    // before the body; the text between them is kept as the control ID. If a reply
                    // has no "@", IndexOf gives -1 and Substring(1, -2) throws, which leaves the
                    // dialog constructor with an exception.
                    kid = r.Substring(1, r.IndexOf("@") - 1);
                    // Example reply "X07@NET-DHCP 1": "@" is at index 3, so kid becomes
                    // Substring(1, 2) = "07". The first space is at index 12, so the value becomes
                    // "1".
                    r = r.Substring(r.IndexOf(" ") + 1);
                    r = r.Trim();
                    setText(edits[index], r);
                    oldValue[index] = r;
                    pberror[index].Visible = false;

                    // DHCP "1" locks the three address fields and "0" unlocks them. Any other
                    // value, such as "2", leaves them as they were.
                    if (getCommand[index].Equals("NET-DHCP?"))
                    {
                        if (r == "1")
                        {
                            ed_ip.Enabled = false;
                            ed_gateway.Enabled = false;
                            ed_mask.Enabled = false;
                        }
                        else if (r == "0")
                        {
                            ed_ip.Enabled = true;
                            ed_gateway.Enabled = true;
                            ed_mask.Enabled = true;

                        }

                    }
                }


        }
        }
        /// <summary>
        /// The control type is matched by its exact full type name. A control of any other type,
        /// including a subclass, matches neither branch and is left unchanged.
        /// </summary>
        void setEnabled(UserControl control, Boolean enable)
        {
            String tipo = control.GetType().ToString();
            if (tipo == "KMain.KControls.KEdit")
            {
                ((KMain.KControls.KEdit)control).setEnable(enable);
            }
            if (tipo == "KMain.KControls.KEditIp")
            {
                ((KMain.KControls.KEditIp)control).setEnable(enable);
            }
        }
        void setText(UserControl control, String text)
        {
            String tipo = control.GetType().ToString();
            if (tipo == "KMain.KControls.KEdit")
            {
                ((KMain.KControls.KEdit)control).EditText = text;
            }
            if (tipo == "KMain.KControls.KEditIp")
            {
                ((KMain.KControls.KEditIp)control).EditText = text;
            }
        }
        /// <summary>
        /// Returns "" for controls of any other type, which then compares as unchanged only against
        /// an empty baseline.
        /// </summary>
        String getText(UserControl control)
        {
            String r = "";
            String tipo = control.GetType().ToString();
            if (tipo == "KMain.KControls.KEdit")
            {
                r = ((KMain.KControls.KEdit)control).EditText;
            }
            if (tipo == "KMain.KControls.KEditIp")
            {
                r = ((KMain.KControls.KEditIp)control).EditText;
            }
            return r;
        }

        /// <summary>
        /// Undo re-reads every field from devInfo or the unit, overwriting typed text. A successful
        /// read hides that field's marker, while an empty reply leaves the text and marker as they
        /// were.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.lb_error.Visible = false;
            getInfo();
        }
        /// <summary>
        /// Returns -1 when the sender is not a registered field, for example ed_name without
        /// Ethernet support.
        /// </summary>
        int getIndexByControl(object obj)
        {
            // Linear search over the registered slots only, so the null tail of the arrays is
            // never compared.
            int r = -1;
            for (int i = 0; i < actualIndex; i++)
            {
                if (edits[i] == obj)
                {
                    r = i;
                    break;
                }
            }
            return r;
        }
        /// <summary>
        /// Maps a clicked marker back to its field. It returns -1 for pb_5, which is never
        /// registered, and for markers of fields left out without Ethernet support.
        /// </summary>
        int getIndexBySetImage(object obj)
        {
            int r = -1;
            for (int i = 0; i < actualIndex; i++)
            {
                if (pberror[i] == obj)
                {
                    r = i;
                    break;
                }
            }
            return r;
        }


        private void pb_1_Click(object sender, EventArgs e)
        {
            int index = getIndexBySetImage(sender);
            if (index != -1)
            {
                // Nothing is sent when the field still equals its last value confirmed by the
                // unit.
                if (oldValue[index] != getText(edits[index]))
                {
                    // A click on a marker sends this single field using respCommand, not
                    // setCommand. For the port fields the two are the same string.
                    String cmint = "#" + respCommand[index] + " " + getText(edits[index]) + "\r";
                    // This send passes no reply keyword, unlike the reads in getCommandData. Only
                    // the presence of "ERR" in the reply is checked.
                    String resp = connection.SendWaitResponse(cmint);
                    if (resp.Contains("ERR"))
                    {
                        pberror[index].Image = KRouter.Properties.Resources.Error_16x16;
                        pberror[index].Visible = true;
                        // A rejected value is replaced by the last confirmed text, and the marker
                        // stays as an error icon.
                        setText(edits[index], oldValue[index]);
                        this.lb_error.Text = errorMessage[index];
                        this.lb_error.Visible = true;
                    }
                    else
                    {
                        // The accepted text becomes the new baseline, so checkField will no longer
                        // mark this field.
                        oldValue[index] = getText(edits[index]);
                        pberror[index].Visible = false;
                        this.lb_error.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Text that removeSpecialChars would alter gets the error marker. Text that differs only
        /// from the stored value gets the save marker, which also counts as unsaved for the close
        /// prompt.
        /// </summary>
        void checkField(object sender)
        {
            int i = getIndexByControl(sender);
            if (i != -1)
            {
                string s = Globals.removeSpecialChars(getText(edits[i]));
                bool r = s != getText(edits[i]);

                if (r)
                {
                    pberror[i].Image = KRouter.Properties.Resources.Error_16x16;
                    pberror[i].Visible = true;
                }
                else if (oldValue[i] != getText(edits[i]))
                {
                    showClosingMessage = true;
                    pberror[i].Image = KRouter.Properties.Resources.save;
                    pberror[i].Visible = true;
                }
                else
                {
                    // Typing the field back to its baseline hides the marker, so it no longer
                    // counts as unsaved when closing.
                    pberror[i].Visible = false;
                }
              
            }
        }
        private void ed_name_KeyPress(object sender, KeyPressEventArgs e)
        {
            checkField(sender);
        }

        /// <summary>
        /// Also attached to the KEditIp fields' standard Leave event, which is why its second
        /// parameter is plain EventArgs.
        /// </summary>
        private void ed_name_LeaveFocus(object sender, EventArgs e)
        {
            checkField(sender);
        }
        
        private void ed_name_KeyUp(object sender, KeyEventArgs e)
        {
            checkField(sender);
        }

        private void btn_apply_Click(object sender, EventArgs e)
        {
            apply_Click();
        }

        void apply_Click()
        {
            // er records any rejected write. er_reset records a successful write made once an
            // IP-type field has been reached, and reconnect is the latch for that.
            Boolean er = false;
            Boolean er_reset = false;
            Boolean reconnect = false;

            

            // The IP check runs before anything is sent, so an all-zero IP aborts the whole apply
            // and no field is written.
            for (int i = 0; i < edits.Length; i++)
            {
                // The loop runs over all eleven slots. A null setCommand in an unfilled slot just
                // compares unequal.
                if (setCommand[i] == "NET-IP")
                {
                    // Only ed_ip is registered with NET-IP, and it is a KEditIp, so this cast
                    // matches the registered control.
                    String ip = ((KMain.KControls.KEditIp)edits[i]).EditText;
                    if (ip == "000.000.000.000")
                    {
                        ErrorDialog e2 = new ErrorDialog("The Ip cannot be 000.000.000.000", true);
                        e2.ShowDialog();
                        return;
                    }
                }
            }
            for (int i = 0; i < edits.Length; i++)
            {
                // A null slot marks the end of the registered fields when fewer than eleven were
                // added.
                if (edits[i] == null)
                {
                    break;
                }
                String tipo = edits[i].GetType().ToString();
                String value = "";
                if (tipo == "KMain.KControls.KEdit")
                {
                    value = ((KMain.KControls.KEdit)edits[i]).EditText;
                }
                if (tipo == "KMain.KControls.KEditIp")
                {
                    value = ((KMain.KControls.KEditIp)edits[i]).EditText;
                    // Once any IP-type control has been seen, reconnect stays true for every later
                    // field. As a result, a successful change to the DHCP field, which comes after
                    // them, also requests a reconnect.
                    reconnect = true;
                }
                // Non-settable fields and fields equal to their baseline are skipped, so an
                // unchanged form sends nothing but a pending baud choice.
                if (settable[i] && value != oldValue[i])
                {
                    String cmint = "#" + setCommand[i] + " " + value + "\r";
                    String resp = connection.SendWaitResponse(cmint);
                    // The marker is hidden before the reply is checked, so a pending save icon
                    // disappears when the write succeeds.
                    pberror[i].Visible = false;
                    if (resp.Contains("ERR"))
                    {
                        pberror[i].Image = KRouter.Properties.Resources.Error_16x16;
                        pberror[i].Visible = true;
                        // A rejected value is put back to the last value confirmed by the unit,
                        // while the other fields continue to be sent.
                        setText(edits[i], oldValue[i]);
                        this.lb_error.Text = "Some errors were found";
                        this.lb_error.Visible = true;
                        er = true;
                    }
                    else
                    {
                        // The sent value becomes the baseline, so later Apply clicks do not resend
                        // it.
                        oldValue[i] = value;
                        if (reconnect)
                            er_reset = true;
                    }
                }
            }

            if (baudRateSelected)
            {                
                // The baud change is sent last, after a pause, so that the field commands are
                // already answered at the current rate. Its reply is not checked.
                System.Threading.Thread.Sleep(500);

                String s = "#BAUD " + ed_baudrate.Text + "\r";
                connection.SendWaitResponse(s);
                baudRateSelected = false;
            }
            
            // The reconnect notice is skipped whenever any field was rejected, even if other
            // address fields were written.
            if (!er)
            {
                if (ethernetSupported)
                {               
                    if (er_reset)
                    {
                        // The reconnect notice appears only for serial or USB links, and it closes
                        // the dialog with Cancel.
                        if (connection.getConnectionParams().connection_type == SydaLia.Parameters.CONNECTION_TYPE.SERIAL ||
                            connection.getConnectionParams().connection_type == SydaLia.Parameters.CONNECTION_TYPE.USB)
                        {
                            MessageDialog msg = new MessageDialog("Attention", "For the changes to take effect\r\nplease reconect to the unit.",false);
                            msg.backgroundColor = Color.White;
                            msg.setTextColor(KMain.KStyle.K_STYLE_ERROR_COLOR);
                            msg.ShowKDialog();
                            this.DialogResult = DialogResult.Cancel;
                        }
                    }
                  
                }
            }
            
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape goes through Close, so FormClosing still asks about unsaved changes.
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void arrangeGui(bool wide)
        {
                if (wide)
                {
                    // Design widths are scaled by the current font's average width over the
                    // 6-pixel design value. For example, at 7.5 pixels, 690 × 7.5 / 6 gives 862.
                    this.Size = new Size((int)(690 * CurrentAutoScaleDimensions.Width / 6F), this.Height);
                }
                else
                {
                    this.Size = new Size((int)(356 * CurrentAutoScaleDimensions.Width / 6F), this.Height);
                }
            // The buttons are kept right-aligned with a 10-pixel margin after the width change.
            // For example, 690 - 336 - 10 gives 344.
            pnl_btns.Location = new Point(this.Width - pnl_btns.Width - 10, pnl_btns.Location.Y);
            // The error banner stretches to the new width minus 60 pixels, so it also shrinks in
            // the narrow layout.
            this.lb_error.Size = new Size(this.Width - 60, this.lb_error.Height);
        }

        /// <summary>
        /// Runs for the Close button, Escape and the title bar alike. The dialog stays open when
        /// the user declines the prompt, and otherwise its result is set to OK.
        /// </summary>
        private void DeviceInfoDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!close_dialog())
                e.Cancel = true;
            else
              DialogResult = DialogResult.OK;
        }

        private void ed_baudrate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only user changes reach here, because getInfo detaches this handler while it sets
            // the unit's current value.
            showClosingMessage = true;
            baudRateSelected = true;
        }

        /// <summary>
        /// This maps "0" and "1" to locking in the opposite direction from the Leave handler and
        /// from getCommandData.
        /// </summary>
        void DhcpChangedValue(object o)
        {
            TextBox tb = o as TextBox;
           
            // Any text other than empty, "0" or "1" is replaced with "0" before the enable states
            // are set.
            if (tb.Text.Length != 0 && tb.Text != "0" && tb.Text != "1")
                tb.Text = "0";

            if (tb.Text == "0")
            {
                ed_ip.Enabled = false;
                ed_gateway.Enabled = false;
                ed_mask.Enabled = false;
            }
            else if (tb.Text == "1")
            {
                ed_ip.Enabled = true;
                ed_gateway.Enabled = true;
                ed_mask.Enabled = true;
            }

        }
 
    }
}
