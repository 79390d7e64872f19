using System;
using System.Windows.Forms;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// The grid dialog's controls: the administration panel (name, label, order number, country,
    /// the object and library buttons, the buttons that close the dialog to pick in the drawing),
    /// the outline panel (frame kind, hatch, dimension or text labelling) and the preview. Each
    /// control hands its key to cysator_grid_admin_action or cysator_grid_outl_parm_action.
    /// </summary>
    public partial class CysatorGridDlg
    {
        private GroupBox grpAdmin;
        private GroupBox grpOutl;
        private CplNameLabel lbl_name;
        private CplProdSysLabel lbl_prodsys;
        private Label lblLabel;
        private CplLabelTextBox tb_label;
        private CplLabelEditButton btn_label_edit;
        private Label lblOrder;
        private TextBox tb_order;
        private Label lblCountry;
        private CplCountryComboBox cb_country;
        private Label lbl_obj_label;
        private Button btn_restore;
        private Button btn_save;
        private Button btn_import;
        private Button btn_lib;
        private Button btn_ate;
        private Button btn_object;
        private Button btn_reset;
        private Button btn_start;
        private Button btn_isle_add;
        private Button btn_grid_del;
        private CheckBox chk_full2;
        private RadioButton radio_single;
        private RadioButton radio_hor;
        private RadioButton radio_ver;
        private RadioButton radio_rect;
        private CheckBox chk_is_hatch;
        private CheckBox chk_is_dim;
        private Button btn_dim_mode;
        private Label lbl_dimstyle2;
        private PictureBox pb_dim_annoscale;
        private Label lbl_dim_heff;
        private PictureBox pb_dim_color;
        private Label lbl_dim_layertxt;
        private CheckBox chk_is_txt2;
        private Button btn_outl_txtgen;
        private Button btn_outl_ldr;
        private Label lbl_dimstyle3;
        private PictureBox pb_annoscale2;
        private Label lbl_heff2;
        private PictureBox pb_color2;
        private Label lbl_layertxt2;
        private CplDisplayImage dp_img;

        public CysatorGridDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        #region Events
        private void tb_label_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cysator_grid_admin_action("label");
        }

        private void btn_label_edit_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("label_edit");
        }

        private void tb_order_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cysator_grid_admin_action("order");
        }

        private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
        {
            cysator_grid_admin_action("country");
        }

        private void btn_restore_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("restore");
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("save");
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("import");
        }

        private void btn_lib_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("lib");
        }

        private void btn_ate_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("ate");
        }

        private void btn_object_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("object");
        }

        private void btn_reset_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("reset");
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("start");
        }

        private void btn_isle_add_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("isle_add");
        }

        private void btn_grid_del_Click(object sender, EventArgs e)
        {
            cysator_grid_admin_action("grid_del");
        }

        private void chk_full2_CheckedChanged(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("full");
        }

        private void radio_single_Click(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("single");
        }

        private void radio_hor_Click(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("hor");
        }

        private void radio_ver_Click(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("ver");
        }

        private void radio_rect_Click(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("rect");
        }

        private void chk_is_hatch_CheckedChanged(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("is_hatch");
        }

        private void chk_is_dim_CheckedChanged(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("is_dim");
        }

        private void btn_dim_mode_Click(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("dim_mode");
        }

        private void chk_is_txt2_CheckedChanged(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("is_txt");
        }

        private void btn_outl_txtgen_Click(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("outl_txtgen");
        }

        private void btn_outl_ldr_Click(object sender, EventArgs e)
        {
            cysator_grid_outl_parm_action("outl_ldr");
        }
        #endregion

        #region Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAdmin = new System.Windows.Forms.GroupBox();
            this.grpOutl = new System.Windows.Forms.GroupBox();
            this.lbl_name = new SolriNia.Controls.CplNameLabel();
            this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
            this.lblLabel = new System.Windows.Forms.Label();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.lblOrder = new System.Windows.Forms.Label();
            this.tb_order = new System.Windows.Forms.TextBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.lbl_obj_label = new System.Windows.Forms.Label();
            this.btn_restore = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_import = new System.Windows.Forms.Button();
            this.btn_lib = new System.Windows.Forms.Button();
            this.btn_ate = new System.Windows.Forms.Button();
            this.btn_object = new System.Windows.Forms.Button();
            this.btn_reset = new System.Windows.Forms.Button();
            this.btn_start = new System.Windows.Forms.Button();
            this.btn_isle_add = new System.Windows.Forms.Button();
            this.btn_grid_del = new System.Windows.Forms.Button();
            this.chk_full2 = new System.Windows.Forms.CheckBox();
            this.radio_single = new System.Windows.Forms.RadioButton();
            this.radio_hor = new System.Windows.Forms.RadioButton();
            this.radio_ver = new System.Windows.Forms.RadioButton();
            this.radio_rect = new System.Windows.Forms.RadioButton();
            this.chk_is_hatch = new System.Windows.Forms.CheckBox();
            this.chk_is_dim = new System.Windows.Forms.CheckBox();
            this.btn_dim_mode = new System.Windows.Forms.Button();
            this.lbl_dimstyle2 = new System.Windows.Forms.Label();
            this.pb_dim_annoscale = new System.Windows.Forms.PictureBox();
            this.lbl_dim_heff = new System.Windows.Forms.Label();
            this.pb_dim_color = new System.Windows.Forms.PictureBox();
            this.lbl_dim_layertxt = new System.Windows.Forms.Label();
            this.chk_is_txt2 = new System.Windows.Forms.CheckBox();
            this.btn_outl_txtgen = new System.Windows.Forms.Button();
            this.btn_outl_ldr = new System.Windows.Forms.Button();
            this.lbl_dimstyle3 = new System.Windows.Forms.Label();
            this.pb_annoscale2 = new System.Windows.Forms.PictureBox();
            this.lbl_heff2 = new System.Windows.Forms.Label();
            this.pb_color2 = new System.Windows.Forms.PictureBox();
            this.lbl_layertxt2 = new System.Windows.Forms.Label();
            this.dp_img = new SolriNia.Controls.CplDisplayImage();
            this.panel4.SuspendLayout();
            this.grpAdmin.SuspendLayout();
            this.grpOutl.SuspendLayout();
            this.SuspendLayout();
            //
            // grpAdmin
            //
            this.grpAdmin.Location = new System.Drawing.Point(8, 8);
            this.grpAdmin.Name = "grpAdmin";
            this.grpAdmin.Size = new System.Drawing.Size(270, 318);
            this.grpAdmin.TabIndex = 1;
            this.grpAdmin.TabStop = false;
            this.grpAdmin.Text = "Rasterplan";
            //
            // grpOutl
            //
            this.grpOutl.Location = new System.Drawing.Point(282, 8);
            this.grpOutl.Name = "grpOutl";
            this.grpOutl.Size = new System.Drawing.Size(270, 318);
            this.grpOutl.TabIndex = 2;
            this.grpOutl.TabStop = false;
            this.grpOutl.Text = "Gitterrahmen";
            this.lbl_name.Location = new System.Drawing.Point(10, 20);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(250, 18);
            this.lbl_prodsys.Location = new System.Drawing.Point(10, 40);
            this.lbl_prodsys.Name = "lbl_prodsys";
            this.lbl_prodsys.Size = new System.Drawing.Size(250, 18);
            this.lblLabel.Location = new System.Drawing.Point(10, 66);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(90, 18);
            this.lblLabel.Text = "Bezeichnung";
            this.tb_label.Location = new System.Drawing.Point(100, 64);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(130, 20);
            this.tb_label.TabIndex = 0;
            this.tb_label.Validating += new System.ComponentModel.CancelEventHandler(this.tb_label_Validating);
            this.btn_label_edit.Location = new System.Drawing.Point(234, 63);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(26, 22);
            this.btn_label_edit.TabIndex = 1;
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            this.lblOrder.Location = new System.Drawing.Point(10, 92);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(90, 18);
            this.lblOrder.Text = "Ordnungsnr.";
            this.tb_order.Location = new System.Drawing.Point(100, 90);
            this.tb_order.Name = "tb_order";
            this.tb_order.Size = new System.Drawing.Size(160, 20);
            this.tb_order.TabIndex = 2;
            this.tb_order.Validating += new System.ComponentModel.CancelEventHandler(this.tb_order_Validating);
            this.lblCountry.Location = new System.Drawing.Point(10, 118);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(90, 18);
            this.lblCountry.Text = "Land";
            this.cb_country.Location = new System.Drawing.Point(100, 116);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(160, 21);
            this.cb_country.TabIndex = 3;
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            this.lbl_obj_label.Location = new System.Drawing.Point(10, 144);
            this.lbl_obj_label.Name = "lbl_obj_label";
            this.lbl_obj_label.Size = new System.Drawing.Size(250, 18);
            this.btn_restore.Location = new System.Drawing.Point(10, 168);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(122, 23);
            this.btn_restore.TabIndex = 4;
            this.btn_restore.Text = "Wiederherstellen";
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            this.btn_save.Location = new System.Drawing.Point(136, 168);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(122, 23);
            this.btn_save.TabIndex = 5;
            this.btn_save.Text = "Speichern";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            this.btn_import.Location = new System.Drawing.Point(10, 194);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(122, 23);
            this.btn_import.TabIndex = 6;
            this.btn_import.Text = "Importieren";
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            this.btn_lib.Location = new System.Drawing.Point(136, 194);
            this.btn_lib.Name = "btn_lib";
            this.btn_lib.Size = new System.Drawing.Size(122, 23);
            this.btn_lib.TabIndex = 7;
            this.btn_lib.Text = "Bibliothek";
            this.btn_lib.Click += new System.EventHandler(this.btn_lib_Click);
            this.btn_ate.Location = new System.Drawing.Point(10, 220);
            this.btn_ate.Name = "btn_ate";
            this.btn_ate.Size = new System.Drawing.Size(122, 23);
            this.btn_ate.TabIndex = 8;
            this.btn_ate.Text = "ATE";
            this.btn_ate.Click += new System.EventHandler(this.btn_ate_Click);
            this.btn_object.Location = new System.Drawing.Point(136, 220);
            this.btn_object.Name = "btn_object";
            this.btn_object.Size = new System.Drawing.Size(122, 23);
            this.btn_object.TabIndex = 9;
            this.btn_object.Text = "Objekt";
            this.btn_object.Click += new System.EventHandler(this.btn_object_Click);
            this.btn_reset.Location = new System.Drawing.Point(10, 246);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(122, 23);
            this.btn_reset.TabIndex = 10;
            this.btn_reset.Text = "Zurücksetzen";
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            this.btn_start.Location = new System.Drawing.Point(136, 246);
            this.btn_start.Name = "btn_start";
            this.btn_start.Size = new System.Drawing.Size(122, 23);
            this.btn_start.TabIndex = 11;
            this.btn_start.Text = "Rasterachse";
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            this.btn_isle_add.Location = new System.Drawing.Point(10, 272);
            this.btn_isle_add.Name = "btn_isle_add";
            this.btn_isle_add.Size = new System.Drawing.Size(122, 23);
            this.btn_isle_add.TabIndex = 12;
            this.btn_isle_add.Text = "Insel hinzufügen";
            this.btn_isle_add.Click += new System.EventHandler(this.btn_isle_add_Click);
            this.btn_grid_del.Location = new System.Drawing.Point(136, 272);
            this.btn_grid_del.Name = "btn_grid_del";
            this.btn_grid_del.Size = new System.Drawing.Size(122, 23);
            this.btn_grid_del.TabIndex = 13;
            this.btn_grid_del.Text = "Rasterplan löschen";
            this.btn_grid_del.Click += new System.EventHandler(this.btn_grid_del_Click);
            this.chk_full2.Location = new System.Drawing.Point(10, 20);
            this.chk_full2.Name = "chk_full2";
            this.chk_full2.Size = new System.Drawing.Size(140, 20);
            this.chk_full2.TabIndex = 0;
            this.chk_full2.Text = "Vollständig";
            this.chk_full2.CheckedChanged += new System.EventHandler(this.chk_full2_CheckedChanged);
            this.radio_single.Location = new System.Drawing.Point(10, 44);
            this.radio_single.Name = "radio_single";
            this.radio_single.Size = new System.Drawing.Size(125, 20);
            this.radio_single.TabIndex = 1;
            this.radio_single.Text = "Einzeilig";
            this.radio_single.Click += new System.EventHandler(this.radio_single_Click);
            this.radio_hor.Location = new System.Drawing.Point(140, 44);
            this.radio_hor.Name = "radio_hor";
            this.radio_hor.Size = new System.Drawing.Size(125, 20);
            this.radio_hor.TabIndex = 2;
            this.radio_hor.Text = "Horizontal";
            this.radio_hor.Click += new System.EventHandler(this.radio_hor_Click);
            this.radio_ver.Location = new System.Drawing.Point(10, 66);
            this.radio_ver.Name = "radio_ver";
            this.radio_ver.Size = new System.Drawing.Size(125, 20);
            this.radio_ver.TabIndex = 3;
            this.radio_ver.Text = "Vertikal";
            this.radio_ver.Click += new System.EventHandler(this.radio_ver_Click);
            this.radio_rect.Location = new System.Drawing.Point(140, 66);
            this.radio_rect.Name = "radio_rect";
            this.radio_rect.Size = new System.Drawing.Size(125, 20);
            this.radio_rect.TabIndex = 4;
            this.radio_rect.Text = "Rechteckig";
            this.radio_rect.Click += new System.EventHandler(this.radio_rect_Click);
            this.chk_is_hatch.Location = new System.Drawing.Point(10, 92);
            this.chk_is_hatch.Name = "chk_is_hatch";
            this.chk_is_hatch.Size = new System.Drawing.Size(200, 20);
            this.chk_is_hatch.TabIndex = 5;
            this.chk_is_hatch.Text = "Als schraffierte Fläche";
            this.chk_is_hatch.CheckedChanged += new System.EventHandler(this.chk_is_hatch_CheckedChanged);
            this.chk_is_dim.Location = new System.Drawing.Point(10, 118);
            this.chk_is_dim.Name = "chk_is_dim";
            this.chk_is_dim.Size = new System.Drawing.Size(160, 20);
            this.chk_is_dim.TabIndex = 6;
            this.chk_is_dim.Text = "Bemaßung";
            this.chk_is_dim.CheckedChanged += new System.EventHandler(this.chk_is_dim_CheckedChanged);
            this.btn_dim_mode.Location = new System.Drawing.Point(180, 116);
            this.btn_dim_mode.Name = "btn_dim_mode";
            this.btn_dim_mode.Size = new System.Drawing.Size(80, 23);
            this.btn_dim_mode.TabIndex = 7;
            this.btn_dim_mode.Text = "Einstellen...";
            this.btn_dim_mode.Click += new System.EventHandler(this.btn_dim_mode_Click);
            this.lbl_dimstyle2.Location = new System.Drawing.Point(20, 142);
            this.lbl_dimstyle2.Name = "lbl_dimstyle2";
            this.lbl_dimstyle2.Size = new System.Drawing.Size(120, 18);
            this.pb_dim_annoscale.Location = new System.Drawing.Point(144, 142);
            this.pb_dim_annoscale.Name = "pb_dim_annoscale";
            this.pb_dim_annoscale.Size = new System.Drawing.Size(16, 16);
            this.pb_dim_annoscale.TabStop = false;
            this.pb_dim_annoscale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_dim_heff.Location = new System.Drawing.Point(164, 142);
            this.lbl_dim_heff.Name = "lbl_dim_heff";
            this.lbl_dim_heff.Size = new System.Drawing.Size(50, 18);
            this.pb_dim_color.Location = new System.Drawing.Point(20, 164);
            this.pb_dim_color.Name = "pb_dim_color";
            this.pb_dim_color.Size = new System.Drawing.Size(16, 16);
            this.pb_dim_color.TabStop = false;
            this.pb_dim_color.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_dim_layertxt.Location = new System.Drawing.Point(40, 164);
            this.lbl_dim_layertxt.Name = "lbl_dim_layertxt";
            this.lbl_dim_layertxt.Size = new System.Drawing.Size(220, 18);
            this.chk_is_txt2.Location = new System.Drawing.Point(10, 190);
            this.chk_is_txt2.Name = "chk_is_txt2";
            this.chk_is_txt2.Size = new System.Drawing.Size(100, 20);
            this.chk_is_txt2.TabIndex = 8;
            this.chk_is_txt2.Text = "Text";
            this.chk_is_txt2.CheckedChanged += new System.EventHandler(this.chk_is_txt2_CheckedChanged);
            this.btn_outl_txtgen.Location = new System.Drawing.Point(110, 188);
            this.btn_outl_txtgen.Name = "btn_outl_txtgen";
            this.btn_outl_txtgen.Size = new System.Drawing.Size(74, 23);
            this.btn_outl_txtgen.TabIndex = 9;
            this.btn_outl_txtgen.Text = "Text...";
            this.btn_outl_txtgen.Click += new System.EventHandler(this.btn_outl_txtgen_Click);
            this.btn_outl_ldr.Location = new System.Drawing.Point(186, 188);
            this.btn_outl_ldr.Name = "btn_outl_ldr";
            this.btn_outl_ldr.Size = new System.Drawing.Size(74, 23);
            this.btn_outl_ldr.TabIndex = 10;
            this.btn_outl_ldr.Text = "Leader...";
            this.btn_outl_ldr.Click += new System.EventHandler(this.btn_outl_ldr_Click);
            this.lbl_dimstyle3.Location = new System.Drawing.Point(20, 214);
            this.lbl_dimstyle3.Name = "lbl_dimstyle3";
            this.lbl_dimstyle3.Size = new System.Drawing.Size(120, 18);
            this.pb_annoscale2.Location = new System.Drawing.Point(144, 214);
            this.pb_annoscale2.Name = "pb_annoscale2";
            this.pb_annoscale2.Size = new System.Drawing.Size(16, 16);
            this.pb_annoscale2.TabStop = false;
            this.pb_annoscale2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_heff2.Location = new System.Drawing.Point(164, 214);
            this.lbl_heff2.Name = "lbl_heff2";
            this.lbl_heff2.Size = new System.Drawing.Size(50, 18);
            this.pb_color2.Location = new System.Drawing.Point(20, 236);
            this.pb_color2.Name = "pb_color2";
            this.pb_color2.Size = new System.Drawing.Size(16, 16);
            this.pb_color2.TabStop = false;
            this.pb_color2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_layertxt2.Location = new System.Drawing.Point(40, 236);
            this.lbl_layertxt2.Name = "lbl_layertxt2";
            this.lbl_layertxt2.Size = new System.Drawing.Size(220, 18);
            this.dp_img.Location = new System.Drawing.Point(556, 8);
            this.dp_img.Name = "dp_img";
            this.dp_img.Size = new System.Drawing.Size(220, 318);
            this.dp_img.TabStop = false;
            this.dp_img.BackColor = System.Drawing.SystemColors.Window;
            this.grpAdmin.Controls.Add(this.lbl_name);
            this.grpAdmin.Controls.Add(this.lbl_prodsys);
            this.grpAdmin.Controls.Add(this.lblLabel);
            this.grpAdmin.Controls.Add(this.tb_label);
            this.grpAdmin.Controls.Add(this.btn_label_edit);
            this.grpAdmin.Controls.Add(this.lblOrder);
            this.grpAdmin.Controls.Add(this.tb_order);
            this.grpAdmin.Controls.Add(this.lblCountry);
            this.grpAdmin.Controls.Add(this.cb_country);
            this.grpAdmin.Controls.Add(this.lbl_obj_label);
            this.grpAdmin.Controls.Add(this.btn_restore);
            this.grpAdmin.Controls.Add(this.btn_save);
            this.grpAdmin.Controls.Add(this.btn_import);
            this.grpAdmin.Controls.Add(this.btn_lib);
            this.grpAdmin.Controls.Add(this.btn_ate);
            this.grpAdmin.Controls.Add(this.btn_object);
            this.grpAdmin.Controls.Add(this.btn_reset);
            this.grpAdmin.Controls.Add(this.btn_start);
            this.grpAdmin.Controls.Add(this.btn_isle_add);
            this.grpAdmin.Controls.Add(this.btn_grid_del);
            this.grpOutl.Controls.Add(this.chk_full2);
            this.grpOutl.Controls.Add(this.radio_single);
            this.grpOutl.Controls.Add(this.radio_hor);
            this.grpOutl.Controls.Add(this.radio_ver);
            this.grpOutl.Controls.Add(this.radio_rect);
            this.grpOutl.Controls.Add(this.chk_is_hatch);
            this.grpOutl.Controls.Add(this.chk_is_dim);
            this.grpOutl.Controls.Add(this.btn_dim_mode);
            this.grpOutl.Controls.Add(this.lbl_dimstyle2);
            this.grpOutl.Controls.Add(this.pb_dim_annoscale);
            this.grpOutl.Controls.Add(this.lbl_dim_heff);
            this.grpOutl.Controls.Add(this.pb_dim_color);
            this.grpOutl.Controls.Add(this.lbl_dim_layertxt);
            this.grpOutl.Controls.Add(this.chk_is_txt2);
            this.grpOutl.Controls.Add(this.btn_outl_txtgen);
            this.grpOutl.Controls.Add(this.btn_outl_ldr);
            this.grpOutl.Controls.Add(this.lbl_dimstyle3);
            this.grpOutl.Controls.Add(this.pb_annoscale2);
            this.grpOutl.Controls.Add(this.lbl_heff2);
            this.grpOutl.Controls.Add(this.pb_color2);
            this.grpOutl.Controls.Add(this.lbl_layertxt2);
            //
            // panel4
            //
            this.panel4.Location = new System.Drawing.Point(545, 336);
            this.panel4.TabIndex = 4;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            //
            // CysatorGridDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 368);
            this.Controls.Add(this.grpAdmin);
            this.Controls.Add(this.grpOutl);
            this.Controls.Add(this.dp_img);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CysatorGridDlg";
            this.Text = "Rasterplan";
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.grpAdmin.ResumeLayout(false);
            this.grpAdmin.PerformLayout();
            this.grpOutl.ResumeLayout(false);
            this.grpOutl.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Completes the grid object being edited, then fills the outline and administration
        /// panels from it.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("", "Rasterplan");
            m_helpTopic = "cysator_grid";
            Cpl_Net.Main.cfgGet("CURVER", ref m_curVer);
            m_bez = "GRID";

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "OK"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Help.Name, "DLG_003", "Hilfe"));
            upd("RSC", Controls);

            cysator_grid_init();
            cysator_grid_outl_parm_defaults();
            cysator_grid_admin_defaults();
        }
    }
}
