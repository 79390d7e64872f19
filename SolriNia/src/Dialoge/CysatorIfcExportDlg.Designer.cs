namespace SolriNia.Dialoge
{
  partial class CysatorIfcExportDlg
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
      this.fileLbl = new System.Windows.Forms.Label();
      this.fileTb = new System.Windows.Forms.TextBox();
      this.browseBtn = new System.Windows.Forms.Button();
      this.panel4.SuspendLayout();
      this.SuspendLayout();
      // 
      // fileLbl
      // 
      this.fileLbl.AutoSize = true;
      this.fileLbl.Location = new System.Drawing.Point(12, 15);
      this.fileLbl.Name = "fileLbl";
      this.fileLbl.Size = new System.Drawing.Size(35, 13);
      this.fileLbl.TabIndex = 0;
      this.fileLbl.Text = "Datei";
      // 
      // fileTb
      // 
      this.fileTb.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.fileTb.Location = new System.Drawing.Point(60, 12);
      this.fileTb.Name = "fileTb";
      this.fileTb.Size = new System.Drawing.Size(300, 20);
      this.fileTb.TabIndex = 1;
      this.fileTb.TextChanged += new System.EventHandler(this.fileTb_TextChanged);
      // 
      // browseBtn
      // 
      this.browseBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.browseBtn.Location = new System.Drawing.Point(366, 10);
      this.browseBtn.Name = "browseBtn";
      this.browseBtn.Size = new System.Drawing.Size(30, 23);
      this.browseBtn.TabIndex = 2;
      this.browseBtn.Text = "...";
      this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
      // 
      // panel4
      // 
      this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.panel4.Location = new System.Drawing.Point(165, 48);
      this.panel4.TabIndex = 3;
      // 
      // btn_OK
      // 
      this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
      // 
      // CysatorIfcExportDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(408, 84);
      this.Controls.Add(this.fileLbl);
      this.Controls.Add(this.fileTb);
      this.Controls.Add(this.browseBtn);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CysatorIfcExportDlg";
      this.ShowInTaskbar = false;
      this.Text = "IFC-Export";
      this.panel4.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label fileLbl;
    private System.Windows.Forms.TextBox fileTb;
    private System.Windows.Forms.Button browseBtn;
  }
}
