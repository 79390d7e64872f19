using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge.Module;
using Cpl_Net;

namespace SolriNia.Dialoge
{
    public partial class CysatorPanelEditDlg : CplForm
    {
        /// <summary>
        /// Must be set before DlgInit, which uses it to pick the help topic and m_bez.
        /// </summary>
        public bool m_is_glpk = false;

        /// <summary>
        /// InitializeComponent creates the controls and attaches every event handler.
        /// m_isInitialized is set only after that has finished.
        /// </summary>
        public CysatorPanelEditDlg()
        {
            InitializeComponent();

            m_isInitialized = true;
        }

        /// <summary>
        /// Runs its setup steps in this order: form text and resource maps, then edit formats for
        /// the four number boxes, then CtrlInit on all three tab controls, and last the restore of
        /// the stored tab with its defaults load. CtrlInit runs on each tab control before any of
        /// their defaults methods is called.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("CYSATOR_DCL_ST3D_464", "Füllungs-Manager");
            // The help topic and m_bez come from the field m_is_glpk. The action, defaults and
            // redraw code read IS_GLPK from the config instead, and nothing in this method ties
            // the two together.
            m_helpTopic = m_is_glpk ? "cysator_glpk" : "cysator_panel_edit";
            // The value under CURVER is read into m_curVer by reference. If the entry is missing,
            // the cfgGet calls in this file leave the variable at its prior value.
            Main.cfgGet("CURVER", ref m_curVer);

            m_bez = m_is_glpk ? "GLPK" : "PANEL_EDIT";

            setRscMAP();
            setTooltipMAP();
            setHelpMAP();

            //
            // Eigene Zusätze
            //

            cplEditProp edit_prop = new cplEditProp();
            // One cplEditProp is reused for all four boxes. Format, float type and one decimal
            // place are set once, and only flag changes between the setEditFlags calls.
            edit_prop.format = (lFormat) getFormat();
            edit_prop.type = cplTextBox.type.kFloat;
            edit_prop.prec = 1;

            // The flag values are passed to setEditFlags as they are. l_tb and htxt_tb both get
            // 71, e_tb gets 65 and v_tb gets 69.
            edit_prop.flag = 71;
            l_tb.setEditFlags(edit_prop);

            edit_prop.flag = 65;
            e_tb.setEditFlags(edit_prop);

            edit_prop.flag = 69;
            v_tb.setEditFlags(edit_prop);

            edit_prop.flag = 71;
            htxt_tb.setEditFlags (edit_prop);

            // All three tab controls are initialised here, whichever tab is restored below.
            cysatorPanelEditPartCtrl1.CtrlInit();
            cysatorPanelEditExtendCtrl1.CtrlInit();
            cysatorPanelEditAdminCtrl1.CtrlInit();

            //
            // Letzte Dialogsituation wieder herstellen.
            //

            string mode = "";
            // MODE holds the last tab shown: PART, EXTEND or ADMIN.
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);

