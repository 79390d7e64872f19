/*
 * Edits a SCORD object whose parts are held in an ordered list under "BT". Entry 0 is the base
 * part; later entries hold norm parts, drillings or plain clamping lengths, each keyed by an
 * integer position. Most control events end in action(). It opens the edited object's data
 * pointer, reads the active entry, runs one command, writes the result and calls defaults(), which
 * rebuilds the lists, fields, button states and preview from the stored data. Both methods share
 * global settings under "*SCORD*" (ACT_BT, VIEW, MODE, COUNTRY), so the active entry and view
 * persist between calls and openings. DlgInit runs after construction and ends with the first
 * defaults() call. Some commands close the form and leave a return code in m_ret.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Cpl_Net;
using Cysator_Net;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// The class declares no OK, Cancel or Help buttons, resource maps, m_ret, m_lastSel,
    /// m_projects or running flag of its own, so these members come from CplForm and are shared
    /// with it.
    /// </summary>
    public class CysatorScordDlg : CplForm
    {
        /// <summary>
        /// Tab 0 holds the part list and its properties and matches the "BGR" mode. Tab 1 holds the
        /// administration controls and matches "ADMIN". The tab change handler keeps the MODE
        /// setting in step with the selected index.
        /// </summary>
        private TabControl TabCtrl;
        private TabPage tab_bgr;
        private GroupBox gb_Eigenschaften;
        private Button btn_reset1;
        /// <summary>
        /// Holds the active clamping length, or the length of a drilling not marked as clamping.
        /// DlgInit makes it a float field in millimetres, and its Validating handler sends the
        /// value to the "dx" command.
        /// </summary>
        private cplTextBox tb_dx;
        private Button btn_dist;
        private Label lbl_dx;
        /// <summary>
        /// Shown only for drillings, and displayed inverted: it is checked while ISLEN is absent
        /// from the part data.
        /// </summary>
        private CheckBox chk_islen;
        private CheckBox chk_xrot;
        private CheckBox chk_xmir;
        private Button btn_edit;
        /// <summary>
        /// Filled in defaults() with one row per part type source that has a text, in the key order
        /// of the sources; the "type" command maps the selected row back to a key by position.
        /// </summary>
        private ComboBox cb_type;
        private Label lbl_type;
        private GroupBox gb_Teile;
        private Label lbl_nenngroesze;
        private Label lbl_ndx;
        /// <summary>
        /// Filled in defaults() with one row per entry of the sorted part list. Its context menu
        /// adds, removes and moves entries, and a selection change makes the chosen entry active.
        /// </summary>
        private ListBox lb_bt;
        /// <summary>
        /// Its items get their texts and enabled states in the Opening handler each time the menu
        /// is about to show, so they follow the current active index.
        /// </summary>
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem hinzuToolStripMenuItem;
        private ToolStripMenuItem entfToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem nachObenToolStripMenuItem;
        private ToolStripMenuItem nachuntenToolStripMenuItem;
        private TabPage tab_admin;
        private Button btn_import;
        private GroupBox gb_Eigenschaften2;
        private CplNameLabel lbl_name;
        private Label lbl_folder;
        private CplProdSysLabel lbl_prodsys;
        private CplTxtgenButton btn_txtgen;
        private CplLabelTextBox tb_label;
        private cplTextBox tb_order;
        private Label lbl_order;
        private Label lbl100;
        private CplLabelEditButton btn_label_edit;
        private CplCountryComboBox cb_country;
        private Label lbl_Bezeichnung;
        private Button btn_reset;
        private Button btn_ate;
        private Button btn_lib;
        private Button btn_object;
        private Button btn_save;
        private Button btn_restore;
        private Button btn_flyout;
        private CheckBox chk_clamp;
        /// <summary>
        /// Together with chk_clamp it sits inside panel_flyout, which opens to the right of
        /// btn_flyout.
        /// </summary>
        private CheckBox chk_hide;
        /// <summary>
        /// One radio button per view code; each button's number is the stored view code, and its
        /// Click handler sends the matching "viewN" command to action().
        /// </summary>
        private RadioButton btn_view32;
        private RadioButton btn_view2;
        private RadioButton btn_view34;
        private RadioButton btn_view3;
        private RadioButton btn_view33;
        private RadioButton btn_view0;
        private RadioButton btn_view1;
        /// <summary>
        /// Shows the object label from Main.lobjLabel; it is refreshed on each defaults() run and
        /// after the label, order, save and label edit commands.
        /// </summary>
        private Label bgr_label;
        private Button btn_explode;
        /// <summary>
        /// Hidden at start. The flyout button's click, mouse move and mouse leave handlers show or
        /// hide it, and so does its own mouse leave handler. Clicks on the form or the tab control
        /// also hide it.
        /// </summary>
        private Panel panel_flyout;
        /// <summary>
        /// Preview that defaults() draws from a temporary copy of the object data; it is disabled
        /// when no base part is stored.
        /// </summary>
        private CplDisplayImage pb_img;
        private Label lbl_msg;
        private PictureBox pb_attention;
        /// <summary>
        /// Holds components created with this container, such as the context menu, and is released
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Init
        public CysatorScordDlg()
        {
            InitializeComponent();
            // Set only after InitializeComponent has created every control, so the flag never
            // reports a form with missing controls.
            m_isInitialized = true;
        }
        /// <summary>
        /// Sets up the input formats, texts and stored settings, checks the stored view and mode,
        /// and then calls defaults() as the last step, once all controls exist.
        /// </summary>
        public override void DlgInit()
        {
            // A single edit property object configures all three text boxes. Fields set for the
            // first call stay set for the later calls unless they are changed in between.
            cplEditProp prop = new cplEditProp();
            prop.format = (lFormat)getFormat();
            prop.type = cplTextBox.type.kFloat;
            prop.flag = 69;
            // Lengths are edited with two decimals in millimetres.
            prop.prec = 2;
            prop.baseUnits = lUnit.kMillimeter;
            tb_dx.setEditFlags(prop);

            // Only type and flag change here, so tb_label and tb_order receive the format,
            // precision and base units that were set for tb_dx.
            prop.type = cplTextBox.type.kString;
            prop.flag = 0;
            tb_label.setEditFlags(prop);
            tb_order.setEditFlags(prop);

            // The window title is looked up by message key, with the German text as the fallback.
            setFormText("CYSATOR_DCL_0000_032", "Verschraubung");
            m_helpTopic = "cysator_scord";
            Main.cfgGet("CURVER", ref m_curVer);
            m_bez = "SCORD";
            // The three maps are filled before the first rebuild. The resource and tooltip maps
            // are applied at once through upd(); the help map is only filled.
            setRscMAP();
            setTooltipMAP();
            setHelpMAP();
            //Init View Image
            DataKey key = new DataKey();
            // This is the same global view setting that action() writes for the view commands and
            // defaults() reads and corrects.
            key.set(new object[] { "*SCORD*", "VIEW" });
            // Starting at int.MaxValue means an absent setting reaches the check below as invalid
            // and is replaced there.
            int view = int.MaxValue;
            Main.cfgGet(key, ref view);
            // Only the view codes 0, 1, 2, 3, 32, 33 and 34 are valid; anything else, including
            // the unset marker, is replaced by 0 and stored.
            if (Array.IndexOf(new int[] { 0, 1, 2, 3, 32, 33, 34 }, view) == -1)
            {
                view = 0;
                key.set(new object[] { "*SCORD*", "VIEW" });
                Main.cfgSet(key, view);
            }
            // Each view button starts with its plain image. In the branch below, only btn_view1
            // can receive a different image.
            btn_view1.Image = SolriNia.Properties.Resources.top_b_2d;
            btn_view33.Image = SolriNia.Properties.Resources.bottom_b_2d;
            btn_view0.Image = SolriNia.Properties.Resources.left_b_2d;
            btn_view32.Image = SolriNia.Properties.Resources.right_b_2d;
            btn_view2.Image = SolriNia.Properties.Resources.front_b_2d;
            btn_view34.Image = SolriNia.Properties.Resources.back_b_2d;
            btn_view3.Image = SolriNia.Properties.Resources.iso_sw_b_3d;
            // The key object is reused; each set() replaces its whole path before the next read or
            // write.
            key.set(new object[] { "*SCORD*", "ORIG" });
            // When bound to an original with projections, the top view button gets the grey image
            // of the current view.
            if (Main.cfgGet(key) != null)
            {
                // m_projects is the number that defaults() shows as the projection count. Only a
                // positive count changes the image.
                if (m_projects > 0)
                {
                    // Example: stored view 32, ORIG present and two projections give btn_view1 the
                    // image right_g_2d, while btn_view32 keeps right_b_2d.
                    if (view == 1)
                        btn_view1.Image = SolriNia.Properties.Resources.top_g_2d;
                    else if (view == 33)
                        btn_view1.Image = SolriNia.Properties.Resources.bottom_g_2d;
                    else if (view == 0)
                        btn_view1.Image = SolriNia.Properties.Resources.left_g_2d;
                    else if (view == 32)
                        btn_view1.Image = SolriNia.Properties.Resources.right_g_2d;
                    else if (view == 2)
                        btn_view1.Image = SolriNia.Properties.Resources.front_g_2d;
                    else if (view == 34)
                        btn_view1.Image = SolriNia.Properties.Resources.back_g_2d;
                    else if (view == 3)
                        btn_view1.Image = SolriNia.Properties.Resources.iso_sw_g_3d;
                }
            }
            // Starts empty, so the fallback below is taken whenever cfgGet reports no stored mode.
            String mode = "";
            key.set(new object[] { "*SCORD*", "MODE" });
            // A missing mode starts the dialog on the assembly tab and is stored.
            if(Main.cfgGet(key, ref mode) == false)
            {
                mode = "BGR";
                Main.cfgSet(key, mode);
            }
            // A stored mode other than "BGR" or "ADMIN" leaves m_lastSel at its current value, so
            // the tab selected below does not change for it.
            if (mode == "BGR")
                m_lastSel = 0;
            else if (mode == "ADMIN")
                m_lastSel = 1;
            TabCtrl.SelectedIndex = m_lastSel;
            // The first rebuild runs last, so every format, text, map and tab choice above is in
            // place when the controls are filled from the data.
            defaults();
        }
        /// <summary>
        /// Each entry pairs a control name with a message key and a German fallback text.
        /// upd("RSC", ...) then applies the texts to the controls found in this.Controls.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(chk_hide.Name, "CYSATOR_DCL_0000_054", "Verdeckt"));
            RSC_MAP.Add(new CtrlResourceItem(chk_clamp.Name, "CYSATOR_DCL_0000_055", "Einspannung verdeckt"));
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_explode.Name, "CYSATOR_DCL_0000_056", "Auflösen"));
            RSC_MAP.Add(new CtrlResourceItem(tab_bgr.Name, "CYSATOR_DCL_0000_101", "Baugruppe"));
            RSC_MAP.Add(new CtrlResourceItem(gb_Teile.Name, "CYSATOR_DCL_0000_112", "Teile"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_nenngroesze.Name, "CYSATOR_DCL_0000_040", "Nenngröße"));
            RSC_MAP.Add(new CtrlResourceItem(gb_Eigenschaften.Name, "CYSATOR_DCL_0000_045", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_type.Name, "CYSATOR_DCL_0000_46", "Typ"));
            RSC_MAP.Add(new CtrlResourceItem(btn_reset1.Name, "CYSATOR_DCL_0000_113\\ <", "Norm <"));
            RSC_MAP.Add(new CtrlResourceItem(chk_xrot.Name, "CYSATOR_DCL_ST3D_376", "Drehen"));
            RSC_MAP.Add(new CtrlResourceItem(chk_xmir.Name, "CYSATOR_DCL_0000_156", "Spiegeln"));
            RSC_MAP.Add(new CtrlResourceItem(chk_islen.Name, "CYSATOR_DCL_0000_048", "Als Einspannung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_dx.Name, "CYSATOR_DCL_0000_049", "Einspannung"));
            RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name, "CYSATOR_NORM_131", "Verwaltung"));
            RSC_MAP.Add(new CtrlResourceItem(gb_Eigenschaften2.Name, "CYSATOR_DCL_0000_108", "Eigenschaften"));
            RSC_MAP.Add(new CtrlResourceItem(lbl100.Name, "CYSATOR_DCL_BGR_002", "Name"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_Bezeichnung.Name, "CYSATOR_DCL_0000_109", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_order.Name, "CYSATOR_DCL_0000_110", "Artikel"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_folder.Name, "CYSATOR_DCL_0000_111", "Ordner"));
            RSC_MAP.Add(new CtrlResourceItem(btn_restore.Name, "CYSATOR_DCL_0000_103\\...", "Holen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_save.Name, "CYSATOR_DCL_0000_104\\...", "Speichern"));
            RSC_MAP.Add(new CtrlResourceItem(btn_import.Name, "CYSATOR_CS_ADMIN_001\\...", "Import"));
            RSC_MAP.Add(new CtrlResourceItem(btn_lib.Name, "CYSATOR_DCL_0000_105\\...", "Bibliotheken..."));
            RSC_MAP.Add(new CtrlResourceItem(btn_ate.Name, "CYSATOR_DCL_0000_106\\...", "Katalog..."));
            RSC_MAP.Add(new CtrlResourceItem(btn_object.Name, "CYSATOR_DCL_BGR_297\\ <", "Objekt <"));
            RSC_MAP.Add(new CtrlResourceItem(btn_reset.Name, "CYSATOR_DCL_0000_107", "Reset"));
            upd("RSC", this.Controls);
        }
        /// <summary>
        /// Follows the same pattern for hover texts: the view buttons, the flyout button and the
        /// label generation button get localised tooltips through upd("TT", ...).
        /// </summary>
        private void setTooltipMAP()
        {
            TT_MAP.Add(new CtrlResourceItem(btn_view32.Name, "CYSATOR_MFC_VIEW_004", "2D Seitenansicht von rechts"));
            TT_MAP.Add(new CtrlResourceItem(btn_view2.Name, "CYSATOR_MFC_VIEW_005", "2D Vorderansicht"));
            TT_MAP.Add(new CtrlResourceItem(btn_view34.Name, "CYSATOR_MFC_VIEW_006", "2D Rückansicht"));
            TT_MAP.Add(new CtrlResourceItem(btn_view3.Name, "CYSATOR_MFC_VIEW_007", "3D Volumenkörper"));
            TT_MAP.Add(new CtrlResourceItem(btn_view33.Name, "CYSATOR_MFC_VIEW_002", "2D Untersicht"));
            TT_MAP.Add(new CtrlResourceItem(btn_view0.Name, "CYSATOR_MFC_VIEW_003", "2D Seitenansicht von links"));
            TT_MAP.Add(new CtrlResourceItem(btn_view1.Name, "CYSATOR_MFC_VIEW_001", "2D Draufsicht"));
            TT_MAP.Add(new CtrlResourceItem(btn_flyout.Name, "CYSATOR_DCL_0000_050", "Darstellung"));
            TT_MAP.Add(new CtrlResourceItem(btn_txtgen.Name, "CYSATOR_MFC_MAT_011", "Beschriftung"));
            upd("TT", this.Controls);
        }
        /// <summary>
        /// Only OK, Cancel and Help receive help texts. Unlike the other two maps, this one is not
        /// passed to upd() here.
        /// </summary>
        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }
        #endregion
        #region Action
        /// <summary>
        /// Each view button sends its own command, and the digits in the command equal the view
        /// code that action() stores.
        /// </summary>
        private void btn_view1_Click(object sender, EventArgs e)
            { action("view1"); }
        private void btn_view33_Click(object sender, EventArgs e)
            { action("view33"); }
        private void btn_view0_Click(object sender, EventArgs e)
            { action("view0"); }
        private void btn_view32_Click(object sender, EventArgs e)
            { action("view32"); }
        private void btn_view2_Click(object sender, EventArgs e)
            { action("view2"); }
        private void btn_view34_Click(object sender, EventArgs e)
            { action("view34"); }
        private void btn_view3_Click(object sender, EventArgs e)
            { action("view3"); }
        /// <summary>
        /// The two branches cover both visibility states, so each click flips the flyout.
        /// </summary>
        private void btn_flyout_Click(object sender, EventArgs e)
        {
            if (panel_flyout.Visible == false)
            {
                panel_flyout.Visible = true;
            }
            else if (panel_flyout.Visible == true)
            {
                panel_flyout.Visible = false;
            }
        }
        /// <summary>
        /// The flyout opens to the right of the button. It stays open when the pointer leaves over
        /// the right edge toward the panel, and closes when the pointer leaves to the left, the top
        /// or the bottom.
        /// </summary>
        private void btn_flyout_MouseLeave(object sender, EventArgs e)
        { 
            // The pointer is converted into the button's client coordinates, where the button
            // covers 0 to Width and 0 to Height.
            Button btn = (Button)sender;
            Point pt = btn.PointToClient(Control.MousePosition);
            bool xval = (pt.X < 0) ? true : false;
            bool yval = (pt.Y < 0) ? true : false;
            // Example with the 50 × 50 button: leaving at (20, 50) makes Byval true and closes the
            // panel. Leaving at (50, 20) sets none of the three tests, so the panel stays open.
            bool Byval = (pt.Y < btn.Height) ? false : true;

            if(xval || yval || Byval)
                panel_flyout.Visible = false;
            else
                panel_flyout.Visible = true;
        }
        /// <summary>
        /// The CheckedChanged handlers also fire when defaults() sets Checked; action() drops those
        /// calls through the running flag.
        /// </summary>
        private void chk_clamp_CheckedChanged(object sender, EventArgs e)
            { action("clamp"); }
        private void chk_hide_CheckedChanged(object sender, EventArgs e)
            { action("hide"); }
        /// <summary>
        /// Any movement over the button opens the flyout, so hovering is enough to show it without
        /// a click.
        /// </summary>
        private void btn_flyout_MouseMove(object sender, MouseEventArgs e)
        {
            panel_flyout.Visible = true;
        }
        /// <summary>
        /// MouseLeave also fires when the pointer moves onto a check box inside the panel. The
        /// panel stays open then, and closes only when the pointer is really outside.
        /// </summary>
        private void panel_flyout_MouseLeave(object sender, EventArgs e)
        {
            bool bObCtrl = false;
            // Looks for a child control under the pointer, using the pointer position converted
            // into panel coordinates.
            Control ctl = ((Control)sender).GetChildAtPoint(panel_flyout.PointToClient(Control.MousePosition));
            if (ctl == null)
                bObCtrl = false;
            else
                bObCtrl = true;

            if (bObCtrl)
            {
                // The temporary panel only supplies a size for the test rectangle; it is never
                // added to any form.
                Panel panel = new Panel();
                panel.Size = panel_flyout.Size;
                panel.Location = new Point(0, 0);
                Rectangle rpan = new Rectangle(new Point(0, 0), panel.Size);
                Panel temp = (Panel)sender;

                // Both the rectangle and the point are relative to the panel's top left corner.
                // Example: for a 165 × 68 panel, a pointer at (100, 40) keeps it open and one at
                // (170, 40) closes it.
                Point pt = temp.PointToClient(Control.MousePosition);

                if (!rpan.Contains(pt))
                    panel_flyout.Visible = false;
                else
                    panel_flyout.Visible = true;
            }
            else
            {
                Rectangle rpan = new Rectangle(panel_flyout.Location, panel_flyout.Size);
                if (!rpan.Contains(Control.MousePosition))
                    panel_flyout.Visible = false;
                else
                    panel_flyout.Visible = true;
            }
        }
        private void btn_explode_Click(object sender, EventArgs e)
            { action("explode"); }
        /// <summary>
        /// Also raised when defaults() sets SelectedIndex; action() ignores those calls while the
        /// rebuild runs.
        /// </summary>
        private void lb_bt_SelectedIndexChanged(object sender, EventArgs e)
            { action("bt"); }
        private void miAdd_Click(object sender, EventArgs e)
            { action("add"); }
        private void miRem_Click(object sender, EventArgs e)
            { action("rem"); }
        private void miUp_Click(object sender, EventArgs e)
            { action("up"); }
        private void miDown_Click(object sender, EventArgs e)
            { action("down"); }
        private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
            { action("type"); }
        private void btn_edit_Click(object sender, EventArgs e)
            { action("edit"); }
        private void btn_reset1_Click(object sender, EventArgs e)
            { action("reset1"); }
        private void chk_xrot_CheckedChanged(object sender, EventArgs e)
            { action("xrot"); }
        private void chk_xmir_CheckedChanged(object sender, EventArgs e)
            { action("xmir"); }
        private void chk_islen_CheckedChanged(object sender, EventArgs e)
            { action("islen"); }
        /// <summary>
        /// Modified is only true after the user typed, so values set by defaults() do not trigger a
        /// write.
        /// </summary>
        private void tb_dx_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if(((cplTextBox)sender).Modified == true)
                action("dx"); 
        }
        private void btn_dist_Click(object sender, EventArgs e)
            { action("dist"); }
        private void btn_restore_Click(object sender, EventArgs e)
            { action("restore"); }
        private void btn_save_Click(object sender, EventArgs e)
            { action("save"); }
        private void btn_object_Click(object sender, EventArgs e)
            { action("object"); }
        private void btn_import_Click(object sender, EventArgs e)
            { action("import"); }
        private void btn_lib_Click(object sender, EventArgs e)
            { action("lib"); }
        private void btn_ate_Click(object sender, EventArgs e)
            { action("ate"); }
        private void btn_reset_Click(object sender, EventArgs e)
            { action("reset"); }
        private void cb_country_SelectedIndexChanged(object sender, EventArgs e)
            { action("country"); }
        private void btn_label_edit_Click(object sender, EventArgs e)
            { action("label_edit"); }
        /// <summary>
        /// Leaving the box commits the label; the dialog has no separate apply step for it.
        /// </summary>
        private void tb_label_Leave(object sender, EventArgs e)
            { action("label"); }
        private void tb_order_Leave(object sender, EventArgs e)
            { action("order"); }
        private void btn_txtgen_Click(object sender, EventArgs e)
            { action("txtgen"); }
        /// <summary>
        /// Central handler for every control of the dialog, keyed by a short command name. It first
        /// reads the current connection data and settings, then runs the branch for the command,
        /// and always closes the data pointer at the end, also for the branches that close the
        /// form.
        /// </summary>
        private void action(String key)
        {
            // defaults() writes Checked, SelectedIndex and Text on controls whose change handlers
            // call back into action(); without this guard every refresh would write those values
            // back into the data and start another refresh.
            if (m_defaults_is_running)
                return;

            #region Get
            // One key object serves every read and write in this method; each set() defines the
            // full path before use.
            DataKey key_ = new DataKey();
            //Org
            Ename org = new Ename();
            DtaFilePointer dta = new DtaFilePointer();
            // The data pointer is only opened when an object is being edited; otherwise the
            // default-constructed pointer is used for all reads and writes below.
            if (Main.editObj(ref org, "SCORD"))
                dta = DtaFilePointer.open(DtaType.kScord_Lobj, DtaFilePointer.kReadWrite, org, null);
            //Sources
            DataItem sc = new DataItem();
            // The sources map part type keys to display texts. defaults() fills cb_type from the
            // same map, so the row positions match the key order.
            sc = Cysator.scordScources();
            key_.set("BT");
            // sd is the "BT" subtree, so keys used on sd drop the leading "BT" that keys used on
            // dta carry.
            DataItem sd = dta.get(key_);
            if (sd == null)
                sd = new DataItem();
            key_.set(new object[] { "*SCORD*", "ACT_BT" });
            // int.MaxValue is the "no active part" marker for ACT_BT; every index test below
            // checks against it.
            int act_bt = int.MaxValue;
            Main.cfgGet(key_, ref act_bt);
            String typ1 = "";
            if (act_bt != int.MaxValue)
            {
                // Example: act_bt 2 reads BT/2/BT/TYPE, which is the type of the part stored in
                // entry 2.
                key_.set(new object[] { "BT", act_bt, "BT", "TYPE" });
                dta.get(key_, ref typ1);
            }
            // An entry without a part type is a plain clamping length, so it is treated as "DX".
            if (typ1.Length == 0)
                typ1 = "DX";
            bool dx = false;
            // Relative to sd this path is BT/act_bt/BT/ISLEN in dta; its presence marks a drilling
            // that counts as a clamping length.
            key_.set(new object[] { act_bt, "BT", "ISLEN" });
            if (act_bt != int.MaxValue && sd != null && sd.get(key_) != null)
                dx = true;
            // A drilling not marked as clamping keeps its length under "Y"; every other entry
            // keeps it under "DX". The "dx" branch writes to the same key, so both must change
            // together.
            if (act_bt != int.MaxValue && typ1 == "DRILL" && !dx)
                key_.set(new object[] { "BT", act_bt, "BT", "Y" });
            else
                key_.set(new object[] { "BT", act_bt, "BT", "DX" });
            // Stays double.MaxValue when the key is absent; the "dx" branch compares the typed
            // value against this starting value.
            double len1 = double.MaxValue;
            dta.get(key_, ref len1);
            key_.set(new object[] { "*SCORD*", "COUNTRY" });
            String country = "";
            Main.cfgGet(key_, ref country);
            // Falls back to the global country code when no country has been chosen for this
            // dialog.
            if (country.Length == 0)
                Main.cfgGet("_COUNTRY", ref country);
            // The stored label feeds the country, label_edit and label commands below.
            String label = "";
            key_.set(new object[] { "", "LABEL" });
            dta.get(key_, ref label);
            lUnit src_unit = lUnit.kMillimeter;
            src_unit = Main.acadUnitGet();
            key_.set(new object[] { "*SCORD*", "VIEW" });
            int view = int.MaxValue;
            Main.cfgGet(key_, ref view);
            #endregion
            // Each view command stores the chosen view globally and on every numbered part entry
            // that holds a part, then redraws. The view codes are 0, 1, 2, 3, 32, 33 and 34, the
            // same set DlgInit and defaults() accept.
            if (key == "view1")
            {
                key_.set(new object[] { "*SCORD*", "VIEW" });
                Main.cfgSet(key_, 1);
                // Filled by getKeyList with the keys of the part list in their stored order.
                object[] keys = new object[0];
                sd.getKeyList(ref keys);
                for (int i = 0; i < keys.Length; i++)
                {
                    // Only integer keys mark part positions; keys of any other type are skipped.
                    if (keys[i].GetType() == typeof(Int32))
                    {
                        key_.set(new object[] { i, "BT" });
                        if (sd != null && sd.get(key_) != null)
                        {
                            key_.set(new object[] { "BT", i, "BT", "VIEW" });
                            // The view is written into the part data at BT/i/BT/VIEW, which is
                            // where defaults() reads part views back.
                            dta.set(key_, 1);
                        }
                    }
                }
                // The rebuild reads the view back from the setting and the parts, then redraws the
                // radio buttons and the preview.
                defaults();
            }
            else if (key == "view33")
            {
                key_.set(new object[] { "*SCORD*", "VIEW" });
                Main.cfgSet(key_, 33);
                object[] keys = new object[0];
                sd.getKeyList(ref keys);
                for (int i = 0; i < keys.Length; i++)
                {
                    if (keys[i].GetType() == typeof(Int32))
                    {
                        key_.set(new object[] { i, "BT", "TYPE" });
                        if (sd != null && sd.get(key_) != null)
                        {
                            sd.get(key_, ref typ1);
                            key_.set(new object[] { "BT", i, "BT", "VIEW" });
                            dta.set(key_, 33);
                        }
                    }
                }
                defaults();
            }
            else if (key == "view0")
            {
                key_.set(new object[] { "*SCORD*", "VIEW" });
                Main.cfgSet(key_, 0);
                object[] keys = new object[0];
                sd.getKeyList(ref keys);
                for (int i = 0; i < keys.Length; i++)
                {
                    if (keys[i].GetType() == typeof(Int32))
                    {
                        key_.set(new object[] { i, "BT" });
                        if (sd != null && sd.get(key_) != null)
                        {
                            key_.set(new object[] { "BT", i, "BT", "VIEW" });
                            dta.set(key_, 0);
                        }
                    }
                }
                defaults();
            }
            else if (key == "view32")
            {
                key_.set(new object[] { "*SCORD*", "VIEW" });
                Main.cfgSet(key_, 32);
                object[] keys = new object[0];
                sd.getKeyList(ref keys);
                for (int i = 0; i < keys.Length; i++)
                {
                    if (keys[i].GetType() == typeof(Int32))
                    {
                        key_.set(new object[] { i, "BT", "TYPE" });
                        if (sd != null && sd.get(key_) != null)
                        {
                            sd.get(key_, ref typ1);
                            key_.set(new object[] { "BT", i, "BT", "VIEW" });
                            dta.set(key_, 32);
                        }
                    }
                }
                defaults();
            }
            else if (key == "view2")
            {
                key_.set(new object[] { "*SCORD*", "VIEW" });
                Main.cfgSet(key_, 2);
                object[] keys = new object[0];
                sd.getKeyList(ref keys);
                for (int i = 0; i < keys.Length; i++)
                {
                    if (keys[i].GetType() == typeof(Int32))
                    {
                        key_.set(new object[] { i, "BT", "TYPE" });
                        if (sd != null && sd.get(key_) != null)
                        {
                            sd.get(key_, ref typ1);
                            key_.set(new object[] { "BT", i, "BT", "VIEW" });
                            dta.set(key_, 2);
                        }
                    }
                }
                defaults();
            }
            else if (key == "view34")
            {
                key_.set(new object[] { "*SCORD*", "VIEW" });
                Main.cfgSet(key_, 34);
                object[] keys = new object[0];
                sd.getKeyList(ref keys);
                for (int i = 0; i < keys.Length; i++)
                {
                    if (keys[i].GetType() == typeof(Int32))
                    {
                        key_.set(new object[] { i, "BT", "TYPE" });
                        if (sd != null && sd.get(key_) != null)
                        {
                            sd.get(key_, ref typ1);
                            key_.set(new object[] { "BT", i, "BT", "VIEW" });
                            dta.set(key_, 34);
                        }
                    }
                }
                defaults();
            }
            else if (key == "view3")
            {
                key_.set(new object[] { "*SCORD*", "VIEW" });
                Main.cfgSet(key_, 3);
                object[] keys = new object[0];
                sd.getKeyList(ref keys);
                for (int i = 0; i < keys.Length; i++)
                {
                    if (keys[i].GetType() == typeof(Int32))
                    {
                        key_.set(new object[] { i, "BT", "TYPE" });
                        if (sd != null && sd.get(key_) != null)
                        {
                            sd.get(key_, ref typ1);
                            key_.set(new object[] { "BT", i, "BT", "VIEW" });
                            dta.set(key_, 3);
                        }
                    }
                }
                defaults();
            }
            else if (key == "clamp")
            {
                // A checked box stores 1 and an unchecked box removes the key, because defaults()
                // only tests whether the key exists.
                key_.set(new object[] { "", "CLAMP" });

                if (chk_clamp.Checked)
                    dta.set(key_, 1);
                else
                    dta.set(key_, null);
                defaults();
            }
            else if (key == "hide")
            {
                key_.set(new object[] { "", "HIDE" });

                if (chk_hide.Checked)
                    dta.set(key_, 1);
                else
                    dta.set(key_, null);
                defaults();
            }
            else if (key == "explode")
            {
                // Return codes tell the caller what to do after the dialog closes: 4 here, 2 for
                // "dist", 3 for "object" and 103 for a restore the user chose to finish.
                m_ret = 4;
                // Close() returns to this method, and the data pointer is still closed at the end
                // of action().
                this.Close();
            }
            else if (key == "bt")
            {
                // The keys come from sd, the same list that defaults() sorted and wrote back
                // before filling lb_bt.
                object[] keys = new object[0];
                sd.getKeyList(ref keys);
                // The list box holds one row per key in sorted key order, as built in defaults(),
                // so the row index maps straight to the key at the same position.
                int index = (Int32)keys[lb_bt.SelectedIndex];
                key_.set(new object[] { "*SCORD*", "ACT_BT" });
                // The active index is stored even when it matches the previous one.
                Main.cfgSet(key_, index);
                // Redraws only when the selection actually moved; defaults() sets SelectedIndex
                // itself, and an unconditional redraw here would repeat for nothing.
                if (index != int.MaxValue && index != act_bt)
                    defaults();
            }
            else if (key == "add")
            {
                // Rebuilds the part list with consecutive keys and inserts a copy of the active
                // entry right after it. Example: keys 0,1,2 with entry 1 active give 0,1, a copy
                // of 1 as 2, and the old 2 as 3; the new entry 2 becomes active.
                DataItem SD2 = new DataItem();
                // i0 is the next key of the rebuilt list, and i2 records where the inserted entry
                // went.
                int i0 = 0;
                int i2 = 0;
                object[] keys = new object[0];
                sd.getKeyList(ref keys);
                for (int i = 0; i < keys.Length; i++)
                {
                    if (keys[i].GetType() == typeof(Int32))
                    {
                        // d1 is only filled when the entry exists in dta; the active entry is then
                        // inserted a second time from this value.
                        DataItem d1 = null;
                        key_.set(new object[] { "BT", (int)keys[i] });
                        if (dta != null && dta.get(key_) != null)
                        {
                            d1 = dta.get(key_);
                            // Existing entries are renumbered from 0 in list order, which closes
                            // any gaps between keys.
                            key_.set(i0);
                            SD2.set(key_, d1);
                            i0++;
                        }
                        if ((int)keys[i] == act_bt)
                        {
                            // Entry 0 is the base part and is not copied; a clamping length of 0.0
                            // is inserted after it instead.
                            if (act_bt == 0)
                            {
                                key_.set(new object[] { i0, "DX" });
                                SD2.set(key_, 0.0);
                            }
                            else
                            {
                                key_.set(i0);
                                SD2.set(key_, d1);
                            }
                            // Example: act_bt 0 with keys 0 and 1 keeps entry 0 as key 0, inserts
                            // a clamping length of 0.0 as key 1 and moves the old entry 1 to key
                            // 2; i2 = 1 becomes active.
                            i2 = i0;
                            i0++;
                        }
                    }
                }
                if (dta != null)
                {
                    key_.set("BT");
                    // The rebuilt list replaces the whole stored "BT" list in one write.
                    dta.set(key_, SD2);
                    // The new entry must not carry the BT0 mark of the entry it was copied from.
                    key_.set(new object[] { "BT", i2, "BT0" });
                    dta.set(key_, null);
                }
                key_.set(new object[] { "*SCORD*", "ACT_BT" });
                Main.cfgSet(key_, i2);
                defaults();
            }
            else if (key == "rem")
            {
                // Entry 0 can never be removed; the context menu also disables removal for it.
                if (act_bt != 0)
                {
                    // Rebuilds the list without the active entry, renumbering the rest from 0
                    // without gaps.
                    DataItem SD2 = new DataItem();
                    // i2 counts the kept entries and gives the next key. i3 takes the list
                    // position of the removed entry.
                    int i2 = 0;
                    int i3 = 0;
                    object[] keys = new object[0];
                    sd.getKeyList(ref keys);
                    for (int i = 0; i < keys.Length; i++)
                    {
                        if (keys[i].GetType() == typeof(Int32))
                        {
                            if ((int)keys[i] != act_bt)
                            {
                                DataItem d1 = new DataItem();
                                key_.set(new object[] { "BT", (int)keys[i] });
                                if (dta != null && dta.get(key_) != null)
                                {
                                    // Only entries found in dta are kept; a key without data there
                                    // is left out of the rebuilt list.
                                    d1 = dta.get(key_);
                                    key_.set(i2);
                                    SD2.set(key_, d1);
                                    i2++;
                                }
                            }
                            else
                            {
                                i3 = i;
                            }
                        }
                    }
                    // val ends as the largest key of the rebuilt list, so the new active index
                    // stays in range. Example: keys 0..3 with 3 removed leave 0..2, and active 3
                    // becomes min(3, 2) = 2.
                    int val = int.MaxValue;
                    keys = new object[0];
                    SD2.getKeyList(ref keys);
                    for (int i = 0; i < keys.Length-1; i++)
                    {
                        if (keys[i].GetType() == typeof(Int32))
                            val = Math.Max((int)keys[i], (int)keys[i + 1]);
                    }
                    //EINSPANNUNG DARF NICHT AN ERSTER STELLE STEHEN !!
                    i3 = Math.Min(i3, val);
                    if (dta != null)
                    {
                        key_.set("BT");
                        // The rebuilt list replaces the stored one only when a pointer exists.
                        dta.set(key_, SD2);
                    }
                    key_.set(new object[] { "*SCORD*", "ACT_BT" });
                    Main.cfgSet(key_, i3);
                    defaults();
                }
            }
            else if (key == "up")
            {
                // Swaps the active entry with the one above it. Both entries are copied into new
                // DataItems before writing, so neither write changes the other. The context menu
                // only offers this from index 2 on, so entry 0 never moves.
                int index = act_bt - 1;
                // Example: act_bt 3 swaps entries 2 and 3, and index 2 becomes active so the
                // selection follows the moved entry.
                DataItem tmp1 = null;
                key_.set(new object[] { "BT", index });
                // tmp1 stays null when the entry above has no data, and the second write then
                // stores null at the active position.
                if (dta != null && dta.get(key_) != null)
                    tmp1 = new DataItem(dta.get(key_));
                key_.set(new object[] { "BT", act_bt });
                if (dta != null && dta.get(key_) != null)
                {
                    DataItem tmp2 = new DataItem(dta.get(key_));
                    key_.set(new object[] { "BT", index });
                    dta.set(key_, tmp2);
                    key_.set(new object[] { "BT", act_bt });
                    dta.set(key_, tmp1);
                }
                key_.set(new object[] { "*SCORD*", "ACT_BT" });
                // The active index moves with the entry, so the list selection stays on it.
                Main.cfgSet(key_, index);
                defaults();
            }
            else if (key == "down")
            {
                // Swaps the active entry with the one below it; the context menu only offers this
                // for entries after 0 and before the last one.
                int index = act_bt + 1;
                // Example: act_bt 1 swaps entries 1 and 2 and makes 2 active.
                DataItem tmp1 = null;
                key_.set(new object[] { "BT", index });
                if (dta != null && dta.get(key_) != null)
                    tmp1 = new DataItem(dta.get(key_));
                key_.set(new object[] { "BT", act_bt });
                if (dta != null && dta.get(key_) != null)
                {
                    DataItem tmp2 = new DataItem(dta.get(key_));
                    key_.set(new object[] { "BT", index });
                    dta.set(key_, tmp2);
                    key_.set(new object[] { "BT", act_bt });
                    dta.set(key_, tmp1);
                }
                key_.set(new object[] { "*SCORD*", "ACT_BT" });
                Main.cfgSet(key_, index);
                defaults();
            }
            else if (key == "type")
            {
                String type1 = "";
                object[] keys1 = new object[0];
                // keys1 holds the source keys in the same order that defaults() used to fill
                // cb_type.
                sc.getKeyList(ref keys1);
                int index = int.MaxValue;
                // The combo box rows were inserted in the key order of the sources, as in
                // defaults(), so the row index picks the type key at the same position.
                index = cb_type.SelectedIndex;
                if (index != Int32.MaxValue)
                    type1 = keys1[index].ToString();
                // The current length is kept so it can carry over when the entry becomes a
                // clamping length or a drilling.
                double len2 = double.MaxValue;
                // len2 is read through sd with list-relative keys: Y inside a drilling's part
                // data, and DX beside a clamping length.
                if (typ1 == "DRILL")
                {
                    key_.set(new object[] { act_bt, "BT", "Y" });
                    sd.get(key_, ref len2);
                }
                else if (typ1 == "DX")
                {
                    key_.set(new object[] { act_bt, "DX" });
                    sd.get(key_, ref len2);
                }
                // Choosing the type the entry already has leaves the data unchanged.
                if (type1 != typ1)
                {
                    if (type1 == "DX")
                    {
                        // Switching to a clamping length drops the whole entry and keeps only its
                        // length, or 0.0 when there was none.
                        key_.set(act_bt);
                        // Setting the entry to null removes its part data together with XROT, XMIR
                        // and any DX value.
                        sd.set(key_, null);
                        key_.set(new object[] { act_bt, "DX" });
                        // Example: a drilling with Y = 40.0 switched to a clamping length becomes
                        // an entry holding only DX = 40.0. An entry without a length gets DX =
                        // 0.0.
                        if (len2 != double.MaxValue)
                            sd.set(key_, len2);
                        else
                            sd.set(key_, 0.0);
                        key_.set("BT");
                        // The edited list is written back only when the object already holds a
                        // "BT" list.
                        if (dta != null && dta.get(key_) != null)
                            dta.set(key_, sd);
                        defaults();
                    }
                    else if (type1 == "DIN")
                    {
                        // Globale Variable setzen
                        String[] _stack1 = new String[1];
                        // The norm dialog only offers parts that pass this filter; the filter is
                        // cleared again after the dialog so other callers do not inherit it.
                        _stack1[0] = "BAR";
                        key_.set(new object[] { "*NORM_PARM*", "FILTER" });
                        // The filter reaches the norm dialog through the global setting, not
                        // through an argument.
                        Main.cfgSet(key_, _stack1);
                        CysatorDlgEnv env = new CysatorDlgEnv();
                        // A result of 1 marks a confirmed norm dialog; only then is the entry
                        // replaced.
                        if (MfcDlg.Din(env, 0, false) == 1)
                        {
                            DataItem _scord_0 = Main.normGen();
                            // Example: with view 2 the new part stores VIEW 0; with view 33 it
                            // stores 33.
                            if (_scord_0 != null)
                                if (view == 2)
                                    _scord_0.set("VIEW", 0);
                                else
                                    _scord_0.set("VIEW", view);
                            // Clearing the entry first drops the old XROT, XMIR and DX values
                            // before the new part is stored under BT/act_bt/BT.
                            key_.set(new object[] { "BT", act_bt });
                            if (dta != null)
                                dta.set(key_, null);
                            key_.set(new object[] { "BT", act_bt, "BT" });
                            dta.set(key_, _scord_0);
                        }
                        key_.set(new object[] { "*NORM_PARM*", "FILTER" });
                        Main.cfgSet(key_, null);
                        defaults();
                    }
                    else if (type1 == "DRILL")
                    {
                        // The drilling dialog is seeded with the nominal size of the base part and
                        // the previous length, so a new drilling fits the connection.
                        String nd3 = "";
                        // The nominal size is taken from entry 0, the base part, whichever entry
                        // is active.
                        key_.set(new object[] { "BT", 0, "BT", "ND" });
                        dta.get(key_, ref nd3);
                        if (nd3.Length > 0)
                        {
                            DataItem mto = Main.drillNdSearch(nd3);
                            // A found drilling record replaces the whole *HZ_DRILL* setting;
                            // drillGen reads that setting after the dialog.
                            Main.cfgSet("*HZ_DRILL*", mto);
                        }
                        // A missing length (double.MaxValue) or a zero length is not written, so
                        // the Y setting keeps its current value.
                        if (len2 != double.MaxValue && len2 != 0)
                        {
                            key_.set(new object[] { "*HZ_DRILL*", "Y" });
                            Main.cfgSet(key_, len2);
                        }
                        // drillInit runs before the dialog is created, and the dialog is modal
                        // with this form as owner.
                        Main.drillInit();
                        CysatorDrillDlg dlg2 = new SolriNia.Dialoge.CysatorDrillDlg();
                        dlg2.ShowDialog(this);
                        // Only m_ret 1 replaces the entry; any other result leaves the list as it
                        // was, and the display is refreshed either way.
                        if (dlg2.m_ret == 1)
                        {
                            DataItem _bgr = Main.drillGen(Main.cfgGet("*HZ_DRILL*"));
                            // Unlike the norm branch, the current view is stored without
                            // remapping.
                            if (_bgr != null)
                                _bgr.set("VIEW", view);
                            key_.set(new object[] { "BT", act_bt });
                            if (dta != null)
                                dta.set(key_, null);
                            key_.set(new object[] { "BT", act_bt, "BT" });
                            dta.set(key_, _bgr);
                        }
                        defaults();
                    }
                }
            }
            else if (key == "edit")
            {
                // Edits the active part in its own dialog. ORIG is set on the data handed to the
                // dialog and removed from the result again, so it is never stored in the part.
                String typ2 = "";
                // typ2 is read only to pass a stored norm part through normVorgabe and
                // normObjRelease before it is edited.
                key_.set(new object[] { "BT", act_bt, "BT", "TYPE" });
                dta.get(key_, ref typ2);
                if (typ2 == "DIN")
                {
                    DataItem tmp2 = null;
                    key_.set(new object[] { "BT", act_bt, "BT" });
                    tmp2 = dta.get(key_);
                    if (tmp2 != null)
                        Main.normObjRelease(FCN_LST.normVorgabe(tmp2));
                }
                key_.set(new object[] { "BT", act_bt, "BT" });
                DataItem tmp3 = dta.get(key_);
                // An empty part has no TYPE, so neither branch below runs and nothing is written.
                if (tmp3 == null)
                    tmp3 = new DataItem();
                tmp3.set("ORIG", 1);
                String typ3 = "";
                tmp3.get("TYPE", ref typ3);
                DataItem _bgr4 = null;
                if (typ3 == "DIN")
                {
                    FCN_LST.normVorgabe(tmp3);
                    String[] _stack1 = new String[0];
                    key_.set(new object[] { "*NM*", "STACK" });
                    Main.cfgGet(key_, ref _stack1);
                    key_.set(new object[] { "*NORM_PARM*", "FILTER" });
                    String[] _stack2 = new String[1];
                    // The filter is the opposite of the first entry of the stored norm stack:
                    // "BAR" when it is "PIECE", otherwise "PIECE".
                    if (_stack1 != null && _stack1.Length > 0 && _stack1[0] == "PIECE")
                    {
                        _stack2[0] = "BAR";
                        Main.cfgSet(key_, _stack2);
                    }
                    else
                    {
                        _stack2[0] = "PIECE";
                        Main.cfgSet(key_, _stack2);
                    }
                    CysatorDlgEnv env = new CysatorDlgEnv();
                    // The part, marked with ORIG, is handed to the norm dialog through the
                    // environment object.
                    env.pCplEditData2 = tmp3;
                    if (MfcDlg.Din(env, 0, false) == 1)
                    {
                        DataItem _tname = Main.normGen();
                        if (_tname != null)
                            _tname.set("ORIG", null);
                        // The filter is cleared on both outcomes of the norm dialog.
                        key_.set(new object[] { "*NORM_PARM*", "FILTER" });
                        Main.cfgSet(key_, null);
                        _bgr4 = new DataItem(_tname);
                    }
                    else
                    {
                        key_.set(new object[] { "*NORM_PARM*", "FILTER" });
                        Main.cfgSet(key_, null);
                    }
                }
                else if (typ3 == "DRILL")
                {
                    // Existing drilling settings are merged with the part's data so values the
                    // part does not hold keep their current settings.
                    DataItem drill1 = Main.cfgGet("*HZ_DRILL*");
                    if (drill1 != null)
                    {
                        drill1.mergeFrom(tmp3, true);
                        Main.cfgSet("*HZ_DRILL*", drill1);
                    }
                    else
                        Main.cfgSet("*HZ_DRILL*", tmp3);

                    Main.drillInit();
                    CysatorDlgEnv env = new CysatorDlgEnv();
                    CysatorDrillDlg dlg1 = new SolriNia.Dialoge.CysatorDrillDlg();
                    dlg1.ShowDialog();
                    if (dlg1.m_ret == 1)
                    {
                        _bgr4 = null;
                        // drillGen rebuilds the part from the *HZ_DRILL* setting as it stands
                        // after the dialog.
                        _bgr4 = Main.drillGen(Main.cfgGet("*HZ_DRILL*"));
                        if (_bgr4 != null)
                            _bgr4.set("ORIG", null);
                    }
                }
                // Nothing is stored or redrawn when the edit was cancelled or the type was neither
                // DIN nor DRILL.
                if (_bgr4 != null)
                {
                    key_.set(new object[] { "BT", act_bt, "BT" });
                    if (dta != null)
                        dta.set(key_, _bgr4);
                    String[] _stack1 = new String[0];
                    // normScordp fills _stack1 for the new part; an empty result skips the AXIS
                    // update below.
                    Main.normScordp(_bgr4, ref _stack1);
                    // Only when the base part has changed and carries stacks: every entry whose
                    // stack appears among the base part's stacks gets its AXIS index.
                    if (act_bt == 0 && _stack1 != null && _stack1.Length > 0)
                    {
                        String[][] tmp2 = new String[0][];
                        Main.normScordStacks(_bgr4, ref tmp2);
                        //UnterSucheTabellenindex
                        int _nl_index = int.MaxValue;
                        if (_bgr4 != null)
                            _bgr4.get(key_, ref _nl_index);
                        key_.set("BT");
                        DataItem SD3 = dta.get(key_);
                        object[] keys2 = new object[0];
                        if (SD3 != null)
                            SD3.getKeyList(ref keys2);
                        // The loop walks list positions, and only integer keys are considered.
                        for (int i = 0; i < keys2.Length; i++)
                        {
                            if (keys2[i].GetType() == typeof(int))
                            {
                                key_.set(new object[] { "BT", i, "BT", "STACK" });
                                String[] _stack2 = new String[0];
                                dta.get(key_, ref _stack2);
                                if (tmp2.Length > 0 && CplArray.Contains<string>(tmp2, _stack2) && _nl_index != int.MaxValue)
                                {
                                    key_.set(new object[] { "BT", keys2[i], "BT", "AXIS" });
                                    dta.set(key_, _nl_index);
                                }
                            }
                        }
                    }
                    defaults();
                }

            }
            else if (key == "reset1")
            {
                // scordReset works on the open pointer, so its changes are already in the data
                // when defaults() reads it.
                FCN_LST.scordReset(dta);
                defaults();
            }
            else if (key == "xrot")
            {
                // XROT lies on the list entry beside the part data (BT/n/XROT), where defaults()
                // reads it as {order, XROT}.
                key_.set(new object[] { "BT", act_bt, "XROT" });
                if (chk_xrot.Checked)
                    dta.set(key_, 1);
                else
                    dta.set(key_, null);
                defaults();
            }
            else if (key == "xmir")
            {
                key_.set(new object[] { "BT", act_bt, "XMIR" });
                if (chk_xmir.Checked)
                    dta.set(key_, 1);
                else
                    dta.set(key_, null);
                defaults();
            }
            else if (key == "islen")
            {
                // Unlike XROT and XMIR, ISLEN lies inside the part data (BT/n/BT/ISLEN).
                key_.set(new object[] { "BT", act_bt, "BT", "ISLEN" });
                // The box is shown checked when ISLEN is absent (see defaults()), so unchecking it
                // sets ISLEN and checking it removes the key.
                if (!chk_islen.Checked)
                    dta.set(key_, 1);
                else
                    dta.set(key_, null);
                defaults();
            }
            else if (key == "dx")
            {
                // len3 starts at the current value, so if getVal leaves it untouched, nothing is
                // written.
                double len3 = len1;
                tb_dx.getVal(ref len3);
                // Writes and redraws only when the value really changed; Validating fires on every
                // focus loss of a modified box.
                if (len3 != len1)
                {
                    // Example: stored 20.0 and typed 25 give len3 = 25.0, which differs from 20.0,
                    // so the value is written and the dialog redrawn; typing 20 again changes
                    // nothing.
                    if (typ1 == "DRILL")
                    {
                        key_.set(new object[] { "BT", act_bt, "BT", "Y" });
                        dta.set(key_, len3);
                    }
                    else
                    {
                        key_.set(new object[] { "BT", act_bt, "DX" });
                        dta.set(key_, len3);
                    }
                    defaults();
                }
            }
            else if (key == "dist")
            {
                m_ret = 2;
                Close();
            }
            else if (key == "restore")
            {
                // Entity and matrix of the base part are saved before the restore and written back
                // afterwards, so the fetched connection stays on the same object and position.
                key_.set(new object[] { "BT", 0, "E" });
                Ename tname2 = new Ename();
                dta.get(key_, ref tname2);
                key_.set(new object[] { "BT", 0, "MTX" });
                Matrix3d _M0 = new Matrix3d();
                dta.get(key_, ref _M0);
                int mb_ret1 = 0;
                // The form's handle is passed as a 32-bit integer, as in the other LspDlg calls
                // with a handle.
                mb_ret1 = LspDlg.ObjRestore("SCORD", 1, this.Handle.ToInt32());
                // Result 2 closes the dialog with code 103. Any other result keeps it open and
                // writes the saved E and MTX back.
                if (mb_ret1 == 2)
                {
                    m_ret = 103;
                    this.Close();
                }
                else
                {
                    key_.set(new object[] { "BT", 0, "E" });
                    dta.set(key_, tname2);
                    key_.set(new object[] { "BT", 0, "MTX" });
                    dta.set(key_, _M0);
                    defaults();
                }
            }
            else if (key == "save")
            {
                // The label and the display are refreshed only when ObjSave reports success.
                if (LspDlg.ObjSave("SCORD"))
                {
                    bgr_label.Text = Main.lobjLabel(org, "-1");
                    defaults();
                }
            }
            else if (key == "object")
            {
                m_ret = 3;
                this.Close();
            }
            else if (key == "import")
            {
                // Imports for the SCORD object type, then rebuilds the display from the data as it
                // is afterwards.
                LspDlg.dwgDictImport("SCORD");
                defaults();
            }
            else if (key == "lib")
            {
                // The library dialog is initialised for the SCORD type first, then opened with
                // this form's handle.
                LspDlg.ObjLib1Init("SCORD");
                LspDlg.ObjLib1(this.Handle.ToInt32());
                defaults();
            }
            else if (key == "ate")
            {
                // The catalog selection is initialised for the SCORD type before it opens; the
                // display is refreshed whatever the user chose.
                LspDlg.AteSelectInit("SCORD");
                bool tempo = false;
                tempo = LspDlg.AteSelect(this.Handle.ToInt32());
                defaults();
            }
            else if (key == "reset")
            {
                DataItem data = new DataItem();
                key_.set(new object[] { "", "TYPE" });
                data.set(key_, "SCORD");
                // Replaces the whole data with just the type marker before scordInit rebuilds it,
                // so no old part survives a reset.
                dta.set(null, data);
                Main.scordInit(dta);
                defaults();
            }
            else if (key == "country")
            {
                // The code comes from the selected row. The new country is stored before the label
                // is translated, so defaults() reads it back.
                String crt = cb_country.getCountryCode(cb_country.SelectedIndex);
                key_.set(new object[] { "*SCORD*", "COUNTRY" });
                Main.cfgSet(key_, crt);
                // The label text is only translated again when the country actually changed.
                if (crt != country)
                    tb_label.Text = Main.bezGet(label, crt);
                defaults();
            }
            else if (key == "label_edit")
            {
                String cnty = btn_label_edit.Clicked(label, country);
                // An empty result means the label edit was cancelled, and the stored label is
                // kept.
                if (cnty.Length > 0)
                {
                    key_.set(new object[] { "", "LABEL" });
                    dta.set(key_,cnty);
                }
                tb_label.Text = Main.bezGet(label, cnty);
                bgr_label.Text = Main.lobjLabel(org, "-1");
                defaults();
            }
            else if (key == "label")
            {
                // label is passed by reference, so the stored value is whatever Validate leaves in
                // it for the current country.
                tb_label.Validate(ref label, country);
                key_.set(new object[] { "", "LABEL" });
                dta.set(key_, label);
                bgr_label.Text = Main.lobjLabel(org, "-1");
                defaults();
            }
            else if (key == "order")
            {
                // Example: the text "  A-100 " is shown and stored as "A-100".
                String order = tb_order.Text;
                // An empty char array makes TrimStart and TrimEnd remove white space.
                order = order.TrimStart(new char[0]);
                order = order.TrimEnd(new char[0]);
                tb_order.Text = order;
                key_.set(new object[] { "", "ORDER" });
                dta.set(key_, order);
                bgr_label.Text = Main.lobjLabel(org, "-1");
                defaults();
            }
            else if (key == "txtgen")
            {
                if (Main.editObj(ref org, "SCORD"))
                {
                    // Text generation gets its own pointer in a using block, so it is released
                    // even when the dialog throws; the shared pointer is still closed at the end.
                    using (DtaFilePointer _scord_0 = DtaFilePointer.open(DtaType.kScord_Lobj, DtaFilePointer.kReadWrite, org, ""))
                    {
                        // openDlg receives the object type and the second pointer, which the using
                        // block closes when it ends.
                        btn_txtgen.openDlg("SCORD", _scord_0);
                    }
                }
            }
            // Reached by every branch, including those that already called Close().
            DtaFilePointer.close(ref dta);
        }
        /// <summary>
        /// Rebuilds the whole dialog from the stored data: part list, type, length, options, view
        /// buttons and preview. It also writes back the corrected active index, view, country and
        /// part list. While it runs, action() ignores the change events it raises.
        /// </summary>
        private void defaults()
        {
            // Set as the first step, so every control change below is ignored by action().
            m_defaults_is_running = true;
            #region Get
            bool b = false;
            bool v_ai = false;
            DataKey key = new DataKey();
            key.set(new object[] { "*SCORD*", "COUNTRY" });
            String cnty = "";
            // Uses the same country fallback as action(): the dialog's own setting first, then the
            // global code.
            Main.cfgGet(key, ref cnty);
            if (cnty.Length == 0)
                Main.cfgGet("_COUNTRY", ref cnty);
            //Org
            Ename org = new Ename();
            // Without an edited object, OrgRef stays default-constructed and every read below goes
            // through it.
            DtaFilePointer OrgRef = new DtaFilePointer();
            if (Main.editObj(ref org, "SCORD"))
                OrgRef = DtaFilePointer.open(DtaType.kScord_Lobj, DtaFilePointer.kReadWrite, org, null);
            key.set(new object[] { "*SCORD*", "MODE" });
            String mode = "";
            Main.cfgGet(key, ref mode);
            int nCrtSel = int.MaxValue;
            int nSCrtSel = int.MaxValue;
            String tempo = "";
            #endregion
            // Administration controls are only updated in ADMIN mode. selectCountry moves the
            // combo box without starting a new command, because its change event is dropped by the
            // running flag.
            if (mode == "ADMIN")
            {
                //Treffer Crt Code/Country
                cb_country.selectCountry(cnty);
                //Einspannung
                b = false;
                v_ai = false;
                key.set(new object[] { "BT", 0, "E" });
                if (OrgRef.get(key) != null)
                    b = true;
                key.set(new object[] { "BT", 0, "BT0" });
                if (OrgRef.get(key) != null)
                    v_ai = true;
                // The object can only be picked while the base part is neither bound to an entity
                // (E) nor marked BT0; in a sub dialog it can never be picked.
                if (b || v_ai)
                {
                    btn_object.Enabled = false;
                    btn_lib.Enabled = true;
                    btn_ate.Enabled = true;
                }
                else 
                {
                    btn_object.Enabled = !isSubDlg();
                    btn_lib.Enabled = true;
                    btn_ate.Enabled = true;
                }
            }

            //Einspannung
            b = false;
            // The same E and BT0 tests run again outside the ADMIN branch, because btn_explode is
            // updated in both modes.
            v_ai = false;
            key.set(new object[] { "BT", 0, "E" });
            if (OrgRef.get(key) != null)
                b = true;
            key.set(new object[] { "BT", 0, "BT0" });
            if (OrgRef.get(key) != null)
                v_ai = true;
            // Explode is only offered once the base part is bound to an entity or marked BT0.
            if (b || v_ai)
            {
                btn_explode.Enabled = true;
            }
            else
            {
                btn_explode.Enabled = false;
            }
            //Sources
            DataItem Sources = new DataItem();
            Sources = Cysator.scordScources();
            // A missing sources map becomes an empty one, so cb_type simply stays empty.
            if (Sources == null)
                Sources = new DataItem();
            DataItem fcn = new DataItem();
            //Einspannung
            key.set("BT");
            if (OrgRef.get(key) != null)
            {
                // fcn holds the list read from the object; it is edited below and written back as
                // a whole.
                fcn = OrgRef.get(key);
                if (fcn == null) fcn = new DataItem();
            }
            else
            {
                // Without a stored part list the dialog starts with a single clamping length of
                // 0.0, so the list is never empty.
                key.set(new object[] { 0, "DX" });
                fcn.set(key, 0.0);
            }
            // Sorting makes the key order the part order; list rows, combo rows and the "bt" and
            // "type" commands all rely on it.
            fcn.sort(true);
            //Actual StandardTeil, Length
            key.set(new object[] { "*SCORD*", "ACT_BT" });
            int order = int.MaxValue;
            Main.cfgGet(key, ref order);
            // Example: ACT_BT 5 with list keys 0, 1 and 2 finds no entry 5, so order falls back to
            // 0.
            key.set(order);
            // A missing or stale active index falls back to the first key of the list.
            if (!(order != int.MaxValue && fcn.get(key) != null))
            {
                object[] keys0 = new object[0];
                fcn.getKeyList(ref keys0);
                if (keys0.Length > 0)
                    order = (int)keys0[0];
            }
            key.set(new object[] { 0, "BT" });
            DataItem n3 = null;
            // n3 is the base part's data (entry 0, subkey BT), or null when entry 0 holds only a
            // length.
            n3 = fcn.get(key);
            String nd4 = "";
            // The nominal size shown and used below always comes from the base part, entry 0.
            if (n3 != null)
                nd4 = Main.normNdNdx(n3);
            // The active entry's type, with "DX" for an entry without part data, as in action().
            String typ1 = "";
            key.set(new object[] { order, "BT", "TYPE" });
            fcn.get(key, ref typ1);
            if (typ1.Length == 0)
                typ1 = "DX";
            // OK is only possible once the base part is a norm part, or when another entry is
            // active.
            if (order == 0 && typ1 != "DIN")
                btn_OK.Enabled = false;
            else
                btn_OK.Enabled = true;
            // dx repeats the ISLEN test from action() for the active entry.
            bool dx = false;
            int view1 = int.MaxValue;
            key.set(new object[] { order, "BT", "ISLEN" });
            if (order != int.MaxValue && fcn != null && fcn.get(key) != null)
                dx = true;
            key.set(new object[] { "", "LABEL" });
            String label = "";
            OrgRef.get(key, ref label);
            key.set(new object[] { "", "ORDER" });
            String article = "";
            OrgRef.get(key, ref article);
            lUnit dst_unit = lUnit.kMillimeter;
            dst_unit = Main.acadUnitGet();
            // Starts at 1.0; acad_unit_cv sets the factor through ref for the conversion from
            // millimetres to the drawing unit.
            double src_dst_cv = 1.0;
            // Stored lengths are in millimetres; this factor converts them to drawing units for
            // display.
            Main.acad_unit_cv(ref src_dst_cv, lUnit.kMillimeter, dst_unit);
            int _end = int.MaxValue;
            object[] keys = new object[0];
            fcn.getKeyList(ref keys);
            // _end ends as the largest integer key, the last part position.
            for (int i = 0; i < keys.Length - 1; i++)
            {
                if (keys[i].GetType() == typeof(int))
                    _end = Math.Max((int)keys[i], (int)keys[i + 1]);
            }
            // view1 starts with the base part's stored view, and stays int.MaxValue when there is
            // none.
            if (n3 != null)
                n3.get("VIEW", ref view1);
            Ename ename = new Ename();
            key.set(new object[] { "*SCORD*", "ORIG" });
            bool ret = Main.cfgGet(key, ref ename);
            int pview = int.MaxValue;
            if (m_projects > 0)
            {
                // The original's own VIEW is read into pview through a temporary pointer, which is
                // closed right away.
                DtaFilePointer lobj = DtaFilePointer.open(DtaType.kLobj, DtaFilePointer.kReadWrite, ename, null);
                lobj.lobjGet("VIEW", ref pview);
                DtaFilePointer.close(ref lobj);
            }
            //View Set
            keys = new object[0];
            fcn.getKeyList(ref keys);
            object[] keys1 = new object[0];
            // With a single entry, keys1 stays empty and the loop below does nothing.
            if (keys.Length > 1)
            {
                // keys1 is the key list without its first key (the base part), which is handled
                // above.
                keys1 = new object[keys.Length - 1];
                for (int i = 1; i < keys.Length; i++)
                    keys1[i - 1] = keys[i];
            }
            foreach(int i in keys1)
            {
                key.set(new object[] { i, "BT", "VIEW" });
                int view1_n = int.MaxValue;
                fcn.get(key, ref view1_n);
                if (view1_n != int.MaxValue)
                {
                    // The view of the base part wins; otherwise the first other part with a stored
                    // view sets it.
                    view1 = (view1 == int.MaxValue) ? view1_n : view1;
                }
                //nd getSelsct
                key.set(new object[] { i, "BT" });
                DataItem d4 = fcn.get(key);
                if (d4 != null)
                {
                    String nd4_ = "";
                    if (d4 != null)
                        d4.get("ND", ref nd4_);
                    String nd4_1 = "";
                    // Parts whose nominal size differs from the base part get the matching size
                    // searched for them, so all parts follow the base part's size.
                    if (nd4_ != nd4)
                    {
                        if (Main.normNdSearch(ref nd4_1, d4, nd4))
                        {
                            // The found size is written into the entry's part data in fcn, which
                            // is stored back further down. Example: base size A and a part with
                            // size B get whatever normNdSearch finds for A.
                            key.set(new object[] { i, "BT", "ND" });
                            fcn.set(key, nd4_1);
                        }
                    }
                }
            }
            // With no view on any part, the top-left default 0 is used and then stored.
            if (view1 == int.MaxValue)
                view1 = 0;
            #region Disp
            //Keys
            key.set(new object[] { "*SCORD*", "COUNTRY" });
            // The values actually used are stored: the resolved country, the corrected active
            // index and the chosen view, so action() reads the same state next time.
            Main.cfgSet(key, cnty);
            key.set(new object[] { "*SCORD*", "ACT_BT" });
            Main.cfgSet(key, order);
            key.set(new object[] { "*SCORD*", "VIEW" });
            Main.cfgSet(key, view1);
            key.set("BT");
            // Writes the part list back so the seeded entry and updated nominal sizes are kept.
            OrgRef.set(key, fcn);
            if (mode == "ADMIN")
            {
                if (nCrtSel != int.MaxValue)
                    cb_country.SelectedIndex = nCrtSel;
                else if (nSCrtSel != int.MaxValue)
                    cb_country.SelectedIndex = nSCrtSel;
                tb_label.Text = Main.bezGet(label, cnty);
                tb_order.Text = article;
                lbl_name.setTxt(OrgRef);
                lbl_prodsys.setTxt(OrgRef);
            }
            if (mode == "BGR")
            {
                lbl_ndx.Text = (nd4.Length > 0) ? nd4 : "";
            }
            bgr_label.Text = Main.lobjLabel(org, "-1");
            //Table
            bool cons = false;
            keys = new object[0];
            fcn.getKeyList(ref keys);
            // The rows are rebuilt from scratch on every run.
            lb_bt.Items.Clear();
            double NL = double.MaxValue;
            // Each key gives one row: a part shows its generated text, a clamping length shows the
            // label and the converted length. Rows are inserted at the key's position, so row and
            // key order stay the same.
            for (int i = 0; i < keys.Length; i++)
            {
                //PlanText
                b = false;
                v_ai = false;
                key.set(new object[] { (int)keys[i], "BT" });
                // b and v_ai are reused for each row: b means the entry holds part data under BT,
                // and v_ai that a DX length was found.
                DataItem fcn_line = fcn.get(key);
                if (fcn_line != null)
                    b = true;
                if (fcn_line == null)
                    fcn_line = new DataItem();
                key.set(new object[] { i, "DX" });
                NL = double.MaxValue;
                fcn.get(key, ref NL);
                if (NL != double.MaxValue)
                    v_ai = true;
                if (b)
                {
                    int txtgen = 0;
                    String type = "";
                    fcn_line.get("TYPE", ref type);
                    // Drillings are passed a different text generation flag than other parts; the
                    // part's own text bits are added to either.
                    if (type == "DRILL")
                        txtgen = 4112 | Main.objTxtBit(fcn_line);
                    else
                        txtgen = 4096 | Main.objTxtBit(fcn_line);
                    // Text generation works on a new DataItem, so TXTGEN is set there and not on
                    // fcn_line.
                    DataItem txtgen_emp = new DataItem(fcn_line);
                    txtgen_emp.set("TXTGEN", txtgen);
                    String[] stack = new String[0];
                    String[] txt = new String[0];
                    // The text is generated in decimal format for the resolved country, and
                    // ldrTxtNrm turns the raw stack into lines.
                    if (Main.objTxtGen(ref stack, txtgen_emp, lFormat.kDecimal, false, cnty))
                        txt = Main.ldrTxtNrm(stack);
                    String con_tp = "";
                    fcn_line.get("CONS", ref con_tp);
                    if (type == "DRILL" && con_tp == "L")
                        cons = true; 
                    // Only the first generated line becomes the list row.
                    if (txt != null && txt.Length > 0)
                        lb_bt.Items.Insert(i, txt[0]);
                }
                else if (v_ai)
                {
                    String val_emp = Main.getMsg("CYSATOR_OBJ013", "Einspannung");
                    // Example: NL = 120 mm with a factor of 0.1 gives val = 12 before formatting.
                    double val = NL * src_dst_cv;
                    String val_sting = val.ToString();
                    lFormat val_format = (lFormat)getFormat();
                    // Two decimals are turned into a precision for the chosen format; the switch
                    // below may change both.
                    int val_prec = Main.precision(2, (lUnit)(-1), val_format);
                    // Architectural and fractional formats are capped at a denominator of 2^8 =
                    // 256. A value smaller than the finest fraction falls back to another format
                    // so it does not show as zero. Example: at precision 4 the finest step is 1/16
                    // = 0.0625, so 0.05 is shown in the fallback format.
                    switch (val_format)
                    {
                        case lFormat.kArchitectural:
                            val_prec = Math.Min(8, val_prec);
                            if (Math.Abs(val) > 0 && Math.Abs(val) < 1.0 / (1 << val_prec))
                                val_format = lFormat.kEngineering;
                            break;
                        case lFormat.kFractional:
                            val_prec = Math.Min(8, val_prec);
                            if (Math.Abs(val) > 0 && Math.Abs(val) < 1.0 / (1 << val_prec))
                                val_format = lFormat.kDecimal;
                            break;
                    }
                    // cplRtoS writes the formatted number into val_sting using the final format
                    // and precision.
                    Main.cplRtoS(ref val_sting, (double)val, val_format, val_prec);
                    val_emp += " " + val_sting;
                    lb_bt.Items.Insert(i, val_emp);
                }
            }
            //Get Current From Scources
            int _f_index1 = int.MaxValue;
            if (fcn != null)
            {
                keys = new object[0];
                fcn.getKeyList(ref keys);
                // Because the list is sorted, the position found for the active key is also its
                // row in lb_bt.
                for (int i = 0; i < keys.Length; i++)
                {
                    if (keys[i].GetType() == typeof(int))
                    {
                        if ((int)keys[i] == order)
                            _f_index1 = i;
                    }
                }
                // Selecting the row raises SelectedIndexChanged; the running flag keeps it from
                // starting another refresh.
                if (_f_index1 != int.MaxValue)
                    lb_bt.SelectedIndex = _f_index1;
            }
            //Table BT[n]
            cb_type.Items.Clear();
            keys = new object[0];
            Sources.getKeyList(ref keys);
            int _s_index1 = int.MaxValue;
            // Example: source keys "DX", "DIN" and "DRILL" with typ1 "DRILL" select row 2.
            for (int i = 0; i < keys.Length; i++)
            {
                tempo = "";
                Sources.get(keys[i], ref tempo);
                // Rows are added only for sources with a text; the "type" command maps rows to
                // keys by position.
                if (tempo.Length > 0)
                    cb_type.Items.Insert(i, tempo);
                // Only string keys are compared with the active type; other keys can add a row but
                // are never selected.
                if (keys[i].GetType() == typeof(string))
                    if ((String)keys[i] == typ1)
                        _s_index1 = i;
            }
            if (_s_index1 != int.MaxValue)
                cb_type.SelectedIndex = _s_index1;
            key.set(new object[] { order, "DX" });
            NL = double.MaxValue;
            fcn.get(key, ref NL);
            // A clamping length can be typed or picked in the drawing; parts are changed through
            // the edit button instead.
            if (NL != double.MaxValue)
            {
                // The stored millimetre value goes to the box, whose edit flags carry millimetres
                // as base unit.
                tb_dx.setVal(NL);
                tb_dx.Enabled = true;
                btn_edit.Enabled = false;
                btn_dist.Enabled = !isSubDlg();
            }
            else
            {
                tb_dx.Text = "";
                tb_dx.Enabled = false;
                btn_edit.Enabled = true;
                btn_dist.Enabled = false;
            }
            if (order != int.MaxValue && typ1 == "DRILL")
            {
                chk_islen.Visible = true;
                if (dx)
                    chk_islen.Checked = false;
                else
                    chk_islen.Checked = true;
                // For a drilling not marked as clamping, the box shows and edits its length "Y".
                if (!dx)
                {
                    key.set(new object[] { order, "BT", "Y" });
                    double len2 = double.MaxValue;
                    if (fcn.get(key, ref len2))
                    {
                        // For such a drilling the box shows Y instead of DX and stays editable,
                        // even though the branch above disabled it.
                        tb_dx.setVal(len2);
                    }
                    tb_dx.Enabled = true;
                    btn_dist.Enabled = true;
                }
            }
            else
            {
                chk_islen.Visible = false;
                chk_islen.Checked = false;
            }
            int[] style = new int[] { 0, 1, 2, 3, 32, 33, 34 };
            // An unknown view falls back to 0 and is stored, as in DlgInit.
            if (Array.IndexOf(style, view1) == -1)
            {
                view1 = style[0];
                key.set(new object[] { "*SCORD*", "VIEW" });
                Main.cfgSet(key, view1);
            }
            // With projections present, the 3D view is never offered. When the connection is bound
            // to an original in 3D, only 3D can be chosen.
            if (m_projects > 0)
            {
                btn_view1.Enabled = true;
                btn_view33.Enabled = true;
                btn_view0.Enabled = true;
                btn_view32.Enabled = true;
                btn_view2.Enabled = true;
                btn_view34.Enabled = true;
                btn_view3.Enabled = false;
            }
            else if(ret && view1 == 3)
            {
                btn_view1.Enabled = false;
                btn_view33.Enabled = false;
                btn_view0.Enabled = false;
                btn_view32.Enabled = false;
                btn_view2.Enabled = false;
                btn_view34.Enabled = false;
                btn_view3.Enabled = true;
                btn_flyout.Enabled = false;
            }
            else if(ret)
            {
                btn_view1.Enabled = true;
                btn_view33.Enabled = true;
                btn_view0.Enabled = true;
                btn_view32.Enabled = true;
                btn_view2.Enabled = true;
                btn_view34.Enabled = true;
                btn_view3.Enabled = false;
                btn_flyout.Enabled = true;
            }
            else
            {
                btn_view1.Enabled = true;
                btn_view33.Enabled = true;
                btn_view0.Enabled = true;
                btn_view32.Enabled = true;
                btn_view2.Enabled = true;
                btn_view34.Enabled = true;
                btn_view3.Enabled = true;
                btn_flyout.Enabled = true;
            }
            // All radio buttons are cleared, then exactly one is checked, since view1 was
            // validated above. Setting Checked does not raise Click, so no view command runs.
            btn_view1.Checked = false;
            btn_view33.Checked = false;
            btn_view0.Checked = false;
            btn_view32.Checked = false;
            btn_view2.Checked = false;
            btn_view34.Checked = false;
            btn_view3.Checked = false;
            if (view1 == 0) btn_view0.Checked = true;
            else if (view1 == 1) btn_view1.Checked = true;
            else if (view1 == 2) btn_view2.Checked = true;
            else if (view1 == 3) 
            { 
                // In 3D the flyout is disabled and closed, even when an earlier branch enabled it.
                btn_view3.Checked = true; 
                btn_flyout.Enabled = false; 
                panel_flyout.Visible = false;
            }
            else if (view1 == 32) btn_view32.Checked = true;
            else if (view1 == 33) btn_view33.Checked = true;
            else if (view1 == 34) btn_view34.Checked = true;
            if (mode == "BGR")
            {
                key.set(new object[] { 0, "BT" });
                String[] scord_s1 = new string[0];
                // normScordp fills scord_s1 for the base part, and the norm reset button is
                // offered only when that yields entries.
                Main.normScordp(fcn.get(key), ref scord_s1);
                if (scord_s1 != null && scord_s1.Length > 0)
                    btn_reset1.Visible = true;
                else
                    btn_reset1.Visible = false;
            }
            //VERDECKT
            key.set(new object[] { "", "HIDE" });
            // Setting Checked raises CheckedChanged, which the running flag turns into a no-op.
            if (OrgRef != null && OrgRef.get(key) != null)
                chk_hide.Checked = true;
            else
                chk_hide.Checked = false;
            //EINSPANNUNG VERDECKT
            key.set(new object[] { "", "CLAMP" });
            if (OrgRef != null && OrgRef.get(key) != null)
                chk_clamp.Checked = true;
            else
                chk_clamp.Checked = false;
            // The box is kept disabled whatever is stored.
            chk_clamp.Enabled = false;
            if (mode == "BGR")
            {
                b = false;
                v_ai = false;
                key.set(new object[] { order, "DX" });
                if (fcn != null && fcn.get(key) != null)
                    b = true;
                String type_ = "";
                key.set(new object[] { order, "BT", "TYPE" });
                fcn.get(key, ref type_);
                if (type_ == "DRILL")
                    v_ai = true;
                // Mirroring is hidden for the base part, clamping lengths and drillings; rotating
                // only for the base part and clamping lengths.
                if (order == 0 || b || v_ai)
                    chk_xmir.Visible = false;
                else
                    chk_xmir.Visible = true;
                if (order == 0 || b)
                    chk_xrot.Visible = false;
                else
                    chk_xrot.Visible = true;
                // Both flags are read at entry level, where the xrot and xmir commands write them.
                key.set(new object[] { order, "XMIR" });
                if (fcn != null && fcn.get(key) != null)
                    chk_xmir.Checked = true;
                else
                    chk_xmir.Checked = false;
                key.set(new object[] { order, "XROT" });
                if (fcn != null && fcn.get(key) != null)
                    chk_xrot.Checked = true;
                else
                    chk_xrot.Checked = false;
            }
            // The warning and count only appear when there are projections and the connection is
            // bound to an original; the text is singular for one projection.
            if(ret && m_projects > 0)
            {
                pb_attention.Visible = true;
                lbl_msg.Visible = true;
                String r_s3 = "";
                if (m_projects > 0)
                    r_s3 = m_projects.ToString() + " ";
                if (m_projects == 1)
                    r_s3 += Main.getMsg("CYSATOR_MFC_VIEW_008", "Projektion");
                else if (m_projects > 1)
                    r_s3 += Main.getMsg("CYSATOR_MFC_VIEW_009", "Projektionen");
                lbl_msg.Text = r_s3;
            }
            else
            {
                lbl_msg.Text = "";
                pb_attention.Visible = false;
                lbl_msg.Visible = false;
            }
            key.set(new object[] { "BT", 0, "BT" });
            if (OrgRef != null && OrgRef.get(key) != null)
            {
                pb_img.Enabled = true;
                // The preview is drawn from a copy of the whole data in temporary pointers. These
                // are closed here, so the stored data is never touched by the drawing.
                DtaFilePointer dlx = DtaFilePointer.open(DtaType.kGdx, DtaFilePointer.kReadWrite);
                DtaFilePointer Parm = DtaFilePointer.open(DtaType.kGdx, DtaFilePointer.kReadWrite);
                // dlx receives the whole stored data (path null), so the drawing works on a
                // temporary copy held by its own pointer.
                dlx.set(null, OrgRef.get(null));
                key.set("COORD");
                // The drawing parameters are COORD 1, the current view and, when it is set, the
                // active index.
                Parm.set(key, 1);
                key.set("VIEW");
                Parm.set(key, view1);
                key.set(new object[] { "*SCORD*", "ACT_BT" });
                int actual = int.MaxValue;
                if (Main.cfgGet(key, ref actual))
                {
                    key.set("ACT");
                    Parm.set(key, actual);
                }
                // The previous display list is cleared before the new one is added, and
                // zoomExtents fits the result to the box.
                pb_img.gdx().clear();
                pb_img.gdx().AddDisplayList(Main.gdx_image_scord(dlx, Parm));
                pb_img.zoomExtents();
                DtaFilePointer.close(ref dlx);
                DtaFilePointer.close(ref Parm);
            }
            else
            {
                // Without a base part there is nothing to draw, so the preview and all view
                // buttons are disabled.
                pb_img.Enabled = false;
                btn_view1.Checked = false;
                btn_view33.Checked = false;
                btn_view0.Checked = false;
                btn_view32.Checked = false;
                btn_view2.Checked = false;
                btn_view34.Checked = false;
                btn_view3.Checked = false;
                btn_view1.Enabled = false;
                btn_view33.Enabled = false;
                btn_view0.Enabled = false;
                btn_view32.Enabled = false;
                btn_view2.Enabled = false;
                btn_view34.Enabled = false;
                btn_view3.Enabled = false;
                btn_flyout.Enabled = false;
            }
            #endregion
            // Closing the pointer before clearing the flag keeps change events raised here from
            // running with the pointer still open.
            DtaFilePointer.close(ref OrgRef);
            m_defaults_is_running = false;
        }
        #endregion
        #region EVENT HANDLER
        /// <summary>
        /// Clicking the form or the tab control closes the flyout.
        /// </summary>
        private void CysatorScordDlg_Click(object sender, EventArgs e)
        {
            panel_flyout.Visible = false;
        }
        private void tabControl1_Click(object sender, EventArgs e)
        {
            panel_flyout.Visible = false;
        }
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The texts are refreshed from message keys, with German fallbacks, on every opening.
            hinzuToolStripMenuItem.Text = Main.getMsg("CYSATOR_DCL_0000_043", "Hinzu");
            entfToolStripMenuItem.Text = Main.getMsg("CYSATOR_DCL_0000_044", "Entf");
            nachObenToolStripMenuItem.Text = Main.getMsg("CYSATOR_DCL_BGR_064", "Nach oben");
            nachuntenToolStripMenuItem.Text = Main.getMsg("CYSATOR_DCL_BGR_065", "Nach unten");
            DataKey key = new DataKey();
            //Index
            key.set(new object[] { "*SCORD*", "ACT_BT" });
            int Index = int.MaxValue;
            Main.cfgGet(key, ref Index);
            //Org
            Ename org = new Ename();
            DtaFilePointer file = new DtaFilePointer();
            if (Main.editObj(ref org, "SCORD"))
                file = DtaFilePointer.open(DtaType.kScord_Lobj, DtaFilePointer.kReadWrite, org, null);
            DataItem DataItem1 = null;
            // The list is read the same way defaults() reads it, including the single clamping
            // length seed, so _end matches the rows shown.
            key.set("BT");
            DataItem1 = file.get(key);
            // The pointer is closed at once, and only the list read from it is used.
            DtaFilePointer.close(ref file);
            if (DataItem1 == null)
            {
                DataItem1 = new DataItem();
                key.set(new object[] { 0, "DX" });
                DataItem1.set(key, 0.0);
            }
            DataItem1.sort(true);
            int _end = int.MaxValue;
            object[] keys = new object[0];
            DataItem1.getKeyList(ref keys);
            for (int i = 0; i < keys.Length - 1; i++)
            {
                if (keys[i].GetType() == typeof(int))
                    _end = Math.Max((int)keys[i], (int)keys[i + 1]);
            }
            // The base part cannot be removed. Moving up needs index 2 or more, so nothing is
            // swapped into position 0. Moving down needs an entry after the base part and before
            // the last one.
            if (Index == 0) entfToolStripMenuItem.Enabled = false;
            else entfToolStripMenuItem.Enabled = true;
            // Example with keys 0 to 3: Index 3 enables remove and up but not down, since 3 is not
            // below 3; Index 1 enables down but not up.
            if (Index != int.MaxValue && 1 < Index) nachObenToolStripMenuItem.Enabled = true;
            else nachObenToolStripMenuItem.Enabled = false;
            if (Index != int.MaxValue && Index < _end && 0 < Index) nachuntenToolStripMenuItem.Enabled = true;
            else nachuntenToolStripMenuItem.Enabled = false;
        }
        private void hinzuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Focus moves to the list before the command. The Insert and Delete keys, set as the
            // items' shortcuts, reach these handlers too.
            lb_bt.Focus();
            action("add");
        }
        private void entfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lb_bt.Focus();
            action("rem");
        }
        private void nachObenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            action("up");
        }
        private void nachuntenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            action("down");
        }
        private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataKey key = new DataKey();
            // The tab choice is stored as the mode, which DlgInit uses to reopen on the same tab
            // and defaults() uses to decide which controls to fill.
            m_lastSel = TabCtrl.SelectedIndex;
            // Index 0 stores "BGR" and index 1 stores "ADMIN". Any other index leaves the mode
            // unchanged but still runs the rebuild.
            switch (TabCtrl.SelectedIndex)
            {
                case 0:
                    key.set(new object[] { "*SCORD*", "MODE" });
                    Main.cfgSet(key, "BGR");
                    break;
                case 1:
                    key.set(new object[] { "*SCORD*", "MODE" });
                    Main.cfgSet(key, "ADMIN");
                    break;
            }
            defaults();
        }
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Closing always resets the mode, so the dialog opens on the assembly tab next time.
            Main.cfgSet(new object[] { "*SCORD*", "MODE" }, "BGR");
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Main.cfgSet(new object[] { "*SCORD*", "MODE" }, "BGR");
        }
        #endregion
        /// <summary>
        /// components holds only what was created with it, such as the context menu, and base
        /// disposal follows.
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
        /// Creates every control, lays them out with layout suspended and wires each event handler
        /// above. panel4, btn_OK, btn_Cancel and btn_Help are inherited and only receive positions,
        /// tab order and handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorScordDlg));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_bgr = new System.Windows.Forms.TabPage();
            this.gb_Eigenschaften = new System.Windows.Forms.GroupBox();
            this.btn_reset1 = new System.Windows.Forms.Button();
            this.tb_dx = new SolriNia.Controls.cplTextBox();
            this.btn_dist = new System.Windows.Forms.Button();
            this.lbl_dx = new System.Windows.Forms.Label();
            this.chk_islen = new System.Windows.Forms.CheckBox();
            this.chk_xrot = new System.Windows.Forms.CheckBox();
            this.chk_xmir = new System.Windows.Forms.CheckBox();
            this.btn_edit = new System.Windows.Forms.Button();
            this.cb_type = new System.Windows.Forms.ComboBox();
            this.lbl_type = new System.Windows.Forms.Label();
            this.gb_Teile = new System.Windows.Forms.GroupBox();
            this.lbl_nenngroesze = new System.Windows.Forms.Label();
            this.lbl_ndx = new System.Windows.Forms.Label();
            this.lb_bt = new System.Windows.Forms.ListBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hinzuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.entfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.nachObenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nachuntenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.btn_import = new System.Windows.Forms.Button();
            this.gb_Eigenschaften2 = new System.Windows.Forms.GroupBox();
            this.lbl_name = new SolriNia.Controls.CplNameLabel();
            this.lbl_folder = new System.Windows.Forms.Label();
            this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
            this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.tb_order = new SolriNia.Controls.cplTextBox();
            this.lbl_order = new System.Windows.Forms.Label();
            this.lbl100 = new System.Windows.Forms.Label();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.lbl_Bezeichnung = new System.Windows.Forms.Label();
            this.btn_reset = new System.Windows.Forms.Button();
            this.btn_ate = new System.Windows.Forms.Button();
            this.btn_lib = new System.Windows.Forms.Button();
            this.btn_object = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_restore = new System.Windows.Forms.Button();
            this.btn_flyout = new System.Windows.Forms.Button();
            this.chk_clamp = new System.Windows.Forms.CheckBox();
            this.chk_hide = new System.Windows.Forms.CheckBox();
            this.btn_view32 = new System.Windows.Forms.RadioButton();
            this.btn_view2 = new System.Windows.Forms.RadioButton();
            this.btn_view34 = new System.Windows.Forms.RadioButton();
            this.btn_view3 = new System.Windows.Forms.RadioButton();
            this.btn_view33 = new System.Windows.Forms.RadioButton();
            this.btn_view0 = new System.Windows.Forms.RadioButton();
            this.btn_view1 = new System.Windows.Forms.RadioButton();
            this.bgr_label = new System.Windows.Forms.Label();
            this.btn_explode = new System.Windows.Forms.Button();
            this.panel_flyout = new System.Windows.Forms.Panel();
            this.pb_img = new SolriNia.Controls.CplDisplayImage();
            this.lbl_msg = new System.Windows.Forms.Label();
            this.pb_attention = new System.Windows.Forms.PictureBox();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_bgr.SuspendLayout();
            this.gb_Eigenschaften.SuspendLayout();
            this.gb_Teile.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tab_admin.SuspendLayout();
            this.gb_Eigenschaften2.SuspendLayout();
            this.panel_flyout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_attention)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_explode);
            this.panel4.Location = new System.Drawing.Point(479, 484);
            this.panel4.Size = new System.Drawing.Size(340, 24);
            this.panel4.TabIndex = 0;
            this.panel4.Controls.SetChildIndex(this.btn_Help, 0);
            this.panel4.Controls.SetChildIndex(this.btn_explode, 0);
            this.panel4.Controls.SetChildIndex(this.btn_Cancel, 0);
            this.panel4.Controls.SetChildIndex(this.btn_OK, 0);
            // 
            // btn_OK
            // 
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Location = new System.Drawing.Point(177, 1);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // btn_Help
            // 
            this.btn_Help.Location = new System.Drawing.Point(265, 1);
            this.btn_Help.TabIndex = 3;
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_bgr);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.Location = new System.Drawing.Point(477, 20);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(344, 455);
            this.TabCtrl.TabIndex = 11;
            this.TabCtrl.Click += new System.EventHandler(this.tabControl1_Click);
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_bgr
            // 
            this.tab_bgr.Controls.Add(this.gb_Eigenschaften);
            this.tab_bgr.Controls.Add(this.gb_Teile);
            this.tab_bgr.Location = new System.Drawing.Point(4, 22);
            this.tab_bgr.Name = "tab_bgr";
            this.tab_bgr.Padding = new System.Windows.Forms.Padding(3);
            this.tab_bgr.Size = new System.Drawing.Size(336, 429);
            this.tab_bgr.TabIndex = 0;
            this.tab_bgr.Tag = "tab_bgr";
            this.tab_bgr.Text = "Baugruppe";
            this.tab_bgr.UseVisualStyleBackColor = true;
            // 
            // gb_Eigenschaften
            // 
            this.gb_Eigenschaften.Controls.Add(this.btn_reset1);
            this.gb_Eigenschaften.Controls.Add(this.tb_dx);
            this.gb_Eigenschaften.Controls.Add(this.btn_dist);
            this.gb_Eigenschaften.Controls.Add(this.lbl_dx);
            this.gb_Eigenschaften.Controls.Add(this.chk_islen);
            this.gb_Eigenschaften.Controls.Add(this.chk_xrot);
            this.gb_Eigenschaften.Controls.Add(this.chk_xmir);
            this.gb_Eigenschaften.Controls.Add(this.btn_edit);
            this.gb_Eigenschaften.Controls.Add(this.cb_type);
            this.gb_Eigenschaften.Controls.Add(this.lbl_type);
            this.gb_Eigenschaften.Location = new System.Drawing.Point(6, 259);
            this.gb_Eigenschaften.Name = "gb_Eigenschaften";
            this.gb_Eigenschaften.Size = new System.Drawing.Size(324, 163);
            this.gb_Eigenschaften.TabIndex = 1;
            this.gb_Eigenschaften.TabStop = false;
            this.gb_Eigenschaften.Tag = "gb_Eigenschaften";
            this.gb_Eigenschaften.Text = "Eigenschaften";
            // 
            // btn_reset1
            // 
            this.btn_reset1.Location = new System.Drawing.Point(51, 55);
            this.btn_reset1.Margin = new System.Windows.Forms.Padding(1);
            this.btn_reset1.Name = "btn_reset1";
            this.btn_reset1.Size = new System.Drawing.Size(75, 23);
            this.btn_reset1.TabIndex = 3;
            this.btn_reset1.Tag = "btn_reset1";
            this.btn_reset1.Text = "Norm <";
            this.btn_reset1.UseVisualStyleBackColor = true;
            this.btn_reset1.Click += new System.EventHandler(this.btn_reset1_Click);
            // 
            // tb_dx
            // 
            this.tb_dx.Location = new System.Drawing.Point(162, 110);
            this.tb_dx.Name = "tb_dx";
            this.tb_dx.Size = new System.Drawing.Size(115, 20);
            this.tb_dx.TabIndex = 8;
            this.tb_dx.Validating += new System.ComponentModel.CancelEventHandler(this.tb_dx_Validating);
            // 
            // btn_dist
            // 
            this.btn_dist.Location = new System.Drawing.Point(283, 107);
            this.btn_dist.Name = "btn_dist";
            this.btn_dist.Size = new System.Drawing.Size(36, 23);
            this.btn_dist.TabIndex = 9;
            this.btn_dist.Text = "<";
            this.btn_dist.UseVisualStyleBackColor = true;
            this.btn_dist.Click += new System.EventHandler(this.btn_dist_Click);
            // 
            // lbl_dx
            // 
            this.lbl_dx.AutoSize = true;
            this.lbl_dx.Location = new System.Drawing.Point(54, 113);
            this.lbl_dx.Name = "lbl_dx";
            this.lbl_dx.Size = new System.Drawing.Size(69, 13);
            this.lbl_dx.TabIndex = 7;
            this.lbl_dx.Tag = "lbl_dx";
            this.lbl_dx.Text = "Einspannung";
            // 
            // chk_islen
            // 
            this.chk_islen.AutoSize = true;
            this.chk_islen.Location = new System.Drawing.Point(161, 83);
            this.chk_islen.Name = "chk_islen";
            this.chk_islen.Size = new System.Drawing.Size(105, 17);
            this.chk_islen.TabIndex = 6;
            this.chk_islen.Tag = "chk_islen";
            this.chk_islen.Text = "Als Einspannung";
            this.chk_islen.UseVisualStyleBackColor = true;
            this.chk_islen.CheckedChanged += new System.EventHandler(this.chk_islen_CheckedChanged);
            // 
            // chk_xrot
            // 
            this.chk_xrot.AutoSize = true;
            this.chk_xrot.Location = new System.Drawing.Point(161, 59);
            this.chk_xrot.Name = "chk_xrot";
            this.chk_xrot.Size = new System.Drawing.Size(61, 17);
            this.chk_xrot.TabIndex = 4;
            this.chk_xrot.Tag = "chk_xrot";
            this.chk_xrot.Text = "Drehen";
            this.chk_xrot.UseVisualStyleBackColor = true;
            this.chk_xrot.CheckedChanged += new System.EventHandler(this.chk_xrot_CheckedChanged);
            // 
            // chk_xmir
            // 
            this.chk_xmir.AutoSize = true;
            this.chk_xmir.Location = new System.Drawing.Point(228, 59);
            this.chk_xmir.Name = "chk_xmir";
            this.chk_xmir.Size = new System.Drawing.Size(67, 17);
            this.chk_xmir.TabIndex = 5;
            this.chk_xmir.Tag = "chk_xmir";
            this.chk_xmir.Text = "Spiegeln";
            this.chk_xmir.UseVisualStyleBackColor = true;
            this.chk_xmir.CheckedChanged += new System.EventHandler(this.chk_xmir_CheckedChanged);
            // 
            // btn_edit
            // 
            this.btn_edit.Location = new System.Drawing.Point(282, 23);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_edit.TabIndex = 2;
            this.btn_edit.Text = "...";
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // cb_type
            // 
            this.cb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_type.FormattingEnabled = true;
            this.cb_type.Location = new System.Drawing.Point(51, 24);
            this.cb_type.Name = "cb_type";
            this.cb_type.Size = new System.Drawing.Size(225, 21);
            this.cb_type.TabIndex = 1;
            this.cb_type.SelectedIndexChanged += new System.EventHandler(this.cb_type_SelectedIndexChanged);
            // 
            // lbl_type
            // 
            this.lbl_type.AutoSize = true;
            this.lbl_type.Location = new System.Drawing.Point(20, 28);
            this.lbl_type.Name = "lbl_type";
            this.lbl_type.Size = new System.Drawing.Size(25, 13);
            this.lbl_type.TabIndex = 0;
            this.lbl_type.Tag = "lbl_type";
            this.lbl_type.Text = "Typ";
            // 
            // gb_Teile
            // 
            this.gb_Teile.Controls.Add(this.lbl_nenngroesze);
            this.gb_Teile.Controls.Add(this.lbl_ndx);
            this.gb_Teile.Controls.Add(this.lb_bt);
            this.gb_Teile.Location = new System.Drawing.Point(6, 6);
            this.gb_Teile.Name = "gb_Teile";
            this.gb_Teile.Size = new System.Drawing.Size(324, 247);
            this.gb_Teile.TabIndex = 0;
            this.gb_Teile.TabStop = false;
            this.gb_Teile.Tag = "gb_Teile";
            this.gb_Teile.Text = "Teile";
            // 
            // lbl_nenngroesze
            // 
            this.lbl_nenngroesze.AutoSize = true;
            this.lbl_nenngroesze.Location = new System.Drawing.Point(10, 23);
            this.lbl_nenngroesze.Name = "lbl_nenngroesze";
            this.lbl_nenngroesze.Size = new System.Drawing.Size(35, 13);
            this.lbl_nenngroesze.TabIndex = 0;
            this.lbl_nenngroesze.Tag = "lbl_nenngroesze";
            this.lbl_nenngroesze.Text = "label2";
            // 
            // lbl_ndx
            // 
            this.lbl_ndx.AutoSize = true;
            this.lbl_ndx.Location = new System.Drawing.Point(210, 23);
            this.lbl_ndx.Name = "lbl_ndx";
            this.lbl_ndx.Size = new System.Drawing.Size(35, 13);
            this.lbl_ndx.TabIndex = 1;
            this.lbl_ndx.Tag = "lbl_ndx";
            this.lbl_ndx.Text = "label2";
            // 
            // lb_bt
            // 
            this.lb_bt.ContextMenuStrip = this.contextMenuStrip1;
            this.lb_bt.FormattingEnabled = true;
            this.lb_bt.Location = new System.Drawing.Point(10, 46);
            this.lb_bt.Name = "lb_bt";
            this.lb_bt.Size = new System.Drawing.Size(308, 186);
            this.lb_bt.TabIndex = 2;
            this.lb_bt.SelectedIndexChanged += new System.EventHandler(this.lb_bt_SelectedIndexChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hinzuToolStripMenuItem,
            this.entfToolStripMenuItem,
            this.toolStripMenuItem1,
            this.nachObenToolStripMenuItem,
            this.nachuntenToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 98);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // hinzuToolStripMenuItem
            // 
            this.hinzuToolStripMenuItem.Name = "hinzuToolStripMenuItem";
            this.hinzuToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.hinzuToolStripMenuItem.ShowShortcutKeys = false;
            this.hinzuToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.hinzuToolStripMenuItem.Text = "Hinzu";
            this.hinzuToolStripMenuItem.Click += new System.EventHandler(this.hinzuToolStripMenuItem_Click);
            // 
            // entfToolStripMenuItem
            // 
            this.entfToolStripMenuItem.Name = "entfToolStripMenuItem";
            this.entfToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.entfToolStripMenuItem.ShowShortcutKeys = false;
            this.entfToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.entfToolStripMenuItem.Text = "Entf";
            this.entfToolStripMenuItem.Click += new System.EventHandler(this.entfToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // nachObenToolStripMenuItem
            // 
            this.nachObenToolStripMenuItem.Name = "nachObenToolStripMenuItem";
            this.nachObenToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.nachObenToolStripMenuItem.Text = "Nach oben";
            this.nachObenToolStripMenuItem.Click += new System.EventHandler(this.nachObenToolStripMenuItem_Click);
            // 
            // nachuntenToolStripMenuItem
            // 
            this.nachuntenToolStripMenuItem.Name = "nachuntenToolStripMenuItem";
            this.nachuntenToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.nachuntenToolStripMenuItem.Text = "Nach unten";
            this.nachuntenToolStripMenuItem.Click += new System.EventHandler(this.nachuntenToolStripMenuItem_Click);
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.btn_import);
            this.tab_admin.Controls.Add(this.gb_Eigenschaften2);
            this.tab_admin.Controls.Add(this.btn_reset);
            this.tab_admin.Controls.Add(this.btn_ate);
            this.tab_admin.Controls.Add(this.btn_lib);
            this.tab_admin.Controls.Add(this.btn_object);
            this.tab_admin.Controls.Add(this.btn_save);
            this.tab_admin.Controls.Add(this.btn_restore);
            this.tab_admin.Location = new System.Drawing.Point(4, 22);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size = new System.Drawing.Size(336, 429);
            this.tab_admin.TabIndex = 1;
            this.tab_admin.Tag = "tab_admin";
            this.tab_admin.Text = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // btn_import
            // 
            this.btn_import.Location = new System.Drawing.Point(204, 281);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(120, 23);
            this.btn_import.TabIndex = 4;
            this.btn_import.Tag = "";
            this.btn_import.Text = "Import";
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            // 
            // gb_Eigenschaften2
            // 
            this.gb_Eigenschaften2.Controls.Add(this.lbl_name);
            this.gb_Eigenschaften2.Controls.Add(this.lbl_folder);
            this.gb_Eigenschaften2.Controls.Add(this.lbl_prodsys);
            this.gb_Eigenschaften2.Controls.Add(this.btn_txtgen);
            this.gb_Eigenschaften2.Controls.Add(this.tb_label);
            this.gb_Eigenschaften2.Controls.Add(this.tb_order);
            this.gb_Eigenschaften2.Controls.Add(this.lbl_order);
            this.gb_Eigenschaften2.Controls.Add(this.lbl100);
            this.gb_Eigenschaften2.Controls.Add(this.btn_label_edit);
            this.gb_Eigenschaften2.Controls.Add(this.cb_country);
            this.gb_Eigenschaften2.Controls.Add(this.lbl_Bezeichnung);
            this.gb_Eigenschaften2.Location = new System.Drawing.Point(8, 6);
            this.gb_Eigenschaften2.Name = "gb_Eigenschaften2";
            this.gb_Eigenschaften2.Size = new System.Drawing.Size(316, 206);
            this.gb_Eigenschaften2.TabIndex = 9;
            this.gb_Eigenschaften2.TabStop = false;
            this.gb_Eigenschaften2.Tag = "gb_Eigenschaften2";
            this.gb_Eigenschaften2.Text = "Eigenschaften";
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(91, 24);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(35, 13);
            this.lbl_name.TabIndex = 10;
            this.lbl_name.Text = "Name";
            // 
            // lbl_folder
            // 
            this.lbl_folder.AutoSize = true;
            this.lbl_folder.Location = new System.Drawing.Point(16, 52);
            this.lbl_folder.Name = "lbl_folder";
            this.lbl_folder.Size = new System.Drawing.Size(39, 13);
            this.lbl_folder.TabIndex = 9;
            this.lbl_folder.Text = "Ordner";
            // 
            // lbl_prodsys
            // 
            this.lbl_prodsys.AutoSize = true;
            this.lbl_prodsys.Location = new System.Drawing.Point(91, 52);
            this.lbl_prodsys.Name = "lbl_prodsys";
            this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
            this.lbl_prodsys.TabIndex = 6;
            this.lbl_prodsys.Text = "prodsys";
            // 
            // btn_txtgen
            // 
            this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_txtgen.Image = global::SolriNia.Properties.Resources.label_settings;
            this.btn_txtgen.Location = new System.Drawing.Point(260, 161);
            this.btn_txtgen.Name = "btn_txtgen";
            this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
            this.btn_txtgen.TabIndex = 8;
            this.btn_txtgen.Tag = "btn_txtgen";
            this.btn_txtgen.UseVisualStyleBackColor = true;
            this.btn_txtgen.Click += new System.EventHandler(this.btn_txtgen_Click);
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(91, 109);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(209, 20);
            this.tb_label.TabIndex = 3;
            this.tb_label.Leave += new System.EventHandler(this.tb_label_Leave);
            // 
            // tb_order
            // 
            this.tb_order.Location = new System.Drawing.Point(91, 135);
            this.tb_order.Name = "tb_order";
            this.tb_order.Size = new System.Drawing.Size(209, 20);
            this.tb_order.TabIndex = 5;
            this.tb_order.Leave += new System.EventHandler(this.tb_order_Leave);
            // 
            // lbl_order
            // 
            this.lbl_order.AutoSize = true;
            this.lbl_order.Location = new System.Drawing.Point(16, 138);
            this.lbl_order.Name = "lbl_order";
            this.lbl_order.Size = new System.Drawing.Size(36, 13);
            this.lbl_order.TabIndex = 4;
            this.lbl_order.Tag = "lbl_order";
            this.lbl_order.Text = "Artikel";
            // 
            // lbl100
            // 
            this.lbl100.AutoSize = true;
            this.lbl100.Location = new System.Drawing.Point(16, 24);
            this.lbl100.Name = "lbl100";
            this.lbl100.Size = new System.Drawing.Size(35, 13);
            this.lbl100.TabIndex = 0;
            this.lbl100.Text = "Name";
            // 
            // btn_label_edit
            // 
            this.btn_label_edit.Location = new System.Drawing.Point(264, 81);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex = 2;
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.UseVisualStyleBackColor = true;
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            // 
            // cb_country
            // 
            this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Location = new System.Drawing.Point(91, 80);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(167, 21);
            this.cb_country.TabIndex = 1;
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // lbl_Bezeichnung
            // 
            this.lbl_Bezeichnung.AutoSize = true;
            this.lbl_Bezeichnung.Location = new System.Drawing.Point(16, 82);
            this.lbl_Bezeichnung.Name = "lbl_Bezeichnung";
            this.lbl_Bezeichnung.Size = new System.Drawing.Size(69, 13);
            this.lbl_Bezeichnung.TabIndex = 0;
            this.lbl_Bezeichnung.Tag = "lbl_Bezeichnung";
            this.lbl_Bezeichnung.Text = "Bezeichnung";
            // 
            // btn_reset
            // 
            this.btn_reset.Location = new System.Drawing.Point(204, 397);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(120, 23);
            this.btn_reset.TabIndex = 8;
            this.btn_reset.Tag = "btn_reset";
            this.btn_reset.Text = "Reset";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // btn_ate
            // 
            this.btn_ate.Location = new System.Drawing.Point(204, 339);
            this.btn_ate.Name = "btn_ate";
            this.btn_ate.Size = new System.Drawing.Size(120, 23);
            this.btn_ate.TabIndex = 6;
            this.btn_ate.Tag = "btn_ate";
            this.btn_ate.Text = "Katalog";
            this.btn_ate.UseVisualStyleBackColor = true;
            this.btn_ate.Click += new System.EventHandler(this.btn_ate_Click);
            // 
            // btn_lib
            // 
            this.btn_lib.Location = new System.Drawing.Point(204, 310);
            this.btn_lib.Name = "btn_lib";
            this.btn_lib.Size = new System.Drawing.Size(120, 23);
            this.btn_lib.TabIndex = 5;
            this.btn_lib.Tag = "btn_lib";
            this.btn_lib.Text = "Bibliotheken";
            this.btn_lib.UseVisualStyleBackColor = true;
            this.btn_lib.Click += new System.EventHandler(this.btn_lib_Click);
            // 
            // btn_object
            // 
            this.btn_object.Location = new System.Drawing.Point(204, 368);
            this.btn_object.Name = "btn_object";
            this.btn_object.Size = new System.Drawing.Size(120, 23);
            this.btn_object.TabIndex = 7;
            this.btn_object.Tag = "btn_object";
            this.btn_object.Text = "Objekt";
            this.btn_object.UseVisualStyleBackColor = true;
            this.btn_object.Click += new System.EventHandler(this.btn_object_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(204, 252);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(120, 23);
            this.btn_save.TabIndex = 3;
            this.btn_save.Tag = "btn_save";
            this.btn_save.Text = "Speichern";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_restore
            // 
            this.btn_restore.Location = new System.Drawing.Point(204, 223);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(120, 23);
            this.btn_restore.TabIndex = 2;
            this.btn_restore.Tag = "btn_restore";
            this.btn_restore.Text = "Holen";
            this.btn_restore.UseVisualStyleBackColor = true;
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // btn_flyout
            // 
            this.btn_flyout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_flyout.Image = global::SolriNia.Properties.Resources.display_settings;
            this.btn_flyout.Location = new System.Drawing.Point(10, 423);
            this.btn_flyout.Margin = new System.Windows.Forms.Padding(1, 1, 0, 1);
            this.btn_flyout.Name = "btn_flyout";
            this.btn_flyout.Size = new System.Drawing.Size(50, 50);
            this.btn_flyout.TabIndex = 8;
            this.btn_flyout.Tag = "btn_flyout";
            this.btn_flyout.UseVisualStyleBackColor = true;
            this.btn_flyout.MouseLeave += new System.EventHandler(this.btn_flyout_MouseLeave);
            this.btn_flyout.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_flyout_MouseMove);
            this.btn_flyout.Click += new System.EventHandler(this.btn_flyout_Click);
            // 
            // chk_clamp
            // 
            this.chk_clamp.AutoSize = true;
            this.chk_clamp.Location = new System.Drawing.Point(12, 36);
            this.chk_clamp.Name = "chk_clamp";
            this.chk_clamp.Size = new System.Drawing.Size(133, 17);
            this.chk_clamp.TabIndex = 1;
            this.chk_clamp.Tag = "chk_clamp";
            this.chk_clamp.Text = "Einspannung verdeckt";
            this.chk_clamp.UseVisualStyleBackColor = true;
            this.chk_clamp.CheckedChanged += new System.EventHandler(this.chk_clamp_CheckedChanged);
            // 
            // chk_hide
            // 
            this.chk_hide.AutoSize = true;
            this.chk_hide.Location = new System.Drawing.Point(12, 13);
            this.chk_hide.Name = "chk_hide";
            this.chk_hide.Size = new System.Drawing.Size(69, 17);
            this.chk_hide.TabIndex = 0;
            this.chk_hide.Tag = "chk_hide";
            this.chk_hide.Text = "Verdeckt";
            this.chk_hide.UseVisualStyleBackColor = true;
            this.chk_hide.CheckedChanged += new System.EventHandler(this.chk_hide_CheckedChanged);
            // 
            // btn_view32
            // 
            this.btn_view32.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_view32.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
            this.btn_view32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_view32.Location = new System.Drawing.Point(10, 197);
            this.btn_view32.Margin = new System.Windows.Forms.Padding(1);
            this.btn_view32.Name = "btn_view32";
            this.btn_view32.Size = new System.Drawing.Size(50, 50);
            this.btn_view32.TabIndex = 4;
            this.btn_view32.Tag = "btn_view32";
            this.btn_view32.UseVisualStyleBackColor = true;
            this.btn_view32.Click += new System.EventHandler(this.btn_view32_Click);
            // 
            // btn_view2
            // 
            this.btn_view2.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_view2.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
            this.btn_view2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_view2.Location = new System.Drawing.Point(10, 249);
            this.btn_view2.Margin = new System.Windows.Forms.Padding(1);
            this.btn_view2.Name = "btn_view2";
            this.btn_view2.Size = new System.Drawing.Size(50, 50);
            this.btn_view2.TabIndex = 5;
            this.btn_view2.Tag = "btn_view2";
            this.btn_view2.UseVisualStyleBackColor = true;
            this.btn_view2.Click += new System.EventHandler(this.btn_view2_Click);
            // 
            // btn_view34
            // 
            this.btn_view34.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_view34.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
            this.btn_view34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_view34.Location = new System.Drawing.Point(10, 301);
            this.btn_view34.Margin = new System.Windows.Forms.Padding(1);
            this.btn_view34.Name = "btn_view34";
            this.btn_view34.Size = new System.Drawing.Size(50, 50);
            this.btn_view34.TabIndex = 6;
            this.btn_view34.Tag = "btn_view34";
            this.btn_view34.UseVisualStyleBackColor = true;
            this.btn_view34.Click += new System.EventHandler(this.btn_view34_Click);
            // 
            // btn_view3
            // 
            this.btn_view3.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_view3.BackgroundImage = global::SolriNia.Properties.Resources.iso_sw_b_3d;
            this.btn_view3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_view3.Location = new System.Drawing.Point(10, 353);
            this.btn_view3.Margin = new System.Windows.Forms.Padding(1);
            this.btn_view3.Name = "btn_view3";
            this.btn_view3.Size = new System.Drawing.Size(50, 50);
            this.btn_view3.TabIndex = 7;
            this.btn_view3.Tag = "btn_view3";
            this.btn_view3.UseVisualStyleBackColor = true;
            this.btn_view3.Click += new System.EventHandler(this.btn_view3_Click);
            // 
            // btn_view33
            // 
            this.btn_view33.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_view33.BackgroundImage = global::SolriNia.Properties.Resources.bottom_b_2d;
            this.btn_view33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_view33.Location = new System.Drawing.Point(10, 93);
            this.btn_view33.Margin = new System.Windows.Forms.Padding(1);
            this.btn_view33.Name = "btn_view33";
            this.btn_view33.Size = new System.Drawing.Size(50, 50);
            this.btn_view33.TabIndex = 2;
            this.btn_view33.Tag = "btn_view33";
            this.btn_view33.UseVisualStyleBackColor = true;
            this.btn_view33.Click += new System.EventHandler(this.btn_view33_Click);
            // 
            // btn_view0
            // 
            this.btn_view0.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_view0.BackgroundImage = global::SolriNia.Properties.Resources.left_b_2d;
            this.btn_view0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_view0.Location = new System.Drawing.Point(10, 145);
            this.btn_view0.Margin = new System.Windows.Forms.Padding(1);
            this.btn_view0.Name = "btn_view0";
            this.btn_view0.Size = new System.Drawing.Size(50, 50);
            this.btn_view0.TabIndex = 3;
            this.btn_view0.Tag = "btn_view0";
            this.btn_view0.UseVisualStyleBackColor = true;
            this.btn_view0.Click += new System.EventHandler(this.btn_view0_Click);
            // 
            // btn_view1
            // 
            this.btn_view1.Appearance = System.Windows.Forms.Appearance.Button;
            this.btn_view1.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
            this.btn_view1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_view1.Location = new System.Drawing.Point(10, 41);
            this.btn_view1.Margin = new System.Windows.Forms.Padding(1);
            this.btn_view1.Name = "btn_view1";
            this.btn_view1.Size = new System.Drawing.Size(50, 50);
            this.btn_view1.TabIndex = 1;
            this.btn_view1.Tag = "btn_view1";
            this.btn_view1.UseVisualStyleBackColor = true;
            this.btn_view1.Click += new System.EventHandler(this.btn_view1_Click);
            // 
            // bgr_label
            // 
            this.bgr_label.AutoSize = true;
            this.bgr_label.Location = new System.Drawing.Point(12, 19);
            this.bgr_label.Name = "bgr_label";
            this.bgr_label.Size = new System.Drawing.Size(86, 13);
            this.bgr_label.TabIndex = 0;
            this.bgr_label.Text = "test 123 deutsch";
            // 
            // btn_explode
            // 
            this.btn_explode.Location = new System.Drawing.Point(89, 0);
            this.btn_explode.Name = "btn_explode";
            this.btn_explode.Size = new System.Drawing.Size(75, 23);
            this.btn_explode.TabIndex = 1;
            this.btn_explode.Tag = "btn_explode";
            this.btn_explode.Text = "Auflösen";
            this.btn_explode.UseVisualStyleBackColor = true;
            this.btn_explode.Click += new System.EventHandler(this.btn_explode_Click);
            // 
            // panel_flyout
            // 
            this.panel_flyout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_flyout.Controls.Add(this.chk_hide);
            this.panel_flyout.Controls.Add(this.chk_clamp);
            this.panel_flyout.Location = new System.Drawing.Point(60, 413);
            this.panel_flyout.Margin = new System.Windows.Forms.Padding(0);
            this.panel_flyout.Name = "panel_flyout";
            this.panel_flyout.Size = new System.Drawing.Size(165, 68);
            this.panel_flyout.TabIndex = 9;
            this.panel_flyout.Visible = false;
            this.panel_flyout.MouseLeave += new System.EventHandler(this.panel_flyout_MouseLeave);
            // 
            // pb_img
            // 
            this.pb_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_img.BackColor = System.Drawing.SystemColors.Control;
            this.pb_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.pb_img.Location = new System.Drawing.Point(64, 41);
            this.pb_img.MinimumSize = new System.Drawing.Size(407, 432);
            this.pb_img.Name = "pb_img";
            this.pb_img.Size = new System.Drawing.Size(407, 432);
            this.pb_img.TabIndex = 51;
            this.pb_img.TabStop = false;
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Location = new System.Drawing.Point(47, 495);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(54, 13);
            this.lbl_msg.TabIndex = 10;
            this.lbl_msg.Text = "Projektion";
            // 
            // pb_attention
            // 
            this.pb_attention.BackColor = System.Drawing.Color.Yellow;
            this.pb_attention.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_attention.Location = new System.Drawing.Point(18, 491);
            this.pb_attention.Name = "pb_attention";
            this.pb_attention.Size = new System.Drawing.Size(17, 19);
            this.pb_attention.TabIndex = 50;
            this.pb_attention.TabStop = false;
            // 
            // CysatorScordDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 520);
            this.Controls.Add(this.panel_flyout);
            this.Controls.Add(this.lbl_msg);
            this.Controls.Add(this.pb_attention);
            this.Controls.Add(this.bgr_label);
            this.Controls.Add(this.btn_view32);
            this.Controls.Add(this.btn_view2);
            this.Controls.Add(this.btn_view34);
            this.Controls.Add(this.btn_view3);
            this.Controls.Add(this.btn_view33);
            this.Controls.Add(this.btn_view0);
            this.Controls.Add(this.btn_view1);
            this.Controls.Add(this.btn_flyout);
            this.Controls.Add(this.TabCtrl);
            this.Controls.Add(this.pb_img);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(842, 556);
            this.Name = "CysatorScordDlg";
            this.Text = "Verschraubung";
            this.Click += new System.EventHandler(this.CysatorScordDlg_Click);
            this.Controls.SetChildIndex(this.pb_img, 0);
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.btn_flyout, 0);
            this.Controls.SetChildIndex(this.btn_view1, 0);
            this.Controls.SetChildIndex(this.btn_view0, 0);
            this.Controls.SetChildIndex(this.btn_view33, 0);
            this.Controls.SetChildIndex(this.btn_view3, 0);
            this.Controls.SetChildIndex(this.btn_view34, 0);
            this.Controls.SetChildIndex(this.btn_view2, 0);
            this.Controls.SetChildIndex(this.btn_view32, 0);
            this.Controls.SetChildIndex(this.bgr_label, 0);
            this.Controls.SetChildIndex(this.pb_attention, 0);
            this.Controls.SetChildIndex(this.lbl_msg, 0);
            this.Controls.SetChildIndex(this.panel_flyout, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_bgr.ResumeLayout(false);
            this.gb_Eigenschaften.ResumeLayout(false);
            this.gb_Eigenschaften.PerformLayout();
            this.gb_Teile.ResumeLayout(false);
            this.gb_Teile.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tab_admin.ResumeLayout(false);
            this.gb_Eigenschaften2.ResumeLayout(false);
            this.gb_Eigenschaften2.PerformLayout();
            this.panel_flyout.ResumeLayout(false);
            this.panel_flyout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_attention)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
