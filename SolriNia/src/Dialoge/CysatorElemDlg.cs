using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;

using Cpl_Net;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Klasse CysatorElemDlg
    /// </summary>
    public partial class CysatorElemDlg : CplForm
    {
        /// <summary>
        /// cysator_elem_axis_defaults
        /// </summary>
        private void cysator_elem_axis_defaults0()
        {
            // The flag blocks cysator_elem_axis_action while the defaults are loaded, so setting
            // control values here does not fire a save.
            m_defaults_is_running = true;
            // A missing element node is replaced by an empty DataItem, so every later lookup in
            // this method simply keeps the initial value of its variable.
            DataItem data_1 = Cpl_Net.Main.cfgGet("*ELEM*");
            if (data_1 == null) data_1 = new DataItem();

            // liste
            String[] stack_1 = new String[] { };
            // STACK is the list of names that leads to the current field; it stays an empty array
            // when the key is absent.
            data_1.get("STACK", ref stack_1);

            // berechnete elementdaten
            DataItem calc_data_1 = new DataItem();
            Vertex3ArrayEx vl3ex_1 = new Vertex3ArrayEx();
            // elemCalc fills both ref arguments from the element data; only the vertex groups in
            // vl3ex_1 are used below.
            Cpl_Net.Main.elemCalc(data_1, ref calc_data_1, ref vl3ex_1);
            // FIELD is put in front of the stack before joining, so the key can be compared with
            // the labels of the calculated vertex lists at the matching loop below.
            String key_1 = cpl.lst_key(CplArray.InsertAt<String>(stack_1, 0, "FIELD"), "\\");  // Baumpfad für Baumansicht

            // elev_obj
            String elev_obj_1 = "";
            Object[] tree_key_1 = new Object[] { "*ELEM*", "TREE" };
            for (int i1 = 0; i1 < stack_1.Length; i1++)
                tree_key_1 = CplArray.Append<Object>(tree_key_1, stack_1[i1]);
            tree_key_1 = CplArray.Append<Object>(tree_key_1, "");
            // If no tree entry exists, elev_obj_1 stays "" and the next two lookups are made with
            // empty keys.
            Cpl_Net.Main.cfgGet(tree_key_1, ref elev_obj_1);

            // hatch_obj
            String hatch_obj_1 = "";
            // Each of these two lookups feeds on the result of the one before. The tree entry
            // selects a field whose OBJ names an elevation object, and that object's LABEL becomes
            // the title text.
            Cpl_Net.Main.cfgGet(new Object[] { "*ELEM*", "FIELD", elev_obj_1, "OBJ" }, ref hatch_obj_1);

            // stack_obj
            String stack_obj_1 = "";
            Cpl_Net.Main.cfgGet(new Object[] { "*CYSATOR_ELEM*", "ELEVATION", hatch_obj_1, "", "LABEL" }, ref stack_obj_1);

            // vl
            VertexArray vl_1 = new VertexArray();
            // Scans every list in every group; there is no break, so if several lists carry the
            // key the last one wins, and if none does vl_1 stays an empty VertexArray.
            for (int i1 = 0; i1 < vl3ex_1.len(); i1++)
            {
                Vertex2ArrayEx vl2ex_1 = vl3ex_1.getVertex2ArrayEx(i1);
                for (int i2 = 0; i2 < vl2ex_1.len(); i2++)
                {
                    Object str_1 = vl2ex_1.getVertexArrayEx(i2).getStr();
                    // getStr returns an Object, so the type check comes before the string
                    // comparison; lists with non-string labels are skipped.
                    if (str_1 is String && (String)str_1 == key_1)
                        vl_1 = vl2ex_1.getVertexArrayEx(i2).getVl();
                }
            }

            // getMsg takes a message key and a fallback text; the label is passed as both, so an
            // unknown label is shown as it is.
            setFormText("", String.Concat(Cpl_Net.Main.getMsg("CYSATOR_ELEM_024", "Achsen"), " ", Cpl_Net.Main.getMsg(stack_obj_1, stack_obj_1)));

            // The matched list, or an empty one, is stored globally under AXIS/VL0, replacing any
            // earlier value.
            Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "AXIS", "VL0" }, vl_1);

            m_defaults_is_running = false;
        }
 
        /// <summary>
        /// cysator_elem_axis_action
        /// </summary>
        /// <param name="key"></param>
        private void cysator_elem_axis_action(string key)
        {
            // Skips the handler while defaults are loading, so programmatic control updates do not
            // write back to the configuration.
            if (m_defaults_is_running)
                return;

            DataItem data = Cpl_Net.Main.cfgGet("*ELEM*");
            if (data == null) data = new DataItem();

            // ansicht holen
            int? ansicht = null;
            data.get("VIEW", ref ansicht); // 0,1 normal,3D
            DataKey key_1 = new DataKey();
            key_1.set("TREE");
            // The TREE subtree maps stack paths to field keys; a missing subtree becomes empty,
            // and cur_key then stays "".
            DataItem data_1 = null;
            if (data != null)
                data_1 = data.get(key_1);
            if (data_1 == null) data_1 = new DataItem();
            String[] stack_1 = new String[] { };
            data.get("STACK", ref stack_1);
            String cur_key = "";
            // The current field key is the tree entry under the stack path plus a trailing empty
            // segment. With an empty stack it is the root entry TREE/"", as in defaults0.
            if (stack_1 != null && stack_1.Length > 0)
                data_1.get(CplArray.Append<String>(stack_1, ""), ref cur_key);
            else
                data_1.get("", ref cur_key);
            // eigenschaften holen
            String cur_obj_1 = "";
            // The field's OBJ value is read here but is only used further down, in the per-object
            // DIVIDE lookup.
            data.get(new Object[] { "FIELD", cur_key, "OBJ" }, ref cur_obj_1);
            // achsen holen
            key_1 = new DataKey();
            // The axis names are the keys of the FIELD/<cur_key>/AXIS node. With no such node the
            // key list stays empty and axis_stack_2 has length 0.
            key_1.set(new Object[] { "FIELD", cur_key, "AXIS" });
            DataItem axis_stack_1 = data.get(key_1);
            Object[] key_array_1 = new object[] { };
            if (axis_stack_1 != null)          axis_stack_1.getKeyList(ref key_array_1);
            String[] axis_stack_2 = new String[key_array_1.Length];
            if (key_array_1.Length > 0)       key_array_1.CopyTo(axis_stack_2, 0);
            // aktuelle achse holen
            String cur_axis = "";
            // The active axis comes from AXIS/ACT. If that name is not among the field's axes, the
            // first axis is used instead; with no axes at all the stored value is kept.
            data.get(new Object[] { "AXIS", "ACT" }, ref cur_axis);
            if (!CplArray.Contains<String>(axis_stack_2, cur_axis) && axis_stack_2.Length > 0)
                cur_axis = axis_stack_2[0];
            // baula_div_base holen
            DataItem axis_dir_base_1 = cpl.dl_vl_base();
            if (axis_dir_base_1 == null) axis_dir_base_1 = new DataItem();
            axis_dir_base_1.set("00", null); // ueber
            Object[] axis_base_dir_key_array_1 = new object[] { };
            if (axis_dir_base_1 != null)         axis_dir_base_1.getKeyList(ref axis_base_dir_key_array_1);
            // aktuelle achse struktur holen
            key_1 = new DataKey();
            key_1.set(new Object[] { "FIELD", cur_key, "AXIS", cur_axis });
            // The node of the active axis; when it is missing, the reads below leave their initial
            // values (0 or null).
            DataItem axis_1 = data.get(key_1);
            if (axis_1 == null) axis_1 = new DataItem();
            double angle_1 = 0;
            axis_1.get("ANGLE", ref angle_1);
            // B0, DEPTH and VT are nullable so the b0, depth and vt branches can tell an unset
            // value from 0 and still write when the value was never stored.
            double? b0_1 = null;
            axis_1.get("B0", ref b0_1);
            double? depth_1 = null;
            axis_1.get("DEPTH", ref depth_1);
            double? vt_1 = null;
            axis_1.get("VT", ref vt_1);
            // div
            Object div0_1 = "";
            if (!axis_1.get("DIVIDE", ref div0_1))
            {
                div0_1 = 0.0;
                if (!axis_1.get("DIVIDE", ref div0_1))
                    div0_1 = null;
            }
            // offset
            double offset_1 = 0;
            axis_1.get("OFFSET", ref offset_1);
            // len
            double len0_1 = 0;
            // LEN0, LEN and REL are read from the global configuration rather than from data. The
            // rel and abs branches use them as the old relative and absolute values and as the
            // reference length.
            Cpl_Net.Main.cfgGet(new Object[] { "*ELEM*", "AXIS", "LEN0" }, ref len0_1);
            double len_abs_1 = 0;
            Cpl_Net.Main.cfgGet(new Object[] { "*ELEM*", "AXIS", "LEN" }, ref len_abs_1);
            double len_rel_1 = 0;
            Cpl_Net.Main.cfgGet(new Object[] { "*ELEM*", "AXIS", "REL" }, ref len_rel_1);
            double div0_2 = 0;
            Cpl_Net.Main.cfgGet(new Object[] { "*CYSATOR_ELEM*", "ELEVATION", cur_obj_1, "AXIS", cur_axis, "DIVIDE" }, ref div0_2);
            // bedingungen
            int tmp_1 = 0;
            // Each flag is true when its key is missing or nonzero; only an explicit 0 turns it
            // off. For example, a missing AXIS_COLIN gives true, and a stored 0 gives false.
            bool is_div_1 = (!axis_1.get("IS_DIV", ref tmp_1) || tmp_1 != 0);
            bool all_colin_1 = (!data.get("AXIS_COLIN", ref tmp_1) || tmp_1 != 0); // default
            bool all_equal_1 = (!data.get("AXIS_ALL", ref tmp_1) || tmp_1 != 0); // default
            if (key == "ax_lst")
            {
                String act_1 = "";
                // The list index is mapped through axis_stack_2, which is in key-list order. An
                // out-of-range index stores "" as ACT, and the next call then falls back to the
                // first axis.
                int lst_1 = lb_ax_lst.SelectedIndex;
                if (axis_stack_2 != null && lst_1 >= 0 && lst_1 < axis_stack_2.Length)
                    act_1 = axis_stack_2[lst_1];
                Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "AXIS", "ACT" }, act_1);
                cysator_elem_axis_defaults();
            }
            else if (key == "colin_equal")
            {
                if (chk_colin_equal.Checked)
                {
                    // Copies DIVIDE, B0 and OFFSET from the active axis to each colinear axis. A
                    // key is copied only when the active axis has it readable as a double, so
                    // missing values are not spread.
                    String[] axis_array_1 = cpl_elem_axis_colinear(data, cur_key, cur_axis);
                    for (int i = 0; i < axis_array_1.Length; i++)
                    {
                        String axis_key_1 = axis_array_1[i];
                        String[] key_2 = new String[] { "DIVIDE", "B0", "OFFSET" };
                        for (int i1 = 0; i1 < key_2.Length; i1++)
                        {
                            String key_3 = key_2[i1];
                            double val_1 = 0;
                            if (axis_1.get(key_3, ref val_1))
                            {
                                Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, key_3 }, val_1);
                            }
                        }
                    }
                }
                // Checked stores null and unchecked stores 0. Because of the rule at the flag
                // reads, null reads as true and 0 as false.
                Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "AXIS_COLIN" }, (chk_colin_equal.Checked ? null : (Object)0));
                cysator_elem_axis_defaults();
            }
            else if (key == "div_mod")
            {
                // Clears the DLO mark on the first parallel axis only; when there is no parallel
                // axis nothing is written, but the refresh call still runs.
                String[] par_stack_1 = cpl_elem_axis_parallel(data, cur_key, cur_axis);
                if (par_stack_1.Length > 0)
                {
                    Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", par_stack_1[0], "DLO" }, null);
                }
                cysator_elem_axis_defaults();
            }
            else if (key == "is_dlo")
            {
                String[] par_stack_1 = cpl_elem_axis_parallel(data, cur_key, cur_axis);
                if (par_stack_1.Length > 0)
                {
                    // Sets DLO on the first parallel axis and then lets cpl_elem_axis_dlo_set work
                    // with the reference length LEN0 and the colinear flag.
                    Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", par_stack_1[0], "DLO" }, 1);
                    cpl_elem_axis_dlo_set(data, cur_key, len0_1, par_stack_1, all_colin_1);
                }
                cysator_elem_axis_defaults();
            }
            else if (key == "rel")
            {
                // The box value starts as the old REL, so when getVal yields nothing new the value
                // is equal and the box is just rewritten. A new value is accepted only strictly
                // between 0.1 and 0.9: 0.5 is stored, while 0.1 or 0.9 is rejected.
                double val_1 = len_rel_1;
                tb_rel.getVal(ref val_1);
                if (val_1 == len_rel_1)
                {
                    tb_rel.setVal(val_1);
                }
                else if (val_1 != len_rel_1 && 0.1 < val_1 && val_1 < 0.9)
                {
                    // With the colinear flag on, the new DIVIDE goes to every axis
                    // cpl_elem_axis_colinear returns for the active axis; otherwise it goes to the
                    // active axis alone.
                    if (all_colin_1)
                    {
                        String[] axis_array_1 = cpl_elem_axis_colinear(data, cur_key, cur_axis);
                        for (int i = 0; i < axis_array_1.Length; i++)
                        {
                            String axis_key_1 = axis_array_1[i];
                            Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "DIVIDE" }, val_1);
                        }
                    }
                    else
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", cur_axis, "DIVIDE" }, val_1);
                    cysator_elem_axis_defaults();
                }
                else if (!(0.1 < val_1) || !(val_1 < 0.9))
                {
                    // Rejected input shows a warning and then reloads, so the box can return to
                    // the stored value.
                    String str_txt_1 = Cpl_Net.Main.getMsg("CYSATOR_DRAW_018", "Wert nicht zulässig");
                    DialogResult res_1 = MessageBox.Show(str_txt_1, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cysator_elem_axis_defaults();
                }
            }
            else if (key == "abs")
            {
                double val_1 = len_abs_1;
                tb_abs.getVal(ref val_1);
                // The absolute length is turned into a ratio of LEN0. For example, 300 with LEN0
                // 1000 gives 0.3, which is accepted, while 950 gives 0.95, which is rejected. A
                // negative ratio is raised by 0.1 and still stays below 0.1, so it is rejected.
                // LEN0 of 0 gives an infinite or NaN ratio, which fails the range check.
                len_rel_1 = val_1 / len0_1;
                len_rel_1 = (len_rel_1 < 0.0 ? len_rel_1 + 0.1 : len_rel_1);
                if (0.1 < len_rel_1 && len_rel_1 < 0.9)
                {
                    if (all_colin_1)
                    {
                        String[] axis_array_1 = cpl_elem_axis_colinear(data, cur_key, cur_axis);
                        for (int i = 0; i < axis_array_1.Length; i++)
                        {
                            String axis_key_1 = axis_array_1[i];
                            Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "DIVIDE" }, len_rel_1);
                        }
                    }
                    else
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", cur_axis, "DIVIDE" }, len_rel_1);
                    cysator_elem_axis_defaults();
                }
                else
                {
                    String str_txt_1 = Cpl_Net.Main.getMsg("CYSATOR_DRAW_018", "Wert nicht zulässig");
                    MessageBox.Show(str_txt_1, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    cysator_elem_axis_defaults();
                }
            }
            else if (key == "offset")
            {
                double val_1 = offset_1;
                // The box is always rewritten with the parsed value. Storage happens only when the
                // value differs from the active axis's OFFSET, using the same colinear-or-single
                // target rule as DIVIDE.
                tb_offset.getVal(ref val_1);
                tb_offset.setVal(val_1);
                if (!(val_1 == offset_1))
                {
                    if (all_colin_1)
                    {
                        String[] axis_array_1 = cpl_elem_axis_colinear(data, cur_key, cur_axis);
                        for (int i = 0; i < axis_array_1.Length; i++)
                        {
                            String axis_key_1 = axis_array_1[i];
                            Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "OFFSET" }, val_1);
                        }
                    }
                    else
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", cur_axis, "OFFSET" }, val_1);
                }
                cysator_elem_axis_defaults();
            }
            else if (key == "all_equal")
            {
                // Copies B0, DEPTH and VT of the active axis to every axis of the field. Values
                // the active axis lacks are copied as null.
                if (chk_all_equal.Checked)
                {
                    String[] axis_array_1 = axis_stack_2;
                    for (int i = 0; i < axis_array_1.Length; i++)
                    {
                        String axis_key_1 = axis_array_1[i];
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "B0" }, b0_1);
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "DEPTH" }, depth_1);
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "VT" }, vt_1);
                    }
                }
                Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "AXIS_ALL" }, (chk_all_equal.Checked ? null : (Object)0));
                cysator_elem_axis_defaults();
            }
            else if (key == "b0")
            {
                // The start value is the stored B0, or 0 when it is unset. A write happens when
                // the value changed or when B0 was never stored, so entering 0 on an unset axis
                // still saves 0.
                double wert_1 = 0;
                if (b0_1 != null) wert_1 = (double)b0_1;
                tb_b0_2.getVal(ref wert_1);
                tb_b0_2.setVal(wert_1);
                if (wert_1 != b0_1.GetValueOrDefault() || b0_1 == null)
                {
                    // Target priority: for an axis with IS_DIV 0, only that axis. Otherwise, with
                    // AXIS_ALL on, every dividing axis; else, with AXIS_COLIN on, the colinear
                    // axes; else the active axis alone.
                    if (!is_div_1)
                    {
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", cur_axis, "B0" }, wert_1);
                        cysator_elem_axis_defaults();
                    }
                    else if (all_equal_1)
                    {
                        String[] axis_array_1 = axis_stack_2;
                        for (int i = 0; i < axis_array_1.Length; i++)
                        {

                            String axis_key_1 = axis_array_1[i];
                            // Each axis's IS_DIV follows the same missing-or-nonzero rule, so axes
                            // with no IS_DIV entry also receive the value.
                            bool is_div_2 = (!Cpl_Net.Main.cfgGet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "IS_DIV" }, ref tmp_1) || tmp_1 != 0);
                            if (is_div_2)
                            {
                                Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "B0" }, wert_1);
                            }
                        }
                        cysator_elem_axis_defaults();
                    }
                    else if (all_colin_1)
                    {
                        String[] axis_array_1 = cpl_elem_axis_colinear(data, cur_key, cur_axis);
                        for (int i = 0; i < axis_array_1.Length; i++)
                        {
                            String axis_key_1 = axis_array_1[i];
                            Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "B0" }, wert_1);
                        }
                        cysator_elem_axis_defaults();
                    }
                    else // nur aktuelle achse
                    {
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", cur_axis, "B0" }, wert_1);
                        cysator_elem_axis_defaults();
                    }
                }
            }
            else if (key == "depth")
            {
                // Same start value, change test and target priority as the B0 branch, applied to
                // DEPTH. Here a single refresh follows any write.
                double wert_1 = 0;
                if (depth_1 != null) wert_1 = (double)depth_1;
                tb_depth_2.getVal(ref wert_1);
                tb_depth_2.setVal(wert_1);
                if (wert_1 != depth_1.GetValueOrDefault() || depth_1 == null)
                {
                    if (!is_div_1)
                    {
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", cur_axis, "DEPTH" }, wert_1);
                    }
                    else if (all_equal_1)
                    {
                        String[] axis_array_1 = axis_stack_2;
                        for (int i = 0; i < axis_array_1.Length; i++)
                        {
                            String axis_key_1 = axis_array_1[i];
                            bool is_div_2 = (!Cpl_Net.Main.cfgGet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "IS_DIV" }, ref tmp_1) || tmp_1 != 0);
                            if (is_div_2)
                            {
                                Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "DEPTH" }, wert_1);
                            }
                        }
                    }
                    else if (all_colin_1)
                    {
                        String[] axis_array_1 = cpl_elem_axis_colinear(data, cur_key, cur_axis);
                        for (int i = 0; i < axis_array_1.Length; i++)
                        {
                            String axis_key_1 = axis_array_1[i];
                            Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "DEPTH" }, wert_1);
                        }
                    }
                    else // nur aktuelle achse
                    {
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", cur_axis, "DEPTH" }, wert_1);
                    }
                    cysator_elem_axis_defaults();
                }
            }
            else if (key == "vt")
            {
                // Same start value, change test and target priority as the B0 branch, applied to
                // VT, with one refresh after the write.
                double wert_1 = 0;
                if (vt_1 != null) wert_1 = (double)vt_1;
                tb_vt_2.getVal(ref wert_1);
                tb_vt_2.setVal(wert_1);
                if (wert_1 != vt_1.GetValueOrDefault() || vt_1 == null)
                {
                    if (!is_div_1)
                    {
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", cur_axis, "VT" }, wert_1);
                    }
                    else if (all_equal_1)
                    {
                        String[] axis_array_1 = axis_stack_2;
                        for (int i = 0; i < axis_array_1.Length; i++)
                        {
                            String axis_key_1 = axis_array_1[i];
                            bool is_div_2 = (!Cpl_Net.Main.cfgGet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "IS_DIV" }, ref tmp_1) || tmp_1 != 0);
                            if (is_div_2)
                            {
                                Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "VT" }, wert_1);
                            }
                        }
                    }
                    else if (all_colin_1)
                    {
                        String[] axis_array_1 = cpl_elem_axis_colinear(data, cur_key, cur_axis);
                        for (int i = 0; i < axis_array_1.Length; i++)
                        {
                            String axis_key_1 = axis_array_1[i];
                            Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", axis_key_1, "VT" }, wert_1);
                        }
                    }
                    else // nur aktuelle achse
                    {
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "FIELD", cur_key, "AXIS", cur_axis, "VT" }, wert_1);
                    }
                    cysator_elem_axis_defaults();
                }
            }
            else if (key == "img")
            {
                // hintergrund bild
                Point3d p = displayImage1.GetPoint(m_clickedPoint);
                int axis_idx_1 = -1;
                Vertex3ArrayEx vl3ex_1 = new Vertex3ArrayEx();
                // The clicked image point is matched against the last calculated vertex groups,
                // using the stack path without the FIELD prefix. A hit stores the returned axis
                // index as text in AXIS/ACT; a result of -1 or a failed elemCalcGet changes
                // nothing.
                if (Cpl_Net.Main.elemCalcGet(ref vl3ex_1))
                {
                    axis_idx_1 = cpl_elem_img_get_axis(vl3ex_1, p, cpl.lst_key(stack_1, "\\"));
                    if (axis_idx_1 != -1)
                    {
                        Cpl_Net.Main.cfgSet(new Object[] { "*ELEM*", "AXIS", "ACT" }, axis_idx_1.ToString());
                        cysator_elem_axis_defaults();
                    }
                }
            }
        }
    }
}
