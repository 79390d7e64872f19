/*
 * Handles user actions on a front-frame dialog and refreshes its controls from stored data. Each
 * action handler returns at once while m_defaults_is_running is set. Otherwise it opens the edited
 * "FRONT" object as a DtaFilePointer, reads and writes object keys with lobjGet/lobjSet and
 * configuration keys with Main.cfgGet/cfgSet, re-syncs the controls through the defaults methods,
 * and closes the pointer. cysator_front_main_action0 switches the open panel (MAIN_MODE) and
 * clears gap, receptor or splice data. cysator_front_main_defaults0 derives checkbox states and
 * the open panel from the data, and cysator_front_main_rough_action edits the rough-opening
 * values.
 */
using System;
using System.Windows.Forms;
using SolriNia.Basics;
using Cpl_Net;
using Cpl_NetBase;

namespace SolriNia.Dialoge
{
    public partial class CysatorFrontDlg : CplForm
    {
        // type actions0 -------------------------------------------------------------------------
        private void cysator_front_main_action0(string key)
        {
            // cysator_front_main_defaults0 sets this flag while it ticks checkboxes and opens
            // panels, so any handler reached during that refresh returns here without writing
            // anything.
            if (m_defaults_is_running) return;

            // objData starts as a fresh, unopened pointer and is replaced by an opened one only
            // when Main.editObj succeeds for "FRONT"; the same variable is closed at the end of
            // the method.
            Ename objEname = new Ename();
            DtaFilePointer objData = new DtaFilePointer();
            if (Main.editObj(ref objEname, "FRONT"))
                objData = DtaFilePointer.open(DtaType.POINTER_OBJ,
                    DtaFilePointer.kReadWrite, objEname, null);

            object[] objKey;

            // The mode is read once, before branching, so every branch compares against the panel
            // that was open when the action began; it stays empty unless cfgGet fills it.
            string strMainMode = "";
            objKey = new object[] { "*FRONT*", "MAIN_MODE" };
            Main.cfgGet(objKey, ref strMainMode);
            // Panel keys toggle: if MAIN_MODE is already "ROUGH" and "rough" arrives, MAIN_MODE is
            // cleared, and the refresh then reaches the default case and closes all panels.
            if (key == "rough")
            {
                objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                if (strMainMode != "ROUGH")
                {
                    Main.cfgSet(objKey, "ROUGH");
                }
                else
                {
                    Main.cfgSet(objKey, null);
                }
                // Refresh order: general front defaults first, then the main defaults that reopen
                // the panel named by MAIN_MODE, then the defaults for the section just touched.
                cysator_front_defaults0();
                cysator_front_main_defaults0();
                cysator_front_main_rough_defaults();
            }
            else if (key == "div")
            {
                objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                if (strMainMode != "DIV")
                {
                    Main.cfgSet(objKey, "DIV");
                }
                else
                {
                    Main.cfgSet(objKey, null);
                }
                cysator_front_defaults0();
                cysator_front_main_defaults0();
                cysator_front_main_div_defaults();
            }
            else if (key == "gap")
            {
                objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                if (strMainMode != "GAP")
                {
                    Main.cfgSet(objKey, "GAP");
                }
                else
                {
                    Main.cfgSet(objKey, null);
                }
                cysator_front_defaults0();
                cysator_front_main_defaults0();
                cysator_front_main_gap_defaults();
            }
            else if (key == "is_gap")
            {
                // Ticking the gap box opens the gap panel; if that panel was already open, the
                // tick is taken back instead.
                if (cysatorModalPopup_Check1.InternalCheckBox.Checked)    // ist an
                {
                    if (strMainMode != "GAP")
                    {
                        objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                        Main.cfgSet(objKey, "GAP");
                    }
                    else
                    {
                        cysatorModalPopup_Check1.InternalCheckBox.Checked = false;
                    }
                }
                else // ist aus
                {
                    // gap entfernen -------------------------------------
                    objKey = new object[] { "GAP", "HEAD" };
                    // All four sides are zeroed because cysator_front_main_defaults0 treats the
                    // gap as present only when at least one side is non-zero.
                    objData.lobjSet(objKey, 0.0);

                    objKey = new object[] { "GAP", "SILL" };
                    objData.lobjSet(objKey, 0.0);

                    objKey = new object[] { "GAP", "LEFT" };
                    objData.lobjSet(objKey, 0.0);

                    objKey = new object[] { "GAP", "RIGHT" };
                    objData.lobjSet(objKey, 0.0);
                    // ---------------------------------------------------

                    objKey = new object[] { "GAP", "EQUAL" };
                    // GAP/EQUAL is written as 1 after the sides are cleared, so the recalculation
                    // below sees both changes.
                    objData.lobjSet(objKey, 1);

                    // The gap panel is closed only if it is the one that is open; another open
                    // panel is left as it is.
                    if (strMainMode == "GAP")
                    {
                        objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                        Main.cfgSet(objKey, null);
                    }
                    // Recalculation runs on the cleared data before the refresh, so the controls
                    // show the recalculated state.
                    cpl_front_recalc(objData);
                }
                cysator_front_defaults0();
                cysator_front_main_defaults0();
                cysator_front_main_gap_defaults();
            }
            else if (key == "receptor")
            {
                objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                if (strMainMode != "RECEPTOR")
                {
                    Main.cfgSet(objKey, "RECEPTOR");
                }
                else
                {
                    Main.cfgSet(objKey, null);
                }
                cysator_front_defaults0();
                cysator_front_main_defaults0();
                cysator_front_main_receptor_defaults();
            }
            else if (key == "is_receptor")
            {
                bool boHead = false;
                bool boSill = false;
                bool boLeft = false;
                bool boRight = false;

                // Each side's receptor count is read as a bool; receptors count as present if any
                // side reads true.
                objKey = new string[] { "RECEPTOR", "HEAD", "NBR" };
                objData.lobjGet(objKey, ref boHead);
                objKey = new string[] { "RECEPTOR", "SILL", "NBR" };
                objData.lobjGet(objKey, ref boSill);
                objKey = new string[] { "RECEPTOR", "LEFT", "NBR" };
                objData.lobjGet(objKey, ref boLeft);
                objKey = new string[] { "RECEPTOR", "RIGHT", "NBR" };
                objData.lobjGet(objKey, ref boRight);
                bool boValue = false;
                if (boHead || boSill || boLeft || boRight) boValue = true;
                // Nothing happens unless the checkbox disagrees with the stored data. When they
                // already agree, there is no write and no refresh.
                if (boValue != cysatorModalPopup_Check8.InternalCheckBox.Checked)
                {
                    // Ticked with receptors absent: open the receptor panel, or take the tick back
                    // if that panel is already open.
                    if (cysatorModalPopup_Check8.InternalCheckBox.Checked)
                    {
                        if (strMainMode != "RECEPTOR")
                        {
                            objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                            Main.cfgSet(objKey, "RECEPTOR");
                        }
                        else
                        {
                            cysatorModalPopup_Check8.InternalCheckBox.Checked = false;
                        }
                    }
                    else
                    {
                        // receptoren entfernen -------------------------------------
                        CplMap<string, double> objMap = new CplMap<string, double>() { {"HEAD", 0 }, { "SILL", 0 }, { "LEFT", 0 }, { "RIGHT", 0 } };
                        // A map with every side at 0 is passed before the counts are zeroed, so
                        // the check runs while the old counts are still stored.
                        cpl_front_chk_receptor(objData, objMap, false);

                        objKey = new object[] { "RECEPTOR", "HEAD", "NBR" };
                        // Zeroing all four counts makes the sum tested in
                        // cysator_front_main_defaults0 equal 0, so the receptor box shows unticked
                        // after the refresh.
                        objData.lobjSet(objKey, 0);

                        objKey = new object[] { "RECEPTOR", "SILL", "NBR" };
                        objData.lobjSet(objKey, 0);

                        objKey = new object[] { "RECEPTOR", "LEFT", "NBR" };
                        objData.lobjSet(objKey, 0);

                        objKey = new object[] { "RECEPTOR", "RIGHT", "NBR" };
                        objData.lobjSet(objKey, 0);
                        // ---------------------------------------------------
                        if (strMainMode == "RECEPTOR")
                        {
                            objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                            Main.cfgSet(objKey, null);
                        }
                    }
                    cysator_front_defaults0();
                    cysator_front_main_defaults0();
                    cysator_front_main_receptor_defaults();
                }
            }
            else if (key == "splice")
            {
                objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                if (strMainMode != "SPLICE")
                {
                    Main.cfgSet(objKey, "SPLICE");
                }
                else
                {
                    Main.cfgSet(objKey, null);
                }
                cysator_front_defaults0();
                cysator_front_main_defaults0();
                cysator_front_main_splice_defaults();
            }
            else if (key == "is_splice")
            {
                // Same pattern as the gap box: a tick opens the splice panel, or is taken back if
                // the splice panel is already open.
                if (cysatorModalPopup_Check2.InternalCheckBox.Checked)    // ist an
                {
                    if (strMainMode != "SPLICE")
                    {
                        objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                        Main.cfgSet(objKey, "SPLICE");
                    }
                    else
                    {
                        cysatorModalPopup_Check2.InternalCheckBox.Checked = false;
                    }
                }
                else // ist aus
                {
                    // splice entfernen -------------------------------------
                    objKey = new object[] { "*FRONT*", "SPLICE", "HOR" };
                    Main.cfgSet(objKey, null);

                    objKey = new object[] { "*FRONT*", "SPLICE", "HEAD" };
                    Main.cfgSet(objKey, null);

                    objKey = new object[] { "*FRONT*", "SPLICE", "SILL" };
                    Main.cfgSet(objKey, null);

                    // cysator_front_main_defaults0 detects a splice by listing ROUGH/SPLICE in the
                    // object, so clearing these keys is what leaves the splice box unticked.
                    objKey = new object[] { "ROUGH", "SPLICE", "HOR" };
                    objData.lobjSet(objKey, null);

                    objKey = new object[] { "ROUGH", "SPLICE", "HEAD" };
                    objData.lobjSet(objKey, null);

                    objKey = new object[] { "ROUGH", "SPLICE", "SILL" };
                    objData.lobjSet(objKey, null);
                    // ---------------------------------------------------
                    if (strMainMode == "SPLICE")
                    {
                        objKey = new object[] { "*FRONT*", "MAIN_MODE" };
                        Main.cfgSet(objKey, null);
                    }
                }
                cysator_front_defaults0();
                cysator_front_main_defaults0();
                cysator_front_main_splice_defaults();
            }
            // Every branch falls through to this point, so the pointer opened at the start is
            // closed exactly once.
            DtaFilePointer.close(ref objData);
            return;
        }

