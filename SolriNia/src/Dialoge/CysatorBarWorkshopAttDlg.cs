using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Cpl_Net;
using static Cpl_Net.Main;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge
{
    public class CysatorBarWorkshopAttDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Shows the template name read from the configuration's DWT entry; it is refreshed on
        /// every rebuild.
        /// </summary>
        private Label lbl_dwt;
        /// <summary>
        /// Shows the layout name read from DRAWING/LAYOUT of the current configuration.
        /// </summary>
        private Label lbl_layout;
        /// <summary>
        /// The two radio buttons mirror DRAWING/MODE: only the exact value CAPTION checks this one,
        /// and any other mode checks radio_frame.
        /// </summary>
        private RadioButton radio_caption;
        private RadioButton radio_frame;
        /// <summary>
        /// Grid with one row per layout attribute. Row i always holds arr_att[i], the label in the
        /// first column and the template value or binding preview in the second.
        /// </summary>
        private CplDataGridView dgv_att_lst;
        private Label lbl_att;
        private Label lbl_value;
        private Button btn_attach;
        private Button btn_detach;
        /// <summary>
        /// Fixed text for the active attribute, written into the template layout data when the box
        /// loses focus after an edit.
        /// </summary>
        private SolriNia.Controls.cplTextBox tb_value;
        /// <summary>
        /// Together with pb_error, this label shows the "no caption/frame in layout" state and is
        /// cleared when attributes exist.
        /// </summary>
        private Label lbl_msg;
        private PictureBox pb_error;
        /// <summary>
        /// Display labels of the bindings that are still free in this mode, in the key order of the
        /// binds DataItem, with empty labels skipped.
        /// </summary>
        private ListBox lb_bind_lst;
        /// <summary>
        /// Row index from the last RowEnter, or -1 before any row was entered. The att_lst branch
        /// reads it to pick the attribute name.
        /// </summary>
        private int m_curRow = -1;
        /// <summary>
        /// True only while the RowEnter handler runs its action call, and false at all other times.
        /// </summary>
        private bool rowChanged = false;
        private System.ComponentModel.IContainer components = null;

        public CysatorBarWorkshopAttDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Runs the configuration setup before InitializeComponent, so the store already holds the
        /// name and, if needed, the seeded bindings when DlgInit later fills the controls.
        /// </summary>
        public CysatorBarWorkshopAttDlg(string cfg)
        {
            m_curRow = -1;
            rowChanged = false;
            components = null;
            // The active configuration name is stored globally under *WORKSHOP*; every handler and
            // the static helpers read it back from there instead of taking it as a parameter.
            cfgSet(new object[2] { "*WORKSHOP*","CFG"},cfg);
            string mode = "CAPTION";
            // If no MODE is read, the CAPTION default is used to look up the BIND node.
            cfgGet(new object[3] { cfg,"DRAWING","MODE"},ref mode);
            // Bindings for the current mode are seeded from the default table only on first use,
            // when no BIND node exists yet for this configuration and mode. Later calls pass
            // init=false and never overwrite what the user chose.
            if( cfgGet(new object[3] { cfg,"BIND",mode}) == null )
                cysator_bar_workshop_att_binds(mode,true);
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// Builds the grid columns and then fills every control from the configuration. This must
        /// run after construction, because the defaults call needs both columns to exist.
        /// </summary>
        public override void DlgInit()
        {
            setFormText("CYSATOR_CS_BAR_173", "Zuordnung Attribute");
            m_helpTopic = "cysator_st3d_bar_draw";
            cfgGet("CURVER",ref m_curVer);
            m_bez = "BAR_WORKSHOP_ATT";
            setRscMAP();
            setHelpMAP();
            cplEditProp edp = new cplEditProp();
            // The value box takes free text with no extra edit flags, so any string, including an
            // empty one, can be saved as a fixed value.
            edp.type = cplTextBox.type.kString;
            edp.flag = 0;
            tb_value.setEditFlags(edp);
            CplColumnProp  edg = new CplColumnProp();
            edg.type = CplDataGridView.DataType.kString;
            edg.format = (lFormat)getFormat();
            edg.flag = 0;
            dgv_att_lst.Clear();
            // The first of the two text columns; it holds the attribute label, and the second
            // holds the value, matching the two-element arrays that UpdateLine receives.
            dgv_att_lst.InsertColumn(getMsg("CYSATOR_",""), new object[3] {
                  DataGridViewAutoSizeColumnMode.Fill
                , 70
                , 50
                }, CplDataGridView.ColumnType.kTextbox, null, edg);
            dgv_att_lst.InsertColumn(getMsg("CYSATOR_",""), new object[3] {
                  DataGridViewAutoSizeColumnMode.Fill
                , 70
                , 50
                }, CplDataGridView.ColumnType.kTextbox, null, edg);
            // The first rebuild runs only after both columns exist, because each UpdateLine call
            // writes two cells per row.
            cysator_bar_workshop_att_defaults();
        }

        /// <summary>
        /// Maps each control name to a message key and a fallback text, then calls upd with "RSC"
        /// on the form's controls so the captions use the translated texts.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
            RSC_MAP.Add(new CtrlResourceItem(radio_caption.Name, "CYSATOR_CS_BAR_174", "Plankopf"));
            RSC_MAP.Add(new CtrlResourceItem(radio_frame.Name, "CYSATOR_CS_BAR_175", "Planrahmen"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_att.Name, "CYSATOR_CS_BAR_176", "Attribute"));
            RSC_MAP.Add(new CtrlResourceItem(lbl_value.Name, "CYSATOR_CS_BAR_177", "Werte"));
            upd("RSC", Controls);
        }

        /// <summary>
        /// Registers the help texts for the OK, Cancel and Help buttons under message keys, each
        /// with a fallback text.
        /// </summary>
        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,"CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,"CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        private void radio_caption_Click(object sender, EventArgs e)
        {
            // The dispatcher stores MODE=CAPTION and rebuilds, and the rebuild seeds the CAPTION
            // bindings if they do not exist yet.
            cysator_bar_workshop_att_action("caption");
        }

        private void radio_frame_Click(object sender, EventArgs e)
        {
            // The dispatcher stores MODE=FRAME and rebuilds; the grid then lists the FRAME
            // attributes of the same layout.
            cysator_bar_workshop_att_action("frame");
        }

        private void dgv_att_lst_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowEnter delivers the new row index before the selection is applied, so it is saved
            // here for the att_lst branch to read.
            m_curRow = e.RowIndex;
            // With rowChanged set, the refresh does not select the row again programmatically,
            // since the user's click already selected it and reselecting would raise RowEnter a
            // second time.
            rowChanged = true;
            cysator_bar_workshop_att_action("att_lst");
            rowChanged = false;
        }

        private void btn_attach_Click(object sender, EventArgs e)
        {
            cysator_bar_workshop_att_action("attach");
        }

        private void btn_detach_Click(object sender, EventArgs e)
        {
            cysator_bar_workshop_att_action("detach");
        }

        private void lb_bind_lst_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The dispatcher maps the selected list position back to a binding key and makes it
            // ACT_BIND.
            cysator_bar_workshop_att_action("bind_lst");
        }

        private void tb_value_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only an edit actually made by the user is saved; leaving the box unchanged does not
            // rewrite the template value.
            if (((cplTextBox)sender).Modified)
                cysator_bar_workshop_att_action("value");
        }

        /// <summary>
        /// Every branch first reads the same context from the store: configuration name, mode
        /// (CAPTION when empty), layout, template, attribute keys, ACT_ATT, free bindings and
        /// ACT_BIND. The branch for key then writes one setting. A key that matches no branch
        /// writes nothing. Calling cysator_bar_workshop_att_binds with init=false also prunes BIND
        /// entries for attributes missing from the layout, so even an action that changes nothing
        /// clears those entries.
        /// </summary>
        private void cysator_bar_workshop_att_action(string key)
        {
            // Filling the grid, listbox and radio buttons in the defaults method raises RowEnter,
            // Click and SelectedIndexChanged. The flag stops those events from writing the
            // configuration back while the form is being refreshed.
            if (m_defaults_is_running)
                return;
            string cfg = "";
            // The configuration name comes from the global *WORKSHOP* entry set by the
            // constructor, not from a field.
            cfgGet(new object[2] { "*WORKSHOP*","CFG"},ref cfg);
            string mode = "";
            cfgGet(new object[3] { cfg,"DRAWING","MODE"},ref mode);
            if (mode.Length == 0)
                mode = "CAPTION";
            string lay = "";
            cfgGet(new object[3] { cfg,"DRAWING","LAYOUT"},ref lay);
            string dwt = "";
            cfgGet(new object[2] { cfg,"DWT"},ref dwt);
            string[] arr_att = new string[0];
            DataItem di_att = cfgGet(new object[6] { "*DWT*",dwt,"LAYOUT",lay,mode,"ATT"});
            object[] key_att = new object[0];
            if (di_att != null)
                di_att.getKeyList(ref key_att);
            if (key_att.Length > 0)
            {
                arr_att = new string[key_att.Length];
                key_att.CopyTo(arr_att, 0);
            }
            string act_att = "";
            cfgGet(new object[3] { cfg,"DRAWING","ACT_ATT"},ref act_att);
            // With init=false, no defaults are attached, but the stale BIND entries are removed.
            // The result maps each binding key that is still free to its label.
            DataItem di_bind = cysator_bar_workshop_att_binds(mode,false);
            string act_bind = "";
            cfgGet(new object[3] { cfg,"DRAWING","ACT_BIND"},ref act_bind);
            if (key == "frame")
            {
                // Only MODE is written. ACT_ATT and ACT_BIND keep their old values, and the
                // rebuild replaces them with the first entries when the old ones are not present
                // in the new mode.
                cfgSet(new object[3] { cfg,"DRAWING","MODE"},"FRAME");
                cysator_bar_workshop_att_defaults();
            }
            else if (key == "caption")
            {
                cfgSet(new object[3] { cfg,"DRAWING","MODE"},"CAPTION");
                cysator_bar_workshop_att_defaults();
            }
            else if (key == "att_lst")
            {
                int rowIdx = -1;
                rowIdx = m_curRow;
                string skey = "";
                // Rows are indexed in the same order as the attribute key list; the grid is
                // rebuilt from that list by row index, so row i always names arr_att[i]. RowIndex
                // -1 leaves skey empty, which clears ACT_ATT.
                if (rowIdx != -1)
                    skey = arr_att[rowIdx];
                // Entering the row that is already active rewrites nothing and skips the rebuild.
                if (skey != act_att)
                {
                    cfgSet(new object[3] { cfg,"DRAWING","ACT_ATT"},skey);
                    cysator_bar_workshop_att_defaults();
                }
            }
            else if (key == "bind_lst")
            {
                // The position in the listbox is turned back into a binding key by its index in
                // the di_bind key list.
                int rowIdx = lb_bind_lst.SelectedIndex;
                key_att = new object[0];
                if (di_bind != null)
                    di_bind.getKeyList(ref key_att);
                // The listbox shows only bindings whose label is non-empty, while this index is
                // read against the full key list of di_bind. The two line up only while every
                // remaining binding has a label.
                string skey = (string)key_att[rowIdx];
                // Selecting the binding that is already active does not trigger another rebuild.
                if (skey != act_bind)
                {
                    cfgSet(new object[3] { cfg,"DRAWING","ACT_BIND"},skey);
                    cysator_bar_workshop_att_defaults();
                }
            }
            else if (key == "attach")
            {
                // The binding is stored as attribute -> binding key under BIND/mode. Once set,
                // that binding drops out of the next binds list, which holds only unused bindings.
                cfgSet(new object[4] { cfg,"BIND",mode,act_att},act_bind);
                string bind_val = "";
                if (di_bind != null)
                    di_bind.get(act_bind, ref bind_val);
                // The rebuild shows the binding preview in the attribute's row, disables the value
                // box, enables detach and removes the binding from the free list.
                cysator_bar_workshop_att_defaults();
            }
            else if (key == "detach")
            {
                string bind_val = "";
                // The binding key is read before the entry is deleted, so it can become the active
                // binding in the next line.
                cfgGet(new object[4] { cfg,"BIND",mode,act_att},ref bind_val);
                // Detaching deletes the entry by writing null, and the freed binding becomes the
                // active one so it is preselected in the list again.
                cfgSet(new object[4] { cfg,"BIND",mode,act_att},null);
                cfgSet(new object[3] { cfg,"DRAWING","ACT_BIND"},bind_val);
                cysator_bar_workshop_att_defaults();
            }
            else if (key == "value")
            {
                // An empty text is saved as an empty VALUE, so clearing the box blanks the
                // attribute's fixed value.
                string val = tb_value.Text;
                // A typed value is written into the DWT layout data, not the plan configuration,
                // so it applies to every configuration that uses this template and layout.
                cfgSet(new object[8] { "*DWT*",dwt,"LAYOUT",lay,mode,"ATT",act_att,"VALUE"},val);
                cysator_bar_workshop_att_defaults();
            }
        }

        /// <summary>
        /// Rebuilds the whole dialog from the configuration after every change; the handlers only
        /// write settings and then call here. The controls are disabled and an error is shown when
        /// the template, the layout or the attribute list of the mode is empty.
        /// </summary>
        private void cysator_bar_workshop_att_defaults()
        {
            // The flag stays set for the whole rebuild and is cleared only by the last statement.
            // While it is set, every event raised by the control updates below makes the
            // dispatcher return early.
            m_defaults_is_running = true;
            DataItem di_att = new DataItem();
            string cfg = "";
            cfgGet(new object[2] { "*WORKSHOP*","CFG"},ref cfg);
            string mode = "";
            cfgGet(new object[3] { cfg,"DRAWING","MODE"},ref mode);
            if (mode.Length == 0)
                mode = "CAPTION";
            string lay = "";
            cfgGet(new object[3] { cfg,"DRAWING","LAYOUT"},ref lay);
            string dwt = "";
            cfgGet(new object[2] { cfg,"DWT"},ref dwt);
            string[] arr_att = new string[0];
            object[] key_att = new object[0];
            // Without both a template and a layout name, arr_att stays empty and the method takes
            // the error branch, which disables the controls.
            if (dwt.Length > 0 && lay.Length > 0)
            {
                di_att = cfgGet(new object[6] { "*DWT*",dwt,"LAYOUT",lay,mode,"ATT"});
                if (di_att != null)
                    di_att.getKeyList(ref key_att);
                if (key_att.Length > 0)
                {
                    arr_att = new string[key_att.Length];
                    key_att.CopyTo(arr_att, 0);
                }
            }
            // Writes the mode back so that an empty MODE is persisted as CAPTION and later readers
            // see the same default.
            cfgSet(new object[3] { cfg,"DRAWING","MODE"},mode);
            // Seeds the defaults the first time a mode is shown, for example the first switch to
            // FRAME, in which no BIND/FRAME node exists yet.
            if (cfgGet(new object[3] { cfg,"BIND",mode}) == null)
                cysator_bar_workshop_att_binds(mode,true);
            lbl_layout.Text = lay.Length > 0 ? lay : "";
            lbl_dwt.Text = dwt.Length > 0 ? dwt : "";
            if (mode == "CAPTION")
            {
                radio_caption.Checked = true;
                radio_frame.Checked = false;
            }
            else
            {
                radio_caption.Checked = false;
                radio_frame.Checked = true;
            }
            // The editing controls are enabled only when all three are present: template name,
            // layout name, and at least one attribute for the mode.
            if (dwt.Length > 0 && lay.Length > 0 && arr_att.Length > 0)
            {
                Control[] ctrl_arr = new Control[] { dgv_att_lst,lb_bind_lst,tb_value, btn_attach, btn_detach };
                // The controls are re-enabled on each rebuild here, so a list or attach button
                // disabled further down stays disabled only until a later rebuild finds free
                // bindings again.
                foreach (Control ctrl in ctrl_arr)
                {
                    ctrl.Enabled = true;
                }
                arr_att = new string[0];
                di_att = cfgGet(new object[6] { "*DWT*",dwt,"LAYOUT",lay,mode,"ATT"});
                key_att = new object[0];
                if (di_att != null)
                    di_att.getKeyList(ref key_att);
                if (key_att.Length > 0)
                {
                    arr_att = new string[key_att.Length];
                    key_att.CopyTo(arr_att, 0);
                }
                string act_att = "";
                cfgGet(new object[3] { cfg,"DRAWING","ACT_ATT"},ref act_att);
                if (arr_att.Length > 0)
                {
                    // A stale or empty ACT_ATT, for example after switching mode or layout, falls
                    // back to the first attribute so that a row is always active.
                    if (Array.IndexOf(arr_att, act_att) == -1)
                        act_att = arr_att[0];
                }
                // The corrected ACT_ATT is persisted so that the dispatcher reads the same active
                // attribute on the next event.
                cfgSet(new object[3] { cfg,"DRAWING","ACT_ATT"},act_att);
                // Each row shows either the preview of its binding or the fixed template VALUE.
                // For example, an attribute bound to SCALE while SCALEMODE is not FIX shows "[M
                // 1:*]", and an unbound one shows its stored VALUE.
                for (int i = 0; i < arr_att.Length; i++)
                {
                    string lab = "";
                    cfgGet(new object[8] { "*DWT*",dwt,"LAYOUT",lay,mode,"ATT",arr_att[i],"LABEL"},ref lab);
                    string val = "";
                    cfgGet(new object[8] { "*DWT*",dwt,"LAYOUT",lay,mode,"ATT",arr_att[i],"VALUE"},ref val);
                    string bind = "";
                    cfgGet(new object[4] { cfg,"BIND",mode,arr_att[i]},ref bind);
                    if (bind.Length > 0)
                        dgv_att_lst.UpdateLine(i, new object[2] { lab, cysator_workshop_att_bind_value(bind) });
                    else
                        dgv_att_lst.UpdateLine(i, new object[2] { lab, val });
                }
                // Rows past the current attribute count are left over from a longer list, such as
                // one from the other mode, and are removed here.
                dgv_att_lst.RemoveLinesFrom(arr_att.Length);
                if (act_att.Length > 0)
                {
                    string bind = "";
                    cfgGet(new object[4] { cfg,"BIND",mode,act_att},ref bind);
                    string val = "";
                    cfgGet(new object[8] { "*DWT*",dwt,"LAYOUT",lay,mode,"ATT",act_att,"VALUE"},ref val);
                    if (arr_att.Length > 0)
                    {
                        if (Array.IndexOf(arr_att, act_att) != -1)
                        {
                            int r = -1;
                            r = Array.IndexOf(arr_att, act_att);
                            if (r != -1)
                            {
                                if (!rowChanged)
                                    dgv_att_lst.Rows[r].Selected = true;
                            }
                        }
                    }
                    // A bound attribute takes its value automatically, so fixed text entry is
                    // blocked and only detach is offered; an unbound one gets the reverse.
                    if (bind.Length > 0)
                    {
                        // textbox locked grey text
                        tb_value.Text = "";
                        tb_value.Enabled = false;
                        btn_detach.Enabled = true;
                        btn_attach.Enabled = false;
                    }
                    else
                    {
                        tb_value.Text = val;
                        tb_value.Enabled = true;
                        btn_detach.Enabled = false;
                        btn_attach.Enabled = true;
                    }
                    // insert list with all bindings and select the idx bind
                    // disjunct list with already set bindings
                    DataItem di_bind = cysator_bar_workshop_att_binds(mode,false);
                    string act_bind = "";
                    cfgGet(new object[3] { cfg,"DRAWING","ACT_BIND"},ref act_bind);
                    key_att = new object[0];
                    if (di_bind != null)
                        di_bind.getKeyList(ref key_att);
                    if (key_att.Length > 0)
                    {
                        // The active binding may just have been attached and removed from the
                        // list; it then falls back to the first free binding.
                        if (Array.IndexOf(key_att, act_bind) == -1)
                            act_bind = (string)key_att[0];
                    }
                    // The corrected ACT_BIND is persisted, so the attach branch always reads a
                    // binding that is still in the free list, or an empty one when none is left.
                    cfgSet(new object[3] { cfg,"DRAWING","ACT_BIND"},act_bind);
                    // Clearing and refilling the list raises SelectedIndexChanged, and the running
                    // flag keeps those events from changing ACT_BIND.
                    lb_bind_lst.Items.Clear();
                    // The loop adds labels in the key order of di_bind. This is the order the
                    // bind_lst branch assumes when it maps SelectedIndex back to a key.
                    foreach (string key in key_att)
                    {
                        string skey = "";
                        di_bind.get(key, ref skey);
                        if (skey.Length > 0)
                            lb_bind_lst.Items.Add(skey);
                    }
                    if (act_bind.Length > 0)
                    {
                        if (key_att.Length > 0 && Array.IndexOf(key_att, act_bind) != -1)
                            lb_bind_lst.SelectedIndex = Array.IndexOf(key_att, act_bind);
                    }
                    else
                    {
                        // When no binding is left, the list and attach button are disabled while
                        // fixed text can still be entered.
                        lb_bind_lst.Enabled = false;
                        btn_attach.Enabled = false;
                    }
                    // A successful rebuild hides the red error marker and clears the message.
                    pb_error.Visible = false;
                    lbl_msg.Text = "";
                }
            }
            else
            {
                // The error state removes every grid row and every list entry, so no stale
                // attribute can be edited.
                dgv_att_lst.RemoveLinesFrom(0);
                lb_bind_lst.Items.Clear();
                tb_value.Text = "";
                Control[] carr = new Control[] { dgv_att_lst,lb_bind_lst,tb_value, btn_attach, btn_detach };
                foreach(Control c in carr)
                {
                    c.Enabled = false;
                }
                pb_error.Visible = true;
                pb_error.BackColor = System.Drawing.Color.Red;
                // The message names the mode: CAPTION shows the title block text, and any other
                // mode shows the frame text.
                if (mode == "CAPTION")
                {
                    lbl_msg.Text = getMsg("CYSATOR_CS_BAR_166","Kein Plankopf im Layout");
                }
                else
                {
                    lbl_msg.Text = getMsg("CYSATOR_CS_BAR_167","Kein Planrahmen im Layout");
                }
            }
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Default table of mode -&gt; binding key -&gt; attribute tags. A binding is attached to
        /// every attribute whose tag is the binding key itself or one of the listed aliases. For
        /// example, CAPTION/USER matches tags USER, DRAW or GEZ.
        /// </summary>
        public static DataItem cysator_bar_workshop_att_key()
        {
            DataItem key = new DataItem();
            // FRAME mode has this single entry, so seeding in FRAME mode can only bind PATH,
            // either to a PATH attribute or to its one alias.
            key.set(new object[2] { "FRAME","PATH"},new string[1] { "CYSATOR_PATH_PL" });
            key.set(new object[2] { "CAPTION","CCOM"},new string[2] { "ORDER","AUFTR" });
            key.set(new object[2] { "CAPTION","CPART"},new string[2] { "PART","TA" });
            key.set(new object[2] { "CAPTION","PROJECT"},new string[2] { "OBJECT","OBJEKT" });
            key.set(new object[2] { "CAPTION","ARCHITECT"},new string[1] { "ARCHITEKT" });
            key.set(new object[2] { "CAPTION","CREAT"},new string[1] { "ERST_DATUM" });
            key.set(new object[2] { "CAPTION","USER"},new string[2] { "DRAW","GEZ" });
            key.set(new object[2] { "CAPTION","SCALE"},new string[1] { "MASST" });
            key.set(new object[2] { "CAPTION","FILE"},new string[1] { "DATEI" });
            key.set(new object[2] { "CAPTION","DATE_TIME"},new string[1] { "DATUM_ZEIT" });
            key.set(new object[2] { "CAPTION","LAYOUT"},new string[1] { "LAYOUT" });
            key.set(new object[2] { "CAPTION","PATH"},new string[1] { "PATH" });
            key.set(new object[2] { "CAPTION","TIME"},new string[1] { "TIME" });
            key.set(new object[2] { "CAPTION","PAGE"},new string[1] { "SEITE" });
            return key;
        }

        /// <summary>
        /// Returns binding key -&gt; display label for the bindings not yet used in this mode. It
        /// also removes BIND entries whose attribute no longer exists in the layout, and with init
        /// set it attaches the defaults. Labels starting with "- " mark combined or extended
        /// variants.
        /// </summary>
        public static DataItem cysator_bar_workshop_att_binds(string mode, bool init)
        {
            // The full catalogue of bindings is built again on each call, with labels translated
            // by getMsg. Entries already in use are dropped at the end.
            DataItem binds = new DataItem();
            string cfg = "";
            cfgGet(new object[2] { "*WORKSHOP*","CFG"},ref cfg);
            string dwt = "";
            cfgGet(new object[2] { cfg,"DWT"},ref dwt);
            string lay = "";
            cfgGet(new object[3] { cfg,"DRAWING","LAYOUT"},ref lay);
            string tm = "";
            cfgGet(new object[2] { cfg,"TAGGING_MODE"},ref tm);
            binds.set("PATH", getMsg("PLKO25","Zeichnungspfad"));
            binds.set("PATH_FULL", "- " + getMsg("CYSATOR_CS_BAR_170","Zeichnungspfad Datei"));
            binds.set("FILE", getMsg("PLKO22","Datei"));
            binds.set("LAYOUT", getMsg("PLKO24","Layout"));
            binds.set("SCALE", getMsg("PLKO20","Massstab/Format"));
            binds.set("CREAT", getMsg("PLKO18","Erstellungsdatum"));
            binds.set("DATE", getMsg("CYSATOR_CS_BAR_165","Datum"));
            binds.set("DATE_TIME", "- " + getMsg("PLKO23","Datum,Zeit"));
            binds.set("TIME", getMsg("PLKO26","Zeit"));
            binds.set("USER", getMsg("CYSATOR_CS_BAR_163","Bearbeiter"));
            binds.set("CCOM", getMsg("PLKO09","Auftrag"));
            binds.set("CCOM_CPART", "- " + getMsg("PLKO09","Auftrag") + "+" + getMsg("PLKO10","Teilauftrag"));
            // The position label depends on the configuration's TAGGING_MODE, so the same CPOS
            // binding reads differently in tagging mode.
            string cpos = tm == "TAGGING" ? getMsg("CYSATOR_C3D_105","Kennung") : getMsg("CYSATOR_CS_BAR_168","Position");
            binds.set("CCOM_CPART_CPOS", "- " + getMsg("PLKO09","Auftrag") + "+" + getMsg("PLKO10","Teilauftrag") + "+" + cpos);
            binds.set("CPART", getMsg("PLKO10","Teilauftrag"));
            binds.set("CPOS", cpos);
            binds.set("ORDER", getMsg("CYSATOR_CS_BAR_161","Artikel"));
            binds.set("ORDER_LABEL", "- " + getMsg("CYSATOR_CS_BAR_161","Artikel") + "+" + getMsg("CYSATOR_CS_BAR_164","Bezeichnung"));
            binds.set("LABEL", getMsg("CYSATOR_CS_BAR_164","Bezeichnung"));
            binds.set("NBR", getMsg("CYSATOR_C3D_182","Stückzahl"));
            binds.set("PROJECT", getMsg("CYSATOR_C3D_183","Bezeichnung Auftrag"));
            binds.set("LOT", getMsg("CYSATOR_C3D_184","Bezeichnung Teilauftrag"));
            binds.set("BGR", getMsg("CYSATOR_C3D_185","Baugruppe"));
            binds.set("MAT", getMsg("CYSATOR_C3D_186","Material"));
            // LEN is offered only when the active configuration name is exactly *BAR_EXT*.
            if (cfg == "*BAR_EXT*")
                binds.set("LEN", getMsg("CYSATOR_C3D_187","Länge"));
            binds.set("ARCHITECT", getMsg("CYSATOR_BUILD_012","Architekt"));
            binds.set("PAGE", getMsg("CYSATOR_C3D_188","Seite"));
            object[] key_att = new object[0];
            // The attribute names present in the layout for this mode drive both the pruning of
            // stale entries and the seeding of defaults below.
            cfgDir(new object[6] { "*DWT*",dwt,"LAYOUT",lay,mode,"ATT"},ref key_att);
            // Picks the alias table for this mode out of the static default table.
            DataItem dkey = cysator_bar_workshop_att_key().get(mode);
            // The "***" placeholder makes sure the BIND/mode node exists, so the caller's null
            // check treats this mode as initialised even when no attribute matched a default. It
            // is excluded from the stale-entry cleanup.
            if (cfgGet(new object[4] { cfg,"BIND",mode,"***"}) == null)
            {
                cfgSet(new object[4] { cfg,"BIND",mode,"***"},"");
            }
            object[] key = new object[0];
            if (cfgDir(new object[3] { cfg,"BIND",mode},ref key))
                key = CplArray.Remove<object>(key, "***");
            // Each stored binding whose attribute name is not in the layout's attribute list is
            // deleted by writing null.
            foreach (object skey in key)
            {
                if (!CplArray.Contains<object>(key_att, skey))
                    cfgSet(new object[4] { cfg,"BIND",mode,skey},null);
            }
            if (init)
            {
                object[] title = new object[0];
                dkey.getKeyList(ref title);
                foreach(object tag in title)
                {
                    string[] btn = new string[0];
                    dkey.get(tag, ref btn);
                    // The binding key itself is tried before its aliases. For USER the candidates
                    // are USER, DRAW, GEZ: if the layout has DRAW and GEZ, both attributes get
                    // BIND=USER.
                    btn = CplArray.InsertAt<string>(btn, 0, (string)tag);
                    foreach (string btag in btn)
                    {
                        // Only attributes that really exist in the layout are bound, and only when
                        // they do not have a binding yet. The first tag that matches wins for each
                        // attribute, so one binding can still be attached to several aliases.
                        if (CplArray.Contains<object>(key_att, btag) && cfgGet(new object[4] { cfg,"BIND",mode,btag}) == null)
                            cfgSet(new object[4] { cfg,"BIND",mode,btag},tag);
                    }
                }
            }
            // The attribute keys are read a second time, after the seeding, to find out which
            // bindings are now in use.
            DataItem di_att = cfgGet(new object[6] { "*DWT*",dwt,"LAYOUT",lay,mode,"ATT"});
            object[] att = new object[0];
            if (di_att != null)
                di_att.getKeyList(ref att);
            // Every attribute with a stored binding removes that binding key from the result. For
            // example, BIND/CAPTION/DRAW=USER removes USER, so the free list no longer offers it.
            for (int i = 0; i < att.Length; i++)
            {
                string lab = "";
                if (cfgGet(new object[4] { cfg,"BIND",mode,att[i]},ref lab))
                    binds.set(lab, null);
            }
            return binds;
        }

        /// <summary>
        /// Builds the bracketed preview shown in the grid for a binding. Placeholders such as ****
        /// and * stand for parts known only when the drawing is produced. An unknown key returns an
        /// empty string.
        /// </summary>
        public string cysator_workshop_att_bind_value(string bind)
        {
            // Stays empty for any binding key not handled below; the grid then shows an empty
            // value for that row.
            string val = "";
            string cfg = "";
            cfgGet(new object[2] { "*WORKSHOP*","CFG"},ref cfg);
            string lay = "";
            cfgGet(new object[3] { cfg,"DRAWING","LAYOUT"},ref lay);
            string path = "";
            cfgGet(new object[3] { cfg,"DRAWING","PATH"},ref path);
            string prefix = "";
            cfgGet(new object[3] { cfg,"DRAWING","PREFIX"},ref prefix);
            string scalemode = "";
            cfgGet(new object[3] { cfg,"DRAWING","SCALEMODE"},ref scalemode);
            string cannoscale = "";
            cfgGet(new object[3] { cfg,"DRAWING","CANNOSCALE"},ref cannoscale);
            string tm = "";
            cfgGet(new object[2] { cfg,"TAGGING_MODE"},ref tm);
            // The preview uses its own message key for the position label, which differs from the
            // one used for the list label in the binds helper.
            string cpos = tm == "TAGGING" ? getMsg("CYSATOR_C3D_105","Kennung") : getMsg("CYSATOR_CS_BAR_169","Positionsnummer");
            if (bind == "DATE_TIME")
            {
                // Date and time are shown together only when the global tim_dat setting exists;
                // otherwise only the date.
                if (cfgGet("tim_dat") != null)
                {
                    // The preview shows the time of the rebuild, so it changes each time the grid
                    // is refreshed.
                    val = "[" + DateTime.Now.ToShortDateString() + "," + DateTime.Now.ToShortTimeString() + "]";
                }
                else
                    val = "[" + DateTime.Now.ToShortDateString() + "]";
            }
            else if (bind == "TIME")
            {
                val = "[" + DateTime.Now.ToLongTimeString() + "]";
            }
            else if (bind == "DATE")
                val = "[" + DateTime.Now.ToShortDateString() + "]";
            else if (bind == "CREAT")
                val = "[" + DateTime.Now.ToShortDateString() + "]";
            else if (bind == "PATH_FULL")
            {
                // For example, path "plans/" and prefix "W-" give "[plans/W-****.dwg]"; the stars
                // mark the part of the file name not known yet.
                val = "[" + path + prefix + "****.dwg]";
            }
            else if (bind == "PATH")
            {
                val = "[" + path + "]";
            }
            else if (bind == "FILE")
            {
                // The same prefix is used as for PATH_FULL, without a folder or extension, for
                // example "[W-****]".
                val = "[" + prefix + "****]";
            }
            else if (bind == "SCALE")
            {
                // Only a fixed scale mode shows the configured annotation scale; in other modes
                // the scale is left open as M 1:*.
                if (scalemode == "FIX")
                    val = "[" + cannoscale + "]";
                else
                    val = "[M 1:*]";
            }
            else if (bind == "LAYOUT")
            {
                // Shows the name of the current layout read from DRAWING/LAYOUT.
                val = "[" + lay + "]";
            }
            else if (bind == "CREATE")
                val = "[" + DateTime.Now.ToShortDateString() + "]";
            else if (bind == "CCOM")
            {
                // The remaining order and article bindings preview only their translated field
                // names, joined with "+" for the combined variants.
                val = "[" + getMsg("PLKO09","Auftrag") + "]";
            }
            else if (bind == "CCOM_CPART")
            {
                val = "[" + getMsg("PLKO09","Auftrag") + "+" + getMsg("PLKO10","Teilauftrag") + "]";
            }
            else if (bind == "CCOM_CPART_CPOS")
            {
                val = "[" + getMsg("PLKO09","Auftrag") + "+" + getMsg("PLKO10","Teilauftrag") + "+" + cpos + "]";
            }
            else if (bind == "CPART")
            {
                val = "[" + getMsg("PLKO10","Teilauftrag") + "]";
            }
            else if (bind == "CPOS")
            {
                val = "[" + cpos + "]";
            }
            else if (bind == "ORDER")
            {
                val = "[" + getMsg("CYSATOR_CS_BAR_162","Artikelnummer") + "]";
            }
            else if (bind == "ORDER_LABEL")
            {
                val = "[" + getMsg("CYSATOR_CS_BAR_162","Artikelnummer") + "+" + getMsg("CYSATOR_CS_BAR_164","Bezeichnung") + "]";
            }
            else if (bind == "LABEL")
            {
                val = "[" + getMsg("CYSATOR_CS_BAR_164","Bezeichnung") + "]";
            }
            else if (bind == "USER")
            {
                // Shows the current login name, read from the host application's loginname system
                // variable.
                val = "[" + (string)acadGetVar("loginname") + "]";
            }
            else if (bind == "NBR")
                val = "[" + getMsg("CYSATOR_C3D_182","Stückzahl") + "]";
            else if (bind == "PROJECT")
                val = "[" + getMsg("CYSATOR_C3D_183","Bezeichnung Auftrag") + "]";
            else if (bind == "LOT")
                val = "[" + getMsg("CYSATOR_C3D_184","Bezeichnung Teilauftrag") + "]";
            else if (bind == "BGR")
                val = "[" + getMsg("CYSATOR_C3D_185","Baugruppe") + "]";
            else if (bind == "MAT")
                val = "[" + getMsg("CYSATOR_C3D_186","Material") + "]";
            else if (bind == "LEN")
                val = "[" + getMsg("CYSATOR_C3D_187","Länge") + "]";
            else if (bind == "ARCHITECT")
                val = "[" + getMsg("CYSATOR_BUILD_012","Architekt") + "]";
            else if (bind == "PAGE")
                val = "[" + getMsg("CYSATOR_C3D_188","Seite") + "]";
            // Every non-empty result is wrapped in square brackets, which sets bound previews
            // apart from fixed values typed by the user.
            return val;
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose and only when a container was
            // created; the base form then releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires their events: Click on the radio buttons and
        /// both arrow buttons, RowEnter on the grid, SelectedIndexChanged on the list and
        /// Validating on the value box. The grid is single-row, full-row select with hidden headers
        /// and no user add or delete. The red marker and the message label start visible and are
        /// hidden by the first successful rebuild.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorBarWorkshopAttDlg));
            lbl_dwt = new System.Windows.Forms.Label();
            lbl_layout = new System.Windows.Forms.Label();
            radio_caption = new System.Windows.Forms.RadioButton();
            radio_frame = new System.Windows.Forms.RadioButton();
            dgv_att_lst = new SolriNia.Controls.CplDataGridView();
            lbl_att = new System.Windows.Forms.Label();
            lbl_value = new System.Windows.Forms.Label();
            btn_attach = new System.Windows.Forms.Button();
            btn_detach = new System.Windows.Forms.Button();
            tb_value = new SolriNia.Controls.cplTextBox();
            lbl_msg = new System.Windows.Forms.Label();
            pb_error = new System.Windows.Forms.PictureBox();
            lb_bind_lst = new System.Windows.Forms.ListBox();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_att_lst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(397, 509);
            this.panel4.TabIndex = 0;
            // 
            // lbl_dwt
            // 
            this.lbl_dwt.AutoSize = true;
            this.lbl_dwt.Location = new System.Drawing.Point(12, 9);
            this.lbl_dwt.Name = "lbl_dwt";
            this.lbl_dwt.Size = new System.Drawing.Size(40, 13);
            this.lbl_dwt.TabIndex = 1;
            this.lbl_dwt.Text = "lbl_dwt";
            // 
            // lbl_layout
            // 
            this.lbl_layout.AutoSize = true;
            this.lbl_layout.Location = new System.Drawing.Point(12, 31);
            this.lbl_layout.Name = "lbl_layout";
            this.lbl_layout.Size = new System.Drawing.Size(51, 13);
            this.lbl_layout.TabIndex = 2;
            this.lbl_layout.Text = "lbl_layout";
            // 
            // radio_caption
            // 
            this.radio_caption.AutoSize = true;
            this.radio_caption.Location = new System.Drawing.Point(15, 59);
            this.radio_caption.Name = "radio_caption";
            this.radio_caption.Size = new System.Drawing.Size(67, 17);
            this.radio_caption.TabIndex = 3;
            this.radio_caption.TabStop = true;
            this.radio_caption.Text = "Plankopf";
            this.radio_caption.UseVisualStyleBackColor = true;
            this.radio_caption.Click += new System.EventHandler(this.radio_caption_Click);
            // 
            // radio_frame
            // 
            this.radio_frame.AutoSize = true;
            this.radio_frame.Location = new System.Drawing.Point(140, 59);
            this.radio_frame.Name = "radio_frame";
            this.radio_frame.Size = new System.Drawing.Size(81, 17);
            this.radio_frame.TabIndex = 4;
            this.radio_frame.TabStop = true;
            this.radio_frame.Text = "Planrahmen";
            this.radio_frame.UseVisualStyleBackColor = true;
            this.radio_frame.Click += new System.EventHandler(this.radio_frame_Click);
            // 
            // dgv_att_lst
            // 
            this.dgv_att_lst.AllowUserToAddRows = false;
            this.dgv_att_lst.AllowUserToDeleteRows = false;
            this.dgv_att_lst.AllowUserToResizeRows = false;
            this.dgv_att_lst.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgv_att_lst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_att_lst.ColumnHeadersVisible = false;
            this.dgv_att_lst.Location = new System.Drawing.Point(15, 114);
            this.dgv_att_lst.MultiSelect = false;
            this.dgv_att_lst.Name = "dgv_att_lst";
            this.dgv_att_lst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_att_lst.Size = new System.Drawing.Size(378, 384);
            this.dgv_att_lst.TabIndex = 6;
            this.dgv_att_lst.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_att_lst_RowEnter);
            // 
            // lbl_att
            // 
            this.lbl_att.AutoSize = true;
            this.lbl_att.Location = new System.Drawing.Point(12, 90);
            this.lbl_att.Name = "lbl_att";
            this.lbl_att.Size = new System.Drawing.Size(46, 13);
            this.lbl_att.TabIndex = 5;
            this.lbl_att.Text = "Attribute";
            // 
            // lbl_value
            // 
            this.lbl_value.AutoSize = true;
            this.lbl_value.Location = new System.Drawing.Point(442, 90);
            this.lbl_value.Name = "lbl_value";
            this.lbl_value.Size = new System.Drawing.Size(36, 13);
            this.lbl_value.TabIndex = 9;
            this.lbl_value.Text = "Werte";
            // 
            // btn_attach
            // 
            this.btn_attach.Location = new System.Drawing.Point(399, 242);
            this.btn_attach.Name = "btn_attach";
            this.btn_attach.Size = new System.Drawing.Size(40, 23);
            this.btn_attach.TabIndex = 7;
            this.btn_attach.Text = "<";
            this.btn_attach.UseVisualStyleBackColor = true;
            this.btn_attach.Click += new System.EventHandler(this.btn_attach_Click);
            // 
            // btn_detach
            // 
            this.btn_detach.Location = new System.Drawing.Point(399, 271);
            this.btn_detach.Name = "btn_detach";
            this.btn_detach.Size = new System.Drawing.Size(40, 23);
            this.btn_detach.TabIndex = 8;
            this.btn_detach.Text = ">";
            this.btn_detach.UseVisualStyleBackColor = true;
            this.btn_detach.Click += new System.EventHandler(this.btn_detach_Click);
            // 
            // tb_value
            // 
            this.tb_value.Location = new System.Drawing.Point(444, 478);
            this.tb_value.Name = "tb_value";
            this.tb_value.Size = new System.Drawing.Size(172, 20);
            this.tb_value.TabIndex = 11;
            this.tb_value.Validating += new System.ComponentModel.CancelEventHandler(this.tb_value_Validating);
            // 
            // lbl_msg
            // 
            this.lbl_msg.AutoSize = true;
            this.lbl_msg.Location = new System.Drawing.Point(40, 515);
            this.lbl_msg.Name = "lbl_msg";
            this.lbl_msg.Size = new System.Drawing.Size(121, 13);
            this.lbl_msg.TabIndex = 12;
            this.lbl_msg.Tag = "";
            this.lbl_msg.Text = "Kein Plankopf im Layout";
            // 
            // pb_error
            // 
            this.pb_error.BackColor = System.Drawing.Color.Red;
            this.pb_error.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_error.Location = new System.Drawing.Point(17, 515);
            this.pb_error.Name = "pb_error";
            this.pb_error.Size = new System.Drawing.Size(14, 14);
            this.pb_error.TabIndex = 49;
            this.pb_error.TabStop = false;
            // 
            // lb_bind_lst
            // 
            this.lb_bind_lst.FormattingEnabled = true;
            this.lb_bind_lst.Location = new System.Drawing.Point(445, 113);
            this.lb_bind_lst.Name = "lb_bind_lst";
            this.lb_bind_lst.Size = new System.Drawing.Size(171, 355);
            this.lb_bind_lst.TabIndex = 10;
            this.lb_bind_lst.SelectedIndexChanged += new System.EventHandler(this.lb_bind_lst_SelectedIndexChanged);
            // 
            // CysatorBarWorkshopAttDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(634, 541);
            this.Controls.Add(this.lb_bind_lst);
            this.Controls.Add(this.lbl_msg);
            this.Controls.Add(this.pb_error);
            this.Controls.Add(this.tb_value);
            this.Controls.Add(this.btn_detach);
            this.Controls.Add(this.btn_attach);
            this.Controls.Add(this.lbl_value);
            this.Controls.Add(this.lbl_att);
            this.Controls.Add(this.dgv_att_lst);
            this.Controls.Add(this.radio_frame);
            this.Controls.Add(this.radio_caption);
            this.Controls.Add(this.lbl_layout);
            this.Controls.Add(this.lbl_dwt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CysatorBarWorkshopAttDlg";
            this.Text = "BAR_WORKSHOP_ATT";
            this.Controls.SetChildIndex(this.lbl_dwt, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.lbl_layout, 0);
            this.Controls.SetChildIndex(this.radio_caption, 0);
            this.Controls.SetChildIndex(this.radio_frame, 0);
            this.Controls.SetChildIndex(this.dgv_att_lst, 0);
            this.Controls.SetChildIndex(this.lbl_att, 0);
            this.Controls.SetChildIndex(this.lbl_value, 0);
            this.Controls.SetChildIndex(this.btn_attach, 0);
            this.Controls.SetChildIndex(this.btn_detach, 0);
            this.Controls.SetChildIndex(this.tb_value, 0);
            this.Controls.SetChildIndex(this.pb_error, 0);
            this.Controls.SetChildIndex(this.lbl_msg, 0);
            this.Controls.SetChildIndex(this.lb_bind_lst, 0);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_att_lst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_error)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
