using System;
using System.Globalization;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// CysatorStairDlg: the start of the dialog, the defaults of the flights list and of the
	/// course, spiral and platform panels, the events of the shared popups, and the stair
	/// calculation (steps, outlines, landings) the actions and the previews read.
	/// </summary>
	public partial class CysatorStairDlg : CplForm
	{
		/// <summary>
		/// Row of the flights list last entered.
		/// </summary>
		private int m_curRow;
		/// <summary>
		/// Scale of the lengths shown in labels (drawing units per stored unit).
		/// </summary>
		private double m_scale = 1.0;

		/// <summary>Number boxes, then the flights list and the panels of the current flight.</summary>
		public override void DlgInit()
		{
			m_bez = "STAIR";
			Main.cfgGet("CURVER", ref m_curVer);

			cplEditProp prop = new cplEditProp();
			prop.type = cplTextBox.type.kFloat;
			prop.format = (lFormat)getFormat();
			prop.prec = 2;
			foreach (cplTextBox tb in new cplTextBox[] { height1_tb, segm_width_tb, radius_tb, spd_step_tb, height3_tb, width3_tb, rc2_tb, height4_tb })
				tb.setEditFlags(prop);
			prop.type = cplTextBox.type.kAngle;
			foreach (cplTextBox tb in new cplTextBox[] { dir1_tb, dir2_tb, dir3_tb, landing_angle_tb, landing_dir_tb, landing_angle2_tb, landing_dir2_tb })
				tb.setEditFlags(prop);

			cysator_stair_defaults0();
			cysator_stair_main_defaults0();
		}

		/// <summary>
		/// Whether the user typed into the box since it was last read (the form validates every box on closing).
		/// </summary>
		private static bool edited(TextBox tb)
		{
			bool m = tb.Modified;
			tb.Modified = false;
			return m;
		}

		/// <summary>
		/// The current flight's kind (*STAIR*/COURSE_MODE).
		/// </summary>
		private static string course_mode()
		{
			string mode = "";
			Main.cfgGet(new object[] { "*STAIR*", "COURSE_MODE" }, ref mode);
			return mode;
		}

		/// <summary>
		/// A popup button: spindle and spiral flights take it as their action key; a course keeps
		/// its open popup in *STAIR*/COURSE_POPUP (pressed again: closed).
		/// </summary>
		private void popup_action(string key, string popup, CplModalPopup mp)
		{
			string mode = course_mode();
			if (mode == "SPINDLE")
				cysator_stair_main_spindle_action(key);
			else if (mode == "SPIRAL")
				cysator_stair_main_spiral_action(key);
			else if (!m_defaults_is_running)
			{
				string v = "";
				Main.cfgGet(new object[] { "*STAIR*", "COURSE_POPUP" }, ref v);
				Main.cfgSet(new object[] { "*STAIR*", "COURSE_POPUP" }, v != popup ? popup : null);
				cysator_stair_main_defaults0();
			}
		}

		/// <summary>
		/// A control shared by the spindle and spiral panels: the action of the current flight's kind.
		/// </summary>
		private void type_action(string key)
		{
			string mode = course_mode();
			if (mode == "SPINDLE")
				cysator_stair_main_spindle_action(key);
			else if (mode == "SPIRAL")
				cysator_stair_main_spiral_action(key);
		}

		private void c_lst_dgv_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (m_defaults_is_running)
				return;
			m_curRow = e.RowIndex;
			cysator_stair_main_action0("c_lst");
		}

		/// <summary>
		/// Opens the stair being edited (an unopened pointer where there is none).
		/// </summary>
		private static DtaFilePointer open_stair()
		{
			Ename e = new Ename();
			if (Main.editObj(ref e, "STAIR"))
				return DtaFilePointer.open(DtaType.DATABASE, DtaFilePointer.kReadWrite, (object)e, (object)null);
			return new DtaFilePointer();
		}

		/// <summary>
		/// The sorted keys below key in obj.
		/// </summary>
		private static object[] sorted_dir(DtaFilePointer obj, object[] key)
		{
			object[] ids = new object[0];
			if (obj != null && obj.dir(key, ref ids))
				Array.Sort<object>(ids);
			return CplArray.Remove<object>(ids, "");
		}

		/// <summary>
		/// The active flight: *STAIR*/ACT where it names one, else the first.
		/// </summary>
		private static int act_course(object[] ids)
		{
			int act = 0;
			Main.cfgGet(new object[] { "*STAIR*", "ACT" }, ref act);
			if (!CplArray.Contains<object>(ids, act) && ids.Length > 0 && ids[0] is int)
				act = (int)ids[0];
			return act;
		}

		/// <summary>
		/// The text of a flight kind.
		/// </summary>
		private static string type_text(string type)
		{
			switch (type)
			{
				case "COURSE": return Main.getMsg("CYSATOR_STAIR_001", "Lauf");
				case "SPINDLE": return Main.getMsg("CYSATOR_STAIR_002", "Spindel");
				case "SPIRAL": return Main.getMsg("CYSATOR_STAIR_003", "Wendel");
				case "PLATFORM": return Main.getMsg("CYSATOR_STAIR_004", "Podest");
			}
			return type;
		}

		/// <summary>The dialog's title, the flights list and the preview.</summary>
		private void cysator_stair_defaults0()
		{
			setFormText("", Main.getMsg("CYSATOR_STAIR_000", "Treppe"));
			cysator_stair_main_clst_defaults();
			cysator_stair_image();
		}

		/// <summary>The flights list: number and kind of each flight, the active one selected.</summary>
		private void cysator_stair_main_clst_defaults()
		{
			bool running = m_defaults_is_running;
			m_defaults_is_running = true;
			DtaFilePointer fp = open_stair();
			object[] ids = sorted_dir(fp, new object[] { "C" });
			int act = act_course(ids);
			c_lst_dgv.Rows.Clear();
			foreach (object id in ids)
			{
				string type = "";
				fp.lobjGet(new object[] { "C", id, "TYPE" }, ref type);
				c_lst_dgv.Rows.Add(id.ToString(), type_text(type));
			}
			int row = CplArray.IndexOf<object>(ids, act);
			if (row >= 0)
			{
				c_lst_dgv.CurrentCell = c_lst_dgv.Rows[row].Cells[0];
				c_lst_dgv.Rows[row].Selected = true;
				m_curRow = row;
			}
			rem_btn.Enabled = ids.Length > 0;
			DtaFilePointer.close(ref fp);
			m_defaults_is_running = running;
		}

		/// <summary>Marks the symbol button of the flight's shape (LIN P4 P2 SPINDLE SPIRAL) and names shape and side.</summary>
		private void cysator_stair_course_type_image(string type, string side)
		{
			Button[] buttons = { sym_lin_btn, sym_p4_btn, sym_p2_btn, sym_spindle_btn, sym_spiral_btn };
			string[] types = { "LIN", "P4", "P2", "SPINDLE", "SPIRAL" };
			for (int i = 0; i < buttons.Length; i++)
			{
				bool on = types[i] == type;
				buttons[i].FlatStyle = on ? FlatStyle.Flat : FlatStyle.Standard;
				buttons[i].BackColor = on ? System.Drawing.SystemColors.Highlight : System.Drawing.SystemColors.Control;
			}
			course_type_lbl.Text = side == "L" ? Main.getMsg("CYSATOR_STAIR_010", "links") : side == "R" ? Main.getMsg("CYSATOR_STAIR_011", "rechts") : "";
		}

		/// <summary>The segments of flight number: side and width of each.</summary>
		private void cysator_stair_segm_txt_lst(DtaFilePointer fp, int number)
		{
			segm_lst.Items.Clear();
			foreach (object k in sorted_dir(fp, new object[] { "C", number, "SEGM" }))
			{
				string side = "";
				double width = 0;
				fp.lobjGet(new object[] { "C", number, "SEGM", k, "SIDE" }, ref side);
				fp.lobjGet(new object[] { "C", number, "SEGM", k, "WIDTH" }, ref width);
				string w = "";
				Methods.LabelFormatVal(ref w, width * m_scale, "kFloat", 0, (lFormat)getFormat(), true);
				segm_lst.Items.Add(String.Concat(k, ": ", side, " ", w));
			}
		}

		/// <summary>The landings of flight number: the angle of each (degrees).</summary>
		private void cysator_stair_landing_txt_lst(DtaFilePointer fp, int number)
		{
			landing_lst.Items.Clear();
			foreach (object k in sorted_dir(fp, new object[] { "C", number, "LANDING" }))
			{
				double angle = 0;
				fp.lobjGet(new object[] { "C", number, "LANDING", k, "ANGLE" }, ref angle);
				landing_lst.Items.Add(String.Concat(k, ": ", Math.Round(angle * 180.0 / Math.PI, 1).ToString(CultureInfo.InvariantCulture), "°"));
			}
		}

		/// <summary>The panels of a course: height and direction, the current segment's width, its landings, the preview.</summary>
		private void cysator_stair_main_course_defaults()
		{
			bool running = m_defaults_is_running;
			m_defaults_is_running = true;
			DtaFilePointer fp = open_stair();
			int number = act_course(sorted_dir(fp, new object[] { "C" }));
			double height = 0; fp.lobjGet(new object[] { "C", number, "HEIGHT" }, ref height);
			double dir = 0; fp.lobjGet(new object[] { "C", number, "ANG" }, ref dir);
			int segm = 0; Main.cfgGet(new object[] { "*STAIR*", "SEGM" }, ref segm);
			double width = 0; fp.lobjGet(new object[] { "C", number, "SEGM", segm, "WIDTH" }, ref width);
			string side = ""; fp.lobjGet(new object[] { "C", number, "SEGM", 0, "SIDE" }, ref side);
			object[] lands = sorted_dir(fp, new object[] { "C", number, "LANDING" });

			cysator_stair_main_clst_defaults();
			cysator_stair_course_type_image(cpl_stair_segment_ctype(fp, number), side);
			height1_tb.setVal(height);
			dir1_tb.setVal(dir);
			segm_width_tb.setVal(width);
			main_course_landing_chk_mp.InternalCheckBox.Checked = lands.Length > 0;
			course_landing_lbl.Text = lands.Length > 0 ? String.Concat(lands.Length, " ", type_text("PLATFORM")) : "";
			cysator_stair_segm_txt_lst(fp, number);
			cysator_stair_landing_txt_lst(fp, number);
			DataItem calc = cpl_stair_calc(fp);
			show_error(calc.get(new object[] { "C", number, "ERROR" }));

			DataItem env = Main.cfgGet("*STAIR*");
			if (env != null)
			{
				env.set("ACT", number);
				env.set("SEGM", segm);
				env.set("MODE", "COURSE");
				cpl_dcl_image_stair(fp, env);
			}
			string v = "";
			Main.cfgGet(new object[] { "*STAIR*", "COURSE_POPUP" }, ref v);
			switch (v)
			{
				case "PROP": cplFlowLayoutForPopup2.UpdateView(main_course_prop_mp); break;
				case "SEGM": cplFlowLayoutForPopup2.UpdateView(main_course_segm_mp); break;
				case "LANDING": cplFlowLayoutForPopup2.UpdateView(main_course_landing_chk_mp); break;
				default: cplFlowLayoutForPopup2.CloseAll(); break;
			}
			DtaFilePointer.close(ref fp);
			m_defaults_is_running = running;
		}

		/// <summary>
		/// Shows the calculation's error of the flight (its MSG), or none.
		/// </summary>
		private void show_error(DataItem error)
		{
			string msg = "";
			if (error != null)
				error.get("MSG", ref msg);
			error_pb.Visible = error != null;
			err_msg_lbl.Text = msg;
		}

		/// <summary>The panels of a spiral flight, as the spindle defaults fill theirs: angle, width, inner radius, height, start and end, landing.</summary>
		private void cysator_stair_main_spiral_defaults()
		{
			m_defaults_is_running = true;
			DtaFilePointer fp = open_stair();
			int number = act_course(sorted_dir(fp, new object[] { "C" }));
			double height = 0; fp.lobjGet(new object[] { "C", number, "HEIGHT" }, ref height);
			double dir = 0; fp.lobjGet(new object[] { "C", number, "ANG" }, ref dir);
			double rc = 0; fp.lobjGet(new object[] { "C", number, "RC" }, ref rc);
			double width = 0; fp.lobjGet(new object[] { "C", number, "SEGM", 0, "WIDTH" }, ref width);
			string side = ""; fp.lobjGet(new object[] { "C", number, "SEGM", 0, "SIDE" }, ref side);
			cpl_stair_calc(fp);
			object[] lands = sorted_dir(fp, new object[] { "C", number, "LANDING" });
			bool is_landing = lands.Length > 0;
			int lnd = is_landing && lands[0] is int ? (int)lands[0] : 0;
			double angle = 0; fp.lobjGet(new object[] { "C", number, "LANDING", lnd, "ANGLE" }, ref angle);
			double dir2 = 0; fp.lobjGet(new object[] { "C", number, "LANDING", lnd, "DIR" }, ref dir2);
			Main.cfgSet(new object[] { "*STAIR*", "ACT" }, number);
			string v = "";
			Main.cfgGet(new object[] { "*STAIR*", "SPIRAL_POPUP" }, ref v);

			cysator_stair_main_clst_defaults();
			cysator_stair_course_type_image("SPIRAL", side);
			dir3_tb.setVal(dir);
			width3_tb.setVal(width);
			rc2_tb.setVal(rc);
			height4_tb.setVal(height);
			string s = "";
			fp.lobjGet(new object[] { "C", number, "START", "STEP" }, ref s);
			start_is_a4_radio.Checked = (s == "A");
			start_is_s4_radio.Checked = (s != "A");
			s = "";
			fp.lobjGet(new object[] { "C", number, "END", "STEP" }, ref s);
			end_is_a4_radio.Checked = (s == "A");
			end_is_s4_radio.Checked = (s != "A");

			main_course_landing_chk_mp.InternalCheckBox.Checked = is_landing;
			landing_angle2_tb.Enabled = landing_dir2_tb.Enabled = landing_plus2_btn.Enabled = landing_minus2_btn.Enabled = is_landing;
			if (is_landing)
			{
				landing_angle2_tb.setVal(angle);
				landing_dir2_tb.setVal(dir2);
			}
			else
			{
				landing_angle2_tb.Text = "";
				landing_dir2_tb.Text = "";
			}
			cysator_stair_segm_txt_lst(fp, number);
			cysator_stair_landing_txt_lst(fp, number);
			show_error(null);
			cpl_dcl_image_stair(fp, Main.cfgGet("*STAIR*"));
			switch (v)
			{
				case "PROP": cplFlowLayoutForPopup2.UpdateView(main_course_prop_mp); break;
				case "LANDING": cplFlowLayoutForPopup2.UpdateView(main_course_landing_chk_mp); break;
				default: cplFlowLayoutForPopup2.CloseAll(); break;
			}
			DtaFilePointer.close(ref fp);
			m_defaults_is_running = false;
		}

		/// <summary>The platform panel: the height the platform lies at, and the preview.</summary>
		private void cysator_stair_main_platform_defaults()
		{
			bool running = m_defaults_is_running;
			m_defaults_is_running = true;
			DtaFilePointer fp = open_stair();
			int number = act_course(sorted_dir(fp, new object[] { "C" }));
			DataItem calc = cpl_stair_calc(fp);
			double z = 0;
			calc.get(new object[] { "C", number, "START", "HEIGHT" }, ref z);
			string s = "";
			Methods.LabelFormatVal(ref s, z * m_scale, "kFloat", 1, (lFormat)getFormat(), true);
			platform_height_lbl.Text = String.Concat(Main.getMsg("CYSATOR_STAIR_012", "Höhe"), " ", s);
			cysator_stair_main_clst_defaults();
			cysator_stair_course_type_image("PLATFORM", "");
			show_error(null);
			cpl_dcl_image_stair(fp, Main.cfgGet("*STAIR*"));
			DtaFilePointer.close(ref fp);
			m_defaults_is_running = running;
		}

		// ---------------------------------------------------------------- flights

		/// <summary>The shape of course act by its segments: one LIN, two P4 (quarter turn), three or more P2 (half turn).</summary>
		private static string cpl_stair_segment_ctype(DtaFilePointer obj, int act)
		{
			int n = sorted_dir(obj, new object[] { "C", act, "SEGM" }).Length;
			return n <= 1 ? "LIN" : n == 2 ? "P4" : "P2";
		}

		/// <summary>
		/// The next free flight number.
		/// </summary>
		private static int next_course(DtaFilePointer obj)
		{
			int n = 0;
			foreach (object id in sorted_dir(obj, new object[] { "C" }))
				if (id is int && (int)id >= n)
					n = (int)id + 1;
			return n;
		}

		/// <summary>
		/// Appends a platform after the last flight, reached from it as its landing; the number
		/// of the new platform.
		/// </summary>
		private static int cysator_stair_course_platform_add(DtaFilePointer obj)
		{
			int n = next_course(obj);
			obj.lobjSet(new object[] { "C", n, "TYPE" }, "PLATFORM");
			obj.lobjSet(new object[] { "C", n, "ARRIVE", "CONS" }, "LANDING");
			return n;
		}

		/// <summary>
		/// Appends a course after the last platform, leaving it as its landing, with the height,
		/// segment and beam of the course before the platform (the stair's defaults for the
		/// first); the number of the new course.
		/// </summary>
		private static int cysator_stair_course_course_add(DtaFilePointer obj)
		{
			int n = next_course(obj);
			if (n > 0)
				obj.lobjSet(new object[] { "C", n - 1, "DEPART", "CONS" }, "LANDING");
			obj.lobjSet(new object[] { "C", n, "TYPE" }, "COURSE");
			DataItem prev = n >= 2 ? obj.get(new object[] { "C", n - 2 }) : null;
			DataItem def = obj.get(new object[] { "DEFAULT", "COURSE" });
			DataItem from = prev != null ? prev : def;
			foreach (string k in new string[] { "HEIGHT", "ANG" })
			{
				double v = 0;
				if (from != null && from.get(k, ref v))
					obj.lobjSet(new object[] { "C", n, k }, v);
			}
			DataItem segm = from != null ? from.get(new object[] { "SEGM", 0 }) : null;
			if (segm != null)
				obj.set(new object[] { "C", n, "SEGM", 0 }, segm);
			else
				obj.lobjSet(new object[] { "C", n, "SEGM", 0, "SIDE" }, "R");
			DataItem beam = prev != null ? prev.get("BEAM") : obj.get(new object[] { "DEFAULT", "BEAM" });
			if (beam != null)
				obj.set(new object[] { "C", n, "BEAM" }, beam);
			return n;
		}

		/// <summary>
		/// The width of the stringer on side (LEFT, RIGHT) of course c: the course's
		/// BEAM/STRING/WIDTH where it is mounted on stringers (STRING, LADDER) on that side
		/// (BEAM/SIDE LEFT, RIGHT, or both where none is named), else 0.
		/// </summary>
		private static double cpl_stair_string_width(DtaFilePointer obj, int c, string side)
		{
			string mount = "";
			obj.lobjGet(new object[] { "C", c, "BEAM", "MOUNT" }, ref mount);
			if (mount != "STRING" && mount != "LADDER")
				return 0.0;
			string bside = "";
			obj.lobjGet(new object[] { "C", c, "BEAM", "SIDE" }, ref bside);
			if (bside != "" && bside != "BOTH" && bside != side)
				return 0.0;
			double w = 0.0;
			obj.lobjGet(new object[] { "C", c, "BEAM", "STRING", "WIDTH" }, ref w);
			return w;
		}

		// ---------------------------------------------------------------- calculation

		/// <summary>
		/// Calculates every flight of the stair and keeps the result in *STAIR_CALC*: per flight
		/// C/n the steps PROP (N risers of height H over the flight's HEIGHT, the rise DEFAULT/STEP/H
		/// aimed at; going A = DEFAULT/STEP/A; ANG the turn per step of a spindle or spiral),
		/// START/HEIGHT and END/HEIGHT (the flights stacked), the outline OUTL in plan, MTX, and
		/// ERROR where the flight cannot be built.
		/// </summary>
		private static DataItem cpl_stair_calc(DtaFilePointer obj)
		{
			DataItem calc = new DataItem();
			double z = 0.0;
			foreach (object id in sorted_dir(obj, new object[] { "C" }))
			{
				if (!(id is int)) continue;
				DataItem c = course_calc(obj, (int)id, z);
				double end = z;
				c.get(new object[] { "END", "HEIGHT" }, ref end);
				z = end;
				calc.set(new object[] { "C", id }, c);
			}
			Main.cfgSet("*STAIR_CALC*", calc);
			return calc;
		}

		/// <summary>Calculates course act alone (see cpl_stair_calc); ERROR names what to mend.</summary>
		private static DataItem cpl_stair_calc_course(DtaFilePointer obj, int act)
		{
			return course_calc(obj, act, 0.0);
		}

		/// <summary>
		/// Mends what the calculation's ERROR names: its KEY of segment SEGM in course C is set to
		/// VAL.
		/// </summary>
		private static void cpl_stair_course_error_handle(DtaFilePointer obj, DataItem error)
		{
			int c = 0, segm = 0;
			string key = "";
			double val = 0;
			if (error == null || !error.get("C", ref c) || !error.get("SEGM", ref segm) || !error.get("KEY", ref key) || !error.get("VAL", ref val))
				return;
			obj.lobjSet(new object[] { "C", c, "SEGM", segm, key }, val);
		}

		/// <summary>
		/// The calculation of flight n, starting at height z.
		/// </summary>
		private static DataItem course_calc(DtaFilePointer obj, int n, double z)
		{
			DataItem c = new DataItem();
			string type = "";
			obj.lobjGet(new object[] { "C", n, "TYPE" }, ref type);
			double height = 0; obj.lobjGet(new object[] { "C", n, "HEIGHT" }, ref height);
			double ang = 0; obj.lobjGet(new object[] { "C", n, "ANG" }, ref ang);
			double rise = 0; obj.lobjGet(new object[] { "DEFAULT", "STEP", "H" }, ref rise);
			double going = 0; obj.lobjGet(new object[] { "DEFAULT", "STEP", "A" }, ref going);
			if (type == "PLATFORM")
				height = 0.0;
			int count = (height > 0 && rise > 0) ? Math.Max(1, (int)Math.Round(height / rise)) : 0;

			c.set(new object[] { "PROP", "N" }, count);
			c.set(new object[] { "PROP", "H" }, count > 0 ? height / count : 0.0);
			c.set(new object[] { "PROP", "A" }, going);
			c.set(new object[] { "PROP", "ANG" }, count > 0 ? ang / count : 0.0);
			c.set(new object[] { "START", "HEIGHT" }, z);
			c.set(new object[] { "END", "HEIGHT" }, z + height);
			c.set("MTX", new Matrix3d());

			object[] segs = sorted_dir(obj, new object[] { "C", n, "SEGM" });
			double w0 = 0;
			obj.lobjGet(new object[] { "C", n, "SEGM", 0, "WIDTH" }, ref w0);
			foreach (object k in segs)
			{
				double w = 0;
				if (!obj.lobjGet(new object[] { "C", n, "SEGM", k, "WIDTH" }, ref w) || w <= 0)
				{
					double def = w0 > 0 ? w0 : 0;
					if (def <= 0) obj.lobjGet(new object[] { "DEFAULT", "COURSE", "WIDTH" }, ref def);
					if (def <= 0) continue;
					DataItem err = new DataItem();
					err.set("C", n);
					err.set("SEGM", k);
					err.set("KEY", "WIDTH");
					err.set("VAL", def);
					err.set("MSG", Main.getMsg("CYSATOR_STAIR_020", "Laufbreite fehlt"));
					c.set("ERROR", err);
					break;
				}
			}

			VertexArray outl = null;
			if (type == "SPINDLE" || type == "SPIRAL")
			{
				double r = 0;
				if (type == "SPINDLE") obj.lobjGet(new object[] { "C", n, "SPINDLE", "RADIUS" }, ref r);
				else obj.lobjGet(new object[] { "C", n, "RC" }, ref r);
				if (w0 > 0 && ang != 0)
					outl = sector(r, r + w0, ang);
			}
			else if (type == "COURSE" && w0 > 0 && count > 0 && going > 0)
				outl = rectangle(count * going, w0);
			if (outl != null)
				c.set("OUTL", outl);
			return c;
		}

		/// <summary>
		/// The closed outline of a flight of length l and width w along the x axis.
		/// </summary>
		private static VertexArray rectangle(double l, double w)
		{
			VertexArray vl = new VertexArray(new Vertex(new Point3d(0, 0), new Point3d(l, 0)));
			vl.append(new Point3d(l, w));
			vl.append(new Point3d(0, w));
			vl.append(new Point3d(0, 0));
			return vl;
		}

		/// <summary>
		/// The closed outline of a ring sector between radii r0 and r1 over the angle ang (from the x axis).
		/// </summary>
		private static VertexArray sector(double r0, double r1, double ang)
		{
			int steps = 16;
			VertexArray vl = new VertexArray(new Vertex(new Point3d(r0, 0), new Point3d(r1, 0)));
			for (int i = 1; i <= steps; i++)
			{
				double a = ang * i / steps;
				vl.append(new Point3d(r1 * Math.Cos(a), r1 * Math.Sin(a)));
			}
			for (int i = steps; i >= 0; i--)
			{
				double a = ang * i / steps;
				vl.append(new Point3d(r0 * Math.Cos(a), r0 * Math.Sin(a)));
			}
			return vl;
		}

		/// <summary>
		/// A landing for spindle flight number: at the middle step of the flight (its ANGLE the
		/// turn up to there), facing the flight's direction; null where the flight has fewer than
		/// two steps.
		/// </summary>
		private static DataItem cpl_stair_spindle_landing_init(DtaFilePointer obj, int number)
		{
			return landing_init(obj, number);
		}

		/// <summary>A landing for spiral flight number, as for a spindle flight.</summary>
		private static DataItem cpl_stair_spiral_landing_init(DtaFilePointer obj, int number)
		{
			return landing_init(obj, number);
		}

		private static DataItem landing_init(DtaFilePointer obj, int number)
		{
			DataItem c = course_calc(obj, number, 0.0);
			int count = 0; c.get(new object[] { "PROP", "N" }, ref count);
			double dang = 0; c.get(new object[] { "PROP", "ANG" }, ref dang);
			if (count < 2)
				return null;
			double dir = 0; obj.lobjGet(new object[] { "C", number, "ANG" }, ref dir);
			DataItem init = new DataItem();
			init.set(new object[] { 0, "ANGLE" }, (count / 2) * dang);
			init.set(new object[] { 0, "DIR" }, dir);
			return init;
		}

		// ---------------------------------------------------------------- images

		/// <summary>
		/// The solid of the stair: the outlines of its flights (*STAIR_CALC* env) extruded to the
		/// stair's height.
		/// </summary>
		private static void cpl_stair_slx(ref Solid solid, DtaFilePointer obj, DataItem env)
		{
			if (env == null) return;
			Vertex2Array regs = new Vertex2Array();
			double height = 0.0;
			object[] ids = new object[0];
			DataItem cs = env.get("C");
			if (cs != null) cs.getKeyList(ref ids);
			foreach (object id in ids)
			{
				VertexArray vl = new VertexArray();
				if (env.get(new object[] { "C", id, "OUTL" }, ref vl))
					regs.append(vl);
				double h = 0;
				if (env.get(new object[] { "C", id, "END", "HEIGHT" }, ref h))
					height = Math.Max(height, h);
			}
			if (regs.len() > 0 && height > 0)
				solid.extrude(regs, height);
		}

		/// <summary>
		/// The cross-section of the stair's beam of mount parm/MODE (N: none) in parm/VIEW: the
		/// steps' section (riser H, going A) of flight parm/ACT, with the stringers (RAIL: and
		/// the handrail) where mounted.
		/// </summary>
		private static void cpl_dcl_image_stair_cs(Gdx gdx, DtaFilePointer obj, DataItem parm)
		{
			if (gdx == null || obj == null || parm == null) return;
			string mode = ""; parm.get("MODE", ref mode);
			int act = 0; parm.get("ACT", ref act);
			int rail = 0; parm.get("RAIL", ref rail);
			double w = 0; obj.lobjGet(new object[] { "C", act, "SEGM", 0, "WIDTH" }, ref w);
			if (w <= 0) obj.lobjGet(new object[] { "DEFAULT", "COURSE", "WIDTH" }, ref w);
			double t = 0; obj.lobjGet(new object[] { "DEFAULT", "STEP", "T" }, ref t);
			uint col = GdxBasics.flag_make(0, Gdx.color.COLOR_AXIS);
			uint colHL = GdxBasics.flag_make(0, Gdx.color.COLOR_HL);
			if (w > 0 && t > 0)
				gdx.imageVl(null, col, rectangle(w, t));
			if (mode == "STRING" || mode == "LADDER")
			{
				double sw = 0; obj.lobjGet(new object[] { "DEFAULT", "BEAM", mode, "WIDTH" }, ref sw);
				double sh = 0; obj.lobjGet(new object[] { "DEFAULT", "BEAM", mode, "HEIGHT" }, ref sh);
				if (sw > 0 && sh > 0)
				{
					gdx.imageVl(null, colHL, rectangle(sw, sh).transformBy(translation(-sw, -0.5 * sh)));
					gdx.imageVl(null, colHL, rectangle(sw, sh).transformBy(translation(w, -0.5 * sh)));
				}
			}
			if (rail != 0)
			{
				double d = 0; obj.lobjGet(new object[] { "DEFAULT", "RAIL", "D" }, ref d);
				double h = 0; obj.lobjGet(new object[] { "DEFAULT", "RAIL", "H" }, ref h);
				if (d > 0)
					gdx.imageReg(null, colHL | 1, new Vertex2Array(Main.gOutline(22, new double[] { -0.5 * d }).transformBy(translation(0, t + h))));
			}
		}

		/// <summary>The section of one step of flight parm/ACT: riser H over going A, with the tread T.</summary>
		private static void cpl_dcl_image_stair_step(Gdx gdx, DtaFilePointer obj, DataItem parm)
		{
			if (gdx == null || obj == null || parm == null) return;
			int act = 0; parm.get("ACT", ref act);
			DataItem c = course_calc(obj, act, 0.0);
			double h = 0; c.get(new object[] { "PROP", "H" }, ref h);
			double a = 0; c.get(new object[] { "PROP", "A" }, ref a);
			double t = 0; obj.lobjGet(new object[] { "DEFAULT", "STEP", "T" }, ref t);
			if (a <= 0 || h <= 0) return;
			uint col = GdxBasics.flag_make(0, Gdx.color.COLOR_AXIS);
			uint colHL = GdxBasics.flag_make(0, Gdx.color.COLOR_HL);
			VertexArray line = new VertexArray(new Vertex(new Point3d(0, 0), new Point3d(0, h)));
			line.append(new Point3d(a, h));
			line.append(new Point3d(a, 2 * h));
			gdx.imageVl(null, col, line);
			if (t > 0)
				gdx.imageVl(null, colHL, rectangle(a, t).transformBy(translation(0, h - t)));
		}

		/// <summary>
		/// The matrix moving by (x, y).
		/// </summary>
		private static Matrix3d translation(double x, double y)
		{
			Matrix3d m = new Matrix3d();
			m.setTranslation(new Vector3d(x, y, 0));
			return m;
		}
	}
}
