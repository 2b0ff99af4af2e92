namespace KRouter.Dialogs
{
    partial class PropertiesEditor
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
            this.lv_properties = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.pn_separator = new System.Windows.Forms.Panel();
            this.btn_cancel = new KMain.KControls.KButton();
            this.editPropertiesControl = new KRouter.Controls.EditPropertiesControl();
            this.SuspendLayout();
            // 
            // lv_properties
            // 
            this.lv_properties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_properties.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_properties.FullRowSelect = true;
            this.lv_properties.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv_properties.Location = new System.Drawing.Point(12, 44);
            this.lv_properties.Name = "lv_properties";
            this.lv_properties.Size = new System.Drawing.Size(246, 326);
            this.lv_properties.TabIndex = 48;
            this.lv_properties.UseCompatibleStateImageBehavior = false;
            this.lv_properties.View = System.Windows.Forms.View.Details;
            this.lv_properties.SelectedIndexChanged += new System.EventHandler(this.lv_properties_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Property";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 120;
            // 
            // pn_separator
            // 
            this.pn_separator.BackColor = System.Drawing.Color.White;
            this.pn_separator.BackgroundImage = global::KRouter.Properties.Resources.line_separator;
            this.pn_separator.Location = new System.Drawing.Point(269, 44);
            this.pn_separator.Name = "pn_separator";
            this.pn_separator.Size = new System.Drawing.Size(10, 335);
            this.pn_separator.TabIndex = 49;
            // 
            // btn_cancel
            // 
            this.btn_cancel.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
            this.btn_cancel.BackColor = System.Drawing.Color.White;
            this.btn_cancel.BorderRadius = 5;
            this.btn_cancel.ButtonBorderColor = System.Drawing.Color.White;
            this.btn_cancel.ButtonEnabled = true;
            this.btn_cancel.ButtonText = "CLOSE";
            this.btn_cancel.DisabledImage = null;
            this.btn_cancel.DrawImage = false;
            this.btn_cancel.FontSize = 9;
            this.btn_cancel.Image = null;
            this.btn_cancel.ImagePosition = new System.Drawing.Point(0, 0);
            this.btn_cancel.Location = new System.Drawing.Point(552, 385);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.OverImage = null;
            this.btn_cancel.Seleceted = false;
            this.btn_cancel.SelecetedImage = null;
            this.btn_cancel.SelectOnClick = false;
            this.btn_cancel.Size = new System.Drawing.Size(76, 24);
            this.btn_cancel.TabIndex = 51;
            this.btn_cancel.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // editPropertiesControl
            // 
            this.editPropertiesControl.BackColor = System.Drawing.Color.White;
            this.editPropertiesControl.IconIndex = 0;
            this.editPropertiesControl.Location = new System.Drawing.Point(285, 33);
            this.editPropertiesControl.Name = "editPropertiesControl";
            this.editPropertiesControl.Size = new System.Drawing.Size(343, 346);
            this.editPropertiesControl.TabIndex = 12;
            this.editPropertiesControl.Value = "";
            this.editPropertiesControl.valueChanged += new KRouter.Controls.EditPropertiesControl.valueChangedHandler(this.editPropertiesControl_valueChanged);
            // 
            // PropertiesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::KRouter.Properties.Resources.line_separator;
            this.ClientSize = new System.Drawing.Size(646, 421);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.pn_separator);
            this.Controls.Add(this.lv_properties);
            this.Controls.Add(this.editPropertiesControl);
            this.MaximumSize = new System.Drawing.Size(1680, 1022);
            this.Name = "PropertiesEditor";
            this.Resizable = false;
            this.ShowBackImage = false;
            this.ShowInTaskbar = false;
            this.ShowMaximize = false;
            this.ShowMinimize = false;
            this.ShowTitleIcon = false;
            this.Text = "PropertiesEditor";
            this.Load += new System.EventHandler(this.PropertiesEditor_Load);
            this.Controls.SetChildIndex(this.editPropertiesControl, 0);
            this.Controls.SetChildIndex(this.lv_properties, 0);
            this.Controls.SetChildIndex(this.pn_separator, 0);
            this.Controls.SetChildIndex(this.btn_cancel, 0);
            this.ResumeLayout(false);

        }

        #endregion

        private KRouter.Controls.EditPropertiesControl editPropertiesControl;
        private System.Windows.Forms.ListView lv_properties;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Panel pn_separator;
        private KMain.KControls.KButton btn_cancel;

    }
}
