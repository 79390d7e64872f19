/*
 * A tabbed settings dialog whose tab pages (project, mullion, transom, receptor, join, panel,
 * admin) each edit one part of the shared state kept in the program configuration. DlgInit
 * registers resource texts, assigns edit rules to the text boxes, then reads the "*FRONT*"/"MODE"
 * entry to choose which tab to show and which defaults routines fill it. After that, every control
 * event is forwarded as a short string key to a per-tab dispatcher (action0, buildAction,
 * mullionAction, transomAction). The context menu on the project tab works out the active lot from
 * the directory of the configured build file and writes it back to configuration before the add or
 * remove item is used.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge {
	public partial class CysatorFrontPlusDlg : CplForm {
		/// <summary>
		/// Preview image; DlgInit zooms it to its extents as its last step, after whichever
		/// defaults branch has run.
		/// </summary>
		private CplDisplayImage imgDp;
		/// <summary>
		/// Holds the seven tab pages; DlgInit picks the selected page from the stored mode, and
		/// later page changes are forwarded to action0 as "tabChange".
		/// </summary>
		private TabControl TabCtrl;
		private TabPage projectTab;
		private TabPage mullionTab;
		private TabPage transomTab;
		private TabPage receptorTab;
		private TabPage joinTab;
		private TabPage panelTab;
		private TabPage adminTab;
		private GroupBox gb3;
		/// <summary>
		/// Selection changes here are passed to buildAction under the key "binds".
		/// </summary>
		private ListBox bindsLb;
		private Label lbl6;
		private Label totalLbl;
		private GroupBox gb8;
		private Label lbl10;
		private Label lbl11;
		private Label lbl12;
		private Label lbl13;
		private Label lbl14;
		private Label offerLbl;
		private Label lotNameLbl;
		/// <summary>
		/// Gets a string edit rule that also carries the number format from getFormat.
		/// </summary>
		private cplTextBox positionTb;
		/// <summary>
		/// Gets an integer edit rule with flag 71.
		/// </summary>
		private cplTextBox nbrTb;
		private Label projectLabelLbl;
		private Label lotLabelLbl;
		private GroupBox gb2;
		private ListBox mullionTypeLb;
		private Label label1;
		private Label lbl7;
		private Label widthMullionTabLbl;
		private Label depthMullionTabLbl;
		private GroupBox gb9;
		/// <summary>
		/// On this tab, each checkbox toggle and each edit-button click goes to mullionAction under
		/// its own key ("isBar", "barEdit", "isGlazing", "glazingEdit").
		/// </summary>
		private CheckBox isBarMullionTabChk;
		private Label barLabelMullionTabLbl;
		private Button barEditMullionTabBtn;
		private GroupBox gb11;
		private CheckBox isGlazingMullionTabChk;
		private Label glazingLabelMullionTabLbl;
		private Button glazingEditMullionTabBtn;
		private GroupBox gb13;
		/// <summary>
		/// Prefix boxes on this tab reach mullionAction only when their Validating event finds the
		/// text modified.
		/// </summary>
		private cplTextBox barPrefixMullionTabTb;
		private Label lbl15;
		private cplTextBox glazingPrefixMullionTabTb;
		private Label lbl17;
		private GroupBox groupBox1;
		private ListBox transomTypeLb;
		private Label label2;
		private Label label3;
		private Label widthTransomTabLbl;
		private Label depthTransomTabLbl;
		private GroupBox groupBox2;
		/// <summary>
		/// Transom counterparts of the mullion controls, routed through transomAction with the same
		/// key names.
		/// </summary>
		private CheckBox isBarTransomTabChk;
		private Label barLabelTransomTabLbl;
		private Button barEditTransomTabBtn;
		private GroupBox groupBox3;
		private CheckBox isGlazingTransomTabChk;
		private Label glazingLabelTransomTabLbl;
		private Button glazingEditTransomTabBtn;
		private CplDisplayImage barImgTransomTabDp;
		private GroupBox groupBox4;
		private cplTextBox barPrefixTransomTabTb;
		private Label label8;
		private cplTextBox glazingPrefixTransomTabTb;
		private Label label9;
		private GroupBox groupBox5;
		private ListBox receptorTypeLb;
		private Label label4;
		private Label label5;
		private Label widthReceptorTabLbl;
		private Label depthReceptorTabLbl;
		private GroupBox groupBox6;
		private CheckBox isBarReceptorTabChk;
		private Label barLabelReceptorTabLbl;
		private Button barEditReceptorTabBtn;
		private CplDisplayImage barImgReceptorTabDp;
		private GroupBox groupBox7;
		private cplTextBox barPrefixReceptorTabTb;
		private Label label11;
		private GroupBox groupBox8;
		private ListBox infillsLb;
		private GroupBox groupBox9;
		private CheckBox isPanelChk;
		private Label panLabelLbl;
		private Button panEditBtn;
		private GroupBox gb6;
		private cplTextBox panelPrefixTb;
		private Label lbl8;
		private cplTextBox framePrefixTb;
		private Label label6;
		private Button auditBtn;
		private Button importBtn;
		private Button presetRemBtn;
		private Button resetBtn;
		private GroupBox gbProp;
		private CplProdSysLabel prodsysLbl;
		private CplLabelTextBox labelTb;
		private cplTextBox orderTb;
		private Label orderLbl;
		private CplLabelEditButton labelEditBtn;
		private CplCountryComboBox countryCb;
		private Label labelLbl;
		private Button presetBtn;
		private Button ateBtn;
		private Button libBtn;
		private Label lbl100;
		private Button objectBtn;
		private Button saveBtn;
		private Button restoreBtn;
		private GroupBox groupBox10;
		private CplComboBox barTypeCb;
		private CplComboBox joinTypeCb;
		private GroupBox gb5;
		private Label label7;
		private CplComboBox contLstCb;
		private CheckBox isContBgrChk;
		private GroupBox gb7;
		private Label label10;
		private CplComboBox adjLstCb;
		private CheckBox isAdjBgrChk;
		private GroupBox gb20;
		private RadioButton zRadio;
		private RadioButton gRadio;
		private RadioButton s2Radio;
		private RadioButton sRadio;
		private RadioButton _0Radio;
		private RadioButton _1Radio;
		private RadioButton xRadio;
		private GroupBox gb12;
		private ListBox cutLstLb;
		private GroupBox groupBox11;
		private CheckBox wChk;
		private Label lbl18;
		/// <summary>
		/// Both distance boxes share one float rule with precision 2 and flag 65.
		/// </summary>
		private cplTextBox dist1Tb;
		private CplComboBox mode1Cb;
		private CplComboBox notch1Cb;
		private Button joinEditBtn;
		private RadioButton g2Radio;
		private RadioButton nRadio;
		private Label label13;
		private cplTextBox dist0Tb;
		private CplComboBox mode0Cb;
		private CplComboBox notch0Cb;
		private CplErrorMsg errorMsg;
		private Label objLabelLbl;
		private PictureBox pictureBox8;
		private PictureBox pictureBox9;
		private PictureBox pictureBox5;
		private PictureBox pictureBox6;
		private PictureBox pictureBox7;
		private PictureBox pictureBox4;
		private PictureBox pictureBox3;
		private PictureBox pictureBox2;
		private CplDisplayImage barImgMullionTabDp;
		private CplDisplayImage panImgDp;
		/// <summary>
		/// This box and sfErrorMsg are mapped to the same resource key and fallback text.
		/// </summary>
		private CplErrorMsg ktErrorMsg;
		private CplErrorMsg sfErrorMsg;
		/// <summary>
		/// The item texts and the enabled state of the remove item are set again each time this
		/// menu opens.
		/// </summary>
		private ContextMenuStrip contextMnu;
		private ToolStripMenuItem addContextMnuItem;
		private ToolStripMenuItem remContextMnuItem;
		private CplNameLabel nameLbl;
		private Label folderLbl;
		private CplNameLabel projectNameLbl;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Initializes a new instance of the CysatorFrontPlusDlg class.
		/// </summary>
		public CysatorFrontPlusDlg() {
			// m_isInitialized is set only after InitializeComponent returns, so it stays false for
			// as long as the designer code is building the controls.
			InitializeComponent();
			m_isInitialized = true;
		}
		/// <summary>
		/// setup
		/// </summary>
		public override void DlgInit() {
			// Sets the caption from a resource key, with the given text as fallback.
			setFormText("CYSATOR_DCL_FASA_001", "Fassadenansicht");
			m_helpTopic = "cysator_front+";

			// Loads the "CURVER" configuration value into m_curVer.
			Cpl_Net.Main.cfgGet("CURVER", ref m_curVer);

			m_bez = "FRONT+";

			// Resource texts are registered and applied before any edit rules or defaults are set.
			setRscMAP();

			// One cplEditProp is reused for every box, and only some fields are reassigned between
			// calls. Each setEditFlags call therefore receives whatever values remain from earlier
			// steps. For example, the mullion prefix boxes are passed type kString with the format
			// from getFormat and flag 71 left over from nbrTb.
			cplEditProp editFlags = new cplEditProp();

			editFlags.type = cplTextBox.type.kString;
			editFlags.format = (Cpl_Net.lFormat)getFormat();
			positionTb.setEditFlags(editFlags);
			editFlags.type = cplTextBox.type.kInt;
			editFlags.flag = 71;
			nbrTb.setEditFlags(editFlags);

			// The type is set again to string because the integer type chosen for nbrTb is still
			// in the object.
			editFlags.type = cplTextBox.type.kString;
			barPrefixMullionTabTb.setEditFlags(editFlags);
			glazingPrefixMullionTabTb.setEditFlags(editFlags);

			editFlags.type = cplTextBox.type.kString;
			barPrefixTransomTabTb.setEditFlags(editFlags);
			glazingPrefixTransomTabTb.setEditFlags(editFlags);

			editFlags.type = cplTextBox.type.kString;
			barPrefixReceptorTabTb.setEditFlags(editFlags);

			// From here on, flag is 65 and precision is 2. The panel and frame prefix boxes below
			// receive these values along with the string type.
			editFlags.type = cplTextBox.type.kFloat;
			editFlags.prec = 2;
			editFlags.flag = 65;
			dist1Tb.setEditFlags(editFlags);
			dist0Tb.setEditFlags(editFlags);

			editFlags.type = cplTextBox.type.kString;
			panelPrefixTb.setEditFlags(editFlags);
			framePrefixTb.setEditFlags(editFlags);

			// Flag is cleared to 0 and precision set to 20 for the label and order boxes,
			// overriding the float-box values.
			editFlags.type = cplTextBox.type.kString;
			editFlags.flag = (int)0;
			editFlags.prec = 20;
			labelTb.setEditFlags(editFlags);
			orderTb.setEditFlags(editFlags);

			// Starts as an empty string, so an unset configuration entry falls through to the
			// final else branch.
			string mode = "";
			Cpl_Net.Main.cfgGet(new object[] { "*FRONT*", "MODE" }, ref mode);

			// Each known mode selects its tab and then runs defaults0 followed by that tab's own
			// defaults. The JOIN mode is the only branch that calls joinDefaults0 instead of
			// defaults0.
			if (mode == "PROJECT") {
				TabCtrl.SelectedTab = projectTab;
				defaults0();
				buildDefaults();
			} else if (mode == "MULLION") {
				TabCtrl.SelectedTab = mullionTab;
				defaults0();
				mullionDefaults();
			} else if (mode == "TRANSOM") {
				TabCtrl.SelectedTab = transomTab;
				defaults0();
				transomDefaults();
			} else if (mode == "RECEPTOR") {
				TabCtrl.SelectedTab = receptorTab;
				defaults0();
				receptorDefaults();
			} else if (mode == "JOIN") {
				TabCtrl.SelectedTab = joinTab;
				joinDefaults0();
				joinDefaults();
			} else if (mode == "PANEL") {
				TabCtrl.SelectedTab = panelTab;
				defaults0();
				panelDefaults();
			} else if (mode == "ADMIN") {
				TabCtrl.SelectedTab = adminTab;
				defaults0();
				adminDefaults();
			} else {
				// For an unknown or empty mode, PROJECT is written back so the next open takes the
				// project branch. The project defaults run, but SelectedTab is not assigned here.
				Cpl_Net.Main.cfgSet(new object[] { "*FRONT*", "MODE" }, "PROJECT");
				defaults0();
				buildDefaults();
			}
			// Runs after the defaults so the zoom covers whatever the chosen branch loaded.
			imgDp.zoomExtents();
		}
		/// <summary>
		/// set resource
		/// </summary>
		private void setRscMAP() {
			// Each entry pairs a control's Name with a message key and a fallback text. Nothing is
			// shown until upd applies the whole map at the end, and several controls share one
			// key.
			RSC_MAP.Add(new CtrlResourceItem(projectTab.Name       , "CYSATOR_BUILD_027"        , "Projekt"));

			RSC_MAP.Add(new CtrlResourceItem(gb3.Name              , "CYSATOR_BUILD_049"        , "Zuordnung"));
			RSC_MAP.Add(new CtrlResourceItem(lbl6.Name             , "CYSATOR_BUILD_038"        , "Gesamt:"));

			RSC_MAP.Add(new CtrlResourceItem(gb8.Name              , "CYSATOR_DCL_ST3D_564"     , "Zuordnung"));
			RSC_MAP.Add(new CtrlResourceItem(lbl10.Name            , "CYSATOR_BUILD_023"        , "Auftrag"));
			RSC_MAP.Add(new CtrlResourceItem(lbl11.Name            , "CYSATOR_BUILD_009"        , "Angebot"));
			RSC_MAP.Add(new CtrlResourceItem(lbl12.Name            , "CYSATOR_BUILD_033"        , "Teilauftrag"));
			RSC_MAP.Add(new CtrlResourceItem(lbl13.Name            , "CYSATOR_BUILD_050"        , "Position"));
			RSC_MAP.Add(new CtrlResourceItem(lbl14.Name            , "CYSATOR_BUILD_051"        , "Stückzahl"));
			RSC_MAP.Add(new CtrlResourceItem(mullionTab.Name       , "CYSATOR_FRONT_002"        , "Pfosten"));

			RSC_MAP.Add(new CtrlResourceItem(gb2.Name              , "CYSATOR_FRONT_002"        , "Pfosten"));
			RSC_MAP.Add(new CtrlResourceItem(label1.Name           , "CYSATOR_FRONT_016"        , "Breite"));
			RSC_MAP.Add(new CtrlResourceItem(lbl7.Name             , "CYSATOR_FRONT_026"        , "Tiefe"));

			RSC_MAP.Add(new CtrlResourceItem(gb9.Name              , "CYSATOR_BGR_098"          , "Stabbaugruppe"));

			RSC_MAP.Add(new CtrlResourceItem(gb11.Name             , "CYSATOR_FRONT_039"        , "Verglasung"));

			RSC_MAP.Add(new CtrlResourceItem(gb13.Name             , "CYSATOR_FRONT_306"        , "Positionierung"));
			RSC_MAP.Add(new CtrlResourceItem(lbl15.Name            , "CYSATOR_FRONT_307"        , "Prefix Stabbaugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(lbl17.Name            , "CYSATOR_FRONT_308"        , "Prefix Verglasung"));

			RSC_MAP.Add(new CtrlResourceItem(transomTab.Name       , "CYSATOR_FRONT_003"        , "Riegel"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox1.Name        , "CYSATOR_FRONT_003"        , "Riegel"));
			RSC_MAP.Add(new CtrlResourceItem(label2.Name           , "CYSATOR_FRONT_016"        , "Breite"));
			RSC_MAP.Add(new CtrlResourceItem(label3.Name           , "CYSATOR_FRONT_026"        , "Tiefe"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox2.Name        , "CYSATOR_BGR_098"          , "Stabbaugruppe"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox3.Name        , "CYSATOR_FRONT_039"        , "Verglasung"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox4.Name        , "CYSATOR_FRONT_306"        , "Positionierung"));
			RSC_MAP.Add(new CtrlResourceItem(label8.Name           , "CYSATOR_FRONT_307"        , "Prefix Stabbaugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(label9.Name           , "CYSATOR_FRONT_308"        , "Prefix Verglasung"));

			RSC_MAP.Add(new CtrlResourceItem(receptorTab.Name      , "CYSATOR_FRONT_177"        , "Anschlußprofil"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox5.Name        , "CYSATOR_FRONT_177"        , "Wandanschlussprofil"));
			RSC_MAP.Add(new CtrlResourceItem(label4.Name           , "CYSATOR_FRONT_016"        , "Breite"));
			RSC_MAP.Add(new CtrlResourceItem(label5.Name           , "CYSATOR_FRONT_026"        , "Tiefe"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox6.Name        , "CYSATOR_BGR_098"          , "Stabbaugruppe"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox7.Name        , "CYSATOR_FRONT_306"        , "Positionierung"));
			RSC_MAP.Add(new CtrlResourceItem(label11.Name          , "CYSATOR_FRONT_307"        , "Prefix Stabbaugruppe"));

			RSC_MAP.Add(new CtrlResourceItem(joinTab.Name          , "CYSATOR_FRONT_100"        , "Verbinder"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox10.Name       , "CYSATOR_DCL_ST3D_553"     , "Stoss"));
			RSC_MAP.Add(new CtrlResourceItem(gb5.Name              , "CYSATOR_FRONT_301"        , "Stab 2"));
			RSC_MAP.Add(new CtrlResourceItem(label7.Name           , "CYSATOR_FRONT_014"        , "durchlaufend"));
			RSC_MAP.Add(new CtrlResourceItem(isContBgrChk.Name     , "CYSATOR_DCL_BGR_001"      , "Baugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(gb7.Name              , "CYSATOR_FRONT_300"        , "Stab 1"));
			RSC_MAP.Add(new CtrlResourceItem(label10.Name          , "CYSATOR_C3D_011"          , "stossend"));
			RSC_MAP.Add(new CtrlResourceItem(isAdjBgrChk.Name      , "CYSATOR_DCL_BGR_001"      , "Baugruppe"));
			RSC_MAP.Add(new CtrlResourceItem(gb12.Name             , "CYSATOR_FRONT_103"        , "Klasse"));
			RSC_MAP.Add(new CtrlResourceItem(wChk.Name             , "CYSATOR_DCL_ST3D_058"     , "Wechselseitig"));
			RSC_MAP.Add(new CtrlResourceItem(ktErrorMsg.Name       , "CYSATOR_DCL_ST3D_285"     , "variiert"));
			RSC_MAP.Add(new CtrlResourceItem(lbl18.Name            , "CYSATOR_BAR_155"          , "Abstand"));
			RSC_MAP.Add(new CtrlResourceItem(gb20.Name             , "CYSATOR_DCL_ST3D_059"     , "Zuschnitt"));
			RSC_MAP.Add(new CtrlResourceItem(zRadio.Name           , "CYSATOR_DCL_ST3D_060"     , "Stoss profiliert"));
			RSC_MAP.Add(new CtrlResourceItem(sRadio.Name           , "CYSATOR_DCL_ST3D_061"     , "Durchlaufend profiliert"));
			RSC_MAP.Add(new CtrlResourceItem(xRadio.Name           , "CYSATOR_DCL_ST3D_527"     , "Durchlaufend geklinkt"));
			RSC_MAP.Add(new CtrlResourceItem(_0Radio.Name          , "CYSATOR_DCL_ST3D_062"     , "Stoss glatt"));
			RSC_MAP.Add(new CtrlResourceItem(_1Radio.Name          , "CYSATOR_DCL_ST3D_063"     , "Durchlaufend glatt"));
			RSC_MAP.Add(new CtrlResourceItem(gRadio.Name           , "CYSATOR_DCL_ST3D_064"     , "Gehrung"));
			RSC_MAP.Add(new CtrlResourceItem(s2Radio.Name          , "CYSATOR_DCL_ST3D_528"     , "Schräg"));
			RSC_MAP.Add(new CtrlResourceItem(g2Radio.Name          , "CYSATOR_BAR_109"          , "Gehrungsstoss"));
			RSC_MAP.Add(new CtrlResourceItem(nRadio.Name           , "CYSATOR_DCL_ST3D_065"     , "Kein"));
			RSC_MAP.Add(new CtrlResourceItem(sfErrorMsg.Name       , "CYSATOR_DCL_ST3D_285"     , "variiert"));
			RSC_MAP.Add(new CtrlResourceItem(label13.Name          , "CYSATOR_BAR_155"          , "Abstand"));
			// In this C# literal, "\\..." is one backslash followed by three dots. Buttons that
			// use such keys carry that suffix after the key.
			RSC_MAP.Add(new CtrlResourceItem(joinEditBtn.Name      , "CYSATOR_DCL_ST3D_345\\..."      , "Erweitert..."));

			RSC_MAP.Add(new CtrlResourceItem(panelTab.Name         , "CYSATOR_FRONT_044"        , "Füllung"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox8.Name        , "CYSATOR_FRONT_044"        , "Füllung"));

			RSC_MAP.Add(new CtrlResourceItem(groupBox9.Name        , "CYSATOR_BUILD_049"        , "Zuordnung"));

			RSC_MAP.Add(new CtrlResourceItem(auditBtn.Name         , "CYSATOR_FRONT_107\\..."   , "Prüfung..."));

			RSC_MAP.Add(new CtrlResourceItem(gb6.Name              , "CYSATOR_FRONT_306"        , "Positionierung"));
			RSC_MAP.Add(new CtrlResourceItem(lbl8.Name             , "CYSATOR_FRONT_309"        , "Prefix Füllung"));
			RSC_MAP.Add(new CtrlResourceItem(label6.Name           , "CYSATOR_FRONT_310"        , "Prefix Einsatzelement"));

			RSC_MAP.Add(new CtrlResourceItem(adminTab.Name         , "CYSATOR_FRONT_005"        , "Verwaltung"));

			RSC_MAP.Add(new CtrlResourceItem(gbProp.Name           , "CYSATOR_FRONT_062"        , "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(lbl100.Name           , "CYSATOR_FRONT_060"        , "Name"));
			RSC_MAP.Add(new CtrlResourceItem(folderLbl.Name        , "CYSATOR_FRONT_063"        , "Ordner"));
			RSC_MAP.Add(new CtrlResourceItem(labelLbl.Name         , "CYSATOR_DCL_BGR_007"      , "Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(orderLbl.Name         , "CYSATOR_DCL_BGR_008"      , "Artikel"));

			RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name       , "CYSATOR_DCL_BGR_003\\..."       , "Holen..."));
			RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name          , "CYSATOR_DCL_BGR_004\\..."       , "Speichern..."));
			RSC_MAP.Add(new CtrlResourceItem(importBtn.Name        , "CYSATOR_CS_ADMIN_001\\..."      , "Import"));

			RSC_MAP.Add(new CtrlResourceItem(libBtn.Name           , "CYSATOR_DCL_BLCH_161\\..."      , "Bibliotheken..."));
			RSC_MAP.Add(new CtrlResourceItem(ateBtn.Name           , "CYSATOR_DCL_BLCH_162\\..."      , "Katalog..."));
			RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name        , "CYSATOR_DCL_BGR_297\\ <"        , "Objekt <"));
			RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name        , "CYSATOR_FRONT_061"        , "Als Vorgabe"));
			RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name     , "CYSATOR_FRONT_CS_021"     , "Vorgabe entfernen"));


			RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name         , "CYSATOR_DCL_BLCH_156"     , "Reset"));
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name           , "DLG_001"              , "Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name       , "DLG_002"              , "Abbrechen"));

			// Applies every registered entry to the form's Controls; it must come after all Add
			// calls, because later entries would not be applied.
			upd("RSC", Controls);
		}
		/// <summary>
		/// event TabCtrl_SelectedIndexChanged
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void TabCtrl_SelectedIndexChanged(object sender, EventArgs e) {
			// The action0 dispatcher decides what a page change does; this handler only supplies
			// the key.
			action0("tabChange");
		}
		/// <summary>
		/// event bindsLb_SelectedIndexChanged
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void bindsLb_SelectedIndexChanged(object sender, EventArgs e) {
			// Forwards binds list selection changes to buildAction; the handler itself reads no
			// state.
			buildAction("binds");
		}
		/// <summary>
		/// event contextMnu_Opening
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void contextMnu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			// Refreshes the menu texts from message resources on each opening, falling back to the
			// given strings.
			addContextMnuItem.Text = Cpl_Net.Main.getMsg("CYSATOR_STAIR_134", "Hinzu");
			remContextMnuItem.Text = Cpl_Net.Main.getMsg("CYSATOR_STAIR_135", "Entf");

			// Reads the build file name stored under "*FRONT*"/"BUILD".
			Cpl_Net.Ename lot = new Cpl_Net.Ename();
			Cpl_Net.Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref lot);

			// If no build name is set, fp keeps this freshly constructed pointer instead of one
			// opened from a file.
			Cpl_Net.DtaFilePointer fp = new Cpl_Net.DtaFilePointer();
			if (!Cpl_Net.Ename.isNullOrEmpty(lot))
				fp = Cpl_Net.DtaFilePointer.open(Cpl_Net.DtaType.mDTA_TEXT_FILE
										 , Cpl_Net.DtaFilePointer.kReadWrite
										 , lot, null);

			// Starts empty, so when fp is null the code below clears the selection.
			object[] dir = { };

			// Lists the "BUILD" entries of the file into dir.
			if (fp != null)
				fp.dir("BUILD", ref dir);

			// The previously active lot, read from "*FRONT*"/"ACT_LOT".
			Cpl_Net.Ename sel = new Cpl_Net.Ename();
			Cpl_Net.Main.cfgGet(new object[] { "*FRONT*", "ACT_LOT" }, ref sel);

			// Three cases, for example with dir = {A, B}: a stored C becomes A; a stored B is
			// kept; if dir is empty, the selection becomes null whatever was stored.
			if (!CplArray.Contains<object>(dir, sel) && dir.Length > 0)
				sel = (Cpl_Net.Ename)dir[0];
			else if (dir.Length == 0)
				sel = null;

			// Writes the resolved lot back, storing null rather than an empty name, so later reads
			// see the same selection the menu used.
			Cpl_Net.Main.cfgSet(new object[] { "*FRONT*", "ACT_LOT" }, Cpl_Net.Ename.isNullOrEmpty(sel) ? null : sel);

			// Only the remove item's enabled state depends on having an active lot; this handler
			// leaves the add item's enabled state unchanged.
			remContextMnuItem.Enabled = !Cpl_Net.Ename.isNullOrEmpty(sel);
		}
		/// <summary>
		/// event addContextMnuItem_Click
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void addContextMnuItem_Click(object sender, EventArgs e) {
			// Forwards the add menu click to buildAction under the key "add".
			buildAction("add");
		}
		/// <summary>
		/// event remContextMnuItem_Click
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void remContextMnuItem_Click(object sender, EventArgs e) {
			// Forwards the remove menu click to buildAction under the key "rem"; the item is
			// clickable only when the opening handler found an active lot.
			buildAction("rem");
		}
		/// <summary>
		/// event positionTb_Validating
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void positionTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Validating also fires when focus leaves a box whose text was not changed; checking
			// Modified means only real edits reach buildAction.
			if (((cplTextBox)sender).Modified)
				buildAction("position");
		}
		/// <summary>
		/// event nbrTb_Validating
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void nbrTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Same Modified guard as for the position box, so leaving nbrTb without typing
			// triggers no "nbr" action.
			if (((cplTextBox)sender).Modified)
				buildAction("nbr");
		}
		/// <summary>
		/// event mullionTypeLb_SelectedIndexChanged
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void mullionTypeLb_SelectedIndexChanged(object sender, EventArgs e) {
			// Selecting a different entry in the mullion list sends "mullionType" to
			// mullionAction.
			mullionAction("mullionType");
		}
		/// <summary>
		/// event isBarMullionTabChk_CheckedChanged
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void isBarMullionTabChk_CheckedChanged(object sender, EventArgs e) {
			mullionAction("isBar");
		}
		/// <summary>
		/// event barEditMullionTabBtn_Click
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void barEditMullionTabBtn_Click(object sender, EventArgs e) {
			mullionAction("barEdit");
		}
		/// <summary>
		/// event isGlazingMullionTabChk_CheckedChanged
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void isGlazingMullionTabChk_CheckedChanged(object sender, EventArgs e) {
			mullionAction("isGlazing");
		}
		/// <summary>
		/// event glazingEditMullionTabBtn_Click
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void glazingEditMullionTabBtn_Click(object sender, EventArgs e) {
			mullionAction("glazingEdit");
		}
		/// <summary>
		/// event barPrefixMullionTabTb_Validating
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void barPrefixMullionTabTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Forwards only when the prefix text was changed.
			if (((cplTextBox)sender).Modified)
				mullionAction("barPrefix");
		}
		/// <summary>
		/// event glazingPrefixMullionTabTb_Validating
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void glazingPrefixMullionTabTb_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
			// Same Modified guard for the glazing prefix.
			if (((cplTextBox)sender).Modified)
				mullionAction("glazingPrefix");
		}
		/// <summary>
		/// event transomTypeLb_SelectedIndexChanged
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void transomTypeLb_SelectedIndexChanged(object sender, EventArgs e) {
			// Selecting a different entry in the transom list sends "transomType" to
			// transomAction.
			transomAction("transomType");
		}
		/// <summary>
		/// event isBarTransomTabChk_CheckedChanged
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void isBarTransomTabChk_CheckedChanged(object sender, EventArgs e) {
			transomAction("isBar");
		}
		/// <summary>
		/// event barEditTransomTabBtn_Click
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void barEditTransomTabBtn_Click(object sender, EventArgs e) {
			transomAction("barEdit");
		}
		/// <summary>
		/// event isGlazingTransomTabChk_CheckedChanged
		/// </summary>
		/// <param name="sender">source object</param>
		/// <param name="e">pass through</param>
		private void isGlazingTransomTabChk_CheckedChanged(object sender, EventArgs e) {
			// Last of the transom handlers shown; it mirrors the mullion glazing checkbox but
			// routes to transomAction.
			transomAction("isGlazing");
		}
	}
}
