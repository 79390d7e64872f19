namespace SolriNia.Dialoge
{
    partial class CysatorElemDlg
    {
        private System.ComponentModel.IContainer components = null;

        public CysatorElemDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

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
            this.displayImage1 = new SolriNia.Controls.CplDisplayImage();
            this.gb_axis = new System.Windows.Forms.GroupBox();
            this.lb_ax_lst = new System.Windows.Forms.ListBox();
            this.gb_div = new System.Windows.Forms.GroupBox();
            this.radio_div_mod = new System.Windows.Forms.RadioButton();
            this.radio_is_dlo = new System.Windows.Forms.RadioButton();
            this.lbl_rel = new System.Windows.Forms.Label();
            this.tb_rel = new SolriNia.Controls.cplTextBox();
            this.lbl_abs = new System.Windows.Forms.Label();
            this.tb_abs = new SolriNia.Controls.cplTextBox();
            this.lbl_offset = new System.Windows.Forms.Label();
            this.tb_offset = new SolriNia.Controls.cplTextBox();
            this.chk_colin_equal = new System.Windows.Forms.CheckBox();
            this.gb_prop = new System.Windows.Forms.GroupBox();
            this.lbl_b0 = new System.Windows.Forms.Label();
            this.tb_b0_2 = new SolriNia.Controls.cplTextBox();
            this.lbl_depth = new System.Windows.Forms.Label();
            this.tb_depth_2 = new SolriNia.Controls.cplTextBox();
            this.lbl_vt = new System.Windows.Forms.Label();
            this.tb_vt_2 = new SolriNia.Controls.cplTextBox();
            this.chk_all_equal = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).BeginInit();
            this.gb_axis.SuspendLayout();
            this.gb_div.SuspendLayout();
            this.gb_prop.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // displayImage1
            // 
            this.displayImage1.Location = new System.Drawing.Point(12, 12);
            this.displayImage1.Name = "displayImage1";
            this.displayImage1.Size = new System.Drawing.Size(260, 330);
            this.displayImage1.TabStop = false;
            this.displayImage1.Cursor = System.Windows.Forms.Cursors.Cross;
            this.displayImage1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.displayImage1_MouseDown);
            this.displayImage1.Click += new System.EventHandler(this.displayImage1_Click);
            // 
            // gb_axis
            // 
            this.gb_axis.Controls.Add(this.lb_ax_lst);
            this.gb_axis.Location = new System.Drawing.Point(282, 12);
            this.gb_axis.Name = "gb_axis";
            this.gb_axis.Size = new System.Drawing.Size(250, 90);
            this.gb_axis.TabIndex = 0;
            this.gb_axis.TabStop = false;
            this.gb_axis.Text = "Achsen";
            // 
            // lb_ax_lst
            // 
            this.lb_ax_lst.Location = new System.Drawing.Point(8, 18);
            this.lb_ax_lst.Name = "lb_ax_lst";
            this.lb_ax_lst.Size = new System.Drawing.Size(234, 64);
            this.lb_ax_lst.TabIndex = 0;
            this.lb_ax_lst.SelectedIndexChanged += new System.EventHandler(this.lb_ax_lst_SelectedIndexChanged);
            // 
            // gb_div
            // 
            this.gb_div.Controls.Add(this.radio_div_mod);
            this.gb_div.Controls.Add(this.radio_is_dlo);
            this.gb_div.Controls.Add(this.lbl_rel);
            this.gb_div.Controls.Add(this.tb_rel);
            this.gb_div.Controls.Add(this.lbl_abs);
            this.gb_div.Controls.Add(this.tb_abs);
            this.gb_div.Controls.Add(this.lbl_offset);
            this.gb_div.Controls.Add(this.tb_offset);
            this.gb_div.Controls.Add(this.chk_colin_equal);
            this.gb_div.Location = new System.Drawing.Point(282, 108);
            this.gb_div.Name = "gb_div";
            this.gb_div.Size = new System.Drawing.Size(250, 142);
            this.gb_div.TabIndex = 1;
            this.gb_div.TabStop = false;
            this.gb_div.Text = "Teilung";
            // 
            // radio_div_mod
            // 
            this.radio_div_mod.Location = new System.Drawing.Point(8, 16);
            this.radio_div_mod.Name = "radio_div_mod";
            this.radio_div_mod.Size = new System.Drawing.Size(110, 20);
            this.radio_div_mod.TabIndex = 0;
            this.radio_div_mod.Text = "Frei";
            this.radio_div_mod.Click += new System.EventHandler(this.radio_div_mod_Click);
            // 
            // radio_is_dlo
            // 
            this.radio_is_dlo.Location = new System.Drawing.Point(124, 16);
            this.radio_is_dlo.Name = "radio_is_dlo";
            this.radio_is_dlo.Size = new System.Drawing.Size(118, 20);
            this.radio_is_dlo.TabIndex = 1;
            this.radio_is_dlo.Text = "Gleichmäßig";
            this.radio_is_dlo.Click += new System.EventHandler(this.radio_is_dlo_Click);
            // 
            // lbl_rel
            // 
            this.lbl_rel.Location = new System.Drawing.Point(8, 42);
            this.lbl_rel.Name = "lbl_rel";
            this.lbl_rel.Size = new System.Drawing.Size(130, 20);
            this.lbl_rel.Text = "Verhältnis";
            // 
            // tb_rel
            // 
            this.tb_rel.Location = new System.Drawing.Point(144, 40);
            this.tb_rel.Name = "tb_rel";
            this.tb_rel.Size = new System.Drawing.Size(98, 20);
            this.tb_rel.TabIndex = 2;
            this.tb_rel.Validating += new System.ComponentModel.CancelEventHandler(this.tb_rel_Validating);
            // 
            // lbl_abs
            // 
            this.lbl_abs.Location = new System.Drawing.Point(8, 66);
            this.lbl_abs.Name = "lbl_abs";
            this.lbl_abs.Size = new System.Drawing.Size(130, 20);
            this.lbl_abs.Text = "Abstand";
            // 
            // tb_abs
            // 
            this.tb_abs.Location = new System.Drawing.Point(144, 64);
            this.tb_abs.Name = "tb_abs";
            this.tb_abs.Size = new System.Drawing.Size(98, 20);
            this.tb_abs.TabIndex = 3;
            this.tb_abs.Validating += new System.ComponentModel.CancelEventHandler(this.tb_abs_Validating);
            // 
            // lbl_offset
            // 
            this.lbl_offset.Location = new System.Drawing.Point(8, 90);
            this.lbl_offset.Name = "lbl_offset";
            this.lbl_offset.Size = new System.Drawing.Size(130, 20);
            this.lbl_offset.Text = "Versatz";
            // 
            // tb_offset
            // 
            this.tb_offset.Location = new System.Drawing.Point(144, 88);
            this.tb_offset.Name = "tb_offset";
            this.tb_offset.Size = new System.Drawing.Size(98, 20);
            this.tb_offset.TabIndex = 4;
            this.tb_offset.Validating += new System.ComponentModel.CancelEventHandler(this.tb_offset_Validating);
            // 
            // chk_colin_equal
            // 
            this.chk_colin_equal.Location = new System.Drawing.Point(8, 114);
            this.chk_colin_equal.Name = "chk_colin_equal";
            this.chk_colin_equal.Size = new System.Drawing.Size(234, 20);
            this.chk_colin_equal.TabIndex = 5;
            this.chk_colin_equal.Text = "Gegenüberliegende Achsen gleich";
            this.chk_colin_equal.CheckedChanged += new System.EventHandler(this.chk_colin_equal_CheckedChanged);
            // 
            // gb_prop
            // 
            this.gb_prop.Controls.Add(this.lbl_b0);
            this.gb_prop.Controls.Add(this.tb_b0_2);
            this.gb_prop.Controls.Add(this.lbl_depth);
            this.gb_prop.Controls.Add(this.tb_depth_2);
            this.gb_prop.Controls.Add(this.lbl_vt);
            this.gb_prop.Controls.Add(this.tb_vt_2);
            this.gb_prop.Controls.Add(this.chk_all_equal);
            this.gb_prop.Location = new System.Drawing.Point(282, 256);
            this.gb_prop.Name = "gb_prop";
            this.gb_prop.Size = new System.Drawing.Size(250, 118);
            this.gb_prop.TabIndex = 2;
            this.gb_prop.TabStop = false;
            this.gb_prop.Text = "Sprosse";
            // 
            // lbl_b0
            // 
            this.lbl_b0.Location = new System.Drawing.Point(8, 18);
            this.lbl_b0.Name = "lbl_b0";
            this.lbl_b0.Size = new System.Drawing.Size(130, 20);
            this.lbl_b0.Text = "Breite";
            // 
            // tb_b0_2
            // 
            this.tb_b0_2.Location = new System.Drawing.Point(144, 16);
            this.tb_b0_2.Name = "tb_b0_2";
            this.tb_b0_2.Size = new System.Drawing.Size(98, 20);
            this.tb_b0_2.TabIndex = 0;
            this.tb_b0_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_b0_2_Validating);
            // 
            // lbl_depth
            // 
            this.lbl_depth.Location = new System.Drawing.Point(8, 42);
            this.lbl_depth.Name = "lbl_depth";
            this.lbl_depth.Size = new System.Drawing.Size(130, 20);
            this.lbl_depth.Text = "Tiefe";
            // 
            // tb_depth_2
            // 
            this.tb_depth_2.Location = new System.Drawing.Point(144, 40);
            this.tb_depth_2.Name = "tb_depth_2";
            this.tb_depth_2.Size = new System.Drawing.Size(98, 20);
            this.tb_depth_2.TabIndex = 1;
            this.tb_depth_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_depth_2_Validating);
            // 
            // lbl_vt
            // 
            this.lbl_vt.Location = new System.Drawing.Point(8, 66);
            this.lbl_vt.Name = "lbl_vt";
            this.lbl_vt.Size = new System.Drawing.Size(130, 20);
            this.lbl_vt.Text = "Versatz Tiefe";
            // 
            // tb_vt_2
            // 
            this.tb_vt_2.Location = new System.Drawing.Point(144, 64);
            this.tb_vt_2.Name = "tb_vt_2";
            this.tb_vt_2.Size = new System.Drawing.Size(98, 20);
            this.tb_vt_2.TabIndex = 2;
            this.tb_vt_2.Validating += new System.ComponentModel.CancelEventHandler(this.tb_vt_2_Validating);
            // 
            // chk_all_equal
            // 
            this.chk_all_equal.Location = new System.Drawing.Point(8, 90);
            this.chk_all_equal.Name = "chk_all_equal";
            this.chk_all_equal.Size = new System.Drawing.Size(234, 20);
            this.chk_all_equal.TabIndex = 3;
            this.chk_all_equal.Text = "Alle Achsen gleich";
            this.chk_all_equal.CheckedChanged += new System.EventHandler(this.chk_all_equal_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Location = new System.Drawing.Point(301, 384);
            this.panel4.TabIndex = 3;
            // 
            // CysatorElemDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 418);
            this.Controls.Add(this.displayImage1);
            this.Controls.Add(this.gb_axis);
            this.Controls.Add(this.gb_div);
            this.Controls.Add(this.gb_prop);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CysatorElemDlg";
            this.ShowInTaskbar = false;
            this.Text = "Achsen";
            ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).EndInit();
            this.gb_axis.ResumeLayout(false);
            this.gb_div.ResumeLayout(false);
            this.gb_div.PerformLayout();
            this.gb_prop.ResumeLayout(false);
            this.gb_prop.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private SolriNia.Controls.CplDisplayImage displayImage1;
        private System.Windows.Forms.GroupBox gb_axis;
        private System.Windows.Forms.ListBox lb_ax_lst;
        private System.Windows.Forms.GroupBox gb_div;
        private System.Windows.Forms.RadioButton radio_div_mod;
        private System.Windows.Forms.RadioButton radio_is_dlo;
        private System.Windows.Forms.Label lbl_rel;
        private SolriNia.Controls.cplTextBox tb_rel;
        private System.Windows.Forms.Label lbl_abs;
        private SolriNia.Controls.cplTextBox tb_abs;
        private System.Windows.Forms.Label lbl_offset;
        private SolriNia.Controls.cplTextBox tb_offset;
        private System.Windows.Forms.CheckBox chk_colin_equal;
        private System.Windows.Forms.GroupBox gb_prop;
        private System.Windows.Forms.Label lbl_b0;
        private SolriNia.Controls.cplTextBox tb_b0_2;
        private System.Windows.Forms.Label lbl_depth;
        private SolriNia.Controls.cplTextBox tb_depth_2;
        private System.Windows.Forms.Label lbl_vt;
        private SolriNia.Controls.cplTextBox tb_vt_2;
        private System.Windows.Forms.CheckBox chk_all_equal;
    }
}