        // type defaults0 ------------------------------------------------------------------------
        private void cysator_front_main_defaults0()
        {
            // The flag stays set for the whole refresh, so checkbox changes made below do not
            // trigger the action handlers.
            m_defaults_is_running = true;

            // ---------------------------------------
            Ename objEnameBase = new Ename();
            // The build reference comes from configuration, not from the object. The label is
            // cleared first so that it stays empty when no build is found or the item cannot be
            // read.
            bool boFound = Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref objEnameBase);
            build_txt.Text = "";
            if (boFound)
            {
                DtaFilePointer objBase = DtaFilePointer.open(DtaType.POINTER_BUILD_GEN, DtaFilePointer.kReadWrite,
                    objEnameBase, null);
                DataItem dataItem = objBase.get(null);
                // Each field adds a trailing space only when it is found. For example, NBR 2, CPOS
                // "W1", CCOM "Frame", with no COFFER or CPART, gives "2 x W1 Frame ".
                if (Main.objBuildGen(ref dataItem))
                {
                    int nbr = 0;
                    string txtNbr = dataItem.get("NBR", ref nbr) ? nbr.ToString() + " " : "";
                    string txtCpos = "";
                    bool cpos = dataItem.get("CPOS", ref txtCpos);
                    txtCpos = cpos ? txtCpos + " " : "";
                    string txtCcom = "";
                    txtCcom = dataItem.get("CCOM", ref txtCcom) ? txtCcom + " " : "";
                    string txtCoffer = "";
                    txtCoffer = dataItem.get("COFFER", ref txtCoffer) ? txtCoffer + " " : "";
                    string txtCpart = "";
                    txtCpart = dataItem.get("CPART", ref txtCpart) ? txtCpart + " " : "";
                    // The label is filled only when CPOS exists; without NBR the text starts with
                    // "x ".
                    if (cpos) build_txt.Text = txtNbr + "x " + txtCpos + txtCcom + txtCoffer + txtCpart;
                }
                // The build pointer is opened and closed inside this block, independent of the
                // front pointer opened below.
                DtaFilePointer.close(ref objBase);
            }
            // The panel shows only when the label has visible text, so a label holding nothing but
            // spaces still hides it.
            panel1.Visible = build_txt.Text.Trim().Length > 0;            
            // ---------------------------------------

