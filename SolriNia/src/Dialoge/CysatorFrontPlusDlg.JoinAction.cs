/*
 * Applies one edit from the join section of a front dialog to the front object's stored join data.
 * joinAction reads the "*FRONT*" settings (bar type, join type, continuous bar, adjacent bar,
 * selected cuts) and checks them against what the front's data actually holds. It then uses the
 * key naming the changed control to write either the settings or the nested ATTACH entries, and
 * for most keys calls joinDefaults afterwards. While joinDefaults0 refills the join type combo it
 * sets m_defaults_is_running, and joinAction returns at once while that flag is set. Both methods
 * open the front data through DtaFilePointer and close it before returning.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class CysatorFrontPlusDlg:  CplForm
    {
        /// <summary>
        /// Every stored value lives under the path ATTACH, join key, bar type, continuous bar,
        /// adjacent bar, then ADJ or CONT, the cut and a field. The method first rebuilds each
        /// level of that path, then handles key.
        /// </summary>
        private void joinAction(string key)
        {
            // Returns before opening anything, so control events fired during a defaults refresh
            // write nothing.
            if (m_defaults_is_running) return;
            Ename front_en = new Ename();
            DtaFilePointer front_xd = new DtaFilePointer();
            // If editObj finds no FRONT object, front_xd keeps the freshly constructed pointer and
            // is never opened.
            if (Main.editObj(ref front_en, "FRONT")) front_xd = DtaFilePointer.open(DtaType.kXr, DtaFilePointer.kReadWrite, front_en, null);
            string bartype = "";
            Main.cfgGet(new object[]{"*FRONT*", "ATTACH", "BAR_TYPE"}, ref bartype);
            DataItem jointypes = joinTypes();
            string jointype = "";
            Main.cfgGet(new object[]{"*FRONT*", "JOIN", "TYPE"}, ref jointype);
            string varkey = "";
            if ("T" == jointype) varkey = "T_JOIN"; else if ("I" == jointype) varkey = "I_JOIN"; else if ("L" == jointype) varkey = "L_JOIN"; else varkey = "";
            object[] contlst = new object[0];
            if (front_xd != null) front_xd.dir(new object[]{"ATTACH", varkey, bartype}, ref contlst);
            Ename cont_en = new Ename();
            Main.cfgGet(new object[]{"*FRONT*", "JOIN", "CONT"}, ref cont_en);
            // A configured continuous bar that is not stored for this join falls back to the first
            // stored one. If none are stored, the configured value stays.
            if (!CplArray.Contains<object>(contlst, cont_en) && contlst.Length > 0) cont_en = (Ename)contlst[0];
            object[] adjlst = new object[0];
            if (front_xd != null) front_xd.dir(new object[]{"ATTACH", varkey, bartype, cont_en}, ref adjlst);
            Ename adj_en = new Ename();
            Main.cfgGet(new object[]{"*FRONT*", "JOIN", "ADJ"}, ref adj_en);
            // Adjacent bar is chosen with the same fallback rule, inside the branch of the chosen
            // continuous bar.
            if (!CplArray.Contains<object>(adjlst, adj_en) && adjlst.Length > 0) adj_en = (Ename)adjlst[0];
            object[] contbgrlst = new object[0];
            if (front_xd != null && !Ename.isNullOrEmpty(cont_en) && !Ename.isNullOrEmpty(adj_en)) front_xd.dir(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "BGR_CONT"}, ref contbgrlst);
            object[] adjbgrlst = new object[0];
            if (front_xd != null && !Ename.isNullOrEmpty(cont_en) && !Ename.isNullOrEmpty(adj_en)) front_xd.dir(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "BGR_ADJ"}, ref adjbgrlst);
            object[] cutlst = new string[0];
            // The cutLst branch indexes this list by the list box's selected positions, so its
            // order must match the box's items.
            if (front_xd != null) front_xd.dir(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ"}, ref cutlst);
            string[] cuts = new string[0];
            Main.cfgGet(new object[]{"*FRONT*", "JOIN", "CUT"}, ref cuts);
            // Only the first selected cut drives first and second. For example, cuts {"A","B"}
            // gives cut "A".
            string cut = cuts.Length > 0 ? cuts[0] : "";
            DataItem first = new DataItem();
            // first holds the ADJ side of that cut and second the CONT side. A missing entry
            // becomes an empty DataItem, so later get calls keep their defaults.
            if (front_xd != null && !Ename.isNullOrEmpty(cont_en) && !Ename.isNullOrEmpty(adj_en) && cut.Length > 0) first = front_xd.get(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", cut});
            if (first == null) first = new DataItem();
            DataItem second = new DataItem();
            if (front_xd != null && !Ename.isNullOrEmpty(cont_en) && !Ename.isNullOrEmpty(adj_en) && cut.Length > 0) second = front_xd.get(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", cut});
            if (second == null) second = new DataItem();
            CplMap_Unsorted<string, string> secondmodes = new CplMap_Unsorted<string, string>();
            CplMap_Unsorted<string, string> firstmodes = new CplMap_Unsorted<string, string>();
            SortedList<string, string> adjnotches = new SortedList<string, string>();
            SortedList<string, string> contnotches = new SortedList<string, string>();

            // Notch and mode lists stay empty unless the whole path is known, so the mode and
            // notch branches then find no key and write nothing.
            if (front_xd != null && !Ename.isNullOrEmpty(cont_en) && !Ename.isNullOrEmpty(adj_en) && cut.Length > 0)
            {
                string mat = "";
                first.get("CUT", ref mat);
                string cmat = "";
                second.get("CUT", ref cmat);
                adjnotches = cpl.bar_cut_notch(adj_en);
                // An empty key labelled as standard is added only when notches exist. SortedList
                // orders "" first, so combo index 0 maps to the standard entry.
                if (adjnotches.Count > 0) adjnotches.Add("", Main.getMsg("CYSATOR_C3D_008", "Standard"));
                contnotches = cpl.bar_cut_notch(cont_en);
                if (contnotches.Count > 0) contnotches.Add("", Main.getMsg("CYSATOR_C3D_008", "Standard"));
                // A stored CUTLINE under the cut marks that side as background, which changes the
                // modes offered for its cut material.
                bool firstis_bgr = front_xd.get(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", cut, "CUTLINE"}) != null;
                firstmodes = cpl.bar_cutline_modes(mat, firstis_bgr);
                bool secondis_bgr = front_xd.get(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", cut, "CUTLINE"}) != null;
                secondmodes = cpl.bar_cutline_modes(cmat, secondis_bgr);
            }

            // These cut codes, when passed as key, select the cut-reversal branch below.
            string[] cut_revers = new string[]{"Z", "S", "X", "0", "1", "G", "/", "<", "N"};
            if (key == "barType")
            {
                int index = barTypeCb.SelectedIndex;
                object[] bartypekeys = new object[0];
                if (barTypes() != null) barTypes().getKeyList(ref bartypekeys);
                // Assumes the combo lists bar types in the same order as the bar type key list.
                string newbartype = (string) bartypekeys[index];
                if (newbartype != bartype)
                {
                    Main.cfgSet(new object[]{"*FRONT*", "ATTACH", "BAR_TYPE"}, newbartype);
                    // Settings are written and refreshed only when the choice actually changed.
                    joinDefaults();
                }
            }
            else if (key == "joinType")
            {
                int index = joinTypeCb.SelectedIndex;
                object[] jointypekeys = new object[0];
                if (jointypes != null) jointypes.getKeyList(ref jointypekeys);
                string newjointype = (string) jointypekeys[index];
                // Join type is written and refreshed even when the same type is chosen again.
                Main.cfgSet(new object[]{"*FRONT*", "JOIN", "TYPE"}, newjointype);
                joinDefaults();
            }
            else if (key == "contLst")
            {
                int index = contLstCb.SelectedIndex;
                Ename newcont_en = (Ename) contlst[index];
                if (!newcont_en.Equals(cont_en))
                {
                    Main.cfgSet(new object[]{"*FRONT*", "JOIN", "CONT"}, newcont_en);
                    joinDefaults();
                }
            }
            else if (key == "is_cont_bgr")
            {
            }
            else if (key == "adjLst")
            {
                int index = AdjacentListCombo.SelectedIndex;
                Ename newadj_en = (Ename) adjlst[index];
                if (!newadj_en.Equals(adj_en))
                {
                    Main.cfgSet(new object[]{"*FRONT*", "JOIN", "ADJ"}, newadj_en);
                    joinDefaults();
                }
            }
            else if (key == "isAdjBgr")
            {
            }
            else if (key == "cutLst")
            {
                string[] newcut_lst = new string[0];
                int[] selected_indices = new int[CutListBox.SelectedIndices.Count];
                CutListBox.SelectedIndices.CopyTo(selected_indices, 0);
                for (int i = 0; i < selected_indices.Length; i++) newcut_lst = CplArray.Append<string>(newcut_lst, (string) cutlst[selected_indices[i]]);
                // An empty selection stores null rather than an empty array.
                Main.cfgSet(new object[]{"*FRONT*", "JOIN", "CUT"}, newcut_lst.Length > 0 ? (object) newcut_lst : null);
                joinDefaults();
            }
            else if (key == "w")
            {
            }
            else if (key == "dist1")
            {
                // The CONT-side offset starts from the first stored offset, or 0 when none is
                // stored. It is passed to the text box by ref and written back to it.
                double[] offlst = new double[]{0};
                second.get("OFF", ref offlst);
                string mat = "";
                second.get("CUT", ref mat);
                double now = offlst[0];
                dist1Tb.getVal(ref now);
                dist1Tb.setVal(now);
                // With several selected cuts, offsets of every cut whose CONT material equals this
                // cut's material are collected as well.
                if (cuts.Length > 1)
                {
                    foreach (string lst_cut in cuts)
                    {
                        string cutmat = "";
                        front_xd.lobjGet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", lst_cut, "CUT"}, ref cutmat);
                        if (mat == cutmat)
                        {
                            double[] res_off = new double[0];
                            if (front_xd.lobjGet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", lst_cut, "OFF"}, ref res_off)) offlst = CplArray.Append<double>(offlst, res_off);
                        }
                    }
                }
                // Nothing is written when the entered value is already among the collected
                // offsets. For example, offlst {0,5} with now 5 is skipped, while now 7 goes on.
                if (CplArray.SetDiff<double>(new double[]{now}, offlst).Length > 0)
                {
                    foreach (string lst_cut in cuts)
                    {
                        string cutmat = "";
                        front_xd.lobjGet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", lst_cut, "CUT"}, ref cutmat);
                        if (mat == cutmat)
                        {
                            double[] res_off = new double[0];
                            if (front_xd.lobjGet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", lst_cut, "OFF"}, ref res_off))
                            {
                                // A cut with stored offsets gets an array of the same length
                                // filled with now, so {2,3} becomes {7,7}. Without stored offsets,
                                // the length comes from offlst as the earlier steps left it.
                                offlst = res_off;
                                res_off = new double[]{};
                            }
                            for (int i = 0; i < offlst.Length; i++) res_off = CplArray.InsertAt<double>(res_off, 0, now);
                            front_xd.lobjSet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", lst_cut, "OFF"}, res_off);
                        }
                    }
                    joinDefaults();
                }
            }
            else if (key == "mode1")
            {
                int index = mode1Cb.SelectedIndex;
                string newmode = "";
                // The combo index maps to a key of the CONT-side modes. An out-of-range index
                // leaves newmode empty and nothing is stored.
                if (secondmodes.Keys.Length > index) newmode = secondmodes.Keys[index];
                if (newmode.Length > 0) front_xd.lobjSet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", cut, "MODE"}, newmode);
            }
            else if (key == "notch1")
            {
                int index = notch1Cb.SelectedIndex;
                string newnotch = "";
                // The adjacent bar's notch keys are stored on the CONT side. Picking the standard
                // entry gives the empty key, so no NOTCH is written.
                if (adjnotches.Count > index) newnotch = adjnotches.Keys[index];
                if (newnotch.Length > 0) front_xd.lobjSet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", cut, "NOTCH"}, newnotch);
            }
            else if (cut_revers != null && CplArray.Contains<string>(cut_revers, key))
            {
                // Here key is itself the chosen cut code.
                string cmat = key;
                cut_revers = new string[]{cmat};
                foreach (string lst_cut in cuts)
                {
                    string mat = "";
                    front_xd.lobjGet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", lst_cut, "CUT"}, ref mat);
                    // The list is rebuilt from the chosen code plus each selected cut's current
                    // ADJ code, and it is written only when it ends with more than one entry.
                    cut_revers = cpl.lst_cons_uniq(mat, cut_revers);
                }
                if (cut_revers.Length > 1)
                {
                    first = cpl.bar_cut_data_set(cmat);
                    string revers_cmat = cmat;
                    // The CONT side gets cut data built from the reversed code, which matCutRevers
                    // computes in place.
                    Main.matCutRevers(ref revers_cmat);
                    second = cpl.bar_cut_data_set(revers_cmat);
                    foreach (string lst_cut in cuts)
                    {
                        front_xd.lobjSet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", lst_cut}, first);
                        // For T joins only the ADJ side is replaced.
                        if ("T_JOIN" != varkey) front_xd.lobjSet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "CONT", lst_cut}, second);
                    }
                    joinDefaults();
                }
            }
            else if (key == "dist0")
            {
                // Same logic as dist1, applied to the ADJ side through first.
                double[] offlst = new double[]{0};
                first.get("OFF", ref offlst);
                string mat = "";
                first.get("CUT", ref mat);
                double now = offlst[0];
                dist0Tb.getVal(ref now);
                dist0Tb.setVal(now);
                if (cuts.Length > 1)
                {
                    foreach (string lst_cut in cuts)
                    {
                        string cutmat = "";
                        front_xd.lobjGet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", lst_cut, "CUT"}, ref cutmat);
                        if (mat == cutmat)
                        {
                            double[] res_off = new double[0];
                            if (front_xd.lobjGet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", lst_cut, "OFF"}, ref res_off)) offlst = CplArray.Append<double>(offlst, res_off);
                        }
                    }
                }
                if (CplArray.SetDiff<double>(new double[]{now}, offlst).Length > 0)
                {
                    foreach (string lst_cut in cuts)
                    {
                        string cutmat = "";
                        front_xd.lobjGet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", lst_cut, "CUT"}, ref cutmat);
                        if (mat == cutmat)
                        {
                            double[] res_off = new double[0];
                            if (front_xd.lobjGet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", lst_cut, "OFF"}, ref res_off))
                            {
                                offlst = res_off;
                                res_off = new double[]{};
                            }
                            for (int i = 0; i < offlst.Length; i++) res_off = CplArray.InsertAt<double>(res_off, 0, now);
                            front_xd.lobjSet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", lst_cut, "OFF"}, res_off);
                        }
                    }
                    joinDefaults();
                }
            }
            else if (key == "mode0")
            {
                int index = mode0Cb.SelectedIndex;
                string newmode = "";
                if (firstmodes.Keys.Length > index) newmode = firstmodes.Keys[index];
                // ADJ-side modes come from firstmodes, with the same range and empty-key rules as
                // mode1.
                if (newmode.Length > 0) front_xd.lobjSet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", cut, "MODE"}, newmode);
            }
            else if (key == "notch0")
            {
                int index = notch0Cb.SelectedIndex;
                string newnotch = "";
                // The continuous bar's notch keys are stored on the ADJ side, and the standard
                // entry again writes nothing.
                if (contnotches.Count > index) newnotch = contnotches.Keys[index];
                if (newnotch.Length > 0) front_xd.lobjSet(new object[]{"ATTACH", varkey, bartype, cont_en, adj_en, "ADJ", cut, "NOTCH"}, newnotch);
            }
            else if (key == "joinEdit")
            {
                // The join is copied out to the join dialog. It is copied back and refreshed only
                // when joinMenu returns true.
                frontToJoin(front_en, jointype, bartype, cont_en, adj_en);
                bool ret = CysatorC3dJoinDlg.joinMenu();
                if (ret)
                {
                    frontFromJoin(front_en, jointype, bartype, cont_en, adj_en);
                    joinDefaults();
                }
            }
            // Every branch reaches this close. Only the early return at the top skips it, and it
            // has opened nothing.
            DtaFilePointer.close(ref front_xd);
        }

        /// <summary>
        /// Validates the configured join type and refills the join type combo while joinAction is
        /// blocked.
        /// </summary>
        private void joinDefaults0()
        {
            // Set first so that changes made to the combo below do not reach joinAction.
            m_defaults_is_running = true;
            // Node calculation runs before any join data is read.
            CysatorFrontDlg.cpl_front_calc_nodes();
            Ename front_en = new Ename();
            DtaFilePointer front_xd = new DtaFilePointer();
            if (Main.editObj(ref front_en, "FRONT")) front_xd = DtaFilePointer.open(DtaType.kXr, DtaFilePointer.kReadWrite, front_en, null);
            DataItem jointypes = joinTypes();
            string jointype = "";
            Main.cfgGet(new object[]{"*FRONT*", "JOIN", "TYPE"}, ref jointype);
            object[] jointypekeys = new object[0];
            if (jointypes != null) jointypes.getKeyList(ref jointypekeys);
            // An unknown configured type falls back to the first available key. With no keys, the
            // configured value stays unchanged.
            if (jointypekeys.Length > 0 && System.Array.IndexOf(jointypekeys, jointype) == -1) jointype = jointypekeys[0].ToString();
            // Written back even when unchanged, so the setting always reflects the validated type.
            Main.cfgSet(new object[]{"*FRONT*", "JOIN", "TYPE"}, jointype);
            joinTypeCb.Items.Clear();
            for (int i = 0; i < jointypekeys.Length; i++)
            {
                string jd = "";
                // A key whose description cannot be read gets no combo item.
                if (jointypes.get(jointypekeys[i], ref jd))  joinTypeCb.Items.Add(jd);
            }
            DtaFilePointer.close(ref front_xd);
            // Cleared only after the pointer is closed, which ends the guard on joinAction.
            m_defaults_is_running = false;
        }
    }
}
