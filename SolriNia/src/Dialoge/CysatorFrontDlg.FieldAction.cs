/*
 * Handles each edit made in the FIELD, KNEWALL and HEADWALL panels of this dialog and in its
 * preview image, choosing a branch by the key string that names the control. Each call opens the
 * FRONT record for reading and writing. It reads the active class and the active element number
 * from the *FRONT* configuration, then resolves that element's LEFT, SILL, HOR and VER. The chosen
 * branch writes into the record under a { class, left, sill, ... } path or changes the
 * configuration, and usually calls cysator_front_field_defaults to reload the controls. Every call
 * that passes the initial guard closes the record at its end.
 */
using Cpl_Net;
using Cpl_NetBase;
using System;
using System.Windows.Forms;
using Cysator_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
public partial class CysatorFrontDlg : CplForm
    {

        /// <summary>
        /// Called with a control key: is_field, field_mode, is_head, is_sill, is_extend,
        /// is_extend_full, is_transom_cont, is_infill, infill_txt, is_frame, frame_edit, multiple,
        /// rem_group, the three mode and toggle keys per class, the hor_ and ver_ keys, rem or img.
        /// An unknown key runs only the common setup and the final close.
        /// </summary>
        private void cysator_front_field_action(string key)
        {
            // Returns before anything is opened while m_defaults_is_running is true. Control
            // changes made during that time read and write neither the record nor the
            // configuration.
            if (m_defaults_is_running) return;
            // Configuration path of the active class. The toggles below store FIELD, KNEWALL or
            // HEADWALL here, or clear it with null. The comparisons treat any other value,
            // including the initial empty string, as no matching class.
            object[] key_class = new object[] { "*FRONT*", "FIELD_CLASS" };
            // Configuration path of the active element number within the active class. The rem and
            // img branches rewrite it after deleting, moving or creating an element.
            object[] key_act = new object[] { "*FRONT*", "ACT_FIELD" };
            Ename ename = new Ename();
            DtaFilePointer front = new DtaFilePointer();
            // Opens the FRONT record only when Main.editObj yields its name; otherwise front stays
            // the pointer constructed on the line above. The same variable is closed at the very
            // end of the method.
            if (Main.editObj(ref ename, "FRONT")) front = DtaFilePointer.open(DtaType.DYNAMIC, DtaFilePointer.kReadWrite, ename, null);
            string field_class = "";
            Main.cfgGet(key_class, ref field_class);
            // List of the active class's elements, keyed by element number. It may be null, which
            // the key-list read below guards against.
            DataItem field_lst = cpl_front_field_lst(front, field_class);
            int act_field = 0;
            // Preset to 0 before the configuration read, so a missing entry leaves element number
            // 0.
            Main.cfgGet(key_act, ref act_field);
            object[] keyLst = new object[0];
            if (field_lst != null) field_lst.getKeyList(ref keyLst);
            // Falls back to the first element when the stored number is not among the keys.
            // Example: keys {3, 5} with a stored 7 give act_field 3, while a stored 5 is kept.
            // With no keys the stored number stays even though no element matches. The cast
            // assumes integer keys.
            if (keyLst.Length > 0 && !CplArray.Contains<object>(keyLst, act_field)) act_field = (int)keyLst[0];
            DataItem field = new DataItem();
            DataKey key2 = new DataKey();
            key2.set(act_field);
            // Looks up the active element. The result is null when the list is missing or the
            // number has no entry.
            field = (field_lst != null ? field_lst.get(key2) : null);
            bool is_field = true;
            // Substitutes an empty item, so the reads below run without null checks and keep their
            // preset values; is_field records that no real element was found.
            if (field == null)
            {
                field = new DataItem();
                is_field = false;
            }
            DataItem transoms = cysator_front_field_transoms(front);
            DataItem mullions = cysator_front_field_mullions(front);
            // int.MaxValue marks a missing value: left, sill, hor and ver keep it when the element
            // lacks the entry. left and sill form the element's address in the record, { class,
            // left, sill }. The img branch tests left against int.MaxValue to decide whether an
            // element is active.
            int left = int.MaxValue;
            field.get("LEFT", ref left);
            int sill = int.MaxValue;
            field.get("SILL", ref sill);
            // hor and ver are passed to cpl_front_cell_own as the element's size in cells. The img
            // branch treats cell (left + hor, sill + ver) as the diagonal cell just past the
            // element.
            int hor = int.MaxValue;
            field.get("HOR", ref hor);
            int ver = int.MaxValue;
            field.get("VER", ref ver);
            bool is_sill = false;
            field.get("IS_SILL", ref is_sill);
            bool is_head = false;
            field.get("IS_HEAD", ref is_head);
            object[] dirLst;
            // Field checkbox toggle. Ticking it either switches the active class to FIELD or, when
            // FIELD is already active, makes the checkbox reflect whether any FIELD entries exist.
            // Unticking it offers to remove every FIELD entry. Both refresh calls at the end of
            // the branch run in every case.
            if (key == "is_field")
            {
                if (cysatorModalPopup_Check5.InternalCheckBox.Checked)
                {
                    if (field_class == "FIELD")
                    {
                        key2 = new DataKey();
                        key2.set(new object[] { "FIELD" });
                        // Lists the record's FIELD directory. The checkbox stays ticked only when
                        // at least one field exists, so ticking it with FIELD active and no fields
                        // unticks it again.
                        dirLst = Main.lobjDir(front, key2);
                        if ((dirLst != null && dirLst.Length > 0)) cysatorModalPopup_Check5.InternalCheckBox.Checked = true;
                        else cysatorModalPopup_Check5.InternalCheckBox.Checked = false;
                    }
                    else Main.cfgSet(key_class, "FIELD");
                }
                else
                {
                    key2 = new DataKey();
                    key2.set("FIELD");
                    // Asks only when the record holds a FIELD entry. With no fields the checkbox
                    // simply stays unticked and nothing is written.
                    if (front.get(key2) != null)
                    {
                        if (field_class == "FIELD")
                        {
                            string msg = Main.getMsg("CYSATOR_FRONT_147", "Alle Elemente entfernen");
                            // Yes/no question. On No the checkbox is ticked again, so the panel
                            // matches the data that remains.
                            DialogResult ret = MessageBox.Show(msg, "ATHENA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if ((ret == DialogResult.Yes))
                            {
                                // Sets the FIELD entry to null, which this branch uses to remove
                                // all fields at once after the user agrees.
                                front.lobjSet("FIELD", null);
                                // The active class is cleared only when FIELD was the active one.
                                // In the other branch the class is left as it was.
                                Main.cfgSet(key_class, null);
                            }
                            else cysatorModalPopup_Check5.InternalCheckBox.Checked = true;
                        }
                        else
                        {
                            string msg = Main.getMsg("CYSATOR_FRONT_147", "Alle Elemente entfernen");
                            DialogResult ret = MessageBox.Show(msg, "ATHENA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if ((ret == DialogResult.Yes))
                            {
                                front.lobjSet("FIELD", null);
                                cysator_front_field_defaults();
                            }
                            else cysatorModalPopup_Check5.InternalCheckBox.Checked = true;
                        }
                    }
                }
                // These refreshes run after every outcome of the toggle, including a declined
                // removal.
                cysator_front_defaults0();
                cysator_front_field_defaults();
            }
            else if (key == "field_mode")
            {
                // Toggles FIELD as the active class: any other value, including none, becomes
                // FIELD, and FIELD becomes null. Example: KNEWALL turns into FIELD, and a second
                // call clears it.
                if (field_class != "FIELD") Main.cfgSet(key_class, "FIELD");
                else Main.cfgSet(key_class, null);
                // Both refreshes follow so the panels reflect the new class.
                cysator_front_defaults0();
                cysator_front_field_defaults();
            }
            else if (key == "is_head")
            {
                // Stores 1 or 0 from the checkbox as the IS_HEAD entry of the element at left and
                // sill. The path always starts with FIELD, whichever class is active.
                front.lobjSet(new object[] { "FIELD", left, sill, "IS_HEAD" }, (chk_is_head.Checked ? 1 : 0));
                cysator_front_field_defaults();
            }
            else if (key == "is_sill")
            {
                // Same pattern as IS_HEAD, writing the IS_SILL flag of the field at left and sill.
                front.lobjSet(new object[] { "FIELD", left, sill, "IS_SILL" }, (chk_is_sill.Checked ? 1 : 0));
                cysator_front_field_defaults();
            }
            else if (key == "is_extend")
            {
                // Stores the IS_EXTEND flag, then sets IS_SILL to null. Changing this option in
                // either direction therefore drops any stored IS_SILL value of the field.
                front.lobjSet(new object[] { "FIELD", left, sill, "IS_EXTEND" }, (chk_is_extend.Checked ? 1 : 0));
                front.lobjSet(new object[] { "FIELD", left, sill, "IS_SILL" }, null);
                cysator_front_field_defaults();
            }
            else if (key == "is_extend_full")
            {
                // Writes IS_EXTEND_FULL as 1 or 0. Unlike is_extend, it leaves the other flags
                // alone.
                front.lobjSet(new object[] { "FIELD", left, sill, "IS_EXTEND_FULL" }, (chk_is_extend_full.Checked ? 1 : 0));
                cysator_front_field_defaults();
            }
            else if (key == "is_transom_cont")
            {
                // Writes IS_TRANSOM_CONT as 1 or 0 for the field at left and sill.
                front.lobjSet(new object[] { "FIELD", left, sill, "IS_TRANSOM_CONT" }, (chk_is_transom_cont.Checked ? 1 : 0));
                cysator_front_field_defaults();
            }
            else if (key == "is_infill")
            {
                // Ticking the infill option gives the field an infill and clears its frame.
                // Unticking clears the whole INFILL entry.
                if (chk_is_infill.Checked)
                {
                    string infill_txt = "";
                    // Reads the stored infill name. An empty result means the field has no infill
                    // yet, and one is chosen below.
                    front.lobjGet(new object[] { "FIELD", left, sill, "INFILL", "NAME" }, ref infill_txt);
                    if (infill_txt.Length == 0)
                    {
                        // Takes the first infill text from the record's INFILL list as the default
                        // name and looks up the matching object.
                        infill_txt = cpl_front_first_infill_txt(front, cpl_front_infill_frame_lst(front, "INFILL"));
                        Ename infill_obj = find_frontplus_infill(front, infill_txt);
                        // Stores the object found for the name, or null when the lookup returns
                        // none.
                        front.lobjSet(new object[] { "FIELD", left, sill, "INFILL", "OBJ" }, (infill_obj != null ? infill_obj : null));
                        // When no infill text exists at all, the name 1 is stored instead of an
                        // empty string, so the field still carries a non-empty NAME.
                        front.set(new DataKey(new object[] { "FIELD", left, sill, "INFILL", "NAME" }), (infill_txt.Length > 0 ? infill_txt : "1"));
                    }
                    // In this branch a field holds an infill or a frame, not both: enabling the
                    // infill sets FRAME to null.
                    front.lobjSet(new object[] { "FIELD", left, sill, "FRAME" }, null);
                    cysator_front_field_defaults();
                    // Moves keyboard focus to the infill name box after the refresh, so the name
                    // can be edited next.
                    cb_infill_txt.Focus();
                }
                else
                {
                    // Setting INFILL to null clears NAME, OBJ and the rest of the infill together.
                    front.lobjSet(new object[] { "FIELD", left, sill, "INFILL" }, null);
                    cysator_front_field_defaults();
                }
            }
            else if (key == "infill_txt")
            {
                // Reacts to an edited infill name. An empty box clears the infill; any other text
                // is normalised and stored together with its looked-up object.
                string infill_txt = cb_infill_txt.Text;
                if (infill_txt == "")
                {
                    // OBJ is cleared first, then the whole INFILL entry, leaving no infill for the
                    // field.
                    front.lobjSet(new object[] { "FIELD", left, sill, "INFILL", "OBJ" }, null);
                    front.lobjSet(new object[] { "FIELD", left, sill, "INFILL" }, null);
                }
                else
                {
                    if (infill_txt.Length > 0)
                    {
                        // The text is trimmed and passed through Main.strName. The result is
                        // written back to the box, so it shows the stored form.
                        infill_txt = infill_txt.Trim();
                        infill_txt = Main.strName(infill_txt);
                    }
                    cb_infill_txt.Text = infill_txt;
                    // Looks up the object for the normalised name. OBJ becomes null when none
                    // matches, while NAME is stored regardless.
                    Ename infill_obj = find_frontplus_infill(front, infill_txt);
                    front.lobjSet(new object[] { "FIELD", left, sill, "INFILL", "OBJ" }, (infill_obj != null ? infill_obj : null));
                    front.lobjSet(new object[] { "FIELD", left, sill, "INFILL", "NAME" }, infill_txt);
                }
                // Refreshes for both the empty and the non-empty case.
                cysator_front_field_defaults();
            }
            else if (key == "is_frame")
            {
                // Ticking the frame option lets the user pick an ELEM object and stores that
                // element's OBJ value as the field's frame name. Unticking clears FRAME.
                if (chk_is_frame.Checked)
                {
                    int ss_cnt = 0;
                    // Runs the ELEM selection with this window's handle and gets back a count.
                    // Only a count of exactly 1 leads to a write.
                    ss_cnt = LspDlg.ObjRestore("ELEM", 1, Handle.ToInt32());
                    if (ss_cnt == 1)
                    {
                        Ename bar = new Ename();
                        DtaFilePointer bar_reg = new DtaFilePointer();
                        // Main.editObj supplies the selected ELEM name; only then is its record
                        // opened.
                        if (Main.editObj(ref bar, "ELEM"))
                        {
                            bar_reg = DtaFilePointer.open(DtaType.DYNAMIC, DtaFilePointer.kReadWrite, bar, null);
                            Ename frame = new Ename();
                            // Reads the OBJ value stored under the empty first key of the element
                            // record.
                            bar_reg.get(new object[] { "", "OBJ" }, ref frame);
                            // Stored under FRAME/NAME. Unlike frame_edit, this branch does not
                            // clear other FRAME entries first.
                            front.lobjSet(new object[] { "FIELD", left, sill, "FRAME", "NAME" }, frame);
                            // Closes the element record right after the read. front stays open
                            // until the end of the method.
                            DtaFilePointer.close(ref bar_reg);
                        }
                    }
                    // The refresh runs even when the selection did not yield exactly one object.
                    cysator_front_field_defaults();
                }
                else
                {
                    // Setting FRAME to null clears the field's whole frame entry.
                    front.lobjSet(new object[] { "FIELD", left, sill, "FRAME" }, null);
                    cysator_front_field_defaults();
                }
            }
            else if (key == "frame_edit")
            {
                Ename frame_1 = new Ename();
                if (front.get(new object[] { "FIELD", left, sill, "FRAME", "NAME" }, ref frame_1)) Main.cfgSet(new object[] { "*RESTORE*", "BGR" }, frame_1);
                int ss_cnt = 0;
                // Same single-object selection as in is_frame.
                ss_cnt = LspDlg.ObjRestore("ELEM", 1, Handle.ToInt32());
                if (ss_cnt == 1)
                {
                    Ename bar = new Ename();
                    DtaFilePointer bar_reg = new DtaFilePointer();
                    if (Main.editObj(ref bar, "ELEM"))
                    {
                        bar_reg = DtaFilePointer.open(DtaType.DYNAMIC, DtaFilePointer.kReadWrite, bar, null);
                        Ename frame = new Ename();
                        bar_reg.get(new object[] { "", "OBJ" }, ref frame);
                        // The whole FRAME entry is cleared before the new name is written, so
                        // other values under FRAME are dropped when the frame is replaced.
                        front.lobjSet(new object[] { "FIELD", left, sill, "FRAME" }, null);
                        front.lobjSet(new object[] { "FIELD", left, sill, "FRAME", "NAME" }, frame);
                        DtaFilePointer.close(ref bar_reg);
                    }
                    // Unlike is_frame, this branch refreshes only when exactly one object was
                    // selected.
                    cysator_front_field_defaults();
                }
            }
            else if (key == "multiple")
            {
                // Opens the infill dialog modally. The panels are reloaded only when it reports
                // m_ret equal to 1.
                CysatorFrontInfillDlg dlg = new CysatorFrontInfillDlg();
                dlg.ShowDialog();
                if (dlg.m_ret == 1) cysator_front_field_defaults();
            }
            else if (key == "rem_group")
            {
                // Removes an infill or frame group. The field's INFILL and FRAME items are fetched
                // first; each stays null when front is null or the entry is absent.
                key2 = new DataKey();
                key2.set(new object[] { "FIELD", left, sill, "INFILL" });
                DataItem itm_icl = null;
                if (front != null) itm_icl = (DataItem)front.get(key2);
                key2 = new DataKey();
                key2.set(new object[] { "FIELD", left, sill, "FRAME" });
                DataItem itm_frm = null;
                if (front != null) itm_frm = (DataItem)front.get(key2);
                bool chk_icl = (itm_icl != null);
                bool chk_frm = (itm_frm != null);
                bool chk_none = (itm_icl == null && itm_frm == null);
                // The infill takes precedence: when both items exist, only the infill group is
                // removed, using its stored name. The frame group is removed only when there is no
                // infill.
                if (chk_icl)
                {
                    string infill_txt = "";
                    front.lobjGet(new object[] { "FIELD", left, sill, "INFILL", "NAME" }, ref infill_txt);
                    cpl_front_infill_rem(front, cpl_front_infill_frame_lst(front, "INFILL"), infill_txt);
                }
                else if (chk_frm) cpl_front_frame_rem(front, cpl_front_infill_frame_lst(front, "FRAME"));
                // The refresh runs even when neither item existed and nothing was removed.
                cysator_front_field_defaults();
            }
            else if (key == "is_knewall")
            {
                // KNEWALL toggle, built like the field toggle, with checkbox 7, the KNEWALL
                // directory and its own message.
                if (cysatorModalPopup_Check7.InternalCheckBox.Checked)
                {
                    if (field_class == "KNEWALL")
                    {
                        key2 = new DataKey();
                        key2.set(new object[] { "KNEWALL" });
                        // The checkbox stays ticked only when the KNEWALL directory is not empty.
                        dirLst = Main.lobjDir(front, key2);
                        if ((dirLst != null && dirLst.Length > 0)) cysatorModalPopup_Check7.InternalCheckBox.Checked = true;
                        else cysatorModalPopup_Check7.InternalCheckBox.Checked = false;
                    }
                    else Main.cfgSet(key_class, "KNEWALL");
                }
                else
                {
                    key2 = new DataKey();
                    key2.set("KNEWALL");
                    if (front.get(key2) != null)
                    {
                        if (field_class == "KNEWALL")
                        {
                            string msg = Main.getMsg("CYSATOR_FRONT_148", "Alle Brüstungen entfernen");
                            DialogResult ret = MessageBox.Show(msg, "ATHENA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if ((ret == DialogResult.Yes))
                            {
                                // Sets KNEWALL to null, removing every entry of that class at once
                                // after the user agrees.
                                front.lobjSet("KNEWALL", null);
                                // Clears the active class only when KNEWALL was active.
                                Main.cfgSet(key_class, null);
                            }
                            else cysatorModalPopup_Check7.InternalCheckBox.Checked = true;
                        }
                        else
                        {
                            string msg = Main.getMsg("CYSATOR_FRONT_148", "Alle Brüstungen entfernen");
                            DialogResult ret = MessageBox.Show(msg, "ATHENA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if ((ret == DialogResult.Yes))
                            {
                                front.lobjSet("KNEWALL", null);
                                cysator_front_field_defaults();
                            }
                            else cysatorModalPopup_Check7.InternalCheckBox.Checked = true;
                        }
                    }
                }
                // Refreshes after every outcome, as in the field toggle.
                cysator_front_defaults0();
                cysator_front_field_defaults();
            }
            else if (key == "knewall_mode")
            {
                // Toggles KNEWALL as the active class, the same way field_mode toggles FIELD.
                if (field_class != "KNEWALL") Main.cfgSet(key_class, "KNEWALL");
                else Main.cfgSet(key_class, null);
                cysator_front_defaults0();
                cysator_front_field_defaults();
            }
            else if (key == "is_headwall")
            {
                // HEADWALL toggle, same pattern with checkbox 6 and the HEADWALL directory.
                if (cysatorModalPopup_Check6.InternalCheckBox.Checked)
                {
                    if (field_class == "HEADWALL")
                    {
                        key2 = new DataKey();
                        key2.set(new object[] { "HEADWALL" });
                        dirLst = Main.lobjDir(front, key2);
                        if ((dirLst != null && dirLst.Length > 0)) cysatorModalPopup_Check6.InternalCheckBox.Checked = true;
                        else cysatorModalPopup_Check6.InternalCheckBox.Checked = false;
                    }
                    else Main.cfgSet(key_class, "HEADWALL");
                }
                else
                {
                    key2 = new DataKey();
                    key2.set("HEADWALL");
                    if (front.get(key2) != null)
                    {
                        if (field_class == "HEADWALL")
                        {
                            string msg = Main.getMsg("CYSATOR_FRONT_157", "Alle entfernen");
                            DialogResult ret = MessageBox.Show(msg, "ATHENA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if ((ret == DialogResult.Yes))
                            {
                                // Removes all HEADWALL entries. The class is cleared only if
                                // HEADWALL was active.
                                front.lobjSet("HEADWALL", null);
                                Main.cfgSet(key_class, null);
                            }
                            else cysatorModalPopup_Check6.InternalCheckBox.Checked = true;
                        }
                        else
                        {
                            string msg = Main.getMsg("CYSATOR_FRONT_157", "Alle entfernen");
                            DialogResult ret = MessageBox.Show(msg, "ATHENA", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if ((ret == DialogResult.Yes))
                            {
                                front.lobjSet("HEADWALL", null);
                                cysator_front_field_defaults();
                            }
                            else cysatorModalPopup_Check6.InternalCheckBox.Checked = true;
                        }
                    }
                }
                cysator_front_defaults0();
                cysator_front_field_defaults();
            }
            else if (key == "headwall_mode")
            {
                // Toggles HEADWALL as the active class: it becomes HEADWALL unless it already was,
                // in which case it becomes null.
                if (field_class != "HEADWALL") Main.cfgSet(key_class, "HEADWALL");
                else Main.cfgSet(key_class, null);
                cysator_front_defaults0();
                cysator_front_field_defaults();
            }
            else if (key == "hor_field" || key == "hor_knewall" || key == "hor_headwall")
            {
                // Applies a horizontal count typed into one of the three boxes. The value starts
                // as the current hor, then passes a chain of checks; each rejection shows a
                // message and resets it to hor.
                int hor_nbr = hor;
                if (key == "hor_field") tb_hor_field.getVal(ref hor_nbr);
                else if (key == "hor_knewall") tb_hor_knewall.getVal(ref hor_nbr);
                else if (key == "hor_headwall") tb_hor_headwall.getVal(ref hor_nbr);
                // The cells the element would cover at the new width, counted from its origin left
                // and sill.
                int[][] new_field = cpl_front_cell_own(front, field_class, left, sill, hor_nbr, ver);
                int[][] ext_bars = new int[0][] { };
                bool ok = true;
                // A KNEWALL cell may not have a HEADWALL cell at the next higher row index. Each
                // cell's row index is raised by one and looked up in the HEADWALL cell list.
                // Example: cell {2, 0} is tested as {2, 1}.
                if (key == "hor_knewall")
                {
                    ext_bars = cpl_front_elem_lst(front, "HEADWALL");
                    foreach (int[] cell in new_field)
                    {
                        int[] cell2 = cell;
                        cell2[1] = cell2[1] + 1;
                        if (CplArray.Contains<int>(ext_bars, cell2)) ok = false;
                    }
                }
                else if (key == "hor_headwall")
                {
                    // For a HEADWALL the test runs the other way: the row index is lowered by one
                    // and looked up among KNEWALL cells. Example: {2, 3} is tested as {2, 2}.
                    ext_bars = cpl_front_elem_lst(front, "KNEWALL");
                    foreach (int[] cell in new_field)
                    {
                        int[] cell2 = cell;
                        cell2[1] = cell2[1] - 1;
                        if (CplArray.Contains<int>(ext_bars, cell2)) ok = false;
                    }
                }
                // A conflict found above resets the value before the remaining checks, which then
                // run with the old width.
                if (!ok)
                {
                    MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    hor_nbr = hor;
                }
                int[][] locked_cells = new int[0][];
                // For KNEWALL, cpl_front_knewall_full compares the cells at the old and new
                // widths; a true result rejects the change.
                if (field_class == "KNEWALL" && cpl_front_knewall_full(front, cpl_front_cell_own(front, field_class, left, sill, hor, ver), cpl_front_cell_own(front, field_class, left, sill, hor_nbr, ver)))
                {
                    string msg = Main.getMsg("CYSATOR_FRONT_156", "Brüstung darf nicht durchlaufend sein");
                    MessageBox.Show(msg, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    hor_nbr = hor;
                }
                else if (field_class == "HEADWALL" && cpl_front_headwall_full(front, cpl_front_cell_own(front, field_class, left, sill, hor, ver), cpl_front_cell_own(front, field_class, left, sill, hor_nbr, ver)))
                {
                    // HEADWALL gets the matching test through cpl_front_headwall_full, with its
                    // own message.
                    string msg = Main.getMsg("CYSATOR_FRONT_CS_004", "Kopfmauerwerk darf nicht durchlaufend sein");
                    MessageBox.Show(msg, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    hor_nbr = hor;
                }
                else if (cpl_front_cell_islocked(front, cpl_front_cell_own(front, field_class, left, sill, hor, ver), cpl_front_cell_own(front, field_class, left, sill, hor_nbr, ver), ref locked_cells))
                {
                    // Rejects a width when cpl_front_cell_islocked reports an overlap between the
                    // old and new cell sets and locked cells.
                    string msg = Main.getMsg("CYSATOR_FRONT_155", "Felder überschneiden sich");
                    MessageBox.Show(msg, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    hor_nbr = hor;
                }
                else if (cpl_front_field_chk(front, left, sill, hor_nbr, ver).Length > 0)
                {
                    // The fit check is computed a second time to inspect its result, and only a
                    // result naming HOR resets the value. A result without HOR keeps the new
                    // width. Because this is an else-if chain, any non-empty result skips the
                    // redundancy test below.
                    string[] chkRest = cpl_front_field_chk(front, left, sill, hor_nbr, ver);
                    if ((chkRest.Length > 0 && Array.IndexOf(chkRest, "HOR") != -1))
                    {
                        string msg = Main.getMsg("CYSATOR_FRONT_145", "Anzahl horizontal zu gross");
                        MessageBox.Show(msg, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        hor_nbr = hor;
                    }
                }
                else if (!cpl_front_chk_bar_redundant(front, field_class, left, sill, null, null, hor_nbr, ver))
                {
                    // Last check: a false result from cpl_front_chk_bar_redundant at the new size
                    // also rejects it.
                    MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    hor_nbr = hor;
                }
                // Writes the final value back into the box that was edited, so a rejected entry
                // shows the old count again.
                if (key == "hor_field") tb_hor_field.setVal(hor_nbr);
                else if (key == "hor_knewall") tb_hor_knewall.setVal(hor_nbr);
                else if (key == "hor_headwall") tb_hor_headwall.setVal(hor_nbr);
                // Stores HOR under the active class's path only when the value changed. A rejected
                // or unchanged entry leaves the record and panels as they are.
                if (hor_nbr != hor)
                {
                    front.lobjSet(new object[] { field_class, left, sill, "HOR" }, hor_nbr);
                    cysator_front_field_defaults();
                }
            }
            else if (key == "ver_field" || key == "ver_knewall" || key == "ver_headwall")
            {
                // Same flow for the vertical count, with two differences: there are no KNEWALL or
                // HEADWALL full tests, and KNEWALL and HEADWALL get an extra limit.
                int ver_nbr = ver;
                if (key == "ver_field") tb_ver_field.getVal(ref ver_nbr);
                else if (key == "ver_knewall") tb_ver_knewall.getVal(ref ver_nbr);
                else if (key == "ver_headwall") tb_ver_headwall.getVal(ref ver_nbr);
                int[][] new_field = cpl_front_cell_own(front, field_class, left, sill, hor, ver_nbr);
                int[][] ext_bars = new int[0][] { };
                bool ok = true;
                // Same row-shift conflict test as for the horizontal count: against HEADWALL cells
                // for a KNEWALL, and against KNEWALL cells for a HEADWALL.
                if (key == "ver_knewall")
                {
                    ext_bars = cpl_front_elem_lst(front, "HEADWALL");
                    foreach (int[] cell in new_field)
                    {
                        int[] cell2 = cell;
                        cell2[1] = cell2[1] + 1;
                        if (CplArray.Contains<int>(ext_bars, cell2)) ok = false;
                    }
                }
                else if (key == "ver_headwall")
                {
                    ext_bars = cpl_front_elem_lst(front, "KNEWALL");
                    foreach (int[] cell in new_field)
                    {
                        int[] cell2 = cell;
                        cell2[1] = cell2[1] - 1;
                        if (CplArray.Contains<int>(ext_bars, cell2)) ok = false;
                    }
                }
                if ((key == "ver_knewall" || key == "ver_headwall"))
                {
                    int transoms_int = 0;
                    // A KNEWALL or HEADWALL may not have a vertical count equal to TRANSOM/INT/NBR
                    // plus one. Example: with 3 stored there, 4 is rejected, while 3 and 5 pass
                    // this test.
                    front.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref transoms_int);
                    transoms_int++;
                    if (ver_nbr == transoms_int) ok = false;
                }
                if (!ok)
                {
                    MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ver_nbr = ver;
                }
                int[][] locked_cells = new int[0][];
                // An overlap with locked cells at the new height resets the value.
                if (cpl_front_cell_islocked(front, cpl_front_cell_own(front, field_class, left, sill, hor, ver), cpl_front_cell_own(front, field_class, left, sill, hor, ver_nbr), ref locked_cells))
                {
                    string msg = Main.getMsg("CYSATOR_FRONT_155", "Felder überschneiden sich");
                    MessageBox.Show(msg, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ver_nbr = ver;
                }
                else if (cpl_front_field_chk(front, left, sill, hor, ver_nbr).Length > 0)
                {
                    // As in the horizontal case, only a fit result naming VER resets the value,
                    // and any non-empty result skips the redundancy test.
                    string[] chkRest = cpl_front_field_chk(front, left, sill, hor, ver_nbr);
                    if ((chkRest.Length > 0 && Array.IndexOf(chkRest, "VER") != -1))
                    {
                        string msg = Main.getMsg("CYSATOR_FRONT_146", "Anzahl vertikal zu gross");
                        MessageBox.Show(msg, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ver_nbr = ver;
                    }
                }
                else if (!cpl_front_chk_bar_redundant(front, field_class, left, sill, null, null, hor, ver_nbr))
                {
                    MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ver_nbr = ver;
                }
                // Shows the final height in the box that was edited.
                if (key == "ver_field") tb_ver_field.setVal(ver_nbr);
                else if (key == "ver_knewall") tb_ver_knewall.setVal(ver_nbr);
                else if (key == "ver_headwall") tb_ver_headwall.setVal(ver_nbr);
                // Writes VER under the active class only when it changed, then reloads the panels.
                if (ver_nbr != ver)
                {
                    front.lobjSet(new object[] { field_class, left, sill, "VER" }, ver_nbr);
                    cysator_front_field_defaults();
                }
            }
            else if (key == "rem")
            {
                // Deletes the active element of the active class, then picks a new active number
                // if the old one is gone. Example: keys {1, 2, 4} with act_field 4 leave {1, 2},
                // so 2, the last key, becomes active. With no elements left the stored number is
                // not changed.
                front.lobjSet(new object[] { field_class, left, sill }, null);
                field_lst = new DataItem();
                field_lst = cpl_front_field_lst(front, field_class);
                keyLst = new object[0];
                if (field_lst != null) field_lst.getKeyList(ref keyLst);
                if (keyLst.Length > 0 && !CplArray.Contains<object>(keyLst, act_field))
                {
                    // The last key of the re-read list becomes the new active element. The cast
                    // relies on integer keys.
                    int new_field = (int)keyLst[keyLst.Length - 1];
                    Main.cfgSet(key_act, new_field);
                }
                cysator_front_field_defaults();
            }
            else if (key == "img")
            {
                // A click in the preview image. The clicked point is converted by the image
                // control and matched against the calculated grid in the *FRONT_CALC*
                // configuration item. A click outside any cell does nothing but return focus to
                // the image.
                Point3d pos = displayImage1.GetPoint(clickedPoint);
                DataItem calc = Main.cfgGet("*FRONT_CALC*");
                DataItem elem = null;
                // elem is the stored item of the active element. It stays null when no element is
                // active, which later leads to creating an element instead of moving or growing
                // one.
                if (left != int.MaxValue)
                {
                    key2 = new DataKey();
                    key2.set(new object[] { field_class, left, sill });
                    if (front != null) elem = (DataItem)front.get(key2);
                }
                // cpl_front_img_get_field returns the clicked cell as { left, sill } and is called
                // again to use its result.
                if (cpl_front_img_get_field(calc, pos) != null)
                {
                    int[] ele = cpl_front_img_get_field(calc, pos);
                    int left2 = ele[0];
                    int sill2 = ele[1];
                    int[][] cells_put = null;
                    // cells_put are the cells the active element covers now. They stay null
                    // without an active element.
                    if (elem != null) cells_put = cpl_front_cell_own(front, field_class, left, sill, hor, ver);
                    int[][] cells_base = null;
                    // cells_base are the cells the element would cover if moved to the clicked
                    // cell. Without an active element a single cell is used.
                    if (elem != null) cells_base = cpl_front_cell_own(front, field_class, left2, sill2, hor, ver);
                    else cells_base = cpl_front_cell_own(front, field_class, left2, sill2, 1, 1);
                    int[][] locked_cells = new int[0][] { };
                    // FIELD: decides between doing nothing, moving the field, selecting another
                    // field, growing the active field by a column, a row or both, or creating a
                    // field at the clicked cell. InputBox returns the user's choice in idx, and
                    // the actions run at the end of this branch.
                    if (field_class == "FIELD")
                    {
                        bool ok = false;
                        int idx = -1;
                        bool is_right = false;
                        bool is_top = false;
                        bool is_both = false;
                        int[] ele_old = null;
                        // ele_old is the active element's origin. It stays null when none is
                        // active, so the equality test below cannot match then.
                        if (left != int.MaxValue && sill != int.MaxValue) ele_old = new int[] { left, sill };
                        // A click on the active field's own origin does nothing.
                        if (CplArray.Equals<int>(ele, ele_old))
                        {
                        }
                        else if (CplArray.Contains<int>(cells_put, ele))
                        {
                            // A click inside the active field moves it so its origin becomes the
                            // clicked cell. This happens only when the new position overlaps no
                            // locked cells and the user confirms.
                            bool put_is_locked = cpl_front_cell_islocked(front, cells_put, cpl_front_cell_own(front, field_class, left2, sill2, hor, ver), ref locked_cells);
                            if ((!put_is_locked))
                            {
                                string msg = Main.getMsg("CYSATOR_FRONT_149", "Feld schieben");
                                bool doit = (MessageBox.Show(msg, "ATHENA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                if (doit)
                                {
                                    // Moving deletes the old entry, stores the same item under the
                                    // clicked cell's address, then makes it active through
                                    // cpl_front_field_act.
                                    front.lobjSet(new object[] { "FIELD", left, sill }, null);
                                    key2 = new DataKey();
                                    key2.set(new object[] { "FIELD", left2, sill2 });
                                    if (elem != null) front.set(key2, elem);
                                    int field_new = cpl_front_field_act(front, field_class, left2, sill2);
                                    Main.cfgSet(key_act, field_new);
                                    cysator_front_field_defaults();
                                }
                            }
                        }
                        else if (CplArray.Contains<int>(cpl_front_cell_locked(front), ele))
                        {
                            // A click on a locked cell selects another element:
                            // cpl_front_cell_base supplies an origin { left, sill } for that cell,
                            // and the element there becomes active. An empty result changes
                            // nothing.
                            ele = cpl_front_cell_base(front, field_class, left2, sill2);
                            if (ele.Length > 0)
                            {
                                left2 = ele[0];
                                sill2 = ele[1];
                                int field_new = cpl_front_field_act(front, field_class, left2, sill2);
                                Main.cfgSet(key_act, field_new);
                                cysator_front_field_defaults();
                            }
                        }
                        else if (cpl_front_cell_islocked(front, cells_put, cells_base, ref locked_cells))
                        {
                            // Moving would hit locked cells, so growth is considered instead. The
                            // three sets are the cells gained by adding one to both extents, to
                            // hor only, and to ver only, each minus the current cells.
                            int[][] cells_below = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver + 1);
                            int[][] cells_below_r = CplArray.SetDiff<int>(cells_below, cells_put);
                            int[][] cells_below_n = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                            int[][] cells_below_n_r = CplArray.SetDiff<int>(cells_below_n, cells_put);
                            if ((cells_below_n_r.Length > 0 && CplArray.Contains<int>(cells_below_n_r, ele)))
                            {
                                // Growing by one column is allowed when the clicked cell lies in
                                // that gain and no gained cell is in locked_cells or in the global
                                // locked list.
                                is_right = (CplArray.SetSect<int>(cells_below_n_r, locked_cells).Length == 0);
                                if (CplArray.SetSect<int>(cells_below_n_r, cpl_front_cell_locked(front)).Length > 0) is_right = false;
                            }
                            int[][] cells_below_v = cpl_front_cell_own(front, field_class, left, sill, hor, ver + 1);
                            int[][] cells_below_v_r = CplArray.SetDiff<int>(cells_below_v, cells_put);
                            if ((cells_below_v_r.Length > 0 && CplArray.Contains<int>(cells_below_v_r, ele)))
                            {
                                // The same test for growing by one row.
                                is_top = (CplArray.SetSect<int>(cells_below_v_r, locked_cells).Length == 0);
                                if (CplArray.SetSect<int>(cells_below_v_r, cpl_front_cell_locked(front)).Length > 0) is_top = false;
                            }
                            // Growing both ways needs a click on exactly the diagonal cell (left +
                            // hor, sill + ver) and a full gain free of locked_cells. Example: left
                            // 1, sill 0, hor 2, ver 1 needs a click on {3, 1}.
                            if ((ele[0] == (left + hor) && ele[1] == (sill + ver)))
                            {
                                is_both = (CplArray.SetSect<int>(cells_below_r, locked_cells).Length == 0);
                            }
                            bool both_chk = false;
                            // both_chk is the redundancy check at the grown size. It uses the
                            // first option that applies, in the order both, top, right.
                            if (is_both) both_chk = cpl_front_chk_bar_redundant(front, "FIELD", left, sill, null, null, hor + 1, ver + 1);
                            else if (is_top) both_chk = cpl_front_chk_bar_redundant(front, "FIELD", left, sill, null, null, hor, ver + 1);
                            else if (is_right) both_chk = cpl_front_chk_bar_redundant(front, "FIELD", left, sill, null, null, hor + 1, ver);
                            if ((is_right || is_top || is_both))
                            {
                                // With a growth option, dialog type 2 is used when the grown size
                                // passes the redundancy check and 5 otherwise. Without one, type 5
                                // is used as well.
                                int msgType = (both_chk ? 2 : 5);
                                idx = -1;
                                // ok becomes true only when the dialog returns OK; idx then holds
                                // the choice carried out below.
                                if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                            }
                            else
                            {
                                idx = -1;
                                if (InputBox("ATHENA", ref idx, 5) == DialogResult.OK) ok = true;
                            }
                        }
                        else
                        {
                            // No locked cells are in the way. A click inside the ring gained by
                            // growing both extents offers growing, moving or creating. A click
                            // elsewhere offers moving or creating directly.
                            int[][] cells_below = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver + 1);
                            int[][] cells_below_r = CplArray.SetDiff<int>(cells_below, cells_put);
                            if ((cells_below_r.Length > 0 && CplArray.Contains<int>(cells_below_r, ele)))
                            {
                                int[][] locked_cell_lst = cpl_front_cell_locked(front);
                                bool put_is_lkd = false;
                                // put_is_lkd is true when any cell of the gained ring is in the
                                // global locked list.
                                foreach (int[] cll in cells_below_r)
                                {
                                    if (CplArray.Contains<int>(locked_cell_lst, cll))
                                    {
                                        put_is_lkd = true;
                                        break;
                                    }
                                }
                                bool right_chk = false;
                                bool top_chk = false;
                                int[][] cells_below_n0 = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                                int[][] cells_below_n0_r = CplArray.SetDiff<int>(cells_below_n0, cells_put);
                                // right_chk marks a locked cell in the column gain. When it is
                                // set, growing by a column is not offered, even if the click lies
                                // there.
                                foreach (int[] cll in cells_below_n0_r)
                                {
                                    if (CplArray.Contains<int>(locked_cell_lst, cll))
                                    {
                                        right_chk = true;
                                        break;
                                    }
                                }
                                if (cells_below_n0_r.Length > 0 && CplArray.Contains<int>(cells_below_n0_r, ele) && !right_chk) is_right = true;
                                int[][] cells_below_v = cpl_front_cell_own(front, field_class, left, sill, hor, ver + 1);
                                int[][] cells_below_v_r = CplArray.SetDiff<int>(cells_below_v, cells_put);
                                // top_chk does the same for the row gain.
                                foreach (int[] cll in cells_below_v_r)
                                {
                                    if (CplArray.Contains<int>(locked_cell_lst, cll))
                                    {
                                        top_chk = true;
                                        break;
                                    }
                                }
                                if (cells_below_v_r.Length > 0 && CplArray.Contains<int>(cells_below_v_r, ele) && !top_chk) is_top = true;
                                // Diagonal growth is offered only when the click is on the
                                // diagonal cell and no gained cell is in the global locked list.
                                if ((ele[0] == (left + hor) && ele[1] == (sill + ver)))
                                {
                                    is_both = (CplArray.SetSect<int>(cells_below_r, locked_cell_lst).Length == 0);
                                }
                                // fits is true when cpl_front_field_chk finds that a field of the
                                // current size fits at the clicked cell. chk is the redundancy
                                // check for moving the field from left, sill to left2, sill2.
                                bool fits = (cpl_front_field_chk(front, left2, sill2, hor, ver).Length == 0);
                                bool chk = cpl_front_chk_bar_redundant(front, "FIELD", left, sill, left2, sill2, null, null);
                                bool both_chk = false;
                                if (is_both) both_chk = cpl_front_chk_bar_redundant(front, "FIELD", left, sill, null, null, hor + 1, ver + 1);
                                else if (is_top) both_chk = cpl_front_chk_bar_redundant(front, "FIELD", left, sill, null, null, hor, ver + 1);
                                else if (is_right) both_chk = cpl_front_chk_bar_redundant(front, "FIELD", left, sill, null, null, hor + 1, ver);
                                if (put_is_lkd)
                                {
                                    if ((is_right || is_top || is_both))
                                    {
                                        // The dialog type comes from three flags. Example: fits
                                        // and chk true with both_chk false give 4, and with
                                        // both_chk true give 1. If fits or chk fails, the type is
                                        // 2 with both_chk and 5 without.
                                        int msgType = ((fits && chk) ? (both_chk ? 1 : 4) : (both_chk ? 2 : 5));
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                    else if ((!CplArray.Contains<int>(cpl_front_cell_locked(front), ele)))
                                    {
                                        // With locked gained cells, no growth option and an
                                        // unlocked clicked cell, only types 4 and 5 are used,
                                        // depending on fits and chk.
                                        int msgType = ((fits && chk) ? 4 : 5);
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                }
                                else
                                {
                                    // Without locked gained cells the same table as above applies:
                                    // 1 or 4 when the field fits and passes chk, 2 or 5 otherwise.
                                    if ((fits && chk))
                                    {
                                        int msgType = (both_chk ? 1 : 4);
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                    else
                                    {
                                        int msgType = (both_chk ? 2 : 5);
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                }
                            }
                            else
                            {
                                // A click outside the gained ring with an active field opens type
                                // 4 or 5. With no active field a new one is created at once,
                                // without a dialog, by setting idx to 0.
                                if (elem != null)
                                {
                                    bool fits = (cpl_front_field_chk(front, left2, sill2, hor, ver).Length == 0);
                                    bool chk = cpl_front_chk_bar_redundant(front, "FIELD", left, sill, left2, sill2, null, null);
                                    int msgType = ((fits && chk) ? 4 : 5);
                                    idx = -1;
                                    if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                }
                                else
                                {
                                    ok = true;
                                    idx = 0;
                                }
                            }
                        }
                        // Carries out the choice: 0 creates a field at the clicked cell, 1 grows
                        // the active field, 2 moves it. Any other idx, such as the preset -1,
                        // writes nothing.
                        if (ok)
                        {
                            if (idx == 0)
                            {
                                // A new field starts as one cell with IS_SILL, IS_HEAD,
                                // IS_EXTEND_FULL and IS_TRANSOM_CONT set to 1, and becomes the
                                // active element.
                                front.lobjSet(new object[] { field_class, left2, sill2, "HOR" }, 1);
                                front.lobjSet(new object[] { field_class, left2, sill2, "VER" }, 1);
                                front.lobjSet(new object[] { field_class, left2, sill2, "IS_SILL" }, 1);
                                front.lobjSet(new object[] { field_class, left2, sill2, "IS_HEAD" }, 1);
                                front.lobjSet(new object[] { field_class, left2, sill2, "IS_EXTEND_FULL" }, 1);
                                front.lobjSet(new object[] { field_class, left2, sill2, "IS_TRANSOM_CONT" }, 1);
                                int field_new = cpl_front_field_act(front, field_class, left2, sill2);
                                Main.cfgSet(key_act, field_new);
                                cysator_front_field_defaults();
                            }
                            else if (idx == 1)
                            {
                                // Grows by one in the directions found earlier; is_both wins over
                                // is_right, which wins over is_top. If none is set, nothing is
                                // written but the refresh still runs.
                                if (is_both)
                                {
                                    front.lobjSet(new object[] { field_class, left, sill, "HOR" }, hor + 1);
                                    front.lobjSet(new object[] { field_class, left, sill, "VER" }, ver + 1);
                                }
                                else if (is_right) front.lobjSet(new object[] { field_class, left, sill, "HOR" }, hor + 1);
                                else if (is_top) front.lobjSet(new object[] { field_class, left, sill, "VER" }, ver + 1);
                                cysator_front_field_defaults();
                            }
                            else if (idx == 2)
                            {
                                // Moves the field: the old entry is deleted and the item is stored
                                // again at the clicked cell. Without an active item only the
                                // deletion happens.
                                front.lobjSet(new object[] { field_class, left, sill }, null);
                                key2 = new DataKey();
                                key2.set(new object[] { field_class, left2, sill2 });
                                if (elem != null) front.set(key2, elem);
                                int field_new = cpl_front_field_act(front, field_class, left2, sill2);
                                Main.cfgSet(key_act, field_new);
                                cysator_front_field_defaults();
                            }
                        }
                    }
                    else if (field_class == "KNEWALL")
                    {
                        // KNEWALL has the same structure as FIELD, with three differences. Moves
                        // and new elements are accepted only in row 0 (sill2 equal to 0). Clicks
                        // above row 0 are handled as growth only. No cell may have a HEADWALL cell
                        // at the next higher row index.
                        bool ok = false;
                        int idx = -1;
                        bool is_right = false;
                        bool is_top = false;
                        bool is_both = false;
                        int[] ele_old = null;
                        if (left != int.MaxValue && sill != int.MaxValue) ele_old = new int[] { left, sill };
                        int[][] cells_new = null;
                        if (elem != null) cells_new = cpl_front_cell_own(front, field_class, left2, sill2, hor, ver);
                        else cells_new = cpl_front_cell_own(front, field_class, left2, sill2, 1, 1);
                        int[][] ext_bars = new int[0][] { };
                        bool ok2 = true;
                        ext_bars = cpl_front_elem_lst(front, "HEADWALL");
                        // The HEADWALL conflict test is skipped when the clicked cell is locked,
                        // so a click that only selects another element is not rejected.
                        if (!CplArray.Contains<int>(cpl_front_cell_locked(front), ele))
                        {
                            foreach (int[] cell in cells_new)
                            {
                                int[] cell2 = cell;
                                cell2[1] = cell2[1] + 1;
                                if (CplArray.Contains<int>(ext_bars, cell2)) ok2 = false;
                            }
                        }
                        if (!ok2)
                        {
                            // Despite a conflict, a row-0 click whose next-row cell is not a
                            // HEADWALL cell still opens dialog type 5. Otherwise the click is
                            // rejected with a message.
                            if ((sill2 == 0 && !CplArray.Contains<int>(ext_bars, new int[] { left2, sill2 + 1 })))
                            {
                                int msgType = 5;
                                idx = -1;
                                if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                            }
                            else MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            if (CplArray.Equals<int>(ele, ele_old))
                            {
                            }
                            else if (CplArray.Contains<int>(cells_put, ele))
                            {
                                bool put_is_locked = cpl_front_cell_islocked(front, cells_put, cpl_front_cell_own(front, field_class, left2, sill2, hor, ver), ref locked_cells);
                                // Moving inside the active element is offered only when the
                                // clicked cell is in row 0 and the new position overlaps no locked
                                // cells.
                                if ((sill2 == 0 && !put_is_locked))
                                {
                                    string msg = Main.getMsg("CYSATOR_FRONT_151", "Bruestung schieben");
                                    bool doit = (MessageBox.Show(msg, "ATHENA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                    if (doit)
                                    {
                                        front.lobjSet(new object[] { field_class, left, sill }, null);
                                        key2 = new DataKey();
                                        key2.set(new object[] { field_class, left2, sill2 });
                                        if (elem != null) front.set(key2, elem);
                                        int field_new = cpl_front_field_act(front, field_class, left2, sill2);
                                        Main.cfgSet(key_act, field_new);
                                        cysator_front_field_defaults();
                                    }
                                }
                            }
                            else if (CplArray.Contains<int>(cpl_front_cell_locked(front), ele))
                            {
                                // Selects the element whose origin cpl_front_cell_base gives for
                                // the locked clicked cell, as for FIELD.
                                ele = cpl_front_cell_base(front, field_class, left2, sill2);
                                if (ele.Length > 0)
                                {
                                    left2 = ele[0];
                                    sill2 = ele[1];
                                    int field_new = cpl_front_field_act(front, field_class, left2, sill2);
                                    Main.cfgSet(key_act, field_new);
                                    cysator_front_field_defaults();
                                }
                            }
                            else if (cpl_front_cell_islocked(front, cells_put, cells_base, ref locked_cells))
                            {
                                int[][] cells_below = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver + 1);
                                int[][] cells_below_r = CplArray.SetDiff<int>(cells_below, cells_put);
                                int[][] cells_below_n = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                                int[][] cells_below_n_r = CplArray.SetDiff<int>(cells_below_n, cells_put);
                                if ((cells_below_n_r.Length > 0 && CplArray.Contains<int>(cells_below_n_r, ele)))
                                {
                                    is_right = (CplArray.SetSect<int>(cells_below_n_r, locked_cells).Length == 0);
                                    if (CplArray.SetSect<int>(cells_below_n_r, cpl_front_cell_locked(front)).Length > 0) is_right = false;
                                }
                                int[][] cells_below_v = cpl_front_cell_own(front, field_class, left, sill, hor, ver + 1);
                                int[][] cells_below_v_r = CplArray.SetDiff<int>(cells_below_v, cells_put);
                                if ((cells_below_v_r.Length > 0 && CplArray.Contains<int>(cells_below_v_r, ele)))
                                {
                                    is_top = (CplArray.SetSect<int>(cells_below_v_r, locked_cells).Length == 0);
                                    if (CplArray.SetSect<int>(cells_below_v_r, cpl_front_cell_locked(front)).Length > 0) is_top = false;
                                }
                                if ((ele[0] == (left + hor) && ele[1] == (sill + ver)))
                                {
                                    is_both = (CplArray.SetSect<int>(cells_below_r, locked_cells).Length == 0);
                                }
                                bool both_chk = false;
                                if (is_both) both_chk = cpl_front_chk_bar_redundant(front, "KNEWALL", left, sill, null, null, hor + 1, ver + 1);
                                else if (is_top) both_chk = cpl_front_chk_bar_redundant(front, "KNEWALL", left, sill, null, null, hor, ver + 1);
                                else if (is_right) both_chk = cpl_front_chk_bar_redundant(front, "KNEWALL", left, sill, null, null, hor + 1, ver);
                                // elem_chk is the redundancy check for an element at the clicked
                                // cell alone, with no size given.
                                bool elem_chk = cpl_front_chk_bar_redundant(front, field_class, left2, sill2, null, null, null, null);
                                if ((is_right || is_top || is_both))
                                {
                                    // Type table: both_chk with elem_chk gives 2, both_chk alone
                                    // 3, elem_chk alone 5, neither -1.
                                    int msgType = (both_chk ? (elem_chk ? 2 : 3) : (elem_chk ? 5 : -1));
                                    idx = -1;
                                    if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                }
                                else
                                {
                                    // Without a growth option, dialog type 5 appears only for a
                                    // row-0 click whose elem_chk passes.
                                    if ((sill2 == 0 && elem_chk))
                                    {
                                        idx = -1;
                                        if (sill2 == 0 && InputBox("ATHENA", ref idx, 5) == DialogResult.OK) ok = true;
                                    }
                                }
                            }
                            else if (sill2 == 0)
                            {
                                // Row-0 click with no locked cells in the way. fits uses
                                // cpl_front_knewall_chk, chk checks the move, and elem_chk checks
                                // an element at the click.
                                bool fits = (cpl_front_knewall_chk(front, left2, sill2, hor, ver).Length == 0);
                                bool chk = cpl_front_chk_bar_redundant(front, "KNEWALL", left, sill, left2, sill2, null, null);
                                bool elem_chk = cpl_front_chk_bar_redundant(front, field_class, left2, sill2, null, null, null, null);
                                int[][] cells_below_n = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                                int[][] cells_below_n_r = CplArray.SetDiff<int>(cells_below_n, cells_put);
                                // This path requires the click to lie in the column gain. The row
                                // gain is still evaluated for is_top.
                                if ((cells_below_n_r.Length > 0 && CplArray.Contains<int>(cells_below_n_r, ele)))
                                {
                                    int[][] locked_cell_lst = cpl_front_cell_locked(front);
                                    bool right_chk = false;
                                    bool top_chk = false;
                                    int[][] cells_below_n0 = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                                    int[][] cells_below_n0_r = CplArray.SetDiff<int>(cells_below_n0, cells_put);
                                    foreach (int[] cll in cells_below_n0_r)
                                    {
                                        if (CplArray.Contains<int>(locked_cell_lst, cll))
                                        {
                                            right_chk = true;
                                            break;
                                        }
                                    }
                                    if (cells_below_n0_r.Length > 0 && CplArray.Contains<int>(cells_below_n0_r, ele) && !right_chk) is_right = true;
                                    int[][] cells_below_v = cpl_front_cell_own(front, field_class, left, sill, hor, ver + 1);
                                    int[][] cells_below_v_r = CplArray.SetDiff<int>(cells_below_v, cells_put);
                                    foreach (int[] cll in cells_below_v_r)
                                    {
                                        if (CplArray.Contains<int>(locked_cell_lst, cll))
                                        {
                                            top_chk = true;
                                            break;
                                        }
                                    }
                                    if (cells_below_v_r.Length > 0 && CplArray.Contains<int>(cells_below_v_r, ele) && !top_chk) is_top = true;
                                    if ((ele[0] == (left + hor) && ele[1] == (sill + ver)))
                                    {
                                        is_both = (CplArray.SetSect<int>(cells_below_n_r, locked_cell_lst).Length == 0);
                                    }
                                    bool both_chk = false;
                                    // Here both_chk considers only growing by a column, and only
                                    // when no column-gain cell is in locked_cells.
                                    if (CplArray.SetSect<int>(cells_below_n_r, locked_cells).Length == 0) both_chk = cpl_front_chk_bar_redundant(front, "KNEWALL", left, sill, null, null, hor + 1, ver);
                                    if ((fits && chk))
                                    {
                                        // With fits and chk the type is 1, 6, 4 or 7, depending on
                                        // both_chk and elem_chk; otherwise it is 2, 3, 5 or -1.
                                        // Example: both_chk false and elem_chk true give 4 here
                                        // and 5 in the other table.
                                        int msgType = (both_chk ? (elem_chk ? 1 : 6) : (elem_chk ? 4 : 7));
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                    else
                                    {
                                        int msgType = (both_chk ? (elem_chk ? 2 : 3) : (elem_chk ? 5 : -1));
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                }
                                else
                                {
                                    // Outside the column gain, an active element leads to type 4
                                    // or 5, and no active element creates a new one directly.
                                    if (elem != null)
                                    {
                                        int msgType = ((fits && chk) ? 4 : 5);
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                    else
                                    {
                                        ok = true;
                                        idx = 0;
                                    }
                                }
                            }
                            else if (sill2 > 0)
                            {
                                // A click above row 0 can only grow the active element. The click
                                // must lie in the ring gained by growing both extents, or it is
                                // rejected with a message. The active number must also be readable
                                // from the configuration, or the click ends silently.
                                int[][] cells_below = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver + 1);
                                int[][] cells_below_r = CplArray.SetDiff<int>(cells_below, cells_put);
                                if ((cells_below_r.Length > 0 && CplArray.Contains<int>(cells_below_r, ele)))
                                {
                                    int act_nbr = int.MaxValue;
                                    if (Main.cfgGet(key_act, ref act_nbr))
                                    {
                                        // The cells tested for HEADWALL conflicts are those of an
                                        // element at left, sill sized left2 + 1 by sill2 + 1.
                                        // Example: a click on {2, 1} gives size 3 by 2.
                                        int[][] new_knewall = cpl_front_cell_own(front, field_class, left, sill, left2 + 1, sill2 + 1);
                                        ext_bars = new int[0][] { };
                                        ok2 = true;
                                        ext_bars = cpl_front_elem_lst(front, "HEADWALL");
                                        foreach (int[] cell in new_knewall)
                                        {
                                            int[] cell2 = cell;
                                            cell2[1] = cell2[1] + 1;
                                            if (CplArray.Contains<int>(ext_bars, cell2)) ok2 = false;
                                        }
                                        if (!ok2) MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        else
                                        {
                                            int[][] locked_cell_lst = cpl_front_cell_locked(front);
                                            bool right_chk = false;
                                            bool top_chk = false;
                                            int[][] cells_below_n = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                                            int[][] cells_below_n_r = CplArray.SetDiff<int>(cells_below_n, cells_put);
                                            foreach (int[] cll in cells_below_n_r)
                                            {
                                                if (CplArray.Contains<int>(locked_cell_lst, cll))
                                                {
                                                    right_chk = true;
                                                    break;
                                                }
                                            }
                                            if (cells_below_n_r.Length > 0 && CplArray.Contains<int>(cells_below_n_r, ele) && !right_chk) is_right = true;
                                            int[][] cells_below_v = cpl_front_cell_own(front, field_class, left, sill, hor, ver + 1);
                                            int[][] cells_below_v_r = CplArray.SetDiff<int>(cells_below_v, cells_put);
                                            foreach (int[] cll in cells_below_v_r)
                                            {
                                                if (CplArray.Contains<int>(locked_cell_lst, cll))
                                                {
                                                    top_chk = true;
                                                    break;
                                                }
                                            }
                                            if (cells_below_v_r.Length > 0 && CplArray.Contains<int>(cells_below_v_r, ele) && !top_chk) is_top = true;
                                            if ((ele[0] == (left + hor) && ele[1] == (sill + ver)))
                                            {
                                                is_both = (CplArray.SetSect<int>(cells_below_r, locked_cell_lst).Length == 0);
                                            }
                                            bool both_chk = false;
                                            if (is_both) both_chk = cpl_front_chk_bar_redundant(front, "KNEWALL", left, sill, null, null, hor + 1, ver + 1);
                                            else if (is_top) both_chk = cpl_front_chk_bar_redundant(front, "KNEWALL", left, sill, null, null, hor, ver + 1);
                                            else if (is_right) both_chk = cpl_front_chk_bar_redundant(front, "KNEWALL", left, sill, null, null, hor + 1, ver);
                                            bool elem_chk = cpl_front_chk_bar_redundant(front, field_class, left2, sill2, null, null, null, null);
                                            if ((is_right || is_top || is_both))
                                            {
                                                int mullions_nbr = 0;
                                                int transoms_nbr = 0;
                                                front.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref mullions_nbr);
                                                front.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref transoms_nbr);
                                                // Growth is refused when the current extent already
                                                // equals MULLION/INT/NBR for a column or
                                                // TRANSOM/INT/NBR for a row; diagonal growth checks
                                                // both. Example: 3 mullions with hor 3 refuse a
                                                // column growth, while hor 2 allows it.
                                                if ((is_right && hor == mullions_nbr) || (is_top && ver == transoms_nbr) || (is_both && (hor == mullions_nbr || ver == transoms_nbr))) ok2 = false;
                                                if (!ok2) MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                else
                                                {
                                                    // Only a passing both_chk opens dialog type 3.
                                                    // Otherwise the click ends without a message or
                                                    // change.
                                                    if (both_chk)
                                                    {
                                                        idx = -1;
                                                        if (InputBox("ATHENA", ref idx, 3) == DialogResult.OK) ok = true;
                                                    }
                                                }
                                            }
                                            else MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                    }
                                }
                                else MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // Same actions as for FIELD, except that a new KNEWALL gets only HOR and
                        // VER set to 1 and no flags.
                        if (ok)
                        {
                            if (idx == 0)
                            {
                                front.lobjSet(new object[] { field_class, left2, sill2, "HOR" }, 1);
                                front.lobjSet(new object[] { field_class, left2, sill2, "VER" }, 1);
                                int field_new = cpl_front_field_act(front, field_class, left2, sill2);
                                Main.cfgSet(key_act, field_new);
                                cysator_front_field_defaults();
                            }
                            else if (idx == 1)
                            {
                                if (is_both)
                                {
                                    front.lobjSet(new object[] { field_class, left, sill, "HOR" }, hor + 1);
                                    front.lobjSet(new object[] { field_class, left, sill, "VER" }, ver + 1);
                                }
                                else if (is_right) front.lobjSet(new object[] { field_class, left, sill, "HOR" }, hor + 1);
                                else if (is_top) front.lobjSet(new object[] { field_class, left, sill, "VER" }, ver + 1);
                                cysator_front_field_defaults();
                            }
                            else if (idx == 2)
                            {
                                front.lobjSet(new object[] { field_class, left, sill }, null);
                                key2 = new DataKey();
                                key2.set(new object[] { field_class, left2, sill2 });
                                if (elem != null) front.set(key2, elem);
                                int field_new = cpl_front_field_act(front, field_class, left2, sill2);
                                Main.cfgSet(key_act, field_new);
                                cysator_front_field_defaults();
                            }
                        }
                    }
                    else if (field_class == "HEADWALL")
                    {
                        // HEADWALL mirrors KNEWALL with three differences. Its base row is
                        // TRANSOM/INT/NBR instead of 0. Conflicts are tested against KNEWALL cells
                        // one row index lower. Stored HEADWALL entries use row 0 in their address.
                        bool ok = false;
                        int idx = -1;
                        bool is_right = false;
                        bool is_top = false;
                        bool is_both = false;
                        int base_sill = 0;
                        front.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref base_sill);
                        int[] ele_old = null;
                        // HEADWALL entries are written with row 0, while clicks are accepted at
                        // row base_sill. The active origin is therefore taken as { left, base_sill
                        // } for the comparison.
                        if (left != int.MaxValue && sill != int.MaxValue) ele_old = new int[] { left, base_sill };
                        int[][] cells_new = null;
                        if (elem != null) cells_new = cpl_front_cell_own(front, field_class, left2, sill2, hor, ver);
                        else cells_new = cpl_front_cell_own(front, field_class, left2, sill2, 1, 1);
                        int[][] ext_bars = new int[0][] { };
                        bool ok2 = true;
                        ext_bars = cpl_front_elem_lst(front, "KNEWALL");
                        if (!CplArray.Contains<int>(cpl_front_cell_locked(front), ele))
                        {
                            foreach (int[] cell in cells_new)
                            {
                                int[] cell2 = cell;
                                cell2[1] = cell2[1] - 1;
                                if (CplArray.Contains<int>(ext_bars, cell2)) ok2 = false;
                            }
                        }
                        if (!ok2)
                        {
                            // A conflict is accepted only for a base-row click whose cell one row
                            // index lower is not a KNEWALL cell. That click opens dialog type 5.
                            if ((base_sill == sill2 && !CplArray.Contains<int>(ext_bars, new int[] { left2, sill2 - 1 })))
                            {
                                int msgType = 5;
                                idx = -1;
                                if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                            }
                            else MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        else
                        {
                            if (CplArray.Equals<int>(ele, ele_old))
                            {
                            }
                            else if (CplArray.Contains<int>(cells_put, ele))
                            {
                                bool put_is_locked = cpl_front_cell_islocked(front, cells_put, cpl_front_cell_own(front, field_class, left2, sill2, hor, ver), ref locked_cells);
                                // Moving within the active element needs a base-row click and no
                                // locked overlap.
                                if ((base_sill == sill2 && !put_is_locked))
                                {
                                    string msg = Main.getMsg("CYSATOR_FRONT_153", "Mauerwerk schieben");
                                    bool doit = (MessageBox.Show(msg, "ATHENA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
                                    if (doit)
                                    {
                                        front.lobjSet(new object[] { field_class, left, sill }, null);
                                        key2 = new DataKey();
                                        // The moved entry is stored with row 0, not the clicked
                                        // row. Example: TRANSOM/INT/NBR 3 and a click on {2, 3}
                                        // store it under HEADWALL/2/0.
                                        key2.set(new object[] { field_class, left2, 0 });
                                        if (elem != null) front.set(key2, elem);
                                        int field_new = cpl_front_field_act(front, field_class, left2, 0);
                                        Main.cfgSet(key_act, field_new);
                                        cysator_front_field_defaults();
                                    }
                                }
                            }
                            else if (CplArray.Contains<int>(cpl_front_cell_locked(front), ele))
                            {
                                ele = cpl_front_cell_base(front, field_class, left2, sill2);
                                if (ele.Length > 0)
                                {
                                    left2 = ele[0];
                                    sill2 = ele[1];
                                    int field_new = cpl_front_field_act(front, field_class, left2, sill2);
                                    Main.cfgSet(key_act, field_new);
                                    cysator_front_field_defaults();
                                }
                            }
                            else if ((base_sill == sill2 && cpl_front_cell_islocked(front, cells_put, cells_base, ref locked_cells)))
                            {
                                // Locked cells block the move at the base row, so growth is
                                // evaluated as for FIELD and KNEWALL.
                                int[][] cells_below = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver + 1);
                                int[][] cells_below_r = CplArray.SetDiff<int>(cells_below, cells_put);
                                int[][] cells_below_n = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                                int[][] cells_below_n_r = CplArray.SetDiff<int>(cells_below_n, cells_put);
                                if ((cells_below_n_r.Length > 0 && CplArray.Contains<int>(cells_below_n_r, ele)))
                                {
                                    is_right = (CplArray.SetSect<int>(cells_below_n_r, locked_cells).Length == 0);
                                    if (CplArray.SetSect<int>(cells_below_n_r, cpl_front_cell_locked(front)).Length > 0) is_right = false;
                                }
                                int[][] cells_below_v = cpl_front_cell_own(front, field_class, left, sill, hor, ver + 1);
                                int[][] cells_below_v_r = CplArray.SetDiff<int>(cells_below_v, cells_put);
                                if ((cells_below_v_r.Length > 0 && CplArray.Contains<int>(cells_below_v_r, ele)))
                                {
                                    is_top = (CplArray.SetSect<int>(cells_below_v_r, locked_cells).Length == 0);
                                    if (CplArray.SetSect<int>(cells_below_v_r, cpl_front_cell_locked(front)).Length > 0) is_top = false;
                                }
                                if ((ele[0] == (left + hor) && ele[1] == (sill + ver)))
                                {
                                    is_both = (CplArray.SetSect<int>(cells_below_r, locked_cells).Length == 0);
                                }
                                bool both_chk = false;
                                if (is_both) both_chk = cpl_front_chk_bar_redundant(front, "HEADWALL", left, sill, null, null, hor + 1, ver + 1);
                                else if (is_top) both_chk = cpl_front_chk_bar_redundant(front, "HEADWALL", left, sill, null, null, hor, ver + 1);
                                else if (is_right) both_chk = cpl_front_chk_bar_redundant(front, "HEADWALL", left, sill, null, null, hor + 1, ver);
                                bool elem_chk = cpl_front_chk_bar_redundant(front, field_class, left2, sill2, null, null, null, null);
                                if ((is_right || is_top || is_both))
                                {
                                    int msgType = (both_chk ? (elem_chk ? 2 : 3) : (elem_chk ? 5 : -1));
                                    idx = -1;
                                    if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                }
                                else
                                {
                                    if ((base_sill == sill2 && elem_chk))
                                    {
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, 5) == DialogResult.OK) ok = true;
                                    }
                                }
                            }
                            else if (base_sill == sill2)
                            {
                                // Base-row click without locked overlap. fits and chk are
                                // evaluated at row 0, matching the stored address, while elem_chk
                                // uses the clicked row.
                                bool fits = (cpl_front_headwall_chk(front, left2, 0, hor, ver).Length == 0);
                                bool chk = cpl_front_chk_bar_redundant(front, field_class, left, sill, left2, 0, null, null);
                                bool elem_chk = cpl_front_chk_bar_redundant(front, field_class, left2, sill2, null, null, null, null);
                                int[][] cells_below_n = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                                int[][] cells_below_n_r = CplArray.SetDiff<int>(cells_below_n, cells_put);
                                bool both_chk = false;
                                if ((cells_below_n_r.Length > 0 && CplArray.Contains<int>(cells_below_n_r, ele)))
                                {
                                    int[][] locked_cell_lst = cpl_front_cell_locked(front);
                                    bool right_chk = false;
                                    bool top_chk = false;
                                    int[][] cells_below_n0 = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                                    int[][] cells_below_n0_r = CplArray.SetDiff<int>(cells_below_n0, cells_put);
                                    foreach (int[] cll in cells_below_n0_r)
                                    {
                                        if (CplArray.Contains<int>(locked_cell_lst, cll))
                                        {
                                            right_chk = true;
                                            break;
                                        }
                                    }
                                    if (cells_below_n0_r.Length > 0 && CplArray.Contains<int>(cells_below_n0_r, ele) && !right_chk) is_right = true;
                                    int[][] cells_below_v = cpl_front_cell_own(front, field_class, left, sill, hor, ver + 1);
                                    int[][] cells_below_v_r = CplArray.SetDiff<int>(cells_below_v, cells_put);
                                    foreach (int[] cll in cells_below_v_r)
                                    {
                                        if (CplArray.Contains<int>(locked_cell_lst, cll))
                                        {
                                            top_chk = true;
                                            break;
                                        }
                                    }
                                    if (cells_below_v_r.Length > 0 && CplArray.Contains<int>(cells_below_v_r, ele) && !top_chk) is_top = true;
                                    if ((ele[0] == (left + hor) && ele[1] == (sill + ver)))
                                    {
                                        is_both = (CplArray.SetSect<int>(cells_below_n_r, locked_cell_lst).Length == 0);
                                    }
                                    // As for KNEWALL, both_chk covers only growing by a column,
                                    // and only when the column gain holds no locked_cells.
                                    if (CplArray.SetSect<int>(cells_below_n_r, locked_cells).Length == 0) both_chk = cpl_front_chk_bar_redundant(front, field_class, left, sill, null, null, hor + 1, ver);
                                    if ((fits && chk))
                                    {
                                        int msgType = (both_chk ? (elem_chk ? 1 : 6) : (elem_chk ? 4 : 7));
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                    else
                                    {
                                        int msgType = (both_chk ? (elem_chk ? 2 : 3) : (elem_chk ? 5 : -1));
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                }
                                else
                                {
                                    if (elem != null)
                                    {
                                        // Outside the column gain, an active element gets type 4
                                        // or 7 when it fits and passes chk, else 5 or -1,
                                        // depending on elem_chk.
                                        int msgType = ((fits && chk) ? (elem_chk ? 4 : 7) : (elem_chk ? 5 : -1));
                                        idx = -1;
                                        if (InputBox("ATHENA", ref idx, msgType) == DialogResult.OK) ok = true;
                                    }
                                    else
                                    {
                                        ok = true;
                                        idx = 0;
                                    }
                                }
                            }
                            else if (base_sill > sill2)
                            {
                                // A click below the base row can only grow the active element,
                                // under the same conditions as KNEWALL above row 0.
                                int[][] cells_below = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver + 1);
                                int[][] cells_below_r = CplArray.SetDiff<int>(cells_below, cells_put);
                                if ((cells_below_r.Length > 0 && CplArray.Contains<int>(cells_below_r, ele)))
                                {
                                    int act_nbr = int.MaxValue;
                                    if (Main.cfgGet(key_act, ref act_nbr))
                                    {
                                        int mullions_nbr = 0;
                                        int transoms_nbr = 0;
                                        front.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref mullions_nbr);
                                        front.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref transoms_nbr);
                                        // The cells tested for KNEWALL conflicts are those of an
                                        // element sized left2 + 1 by transoms_nbr - sill2 + 1.
                                        // Example: 3 transoms and a click on {1, 1} give size 2 by
                                        // 3.
                                        int[][] new_headwall = cpl_front_cell_own(front, field_class, left, sill, left2 + 1, transoms_nbr - sill2 + 1);
                                        ext_bars = new int[0][] { };
                                        ok2 = true;
                                        ext_bars = cpl_front_elem_lst(front, "KNEWALL");
                                        foreach (int[] cell in new_headwall)
                                        {
                                            int[] cell2 = cell;
                                            cell2[1] = cell2[1] - 1;
                                            if (CplArray.Contains<int>(ext_bars, cell2)) ok2 = false;
                                        }
                                        if (!ok2) MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        else
                                        {
                                            int[][] locked_cell_lst = cpl_front_cell_locked(front);
                                            bool right_chk = false;
                                            bool top_chk = false;
                                            int[][] cells_below_n = cpl_front_cell_own(front, field_class, left, sill, hor + 1, ver);
                                            int[][] cells_below_n_r = CplArray.SetDiff<int>(cells_below_n, cells_put);
                                            foreach (int[] cll in cells_below_n_r)
                                            {
                                                if (CplArray.Contains<int>(locked_cell_lst, cll))
                                                {
                                                    right_chk = true;
                                                    break;
                                                }
                                            }
                                            if (cells_below_n_r.Length > 0 && CplArray.Contains<int>(cells_below_n_r, ele) && !right_chk) is_right = true;
                                            int[][] cells_below_v = cpl_front_cell_own(front, field_class, left, sill, hor, ver + 1);
                                            int[][] cells_below_v_r = CplArray.SetDiff<int>(cells_below_v, cells_put);
                                            foreach (int[] cll in cells_below_v_r)
                                            {
                                                if (CplArray.Contains<int>(locked_cell_lst, cll))
                                                {
                                                    top_chk = true;
                                                    break;
                                                }
                                            }
                                            if (cells_below_v_r.Length > 0 && CplArray.Contains<int>(cells_below_v_r, ele) && !top_chk) is_top = true;
                                            // The diagonal cell is measured from the base row.
                                            // Example: 3 transoms with left 0, sill 0, hor 1 and
                                            // ver 2 accept a click on {1, 1}, because 3 - 1 equals
                                            // 0 + 2.
                                            if ((left2 == (left + hor) && (transoms_nbr - sill2) == (sill + ver)))
                                            {
                                                is_both = (CplArray.SetSect<int>(cells_below_r, locked_cell_lst).Length == 0);
                                            }
                                            bool both_chk = false;
                                            if (is_both) both_chk = cpl_front_chk_bar_redundant(front, "HEADWALL", left, sill, null, null, hor + 1, ver + 1);
                                            else if (is_top) both_chk = cpl_front_chk_bar_redundant(front, "HEADWALL", left, sill, null, null, hor, ver + 1);
                                            else if (is_right) both_chk = cpl_front_chk_bar_redundant(front, "HEADWALL", left, sill, null, null, hor + 1, ver);
                                            bool elem_chk = cpl_front_chk_bar_redundant(front, field_class, left2, sill2, null, null, null, null);
                                            if ((is_right || is_top || is_both))
                                            {
                                                // Same mullion and transom limits as for KNEWALL
                                                // growth.
                                                if ((is_right && hor == mullions_nbr) || (is_top && ver == transoms_nbr) || (is_both && (hor == mullions_nbr || ver == transoms_nbr))) ok2 = false;
                                                if (!ok2) MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                                else
                                                {
                                                    if (both_chk)
                                                    {
                                                        idx = -1;
                                                        if (InputBox("ATHENA", ref idx, 3) == DialogResult.OK) ok = true;
                                                    }
                                                }
                                            }
                                            else MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                        }
                                    }
                                }
                                else MessageBox.Show(Main.getMsg("CYSATOR_FRONT_CS_005", "Unzulässig"), "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        // Same actions as for KNEWALL, with new and moved HEADWALL entries stored
                        // under row 0.
                        if (ok)
                        {
                            if (idx == 0)
                            {
                                front.lobjSet(new object[] { field_class, left2, 0, "HOR" }, 1);
                                front.lobjSet(new object[] { field_class, left2, 0, "VER" }, 1);
                                int field_new = cpl_front_field_act(front, field_class, left2, 0);
                                Main.cfgSet(key_act, field_new);
                                cysator_front_field_defaults();
                            }
                            else if (idx == 1)
                            {
                                if (is_both)
                                {
                                    front.lobjSet(new object[] { field_class, left, sill, "HOR" }, hor + 1);
                                    front.lobjSet(new object[] { field_class, left, sill, "VER" }, ver + 1);
                                }
                                else if (is_right) front.lobjSet(new object[] { field_class, left, sill, "HOR" }, hor + 1);
                                else if (is_top) front.lobjSet(new object[] { field_class, left, sill, "VER" }, ver + 1);
                                cysator_front_field_defaults();
                            }
                            else if (idx == 2)
                            {
                                front.lobjSet(new object[] { field_class, left, sill }, null);
                                key2 = new DataKey();
                                key2.set(new object[] { field_class, left2, 0 });
                                if (elem != null) front.set(key2, elem);
                                int field_new = cpl_front_field_act(front, field_class, left2, 0);
                                Main.cfgSet(key_act, field_new);
                                cysator_front_field_defaults();
                            }
                        }
                    }
                }
                // Returns focus to the image after any click, whether or not something changed.
                displayImage1.Focus();
            }
            // Closes the FRONT record. Every key branch reaches this line, because the guard at
            // the top is the only return.
            DtaFilePointer.close(ref front);
        }
    }
}
