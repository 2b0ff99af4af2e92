using KMain.KControls;
namespace KRouter.Dialogs
{
    partial class EditCustomResolution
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
            this.btn_add = new KMain.KControls.KButton();
            this.ed_horizontal = new KMain.KControls.KEdit();
            this.lb_horizontal = new System.Windows.Forms.Label();
            this.ed_vertical = new KMain.KControls.KEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.ed_rate = new KMain.KControls.KEdit();
            this.kBorder1 = new KMain.KControls.KBorder();
            this.btn_ok = new KMain.KControls.KButton();
            this.btn_modify = new KMain.KControls.KButton();
            this.btn_remove = new KMain.KControls.KButton();
            this.kBorder2 = new KMain.KControls.KBorder();
            this.btn_load = new KMain.KControls.KButton();
            this.btn_replace = new KMain.KControls.KButton();
            this.ed_htotal = new KMain.KControls.KEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.lv_defined = new System.Windows.Forms.ListView();
            this.ch_index = new System.Windows.Forms.ColumnHeader();
            this.ch_resolution = new System.Windows.Forms.ColumnHeader();
            this.ch_htotal = new System.Windows.Forms.ColumnHeader();
            this.ch_vtotal = new System.Windows.Forms.ColumnHeader();
            this.ch_hsw = new System.Windows.Forms.ColumnHeader();
            this.ch_hsb = new System.Windows.Forms.ColumnHeader();
            this.ch_vsw = new System.Windows.Forms.ColumnHeader();
            this.ch_vsb = new System.Windows.Forms.ColumnHeader();
            this.label6 = new System.Windows.Forms.Label();
            this.ed_hsw = new KMain.KControls.KEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.ed_vsw = new KMain.KControls.KEdit();
            this.ed_vtotal = new KMain.KControls.KEdit();
            this.ed_vsb = new KMain.KControls.KEdit();
            this.ed_hsb = new KMain.KControls.KEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.lv_custom = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.kPanel1 = new KMain.KControls.KPanel();
            this.cb_interlaced = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rb_defined = new System.Windows.Forms.RadioButton();
            this.rb_custom = new System.Windows.Forms.RadioButton();
            this.btn_defineAll = new KMain.KControls.KButton();
            this.kPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_add
            // 
            this.btn_add.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_add.BackColor = System.Drawing.Color.White;
            this.btn_add.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_add.ButtonEnabled = false;
            this.btn_add.ButtonText = "ADD NEW";
            this.btn_add.DisabledImage = null;
            this.btn_add.DrawImage = false;
            this.btn_add.FontSize = 9;
            this.btn_add.Image = null;
            this.btn_add.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_add.Location = new System.Drawing.Point(269, 200);
            this.btn_add.Name = "btn_add";
            this.btn_add.OverImage = null;
            this.btn_add.Seleceted = false;
            this.btn_add.SelecetedImage = null;
            this.btn_add.SelectOnClick = false;
            this.btn_add.Size = new System.Drawing.Size(76, 24);
            this.btn_add.TabIndex = 11;
            this.btn_add.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // ed_horizontal
            // 
            this.ed_horizontal.ControlEnable = true;
            this.ed_horizontal.EditText = "";
            this.ed_horizontal.Location = new System.Drawing.Point(152, 33);
            this.ed_horizontal.MarkOnEdit = false;
            this.ed_horizontal.MaxLength = 5;
            this.ed_horizontal.MultiLine = false;
            this.ed_horizontal.Name = "ed_horizontal";
            this.ed_horizontal.NumericOnly = true;
            this.ed_horizontal.Size = new System.Drawing.Size(76, 23);
            this.ed_horizontal.TabIndex = 0;
            this.ed_horizontal.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_horizontal.TextWasChanged = false;
            this.ed_horizontal.Leave += new KMain.KControls.KEdit.LeaveHandler(this.ed_horizontal_Leave);
            // 
            // lb_horizontal
            // 
            this.lb_horizontal.AutoSize = true;
            this.lb_horizontal.BackColor = System.Drawing.Color.White;
            this.lb_horizontal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_horizontal.Location = new System.Drawing.Point(36, 40);
            this.lb_horizontal.Name = "lb_horizontal";
            this.lb_horizontal.Size = new System.Drawing.Size(44, 15);
            this.lb_horizontal.TabIndex = 14;
            this.lb_horizontal.Text = "Active";
            // 
            // ed_vertical
            // 
            this.ed_vertical.ControlEnable = true;
            this.ed_vertical.EditText = "";
            this.ed_vertical.Location = new System.Drawing.Point(269, 33);
            this.ed_vertical.MarkOnEdit = false;
            this.ed_vertical.MaxLength = 5;
            this.ed_vertical.MultiLine = false;
            this.ed_vertical.Name = "ed_vertical";
            this.ed_vertical.NumericOnly = true;
            this.ed_vertical.Size = new System.Drawing.Size(76, 23);
            this.ed_vertical.TabIndex = 1;
            this.ed_vertical.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_vertical.TextWasChanged = false;
            this.ed_vertical.Leave += new KMain.KControls.KEdit.LeaveHandler(this.ed_vertical_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(36, 153);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 15);
            this.label2.TabIndex = 18;
            this.label2.Text = "Rate";
            // 
            // ed_rate
            // 
            this.ed_rate.ControlEnable = true;
            this.ed_rate.EditText = "";
            this.ed_rate.Location = new System.Drawing.Point(153, 149);
            this.ed_rate.MarkOnEdit = false;
            this.ed_rate.MaxLength = 3;
            this.ed_rate.MultiLine = false;
            this.ed_rate.Name = "ed_rate";
            this.ed_rate.NumericOnly = true;
            this.ed_rate.Size = new System.Drawing.Size(76, 23);
            this.ed_rate.TabIndex = 8;
            this.ed_rate.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_rate.TextWasChanged = false;
            this.ed_rate.Leave += new KMain.KControls.KEdit.LeaveHandler(this.ed_rate_Leave);
            // 
            // kBorder1
            // 
            this.kBorder1.BackColor = System.Drawing.Color.Silver;
            this.kBorder1.Location = new System.Drawing.Point(21, 64);
            this.kBorder1.Name = "kBorder1";
            this.kBorder1.Size = new System.Drawing.Size(421, 418);
            this.kBorder1.TabIndex = 21;
            // 
            // btn_ok
            // 
            this.btn_ok.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_ok.ButtonEnabled = true;
            this.btn_ok.ButtonText = "OK";
            this.btn_ok.DisabledImage = null;
            this.btn_ok.DrawImage = false;
            this.btn_ok.FontSize = 9;
            this.btn_ok.Image = null;
            this.btn_ok.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_ok.Location = new System.Drawing.Point(840, 537);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.OverImage = null;
            this.btn_ok.Seleceted = false;
            this.btn_ok.SelecetedImage = null;
            this.btn_ok.SelectOnClick = false;
            this.btn_ok.Size = new System.Drawing.Size(76, 24);
            this.btn_ok.TabIndex = 23;
            this.btn_ok.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_ok.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_modify
            // 
            this.btn_modify.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_modify.BackColor = System.Drawing.Color.White;
            this.btn_modify.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_modify.ButtonEnabled = false;
            this.btn_modify.ButtonText = "MODIFY";
            this.btn_modify.DisabledImage = null;
            this.btn_modify.DrawImage = false;
            this.btn_modify.FontSize = 9;
            this.btn_modify.Image = null;
            this.btn_modify.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_modify.Location = new System.Drawing.Point(187, 200);
            this.btn_modify.Name = "btn_modify";
            this.btn_modify.OverImage = null;
            this.btn_modify.Seleceted = false;
            this.btn_modify.SelecetedImage = null;
            this.btn_modify.SelectOnClick = false;
            this.btn_modify.Size = new System.Drawing.Size(76, 24);
            this.btn_modify.TabIndex = 10;
            this.btn_modify.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_modify.Click += new System.EventHandler(this.btn_modify_Click);
            // 
            // btn_remove
            // 
            this.btn_remove.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_remove.BackColor = System.Drawing.Color.White;
            this.btn_remove.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_remove.ButtonEnabled = true;
            this.btn_remove.ButtonText = "REMOVE";
            this.btn_remove.DisabledImage = null;
            this.btn_remove.DrawImage = false;
            this.btn_remove.FontSize = 9;
            this.btn_remove.Image = null;
            this.btn_remove.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_remove.Location = new System.Drawing.Point(363, 499);
            this.btn_remove.Name = "btn_remove";
            this.btn_remove.OverImage = null;
            this.btn_remove.Seleceted = false;
            this.btn_remove.SelecetedImage = null;
            this.btn_remove.SelectOnClick = false;
            this.btn_remove.Size = new System.Drawing.Size(68, 24);
            this.btn_remove.TabIndex = 25;
            this.btn_remove.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_remove.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // kBorder2
            // 
            this.kBorder2.BackColor = System.Drawing.Color.Silver;
            this.kBorder2.Location = new System.Drawing.Point(494, 64);
            this.kBorder2.Name = "kBorder2";
            this.kBorder2.Size = new System.Drawing.Size(422, 176);
            this.kBorder2.TabIndex = 27;
            // 
            // btn_load
            // 
            this.btn_load.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_load.BackColor = System.Drawing.Color.White;
            this.btn_load.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_load.ButtonEnabled = true;
            this.btn_load.ButtonText = "CANCEL";
            this.btn_load.DisabledImage = null;
            this.btn_load.DrawImage = false;
            this.btn_load.FontSize = 9;
            this.btn_load.Image = null;
            this.btn_load.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_load.Location = new System.Drawing.Point(843, 246);
            this.btn_load.Name = "btn_load";
            this.btn_load.OverImage = null;
            this.btn_load.Seleceted = false;
            this.btn_load.SelecetedImage = null;
            this.btn_load.SelectOnClick = false;
            this.btn_load.Size = new System.Drawing.Size(73, 24);
            this.btn_load.TabIndex = 34;
            this.btn_load.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_load.Click += new System.EventHandler(this.btn_load_Click);
            // 
            // btn_replace
            // 
            this.btn_replace.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_replace.BackColor = System.Drawing.Color.White;
            this.btn_replace.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_replace.ButtonEnabled = true;
            this.btn_replace.ButtonText = ">>";
            this.btn_replace.DisabledImage = null;
            this.btn_replace.DrawImage = false;
            this.btn_replace.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.btn_replace.FontSize = 8;
            this.btn_replace.Image = null;
            this.btn_replace.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_replace.Location = new System.Drawing.Point(448, 75);
            this.btn_replace.Name = "btn_replace";
            this.btn_replace.OverImage = null;
            this.btn_replace.Seleceted = false;
            this.btn_replace.SelecetedImage = null;
            this.btn_replace.SelectOnClick = false;
            this.btn_replace.Size = new System.Drawing.Size(40, 24);
            this.btn_replace.TabIndex = 36;
            this.btn_replace.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_replace.Click += new System.EventHandler(this.btn_replace_Click);
            // 
            // ed_htotal
            // 
            this.ed_htotal.ControlEnable = true;
            this.ed_htotal.EditText = "";
            this.ed_htotal.Location = new System.Drawing.Point(152, 62);
            this.ed_htotal.MarkOnEdit = false;
            this.ed_htotal.MaxLength = 5;
            this.ed_htotal.MultiLine = false;
            this.ed_htotal.Name = "ed_htotal";
            this.ed_htotal.NumericOnly = true;
            this.ed_htotal.Size = new System.Drawing.Size(76, 23);
            this.ed_htotal.TabIndex = 2;
            this.ed_htotal.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_htotal.TextWasChanged = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(36, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 15);
            this.label5.TabIndex = 38;
            this.label5.Text = "Total";
            // 
            // lv_defined
            // 
            this.lv_defined.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_defined.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_index,
            this.ch_resolution,
            this.ch_htotal,
            this.ch_vtotal,
            this.ch_hsw,
            this.ch_hsb,
            this.ch_vsw,
            this.ch_vsb});
            this.lv_defined.FullRowSelect = true;
            this.lv_defined.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_defined.HideSelection = false;
            this.lv_defined.Location = new System.Drawing.Point(507, 75);
            this.lv_defined.Name = "lv_defined";
            this.lv_defined.Size = new System.Drawing.Size(398, 155);
            this.lv_defined.TabIndex = 39;
            this.lv_defined.UseCompatibleStateImageBehavior = false;
            this.lv_defined.View = System.Windows.Forms.View.Details;
            this.lv_defined.SelectedIndexChanged += new System.EventHandler(this.lv_defined_SelectedIndexChanged);
            // 
            // ch_index
            // 
            this.ch_index.Text = "#";
            this.ch_index.Width = 20;
            // 
            // ch_resolution
            // 
            this.ch_resolution.Text = "Resolution";
            this.ch_resolution.Width = 120;
            // 
            // ch_htotal
            // 
            this.ch_htotal.Text = "HT";
            this.ch_htotal.Width = 40;
            // 
            // ch_vtotal
            // 
            this.ch_vtotal.Text = "VT";
            this.ch_vtotal.Width = 40;
            // 
            // ch_hsw
            // 
            this.ch_hsw.Text = "HSW";
            this.ch_hsw.Width = 40;
            // 
            // ch_hsb
            // 
            this.ch_hsb.Text = "HSB";
            this.ch_hsb.Width = 40;
            // 
            // ch_vsw
            // 
            this.ch_vsw.Text = "VSW";
            this.ch_vsw.Width = 40;
            // 
            // ch_vsb
            // 
            this.ch_vsb.Text = "VSB";
            this.ch_vsb.Width = 40;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.Location = new System.Drawing.Point(491, 264);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 17);
            this.label6.TabIndex = 41;
            this.label6.Text = "Editor";
            // 
            // ed_hsw
            // 
            this.ed_hsw.ControlEnable = true;
            this.ed_hsw.EditText = "";
            this.ed_hsw.Location = new System.Drawing.Point(152, 91);
            this.ed_hsw.MarkOnEdit = false;
            this.ed_hsw.MaxLength = 5;
            this.ed_hsw.MultiLine = false;
            this.ed_hsw.Name = "ed_hsw";
            this.ed_hsw.NumericOnly = true;
            this.ed_hsw.Size = new System.Drawing.Size(76, 23);
            this.ed_hsw.TabIndex = 4;
            this.ed_hsw.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_hsw.TextWasChanged = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label7.Location = new System.Drawing.Point(36, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 15);
            this.label7.TabIndex = 43;
            this.label7.Text = "Sync";
            // 
            // ed_vsw
            // 
            this.ed_vsw.ControlEnable = true;
            this.ed_vsw.EditText = "";
            this.ed_vsw.Location = new System.Drawing.Point(269, 91);
            this.ed_vsw.MarkOnEdit = false;
            this.ed_vsw.MaxLength = 5;
            this.ed_vsw.MultiLine = false;
            this.ed_vsw.Name = "ed_vsw";
            this.ed_vsw.NumericOnly = true;
            this.ed_vsw.Size = new System.Drawing.Size(76, 23);
            this.ed_vsw.TabIndex = 5;
            this.ed_vsw.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_vsw.TextWasChanged = false;
            // 
            // ed_vtotal
            // 
            this.ed_vtotal.ControlEnable = true;
            this.ed_vtotal.EditText = "";
            this.ed_vtotal.Location = new System.Drawing.Point(269, 62);
            this.ed_vtotal.MarkOnEdit = false;
            this.ed_vtotal.MaxLength = 5;
            this.ed_vtotal.MultiLine = false;
            this.ed_vtotal.Name = "ed_vtotal";
            this.ed_vtotal.NumericOnly = true;
            this.ed_vtotal.Size = new System.Drawing.Size(76, 23);
            this.ed_vtotal.TabIndex = 3;
            this.ed_vtotal.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_vtotal.TextWasChanged = false;
            // 
            // ed_vsb
            // 
            this.ed_vsb.ControlEnable = true;
            this.ed_vsb.EditText = "";
            this.ed_vsb.Location = new System.Drawing.Point(269, 120);
            this.ed_vsb.MarkOnEdit = false;
            this.ed_vsb.MaxLength = 5;
            this.ed_vsb.MultiLine = false;
            this.ed_vsb.Name = "ed_vsb";
            this.ed_vsb.NumericOnly = true;
            this.ed_vsb.Size = new System.Drawing.Size(76, 23);
            this.ed_vsb.TabIndex = 7;
            this.ed_vsb.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_vsb.TextWasChanged = false;
            // 
            // ed_hsb
            // 
            this.ed_hsb.ControlEnable = true;
            this.ed_hsb.EditText = "";
            this.ed_hsb.Location = new System.Drawing.Point(152, 120);
            this.ed_hsb.MarkOnEdit = false;
            this.ed_hsb.MaxLength = 5;
            this.ed_hsb.MultiLine = false;
            this.ed_hsb.Name = "ed_hsb";
            this.ed_hsb.NumericOnly = true;
            this.ed_hsb.Size = new System.Drawing.Size(76, 23);
            this.ed_hsb.TabIndex = 6;
            this.ed_hsb.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_hsb.TextWasChanged = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label11.Location = new System.Drawing.Point(36, 128);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 15);
            this.label11.TabIndex = 50;
            this.label11.Text = "Back Porch";
            // 
            // lv_custom
            // 
            this.lv_custom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_custom.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lv_custom.FullRowSelect = true;
            this.lv_custom.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_custom.HideSelection = false;
            this.lv_custom.Location = new System.Drawing.Point(32, 75);
            this.lv_custom.Name = "lv_custom";
            this.lv_custom.Size = new System.Drawing.Size(399, 395);
            this.lv_custom.TabIndex = 54;
            this.lv_custom.UseCompatibleStateImageBehavior = false;
            this.lv_custom.View = System.Windows.Forms.View.Details;
            this.lv_custom.SelectedIndexChanged += new System.EventHandler(this.lv_custom_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "#";
            this.columnHeader1.Width = 25;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Resolution";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "HT";
            this.columnHeader3.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "VT";
            this.columnHeader4.Width = 40;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "HSW";
            this.columnHeader5.Width = 40;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "HSB";
            this.columnHeader6.Width = 40;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "VSW";
            this.columnHeader7.Width = 40;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "VSB";
            this.columnHeader8.Width = 40;
            // 
            // kPanel1
            // 
            this.kPanel1.BackgroundColor = System.Drawing.Color.White;
            this.kPanel1.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(218)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.kPanel1.ColorShadowBorder = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.kPanel1.Controls.Add(this.cb_interlaced);
            this.kPanel1.Controls.Add(this.label4);
            this.kPanel1.Controls.Add(this.label3);
            this.kPanel1.Controls.Add(this.ed_vsb);
            this.kPanel1.Controls.Add(this.ed_hsb);
            this.kPanel1.Controls.Add(this.label2);
            this.kPanel1.Controls.Add(this.label11);
            this.kPanel1.Controls.Add(this.ed_rate);
            this.kPanel1.Controls.Add(this.ed_vsw);
            this.kPanel1.Controls.Add(this.ed_vertical);
            this.kPanel1.Controls.Add(this.ed_horizontal);
            this.kPanel1.Controls.Add(this.ed_vtotal);
            this.kPanel1.Controls.Add(this.btn_add);
            this.kPanel1.Controls.Add(this.ed_hsw);
            this.kPanel1.Controls.Add(this.lb_horizontal);
            this.kPanel1.Controls.Add(this.label7);
            this.kPanel1.Controls.Add(this.btn_modify);
            this.kPanel1.Controls.Add(this.label5);
            this.kPanel1.Controls.Add(this.ed_htotal);
            this.kPanel1.Location = new System.Drawing.Point(494, 284);
            this.kPanel1.Name = "kPanel1";
            this.kPanel1.ShowBorder = true;
            this.kPanel1.Size = new System.Drawing.Size(422, 239);
            this.kPanel1.TabIndex = 55;
            // 
            // cb_interlaced
            // 
            this.cb_interlaced.AutoSize = true;
            this.cb_interlaced.BackColor = System.Drawing.Color.White;
            this.cb_interlaced.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.cb_interlaced.Location = new System.Drawing.Point(36, 179);
            this.cb_interlaced.Name = "cb_interlaced";
            this.cb_interlaced.Size = new System.Drawing.Size(195, 19);
            this.cb_interlaced.TabIndex = 9;
            this.cb_interlaced.Text = "Interlaced Signal Interface";
            this.cb_interlaced.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(266, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 55;
            this.label4.Text = "Vertical in Lines";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(147, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 54;
            this.label3.Text = "Horizontal in Pxs";
            // 
            // rb_defined
            // 
            this.rb_defined.AutoSize = true;
            this.rb_defined.BackColor = System.Drawing.Color.White;
            this.rb_defined.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rb_defined.Location = new System.Drawing.Point(494, 43);
            this.rb_defined.Name = "rb_defined";
            this.rb_defined.Size = new System.Drawing.Size(195, 19);
            this.rb_defined.TabIndex = 58;
            this.rb_defined.Text = "Device defined resolutions";
            this.rb_defined.UseVisualStyleBackColor = false;
            this.rb_defined.CheckedChanged += new System.EventHandler(this.rb_defined_CheckedChanged);
            // 
            // rb_custom
            // 
            this.rb_custom.AutoSize = true;
            this.rb_custom.BackColor = System.Drawing.Color.White;
            this.rb_custom.Checked = true;
            this.rb_custom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.rb_custom.Location = new System.Drawing.Point(21, 43);
            this.rb_custom.Name = "rb_custom";
            this.rb_custom.Size = new System.Drawing.Size(83, 19);
            this.rb_custom.TabIndex = 59;
            this.rb_custom.TabStop = true;
            this.rb_custom.Text = "Available";
            this.rb_custom.UseVisualStyleBackColor = false;
            this.rb_custom.CheckedChanged += new System.EventHandler(this.rb_custom_CheckedChanged);
            // 
            // btn_defineAll
            // 
            this.btn_defineAll.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_defineAll.BackColor = System.Drawing.Color.White;
            this.btn_defineAll.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_defineAll.ButtonEnabled = true;
            this.btn_defineAll.ButtonText = "DEFINE ALL";
            this.btn_defineAll.DisabledImage = null;
            this.btn_defineAll.DrawImage = false;
            this.btn_defineAll.FontSize = 9;
            this.btn_defineAll.Image = null;
            this.btn_defineAll.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_defineAll.Location = new System.Drawing.Point(730, 246);
            this.btn_defineAll.Name = "btn_defineAll";
            this.btn_defineAll.OverImage = null;
            this.btn_defineAll.Seleceted = false;
            this.btn_defineAll.SelecetedImage = null;
            this.btn_defineAll.SelectOnClick = false;
            this.btn_defineAll.Size = new System.Drawing.Size(107, 24);
            this.btn_defineAll.TabIndex = 60;
            this.btn_defineAll.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_defineAll.Click += new System.EventHandler(this.btn_defineAll_Click);
            // 
            // EditCustomResolution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(937, 573);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btn_defineAll);
            this.Controls.Add(this.rb_custom);
            this.Controls.Add(this.rb_defined);
            this.Controls.Add(this.lv_custom);
            this.Controls.Add(this.lv_defined);
            this.Controls.Add(this.kBorder2);
            this.Controls.Add(this.btn_remove);
            this.Controls.Add(this.btn_replace);
            this.Controls.Add(this.btn_load);
            this.Controls.Add(this.kBorder1);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.kPanel1);
            this.Name = "EditCustomResolution";
            this.Resizable = false;
            this.ShowBackImage = false;
            this.ShowInTaskbar = false;
            this.ShowMaximize = false;
            this.ShowMinimize = false;
            this.ShowTitleIcon = false;
            this.Text = "Edit Custom Resolution";
            this.Controls.SetChildIndex(this.kPanel1, 0);
            this.Controls.SetChildIndex(this.btn_ok, 0);
            this.Controls.SetChildIndex(this.kBorder1, 0);
            this.Controls.SetChildIndex(this.btn_load, 0);
            this.Controls.SetChildIndex(this.btn_replace, 0);
            this.Controls.SetChildIndex(this.btn_remove, 0);
            this.Controls.SetChildIndex(this.kBorder2, 0);
            this.Controls.SetChildIndex(this.lv_defined, 0);
            this.Controls.SetChildIndex(this.lv_custom, 0);
            this.Controls.SetChildIndex(this.rb_defined, 0);
            this.Controls.SetChildIndex(this.rb_custom, 0);
            this.Controls.SetChildIndex(this.btn_defineAll, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.kPanel1.ResumeLayout(false);
            this.kPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private KButton btn_add;
        private KEdit ed_horizontal;
        private System.Windows.Forms.Label lb_horizontal;
        private KEdit ed_vertical;
        private System.Windows.Forms.Label label2;
        private KEdit ed_rate;
        private KBorder kBorder1;
        private KButton btn_ok;
        private KButton btn_modify;
        private KButton btn_remove;
        private KBorder kBorder2;
        private KButton btn_load;
        private KButton btn_replace;
        private KEdit ed_htotal;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ListView lv_defined;
        private System.Windows.Forms.ColumnHeader ch_index;
        private System.Windows.Forms.ColumnHeader ch_resolution;
        private System.Windows.Forms.ColumnHeader ch_vtotal;
        private System.Windows.Forms.ColumnHeader ch_hsw;
        private System.Windows.Forms.ColumnHeader ch_hsb;
        private System.Windows.Forms.ColumnHeader ch_vsw;
        private System.Windows.Forms.ColumnHeader ch_vsb;
        private System.Windows.Forms.Label label6;
        private KEdit ed_hsw;
        private System.Windows.Forms.Label label7;
        private KEdit ed_vsw;
        private KEdit ed_vtotal;
        private KEdit ed_vsb;
        private KEdit ed_hsb;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ColumnHeader ch_htotal;
        private System.Windows.Forms.ListView lv_custom;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private KPanel kPanel1;
        private System.Windows.Forms.RadioButton rb_defined;
        private System.Windows.Forms.RadioButton rb_custom;
        private KButton btn_defineAll;
        private System.Windows.Forms.CheckBox cb_interlaced;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;


    }
}
