/*
 * Lets the user pick a library object from a tree, preview it in one of several projections and
 * choose how it is applied, keeping every choice in shared configuration entries read with
 * Main.cfgGet and written with Main.cfgSet. The caller sets libtype, subtype and useDialog before
 * DlgInit, which builds the layout, tooltips and resource maps from them and then runs defaults.
 * defaults is the central refresh: it reads the configuration, selects the stored object in the
 * tree, decides whether OK is enabled, calls setView to redraw the preview and sets the radio
 * buttons. Most handlers write one configuration value and then call defaults again. They return
 * early while m_defaults_is_running is set, so control changes made by defaults are not written
 * back.
 */
using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Controls;
using System.Drawing;
using SolriNia.Properties;
using CplForm = SolriNia.Basics.CplForm;
using LspDlg = Cysator_Net.LspDlg;


namespace SolriNia.Dialoge
{
    public partial class CysatorObjRestoreDlg : CplForm
    {
        #region Members

        /// <summary>
        /// Library type key. It is compared with fixed strings such as "ESHEET", "BGR", "JOIN",
        /// "BAR" and "REGION" throughout, to choose the layout, the configuration paths and the
        /// view defaults.
        /// </summary>
        private string _libType = string.Empty;

        /// <summary>
        /// Subtype within the library. It becomes the tree's category element, the stored filter
        /// value and the lookup key for the subtype label, and it is compared with the selected
        /// object's TYPE when deciding whether OK is enabled.
        /// </summary>
        private string _subType = string.Empty;

        /// <summary>
        /// Backing field for useDialog. When true, updateLayout shows one of the apply panels and
        /// sets an apply title for the matching library type.
        /// </summary>
        public bool _useDialog = false;

        #endregion Members
        #region Properties

        /// <summary>
        /// Must be set before DlgInit, because updateLayout and setTooltips read it only once,
        /// there.
        /// </summary>
        public string libtype
        {
            get { return _libType; }
            set { _libType = value; }
        }

        public string subtype
        {
            get { return _subType; }
            set { _subType = value; }
        }

        /// <summary>
        /// Read only in updateLayout. Changing it after DlgInit has no effect on which apply panels
        /// are shown.
        /// </summary>
        public bool useDialog
        {
            get { return _useDialog; }
            set { _useDialog = value; }
        }

        #endregion Properties
        #region Public methods

        /// <summary>
        /// Only builds the controls. Everything that depends on libtype is filled in later by
        /// DlgInit.
        /// </summary>
        public CysatorObjRestoreDlg()
        {
            InitializeComponent();
            m_isInitialized = true;
        }

        /// <summary>
        /// The order matters. The resource, tooltip and help maps are set up first, updateLayout
        /// then fixes which groups are visible, and defaults runs last so the tree, preview and
        /// radio buttons are filled once the layout for libtype is in place.
        /// </summary>
        public override void DlgInit()
        {
            m_helpTopic = "cysator_obj_restore";
            // Reads the CURVER configuration value into m_curVer, a field of the base form.
            Main.cfgGet("CURVER", ref m_curVer);

            m_bez = "OBJ_RESTORE";

            setRscMAP();
            setTooltips();
            setHelpMAP();

            updateLayout();

            defaults();
        }

        #endregion Public methods
        #region Privated methods

        /// <summary>
        /// Shows or hides control groups by libtype and useDialog. The projection button column
        /// appears only for the nine listed types. For example, libtype "BAR" hides it, and the
        /// Load handler then stretches the preview image into that space.
        /// </summary>
        private void updateLayout()
        {
            string[] libTypes = { "SCORD", "ESHEET", "BGR", "RASTER", "JOIN", "RAIL", "STAIR", "WORK", "REGION" };
            viewPanel.Visible = CplArray.Contains<string>(libTypes,libtype);

            // ESHEET gets its own title, the label button and the DXF group. Every other type gets
            // the filter row and the compatibility notice instead.
            if(libtype == "ESHEET")
            {
                setFormText("CYSATOR_ES_0000", "Blechbearbeitung");
                compatError.Visible = false;
                filterPanel.Visible = false;
                labelBtn.Visible = true;
                dxfGb.Visible = true;
            }
            else
            {
                setFormText("CYSATOR_DCL_BLCH_135", "Baugruppen");
                compatError.Visible = true;
                filterPanel.Visible = true;
                labelBtn.Visible = false;
                dxfGb.Visible = false;
            }

            // All three apply areas start hidden. Only the useDialog branch below turns one of
            // them back on, so without useDialog no apply options are shown at all.
            usePanel.Visible = useBgrPanel.Visible = useGb.Visible = false;

            if (useDialog)
            {
                // Per-type apply titles. Types not listed here keep the title chosen above.
                if (libtype == "FRAME")
                    setFormText("CYSATOR_DCL_BLECH_185", "Einsatzelement anwenden");
                else if (libtype == "BAR")
                    setFormText("CYSATOR_DCL_BLECH_143", "Stabbaugruppe anwenden");
                else if (libtype == "PANEL")
                    setFormText("CYSATOR_DCL_BLECH_144", "Füllung anwenden");
                else if (libtype == "ELEM")
                    setFormText("CYSATOR_OBJ_125", "Einsatzelement anwenden");
                else if (libtype == "BGR")
                    setFormText("CYSATOR_DCL_BLECH_184", "Baugruppe anwenden");
                else if (libtype == "REGION")
                    setFormText("CYSATOR_OBJ_146", "Materialkontur anwenden");

                // BAR shows every apply radio and the section button. PANEL hides the section
                // button. ELEM also hides section insert. REGION keeps only New and Update. BGR
                // uses its own panel with Solid, Projection and Update.
                if (libtype == "BAR")
                {
                    useGb.Visible = true;
                    usePanel.Visible = true;
                }
                else if (libtype == "PANEL")
                {
                    useGb.Visible = true;
                    usePanel.Visible = true;
                    csPropBtn.Visible = false;  // Schnitt kann noch nicht bearbeitet werden
                }
                else if (libtype == "ELEM")
                {
                    useGb.Visible = true;
                    usePanel.Visible = true;
                    csInsertRadio.Visible = false;
                    csPropBtn.Visible = false;
                }
                else if (libtype == "BGR")
                {
                    useBgrPanel.Visible = true;
                }
                else if (libtype == "REGION")
                {
                    useGb.Visible = true;
                    usePanel.Visible = true;
                    attachRadio.Visible = false;
                    detachRadio.Visible = false;
                    csInsertRadio.Visible = false;
                    csPropBtn.Visible = false;
                }
            }
        }

