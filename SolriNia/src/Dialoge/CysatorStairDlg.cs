/*
 * Handles the main-page commands of the stair dialog. The stair object is a database of numbered
 * entries under "C", and each entry has a TYPE, a SEGM list of segments and an optional LANDING.
 * cysator_stair_main_action0 opens the object and finds the active entry from the "*STAIR*"
 * configuration. By key, it then picks another entry, rebuilds the entry as a COURSE with one, two
 * or three segments or as a SPINDLE or SPIRAL, adds a course or platform, or removes entries.
 * After most changes it writes ACT and COURSE_MODE back to configuration and calls
 * cysator_stair_main_defaults0, which reads COURSE_MODE to choose and refill the visible panels.
 * The m_defaults_is_running flag links the two: while a refill runs, the command handler returns
 * at once.
 */
namespace SolriNia.Dialoge {
    using System;
    using System.Windows.Forms;
    using Cpl_Net;
    using SolriNia.Controls;
    using SolriNia.Basics;
    public partial class CysatorStairDlg : CplForm {
        /// <summary>
        /// Runs one main-page command chosen by key. A key not tested below only opens and closes
        /// the object. No branch returns after the open, so the single close at the end covers all
        /// of them.
        /// </summary>
        void cysator_stair_main_action0(string key) {
            // Skips the whole command, including opening the object, while a panel refill is under
            // way.
            if (m_defaults_is_running) {
                return;
            }
            object[] argv;
            Ename eD;
            DtaFilePointer dtaD;
            object[] ids;
            int act = 0;
            string stairType;
            int i;
            string _ctype;
            int j;
            object[] segs;
            object seg;
            string prev_ctype, ctype;
            string side;
            int k;
            object[] seg_list;
            int m;
            int act0;
            int item;
            DataItem itm, error_itm;
            object[] seg_list1;
            string category;
            argv = new object[0];
            eD = new Cpl_Net.Ename();
            dtaD = new DtaFilePointer();
            // If no STAIR object is being edited, dtaD stays the fresh, unopened pointer, and the
            // reads and writes below go to it.
            if (Cpl_Net.Main.editObj(ref eD, "STAIR")) {
                dtaD = DtaFilePointer.open(DtaType.DATABASE, DtaFilePointer.kReadWrite, (object)eD, (object)null);
            }
            ids = new object[0];
            // Entry keys under "C" are sorted so that the last element is the highest key. The add
            // and rem branches depend on that order.
            if (dtaD.dir((object)"C", ref ids)) {
                System.Array.Sort<object>(ids);
            }
            Cpl_Net.Main.cfgGet(new object[] { "*STAIR*", "ACT" }, ref act);
            // A stored ACT that no longer names an entry falls back to 0. For example, ACT 5 with
            // ids {0,1,2} gives act 0.
            act = CplArray.Contains<object>(ids, (object)act) ? act : 0;
            stairType = "";
            dtaD.lobjGet(new object[] { "C", act, "TYPE" }, ref stairType);
            segs = new object[0];
            if (dtaD != null) {
                // Segment keys are sorted so that the symmetry branches keep the lowest keys and
                // delete the rest.
                dtaD.dir(new object[] { "C", act, "SEGM" }, ref segs);
                if (segs.Length > 0) {
                    System.Array.Sort<object>(segs);
                }
            }
            prev_ctype = "";
            // COURSE_MODE is read before any branch changes it, so prev_ctype tells whether the
            // entry was already in the mode now chosen.
            Cpl_Net.Main.cfgGet(new object[] { "*STAIR*", "COURSE_MODE" }, ref prev_ctype);
            if (key == "c_lst") {
                // The list row index picks the entry. An empty list or an out-of-range row gives
                // null.
                seg = ids.Length > 0 && m_curRow < ids.Length ? ids[m_curRow] : (object)null;
                ctype = "";
                dtaD.lobjGet(new object[] { "C", seg, "TYPE" }, ref ctype);
                // If the picked entry has the same type as the active one, only ACT and the row
                // selection change. The type's defaults are refilled only when (int)seg differs
                // from act, that is, when a different entry was picked.
                if (stairType == ctype) {
                    Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "ACT" }, seg);
                    c_lst_dgv.Rows[m_curRow].Selected = true;
                    if (act != (int)seg) {
                        if ("PLATFORM" == stairType) {
                            cysator_stair_main_platform_defaults();
                        }
                        else if ("SPIRAL" == stairType) {
                            cysator_stair_main_spiral_defaults();
                        }
                        else if ("SPINDLE" == stairType) {
                            cysator_stair_main_spindle_defaults();
                        }
                        else {
                            cysator_stair_main_course_defaults();
                        }
                    }
                }
                else {
                    // A different type shows another panel set, so both the whole dialog and the
                    // main page are rebuilt.
                    Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "ACT" }, seg);
                    Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)ctype);
                    cysator_stair_defaults0();
                    cysator_stair_main_defaults0();
                }
            }
            else if (key == "sym_lin") {
                // The course shape is read before TYPE and the segments change, so it reflects the
                // entry as it was.
                _ctype = cpl_stair_segment_ctype(dtaD, act);
                Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)"COURSE");
                dtaD.lobjSet(new object[] { "C", act, "TYPE" }, (object)"COURSE");
                side = "";
                // The side of segment key 0 is the reference for mirroring below.
                dtaD.lobjGet(new object[] { "C", act, "SEGM", 0, "SIDE" }, ref side);
                // Starting at index 1 keeps only segs[0], the lowest key, and deletes every other
                // segment.
                for (j = 1; j < segs.Length; j++) {
                    dtaD.lobjSet(new object[] { "C", act, "SEGM", segs[j] }, (object)null);
                }
                // Switching into COURSE from another mode clears the landing and starts fresh.
                // Choosing the same shape again mirrors it: each SIDE becomes "L" if segment 0 was
                // "R", and "R" otherwise, so an empty side also becomes "R". Any other course
                // shape only drops the landing.
                if (prev_ctype != "COURSE") {
                    dtaD.lobjSet(new object[] { "C", act, "LANDING" }, (object)null);
                    cysator_stair_main_defaults0();
                    cysator_stair_main_course_defaults();
                }
                else {
                    if (_ctype == "LIN") {
                        argv = (new object[0]);
                        if (dtaD != null)
                            dtaD.dir(new object[] { "C", act, "SEGM" }, ref argv);
                        seg_list = argv;
                        for (k = 0; k < seg_list.Length; k++) {
                            m = (int)seg_list[k];
                            dtaD.lobjSet(new object[] { "C", act, "SEGM", m, "SIDE" }, (object)(side == "R" ? "L" : "R"));
                        }
                    }
                    else {
                        dtaD.lobjSet(new object[] { "C", act, "LANDING" }, (object)null);
                    }
                    cysator_stair_main_defaults0();
                    cysator_stair_main_course_defaults();
                }
            }
            else if (key == "sym_p4") {
                _ctype = cpl_stair_segment_ctype(dtaD, act);
                side = "";
                dtaD.lobjGet(new object[] { "C", act, "SEGM", 0, "SIDE" }, ref side);
                Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)"COURSE");
                dtaD.lobjSet(new object[] { "C", act, "TYPE" }, (object)"COURSE");
                // Starting at index 2 keeps the two lowest segment keys.
                for (j = 2; j < segs.Length; j++) {
                    dtaD.lobjSet(new object[] { "C", act, "SEGM", segs[j] }, (object)null);
                }
                argv = (new object[0]);
                if (dtaD != null)
                    dtaD.dir(new object[] { "C", act, "SEGM", 1 }, ref argv);
                // If segment 1 has no children, it gets a copy of segment 0's item, so a missing
                // second segment is created from the first.
                if (argv.Length == 0) {
                    itm = dtaD.get(new object[] { "C", act, "SEGM", 0 });
                    dtaD.set(new object[] { "C", act, "SEGM", 1 }, (object)itm);
                }
                if (prev_ctype != "COURSE") {
                    dtaD.lobjSet(new object[] { "C", act, "LANDING" }, (object)null);
                    // No explicit course defaults are needed here, because
                    // cysator_stair_main_defaults0 reads the COURSE_MODE set above and runs them
                    // itself.
                    cysator_stair_main_defaults0();
                }
                else {
                    // Same rule as in sym_lin: repeating P4 mirrors every segment, and any other
                    // shape clears the landing.
                    if (_ctype == "P4") {
                        argv = (new object[0]);
                        if (dtaD != null)
                            dtaD.dir(new object[] { "C", act, "SEGM" }, ref argv);
                        seg_list1 = argv;
                        for (k = 0; k < seg_list1.Length; k++) {
                            m = (int)seg_list1[k];
                            dtaD.lobjSet(new object[] { "C", act, "SEGM", m, "SIDE" }, (object)(side == "R" ? "L" : "R"));
                        }
                    }
                    else {
                        dtaD.lobjSet(new object[] { "C", act, "LANDING" }, (object)null);
                    }
                    cysator_stair_main_defaults0();
                    cysator_stair_main_course_defaults();
                }
            }
            else if (key == "sym_p2") {
                _ctype = cpl_stair_segment_ctype(dtaD, act);
                side = "";
                dtaD.lobjGet(new object[] { "C", act, "SEGM", 0, "SIDE" }, ref side);
                Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)"COURSE");
                dtaD.lobjSet(new object[] { "C", act, "TYPE" }, (object)"COURSE");
                // Starting at index 3 keeps the three lowest segment keys.
                for (j = 3; j < segs.Length; j++) {
                    dtaD.lobjSet(new object[] { "C", act, "SEGM", segs[j] }, (object)null);
                }
                itm = null;
                argv = (new object[0]);
                if (dtaD != null)
                    dtaD.dir(new object[] { "C", act, "SEGM", 1 }, ref argv);
                if (argv.Length == 0) {
                    itm = dtaD.get(new object[] { "C", act, "SEGM", 0 });
                    dtaD.set(new object[] { "C", act, "SEGM", 1 }, (object)itm);
                }
                // Segment 2 is always overwritten with segment 0, whereas segment 1 is copied only
                // when it is empty.
                itm = dtaD.get(new object[] { "C", act, "SEGM", 0 });
                dtaD.set(new object[] { "C", act, "SEGM", 2 }, (object)itm);
                item = 0; itm = null; error_itm = null;
                // Recomputes the course and passes each reported ERROR item to the handler. It
                // stops when a result is null or has no ERROR. The post-increment check allows at
                // most 100 handler calls, and the computation can run 101 times because it is
                // evaluated before the counter.
                while ((itm = cpl_stair_calc_course(dtaD, act)) != null && (error_itm = itm.get((object)"ERROR")) != null && item++ < 100) {
                    cpl_stair_course_error_handle(dtaD, error_itm);
                }
                if (prev_ctype != "COURSE") {
                    dtaD.lobjSet(new object[] { "C", act, "LANDING" }, (object)null);
                    cysator_stair_main_defaults0();
                }
                else {
                    // Repeating P2 mirrors all segments, and any other previous shape clears the
                    // landing.
                    if (_ctype == "P2") {
                        argv = (new object[0]);
                        if (dtaD != null)
                            dtaD.dir(new object[] { "C", act, "SEGM" }, ref argv);
                        seg_list = argv;
                        for (k = 0; k < seg_list.Length; k++) {
                            m = (int)seg_list[k];
                            dtaD.lobjSet(new object[] { "C", act, "SEGM", m, "SIDE" }, (object)(side == "R" ? "L" : "R"));
                        }
                    }
                    else {
                        dtaD.lobjSet(new object[] { "C", act, "LANDING" }, (object)null);
                    }
                    cysator_stair_main_defaults0();
                    cysator_stair_main_course_defaults();
                }
            }
            else if (key == "sym_spindle") {
                // Spindle and spiral keep every segment. Beyond setting the type and mode, they
                // only mirror the sides, and only when that mode was already chosen.
                side = "";
                dtaD.lobjGet(new object[] { "C", act, "SEGM", 0, "SIDE" }, ref side);
                Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)"SPINDLE");
                dtaD.lobjSet(new object[] { "C", act, "TYPE" }, (object)"SPINDLE");
                // When the mode changed, the landing is cleared, and the refill reads the new
                // COURSE_MODE and runs the spindle defaults itself.
                if (prev_ctype != "SPINDLE") {
                    dtaD.lobjSet(new object[] { "C", act, "LANDING" }, (object)null);
                    cysator_stair_main_defaults0();
                }
                else {
                    argv = (new object[0]);
                    if (dtaD != null)
                        dtaD.dir(new object[] { "C", act, "SEGM" }, ref argv);
                    seg_list = argv;
                    for (k = 0; k < seg_list.Length; k++) {
                        m = (int)seg_list[k];
                        dtaD.lobjSet(new object[] { "C", act, "SEGM", m, "SIDE" }, (object)(side == "R" ? "L" : "R"));
                    }
                    cysator_stair_main_defaults0();
                    cysator_stair_main_spindle_defaults();
                }
            }
            else if (key == "sym_spiral") {
                side = "";
                dtaD.lobjGet(new object[] { "C", act, "SEGM", 0, "SIDE" }, ref side);
                Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)"SPIRAL");
                dtaD.lobjSet(new object[] { "C", act, "TYPE" }, (object)"SPIRAL");
                // Same as spindle: the landing is cleared on a mode change, and a repeated choice
                // mirrors all segments from segment 0's side.
                if (prev_ctype != "SPIRAL") {
                    dtaD.lobjSet(new object[] { "C", act, "LANDING" }, (object)null);
                    cysator_stair_main_defaults0();
                }
                else {
                    argv = (new object[0]);
                    if (dtaD != null)
                        dtaD.dir(new object[] { "C", act, "SEGM" }, ref argv);
                    seg_list = argv;
                    for (k = 0; k < seg_list.Length; k++) {
                        m = (int)seg_list[k];
                        dtaD.lobjSet(new object[] { "C", act, "SEGM", m, "SIDE" }, (object)(side == "R" ? "L" : "R"));
                    }
                    cysator_stair_main_defaults0();
                    cysator_stair_main_spiral_defaults();
                }
            }
            else if (key == "add") {
                category = "";
                // The type of the highest entry decides what comes next. After a platform a course
                // is added; otherwise, including on an empty stair, a platform is added.
                if (ids.Length > 0)
                    dtaD.lobjGet(new object[] { "C", ids[ids.Length - 1], "TYPE" }, ref category);
                if ("PLATFORM" == category) {
                    act0 = cysator_stair_course_course_add(dtaD);
                    _ctype = "";
                    // The TYPE written by the add helper becomes COURSE_MODE.
                    dtaD.lobjGet(new object[] { "C", act0, "TYPE" }, ref _ctype);
                    Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "ACT" }, (object)act0);
                    Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)_ctype);
                    // Updates the entry two keys below the new one. For example, a new entry 4
                    // updates entry 2.
                    cysator_stair_course_update(dtaD, act0 - 2);
                }
                else {
                    act0 = cysator_stair_course_platform_add(dtaD);
                    Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "ACT" }, (object)act0);
                    Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)"PLATFORM");
                    // A new platform needs the full dialog refill before the main page is
                    // refilled.
                    cysator_stair_defaults0();
                }
                cysator_stair_main_defaults0();
            }
            else if (key == "rem") {
                if (CplArray.Contains<object>(ids, (object)act)) {
                    // Clears the key at act's sorted position and every higher key up to the
                    // count. With keys numbered 0, 1, 2 and so on, this removes the active entry
                    // and every entry after it. For example, ids {0,1,2,3} with act 2 clears keys
                    // 2 and 3.
                    i = CplArray.IndexOf<object>(ids, (object)act);
                    while (i < ids.Length) {
                        dtaD.lobjSet(new object[] { "C", i }, (object)null);
                        i++;
                    }
                }
                ids = new object[0];
                // The list is read again so that the new active entry comes from what remains.
                if (dtaD.dir((object)"C", ref ids)) {
                    System.Array.Sort<object>(ids);
                }
                // The highest remaining entry becomes active. When none is left, ACT is set to -1.
                seg = (object)(-1);
                if (ids.Length > 0) {
                    seg = ids[ids.Length - 1];
                }
                _ctype = "";
                dtaD.lobjGet(new object[] { "C", seg, "TYPE" }, ref _ctype);
                Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "ACT" }, seg);
                Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)_ctype);
                cysator_stair_defaults0();
                cysator_stair_main_defaults0();
            }
            // The single close for every branch; the handle is not kept past this call.
            DtaFilePointer.close(ref dtaD);
        }
        /// <summary>
        /// Shows the main-page panels that match COURSE_MODE and refills them through that type's
        /// defaults method.
        /// </summary>
        void cysator_stair_main_defaults0() {
            Ename eD;
            DtaFilePointer dtaD;
            int act;
            string _ctype;
            Control[] controls;
            Control c;
            int[] visibles;
            // Set for the whole refill so cysator_stair_main_action0 ignores the events it triggers;
            // it is cleared only on normal return.
            m_defaults_is_running = true;
            var stairType = "";
            // If COURSE_MODE is not configured, it is recovered from the active entry's TYPE and
            // saved, so later calls read it from configuration. If that TYPE cannot be read,
            // stairType stays empty and only gb18 is shown.
            if (!Cpl_Net.Main.cfgGet(new object[] { "*STAIR*", "COURSE_MODE" }, ref stairType)) {
                eD = new Cpl_Net.Ename();
                dtaD = new DtaFilePointer();
                if (Cpl_Net.Main.editObj(ref eD, "STAIR")) {
                    dtaD = DtaFilePointer.open(DtaType.DATABASE, DtaFilePointer.kReadWrite, (object)eD, (object)null);
                }
                act = 0;
                Cpl_Net.Main.cfgGet(new object[] { "*STAIR*", "ACT" }, ref act);
                _ctype = "";
                if (dtaD.lobjGet(new object[] { "C", act, "TYPE" }, ref _ctype)) {
                    Cpl_Net.Main.cfgSet(new object[] { "*STAIR*", "COURSE_MODE" }, (object)_ctype);
                    stairType = _ctype;
                }
                DtaFilePointer.close(ref dtaD);
            }
            // The visibles lists below use positions in this array: 0 gb18, 1 gb19, 2
            // main_course_prop_mp, 3 to 5 the course, spindle and spiral property panels, 6
            // main_course_segm_mp, 7 main_course_landing_chk_mp, 8 to 10 the course, spindle and
            // spiral landing panels, and 11 main_platform_panel.
            controls = new Control[] {
        gb18, gb19, main_course_prop_mp, main_course_prop_panel, main_spindle_prop_panel, main_spiral_prop_panel, main_course_segm_mp, main_course_landing_chk_mp, main_course_landing_panel, main_spindle_landing_panel, main_spiral_landing_panel, main_platform_panel };
            // Everything is hidden first, so panels of the previous type do not stay visible.
            foreach (var control in controls) {
                c = control;
                c.Visible = false;
            }
            // An unknown or empty type shows only gb18. COURSE adds its property, segment and
            // landing controls. SPINDLE and SPIRAL show their own property and landing panels
            // together with the shared landing check. PLATFORM shows only its own panel besides
            // gb18.
            visibles = new int[] { 0 };
            if (stairType == "COURSE") {
                visibles = new int[] { 0, 1, 2, 3, 6, 7, 8 };
            } else if (stairType == "SPINDLE") {
                visibles = new int[] { 0, 1, 2, 4, 7, 9 };
            }
            else if (stairType == "SPIRAL") {
                visibles = new int[] { 0, 1, 2, 5, 7, 10 };
            } else if (stairType == "PLATFORM") {
                visibles = new int[] { 0, 11 };
            }
            foreach (var i in visibles) {
                controls[i].Visible = true;
            }
            // The type's defaults run after visibility is set, while m_defaults_is_running is
            // still true.
            if (stairType == "COURSE") {
                cysator_stair_main_course_defaults();
            } else if (stairType == "SPINDLE") {
                cysator_stair_main_spindle_defaults();
            } else if (stairType == "SPIRAL") {
                cysator_stair_main_spiral_defaults();
            } else if (stairType == "PLATFORM") {
                cysator_stair_main_platform_defaults();
            }
            m_defaults_is_running = false;
        }
    }
}
