namespace SolriNia.Dialoge
{
  partial class CysatorWeldDlg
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
      this.panel4.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.panel4.Location = new System.Drawing.Point(12, 12);
      this.panel4.TabIndex = 0;
      // 
      // CysatorWeldDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(255, 48);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CysatorWeldDlg";
      this.ShowInTaskbar = false;
      this.Text = "Schweißnaht";
      this.panel4.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
