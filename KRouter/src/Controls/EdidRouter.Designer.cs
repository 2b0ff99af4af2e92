namespace KRouter.Controls
{
    partial class EdidRouter
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.kPanel1 = new KMain.KControls.KPanel();
            this.kPanel2 = new KMain.KControls.KPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ed_loadFile = new KMain.KControls.KEdit();
            this.btn_browseLoadFile = new KMain.KControls.KButton();
            this.btn_loadFile = new KMain.KControls.KButton();
            this.btn_saveFile = new KMain.KControls.KButton();
            this.label6 = new System.Windows.Forms.Label();
            this.kPanel4 = new KMain.KControls.KPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_close = new KMain.KControls.KButton();
            this.btn_inputSave = new KMain.KControls.KButton();
            this.btn_inSelectAll = new KMain.KControls.KButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.lb_status = new System.Windows.Forms.Label();
            this.btn_selectNone = new KMain.KControls.KButton();
            this.pb_loadInput = new System.Windows.Forms.PictureBox();
            this.pb_loadOutput = new System.Windows.Forms.PictureBox();
            this.pb_loadFile = new System.Windows.Forms.PictureBox();
            this.pb_saveInput = new System.Windows.Forms.PictureBox();
            this.pb_saveFile = new System.Windows.Forms.PictureBox();
            this.btn_browseSaveFile = new KMain.KControls.KButton();
            this.ed_saveFile = new KMain.KControls.KEdit();
            this.lb_modelName = new System.Windows.Forms.Label();
            this.pb_loadDefault = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_genericLoad = new KMain.KControls.KButton();
            this.lst_inputsSave = new PresetsControl();
            this.lst_outputsLoad = new PresetsControl();
            this.lst_inputsLoad = new PresetsControl();
            this.edidViewer1 = new EdidViewer();
            this.kPanel1.SuspendLayout();
            this.kPanel2.SuspendLayout();
            this.kPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_loadInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_loadOutput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_loadFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_saveInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_saveFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_loadDefault)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label4.Location = new System.Drawing.Point(21, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(122, 17);
            this.label4.TabIndex = 43;
            this.label4.Text = "Load EDID from";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label1.Location = new System.Drawing.Point(631, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 44;
            this.label1.Text = "Save EDID to";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label2.Location = new System.Drawing.Point(42, 140);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Input";
            // 
            // kPanel1
            // 
            this.kPanel1.BackgroundColor = System.Drawing.Color.White;
            this.kPanel1.ColorBorder = System.Drawing.Color.FromArgb(218, 153, 153, 153);
            this.kPanel1.ColorShadowBorder = System.Drawing.Color.FromArgb(63, 153, 153, 153);
            this.kPanel1.Controls.Add(this.lst_inputsLoad);
            this.kPanel1.Location = new System.Drawing.Point(45, 157);
            this.kPanel1.Name = "kPanel1";
            this.kPanel1.ShowBorder = true;
            this.kPanel1.Size = new System.Drawing.Size(185, 100);
            this.kPanel1.TabIndex = 49;
            // 
            // kPanel2
            // 
            this.kPanel2.BackgroundColor = System.Drawing.Color.White;
            this.kPanel2.ColorBorder = System.Drawing.Color.FromArgb(218, 153, 153, 153);
            this.kPanel2.ColorShadowBorder = System.Drawing.Color.FromArgb(63, 153, 153, 153);
            this.kPanel2.Controls.Add(this.lst_outputsLoad);
            this.kPanel2.Location = new System.Drawing.Point(48, 296);
            this.kPanel2.Name = "kPanel2";
            this.kPanel2.ShowBorder = true;
            this.kPanel2.Size = new System.Drawing.Size(182, 100);
            this.kPanel2.TabIndex = 51;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label3.Location = new System.Drawing.Point(42, 279);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "Output";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label5.Location = new System.Drawing.Point(42, 410);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 52;
            this.label5.Text = "File";
            // 
            // ed_loadFile
            // 
            this.ed_loadFile.BackColor = System.Drawing.Color.White;
            this.ed_loadFile.ControlEnable = true;
            this.ed_loadFile.EditText = "";
            this.ed_loadFile.Location = new System.Drawing.Point(48, 426);
            this.ed_loadFile.MarkOnEdit = false;
            this.ed_loadFile.MaxLength = 32767;
            this.ed_loadFile.MultiLine = false;
            this.ed_loadFile.Name = "ed_loadFile";
            this.ed_loadFile.NumericOnly = false;
            this.ed_loadFile.OldString = "";
            this.ed_loadFile.SelectionStart = 0;
            this.ed_loadFile.Size = new System.Drawing.Size(182, 23);
            this.ed_loadFile.TabIndex = 53;
            this.ed_loadFile.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_loadFile.TextWasChanged = false;
            // 
            // btn_browseLoadFile
            // 
            this.btn_browseLoadFile.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_browseLoadFile.BackColor = System.Drawing.Color.White;
            this.btn_browseLoadFile.BorderRadius = 5;
            this.btn_browseLoadFile.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_browseLoadFile.ButtonEnabled = true;
            this.btn_browseLoadFile.ButtonText = "BROWSE";
            this.btn_browseLoadFile.DisabledImage = null;
            this.btn_browseLoadFile.DrawImage = false;
            this.btn_browseLoadFile.FontSize = 9;
            this.btn_browseLoadFile.Image = null;
            this.btn_browseLoadFile.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_browseLoadFile.Location = new System.Drawing.Point(48, 458);
            this.btn_browseLoadFile.Name = "btn_browseLoadFile";
            this.btn_browseLoadFile.OverImage = null;
            this.btn_browseLoadFile.Seleceted = false;
            this.btn_browseLoadFile.SelecetedImage = null;
            this.btn_browseLoadFile.SelectOnClick = false;
            this.btn_browseLoadFile.Size = new System.Drawing.Size(76, 24);
            this.btn_browseLoadFile.TabIndex = 54;
            this.btn_browseLoadFile.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_browseLoadFile.Click += new System.EventHandler(this.btn_browseLoadFile_Click);
            // 
            // btn_loadFile
            // 
            this.btn_loadFile.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_loadFile.BackColor = System.Drawing.Color.White;
            this.btn_loadFile.BorderRadius = 5;
            this.btn_loadFile.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_loadFile.ButtonEnabled = true;
            this.btn_loadFile.ButtonText = "LOAD";
            this.btn_loadFile.DisabledImage = null;
            this.btn_loadFile.DrawImage = false;
            this.btn_loadFile.FontSize = 9;
            this.btn_loadFile.Image = null;
            this.btn_loadFile.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_loadFile.Location = new System.Drawing.Point(154, 458);
            this.btn_loadFile.Name = "btn_loadFile";
            this.btn_loadFile.OverImage = null;
            this.btn_loadFile.Seleceted = false;
            this.btn_loadFile.SelecetedImage = null;
            this.btn_loadFile.SelectOnClick = false;
            this.btn_loadFile.Size = new System.Drawing.Size(76, 24);
            this.btn_loadFile.TabIndex = 55;
            this.btn_loadFile.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_loadFile.Visible = false;
            this.btn_loadFile.Click += new System.EventHandler(this.btn_loadFile_Click);
            // 
            // btn_saveFile
            // 
            this.btn_saveFile.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_saveFile.BackColor = System.Drawing.Color.White;
            this.btn_saveFile.BorderRadius = 5;
            this.btn_saveFile.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_saveFile.ButtonEnabled = true;
            this.btn_saveFile.ButtonText = "SAVE";
            this.btn_saveFile.DisabledImage = null;
            this.btn_saveFile.DrawImage = false;
            this.btn_saveFile.FontSize = 9;
            this.btn_saveFile.Image = null;
            this.btn_saveFile.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_saveFile.Location = new System.Drawing.Point(761, 315);
            this.btn_saveFile.Name = "btn_saveFile";
            this.btn_saveFile.OverImage = null;
            this.btn_saveFile.Seleceted = false;
            this.btn_saveFile.SelecetedImage = null;
            this.btn_saveFile.SelectOnClick = false;
            this.btn_saveFile.Size = new System.Drawing.Size(76, 24);
            this.btn_saveFile.TabIndex = 63;
            this.btn_saveFile.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_saveFile.Visible = false;
            this.btn_saveFile.Click += new System.EventHandler(this.btn_saveFile_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label6.Location = new System.Drawing.Point(649, 267);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 13);
            this.label6.TabIndex = 60;
            this.label6.Text = "File";
            // 
            // kPanel4
            // 
            this.kPanel4.BackgroundColor = System.Drawing.Color.White;
            this.kPanel4.ColorBorder = System.Drawing.Color.FromArgb(218, 153, 153, 153);
            this.kPanel4.ColorShadowBorder = System.Drawing.Color.FromArgb(63, 153, 153, 153);
            this.kPanel4.Controls.Add(this.lst_inputsSave);
            this.kPanel4.Location = new System.Drawing.Point(652, 104);
            this.kPanel4.Name = "kPanel4";
            this.kPanel4.ShowBorder = true;
            this.kPanel4.Size = new System.Drawing.Size(185, 100);
            this.kPanel4.TabIndex = 57;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label8.Location = new System.Drawing.Point(649, 87);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 13);
            this.label8.TabIndex = 56;
            this.label8.Text = "Input";
            // 
            // btn_close
            // 
            this.btn_close.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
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
            this.btn_close.Location = new System.Drawing.Point(761, 454);
            this.btn_close.Name = "btn_close";
            this.btn_close.OverImage = null;
            this.btn_close.Seleceted = false;
            this.btn_close.SelecetedImage = null;
            this.btn_close.SelectOnClick = false;
            this.btn_close.Size = new System.Drawing.Size(76, 24);
            this.btn_close.TabIndex = 64;
            this.btn_close.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_inputSave
            // 
            this.btn_inputSave.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_inputSave.BackColor = System.Drawing.Color.White;
            this.btn_inputSave.BorderRadius = 5;
            this.btn_inputSave.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_inputSave.ButtonEnabled = true;
            this.btn_inputSave.ButtonText = "SAVE";
            this.btn_inputSave.DisabledImage = null;
            this.btn_inputSave.DrawImage = false;
            this.btn_inputSave.FontSize = 9;
            this.btn_inputSave.Image = null;
            this.btn_inputSave.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_inputSave.Location = new System.Drawing.Point(652, 210);
            this.btn_inputSave.Name = "btn_inputSave";
            this.btn_inputSave.OverImage = null;
            this.btn_inputSave.Seleceted = false;
            this.btn_inputSave.SelecetedImage = null;
            this.btn_inputSave.SelectOnClick = false;
            this.btn_inputSave.Size = new System.Drawing.Size(76, 24);
            this.btn_inputSave.TabIndex = 65;
            this.btn_inputSave.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_inputSave.Visible = false;
            this.btn_inputSave.Click += new System.EventHandler(this.btn_inputSave_Click);
            // 
            // btn_inSelectAll
            // 
            this.btn_inSelectAll.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_inSelectAll.BackColor = System.Drawing.Color.White;
            this.btn_inSelectAll.BorderRadius = 5;
            this.btn_inSelectAll.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_inSelectAll.ButtonEnabled = true;
            this.btn_inSelectAll.ButtonText = "ALL";
            this.btn_inSelectAll.DisabledImage = null;
            this.btn_inSelectAll.DrawImage = false;
            this.btn_inSelectAll.FontSize = 9;
            this.btn_inSelectAll.Image = null;
            this.btn_inSelectAll.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_inSelectAll.Location = new System.Drawing.Point(725, 76);
            this.btn_inSelectAll.Name = "btn_inSelectAll";
            this.btn_inSelectAll.OverImage = null;
            this.btn_inSelectAll.Seleceted = false;
            this.btn_inSelectAll.SelecetedImage = null;
            this.btn_inSelectAll.SelectOnClick = false;
            this.btn_inSelectAll.Size = new System.Drawing.Size(53, 24);
            this.btn_inSelectAll.TabIndex = 68;
            this.btn_inSelectAll.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_inSelectAll.Click += new System.EventHandler(this.btn_inSelectAll_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // lb_status
            // 
            this.lb_status.AutoSize = true;
            this.lb_status.BackColor = System.Drawing.Color.White;
            this.lb_status.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_status.Location = new System.Drawing.Point(365, 49);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(140, 17);
            this.lb_status.TabIndex = 71;
            this.lb_status.Text = "NO EDID LOADED";
            // 
            // btn_selectNone
            // 
            this.btn_selectNone.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_selectNone.BackColor = System.Drawing.Color.White;
            this.btn_selectNone.BorderRadius = 5;
            this.btn_selectNone.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_selectNone.ButtonEnabled = true;
            this.btn_selectNone.ButtonText = "NONE";
            this.btn_selectNone.DisabledImage = null;
            this.btn_selectNone.DrawImage = false;
            this.btn_selectNone.Enabled = false;
            this.btn_selectNone.FontSize = 9;
            this.btn_selectNone.Image = null;
            this.btn_selectNone.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_selectNone.Location = new System.Drawing.Point(784, 76);
            this.btn_selectNone.Name = "btn_selectNone";
            this.btn_selectNone.OverImage = null;
            this.btn_selectNone.Seleceted = false;
            this.btn_selectNone.SelecetedImage = null;
            this.btn_selectNone.SelectOnClick = false;
            this.btn_selectNone.Size = new System.Drawing.Size(53, 24);
            this.btn_selectNone.TabIndex = 72;
            this.btn_selectNone.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_selectNone.Click += new System.EventHandler(this.btn_selectNone_Click);
            // 
            // pb_loadInput
            // 
            this.pb_loadInput.BackColor = System.Drawing.Color.White;
            this.pb_loadInput.Image = global::KRouter.Properties.Resources.light_off;
            this.pb_loadInput.Location = new System.Drawing.Point(24, 140);
            this.pb_loadInput.Name = "pb_loadInput";
            this.pb_loadInput.Size = new System.Drawing.Size(18, 16);
            this.pb_loadInput.TabIndex = 73;
            this.pb_loadInput.TabStop = false;
            // 
            // pb_loadOutput
            // 
            this.pb_loadOutput.BackColor = System.Drawing.Color.White;
            this.pb_loadOutput.Image = global::KRouter.Properties.Resources.light_off;
            this.pb_loadOutput.Location = new System.Drawing.Point(24, 276);
            this.pb_loadOutput.Name = "pb_loadOutput";
            this.pb_loadOutput.Size = new System.Drawing.Size(18, 16);
            this.pb_loadOutput.TabIndex = 74;
            this.pb_loadOutput.TabStop = false;
            // 
            // pb_loadFile
            // 
            this.pb_loadFile.BackColor = System.Drawing.Color.White;
            this.pb_loadFile.Image = global::KRouter.Properties.Resources.light_off;
            this.pb_loadFile.Location = new System.Drawing.Point(24, 407);
            this.pb_loadFile.Name = "pb_loadFile";
            this.pb_loadFile.Size = new System.Drawing.Size(18, 16);
            this.pb_loadFile.TabIndex = 75;
            this.pb_loadFile.TabStop = false;
            // 
            // pb_saveInput
            // 
            this.pb_saveInput.BackColor = System.Drawing.Color.White;
            this.pb_saveInput.Image = global::KRouter.Properties.Resources.light_off;
            this.pb_saveInput.Location = new System.Drawing.Point(634, 87);
            this.pb_saveInput.Name = "pb_saveInput";
            this.pb_saveInput.Size = new System.Drawing.Size(18, 16);
            this.pb_saveInput.TabIndex = 76;
            this.pb_saveInput.TabStop = false;
            // 
            // pb_saveFile
            // 
            this.pb_saveFile.BackColor = System.Drawing.Color.White;
            this.pb_saveFile.Image = global::KRouter.Properties.Resources.light_off;
            this.pb_saveFile.Location = new System.Drawing.Point(634, 267);
            this.pb_saveFile.Name = "pb_saveFile";
            this.pb_saveFile.Size = new System.Drawing.Size(18, 16);
            this.pb_saveFile.TabIndex = 77;
            this.pb_saveFile.TabStop = false;
            // 
            // btn_browseSaveFile
            // 
            this.btn_browseSaveFile.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_browseSaveFile.BackColor = System.Drawing.Color.White;
            this.btn_browseSaveFile.BorderRadius = 5;
            this.btn_browseSaveFile.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_browseSaveFile.ButtonEnabled = true;
            this.btn_browseSaveFile.ButtonText = "BROWSE";
            this.btn_browseSaveFile.DisabledImage = null;
            this.btn_browseSaveFile.DrawImage = false;
            this.btn_browseSaveFile.FontSize = 9;
            this.btn_browseSaveFile.Image = null;
            this.btn_browseSaveFile.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_browseSaveFile.Location = new System.Drawing.Point(653, 315);
            this.btn_browseSaveFile.Name = "btn_browseSaveFile";
            this.btn_browseSaveFile.OverImage = null;
            this.btn_browseSaveFile.Seleceted = false;
            this.btn_browseSaveFile.SelecetedImage = null;
            this.btn_browseSaveFile.SelectOnClick = false;
            this.btn_browseSaveFile.Size = new System.Drawing.Size(84, 24);
            this.btn_browseSaveFile.TabIndex = 79;
            this.btn_browseSaveFile.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_browseSaveFile.Click += new System.EventHandler(this.btn_browseSaveFile_Click);
            // 
            // ed_saveFile
            // 
            this.ed_saveFile.BackColor = System.Drawing.Color.White;
            this.ed_saveFile.ControlEnable = true;
            this.ed_saveFile.EditText = "";
            this.ed_saveFile.Location = new System.Drawing.Point(650, 283);
            this.ed_saveFile.MarkOnEdit = false;
            this.ed_saveFile.MaxLength = 32767;
            this.ed_saveFile.MultiLine = false;
            this.ed_saveFile.Name = "ed_saveFile";
            this.ed_saveFile.NumericOnly = false;
            this.ed_saveFile.OldString = "";
            this.ed_saveFile.SelectionStart = 0;
            this.ed_saveFile.Size = new System.Drawing.Size(187, 23);
            this.ed_saveFile.TabIndex = 78;
            this.ed_saveFile.TextAligemet = System.Windows.Forms.HorizontalAlignment.Left;
            this.ed_saveFile.TextWasChanged = false;
            // 
            // lb_modelName
            // 
            this.lb_modelName.AutoSize = true;
            this.lb_modelName.BackColor = System.Drawing.Color.White;
            this.lb_modelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lb_modelName.Location = new System.Drawing.Point(365, 461);
            this.lb_modelName.Name = "lb_modelName";
            this.lb_modelName.Size = new System.Drawing.Size(140, 17);
            this.lb_modelName.TabIndex = 80;
            this.lb_modelName.Text = "NO EDID LOADED";
            // 
            // pb_loadDefault
            // 
            this.pb_loadDefault.BackColor = System.Drawing.Color.White;
            this.pb_loadDefault.Image = global::KRouter.Properties.Resources.light_off;
            this.pb_loadDefault.Location = new System.Drawing.Point(24, 83);
            this.pb_loadDefault.Name = "pb_loadDefault";
            this.pb_loadDefault.Size = new System.Drawing.Size(18, 16);
            this.pb_loadDefault.TabIndex = 82;
            this.pb_loadDefault.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.label7.Location = new System.Drawing.Point(42, 83);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 13);
            this.label7.TabIndex = 81;
            this.label7.Text = "Device Default";
            // 
            // btn_genericLoad
            // 
            this.btn_genericLoad.ActualColor = System.Drawing.Color.FromArgb(148, 149, 153);
            this.btn_genericLoad.BackColor = System.Drawing.Color.White;
            this.btn_genericLoad.BorderRadius = 5;
            this.btn_genericLoad.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_genericLoad.ButtonEnabled = false;
            this.btn_genericLoad.ButtonText = "LOAD";
            this.btn_genericLoad.DisabledImage = null;
            this.btn_genericLoad.DrawImage = false;
            this.btn_genericLoad.FontSize = 9;
            this.btn_genericLoad.Image = null;
            this.btn_genericLoad.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_genericLoad.Location = new System.Drawing.Point(45, 99);
            this.btn_genericLoad.Name = "btn_genericLoad";
            this.btn_genericLoad.OverImage = null;
            this.btn_genericLoad.Seleceted = false;
            this.btn_genericLoad.SelecetedImage = null;
            this.btn_genericLoad.SelectOnClick = false;
            this.btn_genericLoad.Size = new System.Drawing.Size(76, 24);
            this.btn_genericLoad.TabIndex = 83;
            this.btn_genericLoad.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_genericLoad.Click += new System.EventHandler(this.btn_genericLoad_Click);
            // 
            // lst_inputsSave
            // 
            this.lst_inputsSave.BackColor = System.Drawing.Color.White;
            this.lst_inputsSave.Location = new System.Drawing.Point(7, 7);
            this.lst_inputsSave.Name = "lst_inputsSave";
            this.lst_inputsSave.ShowShadows = true;
            this.lst_inputsSave.Size = new System.Drawing.Size(170, 87);
            this.lst_inputsSave.TabIndex = 0;
            this.lst_inputsSave.selectedClick += new PresetsControl.selectedClickHandler(this.lst_inputsSave_selectedClick);
            // 
            // lst_outputsLoad
            // 
            this.lst_outputsLoad.BackColor = System.Drawing.Color.White;
            this.lst_outputsLoad.Location = new System.Drawing.Point(7, 7);
            this.lst_outputsLoad.Name = "lst_outputsLoad";
            this.lst_outputsLoad.ShowShadows = true;
            this.lst_outputsLoad.Size = new System.Drawing.Size(170, 90);
            this.lst_outputsLoad.TabIndex = 0;
            this.lst_outputsLoad.selectedClick += new PresetsControl.selectedClickHandler(this.lst_outputsLoad_selectedClick);
            // 
            // lst_inputsLoad
            // 
            this.lst_inputsLoad.BackColor = System.Drawing.Color.White;
            this.lst_inputsLoad.Location = new System.Drawing.Point(7, 7);
            this.lst_inputsLoad.Name = "lst_inputsLoad";
            this.lst_inputsLoad.ShowShadows = true;
            this.lst_inputsLoad.Size = new System.Drawing.Size(169, 90);
            this.lst_inputsLoad.TabIndex = 0;
            this.lst_inputsLoad.selectedClick += new PresetsControl.selectedClickHandler(this.lst_inputsLoad_selectedClick);
            // 
            // edidViewer1
            // 
            this.edidViewer1.FontSize = 9;
            this.edidViewer1.IsLoading = false;
            this.edidViewer1.Location = new System.Drawing.Point(244, 83);
            this.edidViewer1.Name = "edidViewer1";
            this.edidViewer1.Size = new System.Drawing.Size(379, 375);
            this.edidViewer1.TabIndex = 12;
            this.edidViewer1.dataLoaded += new EdidViewer.dataLoadedHandler(this.edidViewer1_dataLoaded);
            // 
            // EdidRouter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 506);
            this.Controls.Add(this.btn_genericLoad);
            this.Controls.Add(this.pb_loadDefault);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lb_modelName);
            this.Controls.Add(this.btn_browseSaveFile);
            this.Controls.Add(this.ed_saveFile);
            this.Controls.Add(this.pb_saveFile);
            this.Controls.Add(this.pb_saveInput);
            this.Controls.Add(this.pb_loadFile);
            this.Controls.Add(this.pb_loadOutput);
            this.Controls.Add(this.pb_loadInput);
            this.Controls.Add(this.btn_selectNone);
            this.Controls.Add(this.lb_status);
            this.Controls.Add(this.btn_inSelectAll);
            this.Controls.Add(this.btn_inputSave);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.btn_saveFile);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.kPanel4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btn_loadFile);
            this.Controls.Add(this.btn_browseLoadFile);
            this.Controls.Add(this.ed_loadFile);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.kPanel2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.kPanel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edidViewer1);
            this.MaximumSize = new System.Drawing.Size(1920, 1052);
            this.Name = "EdidRouter";
            this.Resizable = false;
            this.ShowBackImage = false;
            this.ShowInTaskbar = false;
            this.ShowMaximize = false;
            this.ShowMinimize = false;
            this.ShowTitleIcon = false;
            this.Text = "Edid Manager";
            this.Controls.SetChildIndex(this.edidViewer1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.kPanel1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.kPanel2, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.ed_loadFile, 0);
            this.Controls.SetChildIndex(this.btn_browseLoadFile, 0);
            this.Controls.SetChildIndex(this.btn_loadFile, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.kPanel4, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.btn_saveFile, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.btn_inputSave, 0);
            this.Controls.SetChildIndex(this.btn_inSelectAll, 0);
            this.Controls.SetChildIndex(this.lb_status, 0);
            this.Controls.SetChildIndex(this.btn_selectNone, 0);
            this.Controls.SetChildIndex(this.pb_loadInput, 0);
            this.Controls.SetChildIndex(this.pb_loadOutput, 0);
            this.Controls.SetChildIndex(this.pb_loadFile, 0);
            this.Controls.SetChildIndex(this.pb_saveInput, 0);
            this.Controls.SetChildIndex(this.pb_saveFile, 0);
            this.Controls.SetChildIndex(this.ed_saveFile, 0);
            this.Controls.SetChildIndex(this.btn_browseSaveFile, 0);
            this.Controls.SetChildIndex(this.lb_modelName, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.pb_loadDefault, 0);
            this.Controls.SetChildIndex(this.btn_genericLoad, 0);
            this.kPanel1.ResumeLayout(false);
            this.kPanel2.ResumeLayout(false);
            this.kPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_loadInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_loadOutput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_loadFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_saveInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_saveFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_loadDefault)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EdidViewer edidViewer1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private KMain.KControls.KPanel kPanel1;
        private PresetsControl lst_inputsLoad;
        private KMain.KControls.KPanel kPanel2;
        private PresetsControl lst_outputsLoad;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private KMain.KControls.KEdit ed_loadFile;
        private KMain.KControls.KButton btn_browseLoadFile;
        private KMain.KControls.KButton btn_loadFile;
        private KMain.KControls.KButton btn_saveFile;
        private System.Windows.Forms.Label label6;
        private KMain.KControls.KPanel kPanel4;
        private PresetsControl lst_inputsSave;
        private System.Windows.Forms.Label label8;
        private KMain.KControls.KButton btn_close;
        private KMain.KControls.KButton btn_inputSave;
        private KMain.KControls.KButton btn_inSelectAll;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lb_status;
        private KMain.KControls.KButton btn_selectNone;
        private System.Windows.Forms.PictureBox pb_loadInput;
        private System.Windows.Forms.PictureBox pb_loadOutput;
        private System.Windows.Forms.PictureBox pb_loadFile;
        private System.Windows.Forms.PictureBox pb_saveInput;
        private System.Windows.Forms.PictureBox pb_saveFile;
        private KMain.KControls.KButton btn_browseSaveFile;
        private KMain.KControls.KEdit ed_saveFile;
        private System.Windows.Forms.Label lb_modelName;
        private System.Windows.Forms.PictureBox pb_loadDefault;
        private System.Windows.Forms.Label label7;
        private KMain.KControls.KButton btn_genericLoad;
    }
}