            // Reopens the tab stored in MODE. An unknown or empty mode is stored as PART so later
            // actions see a valid mode.
            if (mode == "PART")
            {
                // Each known mode selects its tab and runs the shared defaults first, then that
                // tab's own defaults. The tab defaults may rely on the form state set up by
                // cysator_panel_edit_defaults0.
                TabCtrl.SelectedTab = tab_part;
                cysator_panel_edit_defaults0();
                cysatorPanelEditPartCtrl1.cysator_panel_edit_part_defaults();
            }
            else if (mode == "EXTEND")
            {
                TabCtrl.SelectedTab = tab_extend;
                cysator_panel_edit_defaults0();
                cysatorPanelEditExtendCtrl1.cysator_panel_edit_extend_defaults();
            }
            else if (mode == "ADMIN")
            {
                TabCtrl.SelectedTab = tab_admin;
                cysator_panel_edit_defaults0();
                cysatorPanelEditAdminCtrl1.cysator_panel_edit_admin_defaults();
            }
            else
            {
                // No tab is selected in this branch. The designer sets SelectedIndex to 0, which
                // already shows tab_part.
                Main.cfgSet(new object[] { "*PANEL_EDIT*", "MODE" }, "PART");
                cysator_panel_edit_defaults0();
                cysatorPanelEditPartCtrl1.cysator_panel_edit_part_defaults();
            }
        }

        //
        // Eigene Zusätze
        //
        private void setRscMAP()
        {
            // Each entry pairs a control's Name with a message key and a German fallback text. The
            // upd("RSC") call at the end applies every entry to this.Controls.
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            RSC_MAP.Add(new CtrlResourceItem(w_txt_lbl.Name, "CYSATOR_DCL_ST3D_079", "Wetter"));
            RSC_MAP.Add(new CtrlResourceItem(r_txt_lbl.Name, "CYSATOR_DCL_ST3D_080", "Raum"));

            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "CYSATOR_DCL_DRAW_077", "Darstellen"));
            RSC_MAP.Add(new CtrlResourceItem(cns_l_radio.Name, "CYSATOR_DCL_DRAW_047", "Links "));
            RSC_MAP.Add(new CtrlResourceItem(cns_v_radio.Name, "CYSATOR_DCL_DRAW_048", "Voll"));
            RSC_MAP.Add(new CtrlResourceItem(cns_r_radio.Name, "CYSATOR_DCL_DRAW_049", "Rechts"));

            RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "CYSATOR_DCL_DRAW_046", "Einfügen"));
            RSC_MAP.Add(new CtrlResourceItem(l_get_btn.Name, "CYSATOR_DCL_DRAW_050", "Länge <"));
            RSC_MAP.Add(new CtrlResourceItem(e_get_btn.Name, "CYSATOR_DCL_DRAW_051", "Einstand <"));
            RSC_MAP.Add(new CtrlResourceItem(v_get_btn.Name, "CYSATOR_DCL_DRAW_052", "Dicke Gummi <"));
            RSC_MAP.Add(new CtrlResourceItem(mirror_chk.Name, "CYSATOR_DCL_DRAW_128", "Spiegeln"));
            RSC_MAP.Add(new CtrlResourceItem(expl_chk.Name, "CYSATOR_DCL_DRAW_129", "Auflösen"));
            // cs_prop_btn and cs_ins_btn use the same base key CYSATOR_DCL_ST3D_422. They differ
            // only in the part after the backslash, which matches their fallbacks "Schnitt..." and
            // "Schnitt <".
            RSC_MAP.Add(new CtrlResourceItem(cs_prop_btn.Name, "CYSATOR_DCL_ST3D_422\\...", "Schnitt..."));
            RSC_MAP.Add (new CtrlResourceItem (cs_ins_btn.Name, "CYSATOR_DCL_ST3D_422\\ <", "Schnitt <"));

            RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "CYSATOR_DCL_DRAW_101", "Ausgabe"));
            RSC_MAP.Add (new CtrlResourceItem (is_txt_chk.Name, "CYSATOR_DCL_DRAW_078", "Text einfügen"));
            RSC_MAP.Add (new CtrlResourceItem (is_dim_chk.Name, "CYSATOR_DCL_DRAW_079", "Bemaßung"));
            RSC_MAP.Add(new CtrlResourceItem (htxt_reset_btn.Name, "CYSATOR_DCL_DRAW_055", "Vorgabe"));
            RSC_MAP.Add(new CtrlResourceItem(htxt_lbl.Name, "CYSATOR_DCL_DRAW_054", "Texthöhe"));
            RSC_MAP.Add(new CtrlResourceItem(dim_mode_btn.Name, "CYSATOR_DCL_DRAW_110\\...", "Einstellungen..."));

            // The tab pages are added to the same map as the buttons, so their captions are
            // translated along with them.
            RSC_MAP.Add(new CtrlResourceItem(tab_part.Name, "CYSATOR_DCL_ST3D_078", "Schichten"));
            RSC_MAP.Add(new CtrlResourceItem(tab_extend.Name, "CYSATOR_DCL_ST3D_413", "Erweitert"));
            RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name, "CYSATOR_DCL_ST3D_337", "Verwaltung"));

            // upd runs once, after every entry has been added.
            upd("RSC", this.Controls);
        }

        private void setTooltipMAP()
        {
            // The tooltip entry names its control by the string "btn_txtgen" instead of taking a
            // Name property.
            TT_MAP.Add(new CtrlResourceItem("btn_txtgen", "CYSATOR_MFC_MAT_011", "Beschriftung"));
            upd("TT", this.Controls);
        }

        private void setHelpMAP()
        {
            // The help texts are keyed on btn_OK, btn_Cancel and btn_Help by Name, in the same way
            // as the resource map.
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        /// <summary>
        /// Each handler from here to TabCtrl_SelectedIndexChanged only passes a fixed key to
        /// cysator_panel_edit_action0, where all the logic is. The radio buttons use Click rather
        /// than CheckedChanged, so setting Checked from code does not reach them.
        /// </summary>
        private void cns_l_radio_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("cns_l");
        }

        private void cns_v_radio_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0 ("cns_v");
        }

        private void cns_r_radio_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("cns_r");
        }

        private void l_get_btn_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("l_get");
        }

        private void e_get_btn_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("e_get");
        }

        private void v_get_btn_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("v_get");
        }

        private void l_tb_Validating(object sender, CancelEventArgs e)
        {
            // Only edited text triggers an action, so moving focus alone does not rewrite the
            // config.
            if (((cplTextBox)sender).Modified)
                cysator_panel_edit_action0("l");
        }

        /// <summary>
        /// Same Modified check as for l_tb. Leaving the box without editing it writes nothing to
        /// PARM E.
        /// </summary>
        private void e_tb_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox)sender).Modified)
                cysator_panel_edit_action0("e");
        }

        /// <summary>
        /// Same Modified check, here for PARM V.
        /// </summary>
        private void v_tb_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox) sender).Modified)
                cysator_panel_edit_action0("v");
        }

        /// <summary>
        /// CheckedChanged also fires when cysator_panel_edit_defaults0 sets Checked. The guard at
        /// the top of cysator_panel_edit_action0 then returns at once.
        /// </summary>
        private void mirror_chk_CheckedChanged(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("mirror");
        }

        /// <summary>
        /// Like mirror, this fires on both user clicks and Checked changes made from code.
        /// </summary>
        private void expl_chk_CheckedChanged(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("expl");
        }

        private void cs_prop_btn_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("cs_prop");
        }

        private void cs_ins_btn_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("cs_ins");
        }

        private void is_txt_chk_CheckedChanged(object sender, EventArgs e)
        {
            cysator_panel_edit_action0 ("is_txt");
        }

        /// <summary>
        /// Only an edited text height reaches the htxt branch, which stores HTXT and updates the
        /// reset button.
        /// </summary>
        private void htxt_tb_Validating(object sender, CancelEventArgs e)
        {
            if (((cplTextBox) sender).Modified) cysator_panel_edit_action0 ("htxt");
        }

        private void htxt_reset_btn_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0 ("htxt_reset");
        }

        private void is_dim_chk_CheckedChanged(object sender, EventArgs e)
        {
            cysator_panel_edit_action0 ("is_dim");
        }

        private void dim_mode_btn_Click(object sender, EventArgs e)
        {
            cysator_panel_edit_action0 ("dim_mode");
        }

        /// <summary>
        /// The handler fires whenever TabCtrl's selected index changes, including changes made from
        /// code.
        /// </summary>
        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            cysator_panel_edit_action0("tab_change");
        }

        /// <summary>
        /// Dispatches on key in two separate if-chains. The first handles the tab change and both
        /// cross-section buttons whatever IS_GLPK holds. The second handles the GLPK parameters,
        /// and only when IS_GLPK is set in the config. A key matched by the first chain is still
        /// tested in the second, where it matches nothing. Every path, including the ones that call
        /// Close, reaches the pointer close at the end.
        /// </summary>
        private void cysator_panel_edit_action0(string key)
        {
            // Setting Checked and values while defaults are loading fires the change handlers.
            // This guard keeps those events from writing back into the config.
            if (m_defaults_is_running)
                return;

            // obj is filled by Main.editObj with the panel being edited, if there is one.
            Ename  obj = new Ename();
            DtaFilePointer p = new DtaFilePointer();

            // Without a panel being edited, p stays the empty pointer created above. It is still
            // closed at the end.
            if (Main.editObj(ref obj, "PANEL")) p = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, obj);

            // mode, is_glpk and htxt are read once, before the dispatch. The branches below use
            // these values, for example htxt when is_txt decides the reset button.
            string mode = "";
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);

            bool is_glpk = false;
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "IS_GLPK" }, ref is_glpk);

            double htxt = 0.0;
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "PARM", "HTXT" }, ref htxt);

            // The tab change stores the new MODE before loading defaults, because the defaults and
            // redraw read MODE from the config.
            if (key == "tab_change")
            {
                if (TabCtrl.SelectedTab == tab_part)
                {
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "MODE" }, "PART");
                    cysator_panel_edit_defaults0();
                    // The layer tab's defaults get true here, while DlgInit calls the same method
                    // without an argument.
                    cysatorPanelEditPartCtrl1.cysator_panel_edit_part_defaults(true);
                }
                else if (TabCtrl.SelectedTab == tab_extend)
                {
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "MODE" }, "EXTEND");
                    cysator_panel_edit_defaults0();
                    cysatorPanelEditExtendCtrl1.cysator_panel_edit_extend_defaults();
                }
                else if (TabCtrl.SelectedTab == tab_admin)
                {
                    Main.cfgSet(new object[] { "*PANEL_EDIT*", "MODE" }, "ADMIN");
                    cysator_panel_edit_defaults0();
                    cysatorPanelEditAdminCtrl1.cysator_panel_edit_admin_defaults();
                }

                // The preview is zoomed to fit after every tab switch.
                img_dp.zoomExtents();
            }
            else if (key == "cs_ins")
            {
                // The return codes 7, 11, 12 and 13 close the dialog so the caller can act on
                // m_ret.
                m_ret = 7;
                // Close ends the dialog, and the code that opened it reads m_ret 7 to insert a
                // cross-section.
                Close();
            }
            else if (key == "cs_prop")
            {
                // cysator_bar_cs_prop opens its own dialog. Reloading the defaults afterwards
                // refreshes the controls and sends a redraw.
                CysatorBarCsPropDlg.cysator_bar_cs_prop();
                cysator_panel_edit_defaults0();
            }

            //
            // GLPK Aktionen
            //

            if (is_glpk)
            {
                if (key == "cns_l")
                {
                    // CNS is stored as the single letter L, V or R. cysator_panel_edit_defaults0
                    // reads it back to check the matching radio button.
                    Main.cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, "L");
                    // In PART mode the layer tab refreshes itself. Otherwise message 1027 (0x403)
                    // triggers the redraw case in WndProc.
                    if (mode == "PART") cysatorPanelEditPartCtrl1.cysator_panel_edit_part_defaults(true);
                    else SendMessage(Handle, 1027, 0, "");
                }
                else if (key == "cns_v")
                {
                    Main.cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, "V");
                    if (mode == "PART") cysatorPanelEditPartCtrl1.cysator_panel_edit_part_defaults(true);
                    else SendMessage(Handle, 1027, 0, "");
                }
                else if (key == "cns_r")
                {
                    Main.cfgSet(new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, "R");
                    if (mode == "PART") cysatorPanelEditPartCtrl1.cysator_panel_edit_part_defaults(true);
                    else SendMessage(Handle, 1027, 0, "");
                }
                else if (key == "l_get")
                {
                    // l_get, e_get and v_get close the form with 11, 12 and 13.
                    // cysator_panel_edit_defaults0 disables these buttons when the dialog runs as
                    // a sub-dialog.
                    m_ret = 11;
                    Close();
                }
                else if (key == "e_get")
                {
                    m_ret = 12;
                    Close();
                }
                else if (key == "v_get")
                {
                    m_ret = 13;
                    Close();
                }
                else if (key == "l")
                {
                    // val is seeded with the stored value, so it stays as it was if getVal does
                    // not change it. The preview is redrawn only when the value actually changed.
                    double old = 0.0;
                    Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "L" }, ref old);
                    double val = old;

                    // getVal reads the box into val. setVal then writes the accepted value back
                    // into the box.
                    l_tb.getVal (ref val);
                    l_tb.setVal (val);
                    // L is written back on every validation, even when the value did not change.
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "PARM", "L" }, val);

                    // For example, with a stored L of 1200, typing 1200 again gives val == old and
                    // no redraw, while typing 1250 stores 1250 and sends 0x403.
                    if (val != old) SendMessage (Handle, 1027, 0, "");
                }
                else if (key == "e")
                {
                    // Same read, write-back and compare sequence as for L, using the PARM E entry.
                    double old = 0.0;
                    Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "E" }, ref old);
                    double val = old;

                    e_tb.getVal (ref val);
                    e_tb.setVal (val);
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "PARM", "E" }, val);

                    if (val != old) SendMessage (Handle, 1027, 0, "");
                }
                else if (key == "v")
                {
                    // Same sequence for PARM V. The redraw is sent only on a change.
                    double old = 0.0;
                    Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "V" }, ref old);
                    double val = old;

                    v_tb.getVal (ref val);
                    v_tb.setVal (val);
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "PARM", "V" }, val);

                    if (val != old) SendMessage (Handle, 1027, 0, "");
                }
                else if (key == "mirror")
                {
                    // A cleared flag is stored as null rather than 0. Mirroring also swaps the
                    // weather and room labels.
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "PARM", "MIRROR" }, mirror_chk.Checked ? 1 : (object) null);
                    // The labels are updated from the check box state before the redraw is sent.
                    cysator_panel_edit_defaults_txt (mirror_chk.Checked);
                    SendMessage (Handle, 1027, 0, "");
                }
                else if (key == "expl")
                {
                    // EXPL is stored without a redraw, so the preview does not change when it is
                    // toggled.
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "PARM", "EXPL" }, expl_chk.Checked ? 1 : (object) null);
                }
                else if (key == "is_txt")
                {
                    // IS_TXT is stored as 1 or 0, unlike the other flags.
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "PARM", "IS_TXT" }, is_txt_chk.Checked ? 1 : 0);
                    // The text height box is usable only while text output is on. Turning it off
                    // disables both the box and its reset button.
                    if (is_txt_chk.Checked)
                    {
                        htxt_tb.Enabled = true;
                        // Reset is enabled only when the text height differs from the dimension
                        // default.
                        htxt_reset_btn.Enabled = (htxt == Main.dim_htxt() ? false : true);
                    }
                    else
                    {
                        htxt_tb.Enabled = false;
                        htxt_reset_btn.Enabled = false;
                    }
                }
                else if (key == "htxt")
                {
                    // chx starts from the HTXT value read at the top, so an input that getVal does
                    // not accept leaves the stored height as it was.
                    double chx = htxt;

                    htxt_tb.getVal (ref chx);
                    htxt_tb.setVal (chx);
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "PARM", "HTXT" }, chx);
                    // For example, with a dimension text height of 2.5, entering 3.0 enables reset
                    // and entering 2.5 disables it. The comparison uses exact double equality.
                    htxt_reset_btn.Enabled = (chx == Main.dim_htxt () ? false : true);
                }
                else if (key == "htxt_reset")
                {
                    // Reset writes the current dimension text height into both the box and PARM
                    // HTXT. The button stays disabled until the height differs again.
                    double chx = Main.dim_htxt ();
                    htxt_tb.setVal (chx);
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "PARM", "HTXT" }, chx);
                    htxt_reset_btn.Enabled = false;
                }
                else if (key == "is_dim")
                {
                    // DIM is stored as 1 or null, like MIRROR and EXPL, and no redraw is sent.
                    Main.cfgSet (new object[] { "*PANEL_EDIT*", "PARM", "DIM" }, is_dim_chk.Checked ? 1 : (object) null);
                }
                else if (key == "dim_mode")
                {
                    // The dimension settings are snapshotted. When the sub-dialog returns 0, the
                    // snapshot is restored, discarding its edits.
                    DataItem h = Main.cfgGet ("PANEL_CS_DIM");

                    CysatorPanelCsDimDlg dlg = new CysatorPanelCsDimDlg ();
                    // ShowDialog is modal, so the check below runs only after the dimension dialog
                    // has closed.
                    dlg.ShowDialog();

                    if (dlg.m_ret == 0) Main.cfgSet ("PANEL_CS_DIM", h);
                }
            }

            // The pointer is closed on every path of the method, including the ones where no panel
            // was opened.
            DtaFilePointer.close(ref p);
        }

        /// <summary>
        /// Rebuilds the form from the config and the panel. The steps are label and tab enabling
        /// from the layer list, visibility of the GLPK group, control values from PARM, and the
        /// sub-dialog limits, ending with a redraw. It is called from DlgInit, from tab changes,
        /// after cs_prop, and on message 0x402.
        /// </summary>
        private void cysator_panel_edit_defaults0()
        {
            // This flag is held for the whole method so the change handlers stay silent. It is
            // cleared only after the final redraw message.
            m_defaults_is_running = true;
            // As in cysator_panel_edit_action0, p is replaced only when an edited panel is found.
            Ename obj = new Ename();
            DtaFilePointer p = new DtaFilePointer();

            //
            // Mode
            //

            string mode = "";
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);

            //
            // Algo Version
            //

            bool is_glpk = false;
            // IS_GLPK decides both which controls are visible and whether any PARM values are
            // loaded.
            Main.cfgGet(new object[] { "*PANEL_EDIT*", "IS_GLPK" }, ref is_glpk);

            //
            // Objekt?
            //

            if (Main.editObj(ref obj, "PANEL"))
                p = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, obj);

            // kl starts empty, so every kl.Length check below sees zero layers when dir is not
            // called.
            object[] kl = new object[0];
            // kl lists the layers. With none, cross-section insert and properties are disabled
            // along with tab 1, the extended tab.
            if (p != null) p.dir("SN", ref kl);
            {
                // The panel label shown here can later be overwritten by message 0x406.
                bgr_label_lbl.Text = Main.lobjLabel(obj, "-1");
                // Inserting a cross-section is also disabled when the dialog runs as a sub-dialog.
                cs_ins_btn.Enabled = (kl.Length > 0 && !(isSubDlg()) ? true : false);
                cs_prop_btn.Enabled = (kl.Length > 0 ? true : false);
                TabCtrl.TabPages[1].Enabled = (kl.Length > 0);
            }

            //
            // Enable / disable Steuerelemente
            //

            Control[] cASU = { gb2, cns_l_radio, cns_v_radio, cns_r_radio, gb3, l_get_btn, e_get_btn, v_get_btn, l_tb, e_tb, v_tb, mirror_chk, expl_chk, cs_prop_btn, gb4, is_txt_chk, htxt_lbl, htxt_tb, htxt_reset_btn, is_dim_chk, dim_mode_btn };
            // The GLPK controls are shown only in GLPK mode. Otherwise only cs_ins_btn remains,
            // moved into their area.
            if (is_glpk)
            {
                // cASU covers every GLPK control except cs_ins_btn, which always gets the opposite
                // visibility.
                foreach (Control c in cASU) c.Visible = true;
                cs_ins_btn.Visible = false;
            }
            else
            {
                foreach (Control c in cASU) c.Visible = false;
                cs_ins_btn.Visible = true;
                cs_ins_btn.Location = new Point (303, 548);
            }

            //
            // Edit Felder anzeigen / verschwinden lassen
            //

            if (is_glpk && kl.Length > 0)
            {
                // OK is enabled only with GLPK and at least one layer. Outside GLPK mode this
                // method leaves btn_OK as it is.
                btn_OK.Enabled = true;

                // htxt_tb and htxt_reset_btn are not in this list. Their state follows is_txt
                // further down.
                Control[] cA = { cns_v_radio, cns_l_radio, cns_r_radio, mirror_chk, expl_chk, e_tb, l_tb, v_tb, is_txt_chk, is_dim_chk, l_get_btn, v_get_btn, e_get_btn, dim_mode_btn };
                foreach (Control c in cA) c.Enabled = true;

                string cns = "";
                // Each PARM entry that is missing leaves its local at the default given just
                // before the read: "" for CNS, false for flags, 0.0 for lengths.
                Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "CNS" }, ref cns);

                bool mir = false;
                Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "MIRROR" }, ref mir);

                bool ex = false;
                Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "EXPL" }, ref ex);

                bool is_txt = false;
                Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "IS_TXT" }, ref is_txt);

                bool is_dim = false; Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "DIM" }, ref is_dim);

                double l = 0.0; Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "L" }, ref l);
                double e = 0.0; Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "E" }, ref e);
                double v = 0.0; Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "V" }, ref v);

                double htxt = 0.0;
                // A missing HTXT falls back to the dimension text height.
                if (!(Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM", "HTXT" }, ref htxt))) htxt = Main.dim_htxt ();

                // All radios are cleared first, so an unknown CNS value leaves none checked.
                cns_l_radio.Checked = cns_v_radio.Checked = cns_r_radio.Checked = false;

                // CNS values other than V, R and L leave all three radios unchecked.
                if (cns == "V") cns_v_radio.Checked = true;
                else if (cns == "R") cns_r_radio.Checked = true;
                else if (cns == "L") cns_l_radio.Checked = true;

                // These setVal and Checked assignments raise the change handlers.
                // cysator_panel_edit_action0 ignores them while m_defaults_is_running is true.
                e_tb.setVal (e);
                l_tb.setVal (l);
                v_tb.setVal (v);
                mirror_chk.Checked = mir;
                expl_chk.Checked = ex;
                is_txt_chk.Checked = is_txt;
                htxt_tb.setVal (htxt);
                htxt_tb.Enabled = is_txt;
                // The reset button follows the same rule as in action0: enabled only while text is
                // on and the height differs from Main.dim_htxt().
                htxt_reset_btn.Enabled = (is_txt ? (htxt == Main.dim_htxt () ? false : true) : false);
                is_dim_chk.Checked = is_dim;

                // The weather and room labels are set from the stored MIRROR flag, not from an
                // event.
                cysator_panel_edit_defaults_txt(mir);
            }
            else if (is_glpk)
            {
                // This branch means GLPK with no layers. Everything is disabled and emptied so no
                // old values stay on screen.
                btn_OK.Enabled = false;

                // Alle deaktivieren
                Control[] uASU = { cns_v_radio, cns_l_radio, cns_r_radio, mirror_chk, expl_chk, e_tb, l_tb, v_tb, is_txt_chk,  htxt_tb, htxt_reset_btn, is_dim_chk, l_get_btn, v_get_btn, e_get_btn, dim_mode_btn };
                // Unlike the enabling list, this list includes htxt_tb and htxt_reset_btn.
                foreach (Control c in uASU) c.Enabled = false;

                // Alle Textfelder löschen
                Control[] uA = { e_tb, l_tb, v_tb, htxt_tb };
                // The number boxes are emptied through Text, not setVal, so they show nothing
                // instead of zero.
                foreach (Control c in uA) c.Text = "";

                // Alle Checkbuttons aus
                Control[] uCASU = { mirror_chk, expl_chk, is_txt_chk, is_dim_chk };
                // The foreach casts each element to CheckBox. uCASU must therefore hold only check
                // boxes, or the cast throws.
                foreach (CheckBox c in uCASU) c.Checked = false;
            }

            //
            // Funktionen deaktivieren
            //

            if (is_glpk)
            {
                // A sub-dialog cannot close itself to pick length, inset or gasket thickness.
                if (isSubDlg())
                {
                   l_get_btn.Enabled = false;
                   e_get_btn.Enabled = false;
                   v_get_btn.Enabled = false;
                }
            }

            // The pointer is closed before the redraw, because WndProc opens its own pointer for
            // message 0x403.
            DtaFilePointer.close(ref p);

            // Every defaults load ends with a preview redraw.
            SendMessage(Handle, 1027, 0, "");
            // SendMessage to the form's own window handles the message before it returns. The
            // redraw is therefore finished before the flag is cleared.
            m_defaults_is_running = false;
        }

        /// <summary>
        /// This returns the "" entry of the object with D converted from the object's unit to the
        /// drawing unit, INSUNIT set and OBJ removed. It returns null when there is no "" entry.
        /// </summary>
        public static DataItem cysator_panel_gen (Ename obj)
        {
            // The pointer is opened on obj directly. Main.editObj is not consulted here.
            DtaFilePointer p = DtaFilePointer.open (DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, obj);
            
            // acad_unit is replaced at once by the drawing unit. The millimetre value is only an
            // initializer.
            lUnit acad_unit = lUnit.units_Millimeter;
            acad_unit = Main.acadUnitGet ();

            // source_unit stays millimetres unless Main.lobjUnit sets it from the object's
            // top-level data.
            lUnit source_unit = lUnit.units_Millimeter;

            // get(null) returns the whole object, which is used only to find its unit.
            DataItem gen = p.get (null);
            Main.lobjUnit (gen, ref source_unit);

            DataItem bar_gen = p.get ("");
            if (bar_gen == null) return null;

            // objGen processes bar_gen by reference before D and the unit keys are changed.
            Main.objGen (ref bar_gen);

            double d = 0.0;

            // D is converted only when the object has one. Otherwise bar_gen keeps whatever D
            // objGen left in it.
            if (p.lobjGet ("D", ref d))
            {
                Main.acad_unit_cv(ref d, source_unit, acad_unit);
                bar_gen.set ("D", d);
            }

            // INSUNIT is stored as the integer value of the lUnit enum. The converted D is in that
            // same unit.
            bar_gen.set ("INSUNIT", (int) acad_unit);
            // Setting OBJ to null removes the key from the returned entry.
            bar_gen.set ("OBJ", null);

            DtaFilePointer.close(ref p);

            return bar_gen;
        }

        /// <summary>
        /// Moves NAME and ORDER from the top level into the "" entry, stamps VERS, and sets INSUNIT
        /// to the drawing unit when none is stored. The top-level copies are then removed.
        /// </summary>
        public static Ename cysator_panel_edit_init()
        {
            Ename obj = new Ename();
            DtaFilePointer p = new DtaFilePointer();

            // Without an edited panel, p stays the new, unopened DtaFilePointer, and the reads and
            // writes below go to it.
            if (Main.editObj(ref obj, "PANEL"))
                p = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, obj);

            //
            // Daten Entry
            //

            string name = "";
            // NAME prefers the "" entry and falls back to the top level. For example, NAME "P1"
            // stored only at the top level ends up as "" NAME "P1".
            if (!(p.get(new object[] { "", "NAME" }, ref name))) p.get("NAME", ref name);

            string label = "";
            // LABEL is read only from the "" entry, with no top-level fallback. It is still
            // written back, and a missing label is stored as "".
            p.get (new object[] { "", "LABEL" }, ref label);

            string order = "";
            // ORDER uses the same two-step lookup as NAME.
            if (!(p.get(new object[] { "", "ORDER" }, ref order))) p.get("ORDER", ref order);

            int u = (int)lUnit.units_Millimeter;
            // A stored INSUNIT is kept. Only a missing one falls back to the current drawing unit.
            if (!(p.get(new object[] { "", "INSUNIT" }, ref u))) u = (int)Main.acadUnitGet();

            p.set(new object[] { "", "NAME" }, name);
            p.set(new object[] { "", "ORDER" }, order);
            p.set(new object[] { "", "LABEL" }, label);
            // VERS is overwritten with cpl.version() on every call, whatever was stored.
            p.set(new object[] { "", "VERS" }, cpl.version());
            p.set(new object[] { "", "INSUNIT" }, u);

            // All seven top-level keys are cleared. BST, SYS and PROD are not copied into the ""
            // entry before that, so their top-level values are dropped.
            foreach (string k in new[] { "NAME", "ORDER", "BST", "LABEL", "SYS", "PROD", "VERS" }) p.set(k, null);

            // The updated "" entry is read back, passed through objGen, and written again before
            // the pointer closes.
            DataItem gen = p.get("");
            Main.objGen(ref gen);
            p.set("", gen);

            DtaFilePointer.close(ref p);

            return obj;
        }

        /// <summary>
        /// When mirrored, the weather and room captions swap places.
        /// </summary>
        private void cysator_panel_edit_defaults_txt(bool is_mir)
        {
            if (is_mir)
            {
                // The same two message keys are used in both branches; only the label each text
                // goes to is swapped.
                r_txt_lbl.Text = Main.getMsg("CYSATOR_DCL_ST3D_079", "Wetter");
                w_txt_lbl.Text = Main.getMsg("CYSATOR_DCL_ST3D_080", "Raum");

            }
            else
            {
                w_txt_lbl.Text = Main.getMsg("CYSATOR_DCL_ST3D_079", "Wetter");
                r_txt_lbl.Text = Main.getMsg("CYSATOR_DCL_ST3D_080", "Raum");
            }
        }

        /// <summary>
        /// For BOND, the product keys stay and the geometry keys are cleared. Any other
        /// construction is the reverse. TYPE is always set to BLECH. A null input returns null.
        /// </summary>
        public static DataItem cysator_hz_bl_gen (DataItem gen)
        {
            if (gen == null) return null;

            string scons = "";
            // SCONS picks which set of keys is cleared. An entry without SCONS is handled like any
            // non-BOND construction.
            gen.get ("SCONS", ref scons);

            if (scons == "BOND")
            {
                // Clearing a key means setting it to null on the same DataItem, so the caller's
                // gen is changed in place and returned.
                foreach (string k in new[] { "EDGE", "R", "COAT", "D", "MAT", "START", "END" }) gen.set(k, null);
            }
            else
            {
                foreach (string k in new[] { "PROD", "SYS", "NAM", "D1", "D2", "D3", "RA", "HATCH2", "IS_HATCH2", "HPNAME2", "HPANG2", "HPSCALE2", "IS_LAY2", "PART_FILL2" }) gen.set(k, null);
            }
            // TYPE is set after the clearing, in both branches.
            gen.set("TYPE", "BLECH");

            return gen;
        }

        /// <summary>
        /// Builds a new DataItem whose layer keys are 0 to n-1, in the order getKeyList returns
        /// them. sn_data is only read; each sub-item is placed into r as get returns it.
        /// </summary>
        public static DataItem cysator_panel_sn_renumber (DataItem sn_data)
        {
            DataItem r = new DataItem();
            int count = 0;

            object[] kl = new object[0];

            if (sn_data != null) sn_data.getKeyList (ref kl);
            // The "" key holds no layer and is dropped before renumbering. A null sn_data yields
            // an empty DataItem.
            kl = CplArray.Remove (kl, "");

            // The foreach casts every remaining key to int. A key of any other type throws
            // InvalidCastException.
            foreach (int p in kl)
            {
                DataItem d = new DataItem();
                // If sn_data is null, the new empty DataItem is stored for the layer instead.
                if (sn_data != null) d = sn_data.get (p);

                // count gives each layer the next free index, whatever its old key was.
                r.set (count, d);
                ++count;
            }

            return r;
        }

        /// <summary>
        /// Only BOND constructions have a label. It comes from the *CYSATOR_ALUCOBOND* config and is
        /// translated for the given country. All other cases return "".
        /// </summary>
        private static string cpl_sheet_cs_bond_label (DataItem gen, string country)
        {
            if (gen == null) return "";

            string scons = "";
            gen.get ("SCONS", ref scons);

            string label = "";

            if (scons == "BOND")
            {
                string prod = "";
                gen.get ("PROD", ref prod);

                string sys = "";
                gen.get ("SYS", ref sys);

                string nam = "";
                gen.get ("NAM", ref nam);

                // The config path is built from PROD, SYS and NAM. Any of them that is missing
                // enters the path as "".
                Main.cfgGet (new object[] { "*CYSATOR_ALUCOBOND*", prod, sys, "BOND", nam, "LABEL" }, ref label);
                // The config value is used as both message key and fallback, so an untranslated
                // label comes back unchanged.
                if (label.Length > 0) label = Main.getMsg (label, label, country);
            }

            return label;
        }

        /// <summary>
        /// Makes one row per layer: an object[] holding the thickness, an optional DX text, an
        /// optional DXE value and a text column. ges adds a total row. Before that, data's SN is
        /// replaced with the output of cysator_panel_sn_gen, so the passed DataItem is changed.
        /// </summary>
        public static ArrayList cysator_panel_sn_lst (DataItem data, bool ges = true, int flag = -1)
        {
            // A null data returns null, not an empty list.
            if (data == null) return null;

            //
            // Neuberechnung, da sich Änderungen ergeben hat
            //

            data.set ("SN", cysator_panel_sn_gen (data.get ("SN")));

            object[] kl = new object[0];
            // The keys are taken from the SN that was just regenerated, so they are the
            // consecutive indices from 0 produced by the renumbering.
            if (data.get ("SN") != null) data.get ("SN").getKeyList (ref kl);
            kl = CplArray.Remove (kl, "");
            // The keys are sorted so rows come out in layer order.
            Array.Sort (kl);

            // DIMZIN is read as an int before it is forced to 0, so the value can be restored at
            // the end.
            int dimzin = (int) Main.acadGetVar ("DIMZIN");

            double sum = 0.0;

            // Flag bits: 1 adds the eval marker, 2 the hatch marker, 4 the DX column, 8 the DXE
            // column, and 16 reads EFIX. Without bit 16, cms is true. For example, flag 5 gives
            // the eval marker plus the DX column. A flag of -1 means none of them.
            if (flag == -1) flag = 0;

            bool is_e = ((1 & flag) == 1 ? true : false);
            bool is_l = ((2 & flag) == 2 ? true : false);
            bool is_v = ((4 & flag) == 4 ? true : false);
            bool is_d = ((8 & flag) == 8 ? true : false);

            int ct = 0;
            if ((16 & flag) == 16)
                Main.cfgGet (new object[] { "*PANEL_EDIT*", "EFIX" }, ref ct);
            else
                ct = 1;
            // When cms is false (bit 16 set and EFIX not 1), DX is wrapped in brackets, for
            // example "[12.5]".
            bool cms = (ct == 1 ? true : false);

            // DIMZIN is forced to 0 while numbers are turned into text and restored from dimzin
            // before returning.
            Main.acadSetVar("DIMZIN", 0);
            ArrayList al = new ArrayList();

            foreach (int sn in kl)
            {
                // sn_data is the layer's GEN block. It is used for the bond label and for the D
                // fallback.
                DataItem sn_data = data.get (new object[] { "SN", sn, "GEN" });
                int type = 0;

                // TXTGEN is a bit field. The WM_USER bit enables the prefix, 2048 the suffix and
                // 8192 the BST. For example, 10240 sets the 2048 and 8192 bits, so the suffix and
                // BST are read.
                data.get (new object[] { "SN", sn, "GEN", "TXTGEN" }, ref type);

                string prefix = "";
                // The prefix is used only when its bit is set and PREFIX exists. It then goes
                // through Main.dLabel; BST below is used raw.
                if ((WM_USER & type) == WM_USER && data.get (new object[] { "SN", sn, "GEN", "PREFIX" }, ref prefix)) prefix = Main.dLabel(prefix);

                string suffix = "";
                if ((2048 & type) == 2048 && data.get (new object[] { "SN", sn, "GEN", "SUFFIX" }, ref suffix)) suffix = Main.dLabel(suffix);

                string bst = "";
                if ((8192 & type) == 8192) data.get(new object[] { "SN", sn, "GEN", "BST" }, ref bst);

                // EVAL defaults to 1, so layers without it get "* " and only EVAL values other
                // than 1 give "- ".
                int eval = 1;
                data.get (new object[] { "SN", sn, "EVAL" }, ref eval);

                int hatch = 0;
                // is_hatch is true only when HATCH exists and equals 1. A missing HATCH and a
                // HATCH of 0 both give "-" when bit 2 is set.
                bool is_hatch = (data.get (new object[] { "SN", sn, "HATCH" }, ref hatch) && hatch == 1);

                // If the layer has no D, the thickness is derived from its GEN block. Every row's
                // D is added into the total.
                double d = 0.0; if (!(data.get (new object[] { "SN", sn, "D" }, ref d))) Main.sheetCsD0(ref d, sn_data);
                // Thicknesses from the D fallback are added to the total as well.
                sum += d;

                // A missing DX leaves 0.0, so with bit 4 the column shows "0", or "[0]" when cms
                // is false.
                double dx = 0.0; data.get (new object[] { "SN", sn, "DX" }, ref dx);
                // DXE falls back to DX when it is absent.
                double dxe = dx; data.get (new object[] { "SN", sn, "DXE" }, ref dxe);

                // MAT is read from the layer itself, not from its GEN block.
                string mat = ""; data.get (new object[] { "SN", sn, "MAT" }, ref mat);
                // The material "SYSTEM" counts as no material, so no material label is looked up
                // for it.
                mat = mat == "SYSTEM" ? "" : mat;

                // The country code "-1" is passed on unchanged to getMsg.
                string cs_label = cpl_sheet_cs_bond_label (sn_data, "-1");

                object[] lst = new object[0];
                string a = "";

                // The thickness is always the first column, whatever the flag bits are.
                lst = CplArray.Append(lst, d);

                if (is_v)
                {
                    a = "";
                    a += (cms == true ? "" : "[");
                    a += dx.ToString ();
                    a += (cms == true ? "" : "]");

                    lst = CplArray.Append(lst, a);
                }

                if (is_d)
                {
                    lst = CplArray.Append (lst, dxe);
                }

                a = "";
                // For example, flag 3 with EVAL 0, no HATCH and a bond label X gives "- -X", while
                // EVAL 1 and HATCH 1 give "* #X".
                a += (is_e ? (eval == 1 ? "* " : "- ") : "");
                a += (is_l ? (is_hatch ? "#" : "-") : "");
                // A bond label from the config wins. The material label is used only when there is
                // no bond label and a material is set.
                if (cs_label.Length > 0) a += cs_label;
                else if (cs_label.Length == 0 && mat != "")
                {
                    MatMgr db = new MatMgr();
                    a += db.matLabel (mat, "-1");
                }
                // Prefix, BST and suffix are each added with one leading space, and only when not
                // empty.
                a += (prefix.Length > 0 ? " " + prefix : "");
                a += (bst.Length > 0 ? " " + bst : "");
                a += (suffix.Length > 0 ? " " + suffix : "");

                lst = CplArray.Append(lst, a);

                // Each row is added as one object[] element, so the caller indexes the columns
                // within the row.
                al.Add (lst);
            }

            // With ges, one closing row holds the summed thickness and the "gesamt" text.
            if (ges)
            {
                // The total row has a single string element. For example, layers of 4, 16 and 4
                // give "\"---------------\"24\tgesamt" when getMsg returns its fallback.
                al.Add (new object[] { "\"---------------\"" + sum.ToString() + "\t" + Main.getMsg ("ST3D111", "gesamt") });
            }

            // DIMZIN is restored only here, after all rows have been built.
            Main.acadSetVar("DIMZIN", dimzin);

            return al;
        }

        /// <summary>
        /// Normalises a panel's layer table. It resolves the source, renumbers the layers, and then
        /// for each layer sets the material and the GEN and seal blocks, rebuilding GEN when it no
        /// longer matches the layer. The result is written back when a pointer was opened, and
        /// returned in every case.
        /// </summary>
        public static DataItem cysator_panel_sn_gen (object obj)
        {
            // A null obj returns null, while any other unrecognised input goes on with no pointer
            // and no data.
            if (obj == null) return null;

            // p stays null unless one of the dispatch branches opens a pointer. Whether SN is
            // saved at the end depends on that.
            DtaFilePointer p = null;
            DataItem d = null;
            

            // Dispatch order matters. An Ename that lobjRefp accepts opens as an entity. A string
            // goes first to an ate source, then a lib source, then any other non-empty string goes
            // to CYSATOR_PANEL in the dictionary. The remaining Enames open as a dictionary xrecord. A
            // DataItem is copied and no pointer is opened, so nothing is written back.
            if (typeof(Ename) == obj.GetType() && Main.lobjRefp((Ename) obj)) p = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, (Ename) obj);
            else if (typeof(string) == obj.GetType() && Main.lobjRefp((string) obj) && Main.ateRefp((string) obj)) p = DtaFilePointer.open(DtaType.ePointerOnAte, DtaFilePointer.kReadWrite, (string) obj);
            else if (typeof(string) == obj.GetType() && Main.lobjRefp((string) obj) && Main.libRefp((string) obj)) p = DtaFilePointer.open(DtaType.ePointerOnLib, DtaFilePointer.kReadWrite, (string) obj);
            else if (typeof(string) == obj.GetType() && (string) obj != "") { Ename xrec_obj = Main.dictObj(new[] { "CYSATOR_PANEL", (string)obj }); p = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, xrec_obj); }
            else if (typeof(Ename) == obj.GetType()) p = DtaFilePointer.open(DtaType.ePointerOnDictXRec, DtaFilePointer.kReadWrite, (Ename) obj);
            else if (typeof(DataItem) == obj.GetType()) { d = new DataItem((DataItem) obj); obj = null; }

            // The SN read from the object replaces d only when no DataItem was passed in.
            if (p != null && d == null) d = p.get("SN");

            // Layers are renumbered to consecutive keys from 0 in key-list order. For example,
            // keys 2, 5 and 9 become 0, 1 and 2, so every later loop can index layers without
            // gaps.
            d = cysator_panel_sn_renumber(d);

            // cysator_panel_sn_renumber never returns null. From here on d is a DataItem, empty
            // when no SN was found.
            object[] sn_lst; sn_lst = new object[0];
            if (d != null) d.getKeyList(ref sn_lst); sn_lst = CplArray.Remove(sn_lst, "");

            // After renumbering, every key is an int, so the cast in the foreach matches.
            foreach (int sn in sn_lst)
            {
                // b is the layer thickness. It drives every generator and comparison below.
                string mat = ""; d.get(new object[] { sn, "MAT" }, ref mat);
                double b = 0.0; d.get (new object[] { sn, "D" }, ref b);

                MatMgr mtool = new MatMgr();
                MatProp mat_prop = new MatProp();

                // The material path is looked up before an empty material is replaced with AL, so
                // for an empty material it comes from "".
                string[] path = mtool.matPath(mat);

                // The first entry on the material path that has properties supplies the allowed
                // edge list.
                if (path != null && path.Length > 0)
                {
                    for (int j = 0; j < path.Length; ++j)
                    {
                        if (mtool.propGet (path[j], ref mat_prop)) break;
                    }
                }

                string[] edge_lst = mat_prop.edge;

                string suffix = "";
                // The GEN suffix is read before GEN can be replaced or cleared. The rebuild
                // branches use this value to carry it over.
                d.get(new object[] { sn, "GEN", "SUFFIX" }, ref suffix);

                // An empty material becomes "AL" and is stored, so the checks below always see a
                // material.
                if (mat.Length == 0)
                {
                    // AL is written into the layer's MAT as well, so the stored data holds the
                    // default too.
                    mat = "AL";
                    d.set(new object[] { sn, "MAT" }, mat);
                }

                // A missing GEN is created: a sheet GEN when the material allows edges, otherwise
                // a foil or foam GEN. Both are sized by b.
                if (d != null && d.get(new object[] { sn, "GEN" }) == null)
                {
                    if (Main.matEdgeEnable(mat))
                    {
                        d.set(new object[] { sn, "GEN" }, Main.panelBlechGen(mat, b));
                    }
                    else
                    {
                        d.set(new object[] { sn, "GEN" }, Main.panelFoGen(mat, b));
                    }
                }

                // FILL is read after any new GEN has been created, but FILL itself sits on the
                // layer, not in GEN.
                string fill = "";
                d.get(new object[] { sn, "FILL" }, ref fill);

                // FILL and the GEN suffix are kept only for SPACE layers; any other material drops
                // them.
                if (mat != "SPACE" && fill.Length > 0)
                {
                    // The local suffix keeps its old value here. The sheet and foil rebuilds below
                    // can write it back into GEN.
                    d.set(new object[] { sn, "FILL" }, null);
                    d.set(new object[] { sn, "GEN", "SUFFIX" }, null);
                }
                
                // type is read once. Later replacements of GEN do not change this local, so all
                // checks below see the type from before them.
                string type = "";
                d.get (new object[] { sn, "GEN", "TYPE" }, ref type);

                // A SPACE layer whose GEN is a KLOTZ gets a fresh foam GEN sized by b.
                if (mat == "SPACE" && type == "KLOTZ")
                {
                    d.set (new object[] { sn, "GEN" }, Main.panelFoGen (mat, b));
                }

                // seal_type and seal_szr are read from the layer's SEAL block. When SEAL is
                // missing, they stay "" and 0.0.
                string seal_type = "";
                d.get (new object[] { sn, "SEAL", "TYPE" }, ref seal_type);

                double seal_szr = 0.0;
                d.get (new object[] { sn, "SEAL", "SZR" }, ref seal_szr);

                // The seal is rebuilt only when its SZR no longer equals the layer thickness b.
                // Writing SZR = b afterwards stops the next pass from rebuilding it again.
                if (mat == "SPACE" && seal_type == "SEAL" && seal_szr != b)
                {
                    Ename obj2 = new Ename();
                    // p2 is true only when SEAL NAME holds an entity. Without one, the seal is
                    // left as it is.
                    bool p2 = d.get (new object[] { sn, "SEAL", "NAME" }, ref obj2);

                    if (p2)
                    {
                        // p3 opens the seal's own object, and the regenerated geometry is written
                        // into that object.
                        DtaFilePointer p3 = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, obj2);
                        string source = "";

                        // The seal source is looked up in three places in turn: "" SOURCE, then ""
                        // NAME, then the top-level NAME.
                        if (!(p3.get(new object[] { "", "SOURCE" }, ref source))) { if (!(p3.get(new object[] { "", "NAME" }, ref source))) p3.get("NAME", ref source); }

                        // The shared CYSATOR_SEAL *U xrecord is marked TYPE BAR before panelSeal
                        // builds the profile.
                        Ename dictx = null; Main.dictXRec(ref dictx, new[] { "CYSATOR_SEAL", "*U" }, true);
                        // The *U xrecord is created if it is missing, because true is passed to
                        // dictXRec.
                        DtaFilePointer q = DtaFilePointer.open(DtaType.ePointerOnDictXRec, DtaFilePointer.kReadWrite, dictx);
                        q.set(new object[] { "", "TYPE" }, "BAR");
                        DtaFilePointer.close(ref q);

                        // GE1, GD1 and SZR2 are passed to panelSeal as stored, or as 0.0 when
                        // missing.
                        double ge1 = 0.0;
                        d.get(new object[] { sn, "SEAL", "GE1" }, ref ge1);

                        double gd1 = 0.0;
                        d.get(new object[] { sn, "SEAL", "GD1" }, ref gd1);

                        double szr2 = 0.0;
                        d.get(new object[] { sn, "SEAL", "SZR2" }, ref szr2);

                        // panelSeal gets source by reference along with b. Its whole result is
                        // taken through get(null).
                        DataItem gen2 = Main.panelSeal (ref source, b, ge1, gd1, szr2).get (null);
                        // For example, b 6 with a stored SZR of 4 rebuilds the seal and stores SZR
                        // 6. On the next pass 6 equals 6, so nothing is rebuilt.
                        d.set (new object[] { sn, "SEAL", "SZR" }, b);
                        // NAME is written back with the same entity that was read.
                        d.set (new object[] { sn, "SEAL", "NAME" }, obj2);
                        // The regenerated seal geometry is written into the seal's own object, and
                        // the layer keeps only the reference in NAME.
                        p3.set (null, gen2);

                        // The seal object is closed inside the p2 branch, the only place where it
                        // was opened.
                        DtaFilePointer.close(ref p3);
                    }
                }

                // seal_h is read here, before the block height may be corrected below. The KLOTZ
                // rebuild test further down uses this earlier value.
                double seal_h = 0.0;
                d.get (new object[] { sn, "SEAL", "H" }, ref seal_h);

                // A block (KLOTZ) seal height is kept equal to the layer thickness.
                if (mat == "SPACE" && seal_type == "KLOTZ" && seal_h != b) d.set (new object[] { sn, "SEAL", "H" }, b);
                // A SPACE layer with no seal gets a default block of height b, except for type DM.
                if (mat == "SPACE" && d != null && d.get (new object[] { sn, "SEAL" }) == null && type != "DM")
                {
                    // The default block uses b for its size and has no label, so no SUFFIX is set.
                    DataItem klotz = cysator_panel_klotz_gen (b); d.set (new object[] { sn, "SEAL" }, klotz);
                }

                // oldmat is the material stored in GEN, which may differ from the layer's MAT
                // after an edit.
                string oldmat = ""; d.get (new object[] { sn, "GEN", "MAT" }, ref oldmat);
                // A rebuild is triggered in any of these cases: the material differs from the one
                // in GEN, a spacer foil's D differs from b, a block's H differs from the seal
                // height, or another material's GEN D differs from b.
                bool is_nex = (mat != oldmat);

                // t is GEN D. It is read after the GEN replacements above.
                double t = 0.0; d.get (new object[] { sn, "GEN", "D" }, ref t);
                // For example, a SPACE foil with b 3 and GEN D 2 is rebuilt.
                bool is_sponge_nex = (mat == "SPACE" && type == "FOLIE" && !(b == t));

                double h = 0.0; d.get (new object[] { sn, "GEN", "H" }, ref h);
                // Every SPACE type other than FOLIE is compared on height.
                bool is_klotz_nex = (mat == "SPACE" && type != "FOLIE" && !(seal_h == h));

                // is_fo_nex also applies to sheet materials. For example, AL with b 2 and GEN D
                // 1.5 is rebuilt.
                bool is_fo_nex = (mat != "SPACE" && !(b == t));

                if (is_nex || is_sponge_nex || is_klotz_nex || is_fo_nex)
                {
                    //
                    // Es muss analysiert werden, wiviele Materialen bereits eingetragen sind.
                    // Dabei gibt es 2 Möglichkeiten:
                    //  1. AL / BLECH: Hierbei wird die Materialankunkt bereits gesetzt
                    //  2. SPACE: Nur der Schaum wird eingetragen
                    //
                    //

                    // SPACE gilt für Folien und Klötze, dazu kann noch die Folienlage fehlen
                    if (mat == "SPACE" && type == "DM") {}
                    else if (mat == "SPACE")
                    {
                        // A SPACE layer that is not a foil gets a new foam GEN sized by b.
                        if (type != "FOLIE")
                        {
                            d.set (new object[] { sn, "GEN" }, Main.panelFoGen (mat, b));
                        }
                        else
                        {
                            // A SPACE foil keeps its GEN, with only MAT and D updated in place.
                            DataItem gen = new DataItem();
                            if (d != null) gen = d.get (new object[] { sn, "GEN" });
                            gen.set ("MAT", mat);
                            gen.set ("D", b);
                            d.set (new object[] { sn, "GEN" }, gen);
                        }
                    }
                    else if (Main.matEdgeEnable (mat))
                    {
                        // A material that allows edges but whose GEN is not yet a sheet is
                        // replaced by a fresh sheet GEN sized by b.
                        if (type != "BLECH")
                        {
                            d.set (new object[] { sn, "GEN" }, Main.panelBlechGen (mat, b));
                            // A non-empty suffix is written back, and an empty one is stored as
                            // null.
                            d.set (new object[] { sn, "GEN", "SUFFIX" }, suffix.Length > 0 ? suffix : null);
                            // When switching to a sheet, the old edge settings on the layer are
                            // cleared so they do not apply to the new GEN.
                            foreach (string k in new[] { "EDGE_ANG", "EDGE", "CHAMFER" }) d.set (new object[] { sn, k }, null);
                        }
                        else
                        {
                            // cfg holds the current *HZ_BLECH* entry so it can be put back after
                            // this layer.
                            DataItem cfg = Main.cfgGet ("*HZ_BLECH*");
                            DataItem gen = new DataItem();

                            // The existing GEN is reused as the base, or an empty one when the
                            // layer has none.
                            if (d != null) { gen = d.get (new object[] { sn, "GEN" }); if (gen == null) gen = new DataItem(); }
                            // For example, with allowed edges A and B, a current edge C becomes A,
                            // while B stays B.
                            string new_edge = ""; d.get (new object[] { sn, "GEN", "EDGE" }, ref new_edge);
                            // The current edge is kept only if the material allows it; otherwise
                            // the first allowed edge is used. An empty allowed list keeps whatever
                            // is set.
                            new_edge = (edge_lst.Length > 0 && !(CplArray.Contains (edge_lst, new_edge)) ? edge_lst[0] : new_edge);

                            // The shared *HZ_BLECH* config is used as the input and output slot
                            // for hzBlInit. It is cleared, filled with this layer's material,
                            // thickness, edge and suffix, and read back after init. The caller's
                            // copy saved in cfg is restored at the end.
                            Main.cfgSet ("*HZ_BLECH*", null);
                            // MAT, D, EDGE and SUFFIX are set on gen before it goes into the slot.
                            // An empty edge or suffix is stored as null.
                            gen.set ("MAT", mat);
                            gen.set ("D", b);
                            gen.set ("EDGE", new_edge.Length > 0 ? new_edge : null);
                            gen.set ("SUFFIX", suffix.Length > 0 ? suffix : null);
                            Main.cfgSet ("*HZ_BLECH*", gen);

                            // hzBlInit works on the *HZ_BLECH* slot, which was filled just before.
                            Main.hzBlInit();
                            // The init output goes through cysator_hz_bl_gen, which clears the
                            // keys that do not belong to the construction and sets TYPE to BLECH.
                            gen = cysator_hz_bl_gen (Main.cfgGet ("*HZ_BLECH*"));

                            d.set (new object[] { sn, "GEN" }, gen);

                            // w starts at double.MaxValue so D is overwritten only when sheetCsD0
                            // reports success. Otherwise the layer keeps its previous thickness.
                            double w = double.MaxValue;
                            if (Main.sheetCsD0 (ref w, gen))
                                d.set (new object[] { sn, "D" }, w);

                            // The layer's MAT is taken from the rebuilt sheet through sheetCsMat0
                            // and may differ from mat.
                            d.set (new object[] { sn, "MAT" }, Main.sheetCsMat0 (gen));
                            // Restoring the saved *HZ_BLECH* here keeps this rebuild from leaking
                            // into the sheet settings of the running session.
                            Main.cfgSet ("*HZ_BLECH*", cfg);
                        }
                    }
                    else
                    {
                        // A non-foil GEN for a material without edges is replaced by a foil GEN.
                        // Its suffix is written even when empty, whereas the sheet branch stores
                        // null.
                        if (type != "FOLIE")
                        {
                            d.set (new object[] { sn, "GEN" }, Main.panelFoGen (mat, b));
                            d.set (new object[] { sn, "GEN", "SUFFIX" }, suffix);
                        }
                        else
                        {
                            // Same save, clear, fill, init and restore sequence as for sheets,
                            // using the *HZ_FOLIE* slot and hzFoInit.
                            DataItem cfg = Main.cfgGet ("*HZ_FOLIE*");
                            // The slot is cleared before the new GEN is written, so nothing from
                            // the previous entry is left in it.
                            Main.cfgSet ("*HZ_FOLIE*", null);

                            DataItem gen = new DataItem();
                            // The existing GEN is the base, with MAT and D overwritten.
                            if (d != null) gen = d.get (new object[] { sn, "GEN" });

                            gen.set ("MAT", mat);
                            gen.set ("D", b);

                            Main.cfgSet ("*HZ_FOLIE*", gen);

                            // hzFoInit reads and updates the *HZ_FOLIE* slot, and the result is
                            // read back from there.
                            Main.hzFoInit();
                            gen = Main.cfgGet ("*HZ_FOLIE*");

                            // The foil block produced here always carries SN = 1.
                            gen.set ("SN", 1);
                            // The saved *HZ_FOLIE* entry is put back right after the read, before
                            // the layer is updated.
                            Main.cfgSet ("*HZ_FOLIE*", cfg);

                            // The GEN stored on the layer is the init output with SN set to 1.
                            d.set (new object[] { sn, "GEN" }, gen);
                        }
                    }
                }

                // SPACE foils are always given DRAW = K, whether rebuilt or not.
                if (mat == "SPACE" && type == "FOLIE")
                {
                    d.set (new object[] { sn, "GEN", "DRAW" }, "K");
                }

                //
                // SW_D .. kompatibillität entfernen
                //

                if (!Main.matEdgeEnable (mat))
                {
                    // SW_D, SW_T and SW_ANG are removed for every material without edges, whether
                    // GEN was rebuilt or not.
                    foreach (string k in new[] { "SW_D", "SW_T", "SW_ANG" }) d.set (new object[] { sn, k }, null);
                }
            }

            // 
            // Speichern, so man ein Objekt angegenben hat
            // 

            if (p != null)
            {
                // SN is written back only when a pointer was opened. A DataItem input leaves the
                // caller's data unchanged and returns the new copy.
                p.set ("SN", d);
                DtaFilePointer.close(ref p);
            }

            // d is returned even when it was saved, so callers such as cysator_panel_sn_lst can
            // use it right away.
            return d;
        }

        /// <summary>
        /// Builds a block (KLOTZ) seal of size szr through hzKlInit. It uses the shared *HZ_KLOTZ*
        /// config slot for input and output and restores that slot before returning.
        /// </summary>
        public static DataItem cysator_panel_klotz_gen (double szr, string label = "")
        {
            // a is the drawing unit code from acadUnitGet. It sets both the inch choice and the
            // width cap.
            int a = (int)Main.acadUnitGet();
            // Inch output applies when the drawing unit code is 1 or 2 with lunits 3, or whenever
            // lunits is 4. The TXTGEN value below depends on it.
            bool acad_inch = ((a == 1 || a == 2) && (int)Main.acadGetVar("lunits") == 3) || (int)Main.acadGetVar("lunits") == 4;

            // The current *HZ_KLOTZ* config is saved in umrechnen and restored after hzKlInit has
            // filled the slot with this block.
            DataItem umrechnen = Main.cfgGet("*HZ_KLOTZ*");

            // The material is always SPACE, whatever the caller passes.
            string mat = "SPACE";
            // The slot is cleared before the new block is written, so no key from the previous
            // entry is left in it.
            Main.cfgSet("*HZ_KLOTZ*", null);

            DataItem gen = new DataItem();

            gen.set("MAT", mat);
            // When the unit code is -1, the width is capped at 7.0. For example, szr 12 gives B 7
            // and H 12, while szr 5 gives B 5.
            gen.set("B", (a == -1 ? Math.Min(szr, 7.0) : szr));
            gen.set("H", szr);
            // HATCH is set to "N" on every block built here.
            gen.set("HATCH", "N");
            gen.set("TXTGEN", 7690);
            // TXTGEN gets one of two fixed values, depending on acad_inch.
            gen.set("TXTGEN", (acad_inch ? 4106 : 4618));

            // The block is written into the slot, and hzKlInit then works on it there.
            Main.cfgSet("*HZ_KLOTZ*", gen);
            Main.hzKlInit();

            // The block is read back from the slot after init, so it includes anything hzKlInit
            // added.
            gen = Main.cfgGet("*HZ_KLOTZ*");
            // B and H are set again after hzKlInit, so the returned block keeps the requested
            // height whatever init wrote.
            gen.set("B", (a == -1 ? Math.Min(szr, 7.0) : szr));
            gen.set("H", szr);
            // The saved configuration is put back after B and H are set, so the slot holds what
            // the caller had before.
            Main.cfgSet("*HZ_KLOTZ*", umrechnen);

            // The suffix is set only for a non-empty label; null and "" both leave it out.
            if (label != null && label.Length > 0) gen.set("SUFFIX", label);

            return gen;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // OK and Cancel both reset MODE to PART, so the next open starts on the layer tab.
            Main.cfgSet(new object[] { "*PANEL_EDIT*", "MODE" }, "PART");
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*PANEL_EDIT*", "MODE" }, "PART");
        }
        /// <summary>
        /// Private messages: 0x402 reloads the defaults, 0x401 closes with WParam as m_ret, 0x406
        /// sets the label from the string in LParam, and 0x403 redraws the preview. base.WndProc
        /// always runs afterwards.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Dialog Defaults
                case 0x402:
                    cysator_panel_edit_defaults0();
                    break;

                // Dialog Ok / Cancel
                case 0x401:
                    // WParam is cast straight to int and stored as m_ret before the form closes.
                    m_ret = (int)m.WParam;
                    Close();
                    break;

                //
                // Label setzen
                //

                case 0x406:
                    // PtrToStringAuto reads a null-terminated string at LParam, so the sender must
                    // pass a pointer that is valid until this call returns.
                    bgr_label_lbl.Text = Marshal.PtrToStringAuto (m.LParam);
                    break;

                // Redraw
                case 0x403:
                    {
                        // The redraw opens its own pointer on the edited panel, independent of the
                        // caller's pointer.
                        Ename obj = new Ename();
                        DtaFilePointer p = new DtaFilePointer();

                        if (Main.editObj(ref obj, "PANEL"))
                            p = DtaFilePointer.open(DtaType.ePointerOnEname, DtaFilePointer.kReadWrite, obj);

                        string mode = "";
                        Main.cfgGet(new object[] { "*PANEL_EDIT*", "MODE" }, ref mode);

                        bool is_glpk = false;
                        Main.cfgGet(new object[] { "*PANEL_EDIT*", "IS_GLPK" }, ref is_glpk);

                        // e only serves to test whether the *PANEL_EDIT* E entry exists; its value
                        // is not used.
                        Ename e = new Ename();

                        // A stored *PANEL_EDIT* E entry forces the GLPK parameters to be used,
                        // even when IS_GLPK is off.
                        if (Main.cfgGet (new object[] { "*PANEL_EDIT*", "E" }, ref e)) is_glpk = true;

                        DataItem par = new DataItem();
                        // Outside GLPK, par stays an empty DataItem. The model pointer then
                        // carries only ACT, if it is set.
                        if (is_glpk) par = Main.cfgGet (new object[] { "*PANEL_EDIT*", "PARM" });

                        int act = -1;

                        // SNR keeps -1 when it is missing, and then no ACT is added.
                        Main.cfgGet(new object[] { "*PANEL_EDIT*", "SNR" }, ref act);

                        // The active layer SNR is passed on only in PART and EXTEND modes.
                        if (act != -1)
                        {
                            // ADMIN mode never passes ACT.
                            if (mode == "PART") par.set("ACT", act);
                            else if (mode == "EXTEND") par.set("ACT", act);
                        }

                        object[] kl2 = new object[0];
                        // kl2 comes from the same "SN" directory that cysator_panel_edit_defaults0
                        // uses to enable its controls.
                        if (p != null) p.dir ("SN", ref kl2);

                        if (kl2.Length > 0)
                        {
                            img_dp.Enabled = true;
                            // The parameters go through a model pointer, so gdx_image_panel
                            // receives both the panel data and the display settings.
                            DtaFilePointer test1 = DtaFilePointer.open(DtaType.ePointerOnModel, DtaFilePointer.kReadWrite);
                            // par is stored as the whole content of the model pointer, so
                            // gdx_image_panel reads the display settings from there.
                            test1.set(null, par);

                            // The old display list is cleared before the new one is added, so
                            // exactly one panel image is shown.
                            img_dp.gdx().clear();
                            img_dp.gdx().AddDisplayList (Main.gdx_image_panel (p, test1));
                            img_dp.zoomExtents();
                        }
                        else
                        {
                            // Without layers, the preview is disabled and keeps its last image.
                            img_dp.Enabled = false;
                        }

                        // Only the panel pointer is closed here.
                        DtaFilePointer.close(ref p);
                    }

                    // Every handled message falls through to base.WndProc after this switch.
                    break;
            }

            //
            // Eigener Handler
            //
            base.WndProc(ref m);
        }

        /// <summary>
        /// components holds only designer-created components. The child controls are released by
        /// base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches every event handler. The designer puts cs_ins_btn at
        /// 303,573, and cysator_panel_edit_defaults0 moves it to 303,548 when not in GLPK mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorPanelEditDlg));
            this.img_dp = new SolriNia.Controls.CplDisplayImage();
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_part = new System.Windows.Forms.TabPage();
            this.cysatorPanelEditPartCtrl1 = new SolriNia.Dialoge.Module.CysatorPanelEditPartCtrl();
            this.tab_extend = new System.Windows.Forms.TabPage();
            this.cysatorPanelEditExtendCtrl1 = new SolriNia.Dialoge.Module.CysatorPanelEditExtendCtrl();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.cysatorPanelEditAdminCtrl1 = new SolriNia.Dialoge.Module.CysatorPanelEditAdminCtrl();
            this.bgr_label_lbl = new System.Windows.Forms.Label();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.r_txt_lbl = new System.Windows.Forms.Label();
            this.w_txt_lbl = new System.Windows.Forms.Label();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.cns_r_radio = new System.Windows.Forms.RadioButton();
            this.cns_v_radio = new System.Windows.Forms.RadioButton();
            this.cns_l_radio = new System.Windows.Forms.RadioButton();
            this.l_get_btn = new System.Windows.Forms.Button();
            this.v_tb = new SolriNia.Controls.cplTextBox();
            this.e_tb = new SolriNia.Controls.cplTextBox();
            this.l_tb = new SolriNia.Controls.cplTextBox();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.cs_prop_btn = new System.Windows.Forms.Button();
            this.expl_chk = new System.Windows.Forms.CheckBox();
            this.mirror_chk = new System.Windows.Forms.CheckBox();
            this.v_get_btn = new System.Windows.Forms.Button();
            this.e_get_btn = new System.Windows.Forms.Button();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.dim_mode_btn = new System.Windows.Forms.Button();
            this.htxt_lbl = new System.Windows.Forms.Label();
            this.htxt_tb = new SolriNia.Controls.cplTextBox();
            this.htxt_reset_btn = new System.Windows.Forms.Button();
            this.is_dim_chk = new System.Windows.Forms.CheckBox();
            this.is_txt_chk = new System.Windows.Forms.CheckBox();
            this.cs_ins_btn = new System.Windows.Forms.Button();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_dp)).BeginInit();
            this.TabCtrl.SuspendLayout();
            this.tab_part.SuspendLayout();
            this.tab_extend.SuspendLayout();
            this.tab_admin.SuspendLayout();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(614, 577);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // img_dp
            // 
            this.img_dp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.img_dp.BackColor = System.Drawing.SystemColors.Control;
            this.img_dp.Cursor = System.Windows.Forms.Cursors.Default;
            this.img_dp.Location = new System.Drawing.Point(6, 31);
            this.img_dp.MinimumSize = new System.Drawing.Size(385, 172);
            this.img_dp.Name = "img_dp";
            this.img_dp.Size = new System.Drawing.Size(385, 172);
            this.img_dp.TabIndex = 1;
            this.img_dp.TabStop = false;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_part);
            this.TabCtrl.Controls.Add(this.tab_extend);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.Location = new System.Drawing.Point(415, 12);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(429, 559);
            this.TabCtrl.TabIndex = 7;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_part
            // 
            this.tab_part.Controls.Add(this.cysatorPanelEditPartCtrl1);
            this.tab_part.Location = new System.Drawing.Point(4, 22);
            this.tab_part.Name = "tab_part";
            this.tab_part.Padding = new System.Windows.Forms.Padding(3);
            this.tab_part.Size = new System.Drawing.Size(421, 533);
            this.tab_part.TabIndex = 1;
            this.tab_part.Text = "Schichten";
            this.tab_part.UseVisualStyleBackColor = true;
            // 
            // cysatorPanelEditPartCtrl1
            // 
            this.cysatorPanelEditPartCtrl1.Location = new System.Drawing.Point(2, 1);
            this.cysatorPanelEditPartCtrl1.Name = "cysatorPanelEditPartCtrl1";
            this.cysatorPanelEditPartCtrl1.Size = new System.Drawing.Size(410, 491);
            this.cysatorPanelEditPartCtrl1.TabIndex = 0;
            // 
            // tab_extend
            // 
            this.tab_extend.Controls.Add(this.cysatorPanelEditExtendCtrl1);
            this.tab_extend.Location = new System.Drawing.Point(4, 22);
            this.tab_extend.Name = "tab_extend";
            this.tab_extend.Padding = new System.Windows.Forms.Padding(3);
            this.tab_extend.Size = new System.Drawing.Size(421, 533);
            this.tab_extend.TabIndex = 2;
            this.tab_extend.Text = "Erweitert";
            this.tab_extend.UseVisualStyleBackColor = true;
            // 
            // cysatorPanelEditExtendCtrl1
            // 
            this.cysatorPanelEditExtendCtrl1.Location = new System.Drawing.Point(6, 6);
            this.cysatorPanelEditExtendCtrl1.Name = "cysatorPanelEditExtendCtrl1";
            this.cysatorPanelEditExtendCtrl1.Size = new System.Drawing.Size(410, 527);
            this.cysatorPanelEditExtendCtrl1.TabIndex = 0;
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.cysatorPanelEditAdminCtrl1);
            this.tab_admin.Location = new System.Drawing.Point(4, 22);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size = new System.Drawing.Size(421, 533);
            this.tab_admin.TabIndex = 3;
            this.tab_admin.Text = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // cysatorPanelEditAdminCtrl1
            // 
            this.cysatorPanelEditAdminCtrl1.Location = new System.Drawing.Point(6, 6);
            this.cysatorPanelEditAdminCtrl1.Name = "cysatorPanelEditAdminCtrl1";
            this.cysatorPanelEditAdminCtrl1.Size = new System.Drawing.Size(410, 417);
            this.cysatorPanelEditAdminCtrl1.TabIndex = 0;
            // 
            // bgr_label_lbl
            // 
            this.bgr_label_lbl.AutoSize = true;
            this.bgr_label_lbl.Location = new System.Drawing.Point(12, 12);
            this.bgr_label_lbl.Name = "bgr_label_lbl";
            this.bgr_label_lbl.Size = new System.Drawing.Size(28, 13);
            this.bgr_label_lbl.TabIndex = 1;
            this.bgr_label_lbl.Text = "XXX";
            // 
            // gb1
            // 
            this.gb1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb1.Controls.Add(this.r_txt_lbl);
            this.gb1.Controls.Add(this.w_txt_lbl);
            this.gb1.Controls.Add(this.img_dp);
            this.gb1.Location = new System.Drawing.Point(12, 35);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(397, 226);
            this.gb1.TabIndex = 2;
            this.gb1.TabStop = false;
            // 
            // r_txt_lbl
            // 
            this.r_txt_lbl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.r_txt_lbl.AutoSize = true;
            this.r_txt_lbl.Location = new System.Drawing.Point(12, 207);
            this.r_txt_lbl.Name = "r_txt_lbl";
            this.r_txt_lbl.Size = new System.Drawing.Size(35, 13);
            this.r_txt_lbl.TabIndex = 1;
            this.r_txt_lbl.Text = "Raum";
            // 
            // w_txt_lbl
            // 
            this.w_txt_lbl.AutoSize = true;
            this.w_txt_lbl.Location = new System.Drawing.Point(12, 13);
            this.w_txt_lbl.Name = "w_txt_lbl";
            this.w_txt_lbl.Size = new System.Drawing.Size(39, 13);
            this.w_txt_lbl.TabIndex = 0;
            this.w_txt_lbl.Text = "Wetter";
            // 
            // gb2
            // 
            this.gb2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb2.Controls.Add(this.cns_r_radio);
            this.gb2.Controls.Add(this.cns_v_radio);
            this.gb2.Controls.Add(this.cns_l_radio);
            this.gb2.Location = new System.Drawing.Point(12, 267);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(397, 61);
            this.gb2.TabIndex = 3;
            this.gb2.TabStop = false;
            this.gb2.Text = "Darstellen";
            // 
            // cns_r_radio
            // 
            this.cns_r_radio.AutoSize = true;
            this.cns_r_radio.Location = new System.Drawing.Point(278, 24);
            this.cns_r_radio.Name = "cns_r_radio";
            this.cns_r_radio.Size = new System.Drawing.Size(59, 17);
            this.cns_r_radio.TabIndex = 2;
            this.cns_r_radio.TabStop = true;
            this.cns_r_radio.Text = "Rechts";
            this.cns_r_radio.UseVisualStyleBackColor = true;
            this.cns_r_radio.Click += new System.EventHandler(this.cns_r_radio_Click);
            // 
            // cns_v_radio
            // 
            this.cns_v_radio.AutoSize = true;
            this.cns_v_radio.Location = new System.Drawing.Point(152, 24);
            this.cns_v_radio.Name = "cns_v_radio";
            this.cns_v_radio.Size = new System.Drawing.Size(42, 17);
            this.cns_v_radio.TabIndex = 1;
            this.cns_v_radio.TabStop = true;
            this.cns_v_radio.Text = "Voll";
            this.cns_v_radio.UseVisualStyleBackColor = true;
            this.cns_v_radio.Click += new System.EventHandler(this.cns_v_radio_Click);
            // 
            // cns_l_radio
            // 
            this.cns_l_radio.AutoSize = true;
            this.cns_l_radio.Location = new System.Drawing.Point(15, 24);
            this.cns_l_radio.Name = "cns_l_radio";
            this.cns_l_radio.Size = new System.Drawing.Size(53, 17);
            this.cns_l_radio.TabIndex = 0;
            this.cns_l_radio.TabStop = true;
            this.cns_l_radio.Text = "Links ";
            this.cns_l_radio.UseVisualStyleBackColor = true;
            this.cns_l_radio.Click += new System.EventHandler(this.cns_l_radio_Click);
            // 
            // l_get_btn
            // 
            this.l_get_btn.Location = new System.Drawing.Point(15, 26);
            this.l_get_btn.Name = "l_get_btn";
            this.l_get_btn.Size = new System.Drawing.Size(132, 23);
            this.l_get_btn.TabIndex = 0;
            this.l_get_btn.Tag = "";
            this.l_get_btn.Text = "Länge <";
            this.l_get_btn.UseVisualStyleBackColor = true;
            this.l_get_btn.Click += new System.EventHandler(this.l_get_btn_Click);
            // 
            // v_tb
            // 
            this.v_tb.Location = new System.Drawing.Point(163, 86);
            this.v_tb.Name = "v_tb";
            this.v_tb.Size = new System.Drawing.Size(81, 20);
            this.v_tb.TabIndex = 5;
            this.v_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.v_tb.Validating += new System.ComponentModel.CancelEventHandler(this.v_tb_Validating);
            // 
            // e_tb
            // 
            this.e_tb.Location = new System.Drawing.Point(163, 57);
            this.e_tb.Name = "e_tb";
            this.e_tb.Size = new System.Drawing.Size(81, 20);
            this.e_tb.TabIndex = 4;
            this.e_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.e_tb.Validating += new System.ComponentModel.CancelEventHandler(this.e_tb_Validating);
            // 
            // l_tb
            // 
            this.l_tb.Location = new System.Drawing.Point(163, 28);
            this.l_tb.Name = "l_tb";
            this.l_tb.Size = new System.Drawing.Size(81, 20);
            this.l_tb.TabIndex = 3;
            this.l_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.l_tb.Validating += new System.ComponentModel.CancelEventHandler(this.l_tb_Validating);
            // 
            // gb3
            // 
            this.gb3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb3.Controls.Add(this.cs_prop_btn);
            this.gb3.Controls.Add(this.expl_chk);
            this.gb3.Controls.Add(this.mirror_chk);
            this.gb3.Controls.Add(this.v_get_btn);
            this.gb3.Controls.Add(this.e_get_btn);
            this.gb3.Controls.Add(this.v_tb);
            this.gb3.Controls.Add(this.e_tb);
            this.gb3.Controls.Add(this.l_tb);
            this.gb3.Controls.Add(this.l_get_btn);
            this.gb3.Location = new System.Drawing.Point(12, 334);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(397, 123);
            this.gb3.TabIndex = 4;
            this.gb3.TabStop = false;
            this.gb3.Text = "Einfügen";
            // 
            // cs_prop_btn
            // 
            this.cs_prop_btn.Location = new System.Drawing.Point(291, 84);
            this.cs_prop_btn.Name = "cs_prop_btn";
            this.cs_prop_btn.Size = new System.Drawing.Size(100, 23);
            this.cs_prop_btn.TabIndex = 8;
            this.cs_prop_btn.Tag = "";
            this.cs_prop_btn.Text = "Schnitt...";
            this.cs_prop_btn.UseVisualStyleBackColor = true;
            this.cs_prop_btn.Click += new System.EventHandler(this.cs_prop_btn_Click);
            // 
            // expl_chk
            // 
            this.expl_chk.AutoSize = true;
            this.expl_chk.Location = new System.Drawing.Point(292, 59);
            this.expl_chk.Name = "expl_chk";
            this.expl_chk.Size = new System.Drawing.Size(67, 17);
            this.expl_chk.TabIndex = 7;
            this.expl_chk.Text = "Auflösen";
            this.expl_chk.UseVisualStyleBackColor = true;
            this.expl_chk.CheckedChanged += new System.EventHandler(this.expl_chk_CheckedChanged);
            // 
            // mirror_chk
            // 
            this.mirror_chk.AutoSize = true;
            this.mirror_chk.Location = new System.Drawing.Point(292, 30);
            this.mirror_chk.Name = "mirror_chk";
            this.mirror_chk.Size = new System.Drawing.Size(67, 17);
            this.mirror_chk.TabIndex = 6;
            this.mirror_chk.Text = "Spiegeln";
            this.mirror_chk.UseVisualStyleBackColor = true;
            this.mirror_chk.CheckedChanged += new System.EventHandler(this.mirror_chk_CheckedChanged);
            // 
            // v_get_btn
            // 
            this.v_get_btn.Location = new System.Drawing.Point(15, 84);
            this.v_get_btn.Name = "v_get_btn";
            this.v_get_btn.Size = new System.Drawing.Size(132, 23);
            this.v_get_btn.TabIndex = 2;
            this.v_get_btn.Tag = "";
            this.v_get_btn.Text = "Dicke Gummi <";
            this.v_get_btn.UseVisualStyleBackColor = true;
            this.v_get_btn.Click += new System.EventHandler(this.v_get_btn_Click);
            // 
            // e_get_btn
            // 
            this.e_get_btn.Location = new System.Drawing.Point(15, 55);
            this.e_get_btn.Name = "e_get_btn";
            this.e_get_btn.Size = new System.Drawing.Size(132, 23);
            this.e_get_btn.TabIndex = 1;
            this.e_get_btn.Tag = "";
            this.e_get_btn.Text = "Einstand <";
            this.e_get_btn.UseVisualStyleBackColor = true;
            this.e_get_btn.Click += new System.EventHandler(this.e_get_btn_Click);
            // 
            // gb4
            // 
            this.gb4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb4.Controls.Add(this.dim_mode_btn);
            this.gb4.Controls.Add(this.htxt_lbl);
            this.gb4.Controls.Add(this.htxt_tb);
            this.gb4.Controls.Add(this.htxt_reset_btn);
            this.gb4.Controls.Add(this.is_dim_chk);
            this.gb4.Controls.Add(this.is_txt_chk);
            this.gb4.Location = new System.Drawing.Point(12, 464);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(397, 103);
            this.gb4.TabIndex = 5;
            this.gb4.TabStop = false;
            this.gb4.Text = "Ausgabe";
            // 
            // dim_mode_btn
            // 
            this.dim_mode_btn.Location = new System.Drawing.Point(140, 58);
            this.dim_mode_btn.Name = "dim_mode_btn";
            this.dim_mode_btn.Size = new System.Drawing.Size(100, 23);
            this.dim_mode_btn.TabIndex = 5;
            this.dim_mode_btn.Tag = "";
            this.dim_mode_btn.Text = "Einstellungen...";
            this.dim_mode_btn.UseVisualStyleBackColor = true;
            this.dim_mode_btn.Click += new System.EventHandler(this.dim_mode_btn_Click);
            // 
            // htxt_lbl
            // 
            this.htxt_lbl.AutoSize = true;
            this.htxt_lbl.Location = new System.Drawing.Point(137, 36);
            this.htxt_lbl.Name = "htxt_lbl";
            this.htxt_lbl.Size = new System.Drawing.Size(52, 13);
            this.htxt_lbl.TabIndex = 1;
            this.htxt_lbl.Text = "Texthöhe";
            // 
            // htxt_tb
            // 
            this.htxt_tb.Location = new System.Drawing.Point(204, 33);
            this.htxt_tb.Name = "htxt_tb";
            this.htxt_tb.Size = new System.Drawing.Size(81, 20);
            this.htxt_tb.TabIndex = 2;
            this.htxt_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.htxt_tb.Validating += new System.ComponentModel.CancelEventHandler(this.htxt_tb_Validating);
            // 
            // htxt_reset_btn
            // 
            this.htxt_reset_btn.Location = new System.Drawing.Point(291, 31);
            this.htxt_reset_btn.Name = "htxt_reset_btn";
            this.htxt_reset_btn.Size = new System.Drawing.Size(100, 23);
            this.htxt_reset_btn.TabIndex = 3;
            this.htxt_reset_btn.Tag = "";
            this.htxt_reset_btn.Text = "Vorgabe";
            this.htxt_reset_btn.UseVisualStyleBackColor = true;
            this.htxt_reset_btn.Click += new System.EventHandler(this.htxt_reset_btn_Click);
            // 
            // is_dim_chk
            // 
            this.is_dim_chk.AutoSize = true;
            this.is_dim_chk.Location = new System.Drawing.Point(12, 64);
            this.is_dim_chk.Name = "is_dim_chk";
            this.is_dim_chk.Size = new System.Drawing.Size(77, 17);
            this.is_dim_chk.TabIndex = 4;
            this.is_dim_chk.Text = "Bemaßung";
            this.is_dim_chk.UseVisualStyleBackColor = true;
            this.is_dim_chk.CheckedChanged += new System.EventHandler(this.is_dim_chk_CheckedChanged);
            // 
            // is_txt_chk
            // 
            this.is_txt_chk.AutoSize = true;
            this.is_txt_chk.Location = new System.Drawing.Point(12, 35);
            this.is_txt_chk.Name = "is_txt_chk";
            this.is_txt_chk.Size = new System.Drawing.Size(91, 17);
            this.is_txt_chk.TabIndex = 0;
            this.is_txt_chk.Text = "Text einfügen";
            this.is_txt_chk.UseVisualStyleBackColor = true;
            this.is_txt_chk.CheckedChanged += new System.EventHandler(this.is_txt_chk_CheckedChanged);
            // 
            // cs_ins_btn
            // 
            this.cs_ins_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cs_ins_btn.Location = new System.Drawing.Point(303, 573);
            this.cs_ins_btn.Name = "cs_ins_btn";
            this.cs_ins_btn.Size = new System.Drawing.Size(100, 23);
            this.cs_ins_btn.TabIndex = 6;
            this.cs_ins_btn.Tag = "";
            this.cs_ins_btn.Text = "Schnitt <";
            this.cs_ins_btn.UseVisualStyleBackColor = true;
            this.cs_ins_btn.Click += new System.EventHandler(this.cs_ins_btn_Click);
            // 
            // CysatorPanelEditDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 609);
            this.Controls.Add(this.gb4);
            this.Controls.Add(this.gb3);
            this.Controls.Add(this.bgr_label_lbl);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.cs_ins_btn);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(867, 645);
            this.Name = "CysatorPanelEditDlg";
            this.Text = "Füllungs-Manager";
            this.Controls.SetChildIndex(this.cs_ins_btn, 0);
            this.Controls.SetChildIndex(this.gb1, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.gb2, 0);
            this.Controls.SetChildIndex(this.bgr_label_lbl, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.gb3, 0);
            this.Controls.SetChildIndex(this.gb4, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_dp)).EndInit();
            this.TabCtrl.ResumeLayout(false);
            this.tab_part.ResumeLayout(false);
            this.tab_extend.ResumeLayout(false);
            this.tab_admin.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb4.ResumeLayout(false);
            this.gb4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// components is disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// img_dp is the preview. It is redrawn only on message 0x403 and is zoomed to fit after
        /// each tab change.
        /// </summary>
        private SolriNia.Controls.CplDisplayImage img_dp;
        /// <summary>
        /// The tab order in TabCtrl is part, extend, admin. cysator_panel_edit_defaults0 relies on
        /// the extend tab being at index 1.
        /// </summary>
        private System.Windows.Forms.TabControl TabCtrl;
        private System.Windows.Forms.TabPage tab_part;
        private System.Windows.Forms.TabPage tab_extend;
        private CysatorPanelEditExtendCtrl cysatorPanelEditExtendCtrl1;
        private System.Windows.Forms.TabPage tab_admin;
        private CysatorPanelEditAdminCtrl cysatorPanelEditAdminCtrl1;
        /// <summary>
        /// bgr_label_lbl shows the panel label. It is set in cysator_panel_edit_defaults0 and by
        /// message 0x406.
        /// </summary>
        private System.Windows.Forms.Label bgr_label_lbl;
        private System.Windows.Forms.GroupBox gb1;
        /// <summary>
        /// r_txt_lbl and w_txt_lbl swap their texts when MIRROR is set.
        /// </summary>
        private System.Windows.Forms.Label r_txt_lbl;
        private System.Windows.Forms.Label w_txt_lbl;
        private System.Windows.Forms.GroupBox gb2;
        /// <summary>
        /// The three radio buttons map to PARM CNS values R, V and L.
        /// </summary>
        private System.Windows.Forms.RadioButton cns_r_radio;
        private System.Windows.Forms.RadioButton cns_v_radio;
        private System.Windows.Forms.RadioButton cns_l_radio;
        private System.Windows.Forms.Button l_get_btn;
        /// <summary>
        /// v_tb, e_tb and l_tb hold PARM V, E and L and are written back on validation.
        /// </summary>
        private SolriNia.Controls.cplTextBox v_tb;
        private SolriNia.Controls.cplTextBox e_tb;
        private SolriNia.Controls.cplTextBox l_tb;
        private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.CheckBox expl_chk;
        private System.Windows.Forms.CheckBox mirror_chk;
        private System.Windows.Forms.Button v_get_btn;
        private System.Windows.Forms.Button e_get_btn;
        private System.Windows.Forms.Button cs_prop_btn;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.CheckBox is_dim_chk;
        private System.Windows.Forms.CheckBox is_txt_chk;
        private System.Windows.Forms.Button dim_mode_btn;
        private System.Windows.Forms.Label htxt_lbl;
        /// <summary>
        /// htxt_tb holds PARM HTXT and is enabled only while IS_TXT is set.
        /// </summary>
        private SolriNia.Controls.cplTextBox htxt_tb;
        private System.Windows.Forms.Button htxt_reset_btn;
        private CysatorPanelEditPartCtrl cysatorPanelEditPartCtrl1;
        /// <summary>
        /// cs_ins_btn is the only insert button shown outside GLPK mode. It closes the form with
        /// m_ret 7.
        /// </summary>
        private System.Windows.Forms.Button cs_ins_btn;
    }
}
