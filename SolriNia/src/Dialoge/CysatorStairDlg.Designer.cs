using System.Drawing;
using System.Windows.Forms;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	partial class CysatorStairDlg
	{
		private System.ComponentModel.IContainer components = null;

		public CysatorStairDlg()
		{
			InitializeComponent();
			m_isInitialized = true;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// A label at (x, y) in parent.
		/// </summary>
		private static Label label(Control parent, string name, string text, int x, int y, int w)
		{
			Label l = new Label();
			l.Name = name;
			l.Text = text;
			l.Location = new Point(x, y + 3);
			l.Size = new Size(w, 17);
			parent.Controls.Add(l);
			return l;
		}

		/// <summary>
		/// A number box at (x, y) in parent with its label before it.
		/// </summary>
		private static cplTextBox numberBox(Control parent, string name, string text, int y, bool readOnly)
		{
			label(parent, name + "_lbl", text, 6, y, 150);
			cplTextBox tb = new cplTextBox();
			tb.Name = name;
			tb.Location = new Point(160, y);
			tb.Size = new Size(110, 20);
			tb.ReadOnly = readOnly;
			parent.Controls.Add(tb);
			return tb;
		}

		private static RadioButton radio(Control parent, string name, string text, int x, int y)
		{
			RadioButton r = new RadioButton();
			r.Name = name;
			r.Text = text;
			r.Location = new Point(x, y);
			r.Size = new Size(130, 20);
			parent.Controls.Add(r);
			return r;
		}

		private static Button button(Control parent, string name, string text, int x, int y, int w)
		{
			Button b = new Button();
			b.Name = name;
			b.Text = text;
			b.Location = new Point(x, y);
			b.Size = new Size(w, 23);
			parent.Controls.Add(b);
			return b;
		}

		private static Panel panel(Control parent, string name, int h)
		{
			Panel p = new Panel();
			p.Name = name;
			p.Location = new Point(6, 16);
			p.Size = new Size(280, h);
			parent.Controls.Add(p);
			return p;
		}

		private static void popup(CplModalPopup mp, string name, string text, int h)
		{
			mp.Name = name;
			mp.InternalButton.Name = name + "_btn";
			mp.InternalButton.Text = text;
			mp.InternalGroupBox.Size = new Size(292, h);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();
			// 
			// gb18: the flights of the stair and their kinds
			// 
			this.gb18 = new GroupBox();
			this.gb18.Name = "gb18";
			this.gb18.Text = "Läufe";
			this.gb18.Location = new Point(12, 6);
			this.gb18.Size = new Size(300, 206);
			this.c_lst_dgv = new DataGridView();
			this.c_lst_dgv.Name = "c_lst_dgv";
			this.c_lst_dgv.Location = new Point(6, 18);
			this.c_lst_dgv.Size = new Size(200, 150);
			this.c_lst_dgv.AllowUserToAddRows = false;
			this.c_lst_dgv.AllowUserToDeleteRows = false;
			this.c_lst_dgv.ReadOnly = true;
			this.c_lst_dgv.MultiSelect = false;
			this.c_lst_dgv.RowHeadersVisible = false;
			this.c_lst_dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.c_lst_dgv.Columns.Add("c_nr", "Nr.");
			this.c_lst_dgv.Columns.Add("c_type", "Art");
			this.c_lst_dgv.Columns[0].Width = 50;
			this.c_lst_dgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.c_lst_dgv.RowEnter += new DataGridViewCellEventHandler(this.c_lst_dgv_RowEnter);
			this.gb18.Controls.Add(this.c_lst_dgv);
			this.sym_lin_btn = button(this.gb18, "sym_lin_btn", "Gerade", 212, 18, 82);
			this.sym_p4_btn = button(this.gb18, "sym_p4_btn", "Viertel", 212, 44, 82);
			this.sym_p2_btn = button(this.gb18, "sym_p2_btn", "Halb", 212, 70, 82);
			this.sym_spindle_btn = button(this.gb18, "sym_spindle_btn", "Spindel", 212, 96, 82);
			this.sym_spiral_btn = button(this.gb18, "sym_spiral_btn", "Wendel", 212, 122, 82);
			this.add_btn = button(this.gb18, "add_btn", "Hinzufügen", 6, 174, 97);
			this.rem_btn = button(this.gb18, "rem_btn", "Entfernen", 109, 174, 97);
			this.course_type_lbl = label(this.gb18, "course_type_lbl", "", 212, 174, 82);
			this.sym_lin_btn.Click += (s, e) => cysator_stair_main_action0("sym_lin");
			this.sym_p4_btn.Click += (s, e) => cysator_stair_main_action0("sym_p4");
			this.sym_p2_btn.Click += (s, e) => cysator_stair_main_action0("sym_p2");
			this.sym_spindle_btn.Click += (s, e) => cysator_stair_main_action0("sym_spindle");
			this.sym_spiral_btn.Click += (s, e) => cysator_stair_main_action0("sym_spiral");
			this.add_btn.Click += (s, e) => cysator_stair_main_action0("add");
			this.rem_btn.Click += (s, e) => cysator_stair_main_action0("rem");
			// 
			// gb19: the segments and landings of the current flight
			// 
			this.gb19 = new GroupBox();
			this.gb19.Name = "gb19";
			this.gb19.Text = "Lauf";
			this.gb19.Location = new Point(12, 214);
			this.gb19.Size = new Size(300, 120);
			label(this.gb19, "segm_lbl", "Abschnitte", 6, 14, 140);
			label(this.gb19, "landing_lbl", "Podeste", 152, 14, 140);
			this.segm_lst = new ListBox();
			this.segm_lst.Name = "segm_lst";
			this.segm_lst.Location = new Point(6, 36);
			this.segm_lst.Size = new Size(140, 78);
			this.gb19.Controls.Add(this.segm_lst);
			this.landing_lst = new ListBox();
			this.landing_lst.Name = "landing_lst";
			this.landing_lst.Location = new Point(152, 36);
			this.landing_lst.Size = new Size(140, 78);
			this.gb19.Controls.Add(this.landing_lst);
			// 
			// the popups: properties, segments, landing
			// 
			this.cplFlowLayoutForPopup2 = new CplFlowLayoutForPopup();
			this.cplFlowLayoutForPopup2.Name = "cplFlowLayoutForPopup2";
			this.cplFlowLayoutForPopup2.Location = new Point(318, 6);
			this.cplFlowLayoutForPopup2.Size = new Size(300, 420);
			this.cplFlowLayoutForPopup2.AutoScroll = true;
			this.main_course_prop_mp = new CplModalPopup();
			popup(this.main_course_prop_mp, "main_course_prop_mp", "Eigenschaften", 250);
			this.main_course_segm_mp = new CplModalPopup();
			popup(this.main_course_segm_mp, "main_course_segm_mp", "Abschnitt", 60);
			this.main_course_landing_chk_mp = new CplModalPopup_Check();
			popup(this.main_course_landing_chk_mp, "main_course_landing_chk_mp", "Podest", 110);
			this.main_course_landing_chk_mp.InternalButton.Size = new Size(268, 23);
			this.main_platform_panel = new Panel();
			this.main_platform_panel.Name = "main_platform_panel";
			this.main_platform_panel.Size = new Size(292, 30);
			this.platform_height_lbl = label(this.main_platform_panel, "platform_height_lbl", "", 6, 3, 280);
			this.cplFlowLayoutForPopup2.Controls.Add(this.main_course_prop_mp);
			this.cplFlowLayoutForPopup2.Controls.Add(this.main_course_segm_mp);
			this.cplFlowLayoutForPopup2.Controls.Add(this.main_course_landing_chk_mp);
			this.cplFlowLayoutForPopup2.Controls.Add(this.main_platform_panel);
			this.main_course_prop_mp.InternalButton.Click += (s, e) => popup_action("main_course_prop", "PROP", this.main_course_prop_mp);
			this.main_course_segm_mp.InternalButton.Click += (s, e) => popup_action("main_course_segm", "SEGM", this.main_course_segm_mp);
			this.main_course_landing_chk_mp.InternalButton.Click += (s, e) => popup_action("main_course_landing", "LANDING", this.main_course_landing_chk_mp);
			this.main_course_landing_chk_mp.InternalCheckBox.CheckedChanged += (s, e) => type_action("is_landing");
			// 
			// properties of a course, a spindle and a spiral flight
			// 
			GroupBox gbProp = this.main_course_prop_mp.InternalGroupBox;
			this.main_course_prop_panel = panel(gbProp, "main_course_prop_panel", 60);
			this.height1_tb = numberBox(this.main_course_prop_panel, "height1_tb", "Höhe", 4, true);
			this.dir1_tb = numberBox(this.main_course_prop_panel, "dir1_tb", "Richtung", 30, true);

			this.main_spindle_prop_panel = panel(gbProp, "main_spindle_prop_panel", 228);
			this.dir2_tb = numberBox(this.main_spindle_prop_panel, "dir2_tb", "Drehwinkel", 4, false);
			this.radius_tb = numberBox(this.main_spindle_prop_panel, "radius_tb", "Spindelradius", 30, false);
			this.spd_step_tb = numberBox(this.main_spindle_prop_panel, "spd_step_tb", "Spindelstufe", 56, false);
			this.height3_tb = numberBox(this.main_spindle_prop_panel, "height3_tb", "Höhe", 82, false);
			this.height_pick3_btn = button(this.main_spindle_prop_panel, "height_pick3_btn", "<", 130, 81, 26);
			this.is_fix_radio = radio(this.main_spindle_prop_panel, "is_fix_radio", "Fest", 6, 108);
			this.is_over_radio = radio(this.main_spindle_prop_panel, "is_over_radio", "Überstand", 140, 108);
			Panel startPanel3 = new Panel { Name = "start_panel3", Location = new Point(0, 130), Size = new Size(280, 44) };
			this.main_spindle_prop_panel.Controls.Add(startPanel3);
			this.start_is_s3_radio = radio(startPanel3, "start_is_s3_radio", "Anfang Stufe", 6, 0);
			this.start_is_a3_radio = radio(startPanel3, "start_is_a3_radio", "Anfang Austritt", 140, 0);
			Panel endPanel3 = new Panel { Name = "end_panel3", Location = new Point(0, 176), Size = new Size(280, 44) };
			this.main_spindle_prop_panel.Controls.Add(endPanel3);
			this.end_is_s3_radio = radio(endPanel3, "end_is_s3_radio", "Ende Stufe", 6, 0);
			this.end_is_a3_radio = radio(endPanel3, "end_is_a3_radio", "Ende Austritt", 140, 0);

			this.main_spiral_prop_panel = panel(gbProp, "main_spiral_prop_panel", 228);
			this.dir3_tb = numberBox(this.main_spiral_prop_panel, "dir3_tb", "Drehwinkel", 4, false);
			this.width3_tb = numberBox(this.main_spiral_prop_panel, "width3_tb", "Laufbreite", 30, false);
			this.rc2_tb = numberBox(this.main_spiral_prop_panel, "rc2_tb", "Innenradius", 56, false);
			this.height4_tb = numberBox(this.main_spiral_prop_panel, "height4_tb", "Höhe", 82, false);
			this.height_pick4_btn = button(this.main_spiral_prop_panel, "height_pick4_btn", "<", 130, 81, 26);
			Panel startPanel4 = new Panel { Name = "start_panel4", Location = new Point(0, 130), Size = new Size(280, 44) };
			this.main_spiral_prop_panel.Controls.Add(startPanel4);
			this.start_is_s4_radio = radio(startPanel4, "start_is_s4_radio", "Anfang Stufe", 6, 0);
			this.start_is_a4_radio = radio(startPanel4, "start_is_a4_radio", "Anfang Austritt", 140, 0);
			Panel endPanel4 = new Panel { Name = "end_panel4", Location = new Point(0, 176), Size = new Size(280, 44) };
			this.main_spiral_prop_panel.Controls.Add(endPanel4);
			this.end_is_s4_radio = radio(endPanel4, "end_is_s4_radio", "Ende Stufe", 6, 0);
			this.end_is_a4_radio = radio(endPanel4, "end_is_a4_radio", "Ende Austritt", 140, 0);

			this.dir2_tb.Validating += (s, e) => { if (edited(this.dir2_tb)) cysator_stair_main_spindle_action("dir"); };
			this.radius_tb.Validating += (s, e) => { if (edited(this.radius_tb)) cysator_stair_main_spindle_action("radius"); };
			this.spd_step_tb.Validating += (s, e) => { if (edited(this.spd_step_tb)) cysator_stair_main_spindle_action("spd_step"); };
			this.height3_tb.Validating += (s, e) => { if (edited(this.height3_tb)) cysator_stair_main_spindle_action("height"); };
			this.height_pick3_btn.Click += (s, e) => cysator_stair_main_spindle_action("height_pick");
			this.is_fix_radio.Click += (s, e) => cysator_stair_main_spindle_action("is_fix");
			this.is_over_radio.Click += (s, e) => cysator_stair_main_spindle_action("is_over");
			this.start_is_s3_radio.Click += (s, e) => cysator_stair_main_spindle_action("start_is_s");
			this.start_is_a3_radio.Click += (s, e) => cysator_stair_main_spindle_action("start_is_a");
			this.end_is_s3_radio.Click += (s, e) => cysator_stair_main_spindle_action("end_is_s");
			this.end_is_a3_radio.Click += (s, e) => cysator_stair_main_spindle_action("end_is_a");
			this.dir3_tb.Validating += (s, e) => { if (edited(this.dir3_tb)) cysator_stair_main_spiral_action("dir"); };
			this.width3_tb.Validating += (s, e) => { if (edited(this.width3_tb)) cysator_stair_main_spiral_action("width"); };
			this.rc2_tb.Validating += (s, e) => { if (edited(this.rc2_tb)) cysator_stair_main_spiral_action("rc"); };
			this.height4_tb.Validating += (s, e) => { if (edited(this.height4_tb)) cysator_stair_main_spiral_action("height"); };
			this.height_pick4_btn.Click += (s, e) => cysator_stair_main_spiral_action("height_pick");
			this.start_is_s4_radio.Click += (s, e) => cysator_stair_main_spiral_action("start_is_s");
			this.start_is_a4_radio.Click += (s, e) => cysator_stair_main_spiral_action("start_is_a");
			this.end_is_s4_radio.Click += (s, e) => cysator_stair_main_spiral_action("end_is_s");
			this.end_is_a4_radio.Click += (s, e) => cysator_stair_main_spiral_action("end_is_a");
			// 
			// segment of a course
			// 
			this.segm_width_tb = numberBox(this.main_course_segm_mp.InternalGroupBox, "segm_width_tb", "Laufbreite", 18, true);
			// 
			// landings of a course, a spindle and a spiral flight
			// 
			GroupBox gbLanding = this.main_course_landing_chk_mp.InternalGroupBox;
			this.main_course_landing_panel = panel(gbLanding, "main_course_landing_panel", 30);
			this.course_landing_lbl = label(this.main_course_landing_panel, "course_landing_lbl", "", 0, 4, 280);

			this.main_spindle_landing_panel = panel(gbLanding, "main_spindle_landing_panel", 88);
			this.landing_angle_tb = numberBox(this.main_spindle_landing_panel, "landing_angle_tb", "Lage (Winkel)", 4, false);
			this.landing_dir_tb = numberBox(this.main_spindle_landing_panel, "landing_dir_tb", "Richtung", 30, false);
			this.landing_minus_btn = button(this.main_spindle_landing_panel, "landing_minus_btn", "-", 160, 56, 40);
			this.landing_plus_btn = button(this.main_spindle_landing_panel, "landing_plus_btn", "+", 206, 56, 40);
			this.height4_lbl = label(this.main_spindle_landing_panel, "height4_lbl", "", 6, 56, 140);
			this.landing_angle_tb.Validating += (s, e) => { if (edited(this.landing_angle_tb)) cysator_stair_main_spindle_action("landing_angle"); };
			this.landing_dir_tb.Validating += (s, e) => { if (edited(this.landing_dir_tb)) cysator_stair_main_spindle_action("landing_dir"); };
			this.landing_minus_btn.Click += (s, e) => cysator_stair_main_spindle_action("landing-");
			this.landing_plus_btn.Click += (s, e) => cysator_stair_main_spindle_action("landing+");

			this.main_spiral_landing_panel = panel(gbLanding, "main_spiral_landing_panel", 88);
			this.landing_angle2_tb = numberBox(this.main_spiral_landing_panel, "landing_angle2_tb", "Lage (Winkel)", 4, false);
			this.landing_dir2_tb = numberBox(this.main_spiral_landing_panel, "landing_dir2_tb", "Richtung", 30, false);
			this.landing_minus2_btn = button(this.main_spiral_landing_panel, "landing_minus2_btn", "-", 160, 56, 40);
			this.landing_plus2_btn = button(this.main_spiral_landing_panel, "landing_plus2_btn", "+", 206, 56, 40);
			this.landing_angle2_tb.Validating += (s, e) => { if (edited(this.landing_angle2_tb)) cysator_stair_main_spiral_action("landing_angle"); };
			this.landing_dir2_tb.Validating += (s, e) => { if (edited(this.landing_dir2_tb)) cysator_stair_main_spiral_action("landing_dir"); };
			this.landing_minus2_btn.Click += (s, e) => cysator_stair_main_spiral_action("landing-");
			this.landing_plus2_btn.Click += (s, e) => cysator_stair_main_spiral_action("landing+");
			// 
			// preview and error line
			// 
			this.img_dp = new CplDisplayImage();
			((System.ComponentModel.ISupportInitialize)(this.img_dp)).BeginInit();
			this.img_dp.Name = "img_dp";
			this.img_dp.Location = new Point(12, 340);
			this.img_dp.Size = new Size(300, 200);
			this.img_dp.TabStop = false;
			((System.ComponentModel.ISupportInitialize)(this.img_dp)).EndInit();
			this.error_pb = new PictureBox();
			this.error_pb.Name = "error_pb";
			this.error_pb.Location = new Point(318, 432);
			this.error_pb.Size = new Size(16, 16);
			this.error_pb.Image = global::SolriNia.Properties.Resources.attention;
			this.error_pb.Visible = false;
			this.err_msg_lbl = new Label();
			this.err_msg_lbl.Name = "err_msg_lbl";
			this.err_msg_lbl.Location = new Point(338, 432);
			this.err_msg_lbl.Size = new Size(280, 40);
			// 
			// panel4
			// 
			this.panel4.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.panel4.Location = new Point(387, 516);
			this.panel4.TabIndex = 10;
			// 
			// CysatorStairDlg
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(630, 550);
			this.Controls.Add(this.gb18);
			this.Controls.Add(this.gb19);
			this.Controls.Add(this.cplFlowLayoutForPopup2);
			this.Controls.Add(this.img_dp);
			this.Controls.Add(this.error_pb);
			this.Controls.Add(this.err_msg_lbl);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CysatorStairDlg";
			this.ShowInTaskbar = false;
			this.Text = "Treppe";
			this.ResumeLayout(false);
		}

		#endregion

		private GroupBox gb18;
		private DataGridView c_lst_dgv;
		private Button sym_lin_btn, sym_p4_btn, sym_p2_btn, sym_spindle_btn, sym_spiral_btn, add_btn, rem_btn;
		private Label course_type_lbl;
		private GroupBox gb19;
		private ListBox segm_lst, landing_lst;
		private CplFlowLayoutForPopup cplFlowLayoutForPopup2;
		private CplModalPopup main_course_prop_mp, main_course_segm_mp;
		private CplModalPopup_Check main_course_landing_chk_mp;
		private Panel main_course_prop_panel, main_spindle_prop_panel, main_spiral_prop_panel;
		private Panel main_course_landing_panel, main_spindle_landing_panel, main_spiral_landing_panel, main_platform_panel;
		private cplTextBox height1_tb, dir1_tb, segm_width_tb;
		private cplTextBox dir2_tb, radius_tb, spd_step_tb, height3_tb;
		private cplTextBox dir3_tb, width3_tb, rc2_tb, height4_tb;
		private cplTextBox landing_angle_tb, landing_dir_tb, landing_angle2_tb, landing_dir2_tb;
		private Button height_pick3_btn, height_pick4_btn, landing_minus_btn, landing_plus_btn, landing_minus2_btn, landing_plus2_btn;
		private RadioButton is_fix_radio, is_over_radio;
		private RadioButton start_is_s3_radio, start_is_a3_radio, end_is_s3_radio, end_is_a3_radio;
		private RadioButton start_is_s4_radio, start_is_a4_radio, end_is_s4_radio, end_is_a4_radio;
		private Label course_landing_lbl, height4_lbl, platform_height_lbl, err_msg_lbl;
		private PictureBox error_pb;
		private CplDisplayImage img_dp;
	}
}
