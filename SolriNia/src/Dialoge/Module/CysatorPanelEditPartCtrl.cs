/*
 * Edits the "SN" entries of the panel object that Main.editObj returns for "PANEL". A grid lists
 * the entries with thickness, one or two overhang columns and material; a second group holds the
 * sandwich values SW_T, SW_D and SW_ANG of the selected entry, and a checkbox holds its EVAL flag.
 * The grid, menu item, checkbox and text box handlers turn each user change into a string key for
 * cysator_panel_edit_part_action, which opens the panel streams, finds the selected entry through
 * the "*PANEL_EDIT*" "SNR" config value, writes the change and calls
 * cysator_panel_edit_part_defaults. That refresh reads everything back, refills the controls,
 * shows totals and a status message, and notifies the hosting window, with m_defaults_is_running
 * keeping the events it raises from writing. CtrlInit has to run once after construction, since it
 * sets resources, formats and the grid columns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Cpl_Net;
using Cpl_NetBase;
using Cysator_Net;

namespace SolriNia.Dialoge.Module {
    /// <summary>
    /// RSC_MAP, upd, getBaseHandle and SendMessage come from the base class chain. The control
    /// keeps no entry data of its own between calls: each action and each refresh reopens the panel
    /// streams and rereads the selection, so the stored data and the "SNR" config value are the
    /// state shared across events.
    /// </summary>
    public class CysatorPanelEditPartCtrl : Basics.CplDlgModul {
        private GroupBox gb1;
        private Label lbl2;
        private Label lbl1;
        private Label gd_lbl;
        private Label lbl3;
        private Label msg_lbl;
        private PictureBox error_pb;
        private GroupBox gb2;
        private Label lbl7;
        private Label lbl6;
        private Label lbl5;
        private Controls.cplTextBox sw_ang_tb;
        private Controls.cplTextBox sw_d_tb;
        private Controls.cplTextBox sw_t_tb;
        private CheckBox is_sandwich_chk;
        private GroupBox gb3;
        private CheckBox eval_chk;
        private Controls.CplDataGridView sn_lst_dgv;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem sn_add_context_item;
        private ToolStripMenuItem sn_rem_context_item;
        private Label gds_lbl;
        private ToolStripMenuItem edit_context_item;
        private ToolStripMenuItem mat_tree_context_item;

        /// <summary>
        /// True for the whole run of cysator_panel_edit_part_defaults and tested first in
        /// cysator_panel_edit_part_action, so control changes made by a refresh never reach the
        /// write branches.
        /// </summary>
        private bool m_defaults_is_running = false;
        /// <summary>
        /// Written by RowEnter, RowsRemoved and the remove menu item; the "sn_lst" branch reads it
        /// as a position in the sorted key list, not as a key, with -1 picking the first key.
        /// </summary>
        private int m_curRow = -1; // current row when row click

        /// <summary>
        /// True only while RowEnter or CellEndEdit runs its action. A refresh started from inside
        /// those handlers then leaves the grid's current cell where the user put it instead of
        /// moving it to the selected entry.
        /// </summary>
        private bool rowChanged = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent only builds and wires the controls; no panel data is read until
        /// CtrlInit is called.
        /// </summary>
        public CysatorPanelEditPartCtrl() {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called once a panel is being edited. Order matters here: resources first, then
        /// unit and edit flags of the three text boxes, then the first refresh with true, which is
        /// the only call in this control that creates the grid columns.
        /// </summary>
        public void CtrlInit() {
            setRscMAP();

            Ename panel_obj = new Ename();
            DtaFilePointer panel_dta = new DtaFilePointer();
            // panel_dta is opened read-write only when Main.editObj reports a panel, and it is
            // closed again right after the unit is read, so no stream stays open between calls.
            if (Main.editObj(ref panel_obj, "PANEL"))
                panel_dta = DtaFilePointer.open(DtaType.kLobj, DtaFilePointer.kReadWrite, panel_obj, null);
            int baseUnits = (int)lUnit.kMm;
            Controls.cplEditProp prop = new Controls.cplEditProp();
            // baseUnits starts as kMm only so the ref call has a value; a stored INSUNIT on the
            // panel wins, otherwise the drawing unit from Main.acadUnitGet() is used.
            if (panel_dta.get(new object[] { "", "INSUNIT" }, ref baseUnits))
                prop.baseUnits = (lUnit)baseUnits;
            else
                prop.baseUnits = (Main.acadUnitGet());
            DtaFilePointer.close(ref panel_dta);

            prop.type = SolriNia.Controls.cplTextBox.type.kFloat;
            prop.prec = 2;
            prop.flag = (int)SolriNia.Controls.cplTextBox.format.kValAbsolute |
                        (int)SolriNia.Controls.cplTextBox.format.kPrecFix |
                        (int)SolriNia.Controls.cplTextBox.format.kValNotNull |
                        (int)SolriNia.Controls.cplTextBox.format.kShowCulture |
                        (int)SolriNia.Controls.cplTextBox.format.kShowType;

            // The two thickness boxes get their flags from prop before prop is changed for the
            // angle box below.
            sw_t_tb.setEditFlags(prop);     //init
            sw_d_tb.setEditFlags(prop);     //init


            // Only type and flag change for sw_ang_tb; prec 2 and the base units set above stay in
            // prop. The angle box flags leave out kPrecFix, kValNotNull and kShowType.
            prop.type = SolriNia.Controls.cplTextBox.type.kAngle;
            prop.flag = (int)SolriNia.Controls.cplTextBox.format.kValAbsolute |
                        (int)SolriNia.Controls.cplTextBox.format.kShowCulture;

            sw_ang_tb.setEditFlags(prop);   //init

            lFormat format = Main.lunits();
            // All three boxes get the same display format from Main.lunits(), after their edit
            // flags are set.
            foreach (Controls.cplTextBox formatTextBox in new Controls.cplTextBox[] { sw_t_tb, sw_d_tb, sw_ang_tb }) {
                formatTextBox.setFormat(format);
            }

            // true makes the refresh clear the grid and insert its columns; every later refresh
            // passes false and only updates the rows.
            cysator_panel_edit_part_defaults(true);
        }

        #region events
        /// <summary>
        /// Each entry ties a control name to a message key and a fallback text; upd("RSC",
        /// Controls) is called once after all entries are added. The context menu items are not in
        /// this map, their texts are set each time the menu opens.
        /// </summary>
        private void setRscMAP() {
            //label
            RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "CYSATOR_DCL_ST3D_078", "Schichten"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "CYSATOR_DCL_ST3D_100", "Wetter"));
            RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "CYSATOR_DCL_ST3D_296", "Raum"));
            RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "CYSATOR_DCL_ST3D_086", "Gesamtdicke"));
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "CYSATOR_DCL_DRAW_085", "Kastenpaneel"));
            RSC_MAP.Add(new CtrlResourceItem(lbl5.Name, "CYSATOR_DCL_DRAW_087", "Tiefe der Aufnahme"));
            RSC_MAP.Add(new CtrlResourceItem(lbl6.Name, "CYSATOR_DCL_DRAW_088", "Dicke zusätzlich"));
            RSC_MAP.Add(new CtrlResourceItem(lbl7.Name, "CYSATOR_DCL_DRAW_089", "Neigung"));
            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "CYSATOR_DCL_ST3D_328", "Status"));
            RSC_MAP.Add(new CtrlResourceItem(eval_chk.Name, "CYSATOR_DCL_ST3D_331", "Listenauswertung"));

            upd("RSC", Controls);
        }

        /// <summary>
        /// Opening is cancelled while a grid cell is in edit mode, but the rest of the handler
        /// still runs: the current row is selected and the four item texts are reloaded from the
        /// messages.
        /// </summary>
        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            if (sn_lst_dgv.CurrentCell != null && sn_lst_dgv.CurrentCell.IsInEditMode) {
                e.Cancel = true;
            }

            // With no rows snr stays -1 and no row is selected.
            int snr = -1;
            if (sn_lst_dgv.RowCount > 0) {
                snr = sn_lst_dgv.CurrentRow.Index;
            }
            if (snr != -1) {
                sn_lst_dgv.Rows[snr].Selected = true;
            }

            sn_add_context_item.Text = Main.getMsg("CYSATOR_DCL_ST3D_082", "Hinzu");
            sn_rem_context_item.Text = Main.getMsg("CYSATOR_DCL_ST3D_336", "Entf");
            edit_context_item.Text = Main.getMsg("CYSATOR_DCL_ST3D_312", "Eigenschaften") + "...";
            mat_tree_context_item.Text = Main.getMsg("CYSATOR_DCL_ST3D_036", "Material") + "...";
        }

        /// <summary>
        /// Also reached with the Insert key, which InitializeComponent sets as this item's
        /// shortcut.
        /// </summary>
        private void sn_add_context_item_Click(object sender, EventArgs e) {
            cysator_panel_edit_part_action("sn_add");
        }

        private void sn_rem_context_item_Click(object sender, EventArgs e) {
            m_curRow = sn_lst_dgv.CurrentCell.RowIndex;
            cysator_panel_edit_part_action("sn_rem");
        }

        private void sn_lst_dgv_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            // Removing a row in the grid, for example with Delete, removes the layer as well; the
            // rows the grid drops when the control is disposed remove nothing.
            if (Disposing) return;
            m_curRow = e.RowIndex;
            cysator_panel_edit_part_action("sn_rem");
        }

        private void edit_context_item_Click(object sender, EventArgs e) {
            cysator_panel_edit_part_action("edit");
        }

        private void mat_tree_context_item_Click(object sender, EventArgs e) {
            cysator_panel_edit_part_action("mat_tree");
        }

        /// <summary>
        /// The action is wrapped in rowChanged so the refresh it ends with keeps the row the user
        /// entered as current. When a refresh itself moves the current cell to another row, this
        /// event fires again, but the action returns at once because m_defaults_is_running is set.
        /// </summary>
        private void sn_lst_dgv_RowEnter(object sender, DataGridViewCellEventArgs e) {
            m_curRow = e.RowIndex;
            rowChanged = true;
            cysator_panel_edit_part_action("sn_lst");
            rowChanged = false;
        }

        /// <summary>
        /// Routes the edited column to a branch of the action, which must agree with the columns
        /// cysator_panel_edit_part_defaults builds under the same config values. Column 0 always
        /// goes to "d". With is_glpk and PARM/CNS "V", column 1 goes to "dx" and column 2 to "dxe";
        /// with "L" column 1 goes to "dx"; with "R" column 1 goes to "dxe"; in every other case
        /// column 1 goes to "dx". The material column starts no action here.
        /// </summary>
        private void sn_lst_dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            rowChanged = true;

            bool is_glpk = false;
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "IS_GLPK" }, ref is_glpk);

            Ename glpk_exe = new Ename();
            // An "E" entry under *PANEL_EDIT* turns is_glpk on even when IS_GLPK is false or
            // absent; the refresh uses the same two tests for glpk_exist.
            if (Main.cfgGet(new object[] { "*PANEL_EDIT*", "E" }, ref glpk_exe))
                is_glpk = true;
            string parm_type = "";
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, ref parm_type);

            int colIndex = sn_lst_dgv.CurrentCellAddress.X;
            if (colIndex == 0) {
                cysator_panel_edit_part_action("d");
            }
            // Example: is_glpk true and parm_type "R": the grid has only the CYSATOR_PANEL_016
            // column after the thickness, so an edit in column 1 is stored as DXE.
            if (is_glpk && parm_type == "V") {
                if (colIndex == 1) {
                    cysator_panel_edit_part_action("dx");
                } else if (colIndex == 2) {
                    cysator_panel_edit_part_action("dxe");
                }
            } else if (is_glpk && parm_type == "L") {
                if (colIndex == 1) {
                    cysator_panel_edit_part_action("dx");
                }
            } else if (is_glpk && parm_type == "R") {
                if (colIndex == 1) {
                    cysator_panel_edit_part_action("dxe");
                }
            } else {
                if (colIndex == 1) {
                    cysator_panel_edit_part_action("dx");
                }
            }

            rowChanged = false;
        }

        /// <summary>
        /// Only a double click with the current cell in the last column, which the refresh builds
        /// as the material column, opens the material dialog.
        /// </summary>
        private void sn_lst_dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if(sn_lst_dgv.CurrentCellAddress.X == sn_lst_dgv.Columns.Count - 1)
                cysator_panel_edit_part_action("mat_tree");
        }

        private void is_sandwich_chk_CheckedChanged(object sender, EventArgs e) {
            cysator_panel_edit_part_action("is_sandwich");
        }

        private void sw_t_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // Modified is checked so that leaving the box without typing starts neither a write
            // nor a refresh.
            if(((Controls.cplTextBox)sender).Modified)
                cysator_panel_edit_part_action("sw_t");
        }

        private void sw_d_tb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            if (((Controls.cplTextBox)sender).Modified)
                cysator_panel_edit_part_action("sw_d");
        }

        private void eval_chk_CheckedChanged(object sender, EventArgs e) {
            cysator_panel_edit_part_action("eval");
        }

        /// <summary>
        /// Unlike the two thickness boxes there is no Modified check; the "sw_ang" branch only
        /// writes and refreshes when the capped value differs from the stored one.
        /// </summary>
        private void sw_ang_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            cysator_panel_edit_part_action("sw_ang");
        }
        #endregion

        /// <summary>
        /// Runs one change, named by key, against the edited panel. The init region derives values
        /// every branch shares from the stored data; each branch then writes and in most paths
        /// calls the parameterless refresh, and both streams are closed at the end, even for an
        /// unknown key. Nothing happens while a refresh is running.
        /// </summary>
        public void cysator_panel_edit_part_action(string key) {
            if (m_defaults_is_running)
                return;

            Ename obj = new Ename();
            DtaFilePointer panelDta = new DtaFilePointer();
            // panelDta is opened only when Main.editObj finds a panel, while snDta is opened for
            // obj in any case; the branches write through both.
            if (Main.editObj(ref obj, "PANEL"))
                panelDta = DtaFilePointer.open(DtaType.kLobj, DtaFilePointer.kReadWrite, obj, null);
            DtaFilePointer snDta = DtaFilePointer.open(DtaType.kPanel, DtaFilePointer.kReadWrite, obj);

            #region init
            // get unit
            int unit = 0;
            // unit is used only by the BLECH case of "edit" to convert the sheet thickness from
            // millimetres.
            if (!panelDta.lobjGet(new object[] { "", "INSUNIT" }, ref unit))
                unit = (int)Main.acadUnitGet();

            // A missing "SN" item is replaced by an empty one, so snDic is not null in the init
            // region. Keys are sorted after the "" key is taken out, e.g. {3, "", 1, 2} gives [1,
            // 2, 3].
            DataItem snDic = panelDta.get("SN");
            if (snDic == null) { snDic = new DataItem(); }
            object[] snrs = new object[] { };
            if (snDic != null)
                snDic.getKeyList(ref snrs);
            snrs = CplArray.Remove(snrs, ""); // muss entfernt werden
            Array.Sort(snrs);

            int snr = -1;
            // try get snr from ename
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "SNR" }, ref snr);
            if (snrs.Length > 0 && !CplArray.Contains(snrs, snr))
                snr = (int)snrs[0];


            MatMgr matMgr = new MatMgr();
            // Here matLst only decides the default material of a first entry; the refresh uses its
            // "SPACE" text in the status message.
            DataItem matLst = matMgr.matTxt(cysator_st3d_panel_mat(), "-1");
            object[] glzMatLst = new object[] { };
            if(matLst != null)
                matLst.getKeyList(ref glzMatLst);

            // material
            string mat = "";
            // With no selection mat is the default for a new first entry: "GLASS" when the
            // material list has that key, otherwise "AL".
            if (snr != -1) { panelDta.get(new object[] { "SN", snr, "MAT" }, ref mat); } 
            else {
                //glz if exist
                if (CplArray.Contains(glzMatLst, "GLASS"))
                    mat = "GLASS";
                else
                    mat = "AL";
            }

            // dicke
            double d = 0;
            // d is the stored D only; unlike the refresh, there is no fallback to the GEN item
            // here.
            if (snDic != null) { snDic.get(new object[] { snr, "D" }, ref d); }

            bool is_sw = false;
            bool is_sw_d = false;
            bool is_sw_ang = false;
            double sw_t = 0;
            double sw_d = 0;
            double sw_ang = 0;

            // is_sw ends up true only when SW_T, SW_D and SW_ANG are all stored for the selected
            // entry; the "sn_add" branch relies on it.
            if (snr != -1) { 
                    is_sw = panelDta.get(new object[] { "SN", snr, "SW_T" }, ref sw_t);
                    is_sw_d = panelDta.get(new object[] { "SN", snr, "SW_D" }, ref sw_d);
                    is_sw_ang = panelDta.get(new object[] { "SN", snr, "SW_ANG" }, ref sw_ang);
            }

            is_sw = is_sw && is_sw_d && is_sw_ang;

            // dhx
            double dh = 0;
            // dh is the stored DX, the base value the "dx" branch compares the grid cell with.
            if (snr != -1) { snDic.get(new object[] { snr, "DX" }, ref dh); }

            #endregion

            // Maps the grid row in m_curRow to a key by its position in the sorted list. Example:
            // keys [1, 2, 4] and row 2 give snr 4; row -1 gives 1; a row at or past the end leaves
            // snr as found in init. The result is stored as the new selection before the refresh.
            if (key == "sn_lst") { // esp for new cell removy / add
                #region sn_lst
                int top_snr = m_curRow;

                if (top_snr < snrs.Length)
                    snr = (top_snr != -1) ? (int)snrs[top_snr] : (int)snrs[0];

                Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, snr);

                cysator_panel_edit_part_defaults();
                #endregion
            } else if (key == "sn_add") {
                #region sn_add
                // Rebuilds the whole SN item with keys 0, 1, 2 … in the old order and writes the
                // selected entry a second time right after itself, so a copy of it becomes the new
                // neighbour. Example: keys [1, 2, 3] with snr 2 give 0 = old 1, 1 = old 2, 2 = old
                // 2 again, 3 = old 3, and new_cur_snr 2.
                if (snrs.Length > 0) { // hinzu neighbour
                    int new_snr = 0;
                    DataItem new_snDic = new DataItem();
                    int new_cur_snr = -1;
                    for (int i = 0; i < snrs.Length; i++) {
                        // The entry is read by the layer number at position i, and snr is
                        // compared with that layer number as well.
                        DataItem sn_gen = snDic.get((int)snrs[i]);
                        if (sn_gen != null)
                            new_snDic.set(new_snr, sn_gen);
                        new_snr++;

                        // When the selected entry carries a full sandwich, its three values are
                        // cleared on sn_gen before the second write if it is the first key, and on
                        // new key new_snr - 1 if it is the last key.
                        if (snr == (int)snrs[i]) {
                            // sandwich nur beim ersten und letzten
                            if (i == 0 && is_sw) {
                                sn_gen.set("SW_T", null);
                                sn_gen.set("SW_D", null);
                                sn_gen.set("SW_ANG", null);
                            }
                            if (sn_gen != null) new_snDic.set(new_snr, sn_gen);

                            if (i == snrs.Length - 1 && is_sw) {
                                new_snDic.set(new object[] { new_snr - 1, "SW_T" }, null);
                                new_snDic.set(new object[] { new_snr - 1, "SW_D" }, null);
                                new_snDic.set(new object[] { new_snr - 1, "SW_ANG" }, null);
                            }

                            new_cur_snr = new_snr;
                            new_snr++; // for new neigbour
                        }
                    }

                    // The rebuilt item replaces the old "SN" item as a whole through snDta, and
                    // the copy becomes the selection.
                    new_snDic.sort();
                    snDta.set("SN", new_snDic);

                    if (new_cur_snr != -1)
                        Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, new_cur_snr);

                    // CysatorUm_SetPanel goes to the hosting dialog so it can pick up the changed
                    // layer set before the controls are refilled.
                    IntPtr handle = getBaseHandle(this);
                    SendMessage(handle, (int)MessageType.CysatorUm_SetPanel, 0, "");

                    cysator_panel_edit_part_defaults();
                } else { // hinzu is new
                    // First entry of an empty panel: key 1 with the default material from init and
                    // D 0, stored and selected before the hosting window and the refresh see it.
                    snr = 1;
                    snDic = new DataItem();
                    snDic.set(new object[] { snr, "MAT" }, mat);
                    d = 0;
                    snDic.set(new object[] { snr, "D" }, d);
                    snDta.set("SN", snDic);
                    Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, snr);

                    IntPtr handle = getBaseHandle(this);
                    SendMessage(handle, (int)MessageType.CysatorUm_SetPanel, 0, "");

                    cysator_panel_edit_part_defaults();

                    // After the refresh the thickness cell of row 0 is left in edit mode holding
                    // NaN; when that edit ends, CellEndEdit sends column 0 to "d", which stores
                    // only a non-zero value.
                    if (sn_lst_dgv.Rows.Count > 0) {
                        sn_lst_dgv.CurrentCell = sn_lst_dgv.Rows[0].Cells[0];
                        sn_lst_dgv.CurrentCell.Value = null;
                        sn_lst_dgv.BeginEdit(true);
                        sn_lst_dgv.CurrentCell.Value = double.NaN;
                    }
                }
                #endregion
            } else if (key == "sn_rem") {
                #region sn_rem
                // Before the entry goes, a seal on a neighbour is adjusted: cysator_panel_seal_top
                // gives key snr - 2 when it qualifies, otherwise snr - 1 is used. If that entry's
                // seal NAME has SZR 2 in the seal list, the NAME is replaced by its ASSOC name; a
                // NAME not in the list leaves szr 0 and changes nothing. Example: removing key 5
                // checks key 3 first, then falls back to key 4.
                int seal_index = cysator_panel_seal_top(panelDta, snr);
                string nam = "";
                DataItem sealLst = CysatorPanelSealSelectDlg.cysator_panel_seal_lst(2, "-1");
                if (seal_index != -1) {
                    snDic.get(new object[] { seal_index, "SEAL", "NAME" }, ref nam);
                } else {
                    seal_index = snr - 1;
                    snDic.get(new object[] { snr - 1, "SEAL", "NAME" }, ref nam);
                }
                int szr = 0;
                sealLst.get(new object[] { nam, "SZR" }, ref szr);
                
                if (szr == 2) { // multi sealing
                    string assoc_nam = "";
                    sealLst.get(new object[] { nam, "ASSOC" }, ref assoc_nam);
                    snDic.set(new object[] { seal_index, "SEAL", "NAME" }, assoc_nam); // set new
                }

                // Setting the key to null removes the entry; the item returned by
                // cysator_panel_sn_renumber is what gets written back as "SN".
                snDic.set(snr, null);
           
                snDic = CysatorPanelEditDlg.cysator_panel_sn_renumber(snDic);

                // wsnr comes from the removed key, so the seal update runs on key snr - 1 of the
                // renumbered data. Example: removing key 3 updates the seal of key 2.
                int wsnr = snr - 1;

                snDta.set("SN", snDic);

                // refr mat SPACE
                string mat_refr = "";
                panelDta.get(new object[] { "SN", wsnr, "MAT" }, ref mat_refr);
                string mat_seal = "";
                panelDta.get(new object[] { "SN", wsnr, "SEAL", "TYPE" }, ref mat_seal);
                cysator_panel_seal_upd(panelDta, wsnr);

                IntPtr handle = getBaseHandle(this);
                SendMessage(handle, (int)MessageType.CysatorUm_SetPanel, 0, "");

                cysator_panel_edit_part_defaults();
                #endregion
            } else if (key == "edit") {
                #region edit

                // Opens the GEN item of the selected entry in Cysator_Net.LspFcn.cysatorObjEdit.
                // TYPE is read from the item before editing; an empty TYPE or a null result writes
                // nothing and skips the refresh. For "FOLIE" SN is set to 1 on the input as well
                // as on the result.
                DataItem gen = null;
                if (snDic != null)
                    gen = snDic.get(new object[] { snr, "GEN" });
                if (gen == null)
                    gen = new DataItem();
                string type = "";
                gen.get("TYPE", ref type);
                if (type == "FOLIE")
                    gen.set("SN", 1);

                DataItem panel_out = Cysator_Net.LspFcn.cysatorObjEdit(gen, 1);

                if (type.Length > 0 && panel_out != null) {
                    // BLECH: the result goes through cysator_hz_bl_gen, and the entry's material
                    // and thickness are taken from it. SUFFIX is carried from the old item to the
                    // new one when the old one has it.
                    if (type == "BLECH") {
                        panel_out = CysatorPanelEditDlg.cysator_hz_bl_gen(panel_out);

                        mat = Main.sheetCsMat0(panel_out);

                        double dd = 0;
                        // The sheet thickness from the generator is converted from millimetres
                        // into the panel's insertion unit, whether or not the layer has a stored
                        // thickness.
                        snDta.get(new object[] { "SN", snr, "D" }, ref dd);
                        Main.sheetCsD0(ref dd, panel_out);
                        Main.acad_unit_cv(ref dd, lUnit.kMm, (lUnit)unit);
                        snDta.set(new object[] { "SN", snr, "D" }, dd);
                        snDta.set(new object[] { "SN", snr, "MAT" }, mat);

                        string suffix = "";
                        if (gen.get("SUFFIX", ref suffix))
                            panel_out.set("SUFFIX", suffix);
                    } // blech

                    // FOLIE: D and MAT of the entry are overwritten only when the edited item has
                    // them. SUFFIX is copied from the old item, or removed from the new one when
                    // the old one has none.
                    if (type == "FOLIE") {
                        double fol_d = 0;
                        if (panel_out.get("D", ref fol_d)) {
                            snDta.set(new object[] { "SN", snr, "D" }, fol_d);
                        }
                        string fol_mat = "";
                        if (panel_out.get("MAT", ref fol_mat)) {
                            snDta.set(new object[] { "SN", snr, "MAT" }, fol_mat);
                        }
                        string suffix = "";
                        if (gen.get("SUFFIX", ref suffix))
                            panel_out.set("SUFFIX", suffix);
                        else
                            panel_out.set("SUFFIX", null);

                        panel_out.set("SN", 1);

                    } // folie

                    // The edited item replaces GEN for BLECH, FOLIE and any other non-empty TYPE;
                    // other types are stored as the edit returned them.
                    snDta.set(new object[] { "SN", snr, "GEN" }, panel_out);

                    cysator_panel_edit_part_defaults();
                }
                #endregion
            } else if (key == "d") {
                #region d
                // dicke
                double new_d = 0;
                // Reads the thickness from column 0 of the current row; a value of 0 leaves the
                // data untouched in both cases below.
                int row = sn_lst_dgv.CurrentCellAddress.Y;
                sn_lst_dgv.getVal(row, 0, ref new_d);

                //1. dicke geändert, und snr != -1
                if (new_d != 0 && snr != -1) {
                    //2. dicke muss gesetzt werden
                    snDic.set(new object[] { snr, "D" }, new_d);
                    snDta.set("SN", snDic);

                    //3. dicke wurde gesetzt, und muss refreshed werden
                    if (new_d != d) {
                        // hook on space
                        string srf_mat = "";
                        panelDta.get(new object[] { "SN", snr, "MAT" }, ref srf_mat);
                        string srf_seal = "";
                        panelDta.get(new object[] { "SN", snr, "SEAL", "TYPE" }, ref srf_seal);

                        int space_above = cysator_panel_seal_top(panelDta, snr);

                        string srf_above_mat = "";
                        panelDta.get(new object[] { "SN", space_above, "MAT" }, ref srf_above_mat);
                        string srf_above_mat_type = "";
                        panelDta.get(new object[] { "SN", space_above, "SEAL", "TYPE" }, ref srf_above_mat_type);

                        // Which seal is updated: the entry itself when it is a SPACE with seal
                        // TYPE "SEAL", otherwise, for a SPACE, the entry two keys lower when
                        // cysator_panel_seal_top finds a seal with list SZR 2 there.
                        if (srf_mat == "SPACE" && srf_seal == "SEAL") {
                            cysator_panel_seal_upd(panelDta, snr);
                        } else if (srf_mat == "SPACE" && space_above != -1) {
                            cysator_panel_seal_upd(panelDta, space_above);
                        } else if (srf_mat == "SPACE" && space_above != -1 && srf_above_mat == "SPACE" && srf_above_mat_type == "SEAL") {
                            cysator_panel_seal_upd(panelDta, space_above);
                        }
                            
                        cysator_panel_edit_part_defaults();
                    }
                //1b. dicke wurde übernommen, und muss mit defaults neu gesetzt werden!
                } else if (new_d != 0 && snr == -1 && obj.e0 != 0 && obj.e1 != 0) {
                    snr = 1;
                    snDic.set(new object[] { snr, "MAT" }, mat);
                    snDic.set(new object[] { snr, "D" }, new_d);
                    snDta.set("SN", snDic);
                    Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, snr);

                    IntPtr handle = getBaseHandle(sn_lst_dgv);
                    SendMessage(handle, (int)MessageType.CysatorUm_SetPanel, 0, "");

                    cysator_panel_edit_part_defaults();
                }

                #endregion
            } else if (key == "dx") {
                #region dx
                // d starts as the stored DX and is then taken from the edited cell; the value is
                // written back to the cell before it is compared with DX.
                d = dh;
                {
                    int row = sn_lst_dgv.CurrentCellAddress.Y;
                    int col = sn_lst_dgv.CurrentCellAddress.X;
                    sn_lst_dgv.getVal(row, col, ref d);
                }

                // The seal update targets key snr - 1 only when that entry is a SPACE with seal
                // TYPE "SEAL"; DX is stored through snDta either way.
                int space_above = snr - 1;

                sn_lst_dgv.setVal(sn_lst_dgv.CurrentCellAddress.Y, sn_lst_dgv.CurrentCellAddress.X, d);
                if (d != dh) {
                    //2. dicke muss gesetzt werden
                    snDta.set(new object[] { "SN", snr, "DX" }, d);

                    //3. dicke wurde gesetzt, und muss refreshed werden
                    string srf_mat = "";
                    panelDta.get(new object[] { "SN", space_above, "MAT" }, ref srf_mat);
                    string srf_seal = "";
                    panelDta.get(new object[] { "SN", space_above, "SEAL", "TYPE" }, ref srf_seal);

                    if (srf_mat == "SPACE" && srf_seal == "SEAL") {
                        cysator_panel_seal_upd(panelDta, space_above);
                    }

                    cysator_panel_edit_part_defaults();
                }
                #endregion
            } else if (key == "dxe") {
                #region dxe
                // The comparison base is the stored DXE, or DX when there is no DXE, the same
                // fallback the refresh applies to dhe. Example: DX 5 and no DXE: typing 5 writes
                // nothing, typing 7 stores DXE 7 and refreshes.
                double cd = 0;
                if (!snDic.get(new object[] { snr, "DXE" }, ref cd)) {
                    snDic.get(new object[] { snr, "DX" }, ref cd);
                }
                d = cd;
                {
                    int row = sn_lst_dgv.CurrentCellAddress.Y;
                    int col = sn_lst_dgv.CurrentCellAddress.X;
                    sn_lst_dgv.getVal(row, col, ref d);
                }

                if (cd != d) {
                    //2. dicke muss gesetzt werden
                    snDta.set(new object[] { "SN", snr, "DXE" }, d);

                    cysator_panel_edit_part_defaults();
                }
                #endregion
            } else if (key == "mat_tree") {
                #region mat_tree
                // Runs only when entries exist. The dialog returns the chosen name in mat_wrk;
                // anything other than a result of 1 with a different name leaves the data
                // untouched.
                if (snrs.Length > 0) {

                    DlgEnvMatTree matTree = new DlgEnvMatTree();
                    string helpFile = "";
                    Dlg.helpFind("CYSATOR", ref helpFile);
                    matTree.helpFile = helpFile;
                    matTree.helpTopic = "CYSATOR_MAT_SELECT";

                    matTree.filter = new string[0];
                    matTree.bFull = false;
                    matTree.bAll = true;

                    // Taken before the material changes, so the seal update at the end uses the
                    // layout as it was before this change.
                    int space_above = cysator_panel_seal_top(panelDta, snr);
                    
                    string mat_wrk = mat;
                    if (Dlg.MatTree(matTree, ref mat_wrk) == 1 && mat_wrk != mat) {
                        // When a sealed space turns into a solid layer, its seal entry is rebuilt
                        // through cysator_panel_klotz_gen with the current thickness d.
                        if (mat == "SPACE") {
                            string seal = "";
                            snDic.get(new object[] { snr, "SEAL", "TYPE" }, ref seal);
                            if (seal == "SEAL") {
                                DataItem seal_gen = CysatorPanelEditDlg.cysator_panel_klotz_gen(d, null);
                                snDic.set(new object[] { snr, "SEAL" }, seal_gen);
                            }
                        }


                        // A "BOND" construction is switched to "SHEET" when the new material
                        // passes Main.matEdgeEnable; the refresh keeps the thickness column
                        // read-only only while SCONS is "BOND".
                        string scons = "";
                        snDic.get(new object[] { snr, "GEN", "SCONS" }, ref scons);

                        if (scons == "BOND") {
                            if (Main.matEdgeEnable(mat_wrk))
                                snDic.set(new object[] { snr, "GEN", "SCONS" }, "SHEET");
                        }

                        // EVAL becomes 0 for "SPACE" and is removed for any other material. The
                        // refresh reads a missing EVAL as 1, so changing SPACE to AL, for example,
                        // makes the entry evaluable again.
                        int eval = -1;
                        eval = mat_wrk == "SPACE" ? 0 : eval;

                        // take new mat
                        snDic.set(new object[] { snr, "MAT" }, mat_wrk);
                        snDic.set(new object[] { snr, "EVAL" }, eval != -1 ? (object)eval : null);

                        // After SN is written, EASY is removed from the entry whenever the new
                        // material fails Main.matEdgeEnable; otherwise it is kept.
                        panelDta.set("SN", snDic);

                        // reset easy
                        if (!Main.matEdgeEnable(mat_wrk))
                            panelDta.set(new object[] { "SN", snr, "EASY" }, null);

                        if (space_above != -1)
                            cysator_panel_seal_upd(panelDta, space_above);

                        cysator_panel_edit_part_defaults();
                    }
                }
                #endregion
            } else if (key == "is_sandwich") {
                #region is_sandwich
                // Checking copies or creates the three sandwich values through
                // cysator_panel_sandwich_sn_init, which also selects snr; unchecking removes them.
                // The refresh then fills or clears the three text boxes, and its own change to
                // this checkbox does not come back here.
                if (is_sandwich_chk.Checked) {
                    cysator_panel_sandwich_sn_init(obj, snr);
                } else {
                    string[] sw_row_lst = new string[] { "SW_D", "SW_T", "SW_ANG" };
                    foreach (string sw_row in sw_row_lst) {
                        snDta.set(new object[] { "SN", snr, sw_row }, null);
                    }
                }
                cysator_panel_edit_part_defaults();
                #endregion
            } else if (key == "sw_t") {
                #region sw_t
                // The shown value is raised to at least d + gen_d0, with gen_d0 from
                // Main.sheetCsR0 on the entry's GEN item. Example: d 2 and gen_d0 1, typed 1.5:
                // the box shows 3, and SW_T 3 is stored if the old SW_T differs.
                DataItem gen = null;
                if (snDic != null)
                    gen = snDic.get(new object[] { snr, "GEN" });
                double gen_d0 = 0;
                Main.sheetCsR0(ref gen_d0, gen);

                double new_sw_t = 0;
                sw_t_tb.getVal(ref new_sw_t);

                new_sw_t = Math.Max(new_sw_t, d + gen_d0);

                sw_t_tb.setVal(new_sw_t);

                if (new_sw_t != sw_t) {
                    snDta.set(new object[] { "SN", snr, "SW_T" }, new_sw_t);

                    cysator_panel_edit_part_defaults();
                }
                #endregion
            } else if (key == "sw_d") {
                #region sw_d
                DataItem gen = null;
                if (snDic != null)
                    gen = snDic.get(new object[] { snr, "GEN" });
                double gen_d0 = 0;
                Main.sheetCsR0(ref gen_d0, gen);

                double new_sw_d = 0;
                sw_d_tb.getVal(ref new_sw_d);
                // The lower bound is twice d plus twice gen_d0. Example: d 2 and gen_d0 1 give at
                // least 6; typed 10 stays 10, typed 4 becomes 6.
                new_sw_d = Math.Max(new_sw_d, d + d + gen_d0 + gen_d0);
                sw_d_tb.setVal(new_sw_d);

                if (new_sw_d != sw_d) {
                    snDta.set(new object[] { "SN", snr, "SW_D" }, new_sw_d);
                    cysator_panel_edit_part_defaults();
                }
                #endregion
            } else if (key == "sw_ang") {
                #region sw_ang
                // sw_d is reused here to hold the typed angle, starting from the stored SW_ANG.
                // The value is capped at π/4 (45°) with no lower cap in this branch. Example: 1.0
                // becomes about 0.785 and is stored if it differs from SW_ANG.
                sw_ang = 0;
                panelDta.get(new object[] { "SN", snr, "SW_ANG" }, ref sw_ang);
                sw_d = sw_ang;
                sw_ang_tb.getVal(ref sw_d);
                sw_d = Math.Min((Math.PI) / 4, sw_d);
                sw_ang_tb.setVal(sw_d);

                if (sw_d != sw_ang) {
                    snDta.set(new object[] { "SN", snr, "SW_ANG" }, sw_d);
                    cysator_panel_edit_part_defaults();
                }
                #endregion
            } else if (key == "eval") {
                #region eval
                // The checkbox state is stored as 1 or 0 on each user change; the refresh sets the
                // box from the stored value, and that change does not return here.
                int eval = 1;
                snDic.get(new object[] { snr, "EVAL" }, ref eval);
                panelDta.set(new object[] { "SN", snr, "EVAL" }, eval_chk.Checked ? 1 : 0);

                cysator_panel_edit_part_defaults();
                #endregion
            }

            // Both streams are closed after the branch, after any refresh it called has already
            // opened and closed its own pair.
            DtaFilePointer.close(ref snDta);
            DtaFilePointer.close(ref panelDta);
        }

        /// <summary>
        /// Refresh without rebuilding the grid columns; every action branch uses this overload.
        /// </summary>
        public void cysator_panel_edit_part_defaults() {
            cysator_panel_edit_part_defaults(false);
        }

        /// <summary>
        /// This method takes care that the inputModules will be assigned with default-values
        /// </summary>
        public void cysator_panel_edit_part_defaults(bool dgv_updated) {
            // While this flag is set, cysator_panel_edit_part_action returns at once. This method sets
            // eval_chk.Checked, is_sandwich_chk.Checked and the grid's current cell, and each of
            // those raises an event that calls back into the action method. Without the flag, a
            // refresh would feed its own values back in as edits and write them to the panel data.
            m_defaults_is_running = true;

            // Same stream setup as the action method, so a refresh reads what the action just
            // wrote.
            Ename obj = new Ename();
            DtaFilePointer panelDta = new DtaFilePointer();
            if (Main.editObj(ref obj, "PANEL"))
                panelDta = DtaFilePointer.open(DtaType.kLobj, DtaFilePointer.kReadWrite, obj, null);
            DtaFilePointer snDta = DtaFilePointer.open(DtaType.kPanel, DtaFilePointer.kReadWrite, obj);

            #region init
            // Before the SN item is read, cysator_panel_sn_gen runs on obj and
            // cysator_panel_resin_enable_chk on the item, which is then written back, so a refresh
            // can itself change stored data.
            CysatorPanelEditDlg.cysator_panel_sn_gen(obj);
            DataItem snDic = panelDta.get("SN");
            if (snDic == null) { snDic = new DataItem(); }
            CysatorPanelEditExtendCtrl.cysator_panel_resin_enable_chk(snDic);
            panelDta.set("SN", snDic);
            object[] snrs = new object[] { };
            if (snDic != null)
                snDic.getKeyList(ref snrs);
            snrs = CplArray.Remove(snrs, ""); //muss entfernt werden
            Array.Sort(snrs);

            // Selection rules match the action method; a valid selection is written back to the
            // config further down.
            int snr = -1;
            // try get snr from ename
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "SNR" }, ref snr);
            if (snrs.Length > 0 && !CplArray.Contains(snrs, snr))
                snr = (int)snrs[0];


            MatMgr matMgr = new MatMgr();
            DataItem matLst = matMgr.matTxt(cysator_st3d_panel_mat(), "-1");

            // material
            string mat = "";
            // With no selection mat becomes the first key of the SN item, or stays empty when
            // there is none.
            if (snr != -1) {
                snDic.get(new object[] { snr, "MAT" }, ref mat);
            } else {
                object[] srf_avl = new object[0];
                if (snDic != null)
                    snDic.getKeyList(ref srf_avl);
                if (srf_avl.Length > 0)
                    mat = (string)srf_avl[0];
            }

            // refpunkt
            double r = 0;
            if (panelDta != null)
                panelDta.get("REF", ref r);

            // dhx
            double dh = 0;
            if (snr != -1) {
                snDic.get(new object[] { snr, "DX" }, ref dh);
            }
            // dhxe
            double dhe = dh;
            if (snr != -1) {
                snDic.get(new object[] { snr, "DXE" }, ref dhe);
            }

            // dicke
            double d = 0;
            // D is read directly; when it is absent, the thickness comes from the GEN item through
            // Main.sheetCsD0, and is_data records whether either source had a value.
            bool is_data = false;
            if (snr != -1 && snDic != null) {
                {
                    is_data = snDic.get(new object[] { snr, "D" }, ref d);
                    if (!is_data) {
                        DataKey key = new DataKey();
                        key.set(new object[] { snr, "GEN" });
                        DataItem dataItem = snDic.get(key);
                        is_data = Main.sheetCsD0(ref d, dataItem);
                    }
                }
            }

           
            bool is_sw = false;
            bool is_sw_d = false;
            bool is_sw_ang = false;
            double sw_t = 0; 
            double sw_d = 0; 
            double sw_ang = 0; 

            if (snr != -1) { 
                is_sw = panelDta.get(new object[] { "SN", snr, "SW_T" }, ref sw_t);
                is_sw_d = panelDta.get(new object[] { "SN", snr, "SW_D" }, ref sw_d);
                is_sw_ang = panelDta.get(new object[] { "SN", snr, "SW_ANG" }, ref sw_ang);
            }
            // The sandwich boxes get values only when SW_T, SW_D and SW_ANG are all stored.
            bool if_this_srf_is_sw = is_sw && is_sw_d != false && is_sw_ang;

            // The same two config tests as sn_lst_dgv_CellEndEdit; the column layout below and the
            // edit routing there rely on agreeing.
            bool glpk_exist = false;
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "IS_GLPK" }, ref glpk_exist);
            Ename glpk_exe = new Ename();
            if (Main.cfgGet(new object[] { "*PANEL_EDIT*", "E" }, ref glpk_exe))
                glpk_exist = true;

            // read eval / puffer
            int eval = -1;
            if (snr != -1) {
                if (!snDic.get(new object[] { snr, "EVAL" }, ref eval)) {
                    int def_eval = (snr != -1) ? 1 : 0;
                    eval = def_eval;
                }
            }


            // test if is sandwich
            bool if_sn = false;
            if_sn = snr != -1;
            if_sn = if_sn && cysator_panel_sandwich_enable(obj).Length > 0;
            if_sn = if_sn && Main.matEdgeEnable(mat);

            // sandwich nur beim ersten und letzten
            bool is_border = false;
            if (snrs.Length > 0)
                is_border = snr == (int)snrs[0] || snr == (int)snrs[snrs.Length - 1];
            if_sn = if_sn && is_border;

            // get unit
            lUnit baseUnit = Main.acadUnitGet();
            Main.lobjUnit(panelDta.get(null), ref baseUnit);

            if (snr != -1) {
                Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, snr);
            }

            string parm_type = "";
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, ref parm_type);

            #endregion

            #region load_data

            // Rows come from the panel stream of obj through cysator_panel_sn_lst. kD and kRight
            // follow the same config cases as the overhang columns below: both for "V", kD for
            // "L", kRight for "R", kD otherwise.
            ArrayList sn_lst = new ArrayList();
            if (glpk_exist && parm_type == "V") {
                sn_lst = CysatorPanelEditDlg.cysator_panel_sn_lst(cysator_st3d_panel_dict_data(obj), false,
                    (int)(CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kNam |
                          CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kMatLst |
                          CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kD | 
                          CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kRight));
            } else if (glpk_exist && parm_type == "L") {
                sn_lst = CysatorPanelEditDlg.cysator_panel_sn_lst(cysator_st3d_panel_dict_data(obj), false,
                    (int)(CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kNam |
                          CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kMatLst |
                          CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kD));
            } else if (glpk_exist && parm_type == "R") {
                sn_lst = CysatorPanelEditDlg.cysator_panel_sn_lst(cysator_st3d_panel_dict_data(obj), false,
                    (int)(CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kNam |
                          CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kMatLst |
                          CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kRight));
            } else {
                sn_lst = CysatorPanelEditDlg.cysator_panel_sn_lst(cysator_st3d_panel_dict_data(obj), false,
                    (int)(CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kNam |
                          CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kMatLst |
                          CysatorPanelEditExtendCtrl.cysator_panel_sn_list_prop.kD));
            }
            // Column order is thickness, then one or two overhang columns, then material last;
            // CellEndEdit routes by these positions and CellDoubleClick treats the last column as
            // material.
            if (dgv_updated) {
                Controls.CplColumnProp columnProp = new Controls.CplColumnProp();
                columnProp.baseUnits = baseUnit;
                columnProp.format = Main.lunits();
                columnProp.type = SolriNia.Controls.CplDataGridView.DataType.kFloat;
                columnProp.prec = 2;
                columnProp.flag = (int)SolriNia.Controls.CplDataGridView.FieldFlags.kPrecFix |
                                  (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowCulture |
                                  (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowType;
                columnProp.align = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleCenter;

                sn_lst_dgv.Clear();
                sn_lst_dgv.InsertColumn(Main.getMsg("CYSATOR_DCL_ST3D_081", "Schicht"), 70,
                    SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, columnProp);

                // Overhang columns add kAbsolute to the float flags; the thickness column above
                // has no kAbsolute.
                if (glpk_exist && parm_type == "V") {
                    columnProp.flag = (int)SolriNia.Controls.CplDataGridView.FieldFlags.kAbsolute |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kPrecFix |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowCulture |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowType;

                    sn_lst_dgv.InsertColumn(Main.getMsg("CYSATOR_PANEL_015", "Überstand links"),
                        new object[] { DataGridViewAutoSizeColumnMode.Fill, (int)50, (int)70 },
                        SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, columnProp);
                    sn_lst_dgv.InsertColumn(Main.getMsg("CYSATOR_PANEL_016", "Überstand rechts"),
                        new object[] { DataGridViewAutoSizeColumnMode.Fill, (int)50, (int)70 },
                        SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, columnProp);
                } else if (glpk_exist && parm_type == "L") {
                    columnProp.flag = (int)SolriNia.Controls.CplDataGridView.FieldFlags.kAbsolute |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kPrecFix |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowCulture |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowType;

                    sn_lst_dgv.InsertColumn(Main.getMsg("CYSATOR_PANEL_015", "Überstand links"),
                        new object[] { DataGridViewAutoSizeColumnMode.Fill, (int)50, (int)70 },
                        SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, columnProp);
                } else if (glpk_exist && parm_type == "R") {
                    columnProp.flag = (int)SolriNia.Controls.CplDataGridView.FieldFlags.kAbsolute |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kPrecFix |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowCulture |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowType;

                    sn_lst_dgv.InsertColumn(Main.getMsg("CYSATOR_PANEL_016", "Überstand rechts"),
                        new object[] { DataGridViewAutoSizeColumnMode.Fill, (int)50, (int)70 },
                        SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, columnProp);
                } else {
                    columnProp.flag = (int)SolriNia.Controls.CplDataGridView.FieldFlags.kAbsolute |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kPrecFix |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowCulture |
                                        (int)SolriNia.Controls.CplDataGridView.FieldFlags.kShowType;
                    sn_lst_dgv.InsertColumn(Main.getMsg("CYSATOR_PANEL_017", "Überstand"),
                        new object[] { DataGridViewAutoSizeColumnMode.Fill, (int)50, (int)70 },
                        SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, columnProp);
                }

                // The material column is plain left-aligned text with no flags.
                columnProp.flag = 0x000;
                columnProp.type = SolriNia.Controls.CplDataGridView.DataType.kString;
                columnProp.align = SolriNia.Controls.CplColumnProp.ColumnAlign.A_MiddleLeft;
                sn_lst_dgv.InsertColumn(Main.getMsg("CYSATOR_DCL_ST3D_036", "Material"),
                    new object[] { DataGridViewAutoSizeColumnMode.Fill, (int)50, (int)120 },
                    SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, columnProp);
            }

            // Rows are updated in place and any rows past the new count are dropped. RowsRemoved
            // events raised while rows go reach the action method while m_defaults_is_running is
            // set, so they remove no entry.
            for (int i = 0; i < sn_lst.Count; i++)
                sn_lst_dgv.UpdateLine(i, (object[])sn_lst[i]);
            sn_lst_dgv.RemoveLinesFrom(sn_lst.Count);
            // The selected key's position in the sorted list is its row. Example: keys [1, 2, 4]
            // and snr 4 select row 2. The grid is left alone when the refresh was started from
            // RowEnter or CellEndEdit.
            int snr_index = CplArray.Contains(snrs, snr) ? CplArray.IndexOf(snrs, snr) : -1;
            if (snr_index != -1 && !rowChanged) {
                sn_lst_dgv.CurrentCell = sn_lst_dgv.Rows[snr_index].Cells[0];
                sn_lst_dgv.Rows[snr_index].Selected = true;
            }

            #endregion

            // mt sums D over all entries, mtd adds each SW_D on top. Example: D 4, 16, 4 and SW_D
            // 10 on the first entry give mt 24 and mtd 34. mt is stored as the panel's D, which
            // cysator_panel_sandwich_sn_init later takes as the default SW_T.
            double mt = 0.0;
            double mtd = 0.0;
            foreach (int iSnr in snrs) {
                double dx = 0.0;
                snDic.get(new object[] { iSnr, "D" }, ref dx);
                mt = mt + dx;
                mtd = mtd + dx;

                double wswd = 0;
                snDic.get(new object[] { iSnr, "SW_D" }, ref wswd);
                mtd = mtd + wswd;
            }

            if (snDta != null)
                snDta.set("D", mt);
            string msg = "";
            double gd = mt;
            // Both totals go through Main.acad_unit_cv with baseUnit and are shown with one
            // decimal; gds_lbl is filled only when some SW_D made the two sums differ.
            Main.acad_unit_cv(ref gd, baseUnit);
            Methods.LabelFormatVal(ref msg, gd, "kFloat", 1, Main.lunits(), false);
            gd_lbl.Text = msg;

            if (mt != mtd) {
                msg = "";
                double gds = mtd;
                Main.acad_unit_cv(ref gds, baseUnit);
                Methods.LabelFormatVal(ref msg, gds, "kFloat", 1, Main.lunits(), false);
                gds_lbl.Text = msg;
            } else
                gds_lbl.Text = "";

            // With entries, the remove, edit and material items are enabled, and the material
            // column is read-only on all rows only while snr is -1.
            if (snrs.Length > 0) {
                sn_rem_context_item.Enabled = true;
                edit_context_item.Enabled = true;
                mat_tree_context_item.Enabled = true;

                for (int i = 0; i < sn_lst_dgv.RowCount; i++)
                    sn_lst_dgv.setReadOnly(i, (int)SolriNia.Controls.CplDataGridView.Col.MAT, snr == -1);

                // Setting Checked raises CheckedChanged; the action returns at once because of the
                // flag.
                eval_chk.Checked = (eval == 1);

                // CysatorUm_SetPanel goes out on each refresh that finds entries, before the
                // sandwich controls are set.
                IntPtr handle = getBaseHandle(this);
                SendMessage(handle, (int)MessageType.CysatorUm_SetPanel, 0, "");

                is_sandwich_chk.Enabled = if_sn;

                #region Ribs/Bound
                // The thickness column is read-only on every row while the selected entry's GEN
                // SCONS is "BOND"; the material change in the action switches BOND to SHEET for
                // edge-enabled materials.
                string scons = "";
                snDic.get(new object[] { snr, "GEN", "SCONS" }, ref scons);
                for (int i = 0; i < sn_lst_dgv.RowCount; i++)
                    sn_lst_dgv.setReadOnly(i, (int)SolriNia.Controls.CplDataGridView.Col.D, snr != -1 && scons == "BOND");
                #endregion

                #region sandwich

                //sandwichcontrolls
                if (if_this_srf_is_sw) {
                    is_sandwich_chk.Checked = true;
                    sw_t_tb.setVal(sw_t);
                    sw_t_tb.Enabled = true;
                    sw_d_tb.setVal(sw_d);
                    sw_d_tb.Enabled = true;
                    sw_ang_tb.setVal(sw_ang);
                    sw_ang_tb.Enabled = true;
                } else {
                    is_sandwich_chk.Checked = false;
                    sw_t_tb.Text = "";
                    sw_t_tb.Enabled = false;
                    sw_d_tb.Text = "";
                    sw_d_tb.Enabled = false;
                    sw_ang_tb.Text = "";
                    sw_ang_tb.Enabled = false;
                }
                #endregion

                eval_chk.Enabled = true;
            } else { // sn.length == 0
                sn_rem_context_item.Enabled = false;
                edit_context_item.Enabled = false;
                mat_tree_context_item.Enabled = false;

                for (int i = 0; i < sn_lst_dgv.RowCount; i++)
                    sn_lst_dgv.setReadOnly(i, (int)SolriNia.Controls.CplDataGridView.Col.MAT, true);
                for (int i = 0; i < sn_lst_dgv.RowCount; i++)
                    sn_lst_dgv.setReadOnly(i, (int)SolriNia.Controls.CplDataGridView.Col.D, true);
                for (int i = 0; i < sn_lst_dgv.RowCount; i++)
                    sn_lst_dgv.setReadOnly(i, (int)SolriNia.Controls.CplDataGridView.Col.SNR, true);

                is_sandwich_chk.Checked = false;
                is_sandwich_chk.Enabled = false;
                sw_t_tb.Text = "";
                sw_t_tb.Enabled = false;
                sw_d_tb.Text = "";
                sw_d_tb.Enabled = false;
                sw_ang_tb.Text = "";
                sw_ang_tb.Enabled = false;
                eval_chk.Enabled = false;
            }

            // ausswertbarkeit
            bool s_eval = false;
            // Only one message is shown, in this order: no entries, a SPACE as first or last entry
            // (bit 1 of cysator_panel_space_chk), two SPACE entries next to each other (bit 2), no
            // entry with EVAL other than 0, and a panel unit that differs from the drawing unit. A
            // missing EVAL reads as -1 here and counts as evaluable.
            int status = cysator_panel_space_chk(panelDta);
            foreach (int iSnr in snrs) {
                int iEval = -1;
                snDic.get(new object[] { iSnr, "EVAL" }, ref iEval);
                if (iEval != 0)
                    s_eval = true;
            }

            msg = "";
            if (snrs.Length == 0) {
                msg_lbl.Text = Main.getMsg("CYSATOR_PANEL_010", "Keine Schichten definiert");
                error_pb.Visible = true;
            } else if ((status & 1) == 1) {
                msg = "";
                // The SPACE message starts with that material's text from matLst, followed by the
                // position text.
                matLst.get("SPACE", ref msg);
                msg = msg + " " +
                    Main.getMsg("CYSATOR_PANEL_011", "als äußere Schicht");
                msg_lbl.Text = msg;
                error_pb.Visible = true;
            } else if ((status & 2) == 2) {
                msg = "";
                matLst.get("SPACE", ref msg);
                msg = msg + " " +
                    Main.getMsg("CYSATOR_PANEL_012", "als benachbarte Schicht");
                msg_lbl.Text = msg;
                error_pb.Visible = true;
            } else if (!s_eval) {
                msg_lbl.Text = Main.getMsg("CYSATOR_PANEL_013", "Keine auswertbare Schicht");
                error_pb.Visible = true;
            } else if (Main.acadUnitGet() != baseUnit) {
                // The warning names the panel's unit by indexing Main.acadUnits() with the
                // baseUnit value.
                msg_lbl.Text = Main.getMsg("CYSATOR_PANEL_018", "Einheit Baugruppe") + ": " +
                    Main.acadUnits()[(int)baseUnit];
                error_pb.Visible = true;
            } else {
                msg_lbl.Text = "";
                error_pb.Visible = false;
            }

            {
                // CysatorUm_UpdPanel is sent on every refresh, after all controls are set.
                IntPtr handle = getBaseHandle(this);
                SendMessage(handle, (int)MessageType.CysatorUm_UpdPanel, 0, "");
            }
            
            DtaFilePointer.close(ref snDta);
            DtaFilePointer.close(ref panelDta);

            // The flag is cleared last, after the streams are closed and both messages are sent,
            // so any handler those steps trigger still sees the refresh in progress.
            m_defaults_is_running = false;           
        }
        #region helper

        /// <summary>
        /// Returns the keys of outer entries that may become a sandwich: the highest key, then the
        /// lowest, each when there are at least two entries, its MAT is stored and passes
        /// Main.matEdgeEnable, Main.sheetCsR0 succeeds on its GEN item, and the entry with the
        /// second-highest key is a SPACE. Both are inserted at index 0, so when both qualify the
        /// lowest key comes first. The refresh only tests whether the result is empty.
        /// </summary>
        private static int[] cysator_panel_sandwich_enable(Ename obj) {
            int[] ret = new int[0];

            DtaFilePointer panel = DtaFilePointer.open(DtaType.kPanel, DtaFilePointer.kReadWrite, obj, null);
            DataItem snDic = panel.get("SN");
            if (snDic == null) { snDic = new DataItem(); }

            object[] snLst = new object[0];
            panel.dir("SN", ref snLst);
            Array.Sort(snLst);

            int max_snr = 0;
            int min_snr = 0;
            if (snLst != null && snLst.Length > 0) {
                min_snr = (int)snLst[0];
                max_snr = (int)snLst[snLst.Length - 1];
            }

            //glz
            bool glz_check = (min_snr != max_snr);
            string mat_glz = "";
            bool mat_glz_typ = snDic.get(new object[] { max_snr, "MAT" }, ref mat_glz);
            bool glz_is_edge = Main.matEdgeEnable(mat_glz);
            DataItem geo_glz = null;
            if (snDic != null)
                geo_glz = snDic.get(new object[] { max_snr, "GEN" });
            // glz_d0 starts at double.MaxValue; only whether Main.sheetCsR0 succeeds is used, not
            // the value it yields.
            double glz_d0 = double.MaxValue;
            bool Is_glz_d0 = Main.sheetCsR0(ref glz_d0, geo_glz);
            bool composite_below = false;
            if (snLst.Length > 1)
                composite_below = snDic.get(new object[] { CplArray.Reverse(snLst)[1], "MAT" }, ref mat_glz)
                    && mat_glz == "SPACE";

            if (glz_check && mat_glz_typ && glz_is_edge && Is_glz_d0 && composite_below)
                ret = CplArray.InsertAt(ret, 0, max_snr);


            //alu
            glz_check = (min_snr != max_snr);
            mat_glz_typ = snDic.get(new object[] { min_snr, "MAT" }, ref mat_glz);
            glz_is_edge = Main.matEdgeEnable(mat_glz);
            geo_glz = null;
            if (snDic != null)
                geo_glz = snDic.get(new object[] { min_snr, "GEN" });
            glz_d0 = double.MaxValue;
            Is_glz_d0 = Main.sheetCsR0(ref glz_d0, geo_glz);

            if (snLst.Length > 1)
                composite_below = snDic.get(new object[] { CplArray.Reverse(snLst)[1], "MAT" }, ref mat_glz)
                    && mat_glz == "SPACE";

            if (glz_check && mat_glz_typ && glz_is_edge && Is_glz_d0 && composite_below)
                ret = CplArray.InsertAt(ret, 0, min_snr);

            DtaFilePointer.close(ref panel);

            return ret;
        }

        /// <summary>
        /// Collects the drawable materials from MatMgr.matDrawAll, passes "SPACE" and the array to
        /// cpl.lst_cons_uniq, and returns them sorted; the list is the input for matTxt in both the
        /// action and the refresh.
        /// </summary>
        private static string[] cysator_st3d_panel_mat() {
            string[] retVal = new string[0];

            MatMgr matMgr = new MatMgr();
            matMgr.matDrawAll(ref retVal, true);
            cpl.lst_cons_uniq("SPACE", retVal);

            Array.Sort(retVal);
            return retVal;
        }

        /// <summary>
        /// Returns bit flags for SPACE entries in key order: 1 when a SPACE is the first or last
        /// key, 2 when a SPACE is directly followed by another SPACE. Example: keys [1, 2, 3] with
        /// AL, SPACE, SPACE: key 2 is followed by a SPACE and sets 2, key 3 is last and sets 1,
        /// giving 3. A null stream gives 0.
        /// </summary>
        private static int cysator_panel_space_chk(DtaFilePointer obj) {
            object[] snrBase = new object[0];
            if (obj != null)
                obj.dir("SN", ref snrBase);

            Array.Sort(snrBase);

            int retVal = 0;
            foreach (int snr in snrBase) {
                string mat = "";
                obj.get(new object[] { "SN", snr, "MAT" }, ref mat);
                if (mat == "SPACE") {
                    retVal = (snr == (int)snrBase[0]) ? retVal | 1 : retVal;
                    retVal = (snr == (int)snrBase[snrBase.Length - 1]) ? retVal | 1 : retVal;

                    int base_index = -1;
                    int base_next_snr = -1;
                    if (CplArray.Contains(snrBase, snr)) {
                        base_index = CplArray.IndexOf(snrBase, snr);
                        if (base_index != -1 && snrBase.Length > base_index + 1)
                            base_next_snr = (int)snrBase[base_index + 1];

                        // next_srf_spac is true when the next key's MAT is absent or not SPACE;
                        // the last key has no next entry and keeps it true.
                        bool next_srf_spac = true;
                        if (base_next_snr != -1)
                            next_srf_spac = !obj.get(new object[] { "SN", base_next_snr, "MAT" }, ref mat) ||
                                    mat != "SPACE";

                        if (!next_srf_spac)
                            retVal |= 2;

                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Lists the keys of entries with a stored SW_D. Each is inserted at index 0, so the list
        /// comes out in reverse of the stream's directory order.
        /// </summary>
        private static int[] cysator_panel_sandwich_get(Ename obj_ename) {
            int[] retVal = new int[0];

            DtaFilePointer snStream = DtaFilePointer.open(DtaType.kPanel, DtaFilePointer.kReadWrite, obj_ename);

            object[] snLst = new object[0];
            snStream.dir("SN", ref snLst);

            foreach (int snr in snLst) {
                double sw_d = 0;
                if (snStream.get(new object[] { "SN", snr, "SW_D" }, ref sw_d))
                    retVal = CplArray.InsertAt(retVal, 0, snr);
            }

            return retVal;
        }

        /// <summary>
        /// Gives entry snr sandwich values. When no entry has SW_D yet, SW_D defaults to the D of
        /// the second directory key if snr is the first one, otherwise to the D of the
        /// second-to-last key, SW_T to the panel's total D from the refresh, and SW_ANG to 0.
        /// Example: keys [1, 2, 3] with D 4, 16, 4 and snr 3 give SW_D 16 and SW_T 24. Otherwise
        /// the three values, GEN, and GEN's D and MAT come from the first key of
        /// cysator_panel_sandwich_get. Either way snr becomes the selection and is returned.
        /// </summary>
        private static int cysator_panel_sandwich_sn_init(Ename obj_ename, int snr) {

            DtaFilePointer panelDta = DtaFilePointer.open(DtaType.kLobj, DtaFilePointer.kReadWrite, obj_ename, null);
            DtaFilePointer snDta = DtaFilePointer.open(DtaType.kPanel, DtaFilePointer.kReadWrite, obj_ename);

            int[] snLst = cysator_panel_sandwich_get(obj_ename);
            if (snLst.Length == 0) {
                object[] stream_snLst = new object[0];
                snDta.dir("SN", ref stream_snLst);

                double defWd = 0;
                if (stream_snLst.Length > 1 && snr == (int)stream_snLst[0]) {
                    snDta.get(new object[] { "SN", stream_snLst[1], "D" }, ref defWd);
                } else {
                    snDta.get(new object[] { "SN", stream_snLst[stream_snLst.Length - 2], "D" }, ref defWd);
                }

                double defWt = 0;
                snDta.get("D", ref defWt);
                double defWa = 0;
                snDta.set(new object[] { "SN", snr, "SW_D" }, defWd);
                snDta.set(new object[] { "SN", snr, "SW_T" }, defWt);
                snDta.set(new object[] { "SN", snr, "SW_ANG" }, defWa);
                Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, snr);
            } else {
                string[] sw_lst = new string[] { "SW_D", "SW_T", "SW_ANG" };
                foreach (string item in sw_lst) {
                    double wrk = 0;
                    if (snDta.get(new object[] { "SN", snLst[0], item }, ref wrk)) {
                        snDta.set(new object[] { "SN", snr, item }, wrk);
                    }
                }


                DataItem snDef = snDta.get(new object[] { "SN", snLst[0], "GEN" });
                if (snDef != null)
                    snDta.set(new object[] { "SN", snr, "GEN" }, snDef);
                double gen_d0 = 0;
                if (snDta.get(new object[] { "SN", snr, "GEN", "D" }, ref gen_d0)) {
                    snDta.set(new object[] { "SN", snr, "D" }, gen_d0);
                }
                string gen_mat = "";
                if (snDta.get(new object[] { "SN", snr, "GEN", "MAT" }, ref gen_mat)) {
                    snDta.set(new object[] { "SN", snr, "MAT" }, gen_mat);
                }

                Main.cfgSet(new object[] { "*PANEL_EDIT*", "SNR" }, snr);
            }

            DtaFilePointer.close(ref snDta);
            DtaFilePointer.close(ref panelDta);
            return snr;
        }

        /// <summary>
        /// Recomputes the seal widths of entry snr, only when it is a SPACE whose seal TYPE is
        /// "SEAL" and that has a NAME. Cysator.panelSealInit returns up to five values, read as
        /// count, SZR, GD1, GE1, SZR2, with absent positions left null. SZR, GD1, GE1 and SZR2 are
        /// written when the name has an ASSOC and the count is below the list's SZR, or when the
        /// new SZR is null or differs from the stored one, or, for list SZR 2, any of the four
        /// differs; null values are not written.
        /// </summary>
        private static void cysator_panel_seal_upd(DtaFilePointer obj, int snr) {
            if (obj == null)
                return;
            lUnit unit = lUnit.kMm;
            unit = Main.acadUnitGet();
            int iUnit = (int)unit;

            obj.get(new object[] { "", "INSUNIT" }, ref iUnit);

            // read mat
            string srf_mat = "";
            bool is_space = obj.get(new object[] { "SN", snr, "MAT" }, ref srf_mat)
                && srf_mat == "SPACE";

            // read type
            string srf_seal = "";
            bool is_seal = obj.get(new object[] { "SN", snr, "SEAL", "TYPE" }, ref srf_seal)
                && srf_seal == "SEAL";

            string srf_seal_nam = "";
            bool is_seal_nam = obj.get(new object[] { "SN", snr, "SEAL", "NAME" }, ref srf_seal_nam);

            if (is_space && is_seal && is_seal_nam) {
                    DataItem sealLst = CysatorPanelSealSelectDlg.cysator_panel_seal_lst(2, "-1");
                    int szr = -1;
                    if (sealLst != null)
                        sealLst.get(new object[] { srf_seal_nam, "SZR" }, ref szr);

                    string associoated = "";
                    if (sealLst != null)
                        sealLst.get(new object[] { srf_seal_nam, "ASSOC" }, ref associoated);

                    //read old        
                    double old_szr = 0;
                    obj.get(new object[] { "SN", snr, "SEAL", "SZR" }, ref old_szr);
                    double old_ge1 = 0;
                    obj.get(new object[] { "SN", snr, "SEAL", "GE1" }, ref old_ge1);
                    double old_gd1 = 0;
                    obj.get(new object[] { "SN", snr, "SEAL", "GD1" }, ref old_gd1);
                    double old_szr2 = 0;
                    obj.get(new object[] { "SN", snr, "SEAL", "SZR2" }, ref old_szr2);


                    DataItem panel = null;
                    if(obj != null)
                        panel = obj.get("SN");
                    
                    // geninit
                    double[] newVals = Cysator_Net.Cysator.panelSealInit(snr, panel);

                    // read new
                    double? new_szr_cnt = null;
                    if (newVals.Length > 0)
                        new_szr_cnt = newVals[0];
                    double? new_szr = null;
                    if (newVals.Length > 1)
                        new_szr = newVals[1];
                    double? new_gd1 = null;
                    if (newVals.Length > 2)
                        new_gd1 = newVals[2];
                    double? new_ge1 = null;
                    if (newVals.Length > 3)
                        new_ge1 = newVals[3];
                    double? new_szr2 = null;
                    if (newVals.Length > 4)
                        new_szr2 = newVals[4];

                    // write new from assoc
                    DataItem new_Data = new DataItem();
                    // Example: list SZR 2 with ASSOC set and values [1, 12, 3, 4, 0]: 1 is below
                    // 2, so SZR 12, GD1 3, GE1 4 and SZR2 0 are written to the entry's SEAL.
                    if (associoated.Length > 0 && new_szr_cnt.HasValue && new_szr_cnt < szr) {
                        new_Data.set("NAME", associoated);
                        new_Data.set("SZR", new_szr);
                        new_Data.set("GE1", new_ge1);
                        new_Data.set("GD1", new_gd1);
                        new_Data.set("SZR2", new_szr2);

                        string[] width_lst = new string[] { "SZR", "GD1", "GE1", "SZR2" };
                        foreach (string width_attribute in width_lst) {
                            double width_val = 0;
                            if (new_Data.get(width_attribute, ref width_val)) {
                                obj.set(new object[] { "SN", snr, "SEAL", width_attribute }, width_val);
                            }
                        }
                    } else if ((double)old_szr != new_szr
                        || new_szr == null
                        || (szr == 2 && !CplArray.Equals(CplArray.RemoveAt(newVals, 0), new double[] { (double)old_szr, (double)old_gd1, (double)old_ge1, (double)old_szr2 }))) {
                        new_Data.set("NAME", srf_seal_nam);
                        new_Data.set("SZR", new_szr);
                        new_Data.set("GE1", new_ge1);
                        new_Data.set("GD1", new_gd1);
                        new_Data.set("SZR2", new_szr2);

                        string[] width_lst = new string[] { "SZR", "GD1", "GE1", "SZR2" };
                        foreach (string width_attribute in width_lst) {
                            double width_val = 0;
                            if (new_Data.get(width_attribute, ref width_val)) {
                                obj.set(new object[] { "SN", snr, "SEAL", width_attribute }, width_val);
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// Looks two keys down: returns snr - 2 when entry snr is a SPACE and entry snr - 2 is a
        /// SPACE with seal TYPE "SEAL" and a NAME that has SZR 2 in the seal list; otherwise -1,
        /// also for a null stream. Example: snr 5 returns 3 or -1. Keys are used as numbers, so
        /// gaps in the numbering are not skipped.
        /// </summary>
        private static int cysator_panel_seal_top(DtaFilePointer obj, int snr) {
            if (obj == null)
                return -1;
            int retVal = -1;

            int obj_snr = snr - 2;

            string mat = "";
            bool is_sp = obj.get(new object[] { "SN", snr, "MAT" }, ref mat) && mat == "SPACE";
            //has to be space

            string obj_mat = "";
            bool is_obj_sp = obj.get(new object[] { "SN", obj_snr, "MAT" }, ref obj_mat) && obj_mat == "SPACE";

            // obj above is seal type
            string srf_seal = "";
            bool is_seal = obj.get(new object[] { "SN", obj_snr, "SEAL", "TYPE" }, ref srf_seal) && srf_seal == "SEAL";

            string srf_seal_nam = "";
            bool is_seal_nam = obj.get(new object[] { "SN", obj_snr, "SEAL", "NAME" }, ref srf_seal_nam);

            int szr = -1;
            DataItem sealLst = CysatorPanelSealSelectDlg.cysator_panel_seal_lst(2, "-1");
            bool is_sealing = sealLst != null && sealLst.get(new object[] { srf_seal_nam, "SZR" }, ref szr) && szr == 2;
            // is sealing

            if (is_sp && is_obj_sp && is_seal && is_seal_nam && is_sealing)
                retVal = obj_snr;

            return retVal;
        }

        /// <summary>
        /// An Ename reads the panel stream of that object. A string reads the CYSATOR_PANEL xrecord
        /// with that name. Any other type gives an empty item, and null gives null.
        /// </summary>
        private static DataItem cysator_st3d_panel_dict_data(object nam) {
            // nam kann enam / handle / string *panel*
            if (nam == null)
                return null;

            DataItem dataItem = new DataItem();
            if (nam.GetType() == typeof(Ename)) {
                // The Ename case opens the panel stream read-only and returns its whole root item
                // through get(null).
                DtaFilePointer dataStream = DtaFilePointer.open(DtaType.kPanel, DtaFilePointer.kRead, nam);
                if (dataStream != null) dataItem = dataStream.get(null);
                DtaFilePointer.close(ref dataStream);
            } else if (nam.GetType() == typeof(string)) {
                // load from xrecord
                DataKey xrecDir = new DataKey();
                xrecDir.set(new object[] { "CYSATOR_PANEL", (string)nam });
                DtaFilePointer xrecStream = DtaFilePointer.open(DtaType.kPanel, DtaFilePointer.kRead, xrecDir, null);
                dataItem = xrecStream.get(null);
                DtaFilePointer.close(ref xrecStream);
            }
            return dataItem;
        }
        #endregion

        #region Aus-Program code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components owns the context menu created in InitializeComponent, so it is released
            // here with the other managed resources before the base class disposes.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.gds_lbl = new System.Windows.Forms.Label();
            this.sn_lst_dgv = new SolriNia.Controls.CplDataGridView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sn_add_context_item = new System.Windows.Forms.ToolStripMenuItem();
            this.sn_rem_context_item = new System.Windows.Forms.ToolStripMenuItem();
            this.edit_context_item = new System.Windows.Forms.ToolStripMenuItem();
            this.mat_tree_context_item = new System.Windows.Forms.ToolStripMenuItem();
            this.gd_lbl = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.msg_lbl = new System.Windows.Forms.Label();
            this.error_pb = new System.Windows.Forms.PictureBox();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.lbl7 = new System.Windows.Forms.Label();
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl5 = new System.Windows.Forms.Label();
            this.sw_ang_tb = new SolriNia.Controls.cplTextBox();
            this.sw_d_tb = new SolriNia.Controls.cplTextBox();
            this.sw_t_tb = new SolriNia.Controls.cplTextBox();
            this.is_sandwich_chk = new System.Windows.Forms.CheckBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.eval_chk = new System.Windows.Forms.CheckBox();
            this.gb1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sn_lst_dgv)).BeginInit();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).BeginInit();
            this.gb2.SuspendLayout();
            this.gb3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.gds_lbl);
            this.gb1.Controls.Add(this.sn_lst_dgv);
            this.gb1.Controls.Add(this.gd_lbl);
            this.gb1.Controls.Add(this.lbl3);
            this.gb1.Controls.Add(this.lbl2);
            this.gb1.Controls.Add(this.lbl1);
            this.gb1.Location = new System.Drawing.Point(11, 6);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(389, 248);
            this.gb1.TabIndex = 0;
            this.gb1.TabStop = false;
            this.gb1.Text = "Schichten";
            // 
            // gds_lbl
            // 
            this.gds_lbl.AutoSize = true;
            this.gds_lbl.Location = new System.Drawing.Point(219, 223);
            this.gds_lbl.Name = "gds_lbl";
            this.gds_lbl.Size = new System.Drawing.Size(24, 13);
            this.gds_lbl.TabIndex = 13;
            this.gds_lbl.Text = "gds";
            // 
            // sn_lst_dgv
            // 
            this.sn_lst_dgv.AllowUserToAddRows = false;
            this.sn_lst_dgv.AllowUserToResizeRows = false;
            this.sn_lst_dgv.BackgroundColor = System.Drawing.SystemColors.Window;
            this.sn_lst_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.sn_lst_dgv.ContextMenuStrip = this.contextMenu;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.sn_lst_dgv.DefaultCellStyle = dataGridViewCellStyle1;
            this.sn_lst_dgv.Location = new System.Drawing.Point(12, 35);
            this.sn_lst_dgv.MultiSelect = false;
            this.sn_lst_dgv.Name = "sn_lst_dgv";
            this.sn_lst_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.sn_lst_dgv.Size = new System.Drawing.Size(371, 162);
            this.sn_lst_dgv.TabIndex = 1;
            this.sn_lst_dgv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.sn_lst_dgv_RowEnter);
            this.sn_lst_dgv.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.sn_lst_dgv_CellDoubleClick);
            this.sn_lst_dgv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.sn_lst_dgv_CellEndEdit);
            this.sn_lst_dgv.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.sn_lst_dgv_RowsRemoved);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sn_add_context_item,
            this.sn_rem_context_item,
            this.edit_context_item,
            this.mat_tree_context_item});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(118, 92);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // sn_add_context_item
            // 
            this.sn_add_context_item.Name = "sn_add_context_item";
            this.sn_add_context_item.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.sn_add_context_item.ShowShortcutKeys = false;
            this.sn_add_context_item.Size = new System.Drawing.Size(117, 22);
            this.sn_add_context_item.Text = "Hinzu";
            this.sn_add_context_item.Click += new System.EventHandler(this.sn_add_context_item_Click);
            // 
            // sn_rem_context_item
            // 
            this.sn_rem_context_item.Name = "sn_rem_context_item";
            this.sn_rem_context_item.ShowShortcutKeys = false;
            this.sn_rem_context_item.Size = new System.Drawing.Size(117, 22);
            this.sn_rem_context_item.Text = "Entf";
            this.sn_rem_context_item.Click += new System.EventHandler(this.sn_rem_context_item_Click);
            // 
            // edit_context_item
            // 
            this.edit_context_item.Name = "edit_context_item";
            this.edit_context_item.Size = new System.Drawing.Size(117, 22);
            this.edit_context_item.Text = "Edit";
            this.edit_context_item.Click += new System.EventHandler(this.edit_context_item_Click);
            // 
            // mat_tree_context_item
            // 
            this.mat_tree_context_item.Name = "mat_tree_context_item";
            this.mat_tree_context_item.Size = new System.Drawing.Size(117, 22);
            this.mat_tree_context_item.Text = "Material";
            this.mat_tree_context_item.Click += new System.EventHandler(this.mat_tree_context_item_Click);
            // 
            // gd_lbl
            // 
            this.gd_lbl.AutoSize = true;
            this.gd_lbl.Location = new System.Drawing.Point(126, 223);
            this.gd_lbl.Name = "gd_lbl";
            this.gd_lbl.Size = new System.Drawing.Size(19, 13);
            this.gd_lbl.TabIndex = 4;
            this.gd_lbl.Text = "gd";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(9, 223);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(69, 13);
            this.lbl3.TabIndex = 3;
            this.lbl3.Text = "Gesamtdicke";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(9, 200);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(35, 13);
            this.lbl2.TabIndex = 2;
            this.lbl2.Text = "Raum";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(9, 18);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(39, 13);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "Wetter";
            // 
            // msg_lbl
            // 
            this.msg_lbl.AutoSize = true;
            this.msg_lbl.Location = new System.Drawing.Point(34, 267);
            this.msg_lbl.Name = "msg_lbl";
            this.msg_lbl.Size = new System.Drawing.Size(28, 13);
            this.msg_lbl.TabIndex = 1;
            this.msg_lbl.Tag = "";
            this.msg_lbl.Text = "error";
            // 
            // error_pb
            // 
            this.error_pb.BackColor = System.Drawing.Color.Transparent;
            this.error_pb.Image = global::SolriNia.Properties.Resources.attention;
            this.error_pb.Location = new System.Drawing.Point(11, 267);
            this.error_pb.Name = "error_pb";
            this.error_pb.Size = new System.Drawing.Size(14, 14);
            this.error_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.error_pb.TabIndex = 27;
            this.error_pb.TabStop = false;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.lbl7);
            this.gb2.Controls.Add(this.lbl6);
            this.gb2.Controls.Add(this.lbl5);
            this.gb2.Controls.Add(this.sw_ang_tb);
            this.gb2.Controls.Add(this.sw_d_tb);
            this.gb2.Controls.Add(this.sw_t_tb);
            this.gb2.Controls.Add(this.is_sandwich_chk);
            this.gb2.Location = new System.Drawing.Point(13, 295);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(387, 129);
            this.gb2.TabIndex = 2;
            this.gb2.TabStop = false;
            this.gb2.Text = "Kastenpaneel";
            // 
            // lbl7
            // 
            this.lbl7.AutoSize = true;
            this.lbl7.Location = new System.Drawing.Point(7, 105);
            this.lbl7.Name = "lbl7";
            this.lbl7.Size = new System.Drawing.Size(47, 13);
            this.lbl7.TabIndex = 5;
            this.lbl7.Tag = "";
            this.lbl7.Text = "Neigung";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(7, 79);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(84, 13);
            this.lbl6.TabIndex = 3;
            this.lbl6.Tag = "";
            this.lbl6.Text = "Dicke zusätzlich";
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(7, 54);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(100, 13);
            this.lbl5.TabIndex = 1;
            this.lbl5.Tag = "";
            this.lbl5.Text = "Tiefe der Aufnahme";
            // 
            // sw_ang_tb
            // 
            this.sw_ang_tb.Location = new System.Drawing.Point(127, 102);
            this.sw_ang_tb.Name = "sw_ang_tb";
            this.sw_ang_tb.Size = new System.Drawing.Size(81, 20);
            this.sw_ang_tb.TabIndex = 6;
            this.sw_ang_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sw_ang_tb.Validating += new System.ComponentModel.CancelEventHandler(this.sw_ang_Validating);
            // 
            // sw_d_tb
            // 
            this.sw_d_tb.Location = new System.Drawing.Point(127, 76);
            this.sw_d_tb.Name = "sw_d_tb";
            this.sw_d_tb.Size = new System.Drawing.Size(81, 20);
            this.sw_d_tb.TabIndex = 4;
            this.sw_d_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sw_d_tb.Validating += new System.ComponentModel.CancelEventHandler(this.sw_d_tb_Validating);
            // 
            // sw_t_tb
            // 
            this.sw_t_tb.Location = new System.Drawing.Point(127, 51);
            this.sw_t_tb.Name = "sw_t_tb";
            this.sw_t_tb.Size = new System.Drawing.Size(81, 20);
            this.sw_t_tb.TabIndex = 2;
            this.sw_t_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.sw_t_tb.Validating += new System.ComponentModel.CancelEventHandler(this.sw_t_tb_Validating);
            // 
            // is_sandwich_chk
            // 
            this.is_sandwich_chk.AutoSize = true;
            this.is_sandwich_chk.Location = new System.Drawing.Point(10, 28);
            this.is_sandwich_chk.Name = "is_sandwich_chk";
            this.is_sandwich_chk.Size = new System.Drawing.Size(15, 14);
            this.is_sandwich_chk.TabIndex = 0;
            this.is_sandwich_chk.UseVisualStyleBackColor = true;
            this.is_sandwich_chk.CheckedChanged += new System.EventHandler(this.is_sandwich_chk_CheckedChanged);
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.eval_chk);
            this.gb3.Location = new System.Drawing.Point(13, 430);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(387, 52);
            this.gb3.TabIndex = 3;
            this.gb3.TabStop = false;
            this.gb3.Text = "Status";
            // 
            // eval_chk
            // 
            this.eval_chk.AutoSize = true;
            this.eval_chk.Location = new System.Drawing.Point(10, 22);
            this.eval_chk.Name = "eval_chk";
            this.eval_chk.Size = new System.Drawing.Size(109, 17);
            this.eval_chk.TabIndex = 0;
            this.eval_chk.Text = "Listenauswertung";
            this.eval_chk.UseVisualStyleBackColor = true;
            this.eval_chk.CheckedChanged += new System.EventHandler(this.eval_chk_CheckedChanged);
            // 
            // CysatorPanelEditPartCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gb3);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.msg_lbl);
            this.Controls.Add(this.error_pb);
            this.Controls.Add(this.gb1);
            this.Name = "CysatorPanelEditPartCtrl";
            this.Size = new System.Drawing.Size(410, 491);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sn_lst_dgv)).EndInit();
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).EndInit();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