            Ename objEname = new Ename();
            // Same open pattern as in the action handlers; the pointer is closed just before the
            // flag is cleared at the end.
            DtaFilePointer objData = new DtaFilePointer();
            if (Main.editObj(ref objEname, "FRONT"))
                objData = DtaFilePointer.open(DtaType.POINTER_OBJ,
                    DtaFilePointer.kReadWrite, objEname, null);

            // gap -------------------------------
            double dbHead = 0.0;
            object[] objKey = new object[] { "GAP", "HEAD" };
            objData.lobjGet(objKey, ref dbHead);
            double dbSill = 0.0;
            objKey = new object[] { "GAP", "SILL" };
            objData.lobjGet(objKey, ref dbSill);
            double dbLeft = 0.0;
            objKey = new object[] { "GAP", "LEFT" };
            objData.lobjGet(objKey, ref dbLeft);
            double dbRight = 0.0;
            objKey = new object[] { "GAP", "RIGHT" };
            objData.lobjGet(objKey, ref dbRight);
            bool boGap = false;
            // The gap counts as present if any side is non-zero. For example, head 0, sill 0, left
            // 5, right 0 gives true.
            if (dbHead != 0.0 || dbSill != 0.0 || dbLeft != 0.0 || dbRight != 0.0) boGap = true;

