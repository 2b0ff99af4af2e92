/*
 * A dialog that builds, saves, loads and starts a scan table, an ordered list of steps that each
 * switch one output to one input and then wait a number of seconds. Steps are built as text by
 * getCmd and collected in lb_current. createTableListFromGui copies them into
 * Globals.scanTable_actualTable and resets the step index, and both Start (before
 * Globals.runTable) and Save (before writing a .sct file) go through it. Saved tables are text
 * files with one step per line, kept in a per-model subfolder that loadTableList lists and
 * loadSelectedTable reads back. Run state lives in Globals rather than in the form, so a reopened
 * dialog picks up the running flag through checkRunning and reloads the last started table by
 * name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using KMain;
using KMain.KControls;

namespace KRouter.Dialogs
{
    public class ScanTable : KForm
    {
        /// <summary>
        /// Fills the output and input choices from the Globals.unitInfo counts, lists the saved
        /// tables, then sets Start and Stop to match the running flag. For example, 4 outputs give
        /// the items "Output 1" to "Output 4".
        /// </summary>
        public ScanTable()
        {
            // InitializeComponent has to run first, because every following line uses the list
            // boxes it creates.
            InitializeComponent();

            // The per-model subfolder must be appended before loadTableList runs, so each device
            // model sees only its own tables. The path is relative, so it resolves against the
            // process working directory.
            tablesDirectory = Path.Combine(tablesDirectory, Globals.unitInfo.modelName);

            //load lists from unit info
            for (int x = 0; x < Globals.unitInfo.outputs; x++)
            {
                // The item text is only for display. btn_add_Click and btn_addAll_Click read the
                // selected position, not this text.
                lb_output.Items.Add("Output " + (x + 1));
            }
            // Index 0 exists only if the unit reports at least one output. An empty list box
            // rejects SelectedIndex 0.
            lb_output.SelectedIndex = 0;

            for (int x = 0; x < Globals.unitInfo.inputs; x++)
            {
                // Input items read "Inputs 1", "Inputs 2" and so on. As with outputs, a step uses
                // only the selected position.
                lb_input.Items.Add("Inputs " + (x + 1));
            }
            lb_input.SelectedIndex = 0;

            //load
            loadTableList();

            //activate buttons
            checkRunning();

            // Reopening the dialog reloads the table last started, whose name btn_start_Click
            // stored in Globals.
            if(Globals.scanTable_fileName != "")
                loadSelectedTable(Globals.scanTable_fileName);
        }

        #region designer

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private KEdit ed_time;
        private KButton btn_add;
        private KButton btn_addAll;
        private KButton btn_close;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListBox lb_saved;
        private KButton btn_save;
        private KPanel kPanel1;
        private KPanel kPanel2;
        private System.Windows.Forms.ListBox lb_output;
        private KPanel kPanel3;
        private System.Windows.Forms.ListBox lb_input;
        private KPanel kPanel4;
        private System.Windows.Forms.ListBox lb_current;
        private KButton btn_clear;
        private KButton btn_start;
        private KButton btn_stop;
        private KEdit ed_tableName;
        private KButton btn_up;
        private KButton btn_down;
        private KButton btn_delete;
        private System.Windows.Forms.Label label6;
        private KButton btn_ct_delete;
        private KButton btn_edit;
        private System.Windows.Forms.Label label7;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            ed_time = new KMain.KControls.KEdit();
            btn_add = new KMain.KControls.KButton();
            btn_addAll = new KMain.KControls.KButton();
            btn_close = new KMain.KControls.KButton();
            label5 = new System.Windows.Forms.Label();
            lb_saved = new System.Windows.Forms.ListBox();
            btn_save = new KMain.KControls.KButton();
            kPanel1 = new KMain.KControls.KPanel();
            kPanel2 = new KMain.KControls.KPanel();
            lb_output = new System.Windows.Forms.ListBox();
            kPanel3 = new KMain.KControls.KPanel();
            lb_input = new System.Windows.Forms.ListBox();
            kPanel4 = new KMain.KControls.KPanel();
            lb_current = new System.Windows.Forms.ListBox();
            btn_clear = new KMain.KControls.KButton();
            btn_start = new KMain.KControls.KButton();
            btn_stop = new KMain.KControls.KButton();
            ed_tableName = new KMain.KControls.KEdit();
            btn_up = new KMain.KControls.KButton();
            btn_down = new KMain.KControls.KButton();
            btn_delete = new KMain.KControls.KButton();
            label6 = new System.Windows.Forms.Label();
            btn_ct_delete = new KMain.KControls.KButton();
            btn_edit = new KMain.KControls.KButton();
            label7 = new System.Windows.Forms.Label();
            kPanel1.SuspendLayout();
            kPanel2.SuspendLayout();
            kPanel3.SuspendLayout();
            kPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            label1.Location = new System.Drawing.Point(454, 61);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(126, 15);
            label1.TabIndex = 1;
            label1.Text = "Swicth from output";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            label2.Location = new System.Drawing.Point(577, 61);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(55, 15);
            label2.TabIndex = 3;
            label2.Text = "to Input";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            label3.Location = new System.Drawing.Point(700, 61);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(92, 15);
            label3.TabIndex = 5;
            label3.Text = "wait for (Sec)";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            label4.Location = new System.Drawing.Point(227, 61);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(94, 15);
            label4.TabIndex = 6;
            label4.Text = "Current Table";
            // 
            // ed_time
            // 
            ed_time.ControlEnable = true;
            ed_time.EditText = "1";
            ed_time.Location = new System.Drawing.Point(703, 86);
            ed_time.MarkOnEdit = false;
            ed_time.MaxLength = 32767;
            ed_time.MultiLine = false;
            ed_time.Name = "ed_time";
            ed_time.NumericOnly = true;
            ed_time.OldString = "1";
            ed_time.Size = new System.Drawing.Size(55, 23);
            ed_time.TabIndex = 7;
            ed_time.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            ed_time.TextWasChanged = false;
            // 
            // btn_add
            // 
            btn_add.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_add.BackColor = System.Drawing.Color.White;
            btn_add.ButtonBorderColor = System.Drawing.Color.White;
            btn_add.ButtonEnabled = true;
            btn_add.ButtonText = "ADD";
            btn_add.DisabledImage = null;
            btn_add.DrawImage = false;
            btn_add.FontSize = 9;
            btn_add.Image = null;
            btn_add.ImagePosition = new System.Drawing.Point(0, 0);
            btn_add.Location = new System.Drawing.Point(703, 134);
            btn_add.Name = "btn_add";
            btn_add.OverImage = null;
            btn_add.Seleceted = false;
            btn_add.SelecetedImage = null;
            btn_add.SelectOnClick = false;
            btn_add.Size = new System.Drawing.Size(87, 24);
            btn_add.TabIndex = 8;
            btn_add.TextHorizontalAnlignment = StringAlignment.Center;
            btn_add.Click += new System.EventHandler(btn_add_Click);
            // 
            // btn_addAll
            // 
            btn_addAll.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_addAll.BackColor = System.Drawing.Color.White;
            btn_addAll.ButtonBorderColor = System.Drawing.Color.White;
            btn_addAll.ButtonEnabled = true;
            btn_addAll.ButtonText = "ADD ALL INPUTS";
            btn_addAll.DisabledImage = null;
            btn_addAll.DrawImage = false;
            btn_addAll.FontSize = 9;
            btn_addAll.Image = null;
            btn_addAll.ImagePosition = new System.Drawing.Point(0, 0);
            btn_addAll.Location = new System.Drawing.Point(579, 307);
            btn_addAll.Name = "btn_addAll";
            btn_addAll.OverImage = null;
            btn_addAll.Seleceted = false;
            btn_addAll.SelecetedImage = null;
            btn_addAll.SelectOnClick = false;
            btn_addAll.Size = new System.Drawing.Size(112, 24);
            btn_addAll.TabIndex = 9;
            btn_addAll.TextHorizontalAnlignment = StringAlignment.Center;
            btn_addAll.Click += new System.EventHandler(btn_addAll_Click);
            // 
            // btn_close
            // 
            btn_close.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_close.BackColor = System.Drawing.Color.White;
            btn_close.ButtonBorderColor = System.Drawing.Color.White;
            btn_close.ButtonEnabled = true;
            btn_close.ButtonText = "CLOSE";
            btn_close.DisabledImage = null;
            btn_close.DrawImage = false;
            btn_close.FontSize = 9;
            btn_close.Image = null;
            btn_close.ImagePosition = new System.Drawing.Point(0, 0);
            btn_close.Location = new System.Drawing.Point(702, 403);
            btn_close.Name = "btn_close";
            btn_close.OverImage = null;
            btn_close.Seleceted = false;
            btn_close.SelecetedImage = null;
            btn_close.SelectOnClick = false;
            btn_close.Size = new System.Drawing.Size(84, 24);
            btn_close.TabIndex = 10;
            btn_close.TextHorizontalAnlignment = StringAlignment.Center;
            btn_close.Click += new System.EventHandler(btn_close_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            label5.Location = new System.Drawing.Point(12, 61);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(93, 15);
            label5.TabIndex = 13;
            label5.Text = "Saved Tables";
            // 
            // lb_saved
            // 
            lb_saved.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lb_saved.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            lb_saved.FormattingEnabled = true;
            lb_saved.ItemHeight = 15;
            lb_saved.Location = new System.Drawing.Point(4, 7);
            lb_saved.Name = "lb_saved";
            lb_saved.Size = new System.Drawing.Size(186, 165);
            lb_saved.TabIndex = 12;
            lb_saved.SelectedIndexChanged += new System.EventHandler(lb_saved_SelectedIndexChanged);
            // 
            // btn_save
            // 
            btn_save.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_save.BackColor = System.Drawing.Color.White;
            btn_save.ButtonBorderColor = System.Drawing.Color.White;
            btn_save.ButtonEnabled = true;
            btn_save.ButtonText = "ADD / SAVE";
            btn_save.DisabledImage = null;
            btn_save.DrawImage = false;
            btn_save.FontSize = 9;
            btn_save.Image = null;
            btn_save.ImagePosition = new System.Drawing.Point(0, 0);
            btn_save.Location = new System.Drawing.Point(131, 86);
            btn_save.Name = "btn_save";
            btn_save.OverImage = null;
            btn_save.Seleceted = false;
            btn_save.SelecetedImage = null;
            btn_save.SelectOnClick = false;
            btn_save.Size = new System.Drawing.Size(77, 24);
            btn_save.TabIndex = 15;
            btn_save.TextHorizontalAnlignment = StringAlignment.Center;
            btn_save.Click += new System.EventHandler(btn_save_Click);
            // 
            // kPanel1
            // 
            kPanel1.BackgroundColor = System.Drawing.Color.White;
            kPanel1.ColorBorder = System.Drawing.Color.FromArgb(((int)((byte)218)), ((int)((byte)153)), ((int)((byte)153)), ((int)((byte)153)));
            kPanel1.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)((byte)63)), ((int)((byte)153)), ((int)((byte)153)), ((int)((byte)153)));
            kPanel1.Controls.Add(lb_saved);
            kPanel1.Location = new System.Drawing.Point(15, 115);
            kPanel1.Name = "kPanel1";
            kPanel1.ShowBorder = true;
            kPanel1.Size = new System.Drawing.Size(193, 186);
            kPanel1.TabIndex = 16;
            // 
            // kPanel2
            // 
            kPanel2.BackgroundColor = System.Drawing.Color.White;
            kPanel2.ColorBorder = System.Drawing.Color.FromArgb(((int)((byte)218)), ((int)((byte)153)), ((int)((byte)153)), ((int)((byte)153)));
            kPanel2.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)((byte)63)), ((int)((byte)153)), ((int)((byte)153)), ((int)((byte)153)));
            kPanel2.Controls.Add(lb_output);
            kPanel2.Location = new System.Drawing.Point(457, 86);
            kPanel2.Name = "kPanel2";
            kPanel2.ShowBorder = true;
            kPanel2.Size = new System.Drawing.Size(114, 215);
            kPanel2.TabIndex = 17;
            // 
            // lb_output
            // 
            lb_output.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lb_output.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            lb_output.FormattingEnabled = true;
            lb_output.ItemHeight = 15;
            lb_output.Location = new System.Drawing.Point(4, 7);
            lb_output.Name = "lb_output";
            lb_output.Size = new System.Drawing.Size(107, 195);
            lb_output.TabIndex = 12;
            // 
            // kPanel3
            // 
            kPanel3.BackgroundColor = System.Drawing.Color.White;
            kPanel3.ColorBorder = System.Drawing.Color.FromArgb(((int)((byte)218)), ((int)((byte)153)), ((int)((byte)153)), ((int)((byte)153)));
            kPanel3.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)((byte)63)), ((int)((byte)153)), ((int)((byte)153)), ((int)((byte)153)));
            kPanel3.Controls.Add(lb_input);
            kPanel3.Location = new System.Drawing.Point(580, 86);
            kPanel3.Name = "kPanel3";
            kPanel3.ShowBorder = true;
            kPanel3.Size = new System.Drawing.Size(114, 216);
            kPanel3.TabIndex = 18;
            // 
            // lb_input
            // 
            lb_input.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lb_input.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            lb_input.FormattingEnabled = true;
            lb_input.ItemHeight = 15;
            lb_input.Location = new System.Drawing.Point(4, 7);
            lb_input.Name = "lb_input";
            lb_input.Size = new System.Drawing.Size(107, 195);
            lb_input.TabIndex = 12;
            // 
            // kPanel4
            // 
            kPanel4.BackgroundColor = System.Drawing.Color.White;
            kPanel4.ColorBorder = System.Drawing.Color.FromArgb(((int)((byte)218)), ((int)((byte)153)), ((int)((byte)153)), ((int)((byte)153)));
            kPanel4.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)((byte)63)), ((int)((byte)153)), ((int)((byte)153)), ((int)((byte)153)));
            kPanel4.Controls.Add(lb_current);
            kPanel4.Location = new System.Drawing.Point(230, 86);
            kPanel4.Name = "kPanel4";
            kPanel4.ShowBorder = true;
            kPanel4.Size = new System.Drawing.Size(142, 215);
            kPanel4.TabIndex = 19;
            // 
            // lb_current
            // 
            lb_current.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lb_current.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            lb_current.FormattingEnabled = true;
            lb_current.ItemHeight = 15;
            lb_current.Location = new System.Drawing.Point(4, 7);
            lb_current.Name = "lb_current";
            lb_current.Size = new System.Drawing.Size(135, 195);
            lb_current.TabIndex = 12;
            lb_current.DoubleClick += new System.EventHandler(lb_current_DoubleClick);
            // 
            // btn_clear
            // 
            btn_clear.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_clear.BackColor = System.Drawing.Color.White;
            btn_clear.ButtonBorderColor = System.Drawing.Color.White;
            btn_clear.ButtonEnabled = true;
            btn_clear.ButtonText = "CLEAR";
            btn_clear.DisabledImage = null;
            btn_clear.DrawImage = false;
            btn_clear.FontSize = 9;
            btn_clear.Image = null;
            btn_clear.ImagePosition = new System.Drawing.Point(0, 0);
            btn_clear.Location = new System.Drawing.Point(322, 56);
            btn_clear.Name = "btn_clear";
            btn_clear.OverImage = null;
            btn_clear.Seleceted = false;
            btn_clear.SelecetedImage = null;
            btn_clear.SelectOnClick = false;
            btn_clear.Size = new System.Drawing.Size(50, 24);
            btn_clear.TabIndex = 20;
            btn_clear.TextHorizontalAnlignment = StringAlignment.Center;
            btn_clear.Click += new System.EventHandler(btn_clear_Click);
            // 
            // btn_start
            // 
            btn_start.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_start.BackColor = System.Drawing.Color.White;
            btn_start.ButtonBorderColor = System.Drawing.Color.White;
            btn_start.ButtonEnabled = true;
            btn_start.ButtonText = "START";
            btn_start.DisabledImage = null;
            btn_start.DrawImage = false;
            btn_start.FontSize = 9;
            btn_start.Image = null;
            btn_start.ImagePosition = new System.Drawing.Point(0, 0);
            btn_start.Location = new System.Drawing.Point(15, 373);
            btn_start.Name = "btn_start";
            btn_start.OverImage = null;
            btn_start.Seleceted = false;
            btn_start.SelecetedImage = null;
            btn_start.SelectOnClick = false;
            btn_start.Size = new System.Drawing.Size(84, 24);
            btn_start.TabIndex = 21;
            btn_start.TextHorizontalAnlignment = StringAlignment.Center;
            btn_start.Click += new System.EventHandler(btn_start_Click);
            // 
            // btn_stop
            // 
            btn_stop.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_stop.BackColor = System.Drawing.Color.White;
            btn_stop.ButtonBorderColor = System.Drawing.Color.White;
            btn_stop.ButtonEnabled = true;
            btn_stop.ButtonText = "STOP";
            btn_stop.DisabledImage = null;
            btn_stop.DrawImage = false;
            btn_stop.FontSize = 9;
            btn_stop.Image = null;
            btn_stop.ImagePosition = new System.Drawing.Point(0, 0);
            btn_stop.Location = new System.Drawing.Point(15, 403);
            btn_stop.Name = "btn_stop";
            btn_stop.OverImage = null;
            btn_stop.Seleceted = false;
            btn_stop.SelecetedImage = null;
            btn_stop.SelectOnClick = false;
            btn_stop.Size = new System.Drawing.Size(84, 24);
            btn_stop.TabIndex = 22;
            btn_stop.TextHorizontalAnlignment = StringAlignment.Center;
            btn_stop.Click += new System.EventHandler(btn_stop_Click);
            // 
            // ed_tableName
            // 
            ed_tableName.ControlEnable = true;
            ed_tableName.EditText = "";
            ed_tableName.Location = new System.Drawing.Point(15, 86);
            ed_tableName.MarkOnEdit = false;
            ed_tableName.MaxLength = 32767;
            ed_tableName.MultiLine = false;
            ed_tableName.Name = "ed_tableName";
            ed_tableName.NumericOnly = false;
            ed_tableName.OldString = "";
            ed_tableName.Size = new System.Drawing.Size(110, 23);
            ed_tableName.TabIndex = 23;
            ed_tableName.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            ed_tableName.TextWasChanged = false;
            // 
            // btn_up
            // 
            btn_up.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_up.BackColor = System.Drawing.Color.White;
            btn_up.ButtonBorderColor = System.Drawing.Color.White;
            btn_up.ButtonEnabled = true;
            btn_up.ButtonText = "UP";
            btn_up.DisabledImage = null;
            btn_up.DrawImage = false;
            btn_up.FontSize = 9;
            btn_up.Image = null;
            btn_up.ImagePosition = new System.Drawing.Point(0, 0);
            btn_up.Location = new System.Drawing.Point(378, 86);
            btn_up.Name = "btn_up";
            btn_up.OverImage = null;
            btn_up.Seleceted = false;
            btn_up.SelecetedImage = null;
            btn_up.SelectOnClick = false;
            btn_up.Size = new System.Drawing.Size(50, 24);
            btn_up.TabIndex = 24;
            btn_up.TextHorizontalAnlignment = StringAlignment.Center;
            btn_up.Click += new System.EventHandler(btn_up_Click);
            // 
            // btn_down
            // 
            btn_down.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_down.BackColor = System.Drawing.Color.White;
            btn_down.ButtonBorderColor = System.Drawing.Color.White;
            btn_down.ButtonEnabled = true;
            btn_down.ButtonText = "DOWN";
            btn_down.DisabledImage = null;
            btn_down.DrawImage = false;
            btn_down.FontSize = 9;
            btn_down.Image = null;
            btn_down.ImagePosition = new System.Drawing.Point(0, 0);
            btn_down.Location = new System.Drawing.Point(378, 115);
            btn_down.Name = "btn_down";
            btn_down.OverImage = null;
            btn_down.Seleceted = false;
            btn_down.SelecetedImage = null;
            btn_down.SelectOnClick = false;
            btn_down.Size = new System.Drawing.Size(50, 24);
            btn_down.TabIndex = 25;
            btn_down.TextHorizontalAnlignment = StringAlignment.Center;
            btn_down.Click += new System.EventHandler(btn_down_Click);
            // 
            // btn_delete
            // 
            btn_delete.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_delete.BackColor = System.Drawing.Color.White;
            btn_delete.ButtonBorderColor = System.Drawing.Color.White;
            btn_delete.ButtonEnabled = true;
            btn_delete.ButtonText = "DELETE";
            btn_delete.DisabledImage = null;
            btn_delete.DrawImage = false;
            btn_delete.FontSize = 9;
            btn_delete.Image = null;
            btn_delete.ImagePosition = new System.Drawing.Point(0, 0);
            btn_delete.Location = new System.Drawing.Point(144, 307);
            btn_delete.Name = "btn_delete";
            btn_delete.OverImage = null;
            btn_delete.Seleceted = false;
            btn_delete.SelecetedImage = null;
            btn_delete.SelectOnClick = false;
            btn_delete.Size = new System.Drawing.Size(64, 24);
            btn_delete.TabIndex = 26;
            btn_delete.TextHorizontalAnlignment = StringAlignment.Center;
            btn_delete.Click += new System.EventHandler(btn_delete_Click);
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.DimGray;
            label6.Location = new System.Drawing.Point(713, 108);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(85, 13);
            label6.TabIndex = 27;
            label6.Text = "0 for immediately";
            // 
            // btn_ct_delete
            // 
            btn_ct_delete.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_ct_delete.BackColor = System.Drawing.Color.White;
            btn_ct_delete.ButtonBorderColor = System.Drawing.Color.White;
            btn_ct_delete.ButtonEnabled = true;
            btn_ct_delete.ButtonText = "DELETE";
            btn_ct_delete.DisabledImage = null;
            btn_ct_delete.DrawImage = false;
            btn_ct_delete.FontSize = 9;
            btn_ct_delete.Image = null;
            btn_ct_delete.ImagePosition = new System.Drawing.Point(0, 0);
            btn_ct_delete.Location = new System.Drawing.Point(308, 307);
            btn_ct_delete.Name = "btn_ct_delete";
            btn_ct_delete.OverImage = null;
            btn_ct_delete.Seleceted = false;
            btn_ct_delete.SelecetedImage = null;
            btn_ct_delete.SelectOnClick = false;
            btn_ct_delete.Size = new System.Drawing.Size(64, 24);
            btn_ct_delete.TabIndex = 28;
            btn_ct_delete.TextHorizontalAnlignment = StringAlignment.Center;
            btn_ct_delete.Click += new System.EventHandler(btn_ct_delete_Click);
            // 
            // btn_edit
            // 
            btn_edit.ActualColor = System.Drawing.Color.FromArgb(((int)((byte)148)), ((int)((byte)149)), ((int)((byte)153)));
            btn_edit.BackColor = System.Drawing.Color.White;
            btn_edit.ButtonBorderColor = System.Drawing.Color.White;
            btn_edit.ButtonEnabled = true;
            btn_edit.ButtonText = "EDIT";
            btn_edit.DisabledImage = null;
            btn_edit.DrawImage = false;
            btn_edit.FontSize = 9;
            btn_edit.Image = null;
            btn_edit.ImagePosition = new System.Drawing.Point(0, 0);
            btn_edit.Location = new System.Drawing.Point(15, 307);
            btn_edit.Name = "btn_edit";
            btn_edit.OverImage = null;
            btn_edit.Seleceted = false;
            btn_edit.SelecetedImage = null;
            btn_edit.SelectOnClick = false;
            btn_edit.Size = new System.Drawing.Size(64, 24);
            btn_edit.TabIndex = 29;
            btn_edit.TextHorizontalAnlignment = StringAlignment.Center;
            btn_edit.Click += new System.EventHandler(btn_edit_Click);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.DimGray;
            label7.Location = new System.Drawing.Point(16, 334);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(122, 13);
            label7.TabIndex = 30;
            label7.Text = "Only for advanced users";
            // 
            // ScanTable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(813, 442);
            Controls.Add(label7);
            Controls.Add(btn_edit);
            Controls.Add(btn_ct_delete);
            Controls.Add(label6);
            Controls.Add(btn_delete);
            Controls.Add(btn_down);
            Controls.Add(btn_up);
            Controls.Add(ed_tableName);
            Controls.Add(btn_stop);
            Controls.Add(btn_start);
            Controls.Add(kPanel3);
            Controls.Add(kPanel2);
            Controls.Add(label5);
            Controls.Add(ed_time);
            Controls.Add(kPanel1);
            Controls.Add(btn_clear);
            Controls.Add(kPanel4);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(btn_save);
            Controls.Add(label4);
            Controls.Add(btn_addAll);
            Controls.Add(btn_add);
            Controls.Add(btn_close);
            MaximumSize = new System.Drawing.Size(1920, 1052);
            Name = "ScanTable";
            Resizable = false;
            ShowBackImage = false;
            ShowInTaskbar = false;
            ShowMaximize = false;
            ShowMinimize = false;
            ShowTitleIcon = false;
            Text = "Scan Table";
            Controls.SetChildIndex(btn_close, 0);
            Controls.SetChildIndex(btn_add, 0);
            Controls.SetChildIndex(btn_addAll, 0);
            Controls.SetChildIndex(label4, 0);
            Controls.SetChildIndex(btn_save, 0);
            Controls.SetChildIndex(label1, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(kPanel4, 0);
            Controls.SetChildIndex(btn_clear, 0);
            Controls.SetChildIndex(kPanel1, 0);
            Controls.SetChildIndex(ed_time, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(kPanel2, 0);
            Controls.SetChildIndex(kPanel3, 0);
            Controls.SetChildIndex(btn_start, 0);
            Controls.SetChildIndex(btn_stop, 0);
            Controls.SetChildIndex(ed_tableName, 0);
            Controls.SetChildIndex(btn_up, 0);
            Controls.SetChildIndex(btn_down, 0);
            Controls.SetChildIndex(btn_delete, 0);
            Controls.SetChildIndex(label6, 0);
            Controls.SetChildIndex(btn_ct_delete, 0);
            Controls.SetChildIndex(btn_edit, 0);
            Controls.SetChildIndex(label7, 0);
            kPanel1.ResumeLayout(false);
            kPanel2.ResumeLayout(false);
            kPanel3.ResumeLayout(false);
            kPanel4.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        #region Methods

        /// <summary>
        /// Starts as the base folder name and gets the model subfolder appended once in the
        /// constructor. Every list, save, load, edit and delete call combines table names with this
        /// value.
        /// </summary>
        private string tablesDirectory = "ScanTables";

        /// <summary>
        /// Loads all the tables names from the tables directory
        /// </summary>
        public void loadTableList()
        {
            // The list is cleared first so that reloading after a save or delete does not show
            // names twice.
            lb_saved.Items.Clear();
            if (Directory.Exists(tablesDirectory))
            {
                // GetFiles returns every file in the folder, not only .sct files, so any other
                // file placed there is listed too.
                string[] files = Directory.GetFiles(tablesDirectory);

                foreach (string file in files)
                {
                    // Only the last dot is cut, so "a.b.sct" lists as "a.b", matching the name
                    // that save and load join with ".sct".
                    int index = file.LastIndexOf(".");

                    // For example, "ScanTables\M\night.sct" cut at its last dot gives
                    // "ScanTables\M\night", and GetFileName then leaves "night".
                    string name = file.Substring(0, index);

                    lb_saved.Items.Add(Path.GetFileName(name));
                }
            }
            else {
                // The folder is created when missing, so a later save into it finds the path.
                Directory.CreateDirectory(tablesDirectory);
            }
        }

        /// <summary>
        /// Closes the dialogue
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// When clicked the action is added to the list
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            //get the input
            int input = lb_input.SelectedIndex + 1;
            // Both list boxes are preselected at index 0 in the constructor, so adding 1 turns the
            // 0-based index into the 1-based number shown in the list.
            int output = lb_output.SelectedIndex + 1;

            //cretae a cmd
            string cmd = getCmd(input, output, ed_time.EditText);

            // The step goes to the end of the list, and its position in the list is its order in
            // the run.
            lb_current.Items.Add(cmd);
        }
        public string getCmd(int input, int output, string time)
        {
            // This text is both what the list shows and what is saved and handed to the runner.
            // For example, input 3, output 2 and time "5" give "I[3] > O[2] Time[5]". Changing the
            // format changes how saved files and running tables read.
            return "I[" + input + "] > O[" + output + "] Time[" + time + "]";
        }
        /// <summary>
        /// Turns the wait time into decimal text and builds the same string, so steps made with
        /// either overload read alike.
        /// </summary>
        public string getCmd(int input, int output, int time)
        {
            return getCmd(input, output, time.ToString());
        }
        /// <summary>
        /// Clears the current table list
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Only the on-screen list is cleared. Globals.scanTable_actualTable and any saved file
            // keep their steps until the next Start or Save.
            lb_current.Items.Clear();
        }

        /// <summary>
        /// Add all inputs to the action list
        /// </summary>
        private void btn_addAll_Click(object sender, EventArgs e)
        {
            int output = lb_output.SelectedIndex + 1;

            // One step is added per input for the single selected output, all with the same wait
            // time.
            for (int x = 0; x < Globals.unitInfo.inputs; x++)
            {
                // For example, with 3 inputs, output 2 and time "1", this adds "I[1] > O[2]
                // Time[1]", "I[2] > O[2] Time[1]" and "I[3] > O[2] Time[1]".
                string cmd = getCmd(x + 1, output, ed_time.EditText);

                lb_current.Items.Add(cmd);
            }
        }

        /// <summary>
        /// Start running the cmds sequence
        /// </summary>
        private void btn_start_Click(object sender, EventArgs e)
        {
            // The name is stored before the list is built so the constructor can reload this table
            // next time, even if the list turns out to be empty.
            Globals.scanTable_fileName = ed_tableName.EditText;

            if (createTableListFromGui())
            {
                // runTable is reached only after the global table and its index have been rebuilt
                // from the list.
                Globals.runTable();
                checkRunning();
            }
        }

        /// <summary>
        /// Creates the cmd list from the gui to run latter
        /// </summary>
        /// <returns></returns>
        private bool createTableListFromGui()
        {
            if (lb_current.Items.Count > 0)
            {
                // A new array replaces the previous table, and the index is reset to 0 so a run
                // always begins at the first step.
                Globals.scanTable_actualTable = new string[lb_current.Items.Count];
                Globals.scanTable_actualIndex = 0;

                for (int x = 0; x < lb_current.Items.Count; x++)
                {
                    // Each step is stored as the exact item text, so the runner receives the
                    // getCmd format.
                    Globals.scanTable_actualTable[x] = lb_current.Items[x].ToString();
                }
                return true;
            }
            else
            {
                // On an empty list both start and save stop here after the message, so nothing is
                // run or written.
                ErrorDialog result = new ErrorDialog("The list is empty", true);
                result.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Stoo the table from running
        /// </summary>
        private void btn_stop_Click(object sender, EventArgs e)
        {
            // Stopping goes through Globals and leaves the list untouched. Start then begins again
            // at step one, because it resets the index.
            Globals.stopTable();
            checkRunning();
        }

        /// <summary>
        /// Removes the entrie from the list
        /// </summary>
        private void lb_current_DoubleClick(object sender, EventArgs e)
        {
            // With no selection SelectedIndex is -1, so a double-click on empty space removes
            // nothing.
            if (lb_current.SelectedIndex >= 0)
                lb_current.Items.RemoveAt(lb_current.SelectedIndex);
        }

        /// <summary>
        /// Saves the list tables to disk
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // Save goes through the same copy as Start, so it also replaces the global table and
            // resets its index to 0, even while a table runs.
            if (createTableListFromGui())
            {
                string tableName = ed_tableName.EditText;
                // An empty name, or one with characters a file name cannot hold, is refused, so
                // the table is written as a named file inside the tables folder.
                if (tableName.Trim() == "" || tableName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                {
                    ErrorDialog result = new ErrorDialog("The table name is not valid", true);
                    result.ShowDialog();
                    return;
                }
                if (Globals.scanTable_actualTable != null)
                {
                    // WriteAllLines overwrites any table with the same name without asking.
                    File.WriteAllLines(Path.Combine(tablesDirectory, tableName + ".sct"), Globals.scanTable_actualTable);
                    // The saved list is rebuilt so a newly created name appears.
                    loadTableList();
                }
            }
        }

        /// <summary>
        /// loads the selected list into memmory
        /// </summary>
        private void lb_saved_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing or rebuilding the saved list can leave no item selected, and that raises
            // this event with a null item.
            if (lb_saved.SelectedItem == null)
                return;
            string selectedName = lb_saved.SelectedItem.ToString();
            // Choosing a saved name replaces the current list without asking, so any unsaved steps
            // are lost.
            loadSelectedTable(selectedName);
        }

        /// <summary>
        /// Loads the selected table into gui and to memory
        /// </summary>
        private void loadSelectedTable(string tableName)
        {
            try
            {
                lb_current.Items.Clear();

                // Putting the name in the box makes Save and Delete act on the loaded table unless
                // the user changes the name.
                ed_tableName.EditText = tableName;

                // A missing or unreadable file is swallowed by the catch. The list stays cleared
                // while the name box already shows the requested name.
                string[] actualCmdLines = System.IO.File.ReadAllLines(Path.Combine(tablesDirectory, tableName + ".sct"));

                foreach (string line in actualCmdLines)
                {
                    // Each line becomes one step, blank lines included, in the same order
                    // btn_save_Click wrote them.
                    lb_current.Items.Add(line);
                }
            }
            catch { }

        }

        /// <summary>
        /// Just ueses the Global variable
        /// </summary>
        private void checkRunning()
        {
            // Start and Stop are always in opposite states, mirroring the global running flag.
            // Call this after runTable or stopTable so the buttons follow the new state.
            btn_start.setEnableButton(!Globals.scanTable_running);
            btn_stop.setEnableButton(Globals.scanTable_running);
        }

        /// <summary>
        /// Deletes the selected table from disk
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            try
            {
                // The file to delete is taken from the name box, not from the saved-list
                // selection; a name no saved table can have, e.g. one holding a path, is not a
                // table in the tables folder and deletes nothing.
                if (ed_tableName.EditText.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) return;
                // For example, the name "night" deletes "night.sct" in the tables folder.
                // File.Delete does not throw when that file does not exist.
                string name = ed_tableName.EditText + ".sct";
                File.Delete(Path.Combine(tablesDirectory, name));
                // The list is refreshed so the deleted name disappears.
                loadTableList();
            }
            catch { }
        }

        /// <summary>
        /// Moves the selected element up
        /// </summary>
        private void btn_up_Click(object sender, EventArgs e)
        {
            // The item is captured before it is removed so it can be put back. For example, moving
            // index 2 places it at index 1 and swaps it with the step above.
            int selectedIndex = lb_current.SelectedIndex;
            object selectedElement = lb_current.SelectedItem;

            // Index 0 is already at the top and -1 means nothing is selected; neither moves.
            if (selectedIndex > 0)
            {
                lb_current.Items.RemoveAt(selectedIndex);//remove
                lb_current.Items.Insert(selectedIndex - 1, selectedElement);//insert
                // Removing the item cleared the selection, so it is selected again to allow
                // repeated moves.
                lb_current.SelectedIndex = selectedIndex - 1;//resetelect
            }
        }

        /// <summary>
        /// Moves the selected element Down
        /// </summary>
        private void btn_down_Click(object sender, EventArgs e)
        {
            // For example, in a list of 4 steps, index 3 is last and stays put, while index 1
            // moves to 2.
            int selectedIndex = lb_current.SelectedIndex;
            object selectedElement = lb_current.SelectedItem;

            // The upper bound keeps the last item from being moved past the end.
            if (selectedIndex >= 0 && selectedIndex < lb_current.Items.Count - 1)
            {
                lb_current.Items.RemoveAt(selectedIndex);//remove
                lb_current.Items.Insert(selectedIndex + 1, selectedElement);//insert
                lb_current.SelectedIndex = selectedIndex + 1;//resetelect
            }
        }

        /// <summary>
        /// Deletes a selected action
        /// </summary>
        private void btn_ct_delete_Click(object sender, EventArgs e)
        {
            // When no step is selected the index is -1, so nothing is removed.
            if (lb_current.SelectedIndex >= 0 && lb_current.SelectedIndex < lb_current.Items.Count)
                lb_current.Items.RemoveAt(lb_current.SelectedIndex);
        }

        /// <summary>
        /// Edit the file in an external application
        /// </summary>
        private void btn_edit_Click(object sender, EventArgs e)
        {
            try
            {
                // With no saved table selected, SelectedItem is null and the resulting exception
                // is turned into the "Nothing to edit" message.
                string cmdFilePath = Path.Combine(tablesDirectory, lb_saved.SelectedItem.ToString() + ".sct");
                // The path is relative to the working directory. Changes made in the editor reach
                // lb_current only after the table is loaded again.
                Process.Start("notepad.exe", cmdFilePath);
            }
            catch {
                // Any failure in the try block shows this same message, including the editor
                // failing to start.
                KMain.MessageDialog result = new KMain.MessageDialog("Attention", "Nothing to edit", false);
                result.ShowDialog();
                
            }
        }
        #endregion
    }
}