        /// <summary>
        /// Runs after DlgInit has set all visibilities, so the sizes computed here follow the final
        /// layout.
        /// </summary>
        private void CysatorObjRestoreDlg_Load(object sender, EventArgs e)
        {
            // AutoSize must be turned off first, otherwise the assigned height would not stick.
            // This lets the left group box take the right one's height so both columns line up.
            gb1.AutoSize = false;
            gb1.Height = gb2.Height;

            // Without the projection column, the image moves to the group box's left edge and is
            // stretched over the freed width. It keeps 30 px of horizontal and 35 px of vertical
            // margin.
            if (!viewPanel.Visible)
            {
                imgDp.Location = new Point(gb1.Location.X + 10, gb1.Location.Y + 15);
                imgDp.Width = gb1.Width - 30;
                imgDp.Height = gb1.Height - 35;
            }

            if (useGb.Visible)
            {
                // Centres the radio row inside its group box. With the designer sizes 628 and 597,
                // the offset is (628 - 597) / 2 = 15 in integer division, so the row moves from x
                // 13 to x 28.
                int newLoc = (useGb.Width - panel5.Width) / 2;
                panel5.Location = new Point(panel5.Location.X + newLoc, panel5.Location.Y);
            }

            // When the section button is hidden, the apply group box is widened to the BGR group
            // box's width so it fills the row.
            if (useGb.Visible && !csPropBtn.Visible)
            {
                useGb.AutoSize = false;
                useGb.Width = useBgrGb.Width;
            }
        }

        /// <summary>
        /// Each entry pairs a control name with a message key and a German fallback text. The final
        /// upd call applies the whole map to this.Controls, so every entry must be added before it.
        /// </summary>
        private void setRscMAP()
        {
            RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "cysator_dcl_0000_033", "Auswahl"));
            RSC_MAP.Add(new CtrlResourceItem(filterChk.Name, "CYSATOR_DCL_0000_158", "Filter"));
            RSC_MAP.Add(new CtrlResourceItem(defaultBtn.Name, "CYSATOR_DCL_ST3D_006", "Objekt <"));

            RSC_MAP.Add(new CtrlResourceItem(importBtn.Name, "CYSATOR_OBJ_121\\...","Import..."));
            RSC_MAP.Add(new CtrlResourceItem(libraryBtn.Name, "cysator_dcl_0000_038", "Bibliothek..."));
            RSC_MAP.Add(new CtrlResourceItem(ateBtn.Name, "CYSATOR_DCL_0000_106\\...","Katalog ..."));
            RSC_MAP.Add(new CtrlResourceItem(labelBtn.Name, "cysator_dcl_0000_034", "Bezeichnung..."));
            RSC_MAP.Add(new CtrlResourceItem(piecesBtn.Name, "CYSATOR_DCL_MAT_072\\...","Info ..."));

            RSC_MAP.Add(new CtrlResourceItem(dxfGb.Name, "CYSATOR_DCL_EDIT_030", "Einstellungen übernehmen"));

            RSC_MAP.Add(new CtrlResourceItem(useGb.Name, "CYSATOR_DCL_ST3D_023", "Anwenden"));
            RSC_MAP.Add(new CtrlResourceItem(newRadio.Name, "CYSATOR_DCL_BLCH_136", "Neu"));
            RSC_MAP.Add(new CtrlResourceItem(attachRadio.Name, "CYSATOR_DCL_BLCH_137", "Zuweisen"));
            RSC_MAP.Add(new CtrlResourceItem(detachRadio.Name, "CYSATOR_DCL_BLCH_138", "Lösen"));
            RSC_MAP.Add(new CtrlResourceItem(updateRadio.Name, "CYSATOR_DCL_BLCH_139", "Aktualisieren"));
            RSC_MAP.Add(new CtrlResourceItem(csInsertRadio.Name, "CYSATOR_DCL_BLCH_140", "Schnitt einfügen"));
            RSC_MAP.Add(new CtrlResourceItem(csPropBtn.Name, "CYSATOR_DCL_ST3D_422\\...","Schnitt..."));

            // Both apply group boxes use the same message key, and so do both update radios, so
            // each pair shows the same text.
            RSC_MAP.Add(new CtrlResourceItem(useBgrGb.Name, "CYSATOR_DCL_ST3D_023", "Anwenden"));
            RSC_MAP.Add(new CtrlResourceItem(solidifyRadio.Name, "CYSATOR_DCL_BGR_037", "Solid"));
            RSC_MAP.Add(new CtrlResourceItem(projectRadio.Name, "CYSATOR_DCL_BGR_038", "Projektion"));
            RSC_MAP.Add(new CtrlResourceItem(updateRadio2.Name, "CYSATOR_DCL_BLCH_139", "Aktualisieren"));

            RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
            RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

            upd("RSC", this.Controls);
        }

        /// <summary>
        /// Besides the tooltips, this sets up the two extra projection buttons that the designer
        /// leaves hidden. JOIN shows both with their own images. RASTER, BGR and ESHEET show only
        /// FULL and keep SWITCH hidden. Other types leave both as the designer set them.
        /// </summary>
        private void setTooltips()
        {
            toolTip1.SetToolTip(project_0, Cpl_Net.Main.getMsg("CYSATOR_MFC_VIEW_001", "2D Draufsicht"));
            toolTip1.SetToolTip(project_U, Cpl_Net.Main.getMsg("CYSATOR_MFC_VIEW_002", "2D Untersicht"));
            toolTip1.SetToolTip(project_W, Cpl_Net.Main.getMsg("CYSATOR_MFC_VIEW_003", "2D Seitenansicht von links"));
            toolTip1.SetToolTip(project_E, Cpl_Net.Main.getMsg("CYSATOR_MFC_VIEW_004", "2D Seitenansicht von rechts"));
            toolTip1.SetToolTip(project_S, Cpl_Net.Main.getMsg("CYSATOR_MFC_VIEW_005", "2D Vorderansicht"));
            toolTip1.SetToolTip(project_N, Cpl_Net.Main.getMsg("CYSATOR_MFC_VIEW_006", "2D Rückansicht"));
            toolTip1.SetToolTip(project_SW, Cpl_Net.Main.getMsg("CYSATOR_CS_STAIR_008", "ISO-Ansicht SW"));
            toolTip1.SetToolTip(project_SE, Cpl_Net.Main.getMsg("CYSATOR_CS_STAIR_009", "ISO-Ansicht SO"));
            toolTip1.SetToolTip(project_NE, Cpl_Net.Main.getMsg("CYSATOR_CS_STAIR_010", "ISO-Ansicht NO"));
            toolTip1.SetToolTip(project_NW, Cpl_Net.Main.getMsg("CYSATOR_CS_STAIR_011", "ISO-Ansicht NW"));

            if (libtype == "JOIN")
            {
                project_FULL.Visible = true;
                project_FULL.BackgroundImage = Resources.c3d_join_edit_01.ToBitmap();
                project_SWITCH.Visible = true;
                project_SWITCH.BackgroundImage = Resources.c3d_join_edit_02.ToBitmap();
            }
            else if (libtype == "RASTER")
            {
                project_FULL.Visible = true;
                toolTip1.SetToolTip(project_FULL, Cpl_Net.Main.getMsg("", ""));
                project_FULL.BackgroundImage = Resources.raster_edit.ToBitmap();

                project_SWITCH.Visible = false;
            }
            else if (libtype == "BGR")
            {
                project_FULL.Visible = true;
                toolTip1.SetToolTip(project_FULL, Cpl_Net.Main.getMsg("", ""));
                project_FULL.BackgroundImage = Resources.bgr_edit.ToBitmap();

                project_SWITCH.Visible = false;
            }
            else if (libtype == "ESHEET")
            {
                project_FULL.Visible = true;
                toolTip1.SetToolTip(project_FULL, Cpl_Net.Main.getMsg("CYSATOR_ES_H_0011", "Ansicht Abwicklung"));
                project_FULL.BackgroundImage = Resources.abwicklung2.ToBitmap();

                project_SWITCH.Visible = false;
            }
        }

        /// <summary>
        /// Help texts are registered here only for the OK, Cancel and Help buttons.
        /// </summary>
        private void setHelpMAP()
        {
            HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
            HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
        }

        /// <summary>
        /// For REGION, the projection buttons do not call setView. Each writes a numeric code into
        /// *REGION_USE* VIEW and reruns defaults; this top-view button stores "1". All other types
        /// pass the view letter to setView.
        /// </summary>
        private void project_0_Click(object sender, EventArgs e)
        {
            if (libtype == "REGION")
            {
                Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "1");
                defaults();
            }
            else
                setView("0");
        }

        /// <summary>
        /// The REGION code written for the bottom view is "33".
        /// </summary>
        private void project_U_Click(object sender, EventArgs e)
        {
            if (libtype == "REGION")
            {
                Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "33");
                defaults();
            }
            else
                setView("U");
        }

        /// <summary>
        /// The REGION code written for the left view is "0".
        /// </summary>
        private void project_W_Click(object sender, EventArgs e)
        {
            if (libtype == "REGION")
            {
                Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "0");
                defaults();
            }
            else
                setView("W");
        }

        /// <summary>
        /// The REGION code written for the right view is "32".
        /// </summary>
        private void project_E_Click(object sender, EventArgs e)
        {
            if (libtype == "REGION")
            {
                Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "32");
                defaults();
            }
            else
                setView("E");
        }

        /// <summary>
        /// The REGION code written for the front view is "2".
        /// </summary>
        private void project_S_Click(object sender, EventArgs e)
        {
            if (libtype == "REGION")
            {
                Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "2");
                defaults();
            }
            else
                setView("S");
        }

        /// <summary>
        /// The REGION code written for the back view is "34".
        /// </summary>
        private void project_N_Click(object sender, EventArgs e)
        {
            if (libtype == "REGION")
            {
                Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "34");
                defaults();
            }
            else
                setView("N");
        }

        /// <summary>
        /// The REGION code written for the SW isometric view is "3".
        /// </summary>
        private void project_SW_Click(object sender, EventArgs e)
        {
            if (libtype == "REGION")
            {
                Main.cfgSet(new object[] { "*REGION_USE*", "VIEW" }, "3");
                defaults();
            }
            else
                setView("SW");
        }

        /// <summary>
        /// The remaining isometric buttons have no REGION branch and go through setView for every
        /// libtype, REGION included.
        /// </summary>
        private void project_SE_Click(object sender, EventArgs e)
        {
            setView("SE");
        }

        private void project_NE_Click(object sender, EventArgs e)
        {
            setView("NE");
        }

        private void project_NW_Click(object sender, EventArgs e)
        {
            setView("NW");
        }

        /// <summary>
        /// FULL and SWITCH are not directions. setView treats them as view-mode switches for JOIN
        /// and BGR, and stores them as a plain VIEW for any other type.
        /// </summary>
        private void project_FULL_Click(object sender, EventArgs e)
        {
            setView("FULL");
        }

        private void project_SWITCH_Click(object sender, EventArgs e)
        {
            setView("SWITCH");
        }

        /// <summary>
        /// When the filter is off it is stored as null. When on, it is stored as 1 if subtype
        /// equals libtype, otherwise as the subtype string. defaults reads the value back first as
        /// a bool and then as a string, so either form counts as on.
        /// </summary>
        private void filterChk_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            // Check for changed value
            //
            object localValue = null;
            if (filterChk.Checked == false)
                localValue = null;
            else
            {
                if (libtype == subtype)
                    localValue = 1;
                else
                    localValue = subtype;
            }
            // update Lisp memory (*OBJ_LIB*)
            Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "FILTER" }, localValue);

            defaults();
        }

        /// <summary>
        /// Only nodes of type CysatorDrwLibTreeObject are taken; for any other node the
        /// configuration is left untouched. The chosen object's Ename becomes *RESTORE* BGR, which
        /// defaults then uses to reselect the node, decide on OK and draw the preview.
        /// </summary>
        private void bgrLb_NodeClick()
        {
            CysatorDrwLibTreeObject node = bgrLb.SelectedNode as CysatorDrwLibTreeObject;
            if (node == null)
                return;
            Ename bgrObj = node.GetEname();
            Main.cfgSet(new object[] { "*RESTORE*", "BGR" }, bgrObj);
            defaults();
        }

        /// <summary>
        /// Hands the import to LspDlg.dwgDictImport for the current libtype. The dialog is
        /// refreshed afterwards whatever the import did.
        /// </summary>
        private void importBtn_Click(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            LspDlg.dwgDictImport(libtype);

            // update the pkt.dialog status
            defaults();
        }

        /// <summary>
        /// Puts 2 in m_ret and closes the form. defaults disables this button when the form runs as
        /// a subdialog.
        /// </summary>
        private void defaultBtn_Click(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;
            m_ret = 2;
            Close();
        }

        /// <summary>
        /// Opens the library picker for the subtype. The new object is taken over only if the
        /// picker returned true and a DWG_OBJ entry under *OBJ_LIB* exists for libtype. It then
        /// becomes the stored selection, the tree is rebuilt and defaults reselects it.
        /// </summary>
        private void libraryBtn_Click(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            LspDlg.ObjLib1Init(subtype);
            Boolean res = false;
            // The form's window handle is passed to the picker as a 32-bit integer.
            res = LspDlg.ObjLib1(this.Handle.ToInt32());
            Ename newObj = new Ename();
            if (Main.cfgGet(new object[] { "*OBJ_LIB*", libtype, "DWG_OBJ" }, ref newObj))
            {
                // Returning here skips the refresh, so a picker that returned false leaves the
                // dialog unchanged even when a DWG_OBJ entry exists.
                if (! res)
                    return;
                // show this subtype by default
                //
                Main.cfgSet(new object[] { "*RESTORE*", "BGR" }, newObj);

                // update the pkt.dialog status
                bgrLb.CreateTree();
                defaults();
            }
        }

        /// <summary>
        /// Catalog selection. On success the tree is rebuilt so new entries appear, and defaults
        /// refreshes. The stored *RESTORE* BGR selection is not changed here.
        /// </summary>
        private void ateBtn_Click(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            if (m_defaults_is_running)
                return;
            LspDlg.AteSelectInit(subtype);
            Boolean res = false;
            res = LspDlg.AteSelect(this.Handle.ToInt32());
            if (res)
            {
                // update the pkt.dialog status
                bgrLb.CreateTree();
                defaults();
            }
        }

        private void labelBtn_Click(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;
        }

        /// <summary>
        /// Opens the info dialog in modify mode for the object stored under *RESTORE* BGR. If
        /// cfgGet finds nothing, the freshly constructed Ename is passed.
        /// </summary>
        private void piecesBtn_Click(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            Ename bgrObj = new Ename();
            Main.cfgGet(new object[] { "*RESTORE*", "BGR" }, ref bgrObj);

            bool isModify = true;
            CysatorObjLibPieces dlg = new CysatorObjLibPieces(libtype, bgrObj, isModify, "CYSATOR_OBJ_RESTORE");
            // Shown modally. Its result is not used and nothing is refreshed afterwards.
            dlg.ShowDialog();
        }

        /// <summary>
        /// Writes 1 when checked and null when cleared. defaults reads the same key back as a bool
        /// to set the checkbox.
        /// </summary>
        private void dxfChk_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            // update config
            //
            Main.cfgSet(new object[] 
                {
                    "*RESTORE*", "DXF_IMP"
                }, dxfChk.Checked ? (object)1 : null);
        }

        /// <summary>
        /// Each apply radio writes its mode word into the configuration group for the current
        /// libtype. defaults later reads that word back and checks the radio whose word matches it.
        /// </summary>
        private void newRadio_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            // For a libtype without a case here, o stays an empty array.
            object[] o = { };
            switch (libtype) 
            {
                case "ELEM":
                    o = new object[] { "*ELEM_USE*", "3D_MODE" };
                    break;

                case "PANEL":
                    o = new object[] { "*PANEL_EDIT*", "3D_MODE" };
                    break;

                case "BAR":
                    o = new object[] { "*CYSATOR_BAR*", "3D_MODE" };
                    break;

                case "REGION":
                    o = new object[] { "*REGION_USE*", "MODE" };
                    break;
            }
            Main.cfgSet(o, "NEW");
        }

        /// <summary>
        /// Only ELEM, PANEL and BAR map to a key here. updateLayout hides this radio for REGION.
        /// </summary>
        private void attachRadio_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            string key = "";
            switch (libtype) 
            {
                case "ELEM":
                    key = "*ELEM_USE*";
                    break;

                case "PANEL":
                    key = "*PANEL_EDIT*";
                    break;

                case "BAR":
                    key = "*CYSATOR_BAR*";
                    break;
            }
            Main.cfgSet(new object[] { key, "3D_MODE" }, "ATTACH");
        }

        /// <summary>
        /// Same key choice as attachRadio_CheckedChanged. updateLayout hides this radio for REGION
        /// as well.
        /// </summary>
        private void detachRadio_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            string key = "";
            switch (libtype)
            {
                case "ELEM":
                    key = "*ELEM_USE*";
                    break;

                case "PANEL":
                    key = "*PANEL_EDIT*";
                    break;

                case "BAR":
                    key = "*CYSATOR_BAR*";
                    break;
            }
            Main.cfgSet(new object[] { key, "3D_MODE" }, "DETACH");
        }

        /// <summary>
        /// Same path choice as newRadio_CheckedChanged, including REGION's separate MODE entry.
        /// </summary>
        private void updateRadio_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            object[] o = { };
            switch (libtype)
            {
                case "ELEM":
                    o = new object[] { "*ELEM_USE*", "3D_MODE" };
                    break;

                case "PANEL":
                    o = new object[] { "*PANEL_EDIT*", "3D_MODE" };
                    break;

                case "BAR":
                    o = new object[] { "*CYSATOR_BAR*", "3D_MODE" };
                    break;

                case "REGION":
                    o = new object[] { "*REGION_USE*", "MODE" };
                    break;
            }
            Main.cfgSet(o, "UPDATE");
        }

        /// <summary>
        /// Only PANEL and BAR map to a key. updateLayout hides this radio for ELEM and REGION.
        /// </summary>
        private void csInsertRadio_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            string key = "";
            switch (libtype)
            {
                case "PANEL":
                    key = "*PANEL_EDIT*";
                    break;

                case "BAR":
                    key = "*CYSATOR_BAR*";
                    break;
            }
            Main.cfgSet(new object[] { key, "3D_MODE" }, "INSERT");
        }

        /// <summary>
        /// Only BAR has a section property dialog, and defaults runs only when that dialog returns
        /// true. updateLayout hides this button for PANEL, ELEM and REGION.
        /// </summary>
        private void csPropBtn_Click(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            switch (libtype)
            {
                case "BAR":
                    if(CysatorBarCsPropDlg.cysator_bar_cs_prop())
                        defaults();
                    break;
            }
        }

        /// <summary>
        /// The three BGR options are stored as separate flags. Each handler sets its own flag to 1
        /// and clears the other two, so only one is set at a time. defaults falls back to SOLID
        /// when none is set.
        /// </summary>
        private void solidifyRadio_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            Main.cfgSet(new object[] { "*BGR*", "SOLID" }, 1);
            Main.cfgSet(new object[] { "*BGR*", "PROJECT" }, null);
            Main.cfgSet(new object[] { "*BGR*", "UPDATE" }, null);
        }

        /// <summary>
        /// Projection variant of the three-flag pattern: only PROJECT is set.
        /// </summary>
        private void projectRadio_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            Main.cfgSet(new object[] { "*BGR*", "SOLID" }, null);
            Main.cfgSet(new object[] { "*BGR*", "PROJECT" }, 1);
            Main.cfgSet(new object[] { "*BGR*", "UPDATE" }, null);
        }

        /// <summary>
        /// Update variant of the three-flag pattern: only UPDATE is set.
        /// </summary>
        private void updateRadio2_CheckedChanged(object sender, EventArgs e)
        {
            // test if already running a defaults display update
            //
            if (m_defaults_is_running)
                return;

            Main.cfgSet(new object[] { "*BGR*", "SOLID" }, null);
            Main.cfgSet(new object[] { "*BGR*", "PROJECT" }, null);
            Main.cfgSet(new object[] { "*BGR*", "UPDATE" }, 1);
        }

        /// <summary>
        /// Applies a view request and redraws the preview. newView is one of the ten view codes,
        /// FULL or SWITCH, or whatever defaults passes after libViewDefaults, which can also be a
        /// number. The method reads the stored object, view and view mode, looks up entries 1 and 2
        /// under BGR in that object's data, updates VIEW or VIEW_MODE and then draws.
        /// </summary>
        private void setView(object newView)
        {
            // check for edit mode or use mode
            //
            Ename oldObj = new Ename();
            // inEdit is true when an object is stored under *RESTORE* BGR. Only then is its data
            // file opened below.
            bool inEdit = Main.cfgGet(new object[] { "*RESTORE*", "BGR" }, ref oldObj);

            // read current settings
            //
            object curView = null;
            Main.cfgGet(new object[] { "*OBJ_LIB*", libtype, "VIEW" }, ref curView);
            int curViewMode = -1;
            // A view mode of -1 means no special mode. Mode 1 stands for FULL and mode 2 for
            // SWITCH, as written below.
            Main.cfgGet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, ref curViewMode);
            DtaFilePointer fp = new DtaFilePointer();
            if (inEdit)
                fp = DtaFilePointer.open(DtaType.BGR, DtaFilePointer.kReadWrite, oldObj);

            // check for join:edit or use, ...
            // and his switch states
            //
            Ename view = new Ename();
            // full and sitch record whether the object's data has an entry under keys 1 and 2 of
            // BGR. For JOIN, they decide which of the two special buttons can be used.
            bool full = fp.get(new object[] { "1", "BGR" }, ref view);
            Ename sw = new Ename();
            bool sitch = fp.get(new object[] { "2", "BGR" }, ref sw);
            // The data file is closed right after these two reads; nothing later in setView uses
            // it.
            DtaFilePointer.close(ref fp);

            // integrate JOIN spezial switch handling
            //
            if ("JOIN" == libtype
            && (object)"FULL" == newView)
            {
                Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, 1);
                curViewMode = 1;
                newView = curView;
                project_FULL.Checked = true;
            }
            else if ("JOIN" == libtype
                && (object)"SWITCH" == newView)
            {
                Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, 2);
                curViewMode = 2;
                newView = curView;
                project_SWITCH.Checked = true;
            }
            // integrate BGR spezial switch handling
            //
            else if ("BGR" == libtype
                && (object)"FULL" == newView)
            {
                Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, 1);
                curViewMode = 1;
                newView = curView;
                project_FULL.Checked = true;
            }
            else
            {
                // A plain view is stored as the new VIEW for libtype. For example, the front
                // button stores "S".
                Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW" }, newView);

                if ("BGR" == libtype)
                {
                    Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, null);
                    curViewMode = -1;
                }
            }

            // gray other buttons, if no object is selected
            //
            bool isnt_selected = bgrLb.SelectedNode != null && bgrLb.SelectedNode.GetNodeCount(false) == 0;
            if (isnt_selected)
            {
                viewPanel.Enabled = true;
                if (libtype == "JOIN")
                {
                    // A JOIN object with neither entry disables both button columns and clears
                    // VIEW_MODE. With at least one entry, the FULL and SWITCH buttons are enabled
                    // according to the two flags.
                    if (full == false
                    && sitch == false)
                    {
                        viewPanel.Enabled = false;
                        panel6.Enabled = false;
                        Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, null);
                        curViewMode = -1;
                    }
                    else if (full == true
                    || sitch == true)
                    {
                        viewPanel.Enabled = true;
                        panel6.Enabled = true;

                        // disable spezial switch buttons
                        //
                        project_FULL.Enabled = full;
                        project_SWITCH.Enabled = sitch;

                        // set spezial
                        // view switch setting
                        //
                        if (curViewMode == 1)
                            project_FULL.Checked = true;
                        else if (curViewMode == 2)
                            project_SWITCH.Checked = true;
                        else
                        {
                            project_FULL.Checked = true;
                            Main.cfgSet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, 1);
                            curViewMode = 1;
                        }

                        // disable view setter, if a spezial Join-Block is selected
                        //
                        if (newView == (object)"FULL" || newView == (object)"SWITCH")
                        {
                            newView = curView;
                        }
                    }
                }
                imgDp.Visible = true;
                // oldObj is the object read from *RESTORE* BGR at the start, so the preview always
                // shows the stored selection rather than the clicked node.
                image(oldObj, newView, curViewMode);
            }
            else
            {
                // Without a selected leaf, both button columns are disabled, every projection
                // button is cleared and the image is hidden. The method returns before any
                // direction button is checked.
                viewPanel.Enabled = false;
                panel6.Enabled = false;

                // uncheck all view buttons if no object is selected
                //
                RadioButton[] buttons = new RadioButton[] { project_0, project_U, project_W, project_E, project_S, project_N, project_SW, project_SE, project_NE, project_NW, project_FULL, project_SWITCH };
                foreach (RadioButton button in buttons)
                    button.Checked = false;

                // unvisible image box, if no object is selected
                //
                imgDp.Visible = false;
                return;
            }

            // set new view setting
            //
            object[] views = new object[] { "0", "U", "W", "E", "S", "N", "SW", "SE", "NE", "NW" };
            RadioButton[] radio = new RadioButton[] { project_0, project_U, project_W, project_E, project_S, project_N, project_SW, project_SE, project_NE, project_NW };
            if (CplArray.Contains<object>(views, newView))
            {
                int index = CplArray.IndexOf<object>(views, newView);
                radio[index].Checked = true;
            }
        }

        /// <summary>
        /// Central refresh of the dialog from the configuration. It sets m_defaults_is_running so
        /// that the handlers ignore the control changes it makes, and it clears the flag at the
        /// end. Any new early return added in between would leave every guarded handler inert.
        /// </summary>
        private void defaults()
        {
            // set test
            //
            m_defaults_is_running = true;

            // read Configs
            //
            bool a_filter = false;
            // The filter may be stored as a bool, or as a subtype string by
            // filterChk_CheckedChanged. If the bool read fails, any string value that can be read
            // counts as on.
            if (Main.cfgGet(new object[] { "*OBJ_LIB*", libtype, "FILTER" }, ref a_filter) == false)
            {
                string localValue = "";
                if (Main.cfgGet(new object[] { "*OBJ_LIB*", libtype, "FILTER" }, ref localValue) == true)
                    a_filter = true;
            }

            // read Dwg and Compatibility settings
            //
            bool isTREE = cpl.libDwgIsTree();
            if (isTREE)
            {
                compatError.Visible = false;
                compatError.Text = "";
            }
            else
            {
                compatError.Visible = true;
                compatError.Text = Cpl_Net.Main.getMsg("CYSATOR_OBJ_140", "Kompatibilitätsmodus");
            }
            filterChk.Checked = (bool)a_filter;
            // Whether filtering can be changed at all comes from lobjFilterp for this libtype,
            // independent of the stored value.
            filterChk.Enabled = cpl.lobjFilterp(libtype, true);

            // read subtypes and subtype labels from ATE
            //
            DataItem ate_subtypes = cpl.ateSubtypes();
            string subtypeLabel = "";
            ate_subtypes.get(subtype, ref subtypeLabel);
            // The label shows the catalog name of the subtype only when the filter is on, a
            // subtype is set, it differs from libtype and the catalog has a label for it. For
            // example, libtype BGR with subtype BGR shows nothing.
            subtypeLbl.Text = (subtype.Length > 0) && (libtype != subtype) && (bool)a_filter && (subtypeLabel.Length > 0) ? subtypeLabel : "";

            // set form title
            //
            string title = "";
            // A title stored under *RESTORE* TITEL wins; otherwise the catalog type name for
            // libtype is used. An empty result keeps the title set by updateLayout.
            if (Main.cfgGet(new object[] { "*RESTORE*", "TITEL" }, ref title) == false)
            {
                DataItem ate_titels = Main.atetypes();
                ate_titels.get(libtype, ref title);
            }
            if(title.Length > 0) 
                setFormText("", title);

            // view defaults
            //
            object curView = null;
            Main.cfgGet(new object[] { "*OBJ_LIB*", libtype, "VIEW" }, ref curView);
            int curViewMode = -1;
            Main.cfgGet(new object[] { "*OBJ_LIB*", libtype, "VIEW_MODE" }, ref curViewMode);
            // Fills in a per-type view when none is stored. For BAR and PIPE the stored view is
            // replaced outright.
            curView = libViewDefaults(libtype, curView);

            // read *RESTORE*:BGR Values
            //
            Ename bgrObj = new Ename();
            // The stored object drives the tree selection, the edit data read below and, through
            // setView, the preview.
            bool inEdit = Main.cfgGet(new object[] { "*RESTORE*", "BGR" }, ref bgrObj);

            // read editdata
            //
            DtaFilePointer fp = new DtaFilePointer();
            if (inEdit)
                fp = DtaFilePointer.open(DtaType.BGR, DtaFilePointer.kReadWrite, bgrObj);

            // fill tree
            //
            bgrLb.ObjectCategory = libtype;
            bgrLb.ObjectCategoryElement = subtype;
            bgrLb.Filter = (bool)a_filter;

            // selection defaults
            //
            CysatorTreeObject selNode = bgrLb.SelectNodeByEname(bgrObj);
            // Without a selection, OK, DXF and Info are disabled. With one, OK is enabled for now
            // and then refined by the decision chain below. The label button is disabled in both
            // cases.
            bool hasSelection = bgrLb.SelectedNode != null;
            if (hasSelection)
            {
                btn_OK.Enabled = true;
                labelBtn.Enabled = false;                   // disable function
                dxfChk.Enabled = true;
                // Info is enabled only if objLibPiecesp reports pieces support for this libtype.
                piecesBtn.Enabled = cysator.objLibPiecesp(libtype);


                if (isTREE)
                {
                    string[] path = bgrLb.GetFolderPath(bgrLb.SelectedNode);
                }
                else
                {
                    string prod = "*";
                    if (fp.get(new object[] { "", "PROD" }, ref prod) == false)
                        fp.get("PROD", ref prod);
                    string sys = "*";
                    if (fp.get(new object[] { "", "SYS" }, ref sys) == false)
                        fp.get("SYS", ref sys);
                    string sel = Cpl_Net.Main.objDictName(bgrObj, true);
                }
            }
            else
            {
                btn_OK.Enabled = false;
                labelBtn.Enabled = false;                   // disable function
                dxfChk.Enabled = false;
                piecesBtn.Enabled = false;
            }

            // disable default button in a subdialog
            //
            defaultBtn.Enabled = isSubDlg() ? false : true;

            // dxf defaults
            //
            bool dxfPrps = false;
            // Setting dxfChk here does not write back, because m_defaults_is_running is still set.
            Main.cfgGet(new object[] { "*RESTORE*", "DXF_IMP" }, ref dxfPrps);
            dxfChk.Checked = dxfPrps;

            //---- ok button by edit mode usage control
            //
            string key = "";
            // Edit data whose entry 0 is DICTIONARY marks a dictionary entry. OK is then disabled
            // regardless of the other checks.
            bool inDictMode = fp.get("0", ref key) == true && key == "DICTIONARY";

            // compare actual subtypes
            //
            string obj_type = "";
            fp.get(new object[] { "GEN", "TYPE" }, ref obj_type);
            string obj_stype = "";
            fp.get(new object[] { "GEN", "SUBTYPE" }, ref obj_stype);

            // get special state formats
            //
            string[] leaders = cpl.objLeaderTypes();
            string[] regions = new string[] { };
            regions = CplArray.Append<string>(regions, Main.objHalfTypes());
            regions = CplArray.Append<string>(regions, cpl.objWorkTypes());

            // decide
            //
            if (inDictMode)                                              // elements ..- in ZDE or +DICT selected
            {
                btn_OK.Enabled = false;
            }
            else if (hasSelection
            && "CSSYM" == subtype
            && subtype != obj_type)                                      // unknown, new or simple ...- in ZDE or +DICT selected
            {
                btn_OK.Enabled = false;
            }
            else if (hasSelection
            && "CSSYM" == subtype
            && subtype == obj_type)                                      // cssym type - in ZDE or +DICT selected
            {
                btn_OK.Enabled = true;
            }
            else if (hasSelection
            && CplArray.Contains<string>(leaders, subtype)
            && !CplArray.Contains<string>(cpl.objLeaderSubtypeEnable(libtype), obj_stype)) // uncontigous LEADER range   - in ZDE or +DICT selected
            {
                btn_OK.Enabled = false;
            }
            else if (hasSelection
            && CplArray.Contains<string>(regions, subtype)
            && subtype != obj_type)                                      // unknown region type             - in ZDE or +DICT selected
            {
                btn_OK.Enabled = false;
            }
            else if (hasSelection)                                       // free case
            {
                btn_OK.Enabled = true;
            }
            else
            {
                btn_OK.Enabled = false;
            }
            // The edit file is closed before setView, which opens the stored object again on its
            // own.
            DtaFilePointer.close(ref fp);

            // Redraws the preview and sets the projection buttons, using the view after
            // libViewDefaults.
            setView(curView);
            // BGR options
            //
            if (libtype == "BGR")
            {
                bool solidify = false;
                bool project = false;
                bool update = false;

                // read value of config
                //
                Main.cfgGet(new object[] { "*BGR*", "SOLID" }, ref solidify);
                Main.cfgGet(new object[] { "*BGR*", "PROJECT" }, ref project);
                Main.cfgGet(new object[] { "*BGR*", "UPDATE" }, ref update);

                // set default if not exists
                //
                if (!solidify && !project && !update)
                {
                    Main.cfgSet(new object[] { "*BGR*", "SOLID" }, true);
                    solidify = true;
                }

                // update editor
                //
                solidifyRadio.Checked = solidify;
                projectRadio.Checked = project;
                updateRadio2.Checked = update;
            }

            //-----------------------------------------------
            // Hidden Panel, Anwenden
            //-----------------------------------------------
            string configKey = "";
            // Selects the mode configuration group per type. REGION uses its own path with key
            // MODE instead of 3D_MODE.
            if (libtype == "ELEM")
                configKey = "*ELEM_USE*";
            else if (libtype == "PANEL")
                configKey = "*PANEL_EDIT*";
            else if (libtype == "BAR")
                configKey = "*CYSATOR_BAR*";
            // get config setting, if not exits, set default (REGION keeps its mode where its radios write it)
            object[] modeKey = libtype == "REGION" ? new object[] { "*REGION_USE*", "MODE" } : new object[] { configKey, "3D_MODE" };
            string mode = "";
            Main.cfgGet(modeKey, ref mode);
            // A missing mode is stored as NEW, so the New radio is checked by default.
            if (!Cpl_Net.Main.cfgGet(modeKey, ref mode))
            {
                Main.cfgSet(modeKey, "NEW");
                mode = "NEW";
            }
            // if hidden panel title exists, show it
            //
            string tit = "";
            if (Main.cfgGet(new object[] { "*RESTORE*", "TITEL" }, ref tit))
            {
                setFormText("", tit);
            }

            // set default radios
            //
            newRadio.Checked = "NEW" == mode;
            attachRadio.Checked = "ATTACH" == mode;
            detachRadio.Checked = "DETACH" == mode;
            updateRadio.Checked = "UPDATE" == mode;
            csInsertRadio.Checked = "INSERT" == mode;

            // The apply panel is usable only when the selected node has no child nodes anywhere
            // below it.
            usePanel.Enabled = hasSelection && selNode.GetNodeCount(true) == 0;

            // release test
            //
            m_defaults_is_running = false;
        }

        /// <summary>
        /// Replaces the preview's display list with the image libObjGdxImage builds for the object,
        /// libtype, view and mode, then zooms so the whole image is visible.
        /// </summary>
        public void image(Ename obj, object view, int viewMode)
        {
            imgDp.gdx().clear();
            imgDp.gdx().AddDisplayList(Cpl_Net.Main.libObjGdxImage(obj, libtype, view, viewMode));
            imgDp.zoomExtents();
        }

        /// <summary>
        /// Returns the view to use for a type. BAR always gets 3 and PIPE always "0". JOIN, RASTER,
        /// STAIR, BGR, SCORD, WORK and ESHEET keep a stored view and otherwise get their own
        /// default; for example, ESHEET with no stored view gets "SE". Other types pass the value
        /// through unchanged, null included.
        /// </summary>
        private object libViewDefaults(string typ, object view)
        {
            if ("BAR" == typ)
                view = 3;
            else if ("PIPE" == typ)
                view = "0";
            else if ("JOIN" == typ)
                view = view != null ? view : 1;
            else if ("RASTER" == typ || "STAIR" == typ || "BGR" == typ)
                view = view != null ? view : "0";
            else if ("SCORD" == typ || "WORK" == typ)
                view = view != null ? view : 0;
            else if ("ESHEET" == typ)
                view = view != null ? view : "SE";

            return view;
        }
        #endregion Privated methods

    }
}