            // splice --------------------------
            DataKey spliceKey = new DataKey();
            spliceKey.set(new object[] { "ROUGH", "SPLICE" });
            object[] objSplice;
            // A splice counts as present when Main.lobjDir returns a non-null, non-empty array for
            // ROUGH/SPLICE.
            objSplice = Main.lobjDir(objData, spliceKey);
            bool boSplice = objSplice != null && objSplice.Length > 0 ? true : false;

            // transom ---------------------------
            int[] objArr = { };
            // Transoms count as locked if any of the three lookups (axis, distance, dlo) returns
            // at least one entry; mullions below use the same rule.
            objArr = cpl_front_axis_locked(objData, "TRANSOM");
            int[] objNbr = { };
            objNbr = cpl_front_dist_locked(objData, "TRANSOM");
            int[] objDlo = { };
            objDlo = cpl_front_dlo_locked(objData, "TRANSOM");
            bool boTransom = objArr.Length > 0 || objNbr.Length > 0 || objDlo.Length > 0? true : false;

            // mullion ---------------------------
            int[] objAxis = { };
            objAxis = cpl_front_axis_locked(objData, "MULLION");
            int[] objDist = { };
            objDist = cpl_front_dist_locked(objData, "MULLION");
            int[] objDlo1 = { };
            objDlo1 = cpl_front_dlo_locked(objData, "MULLION");
            bool boMullion = objAxis.Length > 0 || objDist.Length > 0 || objDlo1.Length > 0 ? true : false;

            // receptor ---------------------------
            int head = 0;
            object[] objReceptor3 = { "RECEPTOR", "HEAD", "NBR" };
            objKey = objReceptor3;
            objData.lobjGet(objKey, ref head);
            int sill = 0;
            object[] objReceptor4 = { "RECEPTOR", "SILL", "NBR" };
            objKey = objReceptor4;
            objData.lobjGet(objKey, ref sill);
            int left = 0;
            object[] objReceptor5 = { "RECEPTOR", "LEFT", "NBR" };
            objKey = objReceptor5;
            objData.lobjGet(objKey, ref left);
            int right = 0;
            object[] objReceptor6 = { "RECEPTOR", "RIGHT", "NBR" };
            objKey = objReceptor6;
            objData.lobjGet(objKey, ref right);
            bool boReceptor = false;
            // Receptors count as present when the four counts add up to more than zero. For
            // example, head 1 and the rest 0 gives 1, which is greater than 0.
            if (0 < head + sill + left + right) boReceptor = true;

