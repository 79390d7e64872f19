/*
 * Implements a three-tab dialog that shows element positions, edits job and address fields, and
 * lists print types obtained from an external DLL. Nearly all of its state lives in the program
 * configuration under the *LOGI_PRINTOUT* and *BUILD* sections, not in fields. Each tab has a
 * defaults routine that reads config into the controls and an action routine that writes control
 * changes back. The control event handlers only forward a string key to one of these action
 * routines, while the OK and Cancel handlers reset MODE instead. The shared m_defaults_is_running
 * flag is set while a defaults routine fills controls, and every action routine returns early
 * while it is set, so the events raised by a fill never write back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SolriNia.Basics;
using SolriNia.Controls;
using Cpl_Net;
using Cysator_Net;
using Net;
using SolriNia.Commands;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// m_defaults_is_running, m_isInitialized, RSC_MAP, HLP_MAP, btn_OK, btn_Cancel, btn_Help and
    /// panel4 are used here but are not declared in this class, so they are inherited from CplForm
    /// or a class above it.
    /// </summary>
    public class CysatorLogiPoDlg : CplForm
    {
        #region controls

        /// <summary>
        /// All controls below are created, placed and wired in InitializeComponent. The methods in
        /// this class only read and write their values.
        /// </summary>
        private System.Windows.Forms.TabControl TabCtrl;
        /// <summary>
        /// The three tab pages correspond to the MODE values ELEM, OFFER and OUTPUT that DlgInit
        /// and cysator_logi_po_action0 store in config.
        /// </summary>
        private System.Windows.Forms.TabPage tab_elem;
        private System.Windows.Forms.TabPage tab_offer;
        private SolriNia.Controls.CplDisplayImage img_dp;
        private System.Windows.Forms.GroupBox gb_pos_txt;
        private System.Windows.Forms.ListBox pos_lst_lb;
        private System.Windows.Forms.TabPage tab_output;
        private System.Windows.Forms.Label nbr_lbl;
        private System.Windows.Forms.Label serie_lbl;
        private System.Windows.Forms.Label label_lbl;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.Label dim_lbl;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label cpos_lbl;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.GroupBox gb3;
        private SolriNia.Controls.cplTextBox place_tb;
        private SolriNia.Controls.cplTextBox fax_tb;
        private System.Windows.Forms.Label fax_lbl;
        private SolriNia.Controls.cplTextBox tel_tb;
        private System.Windows.Forms.Label tel_lbl;
        private SolriNia.Controls.cplTextBox country_tb;
        private System.Windows.Forms.Label country_lbl;
        private SolriNia.Controls.cplTextBox zip_tb;
        private System.Windows.Forms.Label place_lbl;
        private SolriNia.Controls.cplTextBox street_tb;
        private System.Windows.Forms.Label street_lbl;
        private SolriNia.Controls.cplTextBox name2_tb;
        private System.Windows.Forms.Label name2_lbl;
        private SolriNia.Controls.cplTextBox name1_tb;
        private System.Windows.Forms.Label name1_lbl;
        private SolriNia.Controls.cplTextBox title_tb;
        private System.Windows.Forms.Label title_lbl;
        private System.Windows.Forms.GroupBox gb2;
        private SolriNia.Controls.cplTextBox personincharge_tb;
        private System.Windows.Forms.Label personincharge_lbl;
        private SolriNia.Controls.cplTextBox object_tb;
        private System.Windows.Forms.Label object_lbl;
        private SolriNia.Controls.cplTextBox job_tb;
        private System.Windows.Forms.Label job_lbl;
        private SolriNia.Controls.cplTextBox item_tb;
        private System.Windows.Forms.Label item_lbl;
        private System.Windows.Forms.GroupBox gb4;
        /// <summary>
        /// Filled in key order by cysator_logi_po_output_defaults. Its SelectedIndex is read back
        /// as an index into that same key list.
        /// </summary>
        private System.Windows.Forms.ListBox print_types_lb;
        /// <summary>
        /// Enabled only by cysator_logi_po_output_defaults, and only when a job is active and its
        /// object holds elements.
        /// </summary>
        private System.Windows.Forms.Button doit_btn;
        /// <summary>
        /// msg_lbl and error_pb are shared by the offer and output tabs. Each of their defaults
        /// routines overwrites the text and icon visibility, while the element tab leaves them
        /// unchanged.
        /// </summary>
        private System.Windows.Forms.Label msg_lbl;
        private System.Windows.Forms.PictureBox error_pb;
        private System.Windows.Forms.RadioButton tag_radio;
        private System.Windows.Forms.RadioButton positions_radio;
        /// <summary>
        /// Sits outside the tab control, so it shows on every tab. Its AfterSelect always goes to
        /// the element tab's action routine, whichever tab is selected.
        /// </summary>
        private SolriNia.Controls.CplBuildTreeView project_tv;

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region create params

        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from the base parameters means the class style flag is added to what
                // CplForm sets, not put in its place.
                CreateParams cp = base.CreateParams;
                // disable the close button
                cp.ClassStyle |= 0x200;
                return cp;
            }
        }

        #endregion

        #region members

        /// <summary>
        /// Finds the costing program's DLL that matches the process bitness. IntPtr.Size is 4 in a
        /// 32-bit process and 8 in a 64-bit one. The order is: the path stored in the config, then
        /// the default folder, then a folder the user picks.
        /// </summary>
        private string cysator_logi_dll_path()
        {
            string sdll = "";
            if (System.IntPtr.Size == 4)
                sdll = "logidll.dll";
            else if (System.IntPtr.Size == 8)
                sdll = "logidll64.dll";

            string spath = "C:\\logikal";

            // check if logi dir is stored in cfg
            string sdir = "";
            Main.cfgGet("CYSATOR_LOGI_DLL", ref sdir);
            // An empty config value falls back to the default folder plus the DLL name.
            sdir = (sdir.Length == 0) ? (spath + "\\" + sdll) : sdir;
            // cpl_file_find writes its result back into sdir. From here on, an empty sdir is
            // treated as not found.
            if (sdir.Length > 0)
                Main.cpl_file_find(sdir, ref sdir);

            // if we could not find it, ask user
            if (sdir.Length == 0)
            {
                // dlFolder gets spath by reference, and the chosen folder is read back from it for
                // the search below.
                Main.dlFolder(ref spath, Main.getMsg("CYSATOR_LOGI_004", "Hauptverzeichnis logikal"));
                Main.cpl_file_find((spath.Length > 0) ? (spath + sdll) : "", ref sdir);
                // If the chosen folder still yields no match, the folder plus the DLL name is used
                // anyway, so the path returned here has not been checked.
                if (sdir.Length == 0)
                    sdir = spath + "\\" + sdll;
            }

            // show error if we still do not know where the dll is
            if (sdir.Length == 0)
            {
                string s = sdll + "\n" + Main.getMsg("CYSATOR_LOGI_003", "nicht gefunden");
                MessageBox.Show(s, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // store dir in cfg
            Main.cfgSet("CYSATOR_LOGI_DLL", sdir);
            // The value returned is a file path that includes the DLL name, whether it came from
            // config, the default folder or the user's choice. It is also the value stored for the
            // next call.
            return sdir;
        }

        /// <summary>
        /// Replaces the preview with the display list from Main.gdx_image_logi for the given
        /// element and parameters. Clearing first keeps repeated calls from stacking drawings, and
        /// zoomExtents fits the view to the new content.
        /// </summary>
        private void image_logi(Cpl_Net.Ename e, Cpl_Net.DataItem parm)
        {

            img_dp.gdx().clear();
            img_dp.Enabled = true;
            img_dp.gdx().AddDisplayList(Main.gdx_image_logi(e, parm));
            img_dp.zoomExtents();
        }

        /// <summary>
        /// Returns 0 when data is null, -1 when every element's CPOS equals the CPOS in data, and
        /// otherwise how many differ. For example, three elements with one differing CPOS return 1.
        /// An empty or missing EL list returns -1.
        /// </summary>
        private int cysator_logi_po_chk(Cpl_Net.DataItem data)
        {
            // 0 - all OK, -1 - pos no problem, >0 number of pos which have a problem
            if (data == null)
                return 0;

            // check if pos are equal to cpos
            int pos_nok_nbr = 0;
            string cpos = "";
            data.get("CPOS", ref cpos);
            Ename[] el = new Ename[] { };
            data.get("EL", ref el);
            foreach (Ename e in el)
            {
                string spos = "";
                // Each element is opened, read and closed within one pass, so no file pointer
                // stays open across iterations.
                DtaFilePointer dfp = DtaFilePointer.open(DtaType.ELEMDATA, DtaFilePointer.kReadWrite, e);
                dfp.lobjGet("CPOS", ref spos);
                DtaFilePointer.close(ref dfp);

                // String.Equals is ordinal and case-sensitive, so "A1" and "a1" count as different
                // positions.
                if (!cpos.Equals(spos))
                    pos_nok_nbr++;
            }

            return (0 < pos_nok_nbr) ? pos_nok_nbr : -1;
        }

        #endregion

        #region constructors

        public CysatorLogiPoDlg()
        {
            InitializeComponent();
            // The flag is set only after InitializeComponent has created every control.
            m_isInitialized = true;
        }
        #endregion

        #region overrides

        /// <summary>
        /// Called when the dialog opens. The stored MODE picks the tab and its defaults. A missing
        /// or unknown MODE is written back as ELEM, so the next open starts on the element tab.
        /// </summary>
        public override void DlgInit()
        {
            // The title comes from a message key, with the German text as fallback.
            setFormText("CYSATOR_LOGI_055", "Auswertung");

            // set help
            m_helpFile = "CYSATOR_LOGI";
            m_helpTopic = "cysator_logi_printout";

            // set version
            Cpl_Net.Main.cfgGet("CURVER", ref m_curVer);

            m_bez = "LOGI_PRINTOUT";

            // init maps
            setRscMAP();
            setHelpMAP();

            // smode starts empty, so a missing MODE entry matches none of the named values and
            // ends in the last branch.
            string smode = "";
            Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "MODE" }, ref smode);
            if (smode == "ELEM")
            {
                // The tab is chosen before its defaults routine runs, so the controls are filled
                // on the page that is showing.
                TabCtrl.SelectedTab = tab_elem;
                cysator_logi_po_elem_defaults();
            }
            else if (smode == "OFFER")
            {
                TabCtrl.SelectedTab = tab_offer;
                cysator_logi_po_offer_defaults();
            }
            else if (smode == "OUTPUT")
            {
                TabCtrl.SelectedTab = tab_output;
                cysator_logi_po_output_defaults();
            }
            else
            {
                // The tab is not changed here. The designer's SelectedIndex of 0 already shows
                // tab_elem, which matches the ELEM value written back.
                Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "MODE" }, "ELEM");
                cysator_logi_po_elem_defaults();
            }
        }
        #endregion

        #region RSC map
        /// <summary>
        /// Each entry pairs a control name with a message key and a fallback text. upd then applies
        /// the whole map to the form's controls in one pass.
        /// </summary>
        private void setRscMAP()
        {
            // control texts
            RSC_MAP.Add(new CtrlResourceItem(tab_elem.Name, "CYSATOR_LOGI_052", "Positionen"));
            RSC_MAP.Add(new CtrlResourceItem(positions_radio.Name, "CYSATOR_BUILD_034", "Positionen"));
            RSC_MAP.Add(new CtrlResourceItem(tag_radio.Name, "CYSATOR_BUILD_057", "Tagging"));
            RSC_MAP.Add(new CtrlResourceItem(gb_pos_txt.Name, "CYSATOR_LOGI_085", "Element"));
            RSC_MAP.Add(new CtrlResourceItem(lbl1.Name, "CYSATOR_LOGI_056", "Position"));
            RSC_MAP.Add(new CtrlResourceItem(lbl2.Name, "CYSATOR_LOGI_057", "Anzahl"));
            RSC_MAP.Add(new CtrlResourceItem(lbl3.Name, "CYSATOR_LOGI_058", "Serie"));
            RSC_MAP.Add(new CtrlResourceItem(lbl4.Name, "CYSATOR_LOGI_059", "Abmaße"));
            RSC_MAP.Add(new CtrlResourceItem(lbl5.Name, "CYSATOR_LOGI_060", "Bezeichnung"));
            RSC_MAP.Add(new CtrlResourceItem(tab_output.Name, "CYSATOR_LOGI_054", "Ausgabe"));
            RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "CYSATOR_LOGI_061", "Auswahl"));
            RSC_MAP.Add(new CtrlResourceItem(doit_btn.Name, "CYSATOR_LOGI_062", "Ausführen"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_DCL_ST3D_029", "Schließen"));


            // update all controls in control list
            upd("RSC", this.Controls);
        }
        /// <summary>
        /// Only the help button gets a help text here.
        /// </summary>
        private void setHelpMAP()
        {
            // help texts
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        #endregion

        #region actions

        /// <summary>
        /// A node selection runs the element tab's action with key project. That lets the tree view
        /// process the selection and then reloads the element tab.
        /// </summary>
        private void project_tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            cysator_logi_po_elem_action("project");
        }

        #endregion

        #region events

        // form

        #region mode tabs

        private void TabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // No tab index is passed along, because cysator_logi_po_action0 reads
            // TabCtrl.SelectedTab itself.
            cysator_logi_po_action0("tab_change");
        }
        #endregion

        // tab_elem

        #region buttons
        private void positions_radio_Click(object sender, EventArgs e)
        {
            // Click is raised by a user click, not when cysator_logi_po_elem_defaults sets
            // Checked. So setting the radios in code never reaches this handler.
            cysator_logi_po_elem_action("positions");
        }

        private void tag_radio_Click(object sender, EventArgs e)
        {
            cysator_logi_po_elem_action("tag");
        }
        #endregion

        #region list boxes
        /// <summary>
        /// Unlike the radio clicks, this event is also raised when code changes the selection. The
        /// reentry flag drops those that happen during a defaults fill.
        /// </summary>
        private void lb_pos_lst_SelectedIndexChanged(object sender, EventArgs e)
        {
            cysator_logi_po_elem_action("pos_lst");
        }
        #endregion

        // tab_job

        #region text boxes
        private void tb_item_Validating(object sender, CancelEventArgs e)
        {
            // None of these Validating handlers sets e.Cancel, so validation never keeps focus in
            // a field. The handlers only save the text.
            cysator_logi_po_offer_action("item");
        }
        private void tb_job_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("job");
        }
        private void tb_object_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("object");
        }
        private void tb_personincharge_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("personincharge");
        }
        private void tb_title_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("title");
        }
        private void tb_name1_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("name1");
        }
        private void tb_name2_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("name2");
        }
        private void tb_street_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("street");
        }
        private void tb_zip_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("zip");
        }
        private void tb_place_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("place");
        }
        private void tb_country_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("country");
        }
        private void tb_tel_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("tel");
        }
        private void tb_fax_Validating(object sender, CancelEventArgs e)
        {
            cysator_logi_po_offer_action("fax");
        }
        #endregion

        // tab_output

        #region list boxes
        private void lb_print_types_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected list entry is turned into a print type key and saved as PRINT_TYPE.
            cysator_logi_po_output_action("print_types");
        }
        #endregion

        #region buttons
        private void btn_doit_Click(object sender, EventArgs e)
        {
            // The button is enabled only when the output defaults found an active job whose object
            // holds elements.
            cysator_logi_po_output_action("doit");
        }
        #endregion

        #endregion

        #region button events
        /// <summary>
        /// Both buttons reset MODE to ELEM, so the next open starts on the element tab instead of
        /// the last one used.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            // btn_OK is made invisible in InitializeComponent, so the Close-labelled Cancel button
            // is the visible way out. The window's close box is disabled by CreateParams.
            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "MODE" }, "ELEM");
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "MODE" }, "ELEM");
        }
        #endregion

        #region dispose

        protected override void Dispose(bool disposing)
        {
            // Only the container is checked for null. base.Dispose runs in both cases, after this
            // class's own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region action part I: general actions
        /// <summary>
        /// Shared handler for events that belong to no single tab. Tab changes save MODE and load
        /// that tab's defaults, so the dialog reopens on the last tab used.
        /// </summary>
        private void cysator_logi_po_action0(string key)
        {
            // Defaults routines set this flag while they fill controls. Without this return, the
            // change events those fills raise would write the half-loaded values straight back.
            if (m_defaults_is_running)
                return;

            // Only the tab_change key is handled. Any other key does nothing.
            if (key == "tab_change")
            {
                if (TabCtrl.SelectedTab == tab_elem)
                {
                    img_dp.Enabled = true;
                    Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "MODE" }, "ELEM");
                    cysator_logi_po_elem_defaults();
                }
                else if (TabCtrl.SelectedTab == tab_offer)
                {
                    img_dp.Enabled = false;
                    Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "MODE" }, "OFFER");
                    cysator_logi_po_offer_defaults();
                }
                else if (TabCtrl.SelectedTab == tab_output)
                {
                    img_dp.Enabled = false;
                    Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "MODE" }, "OUTPUT");
                    cysator_logi_po_output_defaults();
                }
                
                // Only the element tab keeps the preview enabled, so the other tabs skip the zoom.
                // The gdx() check keeps zoomExtents from running on a display that has nothing
                // loaded.
                if (img_dp.Enabled && img_dp.gdx() != null)
                    img_dp.zoomExtents();
            }
        }

        /// <summary>
        /// Only sets and clears the reentry flag around an empty body.
        /// </summary>
        private void cysator_logi_po_defaults0()
        {
            m_defaults_is_running = true;

            #region END HERE
            m_defaults_is_running = false;
            #endregion
        }
        #endregion

        #region action part II: t abs
        /// <summary>
        /// Handles the element tab's tree, radio and list events. Each branch changes one config
        /// entry and then reloads the tab from config.
        /// </summary>
        private void cysator_logi_po_elem_action(string key)
        {
            if (m_defaults_is_running)
                return;

            #region de-activation
            // An ACT value of 0 sets is_nodoc, which keeps the project object from being opened
            // below.
            int iact = 0;
            Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref iact);
            bool is_nodoc = iact == 0;
            #endregion

            // get country id
            string scountry_id = "";
            // The country is taken from the *BUILD* section. Only when that cfgGet reports failure
            // is the global _COUNTRY entry read instead.
            if (!Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref scountry_id))
                Main.cfgGet("_COUNTRY", ref scountry_id);

            #region project/ object
            Cpl_Net.Ename project_e = new Ename();
            DtaFilePointer project_dfp = new DtaFilePointer();
            // The project object is opened only when an object id is stored and ACT is nonzero.
            // Otherwise project_dfp stays default-constructed and is still closed at the end.
            if (Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref project_e) && !is_nodoc)
                project_dfp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, project_e);
            #endregion

            #region ELEMENT BLOCK
            Ename[] el = new Ename[] { };
            Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "ID" }, ref el);
            string cpos = "";
            Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "LIST" }, ref cpos);

            #endregion

            // Each branch changes its config entry and then calls cysator_logi_po_elem_defaults,
            // which reads that entry again. The project object opened above stays open during that
            // reload and is closed after it.
            if (key == "project")
            {
                // project_tv.action processes the tree selection before the element tab is
                // reloaded.
                project_tv.action();
                cysator_logi_po_elem_defaults();
            }
            else if (key == "positions")
            {
                // LIST is CPOS for the positions view and TAG for tagging.
                // cysator_logi_po_elem_defaults reads it back to set the radios.
                Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "LIST" }, "CPOS");
                cysator_logi_po_elem_defaults();
            }
            else if (key == "tag")
            {
                Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "LIST" }, "TAG");
                cysator_logi_po_elem_defaults();
            }
            else if (key == "pos_lst")
            {
                Ename e = null;
                // Selecting a list entry clears the stored ID by writing a null Ename before the
                // reload.
                Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "ID" }, e);
                cysator_logi_po_elem_defaults();
            }           
            
            // close DtaFP
            DtaFilePointer.close(ref project_dfp);
        }

        /// <summary>
        /// Fills the element tab from config. It sets m_defaults_is_running for its whole run so
        /// the radio and list events it raises do nothing.
        /// </summary>
        private void cysator_logi_po_elem_defaults()
        {
            m_defaults_is_running = true;

            // activation
            int iact = 0;
            // ACT, COUNTRY and OBJ are looked up as in cysator_logi_po_elem_action, so both
            // methods open the project object under the same conditions.
            Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref iact);
            bool is_nodoc = iact == 0;

            #region project/ object
            // get country id
            string scountry_id = "";
            if (!Main.cfgGet(new object[] { "*BUILD*", "COUNTRY" }, ref scountry_id))
                Main.cfgGet("_COUNTRY", ref scountry_id);

            Ename project_e = new Ename();
            DtaFilePointer project_dfp = new DtaFilePointer();
            if (Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref project_e) && !is_nodoc)
                project_dfp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, project_e);
            #endregion

            string smode = "TAG";
            Cpl_Net.Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "LIST" }, ref smode);
            // Writing the value back stores TAG as the default when LIST was missing, so later
            // readers see the same mode.
            Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "LIST" }, smode);
            // Both radios are set in code, so exactly one of them is checked whatever LIST holds.
            tag_radio.Checked = "TAG" == smode;
            // Any LIST value other than TAG counts as the positions view.
            positions_radio.Checked = "TAG" != smode;

            VertexArray extent = new VertexArray();
            // Only whether cext is zero is used later, to decide on parentheses around the
            // dimensions.
            int cext = cpl.g_vl_geom(extent);

            #region POSITIONS BLOCK
            string str = "";
            bool is_geom = false;
            if (is_geom && str == "ELEVATION")
            {
                // get element data
                Ename e = new Ename();
                DtaFilePointer dp = DtaFilePointer.open(DtaType.ELEMDATA, DtaFilePointer.kReadWrite, e);
                string label = "";
                dp.lobjGet("LABEL", ref label);
                string cpos = "";
                dp.lobjGet("CPOS", ref cpos);
                int nbr = 0;
                dp.lobjGet("NBR", ref nbr);
                string prod = "";
                dp.lobjGet("PROD", ref prod);
                string sys = "";
                dp.lobjGet("SYS", ref sys);
                double x = 0.0;
                dp.lobjGet("X", ref x);
                double y = 0.0;
                dp.lobjGet("Y", ref y);

                // display data
                cpos_lbl.Text = cpos;
                nbr_lbl.Text = nbr.ToString();
                // PROD and SYS are joined by a space, and Trim drops that space when one part is
                // empty. For example, "ABC" and "" give "ABC".
                serie_lbl.Text = (prod + " " + sys).Trim();

                string sx = "";
                // LabelFormatVal writes the formatted number into sx using the dialog's current
                // format from getFormat. The same call formats y into sy.
                Methods.LabelFormatVal(ref sx, x, "kFloat", 1, (lFormat)getFormat(), false);
                string sy = "";
                Methods.LabelFormatVal(ref sy, y, "kFloat", 1, (lFormat)getFormat(), false);

                // The two dimensions are joined as "sx x sy". Parentheses are added only when cext
                // is nonzero, giving for example "(1200 x 1500)" instead of "1200 x 1500".
                string sxy = (cext == 0) ? "" : "(";
                sxy += sx; sxy += " x "; sxy += sy;
                sxy += (cext == 0) ? "" : ")";

                dim_lbl.Text = sxy;
                label_lbl.Text = Main.bezGet(label);
                DtaFilePointer.close(ref dp);
            }
            else
            {
                // Clearing every detail label keeps values from an earlier element from staying on
                // screen.
                label_lbl.Text = dim_lbl.Text = serie_lbl.Text = nbr_lbl.Text = cpos_lbl.Text = "";
            }

            string stype = "";
            if (is_geom && "ELEVATION" == stype)
            {
                img_dp.Enabled = true;
            }
            else
            {
            }
            #endregion

            #region buils proj data
            // This close pairs with the conditional open above and runs whether or not the object
            // was opened.
            DtaFilePointer.close(ref project_dfp);
            #endregion

            #region END HERE
            m_defaults_is_running = false;
            #endregion
        }
        #endregion

        #region action part III: offer

        /// <summary>
        /// Runs when a field loses focus. It writes the trimmed text into the LOGI_JOB object under
        /// the field's key, with address fields nested under ADDRESS.
        /// </summary>
        private void cysator_logi_po_offer_action(string key)
        {
            if (m_defaults_is_running)
                return;

            Ename e = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();
            // If editObj fails, dfp stays default-constructed, and the set calls and close below
            // still run on it.
            if (Main.editObj(ref e, "LOGI_JOB"))
                dfp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, e);

            // Each branch stores the trimmed text and then puts the trimmed text back into the
            // box. Setting Text does not raise Validating, so this does not recurse.
            if (key == "item")
            {
                // The item box is saved under the OFFER key, and cysator_logi_po_offer_defaults
                // reads the same key to fill it.
                dfp.lobjSet("OFFER", item_tb.Text.Trim());
                // The box is given the trimmed text too, so what is shown matches what was stored.
                item_tb.Text = item_tb.Text.Trim();
            }
            else if (key == "job")
            {
                dfp.lobjSet("JOB", job_tb.Text.Trim());
                job_tb.Text = job_tb.Text.Trim();
            }
            else if (key == "object")
            {
                dfp.lobjSet("OBJECT", object_tb.Text.Trim());
                object_tb.Text = object_tb.Text.Trim();
            }
            else if (key == "personincharge")
            {
                dfp.lobjSet("PERSONINCHARGE", personincharge_tb.Text.Trim());
                personincharge_tb.Text = personincharge_tb.Text.Trim();
            }
            else if (key == "title")
            {
                // The object array is a key path, ADDRESS then TITLE, and
                // cysator_logi_po_offer_defaults reads the same path. The other address fields
                // follow the same pattern.
                dfp.lobjSet(new object[] { "ADDRESS", "TITLE" }, title_tb.Text.Trim());
                title_tb.Text = title_tb.Text.Trim();
            }
            else if (key == "name1")
            {
                dfp.lobjSet(new object[] { "ADDRESS", "NAME1" }, name1_tb.Text.Trim());
                name1_tb.Text = name1_tb.Text.Trim();
            }
            else if (key == "name2")
            {
                dfp.lobjSet(new object[] { "ADDRESS", "NAME2" }, name2_tb.Text.Trim());
                name2_tb.Text = name2_tb.Text.Trim();
            }
            else if (key == "street")
            {
                dfp.lobjSet(new object[] { "ADDRESS", "STREET" }, street_tb.Text.Trim());
                street_tb.Text = street_tb.Text.Trim();
            }
            else if (key == "zip")
            {
                dfp.lobjSet(new object[] { "ADDRESS", "ZIP" }, zip_tb.Text.Trim());
                zip_tb.Text = zip_tb.Text.Trim();
            }
            else if (key == "place")
            {
                dfp.lobjSet(new object[] { "ADDRESS", "PLACE" }, place_tb.Text.Trim());
                place_tb.Text = place_tb.Text.Trim();
            }
            else if (key == "country")
            {
                dfp.lobjSet(new object[] { "ADDRESS", "COUNTRY" }, country_tb.Text.Trim());
                country_tb.Text = country_tb.Text.Trim();
            }
            else if (key == "tel")
            {
                dfp.lobjSet(new object[] { "ADDRESS", "TEL" }, tel_tb.Text.Trim());
                tel_tb.Text = tel_tb.Text.Trim();
            }
            else if (key == "fax")
            {
                dfp.lobjSet(new object[] { "ADDRESS", "FAX" }, fax_tb.Text.Trim());
                fax_tb.Text = fax_tb.Text.Trim();
            }
           
            // The pointer is closed on every path, including when the key matched no branch.
            DtaFilePointer.close(ref dfp);
        }

        /// <summary>
        /// Loads the LOGI_JOB fields into the offer tab while the reentry flag is set. This keeps
        /// the Validating handlers from writing them back during the fill.
        /// </summary>
        private void cysator_logi_po_offer_defaults()
        {
            m_defaults_is_running = true;

            Ename e = new Ename();
            DtaFilePointer dfp = new DtaFilePointer();
            // editObj fills e with the id of the LOGI_JOB object, and that object is the one
            // cysator_logi_po_offer_action writes to.
            if (Main.editObj(ref e, "LOGI_JOB"))
                dfp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, e);

            // The offer and job numbers are display-only here. Their Validating handlers still
            // write when they run.
            item_tb.Enabled = job_tb.Enabled = ( false );

            string sitem = "";
            // The four top-level keys are read first, then the ADDRESS sub-keys, each into its own
            // text box.
            dfp.lobjGet("OFFER", ref sitem);
            item_tb.Text = sitem;

            string sjob = "";
            dfp.lobjGet("JOB", ref sjob);
            job_tb.Text = sjob;

            string sobject = "";
            dfp.lobjGet("OBJECT", ref sobject);
            object_tb.Text = sobject;

            string spersonincharge = "";
            dfp.lobjGet("PERSONINCHARGE", ref spersonincharge);
            personincharge_tb.Text = spersonincharge;

            #region address
            string stitle = "";
            dfp.lobjGet(new object[] { "ADDRESS", "TITLE" }, ref stitle);
            title_tb.Text = stitle;

            string sname1 = "";
            dfp.lobjGet(new object[] { "ADDRESS", "NAME1" }, ref sname1);
            name1_tb.Text = sname1;

            string sname2 = "";
            dfp.lobjGet(new object[] { "ADDRESS", "NAME2" }, ref sname2);
            name2_tb.Text = sname2;

            string sstreet = "";
            dfp.lobjGet(new object[] { "ADDRESS", "STREET" }, ref sstreet);
            street_tb.Text = sstreet;

            string szip = "";
            dfp.lobjGet(new object[] { "ADDRESS", "ZIP" }, ref szip);
            zip_tb.Text = szip;

            string splace = "";
            dfp.lobjGet(new object[] { "ADDRESS", "PLACE" }, ref splace);
            place_tb.Text = splace;

            string scountry = "";
            dfp.lobjGet(new object[] { "ADDRESS", "COUNTRY" }, ref scountry);
            country_tb.Text = scountry;

            string stel = "";
            dfp.lobjGet(new object[] { "ADDRESS", "TEL" }, ref stel);
            tel_tb.Text = stel;

            string sfax = "";
            dfp.lobjGet(new object[] { "ADDRESS", "FAX" }, ref sfax);
            fax_tb.Text = sfax;
            #endregion
            
            // get project id for which we are loading data
            string[] projIds = new string[]{};
            // A stored OFFER list takes priority over a stored OBJECT list. Only one conflict
            // message is shown, and the error icon is hidden when neither entry exists.
            if (Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "OFFER" }, ref projIds))
            {
                msg_lbl.Text = Main.getMsg("CYSATOR_LOGI_086", "Widerspruch Auftrag");
                error_pb.Visible = true;
            }
            else if (Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "OBJECT" }, ref projIds))
            {
                msg_lbl.Text = Main.getMsg("CYSATOR_LOGI_087", "Widerspruch Objekt/Teilauftrag");
                error_pb.Visible = true;
            }
            else
            {
                msg_lbl.Text = "";
                error_pb.Visible = false;
            }

            // The pointer is closed before the flag is cleared, so it is never left open once the
            // action routines can run again.
            DtaFilePointer.close(ref dfp);

            #region END HERE
            m_defaults_is_running = false;
            #endregion
        }
        #endregion

        #region action part II: output
        /// <summary>
        /// Handles the output tab. The DLL path is resolved on every call, so a missing DLL can
        /// bring up the folder prompt here as well.
        /// </summary>
        private void cysator_logi_po_output_action(string key)
        {
            if (m_defaults_is_running)
                return;

            // get logi path
            string spath = cysator_logi_dll_path();


            // LogiPrintTypes may return null, so the print_types branch checks for null before
            // asking for keys.
            DataItem logiPrintTypes = Cysator.LogiPrintTypes(spath);
            
            int print_type = -1;
            Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "PRINT_TYPE" }, ref print_type);

            // ppos is preset to TAG, the same default that cysator_logi_po_elem_defaults uses for
            // LIST.
            string ppos = "TAG";
            Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "LIST" }, ref ppos);
            
            // get project id for which we are loading data
            Ename logiLot = new Ename();
            // LOT is the project id saved by cysator_logi_po_output_defaults.
            bool ok = Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "LOT" }, ref logiLot);

            // buildObjProject turns the stored LOT id into a project id. The result is opened only
            // when it is not null and both its e0 and e1 are nonzero.
            Ename logiProject = Main.buildObjProject(logiLot);

            DtaFilePointer pDfp = new DtaFilePointer();
            // make sure logi_lot is a valid id
            bool is_de = logiProject != null && logiProject.e0 != 0 && logiProject.e1 != 0;
            // When is_de is false, pDfp stays default-constructed and the close at the end is
            // skipped for it.
            if (is_de)
                pDfp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, logiProject);

            #region get logi job data
            // These fields start out empty so they exist in data even when the project holds no
            // value for them.
            DataItem data = new DataItem();
            data.set("INVOICENO", "");
            data.set("PERSONINCHARGETECH", "");
            data.set("ADDRESS7", "");
            data.set("ADDRESS8", "");
            data.set("ADDRESS9", "");
            #endregion
            if (key == "print_types")
            {
                int print_type_ = -1;
                object[] keys = new object[0];
                if (logiPrintTypes != null)
                    logiPrintTypes.getKeyList(ref keys);

                // The list index is used as an index into the key list. This relies on the list
                // box being filled from that key list in the same order. With no selection, or an
                // index past the end, -1 is saved.
                if (keys != null && print_types_lb.SelectedIndex != -1 && print_types_lb.SelectedIndex < keys.Length)
                    print_type_ = (int)keys[print_types_lb.SelectedIndex];

                // save setting
                Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "PRINT_TYPE" }, print_type_);
            }
            else if (key == "doit")
            {
                #region values
                // JOB in data comes from the project's NAME entry and OBJECT from the display text
                // of its LABEL. The key names in data differ from the key names in the project.
                string sjob = "";
                // Values are copied into data only when the project actually holds them, so
                // missing entries are left unset.
                if (pDfp.lobjGet("NAME", ref sjob))
                    data.set("JOB", sjob);

                string sitem = "";
                if (pDfp.lobjGet("OFFER", ref sitem))
                    data.set("OFFER", sitem);

                string sobject = "";
                if (pDfp.lobjGet("LABEL", ref sobject))
                    data.set("OBJECT", Main.bezGet(sobject));
                #endregion

                if ("TAG" == ppos)
                {
                }
                else
                {
                }

                
            }

            // close DtaFilePointer
            if (is_de)
                DtaFilePointer.close(ref pDfp);
        }


        /// <summary>
        /// Fills the output tab. It picks a valid print type, saves the current project as LOT for
        /// cysator_logi_po_output_action, and decides whether output may start.
        /// </summary>
        private void cysator_logi_po_output_defaults()
        {
            m_defaults_is_running = true;

            #region START HERE

            #region project/ object

            // activation
            int iact = 0;
            // ACT and OBJ are looked up as on the element tab. With ACT at 0, is_nodoc also drives
            // the message and button state at the end.
            Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref iact);
            bool is_nodoc = iact == 0;

            // get project id for which we are loading data
            Ename project_e = new Ename();
            DtaFilePointer project_dfp = new DtaFilePointer();
            if (Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref project_e) && !is_nodoc)
                project_dfp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, project_e);
            #endregion


            string smode = "TAG";
            Cpl_Net.Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "LIST" }, ref smode);

            #region POSITIONS BLOCK
            Ename[] project_els = new Ename[] { };
            // The element list EL decides below whether output may start. An empty list disables
            // doit_btn.
            project_dfp.get("EL", ref project_els);
            #endregion

            // The DLL path is resolved here as well, so just switching to the output tab can bring
            // up the folder prompt.
            string path = cysator_logi_dll_path();
            DataItem logiPrintTypes = Cysator.LogiPrintTypes(path);
            // A null result becomes an empty item, so the key loop below runs zero times instead
            // of failing.
            if (logiPrintTypes == null)
                logiPrintTypes = new DataItem();

            int print_type = -1;
            Main.cfgGet(new object[] { "*LOGI_PRINTOUT*", "PRINT_TYPE" }, ref print_type);

            object[] keys = new object[] { };
            logiPrintTypes.getKeyList(ref keys);
            // A stored type of -1, or one the DLL no longer offers, is replaced by the first key.
            // With no keys at all it stays -1.
            if (print_type == -1 || !CplArray.Contains(keys , print_type))
            {
                if (keys.Length > 0)
                    print_type = (int)keys[0];
            }


            // The corrected type is saved right away, so the output action reads the same type the
            // list shows.
            Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "PRINT_TYPE" }, print_type);
            // LOT holds the *BUILD* OBJ id read above, and cysator_logi_po_output_action later
            // passes it to buildObjProject.
            Main.cfgSet(new object[] { "*LOGI_PRINTOUT*", "LOT" }, project_e);

            // The list is rebuilt from scratch on every visit to the tab, in the order the DLL
            // returns its keys.
            print_types_lb.Items.Clear();
            for(int i = 0 ; i < keys.Length ; i ++)
            {
                string stype = "";
                // Only entries whose text can be read are added to the list.
                if (logiPrintTypes.get(keys[i], ref stype) )
                    print_types_lb.Items.Add(stype);
            }

            // The selection is set while the reentry flag is on, so the SelectedIndexChanged it
            // raises does not save it again.
            if (CplArray.Contains(keys, print_type))
                print_types_lb.SelectedIndex = CplArray.IndexOf(keys, print_type);

            // The missing-job message takes priority over the no-objects message. The button is
            // enabled only when neither applies.
            if (is_nodoc)
            {
                // Without an active job, the missing-job message and the disabled button are shown
                // even when elements exist.
                error_pb.Visible = true;
                msg_lbl.Text = Main.getMsg("CYSATOR_BUILD_072", "Kein Auftrag gewaehlt");
                doit_btn.Enabled = ( false );
            }
            else if (project_els.Length == 0)
            {
                error_pb.Visible = true;
                msg_lbl.Text = Main.getMsg("CYSATOR_OBJ028", "Keine Objekte gefunden");
                doit_btn.Enabled = false;
            }
            else
            {
                error_pb.Visible = false;
                msg_lbl.Text = "";
                doit_btn.Enabled = ( true );
            }

            DtaFilePointer.close(ref project_dfp);
            #endregion

            m_defaults_is_running = false;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates every control, sets layout and German fallback texts, and connects every event
        /// handler in this class. A renamed handler must also be renamed here. It also adjusts
        /// inherited members: panel4's position, btn_OK's visibility and btn_Cancel's text.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorLogiPoDlg));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_elem = new System.Windows.Forms.TabPage();
            this.tag_radio = new System.Windows.Forms.RadioButton();
            this.positions_radio = new System.Windows.Forms.RadioButton();
            this.gb_pos_txt = new System.Windows.Forms.GroupBox();
            this.nbr_lbl = new System.Windows.Forms.Label();
            this.serie_lbl = new System.Windows.Forms.Label();
            this.label_lbl = new System.Windows.Forms.Label();
            this.img_dp = new SolriNia.Controls.CplDisplayImage();
            this.lbl5 = new System.Windows.Forms.Label();
            this.dim_lbl = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.cpos_lbl = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.pos_lst_lb = new System.Windows.Forms.ListBox();
            this.tab_offer = new System.Windows.Forms.TabPage();
            this.gb3 = new System.Windows.Forms.GroupBox();
            this.place_tb = new SolriNia.Controls.cplTextBox();
            this.fax_tb = new SolriNia.Controls.cplTextBox();
            this.fax_lbl = new System.Windows.Forms.Label();
            this.tel_tb = new SolriNia.Controls.cplTextBox();
            this.tel_lbl = new System.Windows.Forms.Label();
            this.country_tb = new SolriNia.Controls.cplTextBox();
            this.country_lbl = new System.Windows.Forms.Label();
            this.zip_tb = new SolriNia.Controls.cplTextBox();
            this.place_lbl = new System.Windows.Forms.Label();
            this.street_tb = new SolriNia.Controls.cplTextBox();
            this.street_lbl = new System.Windows.Forms.Label();
            this.name2_tb = new SolriNia.Controls.cplTextBox();
            this.name2_lbl = new System.Windows.Forms.Label();
            this.name1_tb = new SolriNia.Controls.cplTextBox();
            this.name1_lbl = new System.Windows.Forms.Label();
            this.title_tb = new SolriNia.Controls.cplTextBox();
            this.title_lbl = new System.Windows.Forms.Label();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.personincharge_tb = new SolriNia.Controls.cplTextBox();
            this.personincharge_lbl = new System.Windows.Forms.Label();
            this.object_tb = new SolriNia.Controls.cplTextBox();
            this.object_lbl = new System.Windows.Forms.Label();
            this.job_tb = new SolriNia.Controls.cplTextBox();
            this.job_lbl = new System.Windows.Forms.Label();
            this.item_tb = new SolriNia.Controls.cplTextBox();
            this.item_lbl = new System.Windows.Forms.Label();
            this.tab_output = new System.Windows.Forms.TabPage();
            this.gb4 = new System.Windows.Forms.GroupBox();
            this.doit_btn = new System.Windows.Forms.Button();
            this.print_types_lb = new System.Windows.Forms.ListBox();
            this.msg_lbl = new System.Windows.Forms.Label();
            this.error_pb = new System.Windows.Forms.PictureBox();
            this.project_tv = new SolriNia.Controls.CplBuildTreeView();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_elem.SuspendLayout();
            this.gb_pos_txt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_dp)).BeginInit();
            this.tab_offer.SuspendLayout();
            this.gb3.SuspendLayout();
            this.gb2.SuspendLayout();
            this.tab_output.SuspendLayout();
            this.gb4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(495, 439);
            this.panel4.TabIndex = 0;
            // 
            // btn_OK
            // 
            this.btn_OK.Visible = false;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.Text = "Schließen";
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // TabCtrl
            // 
            this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.TabCtrl.Controls.Add(this.tab_elem);
            this.TabCtrl.Controls.Add(this.tab_offer);
            this.TabCtrl.Controls.Add(this.tab_output);
            this.TabCtrl.Location = new System.Drawing.Point(339, 12);
            this.TabCtrl.MinimumSize = new System.Drawing.Size(389, 421);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(389, 421);
            this.TabCtrl.TabIndex = 1;
            this.TabCtrl.Visible = true;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_elem
            // 
            this.tab_elem.Controls.Add(this.tag_radio);
            this.tab_elem.Controls.Add(this.positions_radio);
            this.tab_elem.Controls.Add(this.gb_pos_txt);
            this.tab_elem.Controls.Add(this.pos_lst_lb);
            this.tab_elem.Location = new System.Drawing.Point(4, 22);
            this.tab_elem.Name = "tab_elem";
            this.tab_elem.Padding = new System.Windows.Forms.Padding(3);
            this.tab_elem.Size = new System.Drawing.Size(381, 395);
            this.tab_elem.TabIndex = 0;
            this.tab_elem.Text = "Positionen";
            this.tab_elem.UseVisualStyleBackColor = true;
            // 
            // tag_radio
            // 
            this.tag_radio.AutoSize = true;
            this.tag_radio.Location = new System.Drawing.Point(169, 14);
            this.tag_radio.Name = "tag_radio";
            this.tag_radio.Size = new System.Drawing.Size(64, 17);
            this.tag_radio.TabIndex = 3;
            this.tag_radio.TabStop = true;
            this.tag_radio.Text = "Tagging";
            this.tag_radio.UseVisualStyleBackColor = true;
            this.tag_radio.Click += new System.EventHandler(this.tag_radio_Click);
            // 
            // positions_radio
            // 
            this.positions_radio.AutoSize = true;
            this.positions_radio.Location = new System.Drawing.Point(13, 14);
            this.positions_radio.Name = "positions_radio";
            this.positions_radio.Size = new System.Drawing.Size(74, 17);
            this.positions_radio.TabIndex = 2;
            this.positions_radio.TabStop = true;
            this.positions_radio.Text = "Positionen";
            this.positions_radio.UseVisualStyleBackColor = true;
            this.positions_radio.Click += new System.EventHandler(this.positions_radio_Click);
            // 
            // gb_pos_txt
            // 
            this.gb_pos_txt.Controls.Add(this.nbr_lbl);
            this.gb_pos_txt.Controls.Add(this.serie_lbl);
            this.gb_pos_txt.Controls.Add(this.label_lbl);
            this.gb_pos_txt.Controls.Add(this.img_dp);
            this.gb_pos_txt.Controls.Add(this.lbl5);
            this.gb_pos_txt.Controls.Add(this.dim_lbl);
            this.gb_pos_txt.Controls.Add(this.lbl4);
            this.gb_pos_txt.Controls.Add(this.lbl3);
            this.gb_pos_txt.Controls.Add(this.lbl2);
            this.gb_pos_txt.Controls.Add(this.cpos_lbl);
            this.gb_pos_txt.Controls.Add(this.lbl1);
            this.gb_pos_txt.Location = new System.Drawing.Point(13, 240);
            this.gb_pos_txt.Name = "gb_pos_txt";
            this.gb_pos_txt.Size = new System.Drawing.Size(358, 149);
            this.gb_pos_txt.TabIndex = 1;
            this.gb_pos_txt.TabStop = false;
            this.gb_pos_txt.Text = "Element";
            // 
            // nbr_lbl
            // 
            this.nbr_lbl.AutoSize = true;
            this.nbr_lbl.Location = new System.Drawing.Point(251, 47);
            this.nbr_lbl.Name = "nbr_lbl";
            this.nbr_lbl.Size = new System.Drawing.Size(22, 13);
            this.nbr_lbl.TabIndex = 19;
            this.nbr_lbl.Tag = "";
            this.nbr_lbl.Text = "nbr";
            // 
            // serie_lbl
            // 
            this.serie_lbl.AutoSize = true;
            this.serie_lbl.Location = new System.Drawing.Point(251, 69);
            this.serie_lbl.Name = "serie_lbl";
            this.serie_lbl.Size = new System.Drawing.Size(29, 13);
            this.serie_lbl.TabIndex = 18;
            this.serie_lbl.Tag = "";
            this.serie_lbl.Text = "serie";
            // 
            // label_lbl
            // 
            this.label_lbl.AutoSize = true;
            this.label_lbl.Location = new System.Drawing.Point(251, 114);
            this.label_lbl.Name = "label_lbl";
            this.label_lbl.Size = new System.Drawing.Size(29, 13);
            this.label_lbl.TabIndex = 17;
            this.label_lbl.Tag = "";
            this.label_lbl.Text = "label";
            // 
            // img_dp
            // 
            this.img_dp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.img_dp.BackColor = System.Drawing.SystemColors.Control;
            this.img_dp.Cursor = System.Windows.Forms.Cursors.Default;
            this.img_dp.Location = new System.Drawing.Point(11, 19);
            this.img_dp.Name = "img_dp";
            this.img_dp.Size = new System.Drawing.Size(134, 119);
            this.img_dp.TabIndex = 2;
            this.img_dp.TabStop = false;
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(154, 114);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(69, 13);
            this.lbl5.TabIndex = 16;
            this.lbl5.Tag = "";
            this.lbl5.Text = "Bezeichnung";
            // 
            // dim_lbl
            // 
            this.dim_lbl.AutoSize = true;
            this.dim_lbl.Location = new System.Drawing.Point(251, 91);
            this.dim_lbl.Name = "dim_lbl";
            this.dim_lbl.Size = new System.Drawing.Size(23, 13);
            this.dim_lbl.TabIndex = 15;
            this.dim_lbl.Tag = "";
            this.dim_lbl.Text = "dim";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(154, 91);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(46, 13);
            this.lbl4.TabIndex = 14;
            this.lbl4.Tag = "";
            this.lbl4.Text = "Abmaße";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(154, 69);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(31, 13);
            this.lbl3.TabIndex = 13;
            this.lbl3.Tag = "";
            this.lbl3.Text = "Serie";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(154, 47);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(39, 13);
            this.lbl2.TabIndex = 12;
            this.lbl2.Tag = "";
            this.lbl2.Text = "Anzahl";
            // 
            // cpos_lbl
            // 
            this.cpos_lbl.AutoSize = true;
            this.cpos_lbl.Location = new System.Drawing.Point(248, 25);
            this.cpos_lbl.Name = "cpos_lbl";
            this.cpos_lbl.Size = new System.Drawing.Size(30, 13);
            this.cpos_lbl.TabIndex = 11;
            this.cpos_lbl.Tag = "";
            this.cpos_lbl.Text = "cpos";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(154, 25);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(44, 13);
            this.lbl1.TabIndex = 10;
            this.lbl1.Tag = "";
            this.lbl1.Text = "Position";
            // 
            // pos_lst_lb
            // 
            this.pos_lst_lb.FormattingEnabled = true;
            this.pos_lst_lb.Location = new System.Drawing.Point(13, 44);
            this.pos_lst_lb.Name = "pos_lst_lb";
            this.pos_lst_lb.Size = new System.Drawing.Size(358, 186);
            this.pos_lst_lb.TabIndex = 0;
            this.pos_lst_lb.SelectedIndexChanged += new System.EventHandler(this.lb_pos_lst_SelectedIndexChanged);
            // 
            // tab_offer
            // 
            this.tab_offer.Controls.Add(this.gb3);
            this.tab_offer.Controls.Add(this.gb2);
            this.tab_offer.Location = new System.Drawing.Point(4, 22);
            this.tab_offer.Name = "tab_offer";
            this.tab_offer.Padding = new System.Windows.Forms.Padding(3);
            this.tab_offer.Size = new System.Drawing.Size(381, 395);
            this.tab_offer.TabIndex = 1;
            this.tab_offer.Text = "Auftrag";
            this.tab_offer.UseVisualStyleBackColor = true;
            // 
            // gb3
            // 
            this.gb3.Controls.Add(this.place_tb);
            this.gb3.Controls.Add(this.fax_tb);
            this.gb3.Controls.Add(this.fax_lbl);
            this.gb3.Controls.Add(this.tel_tb);
            this.gb3.Controls.Add(this.tel_lbl);
            this.gb3.Controls.Add(this.country_tb);
            this.gb3.Controls.Add(this.country_lbl);
            this.gb3.Controls.Add(this.zip_tb);
            this.gb3.Controls.Add(this.place_lbl);
            this.gb3.Controls.Add(this.street_tb);
            this.gb3.Controls.Add(this.street_lbl);
            this.gb3.Controls.Add(this.name2_tb);
            this.gb3.Controls.Add(this.name2_lbl);
            this.gb3.Controls.Add(this.name1_tb);
            this.gb3.Controls.Add(this.name1_lbl);
            this.gb3.Controls.Add(this.title_tb);
            this.gb3.Controls.Add(this.title_lbl);
            this.gb3.Location = new System.Drawing.Point(6, 145);
            this.gb3.Name = "gb3";
            this.gb3.Size = new System.Drawing.Size(366, 244);
            this.gb3.TabIndex = 22;
            this.gb3.TabStop = false;
            this.gb3.Text = "Adresse";
            // 
            // place_tb
            // 
            this.place_tb.Location = new System.Drawing.Point(204, 130);
            this.place_tb.Name = "place_tb";
            this.place_tb.Size = new System.Drawing.Size(150, 20);
            this.place_tb.TabIndex = 10;
            this.place_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_place_Validating);
            // 
            // fax_tb
            // 
            this.fax_tb.Location = new System.Drawing.Point(125, 208);
            this.fax_tb.Name = "fax_tb";
            this.fax_tb.Size = new System.Drawing.Size(150, 20);
            this.fax_tb.TabIndex = 16;
            this.fax_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_fax_Validating);
            // 
            // fax_lbl
            // 
            this.fax_lbl.AutoSize = true;
            this.fax_lbl.Location = new System.Drawing.Point(17, 211);
            this.fax_lbl.Name = "fax_lbl";
            this.fax_lbl.Size = new System.Drawing.Size(24, 13);
            this.fax_lbl.TabIndex = 15;
            this.fax_lbl.Tag = "";
            this.fax_lbl.Text = "Fax";
            // 
            // tel_tb
            // 
            this.tel_tb.Location = new System.Drawing.Point(125, 182);
            this.tel_tb.Name = "tel_tb";
            this.tel_tb.Size = new System.Drawing.Size(150, 20);
            this.tel_tb.TabIndex = 14;
            this.tel_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_tel_Validating);
            // 
            // tel_lbl
            // 
            this.tel_lbl.AutoSize = true;
            this.tel_lbl.Location = new System.Drawing.Point(17, 185);
            this.tel_lbl.Name = "tel_lbl";
            this.tel_lbl.Size = new System.Drawing.Size(25, 13);
            this.tel_lbl.TabIndex = 13;
            this.tel_lbl.Tag = "";
            this.tel_lbl.Text = "Tel.";
            // 
            // country_tb
            // 
            this.country_tb.Location = new System.Drawing.Point(125, 156);
            this.country_tb.Name = "country_tb";
            this.country_tb.Size = new System.Drawing.Size(229, 20);
            this.country_tb.TabIndex = 12;
            this.country_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_country_Validating);
            // 
            // country_lbl
            // 
            this.country_lbl.AutoSize = true;
            this.country_lbl.Location = new System.Drawing.Point(17, 159);
            this.country_lbl.Name = "country_lbl";
            this.country_lbl.Size = new System.Drawing.Size(31, 13);
            this.country_lbl.TabIndex = 11;
            this.country_lbl.Tag = "";
            this.country_lbl.Text = "Land";
            // 
            // zip_tb
            // 
            this.zip_tb.Location = new System.Drawing.Point(125, 130);
            this.zip_tb.Name = "zip_tb";
            this.zip_tb.Size = new System.Drawing.Size(75, 20);
            this.zip_tb.TabIndex = 9;
            this.zip_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_zip_Validating);
            // 
            // place_lbl
            // 
            this.place_lbl.AutoSize = true;
            this.place_lbl.Location = new System.Drawing.Point(17, 133);
            this.place_lbl.Name = "place_lbl";
            this.place_lbl.Size = new System.Drawing.Size(47, 13);
            this.place_lbl.TabIndex = 8;
            this.place_lbl.Tag = "";
            this.place_lbl.Text = "PLZ, Ort";
            // 
            // street_tb
            // 
            this.street_tb.Location = new System.Drawing.Point(125, 104);
            this.street_tb.Name = "street_tb";
            this.street_tb.Size = new System.Drawing.Size(229, 20);
            this.street_tb.TabIndex = 7;
            this.street_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_street_Validating);
            // 
            // street_lbl
            // 
            this.street_lbl.AutoSize = true;
            this.street_lbl.Location = new System.Drawing.Point(17, 107);
            this.street_lbl.Name = "street_lbl";
            this.street_lbl.Size = new System.Drawing.Size(38, 13);
            this.street_lbl.TabIndex = 6;
            this.street_lbl.Tag = "";
            this.street_lbl.Text = "Straße";
            // 
            // name2_tb
            // 
            this.name2_tb.Location = new System.Drawing.Point(125, 78);
            this.name2_tb.Name = "name2_tb";
            this.name2_tb.Size = new System.Drawing.Size(229, 20);
            this.name2_tb.TabIndex = 5;
            this.name2_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_name2_Validating);
            // 
            // name2_lbl
            // 
            this.name2_lbl.AutoSize = true;
            this.name2_lbl.Location = new System.Drawing.Point(17, 81);
            this.name2_lbl.Name = "name2_lbl";
            this.name2_lbl.Size = new System.Drawing.Size(73, 13);
            this.name2_lbl.TabIndex = 4;
            this.name2_lbl.Tag = "";
            this.name2_lbl.Text = "Name, Zeile 2";
            // 
            // name1_tb
            // 
            this.name1_tb.Location = new System.Drawing.Point(125, 52);
            this.name1_tb.Name = "name1_tb";
            this.name1_tb.Size = new System.Drawing.Size(229, 20);
            this.name1_tb.TabIndex = 3;
            this.name1_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_name1_Validating);
            // 
            // name1_lbl
            // 
            this.name1_lbl.AutoSize = true;
            this.name1_lbl.Location = new System.Drawing.Point(17, 55);
            this.name1_lbl.Name = "name1_lbl";
            this.name1_lbl.Size = new System.Drawing.Size(73, 13);
            this.name1_lbl.TabIndex = 2;
            this.name1_lbl.Tag = "";
            this.name1_lbl.Text = "Name, Zeile 1";
            // 
            // title_tb
            // 
            this.title_tb.Location = new System.Drawing.Point(125, 26);
            this.title_tb.Name = "title_tb";
            this.title_tb.Size = new System.Drawing.Size(150, 20);
            this.title_tb.TabIndex = 1;
            this.title_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_title_Validating);
            // 
            // title_lbl
            // 
            this.title_lbl.AutoSize = true;
            this.title_lbl.Location = new System.Drawing.Point(17, 29);
            this.title_lbl.Name = "title_lbl";
            this.title_lbl.Size = new System.Drawing.Size(41, 13);
            this.title_lbl.TabIndex = 0;
            this.title_lbl.Tag = "";
            this.title_lbl.Text = "Anrede";
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.personincharge_tb);
            this.gb2.Controls.Add(this.personincharge_lbl);
            this.gb2.Controls.Add(this.object_tb);
            this.gb2.Controls.Add(this.object_lbl);
            this.gb2.Controls.Add(this.job_tb);
            this.gb2.Controls.Add(this.job_lbl);
            this.gb2.Controls.Add(this.item_tb);
            this.gb2.Controls.Add(this.item_lbl);
            this.gb2.Location = new System.Drawing.Point(6, 6);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(366, 133);
            this.gb2.TabIndex = 21;
            this.gb2.TabStop = false;
            this.gb2.Text = "Auftrag/ Kommision";
            // 
            // personincharge_tb
            // 
            this.personincharge_tb.Location = new System.Drawing.Point(125, 100);
            this.personincharge_tb.Name = "personincharge_tb";
            this.personincharge_tb.Size = new System.Drawing.Size(150, 20);
            this.personincharge_tb.TabIndex = 7;
            this.personincharge_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_personincharge_Validating);
            // 
            // personincharge_lbl
            // 
            this.personincharge_lbl.AutoSize = true;
            this.personincharge_lbl.Location = new System.Drawing.Point(17, 103);
            this.personincharge_lbl.Name = "personincharge_lbl";
            this.personincharge_lbl.Size = new System.Drawing.Size(79, 13);
            this.personincharge_lbl.TabIndex = 6;
            this.personincharge_lbl.Tag = "";
            this.personincharge_lbl.Text = "Sachbearbeiter";
            // 
            // object_tb
            // 
            this.object_tb.Location = new System.Drawing.Point(125, 74);
            this.object_tb.Name = "object_tb";
            this.object_tb.Size = new System.Drawing.Size(150, 20);
            this.object_tb.TabIndex = 5;
            this.object_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_object_Validating);
            // 
            // object_lbl
            // 
            this.object_lbl.AutoSize = true;
            this.object_lbl.Location = new System.Drawing.Point(17, 77);
            this.object_lbl.Name = "object_lbl";
            this.object_lbl.Size = new System.Drawing.Size(38, 13);
            this.object_lbl.TabIndex = 4;
            this.object_lbl.Tag = "";
            this.object_lbl.Text = "Objekt";
            // 
            // job_tb
            // 
            this.job_tb.Location = new System.Drawing.Point(125, 48);
            this.job_tb.Name = "job_tb";
            this.job_tb.Size = new System.Drawing.Size(150, 20);
            this.job_tb.TabIndex = 3;
            this.job_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_job_Validating);
            // 
            // job_lbl
            // 
            this.job_lbl.AutoSize = true;
            this.job_lbl.Location = new System.Drawing.Point(17, 51);
            this.job_lbl.Name = "job_lbl";
            this.job_lbl.Size = new System.Drawing.Size(58, 13);
            this.job_lbl.TabIndex = 2;
            this.job_lbl.Tag = "";
            this.job_lbl.Text = "Auftragsnr.";
            // 
            // item_tb
            // 
            this.item_tb.Location = new System.Drawing.Point(125, 22);
            this.item_tb.Name = "item_tb";
            this.item_tb.Size = new System.Drawing.Size(150, 20);
            this.item_tb.TabIndex = 1;
            this.item_tb.Validating += new System.ComponentModel.CancelEventHandler(this.tb_item_Validating);
            // 
            // item_lbl
            // 
            this.item_lbl.AutoSize = true;
            this.item_lbl.Location = new System.Drawing.Point(17, 25);
            this.item_lbl.Name = "item_lbl";
            this.item_lbl.Size = new System.Drawing.Size(64, 13);
            this.item_lbl.TabIndex = 0;
            this.item_lbl.Tag = "";
            this.item_lbl.Text = "Angebotsnr.";
            // 
            // tab_output
            // 
            this.tab_output.Controls.Add(this.gb4);
            this.tab_output.Location = new System.Drawing.Point(4, 22);
            this.tab_output.Name = "tab_output";
            this.tab_output.Padding = new System.Windows.Forms.Padding(3);
            this.tab_output.Size = new System.Drawing.Size(381, 395);
            this.tab_output.TabIndex = 2;
            this.tab_output.Text = "Ausgabe";
            this.tab_output.UseVisualStyleBackColor = true;
            // 
            // gb4
            // 
            this.gb4.Controls.Add(this.doit_btn);
            this.gb4.Controls.Add(this.print_types_lb);
            this.gb4.Location = new System.Drawing.Point(6, 6);
            this.gb4.Name = "gb4";
            this.gb4.Size = new System.Drawing.Size(369, 383);
            this.gb4.TabIndex = 0;
            this.gb4.TabStop = false;
            this.gb4.Text = "Auswahl";
            // 
            // doit_btn
            // 
            this.doit_btn.Location = new System.Drawing.Point(66, 354);
            this.doit_btn.Name = "doit_btn";
            this.doit_btn.Size = new System.Drawing.Size(288, 23);
            this.doit_btn.TabIndex = 2;
            this.doit_btn.Text = "Ausführen";
            this.doit_btn.UseVisualStyleBackColor = true;
            this.doit_btn.Click += new System.EventHandler(this.btn_doit_Click);
            // 
            // print_types_lb
            // 
            this.print_types_lb.FormattingEnabled = true;
            this.print_types_lb.Location = new System.Drawing.Point(66, 19);
            this.print_types_lb.Name = "print_types_lb";
            this.print_types_lb.Size = new System.Drawing.Size(288, 329);
            this.print_types_lb.TabIndex = 0;
            this.print_types_lb.SelectedIndexChanged += new System.EventHandler(this.lb_print_types_SelectedIndexChanged);
            // 
            // msg_lbl
            // 
            this.msg_lbl.AutoSize = true;
            this.msg_lbl.Location = new System.Drawing.Point(36, 445);
            this.msg_lbl.Name = "msg_lbl";
            this.msg_lbl.Size = new System.Drawing.Size(28, 13);
            this.msg_lbl.TabIndex = 28;
            this.msg_lbl.Tag = "";
            this.msg_lbl.Text = "error";
            // 
            // error_pb
            // 
            this.error_pb.BackColor = System.Drawing.Color.Transparent;
            this.error_pb.Image = global::SolriNia.Properties.Resources.attention;
            this.error_pb.Location = new System.Drawing.Point(13, 445);
            this.error_pb.Name = "error_pb";
            this.error_pb.Size = new System.Drawing.Size(14, 14);
            this.error_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.error_pb.TabIndex = 27;
            this.error_pb.TabStop = false;
            // 
            // project_tv
            // 
            this.project_tv.HideSelection = false;
            this.project_tv.Location = new System.Drawing.Point(13, 34);
            this.project_tv.Name = "project_tv";
            this.project_tv.Size = new System.Drawing.Size(320, 399);
            this.project_tv.TabIndex = 29;
            this.project_tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.project_tv_AfterSelect);
            // 
            // CysatorLogiPoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 481);
            this.Controls.Add(this.project_tv);
            this.Controls.Add(this.msg_lbl);
            this.Controls.Add(this.error_pb);
            this.Controls.Add(this.TabCtrl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(748, 507);
            this.Name = "CysatorLogiPoDlg";
            this.Text = "LogiKal - Auswertung";
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.error_pb, 0);
            this.Controls.SetChildIndex(this.msg_lbl, 0);
            this.Controls.SetChildIndex(this.project_tv, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_elem.ResumeLayout(false);
            this.tab_elem.PerformLayout();
            this.gb_pos_txt.ResumeLayout(false);
            this.gb_pos_txt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_dp)).EndInit();
            this.tab_offer.ResumeLayout(false);
            this.gb3.ResumeLayout(false);
            this.gb3.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.tab_output.ResumeLayout(false);
            this.gb4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
