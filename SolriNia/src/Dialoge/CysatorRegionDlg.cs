/*
 * Edits a single region object made of one or more contours, whose whole state lives in the
 * AttributeMgr m_regionData. The dialog has a properties tab, an advanced tab and an admin tab.
 * DlgInit reads MODE, selects the matching tab, then runs defaults0 followed by that tab's refresh
 * (propDefaults, advDefaults or adminDefaults). Each event handler writes one attribute or one REG
 * entry back into m_regionData and then repeats that refresh pair, so the preview and the controls
 * are always rebuilt from stored data. The refresh methods raise m_defaults_is_running, and every
 * guarded handler returns early on it, so changes the code makes to controls are not written back.
 * Handlers that close the dialog set m_ret to 2, 3, 4 or 5 for the caller.
 */
using SolriNia.Basics;
using SolriNia.Controls;
using Cysator_Net;
using Cpl_Net;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// The class declares neither m_defaults_is_running, m_ret, m_isInitialized, RSC_MAP, TT_MAP,
	/// HLP_MAP nor btn_OK, btn_Cancel and btn_Help, so these come from CplForm. Their meaning is
	/// fixed there and only used here.
	/// </summary>
	public class CysatorRegionDlg : CplForm
	{
		/// <summary>
		/// There are seven view buttons, and the digit in each name is the VIEW value its click
		/// handler stores (view32Btn stores 32, view3Btn stores 3). defaults0 maps VIEW back to a
		/// button through two parallel arrays.
		/// </summary>
		private System.Windows.Forms.RadioButton	view32Btn;
		private System.Windows.Forms.RadioButton	view2Btn;
		private System.Windows.Forms.RadioButton	view34Btn;
		private System.Windows.Forms.RadioButton	view3Btn;
		private System.Windows.Forms.RadioButton	view33Btn;
		private System.Windows.Forms.RadioButton	view0Btn;
		private System.Windows.Forms.RadioButton	view1Btn;
		private System.Windows.Forms.TabPage		propTab;
		private System.Windows.Forms.TabPage		adminTab;
		private System.Windows.Forms.Button			importBtn;
		private System.Windows.Forms.Button			presetRemBtn;
		private System.Windows.Forms.Button			resetBtn;
		private System.Windows.Forms.GroupBox		gb7;
		private System.Windows.Forms.Label			fLbl;
		private CplNameLabel						nameLbl;
		private System.Windows.Forms.Label			order2Lbl;
		private System.Windows.Forms.Label			labelLbl;
		private CplProdSysLabel						folderLbl;
		private System.Windows.Forms.Label			oLbl;
		private System.Windows.Forms.Label			lLbl;
		private System.Windows.Forms.Label			nLbl;
		private System.Windows.Forms.Button			presetBtn;
		private System.Windows.Forms.Button			ateBtn;
		private System.Windows.Forms.Button			libBtn;
		private System.Windows.Forms.Button			objectBtn;
		private System.Windows.Forms.Button			saveBtn;
		private System.Windows.Forms.Button			restoreBtn;
		/// <summary>
		/// Its selected page and the MODE attribute are kept in step: DlgInit sets the page from
		/// MODE, and TabCtrl_SelectedIndexChanged writes MODE from the page.
		/// </summary>
		private System.Windows.Forms.TabControl		TabCtrl;
		private CplDisplayImage						imgDp;
		private CplHatchButton						hatchBtn;
		private CplTxtgenButton						txtgenBtn;
		private CplLayerButton						layerBtn;
		private System.Windows.Forms.GroupBox		gb1;
		private System.Windows.Forms.RadioButton	sRadio;
		private System.Windows.Forms.RadioButton	fRadio;
		private System.Windows.Forms.RadioButton	kRadio;
		private System.Windows.Forms.CheckBox		auxChk;
		private System.Windows.Forms.CheckBox		hidChk;
		private System.Windows.Forms.CheckBox		cenChk;
		private System.Windows.Forms.TabPage		advTab;
		private System.Windows.Forms.Button			objInsBtn;
		private System.Windows.Forms.ContextMenuStrip		contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem		addContextMenu;
		private System.Windows.Forms.ToolStripMenuItem		remContextMenu;
		private System.Windows.Forms.GroupBox		gb3;
		private CplErrorMsg							errorMsg2;
		private System.Windows.Forms.Button			detailsBtn;
		/// <summary>
		/// Filled from cysatorHoleSource on each advanced refresh. Its SelectedIndex is turned back
		/// into a source key by position in that same DataItem.
		/// </summary>
		private CplComboBox							sourceCb;
		/// <summary>
		/// Lists one line per contour key in sorted order. Its SelectedIndex is used directly as an
		/// index into the sorted REG key array.
		/// </summary>
		private CplListbox							btLstLb;
		/// <summary>
		/// This single attribute store holds every value the dialog edits: MODE, VIEW, AXIS, DRAW,
		/// REG, BT, SOURCE, COUNTRY, LABEL, MAT, ORDER, ORIG and more. All handlers and refresh
		/// methods read it and write it, and it is what gen_from_cfg and gen_to_obj turn into the
		/// drawing object.
		/// </summary>
		private Cpl_Net.AttributeMgr						m_regionData	= new AttributeMgr("REGION");
		private System.Windows.Forms.RadioButton	polarRadio;
		private System.Windows.Forms.RadioButton	xyRadio;
		private System.Windows.Forms.GroupBox		gb4;
		private System.Windows.Forms.GroupBox		gb6;
		private System.Windows.Forms.GroupBox		gb5;
		private cplTextBox							rotTb;
		private cplTextBox							dyTb;
		private cplTextBox							dxTb;
		private System.Windows.Forms.CheckBox		miryChk;
		private System.Windows.Forms.CheckBox		mirxChk;
		private System.Windows.Forms.Label			bezLbl;
		private CplCountryComboBox					countryCb;
		private CplLabelTextBox						labelTb;
		private System.Windows.Forms.Label			matLbl;
		private System.Windows.Forms.Button			matEditBtn;
		private System.Windows.Forms.Label			orderLbl;
		private System.Windows.Forms.Button			orderEditBtn;
		private CplErrorMsg							errorMsg1;
		private System.Windows.Forms.GroupBox		gb2;
		private System.Windows.Forms.Label			lbl2;
		private System.Windows.Forms.Label			yLbl;
		private System.Windows.Forms.Label			tDyLbl;
		private System.Windows.Forms.Label			tDxLbl;
		private CplLabelEditButton					labelEditBtn;
		private System.Windows.Forms.GroupBox		groupBox1;
		private System.Windows.Forms.Label			uLbl;
		private System.Windows.Forms.Label			lbl4;
		private System.Windows.Forms.Label			areaLbl;
		private System.Windows.Forms.Label			lbl3;
		private System.Windows.Forms.Label			xLbl;
		private System.Windows.Forms.Label			lbl1;
		private System.Windows.Forms.Label			cm1Lbl;
		private System.Windows.Forms.Label			cm2Lbl;
		private System.Windows.Forms.Label			mm1Lbl;
		private System.Windows.Forms.Label			mm2Lbl;
		/// <summary>
		/// Created in InitializeComponent and owning the context menu strip. Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer	components	= null;

		/// <summary>
		/// The controls must exist before m_isInitialized is raised, so InitializeComponent runs
		/// first. Data is loaded later in DlgInit, not here.
		/// </summary>
		public CysatorRegionDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_isInitialized	= true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components stays null if InitializeComponent never ran, so the check prevents a
				// null dereference during disposal.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class is always disposed, whether disposing is true or false, so its own
			// resources are released on both paths.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets up the title, the help topic and the resource maps, configures the three numeric
		/// boxes, and then shows the tab stored in MODE. It must run after the constructor because
		/// it uses the controls InitializeComponent created.
		/// </summary>
		public override void DlgInit()
		{
			setFormText("CYSATOR_HLBZ_061", "Materialkontur");
			m_helpTopic								= "cysator_region";
			Main.cfgGet("CURVER", ref m_curVer);
			// m_bez and m_curVer are fields set for CplForm, with REGION as the object name used
			// throughout this dialog.
			m_bez									= "REGION";
			//
			setRscMAP();
			setTooltipMAP();
			setHelpMAP();

			// A single cplEditProp is configured for the two float boxes and then changed to the
			// angle type for rotTb. The order of the setEditFlags calls therefore matters: moving
			// the rotTb call earlier would give it float settings.
			cplEditProp textProp						= new cplEditProp();
			textProp.format							= (lFormat)getFormat();
			textProp.type							= cplTextBox.type.kFloat;
			textProp.prec							= 2;
			textProp.flag							= 65;
			dxTb.setEditFlags(textProp);
			dyTb.setEditFlags(textProp);
			textProp.type							= cplTextBox.type.kAngle;
			textProp.flag							= 1;
			textProp.prec							= 2;
			rotTb.setEditFlags(textProp);
			//
			string mode								= "";
			// A missing MODE leaves mode empty, which is treated like PROP. A MODE other than
			// PROP, ADV or ADMIN selects no tab and runs no refresh, so the controls keep their
			// designer state.
			m_regionData.att_get("MODE", ref mode);
			if(mode == "PROP" || mode == ""){
				TabCtrl.SelectedTab					= propTab;
				defaults0();
				propDefaults();
			}else if(mode == "ADV"){
				TabCtrl.SelectedTab					= advTab;
				defaults0();
				advDefaults();
			}else if(mode == "ADMIN"){
				TabCtrl.SelectedTab					= adminTab;
				defaults0();
				adminDefaults();
			}
		}
		//
		private void setRscMAP(){
			// Each entry pairs a control, found by its Name, with a message key and German text.
			// Once all entries are added, upd("RSC", Controls) applies them to the form's
			// controls.
			RSC_MAP.Add(new CtrlResourceItem(gb1.Name,				"CYSATOR_DCL_HLBZ_122",		"Darstellung"));
			RSC_MAP.Add(new CtrlResourceItem(cenChk.Name,			"CYSATOR_DCL_HLBZ_065",		"Mittelachsen"));
			RSC_MAP.Add(new CtrlResourceItem(hidChk.Name,			"CYSATOR_DCL_0000_026",		"Verdeckte Linien"));
			RSC_MAP.Add(new CtrlResourceItem(auxChk.Name,			"CYSATOR_MAT_090",			"Lichtkanten"));
			RSC_MAP.Add(new CtrlResourceItem(kRadio.Name,			"CYSATOR_DCL_HLBZ_042",		"Kontur"));
			RSC_MAP.Add(new CtrlResourceItem(fRadio.Name,			"CYSATOR_DCL_HLBZ_063",		"Gefüllt"));
			RSC_MAP.Add(new CtrlResourceItem(sRadio.Name,			"CYSATOR_DCL_HLBZ_220",		"Schraffiert"));
			RSC_MAP.Add(new CtrlResourceItem(objInsBtn.Name,		"CYSATOR_HLBZ_022\\ >",		"Objekt >"));
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,			"DLG_001",				"Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,		"DLG_002",				"Abbrechen"));
			RSC_MAP.Add(new CtrlResourceItem(propTab.Name,			"CYSATOR_DCL_HLBZ_134",		"Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(bezLbl.Name,			"CYSATOR_DCL_BLCH_110",		"Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(matEditBtn.Name,		"CYSATOR_DCL_HLBZ_002\\...","Material ..."));
			RSC_MAP.Add(new CtrlResourceItem(orderEditBtn.Name,		"CYSATOR_DCL_BLCH_088\\...","Artikel ..."));
			RSC_MAP.Add(new CtrlResourceItem(lbl1.Name,				"CYSATOR_OBJ_154",			"Breite"));
			RSC_MAP.Add(new CtrlResourceItem(lbl2.Name,				"CYSATOR_OBJ_155",			"Höhe"));
			RSC_MAP.Add(new CtrlResourceItem(lbl3.Name,				"CYSATOR_DCL_DAEM_025",		"Fläche"));
			RSC_MAP.Add(new CtrlResourceItem(lbl4.Name,				"CYSATOR_OBJ_156",			"Umfang"));
			RSC_MAP.Add(new CtrlResourceItem(advTab.Name,			"CYSATOR_DCL_HLBZ_222",		"Erweitert"));
			RSC_MAP.Add(new CtrlResourceItem(gb3.Name,				"CYSATOR_DCL_BLCH_114",		"Konturen"));
			RSC_MAP.Add(new CtrlResourceItem(groupBox1.Name,		"CYSATOR_DCL_ST3D_407",		"Position"));
			RSC_MAP.Add(new CtrlResourceItem(gb4.Name,				"CYSATOR_DCL_ST3D_048",		"Verschiebung"));
			RSC_MAP.Add(new CtrlResourceItem(gb5.Name,				"CYSATOR_DCL_ST3D_051",		"Drehung"));
			RSC_MAP.Add(new CtrlResourceItem(gb6.Name,				"CYSATOR_DCL_ST3D_052",		"Spiegelung"));
			RSC_MAP.Add(new CtrlResourceItem(mirxChk.Name,			"CYSATOR_DCL_ST3D_049",		"X"));
			RSC_MAP.Add(new CtrlResourceItem(miryChk.Name,			"CYSATOR_DCL_ST3D_050",		"Y"));
			RSC_MAP.Add(new CtrlResourceItem(adminTab.Name,			"CYSATOR_DCL_BGR_073",		"Verwaltung"));
			RSC_MAP.Add(new CtrlResourceItem(gb7.Name,				"CYSATOR_PIPE_012",			"Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(nLbl.Name,				"CYSATOR_DCL_BLCH_158",		"Name"));
			RSC_MAP.Add(new CtrlResourceItem(fLbl.Name,				"CYSATOR_PIPE_013",			"Ordner"));
			RSC_MAP.Add(new CtrlResourceItem(lLbl.Name,				"CYSATOR_DCL_BGR_007",		"Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(oLbl.Name,				"CYSATOR_DCL_BGR_008",		"Artikel"));
			RSC_MAP.Add(new CtrlResourceItem(restoreBtn.Name,		"CYSATOR_DCL_BGR_003",		"Holen"));
			RSC_MAP.Add(new CtrlResourceItem(saveBtn.Name,			"CYSATOR_DCL_BGR_004",		"Speichern"));
			RSC_MAP.Add(new CtrlResourceItem(importBtn.Name,		"CYSATOR_CS_ADMIN_001\\...","Import..."));
			RSC_MAP.Add(new CtrlResourceItem(libBtn.Name,			"CYSATOR_DCL_BLCH_161\\...","Bibliotheken..."));
			RSC_MAP.Add(new CtrlResourceItem(ateBtn.Name,			"CYSATOR_DCL_BLCH_162\\...","Katalog..."));
			RSC_MAP.Add(new CtrlResourceItem(objectBtn.Name,		"CYSATOR_PIPE_010\\ <",		"Objekt <"));
			RSC_MAP.Add(new CtrlResourceItem(presetBtn.Name,		"CYSATOR_PIPE_011",			"Als Vorgabe"));
			RSC_MAP.Add(new CtrlResourceItem(presetRemBtn.Name,		"CYSATOR_PIPE_307",			"Vorgabe entfernen"));
			RSC_MAP.Add(new CtrlResourceItem(resetBtn.Name,			"CYSATOR_DCL_BLCH_156",		"Reset"));
			//
			upd("RSC", Controls);
		}
		//
		private void	setTooltipMAP(){
			// Only the icon-only buttons get tooltips here: the seven views and the layer, hatch
			// and text-generation buttons. The text buttons are covered by the resource map
			// instead.
			TT_MAP.Add(new CtrlResourceItem(view1Btn.Name,		"CYSATOR_MFC_VIEW_001",	"2D Draufsicht"));
			TT_MAP.Add(new CtrlResourceItem(view33Btn.Name,		"CYSATOR_MFC_VIEW_002",	"2D Untersicht"));
			TT_MAP.Add(new CtrlResourceItem(view0Btn.Name,		"CYSATOR_MFC_VIEW_003",	"2D Seitenansicht von links"));
			TT_MAP.Add(new CtrlResourceItem(view32Btn.Name,		"CYSATOR_MFC_VIEW_004",	"2D Seitenansicht von rechts"));
			TT_MAP.Add(new CtrlResourceItem(view2Btn.Name,		"CYSATOR_MFC_VIEW_005",	"2D Vorderansicht"));
			TT_MAP.Add(new CtrlResourceItem(view34Btn.Name,		"CYSATOR_MFC_VIEW_006",	"2D Rückansicht"));
			TT_MAP.Add(new CtrlResourceItem(view3Btn.Name,		"CYSATOR_MFC_VIEW_007",	"3D Volumenkörper"));
			TT_MAP.Add(new CtrlResourceItem(layerBtn.Name,		"CYSATOR_MFC_MAT_009",	"Layer"));
			TT_MAP.Add(new CtrlResourceItem(hatchBtn.Name,		"CYSATOR_MFC_MAT_010",	"Schraffur"));
			TT_MAP.Add(new CtrlResourceItem(txtgenBtn.Name,		"CYSATOR_MFC_MAT_011",	"Beschriftung"));
			//
			upd("TT", Controls);
		}
		//
		private void	setHelpMAP(){
			// Help texts are registered only for the three standard buttons. Unlike the other two
			// maps, this one is not followed by an upd call here.
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,		"CYSATOR_ES_H_0017",	"Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,	"CYSATOR_ES_H_0019",	"Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,		"CYSATOR_ES_H_0020",	"Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}
		//
#region Event Handler
		private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The captions are reloaded from the message table every time the menu opens, so they
			// follow the current language without a separate resource entry.
			addContextMenu.Text	= Main.getMsg("CYSATOR_DCL_ST3D_082", "Hinzu");
			remContextMenu.Text	= Main.getMsg("CYSATOR_DCL_0000_044", "Entf");
		}	

		/// <summary>
		/// Stores the chosen view and rebuilds the preview. In ADV mode advDefaults also runs,
		/// because it enables the position and source controls only when VIEW is 0. The properties
		/// tab does not depend on the view, so propDefaults is not called.
		/// </summary>
		private void view1Btn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("VIEW",	1);
			//
			defaults0();
			string mode						= "";
			m_regionData.att_get("MODE", ref mode);
			if(mode == "ADV")	advDefaults();
		}

		/// <summary>
		/// Same sequence as view1Btn_Click, with VIEW 33.
		/// </summary>
		private void view33Btn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("VIEW",	33);
			//
			defaults0();
			string mode						= "";
			m_regionData.att_get("MODE", ref mode);
			if(mode == "ADV")	advDefaults();
		}

		/// <summary>
		/// Same sequence as view1Btn_Click, with VIEW 0. This is the only view in which advDefaults
		/// enables position editing.
		/// </summary>
		private void view0Btn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("VIEW",	0);
			//
			defaults0();
			string mode						= "";
			m_regionData.att_get("MODE", ref mode);
			if(mode == "ADV")	advDefaults();
		}

		/// <summary>
		/// Same sequence as view1Btn_Click, with VIEW 32.
		/// </summary>
		private void view32Btn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("VIEW",	32);
			//
			defaults0();
			string mode						= "";
			m_regionData.att_get("MODE", ref mode);
			if(mode == "ADV")	advDefaults();
		}

		/// <summary>
		/// Same sequence as view1Btn_Click, with VIEW 2.
		/// </summary>
		private void view2Btn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("VIEW",	2);
			//
			defaults0();
			string mode						= "";
			m_regionData.att_get("MODE", ref mode);
			if(mode == "ADV")	advDefaults();
		}

		/// <summary>
		/// Same sequence as view1Btn_Click, with VIEW 34.
		/// </summary>
		private void view34Btn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("VIEW",	34);
			//
			defaults0();
			string mode						= "";
			m_regionData.att_get("MODE", ref mode);
			if(mode == "ADV")	advDefaults();
		}

		/// <summary>
		/// Same sequence as view1Btn_Click, with VIEW 3.
		/// </summary>
		private void view3Btn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("VIEW",	3);
			//
			defaults0();
			string mode						= "";
			m_regionData.att_get("MODE", ref mode);
			if(mode == "ADV")	advDefaults();
		}

		/// <summary>
		/// The preview is redrawn only when openDlg returns true. A false result leaves everything
		/// as it was, and no tab-specific refresh is run in either case.
		/// </summary>
		private void layerBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			if(layerBtn.openDlg("REGION")){
				defaults0();
			}
		}

		/// <summary>
		/// Same pattern as layerBtn_Click, for the hatch settings.
		/// </summary>
		private void hatchBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			if(hatchBtn.openDlg("REGION")){
				defaults0();
			}
		}

		/// <summary>
		/// Same pattern as layerBtn_Click, for the text-generation settings.
		/// </summary>
		private void txtgenBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			if(txtgenBtn.openDlg("REGION")){
				defaults0();
			}
		}

		/// <summary>
		/// The new value is not taken from cenChk.Checked. The handler flips the stored bit and
		/// lets defaults0 set the checkbox again from AXIS, so the stored flags and the checkbox
		/// cannot drift apart.
		/// </summary>
		private void cenChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			int axis					= 0;
			m_regionData.att_get("AXIS", ref axis);
			// The AXIS bit 1 is toggled here and shown directly by cenChk, so a set bit means
			// centre axes are on; subtracting 1 is safe only because the bit is known to be set.
			// Example: axis 5 becomes 4, axis 4 becomes 5.
			int flag					= (axis & 1) == 1 ?	axis - 1 : 1 | axis;
			m_regionData.att_set("AXIS",	flag);
			//
			defaults0();
		}

		private void hidChk_CheckedChanged(object sender, System.EventArgs e)
		{
			// Like cenChk_CheckedChanged, this toggles the stored AXIS bit rather than copying the
			// checkbox state, and defaults0 then re-derives hidChk from it.
			if (m_defaults_is_running) return;
			int axis					= 0;
			m_regionData.att_get("AXIS", ref axis);
			// Bits 4 and 16 are inverted relative to their checkboxes: defaults0 checks hidChk and
			// auxChk when the bit is clear, so a set bit means the lines are hidden. Example: axis
			// 1 toggles to 5, which unchecks hidChk.
			int flag					= (axis & 4) == 0 ?	4 | axis : axis - 4;
			m_regionData.att_set("AXIS",	flag);
			//
			defaults0();
		}

		private void auxChk_CheckedChanged(object sender, System.EventArgs e)
		{
			// Works like hidChk_CheckedChanged, but on bit 16. The bits are independent, so
			// toggling one never touches bits 1 and 4.
			if (m_defaults_is_running) return;
			int axis					= 0;
			m_regionData.att_get("AXIS", ref axis);
			// Same inverted sense as bit 4: a set bit 16 unchecks auxChk. Example: axis 20 toggles
			// to 4.
			int flag					= (axis & 16) == 0 ? 16 | axis : axis - 16;
			m_regionData.att_set("AXIS",	flag);
			//
			defaults0();
		}

		/// <summary>
		/// The letters K, F and S are the values defaults0 compares DRAW against when it checks
		/// kRadio, fRadio and sRadio. Any other DRAW value leaves all three unchecked.
		/// </summary>
		private void kRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("DRAW",	"K");
			//
			defaults0();
		}

		private void fRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("DRAW",	"F");
			//
			defaults0();
		}

		private void sRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_set("DRAW",	"S");
			//
			defaults0();
		}

		/// <summary>
		/// This handler has no m_defaults_is_running guard. Any change of page stores MODE, which
		/// defaults0 reads to decide whether the selected contour is marked in the preview, and
		/// which the view handlers read to decide whether advDefaults runs.
		/// </summary>
		private void TabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(TabCtrl.SelectedTab == propTab){
				m_regionData.att_set("MODE",	"PROP");
				//
				defaults0();
				propDefaults();
			}else if(TabCtrl.SelectedTab == advTab){
				m_regionData.att_set("MODE",	"ADV");
				//
				defaults0();
				advDefaults();
			}else if(TabCtrl.SelectedTab == adminTab){
				m_regionData.att_set("MODE",	"ADMIN");
				//
				defaults0();
				adminDefaults();
			}
		}

		/// <summary>
		/// Closes with m_ret 4 for the caller. defaults0 enables this button only when ORIG is
		/// empty and a contour key is set.
		/// </summary>
		private void objInsBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_ret										= 4;
			Close();
		}

		/// <summary>
		/// Rebuilds the preview and the shared controls from m_regionData. It must run while
		/// m_defaults_is_running is set, because every handler it can trigger returns early on that
		/// flag.
		/// </summary>
		private void defaults0(){
			m_defaults_is_running				= true;
			//
			string mode							= "";
			m_regionData.att_get("MODE", ref mode);
			// An absent VIEW leaves the value at -1. That is outside the allowed set, so it is
			// normalized to 0 below.
			int view							= -1;
			m_regionData.att_get("VIEW", ref view);
			// Any stored view outside the seven button values is forced to 0 and written back, so
			// the IndexOf below always finds a button and viewBtns[index] cannot go out of range.
			if(!CplArray.Contains<int>(new int[]{0, 32, 1, 33, 2, 34, 3}, view))	view						= 0;
			m_regionData.att_set("VIEW", view);
			//
			string txt							= "";
			// The window title is replaced on every refresh with the text from atetypes for
			// REGION, overriding the caption DlgInit set.
			Main.atetypes().get("REGION", ref txt);
			Text								= txt;
			// REG holds one entry per contour, keyed by numeric strings that addContextMenu_Click
			// creates. Each entry holds MOV, SCAL, ROT and optionally GEN.
			DataItem regs						= m_regionData.att_get("REG");

			object[] keys						= new object[0];
			if(regs != null && regs.getKeyList(ref keys)){
				// Every method that turns a list position into a contour sorts keys with
				// AlphanumericComparer, so the same position means the same contour everywhere.
				Array.Sort(keys, new AlphanumericComparer());
			}
			string bt							= "";
			m_regionData.att_get("BT", ref bt);
			// When the stored contour key is missing from REG, the first key in alphanumeric order
			// is used instead; with no keys bt stays as read, possibly empty, and the preview is
			// hidden.
			if (!CplArray.Contains<object>(keys, bt) && keys.Length > 0)	bt							= (string)keys[0];
			//
			int[] viewItems						= new int[]{0, 32, 1, 33, 2, 34, 3};
			// This array must stay in the same order as viewItems, because a position in one picks
			// the button in the other.
			RadioButton[] viewBtns				= new RadioButton[]{view0Btn, view32Btn, view1Btn, view33Btn, view2Btn, view34Btn, view3Btn};
			int index							= CplArray.IndexOf<int>(viewItems, view);
			// Setting Checked here would fire the change handlers, so defaults0 raises
			// m_defaults_is_running first to keep them from writing back into m_regionData.
			viewBtns[index].Checked				= true;
			// A non-empty ORIG disables objInsBtn, whatever contours exist.
			Ename orig							= new Ename();
			m_regionData.att_get("ORIG", ref orig);
			string draw							= "";
			m_regionData.att_get("DRAW", ref draw);
			kRadio.Checked						= draw == "K";
			fRadio.Checked						= draw == "F";
			sRadio.Checked						= draw == "S";
			int axis							= 0;
			m_regionData.att_get("AXIS", ref axis);
			cenChk.Checked						= 1 == (1 & axis);
			hidChk.Checked						= 0 == (4 & axis);
			auxChk.Checked						= 0 == (16 & axis);
			if(!Ename.isNullOrEmpty(orig)){
				objInsBtn.Enabled				= false;
			}else if(bt.Length > 0 && CplArray.Contains<int>(new int[]{0, 32, 1, 33, 2, 34, 3}, view)){
				objInsBtn.Enabled				= true;
			}else{
				objInsBtn.Enabled				= false;
			}
			if(bt.Length > 0){
				DataItem parm					= new DataItem();
				// VIEW is passed to the image generator, so the preview is drawn in the stored
				// view.
				parm.set("COORD",	1);
				parm.set("VIEW",	view);
				// Only the advanced tab passes ACT, so only there is the selected contour marked
				// in the preview.
				if("ADV" == mode){
					parm.set("ACT",	bt);
				}
				imgDp.Visible					= true;
				//
				image(m_regionData.gen_from_cfg(true), parm);
			}else{
				imgDp.Visible					= false;
			}
			//
			m_defaults_is_running				= false;
		}

		/// <summary>
		/// Replaces the whole display list rather than adding to it, then zooms to fit, so each
		/// refresh shows only the current object.
		/// </summary>
		private void image(DataItem obj, DataItem parm){
			// Clearing first matters: without it, each refresh would stack another copy of the
			// object on top of the old display lists.
			imgDp.gdx().clear();
			imgDp.gdx().AddDisplayList(Main.gdx_image_obj(obj, parm));
			//
			imgDp.zoomExtents();
		}

		/// <summary>
		/// Switching the country rewrites only the shown text. LABEL stays as it is, and labelTb
		/// shows its text for the new country, so a label with several language entries just shows
		/// another one. COUNTRY is stored even when unchanged.
		/// </summary>
		private void countryCb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running)	return;
			//
			string oldCountry						= "";
			m_regionData.att_get("COUNTRY",	ref oldCountry);
			string label							= "";
			m_regionData.att_get("LABEL",		ref label);
			//
			string newCountry						= countryCb.getCountryCode(countryCb.SelectedIndex);
			if(newCountry != oldCountry)			labelTb.Text	= Main.bezGet(label, newCountry);
			m_regionData.att_set("COUNTRY",	newCountry);
		}

		/// <summary>
		/// Has no m_defaults_is_running guard. Clicked returns an empty string when nothing is
		/// chosen, and in that case both LABEL and the text box stay untouched.
		/// </summary>
		private void labelEditBtn_Click(object sender, System.EventArgs e)
		{
			string oldCountry		= "";
			m_regionData.att_get("COUNTRY", ref oldCountry);
			string label			= "";
			m_regionData.att_get("LABEL", ref label);
			//
			string newLabel		= labelEditBtn.Clicked(label, oldCountry);
			//
			if (newLabel.Length > 0)
			{
				m_regionData.att_set("LABEL", newLabel);
				labelTb.Text	= Main.bezGet(newLabel, oldCountry);
			}			
		}

		/// <summary>
		/// labelTb.Validate merges the typed text into the existing LABEL value for the current
		/// country through the ref parameter, and the result replaces LABEL.
		/// </summary>
		private void labelTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_defaults_is_running)	return;
			string label			= "";
			m_regionData.att_get("LABEL",	ref label);
			string country			= "";
			m_regionData.att_get("COUNTRY",	ref country);
			labelTb.Validate(ref label, country);
			m_regionData.att_set("LABEL", label);
		}

		/// <summary>
		/// Reads the current IS_LAY and IS_HATCH before the material tree opens, so the rule below
		/// can leave a value of 2 untouched.
		/// </summary>
		private void matEditBtn_Click(object sender, System.EventArgs e)
		{			
			if (m_defaults_is_running) return;
			//
			int isLay			= 0;
			m_regionData.att_get("IS_LAY",	ref isLay);
			int isHatch			= 0;
			m_regionData.att_get("IS_HATCH", ref isHatch);
			//
			DlgEnvMatTree dlg		= new DlgEnvMatTree();
			// The tree is shown with SYSTEM as its filter entry and with the flags bFull false and
			// bAll true, plus its own help file and topic.
			dlg.filter				= new string[]{"SYSTEM"};
			dlg.bFull				= false;
			dlg.bAll				= true;
			string helpFile			= "";
			Dlg.helpFind("CYSATOR", ref helpFile);
			dlg.helpFile			= helpFile;
			dlg.helpTopic			= "cysator_mat_select";
			string oldMat			= "";
			m_regionData.att_get("MAT", ref oldMat);
			string newMat			= oldMat;
			// IS_LAY and IS_HATCH are changed only when they are not 2; otherwise they follow the
			// material, 0 for SYSTEM and 1 for any other material.
			if(Dlg.MatTree(dlg, ref newMat) == 1 && newMat != oldMat){
				m_regionData.att_set("MAT", newMat);
				if(isLay != 2){
					if("SYSTEM" == newMat)	isLay				= 0;
					else					isLay				= 1;
				}
				if(isHatch != 2){
					if("SYSTEM" == newMat)	isHatch				= 0;
					else					isHatch				= 1;
				}
				// Example: with IS_LAY 0 and IS_HATCH 2, choosing a material other than SYSTEM
				// stores IS_LAY 1 and keeps IS_HATCH 2. Choosing SYSTEM afterwards sets IS_LAY
				// back to 0.
				m_regionData.att_set("IS_LAY", isLay);
				m_regionData.att_set("IS_HATCH",	isHatch);
				// init is called after the attributes change and before the refresh, so the
				// refresh reads the reinitialised data.
				m_regionData.init();
				//
				defaults0();
				// Both refreshes run, so the preview and the material label reflect the new
				// material.
				propDefaults();
			}
		}

		/// <summary>
		/// Builds the current object and asks for its key. The article dialog edits an order that
		/// Cysator keeps under that key, and the result is read back under the same key.
		/// </summary>
		private void orderEditBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			//
			DataItem	obj				= m_regionData.gen_from_cfg(true);
			string order				= "";
			m_regionData.att_get("ORDER", ref order);
			string id					= Main.objKey(obj, 4);
			// The stored order is passed to the article dialog only when the object key is exactly
			// REGION.
			if("REGION" == id)	Cysator.objOrderSet(id, order);
			// Only a dialog result of 1 changes ORDER. Any other result keeps the previous ORDER
			// and label text.
			if(MfcDlg.Article(obj) == 1){
				string article				= "";
				Cysator.objOrderGet(id, ref article);
				// An empty article is stored as null, which removes ORDER instead of keeping an
				// empty string.
				m_regionData.att_set("ORDER", article.Length > 0 ? article : null);
				orderLbl.Text				= article;
			}
		}

		/// <summary>
		/// Refreshes the properties tab. It computes the outline geometry and measurements, fills
		/// the labels and warnings, and finally writes the current settings into the REGION edit
		/// object. All of this runs under m_defaults_is_running.
		/// </summary>
		private void propDefaults()
		{
			m_defaults_is_running		= true;
			//
			lUnit unit					= lUnit.kMillimeters;
			// INSUNIT gives the drawing unit that the area, size and perimeter are converted from.
			// Millimetres are assumed when it is absent.
			m_regionData.att_get("INSUNIT", ref unit);
			DataItem regs				= m_regionData.att_get("REG");
			object[] keys				= new object[0];
			if(regs != null && regs.getKeyList(ref keys)){
				Array.Sort(keys, new AlphanumericComparer());
			}
			string bt					= "";
			m_regionData.att_get("BT", ref bt);
			// Same fallback for BT as in defaults0, so both methods agree on which contour is
			// current.
			if(!CplArray.Contains<object>(keys, bt) && keys.Length > 0)	bt						= (string)keys[0];
			string orderAr				= "";
			m_regionData.att_get("ORDER", ref orderAr);
			string mat					= "";
			m_regionData.att_get("MAT", ref mat);
			//
			Vertex2Array contur			= new Vertex2Array();
			// The contours from REG are prepared and combined, and only the first combined result
			// is kept as the outline used for all measurements.
			if(regs != null)	contur									= Main.regionVll(regs);
			Vertex2Array extContur		= new Vertex2Array();
			if(contur != null){
				extContur												= Main.gVllRegionsPrepare(ref contur);
				Vertex3Array extConturAll								= Main.gVllRegions(ref extContur);
				if(extConturAll.len() > 0)	extContur					= extConturAll.getVertex2Array(0);
			}
			//
			bool bui					= extContur.len() > 0 && (contur.len() == extContur.len() && contur.len() == keys.Length);
			double uLen					= 0;
			double width				= 0;
			double height				= 0;
			double area					= 0;
			if(bui){
				// The area is converted from drawing units to square centimetres (the square of the
				// length factor), while width and height below use millimetres, matching the mm and
				// cm2 unit labels set later.
				DataItem xContur		= Main.gRegStatik(extContur);
				// The area A comes from gRegStatik in drawing units squared. Example: with INSUNIT
				// in millimetres the length factor to centimetres is 0.1, so 25000 square drawing
				// units become 250 cm2.
				xContur.get("A", ref area);
				double acadUnitCv		= 1;
				Main.acad_unit_cv(ref acadUnitCv, unit, lUnit.kCentimeters);
				area					*= acadUnitCv * acadUnitCv;
				VertexArray	vl			= new VertexArray();
				// All prepared contours are appended into a single vertex list, so width and
				// height cover the whole outline, not just the first contour.
				for(int i=0; i<extContur.len(); i++)	vl = vl.append(extContur.getVertexArray(i));
				acadUnitCv				= 1;
				Main.acad_unit_cv(ref acadUnitCv, unit, lUnit.kMillimeters);
				width					= Main.gVlExtmaxX(vl) * acadUnitCv;
				height					= Main.gVlExtmaxY(vl) * acadUnitCv;
				acadUnitCv				= 1;
				Main.acad_unit_cv(ref acadUnitCv, unit, lUnit.kCentimeters);
				// The perimeter is taken from the first prepared contour only, converted to
				// centimetres.
				uLen					= extContur.getVertexArray(0).geomLength() * acadUnitCv;
			}
			DataItem	shear			= m_regionData.att_get("SHEAR");
			Ename		dwg				= null;
			// When ORIG names an object, its PROJECT list is read and the file pointer is closed
			// again at once. The count is only used for the projection warning below.
			m_regionData.att_get("ORIG", ref dwg);
			Ename[]	pro					= new Ename[0];
			DtaFilePointer pFile		= new DtaFilePointer();
			if(!Ename.isNullOrEmpty(dwg)){
				pFile					= DtaFilePointer.open(DtaType.kOBJ, DtaFilePointer.kReadWrite, dwg, null);
				if(pFile != null)		pFile.get("PROJECT", ref pro);
				DtaFilePointer.close(ref pFile);
			}
			//
			m_regionData.att_set("X",			width);
			m_regionData.att_set("Y",			height);
			//
			string country				= "";
			// The country falls back to the global _COUNTRY setting when the object has none, and
			// it is then stored so later label edits use the same country.
			if(!m_regionData.att_get("COUNTRY", ref country))	Main.cfgGet("_COUNTRY", ref country);
			m_regionData.att_set("COUNTRY",	country);
			countryCb.selectCountry(country);
			string label				= "";
			m_regionData.att_get("LABEL",		ref label);		
			labelTb.Text				= Main.bezGet(label, country);
			//
			orderLbl.Text				= orderAr;
			//
			MatMgr mMgr					= new MatMgr();
			// The material label is looked up with country -1 rather than the dialog's country.
			label						= mMgr.matLabel(mat, "-1");
			matLbl.Text					= label;						
			//
			string label4				= "";
			// Area and perimeter use two decimals, while width and height use one, in the
			// drawing's number format.
			Methods.LabelFormatVal(ref label4, area,		"kFloat",	2,	(lFormat)getFormat(), true);
			string label1				= "";
			Methods.LabelFormatVal(ref label1, width,	"kFloat",	1,	(lFormat)getFormat(), true);
			string label2				= "";
			Methods.LabelFormatVal(ref label2, height,	"kFloat",	1,	(lFormat)getFormat(), true);
			string label3				= "";
			Methods.LabelFormatVal(ref label3, uLen,		"kFloat",	2,	(lFormat)getFormat(), true);
			areaLbl.Text				= label4;
			xLbl.Text					= label1;
			yLbl.Text					= label2;
			uLbl.Text					= label3;
			// Unit captions appear only when bui is true, so the zero values shown for an invalid
			// outline carry no unit.
			if(bui){
				mm1Lbl.Text				= Main.acad_unit_sh(lUnit.kMillimeters);
				mm2Lbl.Text				= Main.acad_unit_sh(lUnit.kMillimeters);
				cm1Lbl.Text				= Main.acad_unit_sh(lUnit.kCentimeters);
				cm2Lbl.Text				= Main.getMsg("CYSATOR_DCL_STIK_085", "cm2");
			}else{
				mm1Lbl.Text				= "";
				mm2Lbl.Text				= "";
				cm1Lbl.Text				= "";
				cm2Lbl.Text				= "";
			}
			//
			if(bt.Length == 0){
				errorMsg1.Visible		= true;
				errorMsg1.Text			= Main.getMsg("CYSATOR_OBJ_149", "Keine Konturen");
				gb2.Enabled				= false;
				btn_OK.Enabled			= false;
			}else if(bt.Length > 0 && !bui){
				errorMsg1.Visible		= true;
				errorMsg1.Text			= Main.getMsg("CYSATOR_OBJ_148", "Keine Region");
				btn_OK.Enabled			= false;
			}else if(shear != null){
				errorMsg1.Visible		= true;
				errorMsg1.Text			= Main.getMsg("CYSATOR_OBJ_131", "Objekt ist geschert");
			}else if(pro != null && pro.Length > 0){
				errorMsg1.Visible		= true;
				errorMsg1.Text			= pro.Length.ToString() + " " + Main.getMsg("CYSATOR_OBJ_102", "Projektionen");
			}else{
				errorMsg1.Visible		= false;
				errorMsg1.Text			= "";
				btn_OK.Enabled			= true;
			}
			//
			Ename objRegion				= new Ename();
			DtaFilePointer oFile		= new DtaFilePointer();
			// Every properties refresh writes the current settings into the REGION edit object, so
			// the drawing copy follows the dialog.
			if(Main.editObj(ref objRegion, "REGION")){
				oFile					= DtaFilePointer.open(DtaType.kOBJ, DtaFilePointer.kReadWrite, objRegion, null);
				m_regionData.gen_to_obj(m_regionData.gen_from_cfg(true), oFile);
				DtaFilePointer.close(ref oFile);
			}
			//
			m_defaults_is_running		= false;
		}

		/// <summary>
		/// Reacts only to a change of the selected contour. It stores the new BT and the new
		/// contour's SOURCE, then rebuilds the preview and the advanced tab.
		/// </summary>
		private void btLstLb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			string country				= "";
			m_regionData.att_get("COUNTRY", ref country);
			DataItem regs				= m_regionData.att_get("REG");
			object[] keys				= new object[0];
			if(regs != null && regs.getKeyList(ref keys)){
				Array.Sort(keys, new AlphanumericComparer());
			}
			string bt					= "";
			m_regionData.att_get("BT", ref bt);
			if(!CplArray.Contains<object>(keys, bt) && keys.Length > 0)	bt						= (string)keys[0];
			DataItem holeSrcCs			= cysatorHoleSource();
			string source				= "";
			if(!m_regionData.att_get("SOURCE", ref source)){
				object[] srcKeys		= new object[0];
				if(holeSrcCs.getKeyList(ref srcKeys))	source					= (string)srcKeys[0];
			}
			int view					= -1;
			m_regionData.att_get("VIEW", ref view);
			Vertex2Array contur			= new Vertex2Array();
			if(regs != null)	contur									= Main.regionVll(regs);
			Vertex2Array extContur		= new Vertex2Array();
			if(contur != null){
				extContur												= Main.gVllRegionsPrepare(ref contur);
				Vertex3Array extConturAll								= Main.gVllRegions(ref extContur);
				if(extConturAll.len() > 0)	extContur					= extConturAll.getVertex2Array(0);
			}
			bool holeMfc				= extContur.len() > 0 && (contur.len() == extContur.len() && contur.len() == keys.Length);
			Point3d move				= Point3d.kOrigin;
			if(bt.Length > 0)	regs.get(new object[]{bt, "MOV"}, ref move);
			Vector3d scale				= new Vector3d(1, 1, 1);
			if(bt.Length > 0)	regs.get(new object[]{bt, "SCAL"}, ref scale);
			double rot					= 0;
			if(bt.Length > 0)	regs.get(new object[]{bt, "ROT"}, ref rot);
			bool polar					= false;
			Main.cfgGet(new object[]{"CYSATOR_MENU", "POLAR"}, ref polar);
			//
			int index					= btLstLb.SelectedIndex;
			string key					= "";
			// The selected list index is used to pick from keys, which advDefaults filled in the
			// same sorted order; the two orders must stay the same or another contour is selected.
			if(keys.Length > 0)	key		= (string)keys[index];
			// Selecting the contour that is already current stores nothing and triggers no
			// refresh.
			if(key != bt){
				// The new contour's source defaults to DWG when it has no GEN/TYPE entry.
				source				= "DWG";
				regs.get(new object[]{key, "GEN", "TYPE"}, ref source);
				m_regionData.att_set("SOURCE",	source);
				// An empty key is stored as null, which clears BT instead of storing an empty
				// string.
				m_regionData.att_set("BT", key.Length > 0 ? key : null);
				defaults0();
				advDefaults();
			}
		}

		/// <summary>
		/// Creates a REG entry for a new contour with an identity transform (origin move, unit
		/// scale, zero rotation) and makes it the current one. No GEN is set, so
		/// cysatorHoleOutlLabel labels it from plain geometry.
		/// </summary>
		private void addContextMenu_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			// With no existing keys, or with a REG that has none, the first contour is named 1.
			string newKey					= "1";
			DataItem regs					= m_regionData.att_get("REG");
			if(regs == null)	regs		= new DataItem();
			//
			object[] regKeys				= new object[0];
			if(regs.getKeyList(ref regKeys)){
				if(regKeys.Length > 0){
					Array.Sort(regKeys, new AlphanumericComparer());
					// The new key is one more than the last key in sort order, so keys must be
					// numeric strings. Example: keys 1, 2 and 10 sort alphanumerically to end on
					// 10, which gives 11.
					newKey					= (Convert.ToInt32(regKeys[regKeys.Length - 1]) + 1).ToString();
				}
			}
			Point3d move					= Point3d.kOrigin;
			// Each value is written only when absent, so a key that already exists keeps its
			// stored transform.
			if(!regs.get(new object[]{newKey, "MOV"}, ref move))	regs.set(new object[]{newKey, "MOV"}, move);
			Vector3d scale					= new Vector3d(1, 1, 1);
			if(!regs.get(new object[]{newKey, "SCAL"}, ref scale))	regs.set(new object[]{newKey, "SCAL"}, scale);
			double rot						= 0;
			if(!regs.get(new object[]{newKey, "ROT"}, ref rot))	regs.set(new object[]{newKey, "ROT"}, rot);
			// REG is written back as a whole, which also creates it when the attribute was absent.
			m_regionData.att_set("REG", regs);
			m_regionData.att_set("BT", newKey.Length > 0 ? newKey : null);
			//
			defaults0();
			advDefaults();
		}

		/// <summary>
		/// Removes the current contour from REG and moves the selection to a neighbour, then
		/// refreshes the preview and the advanced tab.
		/// </summary>
		private void remContextMenu_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			DataItem regs			= m_regionData.att_get("REG");
			object[] keys			= new object[0];
			if(regs != null)	regs.getKeyList(ref keys);
			string bt				= "";
			m_regionData.att_get("BT", ref bt);
			//
			string newKey			= "";
			if(CplArray.Contains<object>(keys, bt)){
				// Example: with keys 1, 2 and 3, removing 2 selects 3, and removing 3 selects 2.
				int index			= CplArray.IndexOf<object>(keys, bt);
				// After a removal the next contour is selected, or the previous one when the last
				// was removed; when the only contour is removed, BT is cleared.
				if(keys.Length == 1)		newKey	= "";
				else if(index != (keys.Length - 1))	 newKey	= (string)keys[index + 1];
				else									 newKey	= (string)keys[index - 1];
			}
			//
			string source			= "DWG";
			// The SOURCE of the new selection comes from its GEN TYPE, and DWG is used when it has
			// none.
			if(newKey.Length > 0)	regs.get(new object[]{newKey, "GEN", "TYPE"}, ref source);
			// Writing null removes the key from REG.
			regs.set(bt, null);
			m_regionData.att_set("REG", regs);
			// When no contour remains, SOURCE is left as it was and only BT is cleared.
			if(newKey.Length > 0)	m_regionData.att_set("SOURCE", source);
			m_regionData.att_set("BT", newKey.Length > 0 ? newKey : null);
			//
			defaults0();
			advDefaults();
		}

		/// <summary>
		/// Maps the combo position to a source key, then acts by source. OUTLINE and DRILL open
		/// their own dialogs and store the result as the current contour's GEN. Any other source
		/// closes the dialog with m_ret 5 so that the caller can take the geometry from the
		/// drawing.
		/// </summary>
		private void sourceCb_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			DataItem regs			= m_regionData.att_get("REG");
			string oldSource		= "";
			m_regionData.att_get("SOURCE", ref oldSource);
			string bt				= "";
			m_regionData.att_get("BT", ref bt);
			int index				= sourceCb.SelectedIndex;
			//
			DataItem holes			= cysatorHoleSource();
			object[] keys			= new object[0];
			holes.getKeyList(ref keys);
			// The combo index maps to cysatorHoleSource keys by position, so the combo must be filled
			// from that same DataItem, as advDefaults does.
			string newSource		= (string)keys[index];
			// Choosing the source already stored does nothing, so reselecting an entry does not
			// reopen its dialog.
			if(newSource != oldSource){
				m_regionData.att_set("SOURCE", newSource);
				if("OUTLINE" == newSource){
					DataItem gen	= new DataItem();
					// OutlineInit prepares the outline settings before dlOutline opens. On OK the
					// result is read back from the global *OUTL* setting, not from the local gen.
					Main.OutlineInit(ref gen);
					if(Dlg.dlOutline(new DlgEnv()) == (int)DialogResult.OK){
						gen		= Main.cfgGet("*OUTL*");
						// objGenReduce trims the generator data in place before it is stored under
						// the contour's GEN.
						Main.objGenReduce(ref gen);
						regs.set(new object[]{bt, "GEN"}, gen);
						m_regionData.att_set("REG", regs);
						//
						defaults0();
						advDefaults();
					}
				}else if("DRILL" == newSource){
					Main.drillInit();
					// The drill dialog is started with VIEW 1 in *HZ_DRILL*, and the generated GEN
					// is also stamped with VIEW 1 before it is stored.
					Main.cfgSet(new object[]{"*HZ_DRILL*", "VIEW"}, 1);
					CysatorDrillDlg dlg		= new CysatorDrillDlg();
					dlg.ShowDialog(this);
					if(dlg.m_ret == 1){
						DataItem gen		= Main.drillGen(Main.cfgGet("*HZ_DRILL*"));
						gen.set("VIEW", 1);
						regs.set(new object[]{bt, "GEN"}, gen);
						m_regionData.att_set("REG", regs);
						defaults0();
						advDefaults();
					}
				}else{
					m_ret					= 5;
					Close();
				}
			}
		}

		/// <summary>
		/// Opens the editor that matches the stored SOURCE for the current contour, seeded with
		/// that contour's GEN. On OK the result replaces GEN and both refreshes run.
		/// </summary>
		private void detailsBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			DataItem regs			= m_regionData.att_get("REG");
			string oldSource		= "";
			m_regionData.att_get("SOURCE", ref oldSource);
			string bt				= "";
			m_regionData.att_get("BT", ref bt);
			//
			DataItem gen;
			if("OUTLINE" == oldSource){
				gen					= regs.get(new object[]{bt, "GEN"});
				DataItem outl		= Main.cfgGet("*OUTL*");
				// The stored outline parameters are merged into the global *OUTL* settings before
				// the dialog opens, so it starts from this contour's values.
				if(outl != null)	outl.mergeFrom(gen, true);
				Main.cfgSet("*OUTL*", outl);
				if(Dlg.dlOutline(new DlgEnv()) == (int)DialogResult.OK){
					// The dialog's result is taken from the global *OUTL* setting, reduced, and
					// stored as the contour's GEN.
					gen				= Main.cfgGet("*OUTL*");
					int key			= -1;
					Main.cfgGet(new object[]{"*OUTL*", "RANGE"}, ref key);
					Main.objGenReduce(ref gen);
					regs.set(new object[]{bt, "GEN"}, gen);
					m_regionData.att_set("REG", regs);
					//
					defaults0();
					advDefaults();
				}
			}else if("DRILL" == oldSource){
				Main.drillInit();
				// The stored GEN is passed through drillGen and placed into *HZ_DRILL*, so the
				// dialog opens with this contour's drill values.
				gen					= regs.get(new object[]{bt, "GEN"});
				gen					= Main.drillGen(gen);
				Main.cfgSet("*HZ_DRILL*", gen);
				Main.cfgSet(new object[]{"*HZ_DRILL*", "VIEW"}, 1);
				Main.drillInit();
				CysatorDrillDlg dlg		= new CysatorDrillDlg();
				dlg.ShowDialog(this);
				if(dlg.m_ret == 1){
					gen				= Main.drillGen(Main.cfgGet("*HZ_DRILL*"));
					gen.set("VIEW", 1);
					regs.set(new object[]{bt, "GEN"}, gen);
					m_regionData.att_set("REG", regs);
					//
					defaults0();
					advDefaults();
				}
			}else{
				// For a DWG source the dialog closes and hands off to the caller: m_ret 5 when a
				// contour is selected, and 2 to add a new one.
				if(bt.Length > 0){
					m_ret			= 5;
					Close();
				}else{
					m_ret			= 2;
					Close();
				}
			}
		}

		/// <summary>
		/// POLAR is a global menu setting, not an attribute of the region. Writing null removes it,
		/// which the readers treat as false. Only the advanced tab is refreshed because the preview
		/// does not depend on it.
		/// </summary>
		private void xyRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			Main.cfgSet(new object[]{"CYSATOR_MENU", "POLAR"}, null);
			advDefaults();
		}

		/// <summary>
		/// Stores 1 under CYSATOR_MENU POLAR. From then on dxTb and dyTb hold distance and angle,
		/// both here and in every other region dialog that reads the setting.
		/// </summary>
		private void polarRadio_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			Main.cfgSet(new object[]{"CYSATOR_MENU", "POLAR"}, 1);
			advDefaults();
		}

		/// <summary>
		/// Rewrites only the MOV of the current contour and keeps its z. The whole REG is stored
		/// back, then the preview and the tab are rebuilt from it.
		/// </summary>
		private void dxTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_defaults_is_running) return;
			DataItem regs			= m_regionData.att_get("REG");
			string bt				= "";
			m_regionData.att_get("BT", ref bt);
			//
			bool polar				= false;
			Main.cfgGet(new object[]{"CYSATOR_MENU", "POLAR"}, ref polar);
			Point3d move			= Point3d.kOrigin;
			if(bt.Length > 0)	regs.get(new object[]{bt, "MOV"}, ref move);
			// In polar mode dxTb holds the distance from the origin and keeps the current angle;
			// in XY mode it holds x. Example: a move of (3, 4) is distance 5, and entering 10
			// gives (6, 8).
			if(polar){
				double dist			= Point3d.kOrigin.distanceTo(move);
				double ang			= Main.angle(Point3d.kOrigin, move);
				double newDist		= dist;
				dxTb.getVal(ref newDist);
				move				= Main.polar(Point3d.kOrigin, ang, newDist);
			}else{
				double newX			= move.x;
				dxTb.getVal(ref newX);
				move				= new Point3d(newX, move.y, move.z);
			}
			regs.set(new object[]{bt, "MOV"}, move);
			m_regionData.att_set("REG", regs);
			//
			defaults0();
			advDefaults();
		}

		/// <summary>
		/// Example: with a move of (3, 4) in polar mode, entering 90 keeps the distance 5 and gives
		/// (0, 5). In XY mode, entering 7 gives (3, 7).
		/// </summary>
		private void dyTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_defaults_is_running) return;
			DataItem regs			= m_regionData.att_get("REG");
			string bt				= "";
			m_regionData.att_get("BT", ref bt);
			//
			bool polar				= false;
			Main.cfgGet(new object[]{"CYSATOR_MENU", "POLAR"}, ref polar);
			Point3d move			= Point3d.kOrigin;
			if(bt.Length > 0)	regs.get(new object[]{bt, "MOV"}, ref move);
			// In polar mode dyTb holds the angle, in degrees as advDefaults shows it, and keeps
			// the distance.
			if(polar){
				double dist			= Point3d.kOrigin.distanceTo(move);
				double ang			= Main.angle(Point3d.kOrigin, move);
				double newAng		= Main.gDeg(ang);
				dyTb.getVal(ref newAng);
				move				= Main.polar(Point3d.kOrigin, Main.gRad(newAng), dist);
			}else{
				double newY			= move.y;
				dyTb.getVal(ref newY);
				move				= new Point3d(move.x, newY, move.z);
			}
			regs.set(new object[]{bt, "MOV"}, move);
			m_regionData.att_set("REG", regs);
			//
			defaults0();
			advDefaults();
		}

		/// <summary>
		/// The value typed in rotTb is stored under ROT as getVal returns it. advDefaults shows ROT
		/// back without conversion, so both directions use the same unit.
		/// </summary>
		private void rotTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (m_defaults_is_running) return;
			DataItem regs			= m_regionData.att_get("REG");
			string bt				= "";
			m_regionData.att_get("BT", ref bt);
			//
			double rot				= 0;
			if(bt.Length > 0)	regs.get(new object[]{bt, "ROT"}, ref rot);
			rotTb.getVal(ref rot);
			regs.set(new object[]{bt, "ROT"}, rot);
			m_regionData.att_set("REG", regs);
			//
			defaults0();
			advDefaults();
		}

		private void mirxChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			DataItem regs			= m_regionData.att_get("REG");
			string bt				= "";
			m_regionData.att_get("BT", ref bt);
			//
			Vector3d scale			= new Vector3d(1, 1, 1);
			if(bt.Length > 0)	regs.get(new object[]{bt, "SCAL"}, ref scale);
			// Mirroring is stored as the sign of the scale component, where -1 means mirrored.
			// advDefaults reads the checkboxes back from scale.x < 0 and scale.y < 0.
			double x				= mirxChk.Checked ? -1 : 1;
			scale					= new Vector3d(x, scale.y, scale.z);
			regs.set(new object[]{bt, "SCAL"}, scale);
			m_regionData.att_set("REG", regs);
			//
			defaults0();
			advDefaults();
		}

		/// <summary>
		/// Same as mirxChk_CheckedChanged, but for the y component. x and z of SCAL are kept as
		/// stored.
		/// </summary>
		private void miryChk_CheckedChanged(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			DataItem regs			= m_regionData.att_get("REG");
			string bt				= "";
			m_regionData.att_get("BT", ref bt);
			//
			Vector3d scale			= new Vector3d(1, 1, 1);
			if(bt.Length > 0)	regs.get(new object[]{bt, "SCAL"}, ref scale);
			double y				= miryChk.Checked ? -1 : 1;
			scale					= new Vector3d(scale.x, y, scale.z);
			regs.set(new object[]{bt, "SCAL"}, scale);
			m_regionData.att_set("REG", regs);
			//
			defaults0();
			advDefaults();
		}

		/// <summary>
		/// Refreshes the advanced tab. Position editing is enabled only in view 0.
		/// </summary>
		private void advDefaults(){
			// Refreshes the advanced tab: normalizes SOURCE and BT, rebuilds the source combo and
			// the contour list, sets control enabling and the error line, and shows the current
			// contour's transform.
			m_defaults_is_running		= true;
			//
			string country				= "";
			m_regionData.att_get("COUNTRY", ref country);
			lUnit unit					= lUnit.kMillimeters;
			m_regionData.att_get("INSUNIT", ref unit);
			DataItem regs				= m_regionData.att_get("REG");
			object[] keys				= new object[0];
			if(regs != null && regs.getKeyList(ref keys)){
				Array.Sort(keys, new AlphanumericComparer());
			}
			string bt					= "";
			m_regionData.att_get("BT", ref bt);
			if(!CplArray.Contains<object>(keys, bt) && keys.Length > 0)	bt						= (string)keys[0];
			DataItem holeSrcCs			= cysatorHoleSource();
			string source				= "";
			// When SOURCE is absent, the first key of cysatorHoleSource is used. It is stored back
			// below, so every later read finds a value.
			if(!m_regionData.att_get("SOURCE", ref source)){
				object[] srcKeys		= new object[0];
				if(holeSrcCs.getKeyList(ref srcKeys))	source					= (string)srcKeys[0];
			}
			int view					= -1;
			m_regionData.att_get("VIEW", ref view);
			Vertex2Array contur			= new Vertex2Array();
			if(regs != null)	contur									= Main.regionVll(regs);
			Vertex2Array extContur		= new Vertex2Array();
			if(contur != null){
				extContur												= Main.gVllRegionsPrepare(ref contur);
				Vertex3Array extConturAll								= Main.gVllRegions(ref extContur);
				if(extConturAll.len() > 0)	extContur					= extConturAll.getVertex2Array(0);
			}
			bool holeMfc				= extContur.len() > 0 && (contur.len() == extContur.len() && contur.len() == keys.Length);
			double wdt					= 0;
			double hgt					= 0;
			// Width and height are taken in millimetres from the combined outline and stored as X
			// and Y, the same way propDefaults does. They are 0 when the outline is not a valid
			// region.
			if(holeMfc){
				VertexArray	vl			= new VertexArray();
				for(int i=0; i<extContur.len(); i++)	vl = vl.append(extContur.getVertexArray(i));
				double unitCv			= 1;
				Main.acad_unit_cv(ref unitCv, unit, lUnit.kMillimeters);
				wdt								= Main.gVlExtmaxX(vl) * unitCv;
				hgt								= Main.gVlExtmaxY(vl) * unitCv;
			}
			//
			Point3d move				= Point3d.kOrigin;
			if(bt.Length > 0)	regs.get(new object[]{bt, "MOV"}, ref move);
			Vector3d scale				= new Vector3d(1, 1, 1);
			if(bt.Length > 0)	regs.get(new object[]{bt, "SCAL"}, ref scale);
			double rot					= 0;
			if(bt.Length > 0)	regs.get(new object[]{bt, "ROT"}, ref rot);
			bool polar					= false;
			Main.cfgGet(new object[]{"CYSATOR_MENU", "POLAR"}, ref polar);
			//
			m_regionData.att_set("SOURCE",	source);
			m_regionData.att_set("BT", bt);
			m_regionData.att_set("X",			wdt);
			m_regionData.att_set("Y",			hgt);
			//
			sourceCb.addDataItemValues(holeSrcCs);
			sourceCb.selectDataItemKey(source, holeSrcCs);
			//
			btLstLb.Items.Clear();
			for(int i=0; i<keys.Length; i++){
				DataItem obj			= regs.get(new object[]{keys[i], "GEN"});
				string label1			= cysatorHoleOutlLabel(obj);
				btLstLb.Insert(i, label1, true);
			}
			Control[] ctrls				= new Control[]{sourceCb, detailsBtn, xyRadio, polarRadio,
					dxTb, dyTb, rotTb, mirxChk, miryChk};
			// Position and source edits are allowed only in view 0; any other view disables them,
			// whatever contours exist.
			foreach(Control ctrl in ctrls)	ctrl.Enabled		= view == 0;
			// With no contours the remove entry, the details button and the position group are
			// switched off. This comes after the view rule above, so an empty list wins even in
			// view 0.
			if(keys.Length > 0){
				if(CplArray.Contains<object>(keys, bt))	btLstLb.SelectedIndex	= CplArray.IndexOf<object>(keys, bt);
				remContextMenu.Enabled							= true;
				detailsBtn.Enabled								= true;
				groupBox1.Enabled								= true;
			}else{
				remContextMenu.Enabled							= false;
				sourceCb.Enabled								= false;
				detailsBtn.Enabled								= false;
				groupBox1.Enabled								= false;
			}
			// Example: one contour whose geometry fails to form a region shows Keine Region and
			// disables OK. A valid single contour clears the message and enables OK.
			if(bt.Length == 0){
				errorMsg2.Visible		= true;
				errorMsg2.Text			= Main.getMsg("", "Keine Konturen");
				btn_OK.Enabled			= false;
			}else if(bt.Length > 0 && !holeMfc){
				errorMsg2.Visible		= true;
				errorMsg2.Text			= Main.getMsg("", "Keine Region");
				btn_OK.Enabled			= false;
			}else{
				errorMsg2.Visible		= false;
				errorMsg2.Text			= "";
				btn_OK.Enabled			= true;
			}
			// The captions follow the mode: -- and < label distance and angle, X and Y label the
			// coordinates.
			tDxLbl.Text	= polar ? "--" : "X";
			tDyLbl.Text	= polar ? "<" : "Y";
			lUnit unt	= Main.acad_insunit();
			double dist	= 0;
			double ang	= 0;
			if(move != null){
				dist	= Point3d.kOrigin.distanceTo(move);
				ang		= Main.angle(Point3d.kOrigin, move);
			}
			if(polar){
				polarRadio.Checked		= true;
				xyRadio.Checked			= false;
				dxTb.setVal(dist);
				// The angle is shown in degrees.
				dyTb.setVal(Main.gDeg(ang));
			}else{
				polarRadio.Checked		= false;
				xyRadio.Checked			= true;
				dxTb.setVal(move.x);
				dyTb.setVal(move.y);
			}
			rotTb.setVal(rot);
			// The mirror boxes are read back from the sign of SCAL, matching how their handlers
			// store -1 or 1.
			mirxChk.Checked			= scale.x < 0;
			miryChk.Checked			= scale.y < 0;
			Ename objRegion				= new Ename();
			DtaFilePointer oFile		= new DtaFilePointer();
			// Like propDefaults, every advanced refresh writes the current settings into the
			// REGION edit object.
			if(Main.editObj(ref objRegion, "REGION")){
				oFile					= DtaFilePointer.open(DtaType.kOBJ, DtaFilePointer.kReadWrite, objRegion, null);
				m_regionData.gen_to_obj(m_regionData.gen_from_cfg(true), oFile);
				DtaFilePointer.close(ref oFile);
			}
			//
			m_defaults_is_running		= false;
		}

		/// <summary>
		/// Any result from ObjRestore other than 1 or 2 changes nothing.
		/// </summary>
		private void restoreBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			int ret						= 0;
			// A result of 1 reloads the data and stays in the dialog. A result of 2 closes the
			// dialog with m_ret 3.
			ret							= LspDlg.ObjRestore("REGION", 1, Handle.ToInt32());
			if(ret == 1){
				Ename region			= new Ename();
				DtaFilePointer pFile	= new DtaFilePointer();
				if(Main.editObj(ref region, "REGION")){
					pFile				= DtaFilePointer.open(DtaType.kOBJ, DtaFilePointer.kReadWrite, region, null);
					// The attributes are loaded from the REGION edit object and then reinitialised
					// before the refresh, so the refresh shows the restored values.
					m_regionData.gen_from_obj(pFile);
					DtaFilePointer.close(ref pFile);
				}
				m_regionData.init();
				defaults0();
				adminDefaults();
			}else if(ret == 2){
				m_regionData.init();
				m_ret					= 3;
				Close();
			}
		}

		/// <summary>
		/// Writes the current settings into the REGION edit object before ObjSave, so the save
		/// covers unsaved dialog changes. The admin tab refreshes only when ObjSave reports
		/// success.
		/// </summary>
		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			Ename region			= new Ename();
			DtaFilePointer pFile	= new DtaFilePointer();
			if(Main.editObj(ref region, "REGION")){
				pFile				= DtaFilePointer.open(DtaType.kOBJ, DtaFilePointer.kReadWrite, region, null);
				m_regionData.gen_to_obj(m_regionData.gen_from_cfg(true), pFile);
				DtaFilePointer.close(ref pFile);
			}
			if(LspDlg.ObjSave("REGION"))	adminDefaults();
		}

		/// <summary>
		/// Runs the drawing dictionary import for REGION and refreshes only the admin tab. The
		/// preview is not redrawn.
		/// </summary>
		private void importBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			LspDlg.dwgDictImport("REGION");
			adminDefaults();
		}

		/// <summary>
		/// The library browser is initialized for REGION before it opens, and the admin tab is
		/// refreshed afterwards whatever the outcome.
		/// </summary>
		private void libBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			LspDlg.ObjLib1Init("REGION");
			LspDlg.ObjLib1(Handle.ToInt32());
			adminDefaults();
		}

		/// <summary>
		/// Unlike import and library, the catalogue selection is followed by defaults0, so the
		/// preview is redrawn as well as the admin tab.
		/// </summary>
		private void ateBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			LspDlg.AteSelectInit("REGION");
			LspDlg.AteSelect(Handle.ToInt32());
			defaults0();
			adminDefaults();
		}

		/// <summary>
		/// Closes with m_ret 3, the same code restoreBtn_Click uses when ObjRestore returns 2.
		/// </summary>
		private void objectBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_ret = 3;
			Close();
		}

		private void presetBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			// Builds the data with gen_from_cfg(false) rather than the true used for the preview
			// and the edit object.
			DataItem parm				= m_regionData.gen_from_cfg(false);
			// INSUNIT is removed before the preset is saved, so the preset does not carry the
			// drawing unit.
			parm.set("INSUNIT", null);
			Cysator.ObjPresetSave("REGION", parm);
			adminDefaults();
		}

		private void presetRemBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			// The warning box appears only when ObjPresetRem returns 1. The admin tab is refreshed
			// in every case, which updates presetRemBtn's enabled state.
			if(Cysator.ObjPresetRem("REGION") == 1){
				string label				= Main.getMsg("CYSATOR_HLBZ_061", "Materialkontur");
				label						+="\n" + Main.getMsg("CYSATOR_ELEM_049", "Voreinstellungen entfernt");
				System.Windows.Forms.MessageBox.Show(label, "ATHENA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			adminDefaults();
		}

		/// <summary>
		/// att_reset clears the stored attributes. Then only the preview and the admin tab are
		/// refreshed, not the properties or advanced tab.
		/// </summary>
		private void resetBtn_Click(object sender, System.EventArgs e)
		{
			if (m_defaults_is_running) return;
			m_regionData.att_reset();
			defaults0();
			adminDefaults();
		}

		/// <summary>
		/// Refreshes the admin tab. It reads the names shown from the REGION edit object and
		/// enables saving and OK only when the contours form a valid region.
		/// </summary>
		private void adminDefaults(){
			m_defaults_is_running		= true;
			//
			DataItem regs				= m_regionData.att_get("REG");
			object[] keys				= new object[0];
			if(regs != null && regs.getKeyList(ref keys)){
				Array.Sort(keys, new AlphanumericComparer());
			}
			string bt					= "";
			m_regionData.att_get("BT", ref bt);
			if(!CplArray.Contains<object>(keys, bt) && keys.Length > 0)	bt						= (string)keys[0];
			Vertex2Array contur			= new Vertex2Array();
			if(regs != null)	contur									= Main.regionVll(regs);
			Vertex2Array extContur		= new Vertex2Array();
			if(contur != null){
				extContur												= Main.gVllRegionsPrepare(ref contur);
				Vertex3Array extConturAll								= Main.gVllRegions(ref extContur);
				if(extConturAll.len() > 0)	extContur					= extConturAll.getVertex2Array(0);
			}
			// The same validity test as in propDefaults decides bui here, so save and OK follow
			// the same rule as the properties tab.
			bool bui					= extContur.len() > 0 && (contur.len() == extContur.len() && contur.len() == keys.Length);
			Ename orig					= new Ename();
			m_regionData.att_get("ORIG", ref orig);
			Ename objRegion				= new Ename();
			DtaFilePointer regionFile	= new DtaFilePointer();
			// regionFile stays a fresh pointer when editObj fails. It is closed at the end, after
			// the labels have used it.
			if(Main.editObj(ref objRegion, "REGION")) regionFile = DtaFilePointer.open(DtaType.kOBJ, DtaFilePointer.kReadWrite, objRegion, null);
			Ename objRe					= new Ename();
			DtaFilePointer objReFile	= new DtaFilePointer();
			if(regionFile.get(new object[]{"", "OBJ"}, ref objRe))	objReFile	= DtaFilePointer.open(DtaType.kOBJ, DtaFilePointer.kReadWrite, objRe, null);
			string label				= "";
			m_regionData.att_get("LABEL", ref label);
			// The label is shown with country -1, not with the dialog's COUNTRY.
			labelLbl.Text				= Main.bezGet(label, "-1");
			string order				= "";
			m_regionData.att_get("ORDER", ref order);
			order2Lbl.Text				= order;
			// Both labels read their text from regionFile, so it must still be open at this point.
			// It is closed only at the end of the method.
			nameLbl.setTxt(regionFile);
			folderLbl.setTxt(regionFile);
			DtaFilePointer.close(ref objReFile);
			//
			saveBtn.Enabled						= bui;
			object[] lst						= new object[0];
			// The preset remove button is enabled only when at least one entry exists under
			// *CYSATOR_OBJ_PROP* *REGION*.
			Main.cfgDir(new object[]{"*CYSATOR_OBJ_PROP*", "*REGION*"}, ref lst);
			presetRemBtn.Enabled				= lst.Length > 0;
			//
			btn_OK.Enabled			= bui;
			//
			DtaFilePointer.close(ref regionFile);
			//
			m_defaults_is_running		= false;
		}

		/// <summary>
		/// Builds the three contour sources with their display texts. sourceCb is filled from a
		/// fresh copy on each advanced refresh, and sourceCb_SelectedIndexChanged maps an index
		/// back to a key through another fresh copy. Both sides rely on this method giving the same
		/// key order every time.
		/// </summary>
		private DataItem cysatorHoleSource(){
			DataItem gen				= new DataItem();
			gen.set("OUTLINE",	Main.getMsg("CYSATOR_MAT018", "Kontur"));
			gen.set("DRILL",	Main.getMsg("CYSATOR_MAT023", "Bohrung"));
			gen.set("DWG",		Main.getMsg("CYSATOR_SHEET_075", "Eingabe"));
			return gen;
		}

		/// <summary>
		/// Builds the list line for one contour. A GEN with TYPE gets the first line of its
		/// generated text, and anything else is labelled Kontur plus width x height from its raw
		/// geometry. dimzin is held at 8 for the whole call.
		/// </summary>
		private string cysatorHoleOutlLabel(DataItem  gen){
			// dimzin is changed to 8 only while the labels are formatted and is restored at the
			// end, so the drawing keeps its own setting.
			int isDimZ					= (int)Main.acadGetVar("dimzin");
			Main.acadSetVar("dimzin", 8);
			string type					= "";
			string label				= "";
			if(gen != null && gen.get("TYPE", ref type)){
				int txtGen				= Main.objTxtBit(gen);
				// Bit 4096 is added to whatever text bits the object already has.
				txtGen					|= 4096;
				// The raised text bits are written into the GEN passed in, so the contour's own
				// GEN item carries TXTGEN afterwards.
				gen.set("TXTGEN", txtGen);
				string country			= "-1";
				Main.cfgGet("_COUNTRY", ref country);
				string[] lst			= new string[0];
				// ldrTxtNrm runs only when objTxtGen succeeds, and the label stays empty when no
				// lines come back.
				if(Main.objTxtGen(ref lst, gen, lFormat.kPrecision, false, country)) lst = Main.ldrTxtNrm(lst);
				if(lst.Length > 0)	label		= lst[0];
			}else{
				Vertex2Array	contur	= new Vertex2Array();
				VertexArray		vList	= new VertexArray();
				// Without a TYPE the GEN item is read as plain contour geometry and labelled with
				// its width and height.
				if(gen != null)	gen.get(null, ref contur);
				for(int i=0; i<contur.len(); i++)	vList.append(contur.getVertexArray(i));
				double width			= Main.gVlExtmaxX(vList);
				double height			= Main.gVlExtmaxY(vList);
				string label1			= "";
				Methods.LabelFormatVal(ref label1, width,	"kFloat",	1,	(lFormat)getFormat(), false);
				string label2			= "";
				Methods.LabelFormatVal(ref label2, height,	"kFloat",	1,	(lFormat)getFormat(), false);
				// Example: a plain contour with extents 120 by 80 gives the Kontur message
				// followed by the two formatted numbers joined by " x ". A null GEN gives both
				// extents from an empty list.
				label					= Main.getMsg("CYSATOR_MAT018", "Kontur") + " " + label1 + " x " + label2;
			}
			Main.acadSetVar("dimzin", isDimZ);
			return label;
		}
#endregion
#region Code generated by the Windows Form Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorRegionDlg));
			this.imgDp = new CplDisplayImage();
			this.view32Btn = new System.Windows.Forms.RadioButton();
			this.view2Btn = new System.Windows.Forms.RadioButton();
			this.view34Btn = new System.Windows.Forms.RadioButton();
			this.view3Btn = new System.Windows.Forms.RadioButton();
			this.view33Btn = new System.Windows.Forms.RadioButton();
			this.view0Btn = new System.Windows.Forms.RadioButton();
			this.view1Btn = new System.Windows.Forms.RadioButton();
			this.propTab = new System.Windows.Forms.TabPage();
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.cm1Lbl = new System.Windows.Forms.Label();
			this.cm2Lbl = new System.Windows.Forms.Label();
			this.mm1Lbl = new System.Windows.Forms.Label();
			this.mm2Lbl = new System.Windows.Forms.Label();
			this.uLbl = new System.Windows.Forms.Label();
			this.lbl4 = new System.Windows.Forms.Label();
			this.areaLbl = new System.Windows.Forms.Label();
			this.lbl3 = new System.Windows.Forms.Label();
			this.xLbl = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.labelEditBtn = new CplLabelEditButton();
			this.yLbl = new System.Windows.Forms.Label();
			this.bezLbl = new System.Windows.Forms.Label();
			this.lbl2 = new System.Windows.Forms.Label();
			this.labelTb = new CplLabelTextBox();
			this.errorMsg1 = new CplErrorMsg();
			this.countryCb = new CplCountryComboBox();
			this.orderLbl = new System.Windows.Forms.Label();
			this.matEditBtn = new System.Windows.Forms.Button();
			this.orderEditBtn = new System.Windows.Forms.Button();
			this.matLbl = new System.Windows.Forms.Label();
			this.adminTab = new System.Windows.Forms.TabPage();
			this.importBtn = new System.Windows.Forms.Button();
			this.presetRemBtn = new System.Windows.Forms.Button();
			this.resetBtn = new System.Windows.Forms.Button();
			this.gb7 = new System.Windows.Forms.GroupBox();
			this.fLbl = new System.Windows.Forms.Label();
			this.nameLbl = new CplNameLabel();
			this.order2Lbl = new System.Windows.Forms.Label();
			this.labelLbl = new System.Windows.Forms.Label();
			this.folderLbl = new CplProdSysLabel();
			this.oLbl = new System.Windows.Forms.Label();
			this.lLbl = new System.Windows.Forms.Label();
			this.nLbl = new System.Windows.Forms.Label();
			this.presetBtn = new System.Windows.Forms.Button();
			this.ateBtn = new System.Windows.Forms.Button();
			this.libBtn = new System.Windows.Forms.Button();
			this.objectBtn = new System.Windows.Forms.Button();
			this.saveBtn = new System.Windows.Forms.Button();
			this.restoreBtn = new System.Windows.Forms.Button();
			this.TabCtrl = new System.Windows.Forms.TabControl();
			this.advTab = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.gb6 = new System.Windows.Forms.GroupBox();
			this.miryChk = new System.Windows.Forms.CheckBox();
			this.mirxChk = new System.Windows.Forms.CheckBox();
			this.gb4 = new System.Windows.Forms.GroupBox();
			this.tDyLbl = new System.Windows.Forms.Label();
			this.tDxLbl = new System.Windows.Forms.Label();
			this.dyTb = new cplTextBox();
			this.dxTb = new cplTextBox();
			this.xyRadio = new System.Windows.Forms.RadioButton();
			this.polarRadio = new System.Windows.Forms.RadioButton();
			this.gb5 = new System.Windows.Forms.GroupBox();
			this.rotTb = new cplTextBox();
			this.gb3 = new System.Windows.Forms.GroupBox();
			this.errorMsg2 = new CplErrorMsg();
			this.detailsBtn = new System.Windows.Forms.Button();
			this.sourceCb = new CplComboBox();
			this.btLstLb = new CplListbox();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.addContextMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.remContextMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.hatchBtn = new CplHatchButton();
			this.txtgenBtn = new CplTxtgenButton();
			this.layerBtn = new CplLayerButton();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.auxChk = new System.Windows.Forms.CheckBox();
			this.hidChk = new System.Windows.Forms.CheckBox();
			this.cenChk = new System.Windows.Forms.CheckBox();
			this.sRadio = new System.Windows.Forms.RadioButton();
			this.fRadio = new System.Windows.Forms.RadioButton();
			this.kRadio = new System.Windows.Forms.RadioButton();
			this.objInsBtn = new System.Windows.Forms.Button();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).BeginInit();
			this.propTab.SuspendLayout();
			this.gb2.SuspendLayout();
			this.adminTab.SuspendLayout();
			this.gb7.SuspendLayout();
			this.TabCtrl.SuspendLayout();
			this.advTab.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.gb6.SuspendLayout();
			this.gb4.SuspendLayout();
			this.gb5.SuspendLayout();
			this.gb3.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.gb1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point( 619, 503 );
			this.panel4.TabIndex = 0;
			// 
			// imgDp
			// 
			this.imgDp.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.imgDp.BackColor = System.Drawing.SystemColors.Control;
			this.imgDp.Cursor = System.Windows.Forms.Cursors.Default;
			this.imgDp.Location = new System.Drawing.Point( 58, 12 );
			this.imgDp.MinimumSize = new System.Drawing.Size( 397, 334 );
			this.imgDp.Name = "imgDp";
			this.imgDp.Size = new System.Drawing.Size( 397, 356 );
			this.imgDp.TabIndex = 1;
			this.imgDp.TabStop = false;
			// 
			// view32Btn
			// 
			this.view32Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view32Btn.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
			this.view32Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view32Btn.Location = new System.Drawing.Point( 10, 141 );
			this.view32Btn.Margin = new System.Windows.Forms.Padding( 1 );
			this.view32Btn.Name = "view32Btn";
			this.view32Btn.Size = new System.Drawing.Size( 40, 40 );
			this.view32Btn.TabIndex = 5;
			this.view32Btn.UseVisualStyleBackColor = true;
			this.view32Btn.Click += new System.EventHandler( this.view32Btn_Click );
			// 
			// view2Btn
			// 
			this.view2Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view2Btn.BackgroundImage = global::SolriNia.Properties.Resources.front_b_2d;
			this.view2Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view2Btn.Location = new System.Drawing.Point( 10, 188 );
			this.view2Btn.Margin = new System.Windows.Forms.Padding( 1 );
			this.view2Btn.Name = "view2Btn";
			this.view2Btn.Size = new System.Drawing.Size( 40, 40 );
			this.view2Btn.TabIndex = 6;
			this.view2Btn.UseVisualStyleBackColor = true;
			this.view2Btn.Click += new System.EventHandler( this.view2Btn_Click );
			// 
			// view34Btn
			// 
			this.view34Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view34Btn.BackgroundImage = global::SolriNia.Properties.Resources.back_b_2d;
			this.view34Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view34Btn.Location = new System.Drawing.Point( 10, 233 );
			this.view34Btn.Margin = new System.Windows.Forms.Padding( 1 );
			this.view34Btn.Name = "view34Btn";
			this.view34Btn.Size = new System.Drawing.Size( 40, 40 );
			this.view34Btn.TabIndex = 7;
			this.view34Btn.UseVisualStyleBackColor = true;
			this.view34Btn.Click += new System.EventHandler( this.view34Btn_Click );
			// 
			// view3Btn
			// 
			this.view3Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view3Btn.BackgroundImage = global::SolriNia.Properties.Resources.iso_sw_b_3d;
			this.view3Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view3Btn.Location = new System.Drawing.Point( 10, 277 );
			this.view3Btn.Margin = new System.Windows.Forms.Padding( 1 );
			this.view3Btn.Name = "view3Btn";
			this.view3Btn.Size = new System.Drawing.Size( 40, 40 );
			this.view3Btn.TabIndex = 8;
			this.view3Btn.UseVisualStyleBackColor = true;
			this.view3Btn.Click += new System.EventHandler( this.view3Btn_Click );
			// 
			// view33Btn
			// 
			this.view33Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view33Btn.BackgroundImage = global::SolriNia.Properties.Resources.bottom_b_2d;
			this.view33Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view33Btn.Location = new System.Drawing.Point( 10, 54 );
			this.view33Btn.Margin = new System.Windows.Forms.Padding( 1 );
			this.view33Btn.Name = "view33Btn";
			this.view33Btn.Size = new System.Drawing.Size( 40, 40 );
			this.view33Btn.TabIndex = 3;
			this.view33Btn.UseVisualStyleBackColor = true;
			this.view33Btn.Click += new System.EventHandler( this.view33Btn_Click );
			// 
			// view0Btn
			// 
			this.view0Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view0Btn.BackgroundImage = global::SolriNia.Properties.Resources.left_b_2d;
			this.view0Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view0Btn.Location = new System.Drawing.Point( 10, 98 );
			this.view0Btn.Margin = new System.Windows.Forms.Padding( 1 );
			this.view0Btn.Name = "view0Btn";
			this.view0Btn.Size = new System.Drawing.Size( 40, 40 );
			this.view0Btn.TabIndex = 4;
			this.view0Btn.UseVisualStyleBackColor = true;
			this.view0Btn.Click += new System.EventHandler( this.view0Btn_Click );
			// 
			// view1Btn
			// 
			this.view1Btn.Appearance = System.Windows.Forms.Appearance.Button;
			this.view1Btn.BackgroundImage = global::SolriNia.Properties.Resources.top_b_2d;
			this.view1Btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.view1Btn.Location = new System.Drawing.Point( 10, 12 );
			this.view1Btn.Margin = new System.Windows.Forms.Padding( 1 );
			this.view1Btn.Name = "view1Btn";
			this.view1Btn.Size = new System.Drawing.Size( 40, 40 );
			this.view1Btn.TabIndex = 2;
			this.view1Btn.UseVisualStyleBackColor = true;
			this.view1Btn.Click += new System.EventHandler( this.view1Btn_Click );
			// 
			// propTab
			// 
			this.propTab.Controls.Add( this.gb2 );
			this.propTab.Location = new System.Drawing.Point( 4, 22 );
			this.propTab.Name = "propTab";
			this.propTab.Padding = new System.Windows.Forms.Padding( 3 );
			this.propTab.Size = new System.Drawing.Size( 380, 459 );
			this.propTab.TabIndex = 3;
			this.propTab.Text = "Eigenschaften";
			this.propTab.UseVisualStyleBackColor = true;
			// 
			// gb2
			// 
			this.gb2.Controls.Add( this.cm1Lbl );
			this.gb2.Controls.Add( this.cm2Lbl );
			this.gb2.Controls.Add( this.mm1Lbl );
			this.gb2.Controls.Add( this.mm2Lbl );
			this.gb2.Controls.Add( this.uLbl );
			this.gb2.Controls.Add( this.lbl4 );
			this.gb2.Controls.Add( this.areaLbl );
			this.gb2.Controls.Add( this.lbl3 );
			this.gb2.Controls.Add( this.xLbl );
			this.gb2.Controls.Add( this.lbl1 );
			this.gb2.Controls.Add( this.labelEditBtn );
			this.gb2.Controls.Add( this.yLbl );
			this.gb2.Controls.Add( this.bezLbl );
			this.gb2.Controls.Add( this.lbl2 );
			this.gb2.Controls.Add( this.labelTb );
			this.gb2.Controls.Add( this.errorMsg1 );
			this.gb2.Controls.Add( this.countryCb );
			this.gb2.Controls.Add( this.orderLbl );
			this.gb2.Controls.Add( this.matEditBtn );
			this.gb2.Controls.Add( this.orderEditBtn );
			this.gb2.Controls.Add( this.matLbl );
			this.gb2.Location = new System.Drawing.Point( 16, 16 );
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size( 347, 244 );
			this.gb2.TabIndex = 0;
			this.gb2.TabStop = false;
			this.gb2.Text = "Eigenschaften";
			// 
			// cm1Lbl
			// 
			this.cm1Lbl.AutoSize = true;
			this.cm1Lbl.Location = new System.Drawing.Point( 141, 219 );
			this.cm1Lbl.Name = "cm1Lbl";
			this.cm1Lbl.Size = new System.Drawing.Size( 21, 13 );
			this.cm1Lbl.TabIndex = 20;
			this.cm1Lbl.Text = "cm";
			// 
			// cm2Lbl
			// 
			this.cm2Lbl.AutoSize = true;
			this.cm2Lbl.Location = new System.Drawing.Point( 141, 201 );
			this.cm2Lbl.Name = "cm2Lbl";
			this.cm2Lbl.Size = new System.Drawing.Size( 21, 13 );
			this.cm2Lbl.TabIndex = 19;
			this.cm2Lbl.Text = "cm";
			// 
			// mm1Lbl
			// 
			this.mm1Lbl.AutoSize = true;
			this.mm1Lbl.Location = new System.Drawing.Point( 141, 165 );
			this.mm1Lbl.Name = "mm1Lbl";
			this.mm1Lbl.Size = new System.Drawing.Size( 23, 13 );
			this.mm1Lbl.TabIndex = 18;
			this.mm1Lbl.Text = "mm";
			// 
			// mm2Lbl
			// 
			this.mm2Lbl.AutoSize = true;
			this.mm2Lbl.Location = new System.Drawing.Point( 141, 183 );
			this.mm2Lbl.Name = "mm2Lbl";
			this.mm2Lbl.Size = new System.Drawing.Size( 23, 13 );
			this.mm2Lbl.TabIndex = 17;
			this.mm2Lbl.Text = "mm";
			// 
			// uLbl
			// 
			this.uLbl.AutoSize = true;
			this.uLbl.Location = new System.Drawing.Point( 78, 219 );
			this.uLbl.Name = "uLbl";
			this.uLbl.Size = new System.Drawing.Size( 13, 13 );
			this.uLbl.TabIndex = 16;
			this.uLbl.Text = "u";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point( 18, 219 );
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size( 44, 13 );
			this.lbl4.TabIndex = 15;
			this.lbl4.Text = "Umfang";
			// 
			// areaLbl
			// 
			this.areaLbl.AutoSize = true;
			this.areaLbl.Location = new System.Drawing.Point( 78, 201 );
			this.areaLbl.Name = "areaLbl";
			this.areaLbl.Size = new System.Drawing.Size( 28, 13 );
			this.areaLbl.TabIndex = 14;
			this.areaLbl.Text = "area";
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point( 18, 201 );
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size( 39, 13 );
			this.lbl3.TabIndex = 13;
			this.lbl3.Text = "Fläche";
			// 
			// xLbl
			// 
			this.xLbl.AutoSize = true;
			this.xLbl.Location = new System.Drawing.Point( 78, 165 );
			this.xLbl.Name = "xLbl";
			this.xLbl.Size = new System.Drawing.Size( 12, 13 );
			this.xLbl.TabIndex = 12;
			this.xLbl.Text = "x";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point( 18, 165 );
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size( 34, 13 );
			this.lbl1.TabIndex = 11;
			this.lbl1.Text = "Breite";
			// 
			// labelEditBtn
			// 
			this.labelEditBtn.Location = new System.Drawing.Point( 275, 17 );
			this.labelEditBtn.Name = "labelEditBtn";
			this.labelEditBtn.Size = new System.Drawing.Size( 36, 23 );
			this.labelEditBtn.TabIndex = 2;
			this.labelEditBtn.Text = "...";
			this.labelEditBtn.UseVisualStyleBackColor = true;
			this.labelEditBtn.Click += new System.EventHandler( this.labelEditBtn_Click );
			// 
			// yLbl
			// 
			this.yLbl.AutoSize = true;
			this.yLbl.Location = new System.Drawing.Point( 78, 183 );
			this.yLbl.Name = "yLbl";
			this.yLbl.Size = new System.Drawing.Size( 12, 13 );
			this.yLbl.TabIndex = 10;
			this.yLbl.Text = "y";
			// 
			// bezLbl
			// 
			this.bezLbl.AutoSize = true;
			this.bezLbl.Location = new System.Drawing.Point( 18, 22 );
			this.bezLbl.Name = "bezLbl";
			this.bezLbl.Size = new System.Drawing.Size( 69, 13 );
			this.bezLbl.TabIndex = 0;
			this.bezLbl.Text = "Bezeichnung";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point( 18, 183 );
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size( 33, 13 );
			this.lbl2.TabIndex = 9;
			this.lbl2.Text = "Höhe";
			// 
			// labelTb
			// 
			this.labelTb.Location = new System.Drawing.Point( 144, 48 );
			this.labelTb.Name = "labelTb";
			this.labelTb.Size = new System.Drawing.Size( 167, 20 );
			this.labelTb.TabIndex = 3;
			this.labelTb.Validating += new System.ComponentModel.CancelEventHandler( this.labelTb_Validating );
			// 
			// errorMsg1
			// 
			this.errorMsg1.AutoSize = true;
			this.errorMsg1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.errorMsg1.Location = new System.Drawing.Point( 21, 132 );
			this.errorMsg1.Name = "errorMsg1";
			this.errorMsg1.Size = new System.Drawing.Size( 32, 26 );
			this.errorMsg1.TabIndex = 8;
			// 
			// countryCb
			// 
			this.countryCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.countryCb.FormattingEnabled = true;
			this.countryCb.Location = new System.Drawing.Point( 144, 19 );
			this.countryCb.Name = "countryCb";
			this.countryCb.Size = new System.Drawing.Size( 125, 21 );
			this.countryCb.TabIndex = 1;
			this.countryCb.SelectedIndexChanged += new System.EventHandler( this.countryCb_SelectedIndexChanged );
			// 
			// orderLbl
			// 
			this.orderLbl.AutoSize = true;
			this.orderLbl.Location = new System.Drawing.Point( 141, 108 );
			this.orderLbl.Name = "orderLbl";
			this.orderLbl.Size = new System.Drawing.Size( 25, 13 );
			this.orderLbl.TabIndex = 7;
			this.orderLbl.Text = "123";
			// 
			// matEditBtn
			// 
			this.matEditBtn.Location = new System.Drawing.Point( 21, 74 );
			this.matEditBtn.Name = "matEditBtn";
			this.matEditBtn.Size = new System.Drawing.Size( 105, 23 );
			this.matEditBtn.TabIndex = 4;
			this.matEditBtn.Text = "Material...";
			this.matEditBtn.UseVisualStyleBackColor = true;
			this.matEditBtn.Click += new System.EventHandler( this.matEditBtn_Click );
			// 
			// orderEditBtn
			// 
			this.orderEditBtn.Location = new System.Drawing.Point( 21, 103 );
			this.orderEditBtn.Name = "orderEditBtn";
			this.orderEditBtn.Size = new System.Drawing.Size( 105, 23 );
			this.orderEditBtn.TabIndex = 6;
			this.orderEditBtn.Tag = "btn_bst";
			this.orderEditBtn.Text = "Artikel";
			this.orderEditBtn.UseVisualStyleBackColor = true;
			this.orderEditBtn.Click += new System.EventHandler( this.orderEditBtn_Click );
			// 
			// matLbl
			// 
			this.matLbl.AutoSize = true;
			this.matLbl.Location = new System.Drawing.Point( 141, 79 );
			this.matLbl.Name = "matLbl";
			this.matLbl.Size = new System.Drawing.Size( 51, 13 );
			this.matLbl.TabIndex = 5;
			this.matLbl.Text = "SYSTEM";
			// 
			// adminTab
			// 
			this.adminTab.Controls.Add( this.importBtn );
			this.adminTab.Controls.Add( this.presetRemBtn );
			this.adminTab.Controls.Add( this.resetBtn );
			this.adminTab.Controls.Add( this.gb7 );
			this.adminTab.Controls.Add( this.presetBtn );
			this.adminTab.Controls.Add( this.ateBtn );
			this.adminTab.Controls.Add( this.libBtn );
			this.adminTab.Controls.Add( this.objectBtn );
			this.adminTab.Controls.Add( this.saveBtn );
			this.adminTab.Controls.Add( this.restoreBtn );
			this.adminTab.Location = new System.Drawing.Point( 4, 22 );
			this.adminTab.Name = "adminTab";
			this.adminTab.Padding = new System.Windows.Forms.Padding( 3 );
			this.adminTab.Size = new System.Drawing.Size( 380, 459 );
			this.adminTab.TabIndex = 2;
			this.adminTab.Text = "Verwaltung";
			this.adminTab.UseVisualStyleBackColor = true;
			// 
			// importBtn
			// 
			this.importBtn.Location = new System.Drawing.Point( 251, 241 );
			this.importBtn.Name = "importBtn";
			this.importBtn.Size = new System.Drawing.Size( 120, 23 );
			this.importBtn.TabIndex = 3;
			this.importBtn.Text = "Import";
			this.importBtn.UseVisualStyleBackColor = true;
			this.importBtn.Click += new System.EventHandler( this.importBtn_Click );
			// 
			// presetRemBtn
			// 
			this.presetRemBtn.Location = new System.Drawing.Point( 251, 386 );
			this.presetRemBtn.Name = "presetRemBtn";
			this.presetRemBtn.Size = new System.Drawing.Size( 120, 23 );
			this.presetRemBtn.TabIndex = 9;
			this.presetRemBtn.Text = "Vorgabe entfernen";
			this.presetRemBtn.UseVisualStyleBackColor = true;
			this.presetRemBtn.Click += new System.EventHandler( this.presetRemBtn_Click );
			// 
			// resetBtn
			// 
			this.resetBtn.Location = new System.Drawing.Point( 251, 415 );
			this.resetBtn.Name = "resetBtn";
			this.resetBtn.Size = new System.Drawing.Size( 120, 23 );
			this.resetBtn.TabIndex = 10;
			this.resetBtn.Text = "Reset";
			this.resetBtn.UseVisualStyleBackColor = true;
			this.resetBtn.Click += new System.EventHandler( this.resetBtn_Click );
			// 
			// gb7
			// 
			this.gb7.Controls.Add( this.fLbl );
			this.gb7.Controls.Add( this.nameLbl );
			this.gb7.Controls.Add( this.order2Lbl );
			this.gb7.Controls.Add( this.labelLbl );
			this.gb7.Controls.Add( this.folderLbl );
			this.gb7.Controls.Add( this.oLbl );
			this.gb7.Controls.Add( this.lLbl );
			this.gb7.Controls.Add( this.nLbl );
			this.gb7.Location = new System.Drawing.Point( 12, 9 );
			this.gb7.Name = "gb7";
			this.gb7.Size = new System.Drawing.Size( 359, 155 );
			this.gb7.TabIndex = 0;
			this.gb7.TabStop = false;
			this.gb7.Text = "Eigenschaften";
			// 
			// fLbl
			// 
			this.fLbl.AutoSize = true;
			this.fLbl.Location = new System.Drawing.Point( 19, 59 );
			this.fLbl.Name = "fLbl";
			this.fLbl.Size = new System.Drawing.Size( 39, 13 );
			this.fLbl.TabIndex = 2;
			this.fLbl.Text = "Ordner";
			// 
			// nameLbl
			// 
			this.nameLbl.AutoSize = true;
			this.nameLbl.Location = new System.Drawing.Point( 128, 33 );
			this.nameLbl.Name = "nameLbl";
			this.nameLbl.Size = new System.Drawing.Size( 35, 13 );
			this.nameLbl.TabIndex = 1;
			this.nameLbl.Text = "Name";
			// 
			// order2Lbl
			// 
			this.order2Lbl.AutoSize = true;
			this.order2Lbl.Location = new System.Drawing.Point( 128, 118 );
			this.order2Lbl.Name = "order2Lbl";
			this.order2Lbl.Size = new System.Drawing.Size( 31, 13 );
			this.order2Lbl.TabIndex = 7;
			this.order2Lbl.Text = "order";
			// 
			// labelLbl
			// 
			this.labelLbl.AutoSize = true;
			this.labelLbl.Location = new System.Drawing.Point( 128, 92 );
			this.labelLbl.Name = "labelLbl";
			this.labelLbl.Size = new System.Drawing.Size( 69, 13 );
			this.labelLbl.TabIndex = 5;
			this.labelLbl.Text = "Bezeichnung";
			// 
			// folderLbl
			// 
			this.folderLbl.AutoSize = true;
			this.folderLbl.Location = new System.Drawing.Point( 128, 59 );
			this.folderLbl.Name = "folderLbl";
			this.folderLbl.Size = new System.Drawing.Size( 43, 13 );
			this.folderLbl.TabIndex = 3;
			this.folderLbl.Text = "prodsys";
			// 
			// oLbl
			// 
			this.oLbl.AutoSize = true;
			this.oLbl.Location = new System.Drawing.Point( 19, 118 );
			this.oLbl.Name = "oLbl";
			this.oLbl.Size = new System.Drawing.Size( 36, 13 );
			this.oLbl.TabIndex = 6;
			this.oLbl.Text = "Artikel";
			// 
			// lLbl
			// 
			this.lLbl.AutoSize = true;
			this.lLbl.Location = new System.Drawing.Point( 19, 92 );
			this.lLbl.Name = "lLbl";
			this.lLbl.Size = new System.Drawing.Size( 69, 13 );
			this.lLbl.TabIndex = 4;
			this.lLbl.Text = "Bezeichnung";
			// 
			// nLbl
			// 
			this.nLbl.AutoSize = true;
			this.nLbl.Location = new System.Drawing.Point( 19, 33 );
			this.nLbl.Name = "nLbl";
			this.nLbl.Size = new System.Drawing.Size( 35, 13 );
			this.nLbl.TabIndex = 0;
			this.nLbl.Text = "Name";
			// 
			// presetBtn
			// 
			this.presetBtn.Location = new System.Drawing.Point( 251, 357 );
			this.presetBtn.Name = "presetBtn";
			this.presetBtn.Size = new System.Drawing.Size( 120, 23 );
			this.presetBtn.TabIndex = 8;
			this.presetBtn.Text = "Als Vorgabe";
			this.presetBtn.UseVisualStyleBackColor = true;
			this.presetBtn.Click += new System.EventHandler( this.presetBtn_Click );
			// 
			// ateBtn
			// 
			this.ateBtn.Location = new System.Drawing.Point( 251, 299 );
			this.ateBtn.Name = "ateBtn";
			this.ateBtn.Size = new System.Drawing.Size( 120, 23 );
			this.ateBtn.TabIndex = 5;
			this.ateBtn.Text = "Katalog...";
			this.ateBtn.UseVisualStyleBackColor = true;
			this.ateBtn.Click += new System.EventHandler( this.ateBtn_Click );
			// 
			// libBtn
			// 
			this.libBtn.Location = new System.Drawing.Point( 251, 270 );
			this.libBtn.Name = "libBtn";
			this.libBtn.Size = new System.Drawing.Size( 120, 23 );
			this.libBtn.TabIndex = 4;
			this.libBtn.Text = "Bibliotheken...";
			this.libBtn.UseVisualStyleBackColor = true;
			this.libBtn.Click += new System.EventHandler( this.libBtn_Click );
			// 
			// objectBtn
			// 
			this.objectBtn.Location = new System.Drawing.Point( 251, 328 );
			this.objectBtn.Name = "objectBtn";
			this.objectBtn.Size = new System.Drawing.Size( 120, 23 );
			this.objectBtn.TabIndex = 6;
			this.objectBtn.Text = "Objekt <";
			this.objectBtn.UseVisualStyleBackColor = true;
			this.objectBtn.Click += new System.EventHandler( this.objectBtn_Click );
			// 
			// saveBtn
			// 
			this.saveBtn.Location = new System.Drawing.Point( 251, 212 );
			this.saveBtn.Name = "saveBtn";
			this.saveBtn.Size = new System.Drawing.Size( 120, 23 );
			this.saveBtn.TabIndex = 2;
			this.saveBtn.Text = "Speichern...";
			this.saveBtn.UseVisualStyleBackColor = true;
			this.saveBtn.Click += new System.EventHandler( this.saveBtn_Click );
			// 
			// restoreBtn
			// 
			this.restoreBtn.Location = new System.Drawing.Point( 251, 183 );
			this.restoreBtn.Name = "restoreBtn";
			this.restoreBtn.Size = new System.Drawing.Size( 120, 23 );
			this.restoreBtn.TabIndex = 1;
			this.restoreBtn.Text = "Holen...";
			this.restoreBtn.UseVisualStyleBackColor = true;
			this.restoreBtn.Click += new System.EventHandler( this.restoreBtn_Click );
			// 
			// TabCtrl
			// 
			this.TabCtrl.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.TabCtrl.Controls.Add( this.propTab );
			this.TabCtrl.Controls.Add( this.advTab );
			this.TabCtrl.Controls.Add( this.adminTab );
			this.TabCtrl.Location = new System.Drawing.Point( 461, 12 );
			this.TabCtrl.Name = "TabCtrl";
			this.TabCtrl.SelectedIndex = 0;
			this.TabCtrl.Size = new System.Drawing.Size( 388, 485 );
			this.TabCtrl.TabIndex = 13;
			this.TabCtrl.SelectedIndexChanged += new System.EventHandler( this.TabCtrl_SelectedIndexChanged );
			// 
			// advTab
			// 
			this.advTab.Controls.Add( this.groupBox1 );
			this.advTab.Controls.Add( this.gb3 );
			this.advTab.Location = new System.Drawing.Point( 4, 22 );
			this.advTab.Name = "advTab";
			this.advTab.Padding = new System.Windows.Forms.Padding( 3 );
			this.advTab.Size = new System.Drawing.Size( 380, 459 );
			this.advTab.TabIndex = 4;
			this.advTab.Text = "Erweitert";
			this.advTab.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.gb6 );
			this.groupBox1.Controls.Add( this.gb4 );
			this.groupBox1.Controls.Add( this.gb5 );
			this.groupBox1.Location = new System.Drawing.Point( 6, 179 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 366, 104 );
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Position";
			// 
			// gb6
			// 
			this.gb6.Controls.Add( this.miryChk );
			this.gb6.Controls.Add( this.mirxChk );
			this.gb6.Location = new System.Drawing.Point( 275, 19 );
			this.gb6.Name = "gb6";
			this.gb6.Size = new System.Drawing.Size( 78, 74 );
			this.gb6.TabIndex = 3;
			this.gb6.TabStop = false;
			this.gb6.Text = "Spiegelung";
			// 
			// miryChk
			// 
			this.miryChk.AutoSize = true;
			this.miryChk.Location = new System.Drawing.Point( 7, 43 );
			this.miryChk.Name = "miryChk";
			this.miryChk.Size = new System.Drawing.Size( 33, 17 );
			this.miryChk.TabIndex = 1;
			this.miryChk.Text = "Y";
			this.miryChk.UseVisualStyleBackColor = true;
			this.miryChk.CheckedChanged += new System.EventHandler( this.miryChk_CheckedChanged );
			// 
			// mirxChk
			// 
			this.mirxChk.AutoSize = true;
			this.mirxChk.Location = new System.Drawing.Point( 7, 20 );
			this.mirxChk.Name = "mirxChk";
			this.mirxChk.Size = new System.Drawing.Size( 33, 17 );
			this.mirxChk.TabIndex = 0;
			this.mirxChk.Text = "X";
			this.mirxChk.UseVisualStyleBackColor = true;
			this.mirxChk.CheckedChanged += new System.EventHandler( this.mirxChk_CheckedChanged );
			// 
			// gb4
			// 
			this.gb4.Controls.Add( this.tDyLbl );
			this.gb4.Controls.Add( this.tDxLbl );
			this.gb4.Controls.Add( this.dyTb );
			this.gb4.Controls.Add( this.dxTb );
			this.gb4.Controls.Add( this.xyRadio );
			this.gb4.Controls.Add( this.polarRadio );
			this.gb4.Location = new System.Drawing.Point( 14, 19 );
			this.gb4.Name = "gb4";
			this.gb4.Size = new System.Drawing.Size( 144, 74 );
			this.gb4.TabIndex = 1;
			this.gb4.TabStop = false;
			this.gb4.Text = "Verschiebung";
			// 
			// tDyLbl
			// 
			this.tDyLbl.AutoSize = true;
			this.tDyLbl.Location = new System.Drawing.Point( 51, 46 );
			this.tDyLbl.Name = "tDyLbl";
			this.tDyLbl.Size = new System.Drawing.Size( 13, 13 );
			this.tDyLbl.TabIndex = 3;
			this.tDyLbl.Text = "<";
			// 
			// tDxLbl
			// 
			this.tDxLbl.AutoSize = true;
			this.tDxLbl.Location = new System.Drawing.Point( 51, 21 );
			this.tDxLbl.Name = "tDxLbl";
			this.tDxLbl.Size = new System.Drawing.Size( 13, 13 );
			this.tDxLbl.TabIndex = 1;
			this.tDxLbl.Text = "--";
			// 
			// dyTb
			// 
			this.dyTb.Location = new System.Drawing.Point( 68, 43 );
			this.dyTb.Name = "dyTb";
			this.dyTb.Size = new System.Drawing.Size( 70, 20 );
			this.dyTb.TabIndex = 9;
			this.dyTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dyTb.Validating += new System.ComponentModel.CancelEventHandler( this.dyTb_Validating );
			// 
			// dxTb
			// 
			this.dxTb.Location = new System.Drawing.Point( 68, 18 );
			this.dxTb.Name = "dxTb";
			this.dxTb.Size = new System.Drawing.Size( 70, 20 );
			this.dxTb.TabIndex = 8;
			this.dxTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.dxTb.Validating += new System.ComponentModel.CancelEventHandler( this.dxTb_Validating );
			// 
			// xyRadio
			// 
			this.xyRadio.AutoSize = true;
			this.xyRadio.Location = new System.Drawing.Point( 6, 19 );
			this.xyRadio.Name = "xyRadio";
			this.xyRadio.Size = new System.Drawing.Size( 39, 17 );
			this.xyRadio.TabIndex = 0;
			this.xyRadio.TabStop = true;
			this.xyRadio.Text = "XY";
			this.xyRadio.UseVisualStyleBackColor = true;
			this.xyRadio.CheckedChanged += new System.EventHandler( this.xyRadio_CheckedChanged );
			// 
			// polarRadio
			// 
			this.polarRadio.AutoSize = true;
			this.polarRadio.Location = new System.Drawing.Point( 6, 42 );
			this.polarRadio.Name = "polarRadio";
			this.polarRadio.Size = new System.Drawing.Size( 34, 17 );
			this.polarRadio.TabIndex = 2;
			this.polarRadio.TabStop = true;
			this.polarRadio.Text = "->";
			this.polarRadio.UseVisualStyleBackColor = true;
			this.polarRadio.CheckedChanged += new System.EventHandler( this.polarRadio_CheckedChanged );
			// 
			// gb5
			// 
			this.gb5.Controls.Add( this.rotTb );
			this.gb5.Location = new System.Drawing.Point( 164, 19 );
			this.gb5.Name = "gb5";
			this.gb5.Size = new System.Drawing.Size( 105, 74 );
			this.gb5.TabIndex = 2;
			this.gb5.TabStop = false;
			this.gb5.Text = "Drehung";
			// 
			// rotTb
			// 
			this.rotTb.Location = new System.Drawing.Point( 18, 17 );
			this.rotTb.Name = "rotTb";
			this.rotTb.Size = new System.Drawing.Size( 70, 20 );
			this.rotTb.TabIndex = 0;
			this.rotTb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.rotTb.Validating += new System.ComponentModel.CancelEventHandler( this.rotTb_Validating );
			// 
			// gb3
			// 
			this.gb3.Controls.Add( this.errorMsg2 );
			this.gb3.Controls.Add( this.detailsBtn );
			this.gb3.Controls.Add( this.sourceCb );
			this.gb3.Controls.Add( this.btLstLb );
			this.gb3.Location = new System.Drawing.Point( 6, 6 );
			this.gb3.Name = "gb3";
			this.gb3.Size = new System.Drawing.Size( 366, 167 );
			this.gb3.TabIndex = 0;
			this.gb3.TabStop = false;
			this.gb3.Text = "Konturen";
			// 
			// errorMsg2
			// 
			this.errorMsg2.AutoSize = true;
			this.errorMsg2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.errorMsg2.Location = new System.Drawing.Point( 13, 132 );
			this.errorMsg2.Name = "errorMsg2";
			this.errorMsg2.Size = new System.Drawing.Size( 32, 26 );
			this.errorMsg2.TabIndex = 3;
			// 
			// detailsBtn
			// 
			this.detailsBtn.Location = new System.Drawing.Point( 175, 105 );
			this.detailsBtn.Name = "detailsBtn";
			this.detailsBtn.Size = new System.Drawing.Size( 36, 23 );
			this.detailsBtn.TabIndex = 2;
			this.detailsBtn.Text = "...";
			this.detailsBtn.UseVisualStyleBackColor = true;
			this.detailsBtn.Click += new System.EventHandler( this.detailsBtn_Click );
			// 
			// sourceCb
			// 
			this.sourceCb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sourceCb.FormattingEnabled = true;
			this.sourceCb.Location = new System.Drawing.Point( 13, 105 );
			this.sourceCb.Name = "sourceCb";
			this.sourceCb.Size = new System.Drawing.Size( 156, 21 );
			this.sourceCb.TabIndex = 1;
			this.sourceCb.SelectedIndexChanged += new System.EventHandler( this.sourceCb_SelectedIndexChanged );
			// 
			// btLstLb
			// 
			this.btLstLb.ContextMenuStrip = this.contextMenuStrip1;
			this.btLstLb.FormattingEnabled = true;
			this.btLstLb.Location = new System.Drawing.Point( 13, 17 );
			this.btLstLb.Name = "btLstLb";
			this.btLstLb.Size = new System.Drawing.Size( 342, 82 );
			this.btLstLb.TabIndex = 0;
			this.btLstLb.SelectedIndexChanged += new System.EventHandler( this.btLstLb_SelectedIndexChanged );
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.addContextMenu,
            this.remContextMenu} );
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size( 99, 48 );
			this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuStrip1_Opening );
			// 
			// addContextMenu
			// 
			this.addContextMenu.Name = "addContextMenu";
			this.addContextMenu.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.addContextMenu.ShowShortcutKeys = false;
			this.addContextMenu.Size = new System.Drawing.Size( 98, 22 );
			this.addContextMenu.Text = "Hinzu";
			this.addContextMenu.Click += new System.EventHandler( this.addContextMenu_Click );
			// 
			// remContextMenu
			// 
			this.remContextMenu.Name = "remContextMenu";
			this.remContextMenu.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.remContextMenu.ShowShortcutKeys = false;
			this.remContextMenu.Size = new System.Drawing.Size( 98, 22 );
			this.remContextMenu.Text = "Entf";
			this.remContextMenu.Click += new System.EventHandler( this.remContextMenu_Click );
			// 
			// hatchBtn
			// 
			this.hatchBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.hatchBtn.Image = global::SolriNia.Properties.Resources.hatch_settings;
			this.hatchBtn.Location = new System.Drawing.Point( 10, 416 );
			this.hatchBtn.Margin = new System.Windows.Forms.Padding( 1 );
			this.hatchBtn.Name = "hatchBtn";
			this.hatchBtn.Size = new System.Drawing.Size( 40, 40 );
			this.hatchBtn.TabIndex = 10;
			this.hatchBtn.UseVisualStyleBackColor = true;
			this.hatchBtn.Click += new System.EventHandler( this.hatchBtn_Click );
			// 
			// txtgenBtn
			// 
			this.txtgenBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.txtgenBtn.Image = global::SolriNia.Properties.Resources.label_settings;
			this.txtgenBtn.Location = new System.Drawing.Point( 10, 458 );
			this.txtgenBtn.Margin = new System.Windows.Forms.Padding( 1 );
			this.txtgenBtn.Name = "txtgenBtn";
			this.txtgenBtn.Size = new System.Drawing.Size( 40, 40 );
			this.txtgenBtn.TabIndex = 11;
			this.txtgenBtn.UseVisualStyleBackColor = true;
			this.txtgenBtn.Click += new System.EventHandler( this.txtgenBtn_Click );
			// 
			// layerBtn
			// 
			this.layerBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.layerBtn.Image = global::SolriNia.Properties.Resources.layer_settings;
			this.layerBtn.Location = new System.Drawing.Point( 10, 374 );
			this.layerBtn.Margin = new System.Windows.Forms.Padding( 1 );
			this.layerBtn.Name = "layerBtn";
			this.layerBtn.Size = new System.Drawing.Size( 40, 40 );
			this.layerBtn.TabIndex = 9;
			this.layerBtn.UseVisualStyleBackColor = true;
			this.layerBtn.Click += new System.EventHandler( this.layerBtn_Click );
			// 
			// gb1
			// 
			this.gb1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.gb1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.gb1.Controls.Add( this.auxChk );
			this.gb1.Controls.Add( this.hidChk );
			this.gb1.Controls.Add( this.cenChk );
			this.gb1.Controls.Add( this.sRadio );
			this.gb1.Controls.Add( this.fRadio );
			this.gb1.Controls.Add( this.kRadio );
			this.gb1.Location = new System.Drawing.Point( 58, 374 );
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size( 397, 123 );
			this.gb1.TabIndex = 12;
			this.gb1.TabStop = false;
			this.gb1.Text = "Darstellung";
			// 
			// auxChk
			// 
			this.auxChk.AutoSize = true;
			this.auxChk.Location = new System.Drawing.Point( 18, 82 );
			this.auxChk.Name = "auxChk";
			this.auxChk.Size = new System.Drawing.Size( 82, 17 );
			this.auxChk.TabIndex = 2;
			this.auxChk.Text = "Lichtkanten";
			this.auxChk.UseVisualStyleBackColor = true;
			this.auxChk.CheckedChanged += new System.EventHandler( this.auxChk_CheckedChanged );
			// 
			// hidChk
			// 
			this.hidChk.AutoSize = true;
			this.hidChk.Location = new System.Drawing.Point( 18, 56 );
			this.hidChk.Name = "hidChk";
			this.hidChk.Size = new System.Drawing.Size( 106, 17 );
			this.hidChk.TabIndex = 1;
			this.hidChk.Text = "Verdeckte Linien";
			this.hidChk.UseVisualStyleBackColor = true;
			this.hidChk.CheckedChanged += new System.EventHandler( this.hidChk_CheckedChanged );
			// 
			// cenChk
			// 
			this.cenChk.AutoSize = true;
			this.cenChk.Location = new System.Drawing.Point( 18, 30 );
			this.cenChk.Name = "cenChk";
			this.cenChk.Size = new System.Drawing.Size( 86, 17 );
			this.cenChk.TabIndex = 0;
			this.cenChk.Text = "Mittelachsen";
			this.cenChk.UseVisualStyleBackColor = true;
			this.cenChk.CheckedChanged += new System.EventHandler( this.cenChk_CheckedChanged );
			// 
			// sRadio
			// 
			this.sRadio.AutoSize = true;
			this.sRadio.Location = new System.Drawing.Point( 203, 82 );
			this.sRadio.Name = "sRadio";
			this.sRadio.Size = new System.Drawing.Size( 73, 17 );
			this.sRadio.TabIndex = 5;
			this.sRadio.TabStop = true;
			this.sRadio.Text = "Schraffiert";
			this.sRadio.UseVisualStyleBackColor = true;
			this.sRadio.CheckedChanged += new System.EventHandler( this.sRadio_CheckedChanged );
			// 
			// fRadio
			// 
			this.fRadio.AutoSize = true;
			this.fRadio.Location = new System.Drawing.Point( 203, 56 );
			this.fRadio.Name = "fRadio";
			this.fRadio.Size = new System.Drawing.Size( 55, 17 );
			this.fRadio.TabIndex = 4;
			this.fRadio.TabStop = true;
			this.fRadio.Text = "Gefüllt";
			this.fRadio.UseVisualStyleBackColor = true;
			this.fRadio.CheckedChanged += new System.EventHandler( this.fRadio_CheckedChanged );
			// 
			// kRadio
			// 
			this.kRadio.AutoSize = true;
			this.kRadio.Location = new System.Drawing.Point( 203, 30 );
			this.kRadio.Name = "kRadio";
			this.kRadio.Size = new System.Drawing.Size( 56, 17 );
			this.kRadio.TabIndex = 3;
			this.kRadio.TabStop = true;
			this.kRadio.Text = "Kontur";
			this.kRadio.UseVisualStyleBackColor = true;
			this.kRadio.CheckedChanged += new System.EventHandler( this.kRadio_CheckedChanged );
			// 
			// objInsBtn
			// 
			this.objInsBtn.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
			this.objInsBtn.Location = new System.Drawing.Point( 12, 504 );
			this.objInsBtn.Name = "objInsBtn";
			this.objInsBtn.Size = new System.Drawing.Size( 120, 23 );
			this.objInsBtn.TabIndex = 38;
			this.objInsBtn.Text = "Objekt <";
			this.objInsBtn.UseVisualStyleBackColor = true;
			this.objInsBtn.Click += new System.EventHandler( this.objInsBtn_Click );
			// 
			// CysatorRegionDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size( 856, 535 );
			this.Controls.Add( this.objInsBtn );
			this.Controls.Add( this.gb1 );
			this.Controls.Add( this.hatchBtn );
			this.Controls.Add( this.txtgenBtn );
			this.Controls.Add( this.layerBtn );
			this.Controls.Add( this.TabCtrl );
			this.Controls.Add( this.imgDp );
			this.Controls.Add( this.view32Btn );
			this.Controls.Add( this.view2Btn );
			this.Controls.Add( this.view34Btn );
			this.Controls.Add( this.view3Btn );
			this.Controls.Add( this.view33Btn );
			this.Controls.Add( this.view0Btn );
			this.Controls.Add( this.view1Btn );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MinimumSize = new System.Drawing.Size( 872, 573 );
			this.Name = "CysatorRegionDlg";
			this.Text = "Materialkontur";
			this.Controls.SetChildIndex( this.view1Btn, 0 );
			this.Controls.SetChildIndex( this.view0Btn, 0 );
			this.Controls.SetChildIndex( this.view33Btn, 0 );
			this.Controls.SetChildIndex( this.view3Btn, 0 );
			this.Controls.SetChildIndex( this.view34Btn, 0 );
			this.Controls.SetChildIndex( this.view2Btn, 0 );
			this.Controls.SetChildIndex( this.view32Btn, 0 );
			this.Controls.SetChildIndex( this.imgDp, 0 );
			this.Controls.SetChildIndex( this.TabCtrl, 0 );
			this.Controls.SetChildIndex( this.layerBtn, 0 );
			this.Controls.SetChildIndex( this.txtgenBtn, 0 );
			this.Controls.SetChildIndex( this.hatchBtn, 0 );
			this.Controls.SetChildIndex( this.gb1, 0 );
			this.Controls.SetChildIndex( this.objInsBtn, 0 );
			this.Controls.SetChildIndex( this.panel4, 0 );
			this.panel4.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)(this.imgDp)).EndInit();
			this.propTab.ResumeLayout( false );
			this.gb2.ResumeLayout( false );
			this.gb2.PerformLayout();
			this.adminTab.ResumeLayout( false );
			this.gb7.ResumeLayout( false );
			this.gb7.PerformLayout();
			this.TabCtrl.ResumeLayout( false );
			this.advTab.ResumeLayout( false );
			this.groupBox1.ResumeLayout( false );
			this.gb6.ResumeLayout( false );
			this.gb6.PerformLayout();
			this.gb4.ResumeLayout( false );
			this.gb4.PerformLayout();
			this.gb5.ResumeLayout( false );
			this.gb5.PerformLayout();
			this.gb3.ResumeLayout( false );
			this.gb3.PerformLayout();
			this.contextMenuStrip1.ResumeLayout( false );
			this.gb1.ResumeLayout( false );
			this.gb1.PerformLayout();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
#endregion
	}
}
