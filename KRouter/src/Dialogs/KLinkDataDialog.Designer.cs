namespace KRouter.Dialogs
{
   partial class KLinkDataDialog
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
         this.kMatrixView1 = new KMain.KControls.KMatrixView();
         this.btn_close = new KMain.KControls.KButton();
         this.btn_refresh = new KMain.KControls.KButton();
         this.SuspendLayout();
         // 
         // kMatrixView1
         // 
         this.kMatrixView1.AudioColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(2)))), ((int)(((byte)(49)))));
         this.kMatrixView1.AvColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(92)))), ((int)(((byte)(53)))));
         this.kMatrixView1.BackColor = System.Drawing.Color.White;
         this.kMatrixView1.Inputs = 9;
         this.kMatrixView1.IsEnabled = true;
         this.kMatrixView1.Location = new System.Drawing.Point(12, 43);
         this.kMatrixView1.Name = "kMatrixView1";
         this.kMatrixView1.NameTableCols = new string[] {
        "Col1",
        "Col2",
        "Col3",
        "Col4",
        "Col5",
        "Col6",
        "Col7",
        "Col8",
        "Col9"};
         this.kMatrixView1.NameTableRows = new string[] {
        "Row1",
        "Row2",
        "Row3",
        "Row4",
        "Row5",
        "Row6",
        "Row7",
        "Row8",
        "Row9"};
         this.kMatrixView1.Outputs = 9;
         this.kMatrixView1.SaveProportions = false;
         this.kMatrixView1.Size = new System.Drawing.Size(468, 437);
         this.kMatrixView1.TabIndex = 0;
         this.kMatrixView1.UseNameTable = true;
         this.kMatrixView1.VideoColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(89)))));
         this.kMatrixView1.selectedClick += new KMain.KControls.KMatrixView.selectedClickHandler(this.kMatrixView1_selectedClick);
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
         this.btn_close.Location = new System.Drawing.Point(396, 456);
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
         // btn_refresh
         // 
         this.btn_refresh.ActualColor = System.Drawing.Color.FromArgb(((int)(((byte)(148)))), ((int)(((byte)(149)))), ((int)(((byte)(153)))));
         this.btn_refresh.BackColor = System.Drawing.Color.White;
         this.btn_refresh.BorderRadius = 5;
         this.btn_refresh.ButtonBorderColor = System.Drawing.Color.White;
         this.btn_refresh.ButtonEnabled = true;
         this.btn_refresh.ButtonText = "REFRESH";
         this.btn_refresh.DisabledImage = null;
         this.btn_refresh.DrawImage = false;
         this.btn_refresh.FontSize = 9;
         this.btn_refresh.Image = null;
         this.btn_refresh.ImagePosition = new System.Drawing.Point(0, 0);
         this.btn_refresh.Location = new System.Drawing.Point(301, 456);
         this.btn_refresh.Name = "btn_refresh";
         this.btn_refresh.OverImage = null;
         this.btn_refresh.Seleceted = false;
         this.btn_refresh.SelecetedImage = null;
         this.btn_refresh.SelectOnClick = false;
         this.btn_refresh.Size = new System.Drawing.Size(76, 24);
         this.btn_refresh.TabIndex = 13;
         this.btn_refresh.TextHorizontalAnlignment = System.Drawing.StringAlignment.Center;
         this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
         // 
         // KLinkDataDialog
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(490, 495);
         this.Controls.Add(this.btn_refresh);
         this.Controls.Add(this.btn_close);
         this.Controls.Add(this.kMatrixView1);
         this.MaximumSize = new System.Drawing.Size(1680, 1022);
         this.Name = "KLinkDataDialog";
         this.Resizable = false;
         this.ShowBackImage = false;
         this.ShowInTaskbar = false;
         this.ShowMaximize = false;
         this.ShowMinimize = false;
         this.ShowTitleIcon = false;
         this.Text = "K-Link Data";
         this.Controls.SetChildIndex(this.kMatrixView1, 0);
         this.Controls.SetChildIndex(this.btn_close, 0);
         this.Controls.SetChildIndex(this.btn_refresh, 0);
         this.ResumeLayout(false);

      }

      #endregion

      private KMain.KControls.KMatrixView kMatrixView1;
      private KMain.KControls.KButton btn_close;
      private KMain.KControls.KButton btn_refresh;
   }
}
