/*
 * Collects the settings for renumbering item positions of a build object and keeps them in the
 * *BUILD*\RENUMBER config entries, with the form only mirroring that state. The user picks the
 * object in a tree and sets a start position, a step, the kinds of items by bit in OBJ_TYPE, and a
 * scope in APP (NEW, OWN, REFS, ALL). Every control event passes a short key string to one
 * dispatcher, and most branches write a config value and then call the defaults pass. The defaults
 * pass reads config and the selected object back, corrects values that no longer fit, stores them
 * and resets every control. The shared m_defaults_is_running flag stops the control changes made
 * by that pass from reaching the dispatcher again. DlgInit has to run once after construction,
 * because it sets the edit formats, loads the tree and runs the first pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    /// <summary>
    /// Dialog that renumbers item positions of the build object picked in the tree. Every control
    /// event goes through cysator_build_renumber_action, which writes the choice to the
    /// *BUILD*\RENUMBER config keys. cysator_build_renumber_defaults then rebuilds the whole form from
    /// those keys and from the selected build object.
    /// </summary>
    public class CysatorBuildRenumberDlg : CplForm
    {
        /// <summary>
        /// Holds disposable components for Dispose, which releases it only when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// The base CplForm constructor runs first, and the controls exist only after
        /// InitializeComponent, so DlgInit and every handler below depend on this having finished.
        /// </summary>
        public CysatorBuildRenumberDlg() : base()
        {
            // Creates all controls and wires their event handlers, so no handler in this class can
            // fire before this call.
            InitializeComponent();
            // This is set only after InitializeComponent, so anything that checks it can tell the
            // designer setup apart from normal use.
            m_isInitialized = true;
        }

        ///********
        // Override
        ///********
        public override void DlgInit()
        {
            // Form
            this.setFormText("CYSATOR_DCL_ST3D_179", "Positionen"); // Positionen
            // The help topic key is kept in the base form field m_helpTopic.
            m_helpTopic = "CYSATOR_ST3D_RENUMBER";

            // std. Language
            Cpl_Net.Main.cfgGet("CURVER", ref m_curVer);
            m_bez = "ST3D_RENUMBER";

            // Customising UI-controls
            setRscMAP();
            // setRscMAP fills RSC_MAP and applies it right away through upd, while setHelpMAP only
            // fills HLP_MAP.
            setHelpMAP();

            // Position
            SolriNia.Controls.cplEditProp props = new SolriNia.Controls.cplEditProp();
            // The start position box takes the number format returned by getFormat, cast to the
            // lFormat type its edit properties expect.
            props.format = (Cpl_Net.lFormat)getFormat();
            props.flag = 65;
            position_tb.setEditFlags(props);

            // Incr
            props.flag = 0;
            // The same props object is reused, so the format set for position_tb carries over to
            // incr_tb; only flag is reset to 0 and the type becomes an integer field.
            props.type = SolriNia.Controls.cplTextBox.type.kInt;
            incr_tb.setEditFlags(props);

            // Build
            project_tv.reload();

            // Defaults
            cysator_build_renumber_defaults();
        }

        /// <summary>
        /// Each entry ties a control name to a resource key and a fallback text, and entries for
        /// labels inside group boxes are listed with the top-level ones.
        /// </summary>
        private void setRscMAP()
        {
            // Set RSC to Controls
            RSC_MAP.Add(new CtrlResourceItem(label3.Name, "CYSATOR_BUILD_032", "Projekte")); // Projekte
            RSC_MAP.Add(new CtrlResourceItem(lbl6.Name, "CYSATOR_BUILD_046", "Objekte")); // Objekte
            RSC_MAP.Add(new CtrlResourceItem(lbl8.Name, "CYSATOR_BUILD_047", "Eigene")); // Eigene
            RSC_MAP.Add(new CtrlResourceItem(lbl10.Name, "CYSATOR_BUILD_038", "Gesamt")); // Gesamt
            RSC_MAP.Add(new CtrlResourceItem(add_btn.Name, "CYSATOR_BUILD_002\\...", "Hinzufügen...")); // Hinzufuegen
            RSC_MAP.Add(new CtrlResourceItem(import_btn.Name, "CYSATOR_BUILD_005\\...", "Import...")); // Import

            RSC_MAP.Add(new CtrlResourceItem(gb13.Name, "CYSATOR_DCL_ST3D_180", "Zuordnen")); // Zuordnen
            RSC_MAP.Add(new CtrlResourceItem(lbl16.Name, "CYSATOR_DCL_ST3D_181", "Auftrag")); // Auftrag
            RSC_MAP.Add(new CtrlResourceItem(lbl18.Name, "CYSATOR_C3D_082", "Angebot")); // Angebot
            RSC_MAP.Add(new CtrlResourceItem(lbl21.Name, "CYSATOR_C3D_083", "Teilauftrag/Los")); // Teilauftrag/Los
            RSC_MAP.Add(new CtrlResourceItem(chg_txt_lbl.Name, "CYSATOR_BUILD_011", "Geändert")); // Geaendert

            RSC_MAP.Add(new CtrlResourceItem(gb23.Name, "CYSATOR_C3D_084", "Positionsnummer")); // Positionsnummer
            RSC_MAP.Add(new CtrlResourceItem(label1.Name, "CYSATOR_DCL_ST3D_186", "Start")); // Start
            RSC_MAP.Add(new CtrlResourceItem(label2.Name, "CYSATOR_DCL_ST3D_187", "Zählschritt")); // Zaehlschritt

            RSC_MAP.Add(new CtrlResourceItem(gb26.Name, "CYSATOR_DCL_ST3D_188", "Positionieren")); // Positionieren
            RSC_MAP.Add(new CtrlResourceItem(bar_chk.Name, "CYSATOR_BUILD_043", "Stäbe")); // Staebe
            RSC_MAP.Add(new CtrlResourceItem(panel_chk.Name, "CYSATOR_BUILD_044", "Füllungen")); // Fuellungen
            RSC_MAP.Add(new CtrlResourceItem(elem_chk.Name, "CYSATOR_BUILD_045", "Elemente")); // Elemente
            RSC_MAP.Add(new CtrlResourceItem(front_chk.Name, "CYSATOR_BUILD_048", "Fassadenansichten")); // Fassadenansichten
            RSC_MAP.Add(new CtrlResourceItem(new_radio.Name, "CYSATOR_DCL_ST3D_191", "Neue")); // Neue
            RSC_MAP.Add(new CtrlResourceItem(own_radio.Name, "+ \\CYSATOR_BUILD_047", "+ Eigene")); // + Eigene
            RSC_MAP.Add(new CtrlResourceItem(refs_radio.Name, "+ \\CYSATOR_DCL_ST3D_192", "+ Zugehoerige")); // + Zugehoerige
            RSC_MAP.Add(new CtrlResourceItem(all_radio.Name, "CYSATOR_DCL_ST3D_193", "Alle")); // Alle

            RSC_MAP.Add(new CtrlResourceItem(object_btn.Name, "< \\CYSATOR_DCL_ST3D_408", "< Objekt")); // < Objekt

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_DCL_ST3D_194", "Anwenden")); // Anwenden
            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok")); // Ok
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen")); // Abbrechen

            // Runs last, once every entry is in RSC_MAP, and gets the form's Controls collection
            // under the tag RSC.
            upd("RSC", Controls);
        }

        /// <summary>
        /// Only OK, Cancel and Help get help texts, each with a resource key and a German fallback.
        /// No other control has an entry in HLP_MAP.
        /// </summary>
        private void setHelpMAP()
        {
            // Help
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_ES_H_0017",
                "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_ES_H_0019",
                "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020",
                "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        /// <summary>
        /// A new tree selection is the only way the build object changes from this form, and the
        /// dispatcher handles it under the key project.
        /// </summary>
        private void project_tv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            cysator_build_renumber_action("project");
        }

        /// <summary>
        /// Opens the dialog for a new build object, and the form refreshes only when that dialog
        /// reports success.
        /// </summary>
        private void add_btn_Click(object sender, EventArgs e)
        {
            cysator_build_renumber_action("add");
        }

        /// <summary>
        /// Starts the import of build objects from the drawing, with the same refresh-on-success
        /// rule as the add button.
        /// </summary>
        private void import_btn_Click(object sender, EventArgs e)
        {
            cysator_build_renumber_action("import");
        }

        private void position_tb_Validating(object sender, CancelEventArgs e)
        {
            // Modified is checked so that merely leaving the field does not rewrite config or
            // rerun the defaults pass.
            if(((Controls.cplTextBox)sender).Modified)
                cysator_build_renumber_action("position");
        }

        /// <summary>
        /// Like position_tb_Validating, this calls the dispatcher only when the text was actually
        /// changed.
        /// </summary>
        private void incr_tb_Validating(object sender, CancelEventArgs e)
        {
            if (((Controls.cplTextBox)sender).Modified)
                cysator_build_renumber_action("incr");
        }

        private void pos_lst_btn_Click(object sender, EventArgs e)
        {
            cysator_build_renumber_action("pos_lst");
        }

        /// <summary>
        /// CheckedChanged fires for both checking and unchecking, so the dispatcher reads
        /// bar_chk.Checked to tell which bit operation to apply.
        /// </summary>
        private void bar_chk_CheckedChanged(object sender, EventArgs e)
        {
            cysator_build_renumber_action("bar");
        }

        private void panel_chk_CheckedChanged(object sender, EventArgs e)
        {
            cysator_build_renumber_action("panel");
        }

        private void elem_chk_CheckedChanged(object sender, EventArgs e)
        {
            cysator_build_renumber_action("elem");
        }

        private void front_chk_CheckedChanged(object sender, EventArgs e)
        {
            cysator_build_renumber_action("front");
        }

        /// <summary>
        /// The radio buttons use Click rather than CheckedChanged, so setting Checked in the
        /// defaults pass never raises these handlers.
        /// </summary>
        private void new_radio_Click(object sender, EventArgs e)
        {
            cysator_build_renumber_action("new");
        }

        private void own_radio_Click(object sender, EventArgs e)
        {
            cysator_build_renumber_action("own");
        }

        private void refs_radio_Click(object sender, EventArgs e)
        {
            cysator_build_renumber_action("refs");
        }

        private void all_radio_Click(object sender, EventArgs e)
        {
            cysator_build_renumber_action("all");
        }

        /// <summary>
        /// Closes the dialog with a special return code instead of changing any config value.
        /// </summary>
        private void object_btn_Click(object sender, EventArgs e)
        {
            cysator_build_renumber_action("object");
        }

        //********
        // Utility
        //********
        private void cysator_build_renumber_action(string key)
        {
            // cysator_build_renumber_defaults sets the check boxes and text fields itself, and that
            // raises CheckedChanged and Validating again. While it runs, this guard drops those
            // events so they don't write config back or start another defaults pass.
            if (m_defaults_is_running) return;

            // Defaults
            int actFlg = 0;
            // ACT is read before the key is tested, because the open below depends on it for every
            // branch.
            Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref actFlg);
            // ACT equal to 0 makes is_in_xdata true. In that case the build object is not opened,
            // and the later defaults pass blanks the info fields and disables OK.
            bool is_in_xdata = 0 == actFlg;

            // When OBJ is absent or ACT is 0, eBuild and dBuild keep these freshly constructed
            // values for the rest of the method.
            Cpl_Net.Ename eBuild = new Cpl_Net.Ename();
            Cpl_Net.DtaFilePointer dBuild = new Cpl_Net.DtaFilePointer();
            // hasBuild only says an OBJ entry exists. The data file is opened only when
            // is_in_xdata is also false.
            bool hasBuild = Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref eBuild);
            if (hasBuild && !is_in_xdata)
                dBuild = Cpl_Net.DtaFilePointer.open(Cpl_Net.DtaType.kObject, Cpl_Net.DtaFilePointer.kReadWrite, eBuild, null);

            // Action
            if (key == "project")
            {
                project_tv.action();
                // After a new tree selection, the whole form is rebuilt for the new build object.
                cysator_build_renumber_defaults();
            }
            else if (key == "add")
            {
                // The tree is reloaded only when the add dialog reports success.
                if (CysatorBuildObjNewDlg.cysator_build_obj_new())
                {
                    // The reload has to come before the defaults pass, so that the tree already
                    // contains the new object when the form is rebuilt.
                    project_tv.reload();
                    cysator_build_renumber_defaults();
                }
            }
            else if (key == "import")
            {
                // Same pattern as add: the import dialog returns true on success, and only then
                // are the tree and the form rebuilt.
                if (CysatorBuildAdminDlg.cysator_dwg_build_import())
                {
                    project_tv.reload();
                    cysator_build_renumber_defaults();
                }
            }
            else if (key == "position")
            {
                string oldPosition = "";
                // The stored start position is read first so it can be restored when the edited
                // text comes back empty.
                Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "POSITION" }, ref oldPosition);

                string position = position_tb.Text.Trim();
                // strIncrement is called with a step of 0 on the trimmed text before the empty
                // test, so the test checks its result rather than the raw input.
                Cpl_Net.Main.strIncrement(ref position, 0);
                // An empty start number is never stored; the previous value is put back into the
                // box and the config.
                if (0 == position.Length)
                    position = oldPosition;
                // The box gets the final value back. Example: the stored POSITION is 10 and the
                // user clears the box, so the result is empty and both the box and the config get
                // 10 again.
                position_tb.Text = position;
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "POSITION" }, position);
                // The defaults pass runs again because with APP set to NEW it may move the new
                // start past positions already used in the project.
                cysator_build_renumber_defaults();
            }
            else if (key == "incr")
            {
                int incr = 0;
                // The stored step is read first and used as the starting value for incr_tb.getVal.
                Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "INCR" }, ref incr);
                incr_tb.getVal(ref incr);
                // The value that getVal parsed is written back into the box, so it shows exactly
                // the number stored under INCR.
                incr_tb.setVal(incr);
                // Unlike most branches, this one does not run the defaults pass, because the step
                // affects neither the enabled state nor the start position.
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "INCR" }, incr);
            }
            else if (key == "pos_lst")
            {
                // The position list dialog may change the stored positions, so the form is rebuilt
                // only when it returns true.
                if (CysatorBuildRenumberListDlg.cysator_build_renumber_list())
                    cysator_build_renumber_defaults();
            }
            else if (key == "bar")
            {
                int buildObj = 0;
                // OBJ_TYPE is a bit set: 1 bars, 2 panels, 4 elements, 8 facade views. Each check
                // box sets or clears only its own bit.
                Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, ref buildObj);

                // Checking sets bit 1 with OR. Unchecking subtracts 1 only when bit 1 is set, so
                // the other bits are never touched. Example: 6 becomes 7 when checked, and 7 goes
                // back to 6 when unchecked.
                if (bar_chk.Checked)
                    buildObj = 1 | buildObj;
                else
                    buildObj = 1 == (buildObj & 1) ?
                        buildObj - 1 : buildObj;

                // At least one kind always stays selected. If clearing bars leaves 0, panels (2)
                // are selected instead. Example: 1 with bars cleared gives 0, which is then stored
                // as 2.
                buildObj = 0 == buildObj ? 2 : buildObj;
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, buildObj);
                cysator_build_renumber_defaults();
            }
            else if (key == "panel")
            {
                int buildObj = 0;
                Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, ref buildObj);

                // Example: with 3 stored, unchecking panels gives 1. With only 2 stored it gives
                // 0, which the fallback below turns into 1.
                if (panel_chk.Checked)
                    buildObj = 2 | buildObj;
                else
                    buildObj = 2 == (buildObj & 2) ?
                        buildObj - 2 : buildObj;

                // If clearing panels leaves nothing selected, bars (1) are selected instead.
                buildObj = 0 == buildObj ? 1 : buildObj;
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, buildObj);
                cysator_build_renumber_defaults();
            }
            else if (key == "elem")
            {
                int buildObj = 0;
                Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, ref buildObj);

                // Example: with 5 stored, unchecking elements gives 1. With only 4 stored it gives
                // 0, which is then stored as 1.
                if (elem_chk.Checked)
                    buildObj = 4 | buildObj;
                else
                    buildObj = 4 == (buildObj & 4) ?
                        buildObj - 4 : buildObj;

                // If clearing elements leaves nothing selected, bars (1) are selected instead.
                buildObj = 0 == buildObj ? 1 : buildObj;
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, buildObj);
                cysator_build_renumber_defaults();
            }
            else if (key == "front")
            {
                int buildObj = 0;
                Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, ref buildObj);
                // front_chk is hidden and the defaults pass never sets it, but a change to it
                // still updates bit 8. Example: 9 unchecked gives 1.
                if (front_chk.Checked)
                    buildObj = 8 | buildObj;
                else
                    buildObj = 8 == (buildObj & 8) ?
                        buildObj - 8 : buildObj;

                // If clearing facade views leaves nothing selected, bars (1) are selected instead.
                buildObj = 0 == buildObj ? 1 : buildObj;
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, buildObj);
                cysator_build_renumber_defaults();
            }
            else if (key == "new")
            {
                // Only NEW reruns the defaults pass, because only NEW changes the start position
                // (it skips numbers already used). OWN, REFS and ALL just store the scope.
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "APP" }, "NEW");
                cysator_build_renumber_defaults();
            }
            else if (key == "own")
            {
                // This writes only APP. The defaults pass that runs on the next rebuilding action
                // may turn OWN into NEW or REFS when the object has no references or no EL
                // entries.
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "APP" }, "OWN");
            }
            else if (key == "refs")
            {
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "APP" }, "REFS");
            }
            else if (key == "all")
            {
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "APP" }, "ALL");
            }
            else if (key == "object")
            {
                // Return code 2 tells the caller that the dialog was closed to pick an object in
                // the drawing, not by OK or Cancel.
                m_ret = 2;
                // Code after the key chain still runs once Close returns, so the data file is
                // closed below for this key too.
                Close();
            }

            // The data file is closed whenever an OBJ entry exists, matching the open above.
            if (hasBuild)
                Cpl_Net.DtaFilePointer.close(ref dBuild);
        }

        /// <summary>
        /// Rebuilds the whole form from config and the selected build object. It normalises APP,
        /// POSITION and OBJ_TYPE, stores them back, and enables controls by the kind of selection:
        /// none, project, group, or anything else (shown with its project as order and itself as
        /// lot).
        /// </summary>
        private void cysator_build_renumber_defaults()
        {
            // This must be set before any control is changed below, so the change events it raises
            // are ignored by cysator_build_renumber_action.
            m_defaults_is_running = true;

            // Defaults
            int actFlg = 0;
            // The dispatcher's own file pointer is still open when it calls this method, so this
            // method reads ACT and OBJ again and opens its own pointer, which it closes at the
            // end.
            Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "ACT" }, ref actFlg);
            bool is_in_xdata = 0 == actFlg;

            Cpl_Net.Ename eBuild = new Cpl_Net.Ename();
            Cpl_Net.DtaFilePointer dBuild = new Cpl_Net.DtaFilePointer();
            bool hasBuild = Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "OBJ" }, ref eBuild);
            if (hasBuild && !is_in_xdata)
                dBuild = Cpl_Net.DtaFilePointer.open(Cpl_Net.DtaType.kObject, Cpl_Net.DtaFilePointer.kReadWrite, eBuild, null);

            string typ = "";
            dBuild.lobjGet(new object[] { "", "TYPE" }, ref typ);
            // isProject needs both an OBJ entry and the TYPE PROJECT.
            bool isProject = hasBuild && "PROJECT" == typ;

            // The project is derived from eBuild whatever kind the selection is. It is
            // null-checked only for NEW, and it is opened for the order fields in the group branch
            // and the general branch.
            Cpl_Net.Ename ePrj = Cpl_Net.Main.buildObjProject(eBuild);
            Cpl_Net.Ename[] buildObjs = new Cpl_Net.Ename[0];
            // The EL list gives the object's own entries. Its count is shown here, and the same
            // label is set again in the branches below.
            dBuild.get("EL", ref buildObjs);

            // This text is overwritten with an empty string when ACT is 0, and refreshed from a
            // new EL read in every other branch.
            objects_lbl.Text = buildObjs.Length.ToString();

            Cpl_Net.Ename[] buildRefs = new Cpl_Net.Ename[0];
            // e0 and e1 both non-zero are used throughout as "a build object is selected". With no
            // selection, no references are looked up and buildRefs stays empty.
            if (0 != eBuild.e0 && 0 != eBuild.e1)
                Cpl_Net.Main.buildObjRefs(eBuild, ref buildRefs);

            Cpl_Net.Ename[] buildTotal = new Cpl_Net.Ename[0];
            // The total is only computed from existing references. With none, buildTotal stays an
            // empty array.
            if (0 < buildRefs.Length)
                buildTotal = Cpl_Net.Main.buildRefsTotal(buildRefs);

            typ = "";
            dBuild.lobjGet(new object[] { "", "TYPE" }, ref typ);
            bool isGrp = 0 != eBuild.e0 && 0 != eBuild.e1 && "GROUP" == typ;

            // Read from xdata
            Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "ACT" }, actFlg);

            string position = "";
            // POSITION, INCR, APP and OBJ_TYPE are all read from config here, after the dispatcher
            // may have just written one of them.
            Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "POSITION" }, ref position);

            int incr = 0;
            Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "INCR" }, ref incr);

            string app = "";
            Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "APP" }, ref app);

            int buildObj = 0;
            Cpl_Net.Main.cfgGet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, ref buildObj);

            // A group whose only selected kind is facade views (8) is switched to bars, panels and
            // elements (1|2|4 = 7) and stored that way.
            if (isGrp && 8 == buildObj)
            {
                buildObj = 7;
                Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "OBJ_TYPE" }, buildObj);
            }

            // For NEW, the start position is advanced one step at a time until it no longer
            // matches any position already in the project. Without a project, the position list is
            // empty and the start stays as it is.
            if ("NEW" == app)
            {
                string[] positions = new string[0];
                if (null != ePrj)
                    positions = Cpl_Net.Main.buildObjPositions(ePrj);
                // Each pass moves position by a fixed step of 1, not by the stored INCR value.
                // Example: a start of 10 with 10 and 11 already used takes two passes and ends at
                // 12.
                while (CplArray.Contains(positions, position))
                    Cpl_Net.Main.strIncrement(ref position, 1);
            }

            // With no selection, and likewise for a group, none of the scope radio buttons can be
            // chosen.
            if (0 == eBuild.e0 && 0 == eBuild.e1)
            {
                // The four branches are tested in order: no selection, group, no references, no EL
                // entries. The first match wins.
                foreach (Control ctrl in new Control[] { new_radio, own_radio, all_radio, refs_radio })
                    ctrl.Enabled = false;
            }
            else if (isGrp)
            {
                foreach (Control ctrl in new Control[] { new_radio, own_radio, all_radio, refs_radio })
                    ctrl.Enabled = false;
            }
            else if (0 != eBuild.e0 && 0 != eBuild.e1 && 0 == buildRefs.Length)
            {
                // This is tested before the no-EL case, so an object with neither references nor
                // EL entries ends up here and loses both OWN and REFS.
                own_radio.Enabled = false;
                refs_radio.Enabled = false;

                foreach (Control ctrl in new Control[] { new_radio, all_radio })
                    ctrl.Enabled = true;

                // A stored scope that can no longer be chosen falls back to NEW, and the corrected
                // value is written to APP below.
                if (CplArray.Contains(new string[] { "OWN", "REFS" }, app))
                    app = "NEW";
            }
            else if (0 != eBuild.e0 && 0 != eBuild.e1 && 0 == buildObjs.Length)
            {
                // This branch is reached only when references exist, so REFS stays possible and a
                // stored OWN falls back to REFS.
                own_radio.Enabled = false;

                foreach (Control ctrl in new Control[] { new_radio, all_radio, refs_radio })
                    ctrl.Enabled = true;

                if (CplArray.Contains(new string[] { "OWN" }, app))
                    app = "REFS";
            }
            else
            {
                // When the object has both references and EL entries, all four scopes are offered
                // and APP is kept as stored.
                foreach (Control ctrl in new Control[] { new_radio, own_radio, all_radio, refs_radio })
                    ctrl.Enabled = true;
            }

            // The possibly corrected scope, start position and selected object are stored back so
            // the next action reads the same state the form shows.
            Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "APP" }, app);
            Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "POSITION" }, position);
            // The selected object is also stored under RENUMBER\BUILD, next to the scope and the
            // start position.
            Cpl_Net.Main.cfgSet(new object[] { "*BUILD*", "RENUMBER", "BUILD" }, eBuild);

            // The box shows the start position after any NEW advance, which is the same value just
            // written to POSITION.
            position_tb.Text = position;

            incr_tb.setVal(incr);
            // The step box is always disabled here, so the step is shown but not edited from this
            // form.
            incr_tb.Enabled = false;

            own_radio.Checked = isGrp;
            // The radio states follow APP after the corrections above. An APP value other than the
            // four known ones leaves all four unchecked.
            new_radio.Checked = "NEW" == app;
            own_radio.Checked = "OWN" == app;
            refs_radio.Checked = "REFS" == app;
            all_radio.Checked = "ALL" == app;

            // Only bars, panels and elements are set from OBJ_TYPE. The facade check box is hidden
            // in the designer.
            bar_chk.Checked = 1 == (buildObj & 1);
            // These assignments raise CheckedChanged, and the guard flag set at the top makes the
            // dispatcher drop those events.
            panel_chk.Checked = 2 == (buildObj & 2);
            elem_chk.Checked = 4 == (buildObj & 4);

            // The tree control refreshes its own state after the config has been written.
            project_tv.defaults();

            // In is_in_xdata state all order, lot, count and change fields are cleared and OK is
            // disabled. Only adding a new build object stays available.
            if (is_in_xdata)
            {
                // The order, lot and count labels keep designer texts until a branch sets them, so
                // this branch blanks each one explicitly.
                order_lbl.Text = "";
                order_label_lbl.Text = "";
                offer_lbl.Text = "";
                lot_lbl.Text = "";
                lot_label_lbl.Text = "";
                objects_lbl.Text = "";
                total_lbl.Text = "";

                foreach (Control ctrl in new Control[] { position_tb, incr_tb, pos_lst_btn })
                    ctrl.Enabled = false;

                chg_txt_lbl.Text = "";
                date_lbl.Text = "";
                time_lbl.Text = "";

                // Adding is still offered while OK is off, so a new build object can be created
                // from this state.
                add_btn.Enabled = true;
                btn_OK.Enabled = false;
            }
            else if (isProject)
            {
                string name = "";
                // For a project the project itself fills the order fields, and the lot fields stay
                // empty.
                dBuild.lobjGet("NAME", ref name);
                order_lbl.Text = name;

                string label = "";
                dBuild.lobjGet("LABEL", ref label);
                // LABEL is passed through bezGet before it is shown, while NAME and OFFER are
                // shown as read.
                order_label_lbl.Text = Cpl_Net.Main.bezGet(label, null);

                string offer = "";
                dBuild.lobjGet("OFFER", ref offer);
                offer_lbl.Text = offer;

                lot_lbl.Text = "";
                lot_label_lbl.Text = "";

                // The counts are read from the build object again, because the EL read above
                // happens before the branch.
                dBuild.get("EL", ref buildObjs);
                objects_lbl.Text = buildObjs.Length.ToString();
                // The total is the number of references found before the branch, that is
                // buildRefs.Length.
                total_lbl.Text = buildRefs.Length.ToString();

                foreach (Control ctrl in new Control[] { position_tb, pos_lst_btn })
                    ctrl.Enabled = true;

                // The caption is set again from the message key in every non-empty branch, because
                // the ACT-is-0 branch clears it.
                chg_txt_lbl.Text = Cpl_Net.Main.getMsg("CYSATOR_BUILD_011", "Geändert"); // Geaendert

                double time = 0.0;
                // The CHANGE value is read twice, once for the date and once for the time. Each
                // label changes only when the read succeeds, so a failed read keeps the previous
                // text.
                if (dBuild.lobjGet(new object[] { "", "CHANGE" }, ref time))
                {
                    string date = "";
                    Cpl_Net.Main.strDate(ref date, time);
                    date_lbl.Text = date;
                }

                if (dBuild.lobjGet(new object[] { "", "CHANGE" }, ref time))
                {
                    string tim = "";
                    Cpl_Net.Main.strTime(ref tim, time);
                    time_lbl.Text = tim;
                }
                add_btn.Enabled = true;
                // For a project, both adding and OK are enabled whatever the reference count.
                btn_OK.Enabled = true;
            }
            else if (isGrp)
            {
                // The lot of the selected group is looked up separately from its project, which is
                // ePrj.
                Cpl_Net.Ename eLot = Cpl_Net.Main.buildObjLot(eBuild);
                // For a group the order fields come from its project and the lot fields from its
                // lot, so both are opened here and closed at the end of this branch.
                Cpl_Net.DtaFilePointer dOrd = Cpl_Net.DtaFilePointer.open(Cpl_Net.DtaType.kObject, Cpl_Net.DtaFilePointer.kReadWrite, ePrj, null);

                string name = "";
                dOrd.lobjGet("NAME", ref name);
                order_lbl.Text = name;

                string label = "";
                dOrd.lobjGet("LABEL", ref label);
                order_label_lbl.Text = Cpl_Net.Main.bezGet(label, null);

                string offer = "";
                dOrd.lobjGet("OFFER", ref offer);
                offer_lbl.Text = offer;

                // A second pointer is opened for the lot, so that order and lot data come from two
                // different objects.
                Cpl_Net.DtaFilePointer dLot = Cpl_Net.DtaFilePointer.open(Cpl_Net.DtaType.kObject, Cpl_Net.DtaFilePointer.kReadWrite, eLot, null);

                name = "";
                dLot.lobjGet("NAME", ref name);
                lot_lbl.Text = name;

                label = "";
                dLot.lobjGet("LABEL", ref label);
                lot_label_lbl.Text = Cpl_Net.Main.bezGet(label, null);

                // The EL count is read from the group itself, not from its project or its lot.
                dBuild.get("EL", ref buildObjs);
                objects_lbl.Text = buildObjs.Length.ToString();
                total_lbl.Text = buildRefs.Length.ToString();

                foreach (Control ctrl in new Control[] { position_tb, pos_lst_btn })
                    ctrl.Enabled = true;

                chg_txt_lbl.Text = Cpl_Net.Main.getMsg("CYSATOR_BUILD_011", "Geändert"); // Geaendert

                double time = 0.0;
                if (dBuild.lobjGet(new object[] { "", "CHANGE" }, ref time))
                {
                    string date = "";
                    Cpl_Net.Main.strDate(ref date, time);
                    date_lbl.Text = date;
                }

                if (dBuild.lobjGet(new object[] { "", "CHANGE" }, ref time))
                {
                    string tim = "";
                    Cpl_Net.Main.strTime(ref tim, time);
                    time_lbl.Text = tim;
                }
                // A group cannot get new objects added here. OK is enabled only when the group has
                // references to renumber.
                add_btn.Enabled = false;
                btn_OK.Enabled = 0 < buildRefs.Length;

                // Only the two pointers opened in this branch are closed here, and dBuild is
                // closed after the message block.
                Cpl_Net.DtaFilePointer.close(ref dOrd);
                Cpl_Net.DtaFilePointer.close(ref dLot);
            }
            else
            {
                // In this case the project fills the order fields and the selected object itself
                // fills the lot fields.
                Cpl_Net.DtaFilePointer dPrj = Cpl_Net.DtaFilePointer.open(Cpl_Net.DtaType.kObject, Cpl_Net.DtaFilePointer.kReadWrite, ePrj, null);

                // The order fields are read from the project pointer exactly as in the group
                // branch.
                string name = "";
                dPrj.lobjGet("NAME", ref name);
                order_lbl.Text = name;

                string label = "";
                dPrj.lobjGet("LABEL", ref label);
                order_label_lbl.Text = Cpl_Net.Main.bezGet(label, null);

                string offer = "";
                dPrj.lobjGet("OFFER", ref offer);
                offer_lbl.Text = offer;

                // The lot fields come from the selected object itself, not from a lot lookup as in
                // the group branch.
                name = "";
                dBuild.lobjGet("NAME", ref name);
                lot_lbl.Text = name;

                label = "";
                dBuild.lobjGet("LABEL", ref label);
                lot_label_lbl.Text = Cpl_Net.Main.bezGet(label, null);

                dBuild.get("EL", ref buildObjs);
                objects_lbl.Text = buildObjs.Length.ToString();
                total_lbl.Text = buildRefs.Length.ToString();

                foreach (Control ctrl in new Control[] { position_tb, pos_lst_btn })
                    ctrl.Enabled = true;

                chg_txt_lbl.Text = Cpl_Net.Main.getMsg("CYSATOR_BUILD_011", "Geändert"); // Geaendert

                double time = 0.0;
                if (dBuild.lobjGet(new object[] { "", "CHANGE" }, ref time))
                {
                    string date = "";
                    Cpl_Net.Main.strDate(ref date, time);
                    date_lbl.Text = date;
                }

                if (dBuild.lobjGet(new object[] { "", "CHANGE" }, ref time))
                {
                    string tim = "";
                    Cpl_Net.Main.strTime(ref tim, time);
                    time_lbl.Text = tim;
                }
                // Outside a group, adding is enabled, and OK is enabled whatever the reference
                // count.
                add_btn.Enabled = true;
                btn_OK.Enabled = true;

                // Only the project pointer opened in this branch is closed here.
                Cpl_Net.DtaFilePointer.close(ref dPrj);
            }

            // A group selection is marked with the warning icon and the group message. Every other
            // case hides the icon and clears the text.
            if (isGrp)
            {
                // The chained assignment shows both the icon and the text. The else branch hides
                // only the icon and leaves msg_lbl visible with empty text.
                error_pb.Visible = msg_lbl.Visible = true;
                msg_lbl.Text = Cpl_Net.Main.getMsg("CYSATOR_BUILD_052", "Gruppe");
            }
            else
            {
                error_pb.Visible = false;
                msg_lbl.Text = "";
            }

            // This close matches the open at the top of the method, using the same hasBuild test
            // as the dispatcher.
            if (hasBuild)
                Cpl_Net.DtaFilePointer.close(ref dBuild);

            // The flag is cleared only at the very end, after all controls are set, so later user
            // changes reach cysator_build_renumber_action again.
            m_defaults_is_running = false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container only on an explicit Dispose, then lets the base
            // form release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl6 = new System.Windows.Forms.Label();
            this.lbl8 = new System.Windows.Forms.Label();
            this.objects_lbl = new System.Windows.Forms.Label();
            this.lbl10 = new System.Windows.Forms.Label();
            this.total_lbl = new System.Windows.Forms.Label();
            this.add_btn = new System.Windows.Forms.Button();
            this.import_btn = new System.Windows.Forms.Button();
            this.gb13 = new System.Windows.Forms.GroupBox();
            this.lbl16 = new System.Windows.Forms.Label();
            this.order_lbl = new System.Windows.Forms.Label();
            this.order_label_lbl = new System.Windows.Forms.Label();
            this.lbl18 = new System.Windows.Forms.Label();
            this.offer_lbl = new System.Windows.Forms.Label();
            this.lbl21 = new System.Windows.Forms.Label();
            this.lot_lbl = new System.Windows.Forms.Label();
            this.lot_label_lbl = new System.Windows.Forms.Label();
            this.chg_txt_lbl = new System.Windows.Forms.Label();
            this.date_lbl = new System.Windows.Forms.Label();
            this.time_lbl = new System.Windows.Forms.Label();
            this.gb23 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.position_tb = new SolriNia.Controls.cplTextBox();
            this.incr_tb = new SolriNia.Controls.cplTextBox();
            this.pos_lst_btn = new System.Windows.Forms.Button();
            this.gb26 = new System.Windows.Forms.GroupBox();
            this.bar_chk = new System.Windows.Forms.CheckBox();
            this.panel_chk = new System.Windows.Forms.CheckBox();
            this.elem_chk = new System.Windows.Forms.CheckBox();
            this.front_chk = new System.Windows.Forms.CheckBox();
            this.new_radio = new System.Windows.Forms.RadioButton();
            this.own_radio = new System.Windows.Forms.RadioButton();
            this.refs_radio = new System.Windows.Forms.RadioButton();
            this.all_radio = new System.Windows.Forms.RadioButton();
            this.object_btn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.project_tv = new SolriNia.Controls.CplBuildTreeView();
            this.msg_lbl = new System.Windows.Forms.Label();
            this.error_pb = new System.Windows.Forms.PictureBox();
            this.panel4.SuspendLayout();
            this.gb13.SuspendLayout();
            this.gb23.SuspendLayout();
            this.gb26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(431, 402);
            // 
            // btn_OK
            // 
            this.btn_OK.Text = "Anwenden";
            // 
            // lbl6
            // 
            this.lbl6.AutoSize = true;
            this.lbl6.Location = new System.Drawing.Point(6, 338);
            this.lbl6.Name = "lbl6";
            this.lbl6.Size = new System.Drawing.Size(44, 13);
            this.lbl6.TabIndex = 38;
            this.lbl6.Text = "Objekte";
            // 
            // lbl8
            // 
            this.lbl8.AutoSize = true;
            this.lbl8.Location = new System.Drawing.Point(109, 338);
            this.lbl8.Name = "lbl8";
            this.lbl8.Size = new System.Drawing.Size(40, 13);
            this.lbl8.TabIndex = 39;
            this.lbl8.Text = "Eigene";
            // 
            // objects_lbl
            // 
            this.objects_lbl.AutoSize = true;
            this.objects_lbl.Location = new System.Drawing.Point(109, 354);
            this.objects_lbl.Name = "objects_lbl";
            this.objects_lbl.Size = new System.Drawing.Size(28, 13);
            this.objects_lbl.TabIndex = 40;
            this.objects_lbl.Text = "XXX";
            // 
            // lbl10
            // 
            this.lbl10.AutoSize = true;
            this.lbl10.Location = new System.Drawing.Point(212, 338);
            this.lbl10.Name = "lbl10";
            this.lbl10.Size = new System.Drawing.Size(43, 13);
            this.lbl10.TabIndex = 41;
            this.lbl10.Text = "Gesamt";
            // 
            // total_lbl
            // 
            this.total_lbl.AutoSize = true;
            this.total_lbl.Location = new System.Drawing.Point(212, 354);
            this.total_lbl.Name = "total_lbl";
            this.total_lbl.Size = new System.Drawing.Size(28, 13);
            this.total_lbl.TabIndex = 42;
            this.total_lbl.Text = "XXX";
            // 
            // add_btn
            // 
            this.add_btn.Location = new System.Drawing.Point(6, 370);
            this.add_btn.Name = "add_btn";
            this.add_btn.Size = new System.Drawing.Size(120, 23);
            this.add_btn.TabIndex = 43;
            this.add_btn.Text = "Hinzufügen...";
            this.add_btn.Click += new System.EventHandler(this.add_btn_Click);
            // 
            // import_btn
            // 
            this.import_btn.Location = new System.Drawing.Point(186, 370);
            this.import_btn.Name = "import_btn";
            this.import_btn.Size = new System.Drawing.Size(120, 23);
            this.import_btn.TabIndex = 44;
            this.import_btn.Text = "Import...";
            this.import_btn.Click += new System.EventHandler(this.import_btn_Click);
            // 
            // gb13
            // 
            this.gb13.Controls.Add(this.lbl16);
            this.gb13.Controls.Add(this.order_lbl);
            this.gb13.Controls.Add(this.order_label_lbl);
            this.gb13.Controls.Add(this.lbl18);
            this.gb13.Controls.Add(this.offer_lbl);
            this.gb13.Controls.Add(this.lbl21);
            this.gb13.Controls.Add(this.lot_lbl);
            this.gb13.Controls.Add(this.lot_label_lbl);
            this.gb13.Controls.Add(this.chg_txt_lbl);
            this.gb13.Controls.Add(this.date_lbl);
            this.gb13.Controls.Add(this.time_lbl);
            this.gb13.Location = new System.Drawing.Point(312, 3);
            this.gb13.Name = "gb13";
            this.gb13.Size = new System.Drawing.Size(346, 117);
            this.gb13.TabIndex = 45;
            this.gb13.TabStop = false;
            this.gb13.Text = "Zuordnen";
            // 
            // lbl16
            // 
            this.lbl16.AutoSize = true;
            this.lbl16.Location = new System.Drawing.Point(20, 20);
            this.lbl16.Name = "lbl16";
            this.lbl16.Size = new System.Drawing.Size(41, 13);
            this.lbl16.TabIndex = 0;
            this.lbl16.Text = "Auftrag";
            // 
            // order_lbl
            // 
            this.order_lbl.AutoSize = true;
            this.order_lbl.Location = new System.Drawing.Point(123, 20);
            this.order_lbl.Name = "order_lbl";
            this.order_lbl.Size = new System.Drawing.Size(31, 13);
            this.order_lbl.TabIndex = 1;
            this.order_lbl.Text = "order";
            // 
            // order_label_lbl
            // 
            this.order_label_lbl.AutoSize = true;
            this.order_label_lbl.Location = new System.Drawing.Point(226, 20);
            this.order_label_lbl.Name = "order_label_lbl";
            this.order_label_lbl.Size = new System.Drawing.Size(29, 13);
            this.order_label_lbl.TabIndex = 2;
            this.order_label_lbl.Text = "label";
            // 
            // lbl18
            // 
            this.lbl18.AutoSize = true;
            this.lbl18.Location = new System.Drawing.Point(20, 42);
            this.lbl18.Name = "lbl18";
            this.lbl18.Size = new System.Drawing.Size(47, 13);
            this.lbl18.TabIndex = 3;
            this.lbl18.Text = "Angebot";
            // 
            // offer_lbl
            // 
            this.offer_lbl.AutoSize = true;
            this.offer_lbl.Location = new System.Drawing.Point(123, 42);
            this.offer_lbl.Name = "offer_lbl";
            this.offer_lbl.Size = new System.Drawing.Size(28, 13);
            this.offer_lbl.TabIndex = 4;
            this.offer_lbl.Text = "offer";
            // 
            // lbl21
            // 
            this.lbl21.AutoSize = true;
            this.lbl21.Location = new System.Drawing.Point(20, 64);
            this.lbl21.Name = "lbl21";
            this.lbl21.Size = new System.Drawing.Size(79, 13);
            this.lbl21.TabIndex = 6;
            this.lbl21.Text = "Teilauftrag/Los";
            // 
            // lot_lbl
            // 
            this.lot_lbl.AutoSize = true;
            this.lot_lbl.Location = new System.Drawing.Point(123, 64);
            this.lot_lbl.Name = "lot_lbl";
            this.lot_lbl.Size = new System.Drawing.Size(18, 13);
            this.lot_lbl.TabIndex = 7;
            this.lot_lbl.Text = "lot";
            // 
            // lot_label_lbl
            // 
            this.lot_label_lbl.AutoSize = true;
            this.lot_label_lbl.Location = new System.Drawing.Point(226, 64);
            this.lot_label_lbl.Name = "lot_label_lbl";
            this.lot_label_lbl.Size = new System.Drawing.Size(29, 13);
            this.lot_label_lbl.TabIndex = 8;
            this.lot_label_lbl.Text = "label";
            // 
            // chg_txt_lbl
            // 
            this.chg_txt_lbl.AutoSize = true;
            this.chg_txt_lbl.Location = new System.Drawing.Point(20, 85);
            this.chg_txt_lbl.Name = "chg_txt_lbl";
            this.chg_txt_lbl.Size = new System.Drawing.Size(57, 13);
            this.chg_txt_lbl.TabIndex = 9;
            this.chg_txt_lbl.Text = "Geaendert";
            // 
            // date_lbl
            // 
            this.date_lbl.AutoSize = true;
            this.date_lbl.Location = new System.Drawing.Point(123, 85);
            this.date_lbl.Name = "date_lbl";
            this.date_lbl.Size = new System.Drawing.Size(28, 13);
            this.date_lbl.TabIndex = 10;
            this.date_lbl.Text = "date";
            // 
            // time_lbl
            // 
            this.time_lbl.AutoSize = true;
            this.time_lbl.Location = new System.Drawing.Point(226, 85);
            this.time_lbl.Name = "time_lbl";
            this.time_lbl.Size = new System.Drawing.Size(26, 13);
            this.time_lbl.TabIndex = 11;
            this.time_lbl.Text = "time";
            // 
            // gb23
            // 
            this.gb23.Controls.Add(this.label2);
            this.gb23.Controls.Add(this.label1);
            this.gb23.Controls.Add(this.position_tb);
            this.gb23.Controls.Add(this.incr_tb);
            this.gb23.Controls.Add(this.pos_lst_btn);
            this.gb23.Location = new System.Drawing.Point(312, 126);
            this.gb23.Name = "gb23";
            this.gb23.Size = new System.Drawing.Size(346, 83);
            this.gb23.TabIndex = 46;
            this.gb23.TabStop = false;
            this.gb23.Text = "Positionsnummer";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Zählschritt";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Start";
            // 
            // position_tb
            // 
            this.position_tb.Location = new System.Drawing.Point(92, 19);
            this.position_tb.Name = "position_tb";
            this.position_tb.Size = new System.Drawing.Size(100, 20);
            this.position_tb.TabIndex = 0;
            this.position_tb.Validating += new System.ComponentModel.CancelEventHandler(this.position_tb_Validating);
            // 
            // incr_tb
            // 
            this.incr_tb.Location = new System.Drawing.Point(92, 45);
            this.incr_tb.Name = "incr_tb";
            this.incr_tb.Size = new System.Drawing.Size(100, 20);
            this.incr_tb.TabIndex = 1;
            this.incr_tb.Validating += new System.ComponentModel.CancelEventHandler(this.incr_tb_Validating);
            // 
            // pos_lst_btn
            // 
            this.pos_lst_btn.Location = new System.Drawing.Point(198, 16);
            this.pos_lst_btn.Name = "pos_lst_btn";
            this.pos_lst_btn.Size = new System.Drawing.Size(36, 23);
            this.pos_lst_btn.TabIndex = 2;
            this.pos_lst_btn.Text = "...";
            this.pos_lst_btn.Click += new System.EventHandler(this.pos_lst_btn_Click);
            // 
            // gb26
            // 
            this.gb26.Controls.Add(this.bar_chk);
            this.gb26.Controls.Add(this.panel_chk);
            this.gb26.Controls.Add(this.elem_chk);
            this.gb26.Controls.Add(this.front_chk);
            this.gb26.Controls.Add(this.new_radio);
            this.gb26.Controls.Add(this.own_radio);
            this.gb26.Controls.Add(this.refs_radio);
            this.gb26.Controls.Add(this.all_radio);
            this.gb26.Location = new System.Drawing.Point(312, 215);
            this.gb26.Name = "gb26";
            this.gb26.Size = new System.Drawing.Size(346, 114);
            this.gb26.TabIndex = 47;
            this.gb26.TabStop = false;
            this.gb26.Text = "Positionieren";
            // 
            // bar_chk
            // 
            this.bar_chk.Location = new System.Drawing.Point(20, 20);
            this.bar_chk.Name = "bar_chk";
            this.bar_chk.Size = new System.Drawing.Size(100, 17);
            this.bar_chk.TabIndex = 0;
            this.bar_chk.Text = "Staebe";
            this.bar_chk.UseVisualStyleBackColor = true;
            this.bar_chk.CheckedChanged += new System.EventHandler(this.bar_chk_CheckedChanged);
            // 
            // panel_chk
            // 
            this.panel_chk.Location = new System.Drawing.Point(20, 40);
            this.panel_chk.Name = "panel_chk";
            this.panel_chk.Size = new System.Drawing.Size(100, 17);
            this.panel_chk.TabIndex = 1;
            this.panel_chk.Text = "Fuellungen";
            this.panel_chk.UseVisualStyleBackColor = true;
            this.panel_chk.CheckedChanged += new System.EventHandler(this.panel_chk_CheckedChanged);
            // 
            // elem_chk
            // 
            this.elem_chk.Location = new System.Drawing.Point(20, 60);
            this.elem_chk.Name = "elem_chk";
            this.elem_chk.Size = new System.Drawing.Size(100, 17);
            this.elem_chk.TabIndex = 2;
            this.elem_chk.Text = "Elemente";
            this.elem_chk.UseVisualStyleBackColor = true;
            this.elem_chk.CheckedChanged += new System.EventHandler(this.elem_chk_CheckedChanged);
            // 
            // front_chk
            // 
            this.front_chk.Location = new System.Drawing.Point(20, 80);
            this.front_chk.Name = "front_chk";
            this.front_chk.Size = new System.Drawing.Size(147, 17);
            this.front_chk.TabIndex = 3;
            this.front_chk.Text = "Fassadenansichten";
            this.front_chk.UseVisualStyleBackColor = true;
            this.front_chk.Visible = false;
            this.front_chk.CheckedChanged += new System.EventHandler(this.front_chk_CheckedChanged);
            // 
            // new_radio
            // 
            this.new_radio.Location = new System.Drawing.Point(226, 19);
            this.new_radio.Name = "new_radio";
            this.new_radio.Size = new System.Drawing.Size(100, 17);
            this.new_radio.TabIndex = 4;
            this.new_radio.Text = "Neue";
            this.new_radio.Click += new System.EventHandler(this.new_radio_Click);
            // 
            // own_radio
            // 
            this.own_radio.Location = new System.Drawing.Point(226, 39);
            this.own_radio.Name = "own_radio";
            this.own_radio.Size = new System.Drawing.Size(100, 17);
            this.own_radio.TabIndex = 5;
            this.own_radio.Text = "+ Eigene";
            this.own_radio.Click += new System.EventHandler(this.own_radio_Click);
            // 
            // refs_radio
            // 
            this.refs_radio.Location = new System.Drawing.Point(226, 60);
            this.refs_radio.Name = "refs_radio";
            this.refs_radio.Size = new System.Drawing.Size(100, 17);
            this.refs_radio.TabIndex = 6;
            this.refs_radio.Text = "+ Zugehoerige";
            this.refs_radio.Click += new System.EventHandler(this.refs_radio_Click);
            // 
            // all_radio
            // 
            this.all_radio.Location = new System.Drawing.Point(226, 79);
            this.all_radio.Name = "all_radio";
            this.all_radio.Size = new System.Drawing.Size(100, 17);
            this.all_radio.TabIndex = 7;
            this.all_radio.Text = "Alle";
            this.all_radio.Click += new System.EventHandler(this.all_radio_Click);
            // 
            // object_btn
            // 
            this.object_btn.Location = new System.Drawing.Point(538, 370);
            this.object_btn.Name = "object_btn";
            this.object_btn.Size = new System.Drawing.Size(120, 23);
            this.object_btn.TabIndex = 50;
            this.object_btn.Text = "< Objekt";
            this.object_btn.Click += new System.EventHandler(this.object_btn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 51;
            this.label3.Text = "Projekte";
            // 
            // project_tv
            // 
            this.project_tv.HideSelection = false;
            this.project_tv.Location = new System.Drawing.Point(6, 29);
            this.project_tv.Name = "project_tv";
            this.project_tv.Size = new System.Drawing.Size(300, 300);
            this.project_tv.TabIndex = 52;
            this.project_tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.project_tv_AfterSelect);
            // 
            // msg_lbl
            // 
            this.msg_lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.msg_lbl.AutoSize = true;
            this.msg_lbl.Location = new System.Drawing.Point(338, 338);
            this.msg_lbl.Name = "msg_lbl";
            this.msg_lbl.Size = new System.Drawing.Size(26, 13);
            this.msg_lbl.TabIndex = 53;
            this.msg_lbl.Tag = "";
            this.msg_lbl.Text = "msg";
            // 
            // error_pb
            // 
            this.error_pb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.error_pb.BackColor = System.Drawing.Color.Transparent;
            this.error_pb.Image = global::SolriNia.Properties.Resources.attention;
            this.error_pb.Location = new System.Drawing.Point(315, 338);
            this.error_pb.Name = "error_pb";
            this.error_pb.Size = new System.Drawing.Size(14, 14);
            this.error_pb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.error_pb.TabIndex = 54;
            this.error_pb.TabStop = false;
            // 
            // CysatorBuildRenumberDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(673, 432);
            this.Controls.Add(this.msg_lbl);
            this.Controls.Add(this.error_pb);
            this.Controls.Add(this.project_tv);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbl6);
            this.Controls.Add(this.lbl8);
            this.Controls.Add(this.objects_lbl);
            this.Controls.Add(this.lbl10);
            this.Controls.Add(this.total_lbl);
            this.Controls.Add(this.add_btn);
            this.Controls.Add(this.import_btn);
            this.Controls.Add(this.gb13);
            this.Controls.Add(this.gb23);
            this.Controls.Add(this.gb26);
            this.Controls.Add(this.object_btn);
            this.Location = new System.Drawing.Point(3, 3);
            this.Name = "CysatorBuildRenumberDlg";
            this.Text = "Positionen";
            this.Controls.SetChildIndex(this.object_btn, 0);
            this.Controls.SetChildIndex(this.gb26, 0);
            this.Controls.SetChildIndex(this.gb23, 0);
            this.Controls.SetChildIndex(this.gb13, 0);
            this.Controls.SetChildIndex(this.import_btn, 0);
            this.Controls.SetChildIndex(this.add_btn, 0);
            this.Controls.SetChildIndex(this.total_lbl, 0);
            this.Controls.SetChildIndex(this.lbl10, 0);
            this.Controls.SetChildIndex(this.objects_lbl, 0);
            this.Controls.SetChildIndex(this.lbl8, 0);
            this.Controls.SetChildIndex(this.lbl6, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.project_tv, 0);
            this.Controls.SetChildIndex(this.error_pb, 0);
            this.Controls.SetChildIndex(this.msg_lbl, 0);
            this.panel4.ResumeLayout(false);
            this.gb13.ResumeLayout(false);
            this.gb13.PerformLayout();
            this.gb23.ResumeLayout(false);
            this.gb23.PerformLayout();
            this.gb26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.error_pb)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows Form Designer Generated Code
        private Label lbl6;
        private Label lbl8;
        /// <summary>
        /// Shows the count of EL entries of the selected object. It is empty when ACT is 0.
        /// </summary>
        private Label objects_lbl;
        private Label lbl10;
        /// <summary>
        /// Shows the number of references of the selected object. It is empty when ACT is 0.
        /// </summary>
        private Label total_lbl;
        private Button add_btn;
        private Button import_btn;
        private GroupBox gb13;
        private Label lbl16;
        /// <summary>
        /// Shows the NAME of the selected project, or the NAME of the project that owns the
        /// selected object.
        /// </summary>
        private Label order_lbl;
        private Label order_label_lbl;
        private Label lbl18;
        private Label offer_lbl;
        private Label lbl21;
        /// <summary>
        /// Shows the lot NAME for a group, or the selected object's own NAME; it is empty for a
        /// project.
        /// </summary>
        private Label lot_lbl;
        private Label lot_label_lbl;
        private Label chg_txt_lbl;
        private Label date_lbl;
        private Label time_lbl;
        private GroupBox gb23;
        /// <summary>
        /// Holds the start position text. Its number format comes from DlgInit, and it is written
        /// only when the text was changed.
        /// </summary>
        private Controls.cplTextBox position_tb;
        /// <summary>
        /// An integer field for the step. Every defaults pass disables it after showing the stored
        /// INCR.
        /// </summary>
        private Controls.cplTextBox incr_tb;
        private Button pos_lst_btn;
        private GroupBox gb26;
        private CheckBox bar_chk;
        private CheckBox panel_chk;
        private CheckBox elem_chk;
        /// <summary>
        /// Hidden from the start and never set by the defaults pass, but it still maps to bit 8 of
        /// OBJ_TYPE.
        /// </summary>
        private CheckBox front_chk;
        /// <summary>
        /// Together with the next three radio buttons, this maps to one APP value. They react to
        /// Click only, so programmatic changes to Checked stay silent.
        /// </summary>
        private RadioButton new_radio;
        private RadioButton own_radio;
        private RadioButton refs_radio;
        private RadioButton all_radio;
        /// <summary>
        /// Ends the dialog with return code 2, so the caller can tell an object pick apart from OK
        /// and Cancel.
        /// </summary>
        private Button object_btn;
        private Label label2;
        private Label label1;
        private Label label3;
        /// <summary>
        /// The tree of build objects, whose selection decides which object every defaults pass
        /// shows.
        /// </summary>
        private Controls.CplBuildTreeView project_tv;
        /// <summary>
        /// Shows the group message next to error_pb when a group is selected.
        /// </summary>
        private Label msg_lbl;
        private PictureBox error_pb;
    }
}
