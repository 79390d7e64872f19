using System;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// The front dialog's defaults: the popups of the main page, the field page (fields, knee walls,
	/// head walls of the active element), the preview and its cell layout (*FRONT_CALC*).
	/// </summary>
	public partial class CysatorFrontDlg
	{
		/// <summary>Where the preview was last clicked (the field page's "img" action maps it to a cell).</summary>
		private System.Drawing.Point clickedPoint;

		public override void DlgInit()
		{
			Text = Main.getMsg("CYSATOR_FRONT_000", "Fassade");
			cysator_front_defaults0();
			cysator_front_main_defaults0();
			cysator_front_main_rough_defaults();
			cysator_front_field_defaults();
			cysator_front_setting_dim_defaults();
			cysator_front_setting_ldr_defaults();
		}

		/// <summary>The parts shared by every page: the object's name line and the field popups.</summary>
		private void cysator_front_defaults0()
		{
			bool running = m_defaults_is_running;
			m_defaults_is_running = true;
			Ename ename = new Ename();
			DtaFilePointer front = null;
			if (Main.editObj(ref ename, "FRONT")) front = DtaFilePointer.open(DtaType.DYNAMIC, DtaFilePointer.kReadWrite, ename, null);
			string field_class = "";
			Main.cfgGet(new object[] { "*FRONT*", "FIELD_CLASS" }, ref field_class);
			cysatorModalPopup_Check5.InternalCheckBox.Checked = front != null && front.get(new DataKey("FIELD")) != null;
			cysatorModalPopup_Check7.InternalCheckBox.Checked = front != null && front.get(new DataKey("KNEWALL")) != null;
			cysatorModalPopup_Check6.InternalCheckBox.Checked = front != null && front.get(new DataKey("HEADWALL")) != null;
			if (field_class == "FIELD") cysatorFlowLayoutForPopup2.UpdateView(cysatorModalPopup_Check5);
			else if (field_class == "KNEWALL") cysatorFlowLayoutForPopup2.UpdateView(cysatorModalPopup_Check7);
			else if (field_class == "HEADWALL") cysatorFlowLayoutForPopup2.UpdateView(cysatorModalPopup_Check6);
			else cysatorFlowLayoutForPopup2.CloseAll();
			DtaFilePointer.close(ref front);
			m_defaults_is_running = running;
		}

		private void cysator_front_main_page_image()
		{
			Ename ename = new Ename();
			DtaFilePointer front = null;
			if (Main.editObj(ref ename, "FRONT")) front = DtaFilePointer.open(DtaType.DYNAMIC, DtaFilePointer.kReadWrite, ename, null);
			cpl_dcl_image_front1(front, Main.cfgGet("*FRONT*"));
			DtaFilePointer.close(ref front);
		}

		/// <summary>The division popup: the preview of the divided front.</summary>
		private void cysator_front_main_div_defaults() { cysator_front_main_page_image(); }

		/// <summary>The gap popup: the preview with the gaps.</summary>
		private void cysator_front_main_gap_defaults() { cysator_front_main_page_image(); }

		/// <summary>The receptor popup: the preview with the receptors.</summary>
		private void cysator_front_main_receptor_defaults() { cysator_front_main_page_image(); }

		/// <summary>The splice popup: the preview with the splices.</summary>
		private void cysator_front_main_splice_defaults() { cysator_front_main_page_image(); }

		/// <summary>The field page: the active element of the class *FRONT*/FIELD_CLASS, its flags,
		/// span and infill.</summary>
		private void cysator_front_field_defaults()
		{
			bool running = m_defaults_is_running;
			m_defaults_is_running = true;
			Ename ename = new Ename();
			DtaFilePointer front = null;
			if (Main.editObj(ref ename, "FRONT")) front = DtaFilePointer.open(DtaType.DYNAMIC, DtaFilePointer.kReadWrite, ename, null);
			string field_class = "";
			Main.cfgGet(new object[] { "*FRONT*", "FIELD_CLASS" }, ref field_class);
			DataItem field_lst = cpl_front_field_lst(front, field_class);
			object[] keyLst = new object[0];
			field_lst.getKeyList(ref keyLst);
			int act_field = 0;
			Main.cfgGet(new object[] { "*FRONT*", "ACT_FIELD" }, ref act_field);
			if (keyLst.Length > 0 && !CplArray.Contains<object>(keyLst, act_field)) act_field = (int)keyLst[0];
			DataItem field = keyLst.Length > 0 ? field_lst.get(new DataKey(new object[] { act_field })) : null;
			bool is_field = field != null;
			if (field == null) field = new DataItem();
			int hor = 1, ver = 1, left = 0, sill = 0;
			field.get("HOR", ref hor);
			field.get("VER", ref ver);
			field.get("LEFT", ref left);
			field.get("SILL", ref sill);
			int flag = 0;
			chk_is_head.Checked = field.get("IS_HEAD", ref flag) && flag == 1;
			flag = 0; chk_is_sill.Checked = field.get("IS_SILL", ref flag) && flag == 1;
			flag = 0; chk_is_extend.Checked = field.get("IS_EXTEND", ref flag) && flag == 1;
			flag = 0; chk_is_extend_full.Checked = field.get("IS_EXTEND_FULL", ref flag) && flag == 1;
			flag = 0; chk_is_transom_cont.Checked = field.get("IS_TRANSOM_CONT", ref flag) && flag == 1;
			string infill = "";
			bool has_infill = is_field && front.lobjGet(new object[] { "FIELD", left, sill, "INFILL", "NAME" }, ref infill);
			chk_is_infill.Checked = has_infill;
			cb_infill_txt.Text = infill;
			cb_infill_txt.Enabled = has_infill;
			chk_is_frame.Checked = is_field && front.get(new DataKey(new object[] { "FIELD", left, sill, "FRAME" })) != null;
			foreach (Control c in new Control[] { chk_is_head, chk_is_sill, chk_is_extend, chk_is_extend_full, chk_is_transom_cont, chk_is_infill, chk_is_frame })
				c.Enabled = is_field && field_class == "FIELD";
			tb_hor_field.setVal(hor); tb_ver_field.setVal(ver);
			tb_hor_knewall.setVal(hor); tb_ver_knewall.setVal(ver);
			tb_hor_headwall.setVal(hor); tb_ver_headwall.setVal(ver);
			cpl_dcl_image_front1(front, Main.cfgGet("*FRONT*"));
			DtaFilePointer.close(ref front);
			m_defaults_is_running = running;
		}

		/// <summary>Draws the front into the preview and keeps its cell layout in *FRONT_CALC*: X the
		/// column borders, Y the row borders (from the mullion and transom distances).</summary>
		private void cpl_dcl_image_front1(DtaFilePointer obj, DataItem parm)
		{
			Gdx gdx = displayImage1.gdx();
			gdx.clear();
			cpl_dcl_image_front(gdx, obj, parm, new Matrix3d());
			DataItem calc = new DataItem();
			calc.set("X", cpl_front_borders(obj, "MULLION"));
			calc.set("Y", cpl_front_borders(obj, "TRANSOM"));
			Main.cfgSet("*FRONT_CALC*", calc);
			displayImage1.zoomExtents();
		}

		private static double[] cpl_front_borders(DtaFilePointer obj, string typ)
		{
			double size = 0.0;
			if (obj != null) obj.lobjGet(new object[] { "ROUGH", typ == "MULLION" ? "WIDTH" : "HEIGHT" }, ref size);
			double[] ret = new double[] { 0.0 };
			DataItem dis = cpl_front_dist_to_mode(obj, typ, "DIST");
			object[] keys = new object[0];
			if (dis != null) dis.getKeyList(ref keys);
			double pos = 0.0;
			foreach (object k in keys)
			{
				double d = 0.0;
				if (dis.cpl_obj_get(k, out d)) { pos += d; ret = CplArray.Append(ret, pos); }
			}
			if (ret.Length == 1) ret = CplArray.Append(ret, size);
			return ret;
		}

		/// <summary>Asks for a number (message CYSATOR_FRONT_IN_&lt;msgType&gt;); \p idx holds it on OK.</summary>
		private DialogResult InputBox(string title, ref int idx, int msgType)
		{
			using (Form f = new Form())
			{
				Label lbl = new Label { Text = Main.getMsg("CYSATOR_FRONT_IN_" + msgType, "Nummer"), Location = new Point(8, 8), AutoSize = true };
				NumericUpDown num = new NumericUpDown { Location = new Point(8, 30), Minimum = -1, Maximum = 9999, Value = Math.Max(-1, idx) };
				Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(8, 60) };
				Button cancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(90, 60) };
				f.Text = title;
				f.ClientSize = new Size(180, 92);
				f.Controls.AddRange(new Control[] { lbl, num, ok, cancel });
				f.AcceptButton = ok;
				f.CancelButton = cancel;
				DialogResult ret = f.ShowDialog(this);
				if (ret == DialogResult.OK) idx = (int)num.Value;
				return ret;
			}
		}
	}
}
