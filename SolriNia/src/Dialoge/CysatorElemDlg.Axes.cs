using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// CysatorElemDlg: the axes of the current element field (*ELEM*): its start, the defaults that
    /// fill the controls, the control events and the helpers the element dialogs share.
    /// </summary>
    public partial class CysatorElemDlg : CplForm
    {
        /// <summary>
        /// Where the preview was last pressed (control coordinates), for the action "img".
        /// </summary>
        private System.Drawing.Point m_clickedPoint;

        /// <summary>
        /// Number boxes, then the field's outline (defaults0) and the current axis (defaults).
        /// </summary>
        public override void DlgInit()
        {
            m_bez = "ELEM_AXIS";
            Main.cfgGet("CURVER", ref m_curVer);

            cplEditProp prop = new cplEditProp();
            prop.type = cplTextBox.type.kFloat;
            prop.format = (lFormat)getFormat();
            prop.prec = 3;
            tb_rel.setEditFlags(prop);
            prop.prec = 2;
            tb_abs.setEditFlags(prop);
            tb_offset.setEditFlags(prop);
            tb_b0_2.setEditFlags(prop);
            tb_depth_2.setEditFlags(prop);
            tb_vt_2.setEditFlags(prop);

            cysator_elem_axis_defaults0();
            cysator_elem_axis_defaults();
        }

        /// <summary>
        /// Fills the controls from the current axis of the current field: the axis list, its
        /// division (ratio REL of the field's extent LEN0 across the axis, and the length LEN,
        /// both stored under *ELEM*/AXIS for the action), offset, B0, DEPTH, VT, the two flags,
        /// the distribution mode of its parallel axes, and the preview.
        /// </summary>
        private void cysator_elem_axis_defaults()
        {
            m_defaults_is_running = true;
            DataItem data = Main.cfgGet("*ELEM*");
            if (data == null) data = new DataItem();

            string[] stack = new string[] { };
            data.get("STACK", ref stack);
            string cur_key = "";
            DataItem tree = data.get(new object[] { "TREE" });
            if (tree != null)
            {
                if (stack.Length == 0)
                    tree.get("", ref cur_key);
                else
                    tree.get(CplArray.Append<string>(stack, ""), ref cur_key);
            }

            object[] keys = new object[] { };
            DataItem axes_item = data.get(new object[] { "FIELD", cur_key, "AXIS" });
            if (axes_item != null) axes_item.getKeyList(ref keys);
            keys = CplArray.Remove<object>(keys, "");
            string[] axes = new string[keys.Length];
            for (int i = 0; i < keys.Length; i++) axes[i] = keys[i].ToString();

            string cur_axis = "";
            data.get(new object[] { "AXIS", "ACT" }, ref cur_axis);
            if (!CplArray.Contains<string>(axes, cur_axis) && axes.Length > 0)
                cur_axis = axes[0];

            lb_ax_lst.Items.Clear();
            foreach (string a in axes)
            {
                double ang = 0;
                data.get(new object[] { "FIELD", cur_key, "AXIS", a, "ANGLE" }, ref ang);
                lb_ax_lst.Items.Add(String.Concat(a, "  (", Math.Round(ang * 180.0 / Math.PI, 2).ToString(System.Globalization.CultureInfo.InvariantCulture), "°)"));
            }
            lb_ax_lst.SelectedIndex = CplArray.IndexOf<string>(axes, cur_axis);

            DataItem axis = data.get(new object[] { "FIELD", cur_key, "AXIS", cur_axis });
            if (axis == null) axis = new DataItem();
            double angle = 0; axis.get("ANGLE", ref angle);
            double offset = 0; axis.get("OFFSET", ref offset);
            double? b0 = null; axis.get("B0", ref b0);
            double? depth = null; axis.get("DEPTH", ref depth);
            double? vt = null; axis.get("VT", ref vt);
            int tmp = 0;
            bool is_div = (!axis.get("IS_DIV", ref tmp) || tmp != 0);
            double rel = divide_ratio(axis);

            // The extent of the field's outline across the axis direction.
            VertexArray vl0 = new VertexArray();
            data.get(new object[] { "AXIS", "VL0" }, ref vl0);
            double nx = -Math.Sin(angle), ny = Math.Cos(angle);
            double lo = double.MaxValue, hi = double.MinValue;
            for (int i = 0; vl0 != null && i < vl0.len(); i++)
            {
                Vertex v = vl0.getVertex(i);
                foreach (Point3d p in new Point3d[] { v.p1, v.p2 })
                {
                    double d = p.x * nx + p.y * ny;
                    lo = Math.Min(lo, d); hi = Math.Max(hi, d);
                }
            }
            double len0 = hi >= lo ? hi - lo : 0.0;
            Main.cfgSet(new object[] { "*ELEM*", "AXIS", "ACT" }, cur_axis);
            Main.cfgSet(new object[] { "*ELEM*", "AXIS", "LEN0" }, len0);
            Main.cfgSet(new object[] { "*ELEM*", "AXIS", "REL" }, rel);
            Main.cfgSet(new object[] { "*ELEM*", "AXIS", "LEN" }, rel * len0);

            tb_rel.setVal(rel);
            tb_abs.setVal(rel * len0);
            tb_offset.setVal(offset);
            if (b0 != null) tb_b0_2.setVal((double)b0); else tb_b0_2.Text = "";
            if (depth != null) tb_depth_2.setVal((double)depth); else tb_depth_2.Text = "";
            if (vt != null) tb_vt_2.setVal((double)vt); else tb_vt_2.Text = "";

            chk_colin_equal.Checked = (!data.get("AXIS_COLIN", ref tmp) || tmp != 0);
            chk_all_equal.Checked = (!data.get("AXIS_ALL", ref tmp) || tmp != 0);

            string[] par = cpl_elem_axis_parallel(data, cur_key, cur_axis);
            int dlo = 0;
            bool is_dlo = par.Length > 0 && data.get(new object[] { "FIELD", cur_key, "AXIS", par[0], "DLO" }, ref dlo) && dlo == 1;
            radio_is_dlo.Checked = is_dlo;
            radio_div_mod.Checked = !is_dlo;

            bool has_axis = axes.Length > 0;
            radio_is_dlo.Enabled = radio_div_mod.Enabled = has_axis && is_div;
            tb_rel.Enabled = tb_abs.Enabled = tb_offset.Enabled = has_axis && is_div && !is_dlo;
            tb_b0_2.Enabled = tb_depth_2.Enabled = tb_vt_2.Enabled = has_axis;
            chk_colin_equal.Enabled = chk_all_equal.Enabled = has_axis;

            DataItem parm = new DataItem();
            parm.set("ACT", stack);
            parm.set("AXIS", cur_axis);
            displayImage1.gdx().clear();
            cpl_dcl_image_elem(displayImage1.gdx(), data, parm);
            displayImage1.zoomExtents();
            m_defaults_is_running = false;
        }

        /// <summary>
        /// The division of an axis as a ratio: a number as it is, CL 0, CR 1, CC and any other code 0.5.
        /// </summary>
        private static double divide_ratio(DataItem axis)
        {
            object div = "";
            if (!axis.get("DIVIDE", ref div))
            {
                div = 0.0;
                if (!axis.get("DIVIDE", ref div))
                    return 0.5;
            }
            if (div is double) return (double)div;
            if ((div as string) == "CL") return 0.0;
            if ((div as string) == "CR") return 1.0;
            return 0.5;
        }

        /// <summary>
        /// The axes of field cfield parallel to axis (same ANGLE, up to _RNDA, either direction),
        /// one for each line they lie on (a colinear twin at the same DIVIDE, up to _RNDL, is left
        /// out), ordered by their DIVIDE; axes without division (IS_DIV 0) are not counted.
        /// </summary>
        public static string[] cpl_elem_axis_parallel(DataItem obj, string cfield, string axis)
        {
            if (obj == null)
                return new string[] { };
            double angle = 0;
            if (!obj.get(new object[] { "FIELD", cfield, "AXIS", axis, "ANGLE" }, ref angle))
                return new string[] { };
            double rnda = 0, rndl = 0;
            Main.cfgGet("_RNDA", ref rnda);
            Main.cfgGet("_RNDL", ref rndl);

            object[] keys = new object[] { };
            DataItem field = obj.get(new object[] { "FIELD", cfield, "AXIS" });
            if (field != null) field.getKeyList(ref keys);
            keys = CplArray.Remove<object>(keys, "");

            List<KeyValuePair<double, string>> par = new List<KeyValuePair<double, string>>();
            foreach (object k in keys)
            {
                string akey = k.ToString();
                DataItem a = field.get(new object[] { akey });
                if (a == null) continue;
                int is_div = 1;
                if (a.get("IS_DIV", ref is_div) && is_div == 0) continue;
                double aang = 0;
                if (!a.get("ANGLE", ref aang)) continue;
                double diff = Math.Abs(Math.IEEERemainder(aang - angle, Math.PI));
                if (diff > rnda) continue;
                double div = divide_ratio(a);
                if (par.Exists(p => Math.Abs(p.Key - div) <= rndl)) continue;
                par.Add(new KeyValuePair<double, string>(div, akey));
            }
            par.Sort((x, y) => x.Key.CompareTo(y.Key));
            return par.ConvertAll(p => p.Value).ToArray();
        }

        /// <summary>
        /// The axis picked at p in the element's calculated preview: the number of the axis line
        /// nearest to p among the lines tagged with the field's path key followed by the axis
        /// ("A\B\2"; with an empty key just "2"); -1 where the preview has none.
        /// </summary>
        public static int cpl_elem_img_get_axis(Vertex3ArrayEx vl3ex, Point3d p, string key)
        {
            string prefix = string.IsNullOrEmpty(key) ? "" : key + "\\";
            int best = -1;
            double best_d = double.MaxValue;
            for (int i1 = 0; vl3ex != null && i1 < vl3ex.len(); i1++)
            {
                Vertex2ArrayEx vl2ex = vl3ex.getVertex2ArrayEx(i1);
                for (int i2 = 0; i2 < vl2ex.len(); i2++)
                {
                    string tag = vl2ex.getVertexArrayEx(i2).getStr();
                    int n;
                    if (tag == null || !tag.StartsWith(prefix) || !int.TryParse(tag.Substring(prefix.Length), out n))
                        continue;
                    VertexArray vl = vl2ex.getVertexArrayEx(i2).getVl();
                    for (int i = 0; i < vl.len(); i++)
                    {
                        Vertex v = vl.getVertex(i);
                        double d = segment_dist(v.p1, v.p2, p);
                        if (d < best_d) { best_d = d; best = n; }
                    }
                }
            }
            return best;
        }

        /// <summary>
        /// Distance of p from the segment a-b (in the plane).
        /// </summary>
        private static double segment_dist(Point3d a, Point3d b, Point3d p)
        {
            double dx = b.x - a.x, dy = b.y - a.y, l2 = dx * dx + dy * dy;
            double t = l2 > 0 ? Math.Max(0, Math.Min(1, ((p.x - a.x) * dx + (p.y - a.y) * dy) / l2)) : 0;
            double ex = a.x + t * dx - p.x, ey = a.y + t * dy - p.y;
            return Math.Sqrt(ex * ex + ey * ey);
        }

        /// <summary>
        /// Sets key (a path below the field) to val in the field the tree path stack names. A
        /// compound field holds its values in its sub-fields (field\sub): each gets it, except a
        /// sub-field whose style lists the key under NOT_EDIT (the rule cpl_elem_field_data reads by).
        /// </summary>
        public static void cpl_elem_field_set(string[] stack, string[] key, object val)
        {
            object[] tree_key = new object[] { "*ELEM*", "TREE" };
            foreach (string s in stack)
                tree_key = CplArray.Append<object>(tree_key, s);
            tree_key = CplArray.Append<object>(tree_key, "");
            string field = "";
            Main.cfgGet(tree_key, ref field);

            object[] key_obj = new object[key.Length];
            key.CopyTo(key_obj, 0);
            if (!cpl_elem_field_compoundp(stack))
            {
                Main.cfgSet(CplArray.Append<object>(new object[] { "*ELEM*", "FIELD", field }, key_obj), val);
                return;
            }
            object[] sub_keys = new object[] { };
            DataItem sub = Main.cfgGet(new object[] { "*ELEM*", "FIELD", field, "SUB" });
            if (sub != null) sub.getKeyList(ref sub_keys);
            foreach (object skey in CplArray.Remove<object>(sub_keys, ""))
            {
                string sfield = field + "\\" + skey;
                string sobj = "";
                Main.cfgGet(new object[] { "*ELEM*", "FIELD", sfield, "OBJ" }, ref sobj);
                string[] not_edit = new string[] { };
                Main.cfgGet(new object[] { "*CYSATOR_ELEM*", "ELEVATION", sobj, "", "NOT_EDIT" }, ref not_edit);
                if (key.Length > 0 && CplArray.Contains<string>(not_edit, key[0]))
                    continue;
                Main.cfgSet(CplArray.Append<object>(new object[] { "*ELEM*", "FIELD", sfield }, key_obj), val);
            }
        }

        /// <summary>
        /// Draws the element obj (an *ELEM* item) into gdx from its calculation: every line of the
        /// preview, the field the path parm/ACT names ("FIELD\A\B") and its axis parm/AXIS
        /// ("A\B\axis") highlighted.
        /// </summary>
        public static void cpl_dcl_image_elem(Gdx gdx, DataItem obj, DataItem parm)
        {
            if (gdx == null || obj == null)
                return;
            string[] act = new string[] { };
            string axis = "";
            if (parm != null)
            {
                parm.get("ACT", ref act);
                parm.get("AXIS", ref axis);
            }
            string field_tag = cpl.lst_key(CplArray.InsertAt<string>(act, 0, "FIELD"), "\\");
            string axis_tag = act.Length > 0 ? cpl.lst_key(CplArray.Append<string>(act, axis), "\\") : axis;

            DataItem calc = new DataItem();
            Vertex3ArrayEx vl3ex = new Vertex3ArrayEx();
            Main.elemCalc(obj, ref calc, ref vl3ex);
            uint col_base = GdxBasics.flag_make(0, Gdx.color.COLOR_AXIS);
            uint col_hl = GdxBasics.flag_make(0, Gdx.color.COLOR_HL);
            for (int i1 = 0; i1 < vl3ex.len(); i1++)
            {
                Vertex2ArrayEx vl2ex = vl3ex.getVertex2ArrayEx(i1);
                for (int i2 = 0; i2 < vl2ex.len(); i2++)
                {
                    string tag = vl2ex.getVertexArrayEx(i2).getStr();
                    bool hl = tag != null && (tag == field_tag || (axis.Length > 0 && tag == axis_tag));
                    gdx.imageVl(null, hl ? col_hl : col_base, vl2ex.getVertexArrayEx(i2).getVl());
                }
            }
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

        private void lb_ax_lst_SelectedIndexChanged(object sender, EventArgs e) { cysator_elem_axis_action("ax_lst"); }
        private void radio_div_mod_Click(object sender, EventArgs e) { cysator_elem_axis_action("div_mod"); }
        private void radio_is_dlo_Click(object sender, EventArgs e) { cysator_elem_axis_action("is_dlo"); }
        private void tb_rel_Validating(object sender, System.ComponentModel.CancelEventArgs e) { if (edited(tb_rel)) cysator_elem_axis_action("rel"); }
        private void tb_abs_Validating(object sender, System.ComponentModel.CancelEventArgs e) { if (edited(tb_abs)) cysator_elem_axis_action("abs"); }
        private void tb_offset_Validating(object sender, System.ComponentModel.CancelEventArgs e) { if (edited(tb_offset)) cysator_elem_axis_action("offset"); }
        private void chk_colin_equal_CheckedChanged(object sender, EventArgs e) { cysator_elem_axis_action("colin_equal"); }
        private void tb_b0_2_Validating(object sender, System.ComponentModel.CancelEventArgs e) { if (edited(tb_b0_2)) cysator_elem_axis_action("b0"); }
        private void tb_depth_2_Validating(object sender, System.ComponentModel.CancelEventArgs e) { if (edited(tb_depth_2)) cysator_elem_axis_action("depth"); }
        private void tb_vt_2_Validating(object sender, System.ComponentModel.CancelEventArgs e) { if (edited(tb_vt_2)) cysator_elem_axis_action("vt"); }
        private void chk_all_equal_CheckedChanged(object sender, EventArgs e) { cysator_elem_axis_action("all_equal"); }
        private void displayImage1_MouseDown(object sender, MouseEventArgs e) { m_clickedPoint = e.Location; }
        private void displayImage1_Click(object sender, EventArgs e) { cysator_elem_axis_action("img"); }
    }
}
