using System.Windows.Forms;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	public partial class CysatorPanelWorkshopDlg
	{
		private System.ComponentModel.IContainer components = null;

		private Label lbl_dwt;
		private ComboBox cb_dwt;
		private Label lbl_dwt_path;
		private Button btn_path;
		private Label lbl_path;
		private Label lbl_prefix;
		private TextBox tb_prefix;
		private Label lbl_page;
		private TextBox tb_page;
		private CplModalPopup cysatorModalPopup1;
		private Label lbl_layout;
		private ComboBox cb_layout;
		private RadioButton radio_fit;
		private RadioButton radio_fix;
		private ComboBox cb_scales;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lbl_dwt = new System.Windows.Forms.Label();
			this.cb_dwt = new System.Windows.Forms.ComboBox();
			this.lbl_dwt_path = new System.Windows.Forms.Label();
			this.btn_path = new System.Windows.Forms.Button();
			this.lbl_path = new System.Windows.Forms.Label();
			this.lbl_prefix = new System.Windows.Forms.Label();
			this.tb_prefix = new System.Windows.Forms.TextBox();
			this.lbl_page = new System.Windows.Forms.Label();
			this.tb_page = new System.Windows.Forms.TextBox();
			this.cysatorModalPopup1 = new SolriNia.Controls.CplModalPopup();
			this.lbl_layout = new System.Windows.Forms.Label();
			this.cb_layout = new System.Windows.Forms.ComboBox();
			this.radio_fit = new System.Windows.Forms.RadioButton();
			this.radio_fix = new System.Windows.Forms.RadioButton();
			this.cb_scales = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			//
			// lbl_dwt
			//
			this.lbl_dwt.AutoSize = true;
			this.lbl_dwt.Location = new System.Drawing.Point(12, 15);
			this.lbl_dwt.Name = "lbl_dwt";
			this.lbl_dwt.Text = "Vorlage";
			//
			// cb_dwt
			//
			this.cb_dwt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_dwt.Location = new System.Drawing.Point(100, 12);
			this.cb_dwt.Name = "cb_dwt";
			this.cb_dwt.Size = new System.Drawing.Size(204, 21);
			this.cb_dwt.TabIndex = 0;
			this.cb_dwt.SelectedIndexChanged += new System.EventHandler(this.cb_dwt_SelectedIndexChanged);
			//
			// lbl_dwt_path
			//
			this.lbl_dwt_path.AutoEllipsis = true;
			this.lbl_dwt_path.Location = new System.Drawing.Point(12, 40);
			this.lbl_dwt_path.Name = "lbl_dwt_path";
			this.lbl_dwt_path.Size = new System.Drawing.Size(292, 20);
			//
			// btn_path
			//
			this.btn_path.Location = new System.Drawing.Point(12, 60);
			this.btn_path.Name = "btn_path";
			this.btn_path.Size = new System.Drawing.Size(82, 23);
			this.btn_path.TabIndex = 1;
			this.btn_path.Text = "Pfad...";
			this.btn_path.UseVisualStyleBackColor = true;
			this.btn_path.Click += new System.EventHandler(this.btn_path_Click);
			//
			// lbl_path
			//
			this.lbl_path.AutoEllipsis = true;
			this.lbl_path.Location = new System.Drawing.Point(100, 63);
			this.lbl_path.Name = "lbl_path";
			this.lbl_path.Size = new System.Drawing.Size(204, 20);
			//
			// lbl_prefix
			//
			this.lbl_prefix.AutoSize = true;
			this.lbl_prefix.Location = new System.Drawing.Point(12, 95);
			this.lbl_prefix.Name = "lbl_prefix";
			this.lbl_prefix.Text = "Präfix";
			//
			// tb_prefix
			//
			this.tb_prefix.Location = new System.Drawing.Point(100, 92);
			this.tb_prefix.Name = "tb_prefix";
			this.tb_prefix.Size = new System.Drawing.Size(204, 20);
			this.tb_prefix.TabIndex = 2;
			this.tb_prefix.Validating += new System.ComponentModel.CancelEventHandler(this.tb_prefix_Validating);
			//
			// lbl_page
			//
			this.lbl_page.AutoSize = true;
			this.lbl_page.Location = new System.Drawing.Point(12, 121);
			this.lbl_page.Name = "lbl_page";
			this.lbl_page.Text = "Blatt";
			//
			// tb_page
			//
			this.tb_page.Location = new System.Drawing.Point(100, 118);
			this.tb_page.Name = "tb_page";
			this.tb_page.Size = new System.Drawing.Size(204, 20);
			this.tb_page.TabIndex = 3;
			this.tb_page.Validating += new System.ComponentModel.CancelEventHandler(this.tb_page_Validating);
			//
			// lbl_layout
			//
			this.lbl_layout.AutoSize = true;
			this.lbl_layout.Location = new System.Drawing.Point(6, 19);
			this.lbl_layout.Name = "lbl_layout";
			this.lbl_layout.Text = "Layout";
			//
			// cb_layout
			//
			this.cb_layout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_layout.Location = new System.Drawing.Point(88, 16);
			this.cb_layout.Name = "cb_layout";
			this.cb_layout.Size = new System.Drawing.Size(196, 21);
			this.cb_layout.TabIndex = 0;
			this.cb_layout.SelectedIndexChanged += new System.EventHandler(this.cb_layout_SelectedIndexChanged);
			//
			// radio_fit
			//
			this.radio_fit.AutoSize = true;
			this.radio_fit.Location = new System.Drawing.Point(6, 45);
			this.radio_fit.Name = "radio_fit";
			this.radio_fit.TabIndex = 1;
			this.radio_fit.Text = "Einpassen";
			this.radio_fit.Click += new System.EventHandler(this.radio_fit_Click);
			//
			// radio_fix
			//
			this.radio_fix.Location = new System.Drawing.Point(6, 70);
			this.radio_fix.Size = new System.Drawing.Size(80, 20);
			this.radio_fix.Name = "radio_fix";
			this.radio_fix.TabIndex = 2;
			this.radio_fix.Text = "Maßstab";
			this.radio_fix.Click += new System.EventHandler(this.radio_fix_Click);
			//
			// cb_scales
			//
			this.cb_scales.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_scales.Location = new System.Drawing.Point(88, 69);
			this.cb_scales.Name = "cb_scales";
			this.cb_scales.Size = new System.Drawing.Size(196, 21);
			this.cb_scales.TabIndex = 3;
			this.cb_scales.SelectedIndexChanged += new System.EventHandler(this.cb_scales_SelectedIndexChanged);
			//
			// cysatorModalPopup1
			//
			this.cysatorModalPopup1.InternalGroupBox.Controls.Add(this.lbl_layout);
			this.cysatorModalPopup1.InternalGroupBox.Controls.Add(this.cb_layout);
			this.cysatorModalPopup1.InternalGroupBox.Controls.Add(this.radio_fit);
			this.cysatorModalPopup1.InternalGroupBox.Controls.Add(this.radio_fix);
			this.cysatorModalPopup1.InternalGroupBox.Controls.Add(this.cb_scales);
			this.cysatorModalPopup1.InternalGroupBox.Size = new System.Drawing.Size(292, 100);
			this.cysatorModalPopup1.InternalButton.Text = "Zeichnung";
			this.cysatorModalPopup1.InternalButton.Click += new System.EventHandler(this.popup_Click);
			this.cysatorModalPopup1.Location = new System.Drawing.Point(12, 150);
			this.cysatorModalPopup1.Name = "cysatorModalPopup1";
			this.cysatorModalPopup1.TabIndex = 4;
			//
			// panel4
			//
			this.panel4.Location = new System.Drawing.Point(12, 290);
			//
			// CysatorPanelWorkshopDlg
			//
			this.ClientSize = new System.Drawing.Size(316, 326);
			this.Controls.Add(this.lbl_dwt);
			this.Controls.Add(this.cb_dwt);
			this.Controls.Add(this.lbl_dwt_path);
			this.Controls.Add(this.btn_path);
			this.Controls.Add(this.lbl_path);
			this.Controls.Add(this.lbl_prefix);
			this.Controls.Add(this.tb_prefix);
			this.Controls.Add(this.lbl_page);
			this.Controls.Add(this.tb_page);
			this.Controls.Add(this.cysatorModalPopup1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CysatorPanelWorkshopDlg";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