            // ---------------------------
            cysatorModalPopup_Check1.InternalCheckBox.Checked = boGap ? true : false;
            // The gap box is locked while any transom or mullion lock exists and is unlocked
            // otherwise.
            if (boTransom || boMullion)
                cysatorModalPopup_Check1.InternalCheckBox.Enabled = false;
            else
                cysatorModalPopup_Check1.InternalCheckBox.Enabled = true;
            cysatorModalPopup_Check2.InternalCheckBox.Checked = boSplice ? true : false;
            cysatorModalPopup_Check8.InternalCheckBox.Checked = boReceptor ? true : false;
            string strMainMode = "";
            objKey = new object[] { "*FRONT*", "MAIN_MODE" };
            Main.cfgGet(objKey, ref strMainMode);
            // The open panel follows MAIN_MODE; an empty or unknown mode, including a cleared one,
            // closes every panel.
            switch (strMainMode)
            {
                case "ROUGH":
                    cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup2);
                    break;
                case "DIV":
                    cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup1);
                    break;
                case "GAP":
                    cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup_Check1);
                    break;
                case "RECEPTOR":
                    cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup_Check8);
                    break;
                case "SPLICE":
                    cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup_Check2);
                    break;
                default:
                    cysatorFlowLayoutForPopup1.CloseAll();
                    break;
            }
            DtaFilePointer.close(ref objData);
            // The flag is cleared only after the pointer is closed, at the single exit of the
            // method.
            m_defaults_is_running = false;
            return;    
        }

        // type action -------------------------------------------------------------------------
        private void cysator_front_main_rough_action(string key)
        {
            if (m_defaults_is_running) return;

            object[] objKey;

            Ename objEname = new Ename();
            // Same open pattern as in cysator_front_main_action0; the pointer is closed once at
            // the end.
            DtaFilePointer objData = new DtaFilePointer();
            if (Main.editObj(ref objEname, "FRONT"))
                objData = DtaFilePointer.open(DtaType.POINTER_OBJ,
                    DtaFilePointer.kReadWrite, objEname, null);

            // rough --------------------------
            double dbRoughHeight = double.MaxValue;

            objKey = new object[] { "ROUGH", "HEIGHT" };
            objData.lobjGet(objKey, ref dbRoughHeight);
            double dbRoughWidth = double.MaxValue;

            objKey = new object[] { "ROUGH", "WIDTH" };
            objData.lobjGet(objKey, ref dbRoughWidth);
            double dbRoughLeft = double.MaxValue;

            objKey = new object[] { "ROUGH", "LEFT" };
            // A missing left side defaults to the full height, and the next step clamps it to that
            // height. For example, height 2000 and stored left 2200 become 2000.
            if (!objData.lobjGet(objKey, ref dbRoughLeft)) dbRoughLeft = dbRoughHeight;

            if (dbRoughLeft <= dbRoughHeight) dbRoughLeft = dbRoughLeft; else dbRoughLeft = dbRoughHeight;

            double dbRoughRight = double.MaxValue;

            objKey = new object[] { "ROUGH", "RIGHT" };
            // The right side follows the same rule: it is missing, equal to the height, or capped
            // at the height.
            if (!objData.lobjGet(objKey, ref dbRoughRight)) dbRoughRight = dbRoughHeight;

            if (dbRoughRight <= dbRoughHeight) dbRoughRight = dbRoughRight; else dbRoughRight = dbRoughHeight;

            double dbRoughArch = double.MaxValue;
            objKey = new object[] { "ROUGH", "ARCH" };
            objData.lobjGet(objKey, ref dbRoughArch);

            int nbr = 0;
            bool boOrthogonal = false;
            objKey = new object[] { "ROUGH", "ORTHO" };
            // Orthogonal mode counts only when ROUGH/ORTHO is both found and equal to 1.
            if (objData.lobjGet(objKey, ref nbr) && nbr == 1) boOrthogonal = true;

            bool boIsArc = false;
            // The shape counts as an arc when exactly one side is lowered. For example, height
            // 2000, left 2000 and right 1800 gives an arc, but not square.
            if (dbRoughLeft == dbRoughHeight && dbRoughRight != dbRoughHeight) boIsArc = true;    // nur rechter Bogen
            if (dbRoughRight == dbRoughHeight && dbRoughLeft != dbRoughHeight) boIsArc = true;      // nur linker Bogen

            bool boIsSquare = false;
            // Square means both sides are equal, including both equal to the height, as with
            // height 2000 and both sides 2000.
            if (dbRoughRight == dbRoughLeft) boIsSquare = true;
            
            // --------------------------- HEIGHT

            if (key == "width_pick")
            {
                // Each pick key stores its own code in m_ret and closes the dialog, leaving the
                // rest of the work to whoever reads m_ret.
                m_ret = 101;
                Close();
            }
            else if (key == "rough_width")
            {
                // value starts at the stored width, so it keeps that width if the text box yields
                // nothing.
                double value = dbRoughWidth;
                tb_rough_width.getVal(ref value);
                objKey = new object[] { "ROUGH", "WIDTH" };
                bool isHorizontal = false;
                bool isVertical = false;
                // cpl_front_chk_input accepts or rejects the new width and reports, through its
                // ref flags, whether horizontal or vertical members are affected. A rejected value
                // is put back into the text box.
                bool boTest = cpl_front_chk_input(objData, objKey, value, ref isHorizontal, ref isVertical);
                if (!boTest) value = dbRoughWidth;
                tb_rough_width.setVal(value);
                // Writing and recalculating happen only on a real change. Mullions are always
                // recalculated with the stored internal count, and transoms only if the check
                // reported horizontal members.
                if (value != dbRoughWidth)
                {
                    objData.lobjSet(objKey, value);
                    int intMull = 0;
                    objKey = new object[] { "MULLION", "INT", "NBR" };
                    objData.lobjGet(objKey, ref intMull);
                    cpl_front_recalc_mullion(objData, intMull);
                    if (isHorizontal) cpl_front_recalc_transom(objData);
                    cysator_front_main_rough_defaults();
                    // The view is zoomed to the extents after a size change so the resized front
                    // is fully shown.
                    displayImage1.zoomExtents();
                }
            }
            else if (key == "heigth_pick")
            {
                m_ret = 102;
                Close();
            }
            else if (key == "rough_height")
            {
                // Mirrors the width case: transoms are recalculated with their stored internal
                // count, and mullions only if the check reported vertical members.
                double value = dbRoughHeight;
                tb_rough_height.getVal(ref value);
                objKey = new object[] { "ROUGH", "HEIGHT" };
                bool isHorizontal = false;
                bool isVertical = false;
                bool boTest = cpl_front_chk_input(objData, objKey, value, ref isHorizontal, ref isVertical);
                if (!boTest) value = dbRoughHeight;
                tb_rough_height.setVal(value);
                if (value != dbRoughHeight)
                {
                    objData.lobjSet(objKey, value);
                    int intTrans = 0;
                    objKey = new object[] { "TRANSOM", "INT", "NBR" };
                    objData.lobjGet(objKey, ref intTrans);
                    cpl_front_recalc_transom(objData, intTrans);
                    if (isVertical) cpl_front_recalc_mullion(objData);
                    cysator_front_main_rough_defaults();
                    displayImage1.zoomExtents();
                }
            }

                // --------------------------- LEFT
            else if (key == "is_left")
            {
                // Ticking only prepares the text box with the height as its start value; nothing
                // is stored until "rough_left" arrives.
                if (chk_is_left.Checked)
                {
                    tb_rough_left.setVal(dbRoughHeight);
                    tb_rough_left.Enabled = true;
                    btn_left_pick.Enabled = true;
                    tb_rough_left.Focus();
                }
                else
                {
                    // Unticking removes the left side, which the next read treats as the full
                    // height again.
                    objKey = new object[] { "ROUGH", "LEFT" };
                    objData.lobjSet(objKey, null);
                    cysator_front_main_defaults0();
                    cysator_front_main_rough_defaults();
                }
            }
            else if (key == "left_pick")
            {
                m_ret = 107;
                Close();
            }
            else if (key == "rough_left")
            {
                double value = dbRoughLeft;
                tb_rough_left.getVal(ref value);
                // Input above the height is clamped before validation. For example, height 2000
                // and input 2500 are checked and stored as 2000.
                if (value > dbRoughHeight) value = dbRoughHeight;
                objKey = new object[] { "ROUGH", "LEFT" };
                bool isHorizontal = false;
                bool isVertical = false;
                bool boTest = cpl_front_chk_input(objData, objKey, value, ref isHorizontal, ref isVertical);
                if (!boTest) value = dbRoughLeft;
                // The text box always shows the value that was finally kept, whether accepted,
                // clamped or reverted.
                tb_rough_left.setVal(value);
                if (value != dbRoughLeft)
                {
                    objData.lobjSet(objKey, value);
                    if (isHorizontal) cpl_front_recalc_transom(objData);
                    if (isVertical) cpl_front_recalc_mullion(objData);
                    // Main defaults run before the rough defaults, so panel and checkbox states
                    // reflect the new side before the rough section refreshes.
                    cysator_front_main_defaults0();
                    cysator_front_main_rough_defaults();
                }
            }
                // --------------------------- RIGHT
            else if (key == "is_right")
            {
                if (chk_is_right.Checked)
                {
                    // Right side: same flow as the left, from prefill and clamp to validation and
                    // removal on untick.
                    tb_rough_right.setVal(dbRoughHeight);
                    tb_rough_right.Enabled = true;
                    btn_right_pick.Enabled = true;
                    tb_rough_right.Focus();
                }
                else
                {
                    objKey = new object[] { "ROUGH", "RIGHT" };
                    objData.lobjSet(objKey, null);
                    cysator_front_main_defaults0();
                    cysator_front_main_rough_defaults();
                }
            }
            else if (key == "right_pick")
            {
                m_ret = 108;
                Close();
            }
            else if (key == "rough_right")
            {
                double value = dbRoughRight;
                tb_rough_right.getVal(ref value);
                if (value > dbRoughHeight) value = dbRoughHeight;
                objKey = new object[] { "ROUGH", "RIGHT" };
                bool isHorizontal = false;
                bool isVertical = false;
                bool boTest = cpl_front_chk_input(objData, objKey, value, ref isHorizontal, ref isVertical);
                if (!boTest) value = dbRoughRight;
                tb_rough_right.setVal(value);
                if (value != dbRoughRight)
                {
                    objData.lobjSet(objKey, value);
                    if (isHorizontal) cpl_front_recalc_transom(objData);
                    if (isVertical) cpl_front_recalc_mullion(objData);
                    cysator_front_main_defaults0();
                    cysator_front_main_rough_defaults();
                }
            }
                // --------------------------- ORTHOGONAL
            else if (key == "is_ortho")
            {
                if (chk_is_ortho.Checked)
                {
                    objKey = new object[] { "ROUGH", "ORTHO" };

                    bool isHorizontal = false;
                    bool isVertical = false;
                    // Orthogonal mode is validated with the value 1 before anything is written; if
                    // it is rejected, the tick is taken back and the data stays unchanged.
                    bool boTest = cpl_front_chk_input(objData, objKey, 1, ref isHorizontal, ref isVertical);
                    if (!boTest) chk_is_ortho.Checked = false;
                    else
                    {
                        // Turning orthogonal mode on also removes any stored arch value.
                        objData.lobjSet(objKey, 1);
                        objKey = new object[] { "ROUGH", "ARCH" };
                        objData.lobjSet(objKey, null);
                        if (isHorizontal) cpl_front_recalc_transom(objData);
                        if (isVertical) cpl_front_recalc_mullion(objData);
                        cysator_front_main_defaults0();
                        cysator_front_main_rough_defaults();
                    }
                }
                else
                {
                    // Turning orthogonal mode off removes both ORTHO and ARCH.
                    objKey = new object[] { "ROUGH", "ORTHO" };
                    objData.lobjSet(objKey, null);
                    objKey = new object[] { "ROUGH", "ARCH" };
                    objData.lobjSet(objKey, null);
                    cysator_front_main_defaults0();
                    cysator_front_main_rough_defaults();
                }
            }
                // --------------------------- ARCH
            else if (key == "is_arch")
            {
                if (chk_is_arch.Checked)
                {
                    // Ticking arch only prefills the arch text box and marks it modified; the
                    // value is stored later by "rough_arch". Orthogonal mode is tested first, then
                    // an arc, then a square; if none of these holds, nothing happens.
                    if (boOrthogonal)
                    {
                        double value = cpl_front_calc_arch(objData, true);
                        tb_rough_arch.setVal(value);
                        tb_rough_arch.Enabled = true;
                        tb_rough_arch.Focus();
                        tb_rough_arch.Modified = true;
                        btn_arch_pick.Enabled = true;
                    }
                    else if (boIsArc)
                    {
                        double value = cpl_front_calc_arch(objData, true);
                        tb_rough_arch.setVal(value);
                        tb_rough_arch.Enabled = true;
                        tb_rough_arch.Focus();
                        tb_rough_arch.Modified = true;
                        btn_arch_pick.Enabled = true;
                    }
                    else if (boIsSquare)
                    {
                        // A square shape starts at 0, which means no arch until a height is
                        // entered.
                        tb_rough_arch.setVal(0);
                        tb_rough_arch.Enabled = true;
                        tb_rough_arch.Focus();
                        tb_rough_arch.Modified = true;
                        btn_arch_pick.Enabled = true;
                    }
                }
                else
                {
                    // --- arch
                    if (boIsArc)
                    {
                        objKey = new object[] { "ROUGH", "ARCH" };
                        objData.lobjSet(objKey, null);
                        objKey = new object[] { "ROUGH", "ORTHO" };
                        bool isHorizontal = false;
                        bool isVertical = false;
                        cpl_front_chk_input(objData, objKey, 1, ref isHorizontal, ref isVertical);
                        if (isVertical) cpl_front_recalc_mullion(objData);
                        if (isHorizontal) cpl_front_recalc_transom(objData);
                        objData.lobjSet(objKey, 1);
                        cysator_front_main_defaults0();
                        cysator_front_main_rough_defaults();
                    }
                    // orthogonal
                    else if (boIsSquare)
                    {
                        // Unticking a square shape removes ORTHO, ARCH and both sides, returning
                        // to a plain rectangle.
                        objKey = new object[] { "ROUGH", "ORTHO" };
                        objData.lobjSet(objKey, null);

                        objKey = new object[] { "ROUGH", "ARCH" };
                        objData.lobjSet(objKey, null);

                        objKey = new object[] { "ROUGH", "LEFT" };
                        objData.lobjSet(objKey, null);

                        objKey = new object[] { "ROUGH", "RIGHT" };
                        objData.lobjSet(objKey, null);
                        cysator_front_main_defaults0();
                        cysator_front_main_rough_defaults();
                    }
                }
            }
            else if (key == "arch_pick")
            {
                m_ret = 109;
                Close();
            }
            else if (key == "rough_arch")
            {
                // The start value is the stored arch if there is one, else the calculated arch for
                // an arc, else height minus left. For example, height 2000 and left 1700 give 300.
                if (dbRoughArch != double.MaxValue)
                    dbRoughArch = dbRoughArch;
                else if (boIsArc)
                    dbRoughArch = cpl_front_calc_arch(objData, true);
                else
                    dbRoughArch = dbRoughHeight - dbRoughLeft;
                // The upper limit is the calculated arch for an arc, or the smaller of half the
                // width and the height for a square. For example, width 1200 and height 2000 give
                // 600, so an input of 800 is stored as 600. For any other shape the limit stays 0.
                double maxArch = 0.0;
                if (boIsArc)
                    maxArch = cpl_front_calc_arch(objData, true);
                else if (boIsSquare)
                    maxArch = Math.Min(0.5 * dbRoughWidth, dbRoughHeight);
                double value = dbRoughArch;
                tb_rough_arch.getVal(ref value);
                if (value > maxArch) value = maxArch;
                tb_rough_arch.setVal(value);
                // The ROUGH item is fetched before any write so it can be put back with
                // objData.set when validation fails.
                DataItem objRough = objData.get(new DataKey("ROUGH"));
                if (boIsArc)
                {
                    double dbArch = double.MaxValue;
                    objKey = new object[] { "ROUGH", "ARCH" };
                    objData.lobjGet(objKey, ref dbArch);
                    // For an arc, the arch is written before validation, so the check sees the new
                    // value; ORTHO is then removed.
                    if (value != dbArch) objData.lobjSet(objKey, value);
                    objKey = new object[] { "ROUGH", "ORTHO" };
                    objData.lobjSet(objKey, null);
                    objKey = new object[] { "ROUGH", "ARCH" };
                    bool isHorizontal = false;
                    bool isVertical = false;
                    bool boTest = cpl_front_chk_input(objData, objKey, value, ref isHorizontal, ref isVertical);
                    if (!boTest)
                       objData.set(new DataKey("ROUGH"), objRough);
                    else
                    {
                        if (isVertical) cpl_front_recalc_mullion(objData);
                        if (isHorizontal) cpl_front_recalc_transom(objData);
                    }
                    cysator_front_main_defaults0();
                    cysator_front_main_rough_defaults();
                }
                else if (boIsSquare)
                {
                    // For a square shape the arch is stored by lowering both sides. For example,
                    // height 2000 and value 300 set LEFT and RIGHT to 1700, while a value of 0
                    // removes both sides. Nothing is done when the value equals the current height
                    // minus left.
                    if (value != dbRoughHeight - dbRoughLeft)
                    {
                        objKey = new object[] { "ROUGH", "LEFT" };
                        objData.lobjSet(objKey, (value != 0.0) ? dbRoughHeight - value : (object)null);
                        objKey = new object[] { "ROUGH", "RIGHT" };
                        objData.lobjSet(objKey, (value != 0.0) ? dbRoughHeight - value : (object)null);
                        objKey = new object[] { "ROUGH", "ARCH" };
                        bool isHorizontal = false;
                        bool isVertical = false;
                        // A rejected check puts the earlier ROUGH item back; either way the
                        // refresh below redraws the controls from the data.
                        bool boTest = cpl_front_chk_input(objData, objKey, value, ref isHorizontal, ref isVertical);
                        if (!boTest)
                            objData.set(new DataKey("ROUGH"), objRough);
                        else
                        {
                            if (isVertical) cpl_front_recalc_mullion(objData);
                            if (isHorizontal) cpl_front_recalc_transom(objData);
                        }
                        cysator_front_main_defaults0();
                        cysator_front_main_rough_defaults();
                    }
                }
            }
            // Every branch ends here, so the pointer opened at the start is closed once, including
            // after the pick keys have already called Close.
            DtaFilePointer.close(ref objData);
            return;
        }
    }
}
