/*
 * Edits one drill (blind hole, through hole or slot, with an optional thread norm and top and
 * bottom sinks) whose data lives in the configuration item "*HZ_DRILL*", while dialog state such
 * as the open tab and popup lives under "*DRILL*". DlgInit sets the edit formats and text maps,
 * checks the stored view, restores the last tab and sink popup, and then calls defaults() once.
 * Every control event funnels through action(key), or action0(key) for the sink popup headers,
 * which writes single fields with Main.cfgSet and ends with defaults(). defaults() reads the item
 * back, normalises it (norm type, size, diameters, width, thread depth, sinks, article numbers),
 * stores it again and rebuilds every control and the preview, while m_defaults_is_running turns
 * the events raised by its own control changes into no-ops. Pick buttons leave a code in m_ret and
 * close the dialog instead of editing data.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;
using Cysator_Net;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// Dialog zum Bearbeiten von Bohrungen.
	/// </summary>
	public class CysatorDrillDlg : Basics.CplForm
	{
		/// <summary>
		/// Three pages: main (index 0), sink (1) and admin (2). TabCtrl_SelectedIndexChanged stores
		/// the index as MODE "MAIN", "SINK" or "ADMIN", and DlgInit maps that text back to the
		/// index.
		/// </summary>
		private System.Windows.Forms.TabControl TabCtrl;
		private System.Windows.Forms.TabPage tab_main;
		private System.Windows.Forms.TabPage tab_sink;
		private System.Windows.Forms.GroupBox gb_data;
		private System.Windows.Forms.Label lbl_g_unit;
		private System.Windows.Forms.Label lbl_t_unit;
		private System.Windows.Forms.Label lbl_b_unit;
		private System.Windows.Forms.Label lbl_d_unit;
		/// <summary>
		/// Thread depth box (YG). defaults() enables it only for a blind hole with an internal
		/// thread and clears its text in every other case.
		/// </summary>
		private Controls.cplTextBox tb_hz_g;
		private Controls.cplTextBox tb_hz_t;
		/// <summary>
		/// Width box (B). It is editable only for a slot, and both action() and defaults() keep the
		/// stored width at or above the diameter.
		/// </summary>
		private Controls.cplTextBox tb_hz_b;
		/// <summary>
		/// Diameter box (D). It is editable only without a thread, because with a thread defaults()
		/// takes the diameter from the norm table.
		/// </summary>
		private Controls.cplTextBox tb_hz_d;
		/// <summary>
		/// The four "&lt;" buttons of the dimension group do not edit values. action() sets m_ret
		/// and closes the dialog, so the caller can pick the value in the drawing.
		/// </summary>
		private System.Windows.Forms.Button btn_hz_zg;
		private System.Windows.Forms.Button btn_hz_zt;
		private System.Windows.Forms.Button btn_hz_zb;
		private System.Windows.Forms.Button btn_hz_zd;
		private System.Windows.Forms.GroupBox gb_bst;
		/// <summary>
		/// Shows the drill's article number, which defaults() looks up from the generated drill
		/// item on every refresh.
		/// </summary>
		private System.Windows.Forms.Label lbl_order;
		private System.Windows.Forms.Button btn_bst;
		private System.Windows.Forms.GroupBox gb_thread;
		/// <summary>
		/// Size list of the current norm type. defaults() clears the designer items and refills it
		/// from drillNdLst in list order, and action("nd") indexes the same list with
		/// SelectedIndex.
		/// </summary>
		private System.Windows.Forms.ComboBox cb_nd;
		/// <summary>
		/// One entry per string key of the norm table, labelled through bezGet. The "M" type may
		/// appear selected as "MS", depending on the stored size.
		/// </summary>
		private System.Windows.Forms.ListBox lb_norm;
		/// <summary>
		/// The thread radios store these THREAD codes: no thread 0, fine 1, medium 2, internal 3,
		/// coarse 4. The coarse code is 4, not 3.
		/// </summary>
		private System.Windows.Forms.RadioButton radio_i_thread;
		private System.Windows.Forms.RadioButton radio_g_thread;
		private System.Windows.Forms.RadioButton radio_m_thread;
		private System.Windows.Forms.RadioButton radio_f_thread;
		private System.Windows.Forms.RadioButton radio_no_thread;
		private System.Windows.Forms.GroupBox gb_typ;
		/// <summary>
		/// The type radios store CONS as "G" (blind hole), "D" (through hole) or "L" (slot).
		/// defaults() enables or disables the width, internal thread and bottom sink inputs from
		/// this value.
		/// </summary>
		private System.Windows.Forms.RadioButton radio_long;
		private System.Windows.Forms.RadioButton radio_hole;
		private System.Windows.Forms.RadioButton radio_ground;
		/// <summary>
		/// Holds the two sink popups stacked top-down. UpdateView(popup) or CloseAll() is chosen
		/// from SINK_MODE in DlgInit, defaults() and the tab handler.
		/// </summary>
		private Controls.CplFlowLayoutForPopup cysatorFlowLayoutForPopup1;
		/// <summary>
		/// Bottom sink popup. Its header button runs action0("bot") and its check box runs
		/// action0("is_bot").
		/// </summary>
		private Controls.CplModalPopup_Check cysatorModalPopup_Check2;
		private System.Windows.Forms.Label lbl_v_bot;
		private System.Windows.Forms.RadioButton radio_bot_not;
		private System.Windows.Forms.Label lbl_bst_bot;
		private System.Windows.Forms.Label lbl_atxt_bot;
		private Controls.cplTextBox tb_a_bot;
		private Controls.cplTextBox tb_t_bot;
		private Controls.cplTextBox tb_d_bot;
		private System.Windows.Forms.Button btn_bst_bot;
		private System.Windows.Forms.Button btn_z_bot;
		private System.Windows.Forms.Button btn_zd_bot;
		private System.Windows.Forms.Label lbl_zwk_bot;
		private System.Windows.Forms.ComboBox cb_din_bot;
		private System.Windows.Forms.RadioButton radio_bot_con;
		private System.Windows.Forms.RadioButton radio_bot_cyl;
		private System.Windows.Forms.RadioButton radio_bot_nrm;
		/// <summary>
		/// Top sink popup. Its header button runs action0("top") and its check box runs
		/// action0("is_top").
		/// </summary>
		private Controls.CplModalPopup_Check cysatorModalPopup_Check1;
		private System.Windows.Forms.Label lbl_v_top;
		private System.Windows.Forms.RadioButton radio_top_not;
		private System.Windows.Forms.Label lbl_bst_top;
		private System.Windows.Forms.Label lbl_atxt_top;
		private Controls.cplTextBox tb_a_top;
		private Controls.cplTextBox tb_t_top;
		private Controls.cplTextBox tb_d_top;
		private System.Windows.Forms.Button btn_bst_top;
		private System.Windows.Forms.Button btn_z_top;
		private System.Windows.Forms.Button btn_zd_top;
		private System.Windows.Forms.Label lbl_zwk_top;
		private System.Windows.Forms.ComboBox cb_din_top;
		private System.Windows.Forms.RadioButton radio_top_con;
		private System.Windows.Forms.RadioButton radio_top_cyl;
		private System.Windows.Forms.RadioButton radio_top_nrm;
		/// <summary>
		/// Flyout holding only chk_axis. It is shown by hovering over or clicking btn_axis and
		/// hidden by the two MouseLeave handlers.
		/// </summary>
		private System.Windows.Forms.Panel panel_flyout;
		private System.Windows.Forms.CheckBox chk_axis;
		private System.Windows.Forms.Button btn_axis;
		private Controls.CplTxtgenButton btn_txtgen;
		private Controls.CplLayerButton btn_layer;
		private System.Windows.Forms.RadioButton btn_view32;
		private System.Windows.Forms.RadioButton btn_view2;
		private System.Windows.Forms.RadioButton btn_view34;
		private System.Windows.Forms.RadioButton btn_view3;
		private System.Windows.Forms.RadioButton btn_view33;
		private System.Windows.Forms.RadioButton btn_view0;
		private System.Windows.Forms.RadioButton btn_view1;
		/// <summary>
		/// Shows the "no sink" text that defaults() builds when a norm sink has no table data for
		/// the current size. Otherwise it is empty.
		/// </summary>
		private System.Windows.Forms.Label lbl_sink_error;
		/// <summary>
		/// The attention picture and lbl_msg are shown together only for a drawing object that has
		/// projections or is sheared.
		/// </summary>
		private System.Windows.Forms.PictureBox pb_attention;
		private System.Windows.Forms.Label lbl_msg;
		private System.Windows.Forms.TabPage tab_admin;
		/// <summary>
		/// Preview of the drill. defaults() clears it, adds the display list from gdx_image_drill
		/// and zooms to extents.
		/// </summary>
		private Controls.CplDisplayImage pb_img;
		private System.Windows.Forms.Button btn_reset;
		private System.Windows.Forms.GroupBox gb_prop;
		private Controls.CplProdSysLabel lbl_prodsys;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Button btn_preset;
		private System.Windows.Forms.Button btn_ate;
		private System.Windows.Forms.Button btn_lib;
		private System.Windows.Forms.Label lbl100;
		private System.Windows.Forms.Button btn_object;
		private System.Windows.Forms.Button btn_save;
		private System.Windows.Forms.Button btn_restore;
		private System.Windows.Forms.Label lbl_order2;
		private System.Windows.Forms.Label lbl_label;
		private System.Windows.Forms.Button btn_preset_rem;
		private System.Windows.Forms.Button btn_import;
		private System.Windows.Forms.Label lbl_folder;
		/// <summary>
		/// Filled in defaults() from the edited drawing object through setTxt(prop).
		/// </summary>
		private Controls.CplNameLabel lbl_name;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the controls. No configuration is read until DlgInit runs.
		/// </summary>
		public CysatorDrillDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set after InitializeComponent, so it is true only once every control exists.
			m_isInitialized=true;
		}

//**************************************************************
		public override void DlgInit()
		{
			//
			//Headers
			//
			Controls.cplEditProp editPropData = new SolriNia.Controls.cplEditProp();
			// One edit property object serves every box. The main-tab boxes are set with flag 71,
			// the flag then changes to 68 for the four sink boxes, and the type then changes to
			// kAngle for the two angle boxes. Moving a setEditFlags call past one of these changes
			// gives that box different settings.
			editPropData.format=(Cpl_Net.lFormat)getFormat();
			editPropData.type=SolriNia.Controls.cplTextBox.type.kFloat;
			editPropData.flag=71;
			editPropData.prec=2;
			editPropData.baseUnits=(Cpl_Net.lUnit)(Cpl_Net.lUnit.kMillimeter);
			tb_hz_d.setEditFlags(editPropData);
			tb_hz_b.setEditFlags(editPropData);
			tb_hz_t.setEditFlags(editPropData);
			tb_hz_g.setEditFlags(editPropData);
			// The sink diameter and depth boxes, top and bottom, are set from here on with flag 68
			// and the same float type, precision and base unit.
			editPropData.flag=68;
			tb_d_top.setEditFlags(editPropData);
			tb_t_top.setEditFlags(editPropData);
			tb_d_bot.setEditFlags(editPropData);
			tb_t_bot.setEditFlags(editPropData);
			// Only the type changes for the angle boxes. Format, flag 68, precision 2 and the
			// millimetre base unit stay as set above.
			editPropData.type=SolriNia.Controls.cplTextBox.type.kAngle;
			tb_a_top.setEditFlags(editPropData);
			tb_a_bot.setEditFlags(editPropData);
			// Sets the window title from a resource key, with "Bohrung" as the fallback text.
			setFormText("CYSATOR_DCL_HLBZ_100","Bohrung");
			// The topic name that the help button of the base form uses for this dialog.
			m_helpTopic="cysator_drill";

			// The view code is validated against the seven known codes, and an unknown or missing
			// code is replaced by 0 and stored again.
			Main.cfgGet("CURVER", ref m_curVer);
			// m_bez is set to "DRILL" before the maps below are filled.
			m_bez = "DRILL";
			// The resource, tooltip and help maps are filled before any refresh, so the texts are
			// in place when defaults() runs at the end.
			setRscMAP();
			setTooltipMAP();
			setHelpMAP();

			// keyView is reused for three different keys below. Each use sets the full key again
			// before reading or writing.
			DataKey keyView=new DataKey();
			keyView.set(new object[]{"*HZ_DRILL*","VIEW"});
			int view=Int32.MaxValue;
			Main.cfgGet(keyView, ref view);
			int[] views=new int[7]{0,1,2,3,32,33,34};
			// Int32.MaxValue is the "not stored" preset and is never in the list, so a missing
			// value is reset as well.
			if(Array.IndexOf(views,view)==-1)
			{
				view=views[0];
				keyView.set(new object[]{"*HZ_DRILL*","VIEW"});
				Main.cfgSet(keyView, view);
			}
			// Every view button first gets its plain icon, so a view button swapped below does not
			// keep an icon from an earlier opening.
			btn_view1.Image=SolriNia.Properties.Resources.top_b_2d;
			btn_view33.Image=SolriNia.Properties.Resources.bottom_b_2d;
			btn_view0.Image=SolriNia.Properties.Resources.left_b_2d;
			btn_view32.Image=SolriNia.Properties.Resources.right_b_2d;
			btn_view2.Image=SolriNia.Properties.Resources.front_b_2d;
			btn_view34.Image=SolriNia.Properties.Resources.back_b_2d;
			btn_view3.Image=SolriNia.Properties.Resources.iso_sw_b_3d;
			// ORIG holds the Ename of the drawing object being edited. defaults() reads the same
			// entry to decide whether the view buttons are restricted.
			keyView.set(new object[]{"*HZ_DRILL*","ORIG"});
			// With a drawing object that has projections, the top view button shows the icon of
			// the current view.
			if(Main.cfgGet(keyView)!=null)
			{
				if(m_projects>0)
				{
					if(view==1) btn_view1.Image=SolriNia.Properties.Resources.top_g_2d;
					else if(view==33) btn_view1.Image=SolriNia.Properties.Resources.bottom_g_2d;
					else if(view==0) btn_view1.Image=SolriNia.Properties.Resources.left_g_2d;
					else if(view==32) btn_view1.Image=SolriNia.Properties.Resources.right_g_2d;
					else if(view==2) btn_view1.Image=SolriNia.Properties.Resources.front_g_2d;
					else if(view==34) btn_view1.Image=SolriNia.Properties.Resources.back_g_2d;
					else if(view==3) btn_view1.Image=SolriNia.Properties.Resources.iso_sw_g_3d;
				}
			}
			// MODE remembers the tab as text. An empty result from cfgGet is treated as "not
			// stored".
			string mode="";
			keyView.set(new object[]{"*DRILL*","MODE"});
			// Without a stored mode the dialog starts on the main tab and saves that choice.
			if(Main.cfgGet(keyView, ref mode)==false)
			{
				mode="MAIN";
				Main.cfgSet(keyView, mode);
			}
			// The popups are restored here and again in the tab handler, because setting
			// SelectedIndex below raises SelectedIndexChanged only when the index really changes.
			string pM="";
			Main.cfgGet(new object[]{"*DRILL*","SINK_MODE"}, ref pM);
			switch(pM)
			{
				case "TOP":
					cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup_Check1);
					break;
				case "BOT":
					cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup_Check2);
					break;
				default:
					cysatorFlowLayoutForPopup1.CloseAll();
					break;
			}

			// An unknown mode keeps the previous m_lastSel.
			if(mode=="MAIN") m_lastSel=0;
			else if(mode=="SINK") m_lastSel=1;
			else if(mode=="ADMIN") m_lastSel=2;
			// If this changes the index, TabCtrl_SelectedIndexChanged runs at once and writes the
			// same MODE back.
			TabCtrl.SelectedIndex=m_lastSel;
			// The dialog is filled only after the tab and popups are set, so defaults() sees the
			// final layout.
			defaults();
		}
//***************************************************************
		private void setRscMAP()
		{
			//Buttons
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,"DLG_001","OK"));
			// Each entry binds a control name to a resource key and a German fallback text.
			// upd("RSC", this.Controls) at the end applies the whole map in one pass.
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"DLG_002","Abbrechen"));
			RSC_MAP.Add(new CtrlResourceItem(chk_axis.Name,"CYSATOR_DCL_HLBZ_126","Achsen"));

			//Tab
			RSC_MAP.Add(new CtrlResourceItem(tab_main.Name,"CYSATOR_DCL_HLBZ_100","Bohrung"));
			//Typ
			RSC_MAP.Add(new CtrlResourceItem(gb_typ.Name,"CYSATOR_DCL_HLBZ_101","Typ"));
			RSC_MAP.Add(new CtrlResourceItem(radio_ground.Name,"CYSATOR_DCL_HLBZ_102","Grundbohrung"));
			RSC_MAP.Add(new CtrlResourceItem(radio_hole.Name,"CYSATOR_DCL_HLBZ_103","Durchgangsbohrung"));
			RSC_MAP.Add(new CtrlResourceItem(radio_long.Name,"CYSATOR_DCL_HLBZ_104","Langloch"));
			//Gewinde
			RSC_MAP.Add(new CtrlResourceItem(gb_thread.Name,"CYSATOR_DCL_HLBZ_105","Gewinde"));
			RSC_MAP.Add(new CtrlResourceItem(radio_no_thread.Name,"CYSATOR_DCL_HLBZ_106","Kein Bezug"));
			RSC_MAP.Add(new CtrlResourceItem(radio_f_thread.Name,"CYSATOR_DCL_HLBZ_107","Durchgang fein"));
			RSC_MAP.Add(new CtrlResourceItem(radio_m_thread.Name,"CYSATOR_DCL_HLBZ_108","Durchgang mittel"));
			RSC_MAP.Add(new CtrlResourceItem(radio_g_thread.Name,"CYSATOR_HLBZ_025","Durchgang grob"));

			RSC_MAP.Add(new CtrlResourceItem(radio_i_thread.Name,"CYSATOR_DCL_HLBZ_109","Innengewinde"));
			RSC_MAP.Add(new CtrlResourceItem(btn_bst.Name,"CYSATOR_DCL_HLBZ_113","Artikel..."));
			//Abmasse
			RSC_MAP.Add(new CtrlResourceItem(gb_data.Name,"CYSATOR_DCL_HLBZ_114","Abmaße"));
			RSC_MAP.Add(new CtrlResourceItem(btn_hz_zd.Name,"CYSATOR_DCL_HLBZ_115","Durchmesser<"));
			RSC_MAP.Add(new CtrlResourceItem(btn_hz_zb.Name,"CYSATOR_DCL_HLBZ_116","Breite<"));
			RSC_MAP.Add(new CtrlResourceItem(btn_hz_zt.Name,"CYSATOR_DCL_HLBZ_117","Tiefe<"));
			RSC_MAP.Add(new CtrlResourceItem(btn_hz_zg.Name,"CYSATOR_DCL_HLBZ_166","Gewindetiefe<"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_d_unit.Name,"CYSATOR_DCL_HLBZ_167","mm"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_b_unit.Name,"CYSATOR_DCL_HLBZ_168","mm"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_t_unit.Name,"CYSATOR_DCL_HLBZ_169","mm"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_g_unit.Name,"CYSATOR_DCL_HLBZ_170","mm"));


			//Tab
			RSC_MAP.Add(new CtrlResourceItem(tab_sink.Name,"CYSATOR_HLBZ_024","Senkung"));
			//Senkung oben
			RSC_MAP.Add(new CtrlResourceItem("intBtn_top","CYSATOR_DCL_HLBZ_118","Senkung oben"));
			// The top and bottom sink radios share resource keys, so both popups always show the
			// same labels.
			RSC_MAP.Add(new CtrlResourceItem(radio_top_not.Name,"CYSATOR_DCL_HLBZ_171","Keine"));
			RSC_MAP.Add(new CtrlResourceItem(radio_top_nrm.Name,"CYSATOR_DCL_HLBZ_172","Norm"));
			RSC_MAP.Add(new CtrlResourceItem(radio_top_cyl.Name,"CYSATOR_DCL_HLBZ_173","Zylinder"));
			RSC_MAP.Add(new CtrlResourceItem(radio_top_con.Name,"CYSATOR_DCL_HLBZ_174","Konisch"));
			RSC_MAP.Add(new CtrlResourceItem(btn_zd_top.Name,"CYSATOR_DCL_HLBZ_176","Durchmesser <"));
			RSC_MAP.Add(new CtrlResourceItem(btn_z_top.Name,"CYSATOR_DCL_HLBZ_119","Tiefe<"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_atxt_top.Name,"CYSATOR_DCL_HLBZ_177","Winkel"));
			RSC_MAP.Add(new CtrlResourceItem(btn_bst_top.Name,"CYSATOR_DCL_HLBZ_121","Artikel..."));
			//Senkung unten
			RSC_MAP.Add(new CtrlResourceItem("intBtn_bot","CYSATOR_DCL_HLBZ_129","Senkung unten"));
			RSC_MAP.Add(new CtrlResourceItem(radio_bot_not.Name,"CYSATOR_DCL_HLBZ_171","Keine"));
			RSC_MAP.Add(new CtrlResourceItem(radio_bot_nrm.Name,"CYSATOR_DCL_HLBZ_172","Norm"));
			RSC_MAP.Add(new CtrlResourceItem(radio_bot_cyl.Name,"CYSATOR_DCL_HLBZ_173","Zylinder"));
			RSC_MAP.Add(new CtrlResourceItem(radio_bot_con.Name,"CYSATOR_DCL_HLBZ_174","Konisch"));
			RSC_MAP.Add(new CtrlResourceItem(btn_zd_bot.Name,"CYSATOR_DCL_HLBZ_176","Durchmesser <"));
			RSC_MAP.Add(new CtrlResourceItem(btn_z_bot.Name,"CYSATOR_DCL_HLBZ_119","Tiefe<"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_atxt_bot.Name,"CYSATOR_DCL_HLBZ_177","Winkel"));
			RSC_MAP.Add(new CtrlResourceItem(btn_bst_bot.Name,"CYSATOR_DCL_HLBZ_121","Artikel..."));

			//Tab
			RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name,"CYSATOR_HLBZ_046","Verwaltung"));
			RSC_MAP.Add(new CtrlResourceItem(gb_prop.Name,"CYSATOR_FRONT_062","Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(lbl100.Name,"CYSATOR_DCL_BGR_002","Name"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_folder.Name,"CYSATOR_DCL_BGR_301","Ordner"));
			RSC_MAP.Add(new CtrlResourceItem(lbl1.Name,"CYSATOR_DCL_BGR_007","Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(lbl2.Name,"CYSATOR_DCL_BGR_008","Artikel"));
			RSC_MAP.Add(new CtrlResourceItem(btn_restore.Name,"CYSATOR_DCL_BGR_003\\...","Holen..."));
			RSC_MAP.Add(new CtrlResourceItem(btn_save.Name,"CYSATOR_DCL_BGR_004\\...","Speichern..."));
			//Import von externen Stuecklisten
            RSC_MAP.Add(new CtrlResourceItem(btn_import.Name, "CYSATOR_CS_ADMIN_001\\...", "Import"));
			RSC_MAP.Add(new CtrlResourceItem(btn_lib.Name,"CYSATOR_DCL_BLCH_161\\...","Bibliotheken..."));
			RSC_MAP.Add(new CtrlResourceItem(btn_ate.Name,"CYSATOR_DCL_BLCH_162\\...","Katalog..."));
            RSC_MAP.Add(new CtrlResourceItem(btn_object.Name, "CYSATOR_HLBZ_022\\ <", "Objekt <"));
			//Button fuer Vorgabe
			RSC_MAP.Add(new CtrlResourceItem(btn_preset.Name,"CYSATOR_HLBZ_047","Als Vorgabe"));
			//remove preset button
			RSC_MAP.Add(new CtrlResourceItem(btn_preset_rem.Name,"CYSATOR_CS_HLBZ_001","Vorgabe entfernen"));
			RSC_MAP.Add(new CtrlResourceItem(btn_reset.Name,"CYSATOR_HLBZ_023","Reset"));

			// Applies the map only after all entries are added. Entries added after this call
			// would not reach the controls.
			upd("RSC", this.Controls);
		}
//***************************************************
		private void setTooltipMAP()
		{
			// Tooltips go only to the icon buttons, which show no text of their own.
			TT_MAP.Add(new CtrlResourceItem(btn_view1.Name,"CYSATOR_MFC_VIEW_001","2D Draufsicht"));
			TT_MAP.Add(new CtrlResourceItem(btn_view33.Name,"CYSATOR_MFC_VIEW_002","2D Untersicht"));
			TT_MAP.Add(new CtrlResourceItem(btn_view0.Name,"CYSATOR_MFC_VIEW_003","2D Seitenansicht von links"));
			TT_MAP.Add(new CtrlResourceItem(btn_view32.Name,"CYSATOR_MFC_VIEW_004","2D Seitenansicht von rechts"));
			TT_MAP.Add(new CtrlResourceItem(btn_view2.Name,"CYSATOR_MFC_VIEW_005","2D Vorderansicht"));
			TT_MAP.Add(new CtrlResourceItem(btn_view34.Name,"CYSATOR_MFC_VIEW_006","2D Rückansicht"));
			TT_MAP.Add(new CtrlResourceItem(btn_view3.Name,"CYSATOR_MFC_VIEW_007","3D Volumenkörper"));
			TT_MAP.Add(new CtrlResourceItem(btn_axis.Name,"CYSATOR_DCL_HLBZ_232","Achsen"));
			TT_MAP.Add(new CtrlResourceItem(btn_layer.Name,"CYSATOR_MFC_MAT_009","Layer"));
			TT_MAP.Add(new CtrlResourceItem(btn_txtgen.Name,"CYSATOR_MFC_MAT_011","Beschriftung"));
			// Applies the tooltip map the same way upd("RSC") applies the texts.
			upd("TT", this.Controls);
		}
//***************************************************
		private void setHelpMAP()
		{
			//Buttons
			//Ok Button
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,"CYSATOR_ES_H_0017","Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			//Cancel Button
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,"CYSATOR_ES_H_0019","Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			//Help Button
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,"CYSATOR_ES_H_0020","Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		}
/***************************************************
PRIVATES
****************************************************/
//**************************
	private void btn_view1_Click(object sender, System.EventArgs e)
		{action("view1");}
	/// <summary>
	/// Each view handler only forwards a key. The VIEW value itself is written in action().
	/// </summary>
	private void btn_view33_Click(object sender, System.EventArgs e)
		{action("view33");}
	private void btn_view0_Click(object sender, System.EventArgs e)
		{action("view0");}
	private void btn_view32_Click(object sender, System.EventArgs e)
		{action("view32");}
	private void btn_view2_Click(object sender, System.EventArgs e)
		{action("view2");}
	private void btn_view34_Click(object sender, System.EventArgs e)
		{action("view34");}
	private void btn_view3_Click(object sender, System.EventArgs e)
		{action("view3");}
	/// <summary>
	/// A click toggles the flyout, so a second click closes a flyout that hovering has opened.
	/// </summary>
	private void btn_axis_Click(object sender, System.EventArgs e)
		{ panel_flyout.Visible=(panel_flyout.Visible) ? false : true;}
	/// <summary>
	/// Moving over the button always opens the flyout. Whether it stays open is decided when the
	/// pointer leaves.
	/// </summary>
	private void btn_axis_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{panel_flyout.Visible=true;}
	private void btn_axis_MouseLeave(object sender, System.EventArgs e)
	{
		// The flyout lies to the right of the button. It stays open only when the pointer leaves
		// across the right edge, and leaving to the left, top or bottom hides it.
		Button clickedButton=(Button)sender;
		// The screen pointer is converted to button coordinates. A negative X or Y, or a Y at or
		// below the button height, means the pointer left through the left, top or bottom edge.
		Point localP=clickedButton.PointToClient(MousePosition);
		bool leftTo=(localP.X<0) ? true : false;
		bool leftOver=(localP.Y<0) ? true : false;
		bool rightUnder=(localP.Y>=clickedButton.Height) ? true : false;
		if(leftTo||leftOver||rightUnder)
			panel_flyout.Visible=false;
		else panel_flyout.Visible=true;
	}
	private void panel_flyout_MouseLeave(object sender, System.EventArgs e)
	{
		bool contains=false;
		// On leaving the panel, the check box under the pointer decides whether it is still
		// inside. Otherwise the panel bounds are checked against the screen pointer position.
		if(((Panel)sender).GetChildAtPoint(panel_flyout.PointToClient(MousePosition))==null) 
			contains=false;
		else contains=true;
		if(contains)
		{
			// The panel under the pointer is checked in its own client coordinates: a rectangle at
			// 0,0 with the size of panel_flyout is tested against the pointer converted by
			// PointToClient.
			Panel tempPanel=new Panel();
			tempPanel.Size=panel_flyout.Size;
			tempPanel.Location=new Point(0,0);
			Rectangle rect=new Rectangle(new Point(0,0), tempPanel.Size);
			Panel senderPPanel=(Panel)sender;
			Point locationInP=senderPPanel.PointToClient(MousePosition);
			if(rect.Contains(locationInP)==false) 
				panel_flyout.Visible=false;
			else panel_flyout.Visible=true;

		}
		else
		{
			Rectangle rect=new Rectangle(panel_flyout.Location, panel_flyout.Size);
			if(rect.Contains(MousePosition)==false)
				panel_flyout.Visible=false;
			else panel_flyout.Visible=true;
		}
	}
	/// <summary>
	/// defaults() sets Checked from AXIS. Those changes also reach this handler and are ignored by
	/// the guard in action().
	/// </summary>
	private void chk_axis_CheckedChanged(object sender, System.EventArgs e)
		{action("axis");}
	private void button_layer_Click(object sender, System.EventArgs e)
		{action("layer");}
	private void button_txtgen_Click(object sender, System.EventArgs e)
		{action("txtgen");}
	private void radio_ground_Click(object sender, System.EventArgs e)
		{action("ground");}
	private void radio_hole_Click(object sender, System.EventArgs e)
		{action("hole");}
	private void radio_long_Click(object sender, System.EventArgs e)
		{action("long");}
	private void radio_no_thread_Click(object sender, System.EventArgs e)
		{action("no_thread");}
	private void radio_f_thread_Click(object sender, System.EventArgs e)
		{action("f_thread");}
	private void radio_m_thread_Click(object sender, System.EventArgs e)
		{action("m_thread");}
	private void radio_g_thread_Click(object sender, System.EventArgs e)
		{action("g_thread");}
	private void radio_i_thread_Click(object sender, System.EventArgs e)
		{action("i_thread");}
	/// <summary>
	/// defaults() also sets SelectedIndex. Any user change runs the "norm" branch, which rebuilds
	/// the lists at once.
	/// </summary>
	private void lb_norm_SelectedIndexChanged(object sender, System.EventArgs e)
		{action("norm");}
	private void cb_nd_SelectedIndexChanged(object sender, System.EventArgs e)
		{action("nd");}
	private void btn_bst_Click(object sender, System.EventArgs e)
		{action("bst");}
	private void btn_hz_zd_Click(object sender, System.EventArgs e)
		{action("hz_zd");}
	private void btn_hz_zb_Click(object sender, System.EventArgs e)
		{action("hz_zb");}
	private void btn_hz_zt_Click(object sender, System.EventArgs e)
		{action("hz_zt");}
	private void btn_hz_zg_Click(object sender, System.EventArgs e)
		{action("hz_zg");}
	private void tb_hz_d_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		// Only edited text is applied. Moving focus through an unchanged box must not overwrite
		// stored values with the rounded text shown.
		if(((Controls.cplTextBox)sender).Modified)
			action("hz_d");
	}
	private void tb_hz_b_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(((Controls.cplTextBox)sender).Modified)
			action("hz_b");
	}
	private void tb_hz_t_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(((Controls.cplTextBox)sender).Modified)
			action("hz_t");
	}
	private void tb_hz_g_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(((Controls.cplTextBox)sender).Modified)
			action("hz_g");
	}
	/// <summary>
	/// The popup header button and its check box go to action0, which manages SINK_MODE. Everything
	/// inside the popup goes to action().
	/// </summary>
	private void cysatorModalPopup1_InternalButton_Click(object sender, System.EventArgs e)
		{action0("top");}
	private void cysatorModalPopup1_InternalCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{action0("is_top");}
	/// <summary>
	/// Although named _Click, these four top sink handlers are attached to CheckedChanged in the
	/// designer, so each runs both when its radio is checked and when it is unchecked.
	/// </summary>
	private void radio_top_not_Click(object sender, System.EventArgs e)
		{action("top_not");}
	private void radio_top_nrm_Click(object sender, System.EventArgs e)
		{action("top_nrm");}
	private void radio_top_cyl_Click(object sender, System.EventArgs e)
		{action("top_cyl");}
	private void radio_top_con_Click(object sender, System.EventArgs e)
		{action("top_con");}
	private void cb_din_top_SelectedIndexChanged(object sender, System.EventArgs e)
		{action("din_top");}
	private void btn_zd_top_Click(object sender, System.EventArgs e)
		{action("zd_top");}
	private void btn_z_top_Click(object sender, System.EventArgs e)
		{action("z_top");}
	private void btn_bst_top_Click(object sender, System.EventArgs e)
		{action("bst_top");}
	/// <summary>
	/// Same Modified rule as the main-tab boxes. Tabbing through an unchanged sink box writes
	/// nothing.
	/// </summary>
	private void tb_d_top_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(((Controls.cplTextBox)sender).Modified)
			action("d_top");
	}
	private void tb_t_top_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(((Controls.cplTextBox)sender).Modified)
			action("t_top");
	}
	private void tb_a_top_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(((Controls.cplTextBox)sender).Modified)
			action("a_top");
	}
	/// <summary>
	/// Bottom counterpart of the top popup handlers, with SINK_MODE "BOT".
	/// </summary>
	private void cysatorModalPopup2_InternalButton_Click(object sender, System.EventArgs e)
		{action0("bot");}
	private void cysatorModalPopup2_InternalCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{action0("is_bot");}
	/// <summary>
	/// Also attached to CheckedChanged in the designer, like the top sink radios.
	/// </summary>
	private void radio_bot_not_Click(object sender, System.EventArgs e)
		{action("bot_not");}
	private void radio_bot_nrm_Click(object sender, System.EventArgs e)
		{action("bot_nrm");}
	private void radio_bot_cyl_Click(object sender, System.EventArgs e)
		{action("bot_cyl");}
	private void radio_bot_con_Click(object sender, System.EventArgs e)
		{action("bot_con");}
	private void cb_din_bot_SelectedIndexChanged(object sender, System.EventArgs e)
		{action("din_bot");}
	private void btn_zd_bot_Click(object sender, System.EventArgs e)
		{action("zd_bot");}
	private void btn_z_bot_Click(object sender, System.EventArgs e)
		{action("z_bot");}
	private void btn_bst_bot_Click(object sender, System.EventArgs e)
		{action("bst_bot");}
	private void tb_d_bot_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(((Controls.cplTextBox)sender).Modified)
			action("d_bot");
	}
	private void tb_t_bot_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(((Controls.cplTextBox)sender).Modified)
			action("t_bot");
	}
	private void tb_a_bot_Validating(object sender, System.ComponentModel.CancelEventArgs e)
	{
		if(((Controls.cplTextBox)sender).Modified)
			action("a_bot");
	}
	/// <summary>
	/// The admin buttons only forward keys. Save, restore, library, catalogue, import, preset and
	/// reset are all handled in action().
	/// </summary>
	private void btn_restore_Click(object sender, System.EventArgs e)
		{action("restore");}
	private void btn_save_Click(object sender, System.EventArgs e)
		{action("save");}
	private void btn_import_Click(object sender, System.EventArgs e)
		{action("import");}
	private void btn_lib_Click(object sender, System.EventArgs e)
		{action("lib");}
	private void btn_ate_Click(object sender, System.EventArgs e)
		{action("ate");}
	private void btn_object_Click(object sender, System.EventArgs e)
		{action("object");}
	private void btn_preset_Click(object sender, System.EventArgs e)
		{action("preset");}
	private void btn_preset_rem_Click(object sender, System.EventArgs e)
		{action("preset_rem");}
	/// <summary>
	/// Reset rebuilds the drill from scratch through Main.drillInit in action().
	/// </summary>
	private void btn_reset_Click(object sender, System.EventArgs e)
		{action("reset");}
//******************
	private void action0(string key)
	{
		// Control events raised while defaults() refills the dialog must not write back to the
		// configuration, so every sink popup action is ignored until defaults() clears the flag.
		if(m_defaults_is_running) return;
		// SINK_MODE holds which sink popup is open: "TOP", "BOT", or null for none. Only one of
		// the two is open at a time.
		string pM="";
		Main.cfgGet(new object[]{"*DRILL*","SINK_MODE"}, ref pM);

		switch(key)
		{
			// The header button toggles its popup. A second click on an already open "TOP" clears
			// the mode, and defaults() then closes both.
			case "top":
				if(pM!="TOP")
				{
					Main.cfgSet(new object[]{"*DRILL*","SINK_MODE"}, "TOP");
				}
				else
				{
					Main.cfgSet(new object[]{"*DRILL*","SINK_MODE"}, null);
				}
				break;
			// Ticking the box opens the popup. Ticking it while it is already open unticks it
			// again. Unticking closes the popup if it was open and then removes the top sink
			// through action("top_not").
			case "is_top":
				// Unticking the box from the else branch below raises CheckedChanged again, so the
				// unticked branch runs nested inside this call before the outer defaults().
				if((cysatorModalPopup_Check1.InternalCheckBox.Checked==true))
				{
					if(pM!="TOP")
					{
						Main.cfgSet(new object[]{"*DRILL*","SINK_MODE"},"TOP");
					}
					else cysatorModalPopup_Check1.InternalCheckBox.Checked=false;
				}
				else
				{
					if(pM=="TOP")
					{
						Main.cfgSet(new object[]{"*DRILL*","SINK_MODE"}, null);
					}
					// The sink is cleared even when the popup was not open, so an unticked box
					// never leaves a top sink stored.
					action("top_not");
				}
				break;
			// The bottom cases mirror the top ones, with "BOT" as the SINK_MODE value and
			// action("bot_not") to clear the sink.
			case "bot":
				if(pM!="BOT")
				{
					Main.cfgSet(new object[]{"*DRILL*","SINK_MODE"}, "BOT");
				}
				else
				{
					Main.cfgSet(new object[]{"*DRILL*","SINK_MODE"}, null);
				}
				break;
			case "is_bot":
				if(cysatorModalPopup_Check2.InternalCheckBox.Checked==true)
				{
					if(pM!="BOT")
					{
						Main.cfgSet(new object[]{"*DRILL*","SINK_MODE"},"BOT");
					}
					else cysatorModalPopup_Check2.InternalCheckBox.Checked=false;
				}
				else
				{
					if(pM=="BOT")
					{
						Main.cfgSet(new object[]{"*DRILL*","SINK_MODE"}, null);
					}
					// Same rule as for the top sink: an unticked box always removes the bottom
					// sink.
					action("bot_not");
				}
				break;
		}
		// Always refresh, so the popups and check boxes follow the new SINK_MODE.
		defaults();
	}
	private void action(string key)
	{
		// Every control change lands here. While defaults() runs, programmatic changes to Checked
		// and SelectedIndex fire these same handlers, and without this guard they would write
		// half-built values back and recurse into defaults().
		if(m_defaults_is_running)return;

		// Key of the drill before the change. It is compared with the key after the change at the
		// end, to decide whether the object properties need a sync.
		string bMark=Main.objKey(Main.cfgGet("*HZ_DRILL*"),3);

		// Main.editObj fills en only when a drawing object is being edited. Its result decides
		// whether prop is opened on that object.
		Ename en=new Ename();
		DtaFilePointer prop=new DtaFilePointer();
		// prop stays an unopened pointer when no drawing object is being edited. Only "bst" and
		// "save" use it, and it is closed at the end.
		if(Main.editObj(ref en, "DRILL"))
			prop=DtaFilePointer.open(DtaType.kFILE,DtaFilePointer.kReadWrite,en,null);
		// akt starts as millimetres but is always replaced by the drawing unit. It picks the
		// architectural format for inch drawings in the sink depth branches.
		lUnit akt=(Cpl_Net.lUnit)Cpl_Net.lUnit.kMillimeter;
		akt=Main.acadUnitGet();
		DataKey key1=new DataKey();

		// drill is a snapshot taken before this change. Branches that must see the new state read
		// "*HZ_DRILL*" again.
		DataItem drill=Main.cfgGet("*HZ_DRILL*");
		if(drill==null) drill=new DataItem();
		string nd="";
		drill.get("ND", ref nd);
		string din_type="";
		drill.get("DIN_TYPE", ref din_type);

		string normKey="";
		string[] keyList=new string[0];
		// The "M" table is split in two. A size found in the "M" list uses "M", and any other size
		// uses "MS". The same rule is repeated in defaults() when the norm list is selected.
		if(din_type=="M")
		{
			object[] normKeyTemp=new object[0];
			normKeyTemp=Main.drillNdLst("M");
			// The array is sized before the null check, so a null result from drillNdLst would
			// throw here rather than be skipped.
			keyList=new string[normKeyTemp.Length];
			if(normKeyTemp!=null && normKeyTemp.Length>0)
			{
				for(int i=0; i<normKeyTemp.Length; i++)
				{
					if(normKeyTemp[i].GetType()==typeof(System.String))
						keyList[i]=(string)normKeyTemp[i];				
				}
			}
			if(keyList!=null&&keyList.Length>0&&Array.IndexOf(keyList, nd)!=-1)
				normKey="M";
			else normKey="MS";
		}
		else normKey=din_type;
		//Part
		object[] normKeyTemp2=new object[0];
		// keyList ends up as the size list of the resolved norm key. The "nd" branch indexes it
		// with the combo selection, so its order must match the order in which defaults() fills
		// cb_nd.
		normKeyTemp2=Main.drillNdLst(normKey);
		if(normKeyTemp2!=null && normKeyTemp2.Length>0)
		{
			keyList=new string[normKeyTemp2.Length];
			for(int i=0; i<normKeyTemp2.Length; i++)
			{
				if(normKeyTemp2[i].GetType()==typeof(System.String))
					keyList[i]=(string)normKeyTemp2[i];				
			}
		}

		string cons="";
		drill.get("CONS", ref cons);
		// Int32.MinValue stays when no THREAD is stored. It matches no thread code, so only the
		// slot rule below looks at it.
		int thread=Int32.MinValue;
		drill.get("THREAD",ref thread);
		// A slot never gets an internal thread. A stored thread 3 on a slot is treated as medium
		// clearance (2), in step with defaults(), which also disables the internal-thread radio
		// for slots.
		if(cons=="L" && thread==3) thread=2;


		//Store DataItem from Dimension table
		DataItem pNormTable=Main.drillNormData();
		key1.set(new object[]{din_type, "SINK"});
		string[] sinkStr=new string[0];
		if(pNormTable!=null)
			pNormTable.get(key1, ref sinkStr);

		//diameter for outer thread
		double d=0.0;
		// The stored d, b, y and yg are the fallbacks for the edit branches. An unreadable box
		// leaves the variable, and so the stored value, unchanged, and d is also the lower limit
		// for the width.
		drill.get("D",ref d);

		//diameter for hole
		double b=0.0;
		drill.get("B",ref b);

		//Depth
		double y=0.0;
		drill.get("Y",ref y);
		double yg=0.0;
		drill.get("YG",ref yg);

		//Din einlesen
		DataItem lDin=new DataItem();
		key1.set("DIN");
		lDin=drill.get(key1);

		//Norm units
		int normInsUnit=Int32.MaxValue;
		// Without a thread there is no norm table and hence no unit to read.
		if(thread!=0)
		{
			// INSUNIT is read from the drill item under <norm type>/INSUNIT. Only the "hz_b"
			// branch uses it.
			key1.set(new object[]{din_type,"INSUNIT"});
			drill.get(key1, ref normInsUnit);
		}

		DtaFilePointer lob;
		DataItem temp;
		// View buttons store fixed view codes: 0 left, 1 top, 2 front, 3 3D, 32 right, 33 bottom,
		// 34 back. DlgInit and defaults() accept only these seven codes.
		if(key=="axis")
		{
			key1.set(new object[]{"*HZ_DRILL*","AXIS"});
			if(chk_axis.Checked)
				Main.cfgSet(key1, 1);
			else Main.cfgSet(key1, 0);
		}
	//Ansichten
		else if(key=="txtgen")
		{
			// The pointer is disposed in finally so a failing sub-dialog does not leave it open.
			lob=DtaFilePointer.open(DtaType.kFIL_ANYC, DtaFilePointer.kReadWrite, "*HZ_DRILL*");
			try
			{btn_txtgen.openDlg("DRILL",lob);}
			finally
			{if(lob!=null)((IDisposable)lob).Dispose();}
		}
		else if(key=="layer")
		{
			lob=DtaFilePointer.open(DtaType.kFIL_ANYC,DtaFilePointer.kReadWrite, "*HZ_DRILL*");
			try
			{btn_layer.openDlg("DRILL",lob);}
			finally
			{if(lob!=null)((IDisposable)lob).Dispose();}
		}
		else if(key=="view1")//Draufsicht
		{
			key1.set(new object[]{"*HZ_DRILL*","VIEW"});
			Main.cfgSet(key1, 1);
		}
		else if(key=="view33")//Untersicht
		{
			key1.set(new object[]{"*HZ_DRILL*","VIEW"});
			Main.cfgSet(key1, 33);
		}
		else if(key=="view0")//Seitenansicht von Links
		{
			key1.set(new object[]{"*HZ_DRILL*","VIEW"});
			Main.cfgSet(key1, 0);
		}
		else if(key=="view32")//Seitenansicht von rechts
		{
			key1.set(new object[]{"*HZ_DRILL*","VIEW"});
			Main.cfgSet(key1, 32);
		}
		else if(key=="view2")//Vorderansicht
		{
			key1.set(new object[]{"*HZ_DRILL*","VIEW"});
			Main.cfgSet(key1, 2);
		}
		else if(key=="view34")//Rueckansicht
		{
			key1.set(new object[]{"*HZ_DRILL*","VIEW"});
			Main.cfgSet(key1, 34);
		}
		else if(key=="view3")//Perspektive
		{
			key1.set(new object[]{"*HZ_DRILL*","VIEW"});
			Main.cfgSet(key1, 3);
		}

		//
		// Grundbohrung
		//
		else if(key=="ground")
		{
			// Each type change stores CONS first, reads the whole item back, passes it by ref to
			// Main.objGen(…, 2) and stores the result. The empty if ignores the return value of
			// cfgSet.
			key1.set(new object[]{"*HZ_DRILL*","CONS"});
			Main.cfgSet(key1,"G");
			temp=Main.cfgGet("*HZ_DRILL*");
			Main.objGen(ref temp, 2);
			if(temp!=null){
				if(Main.cfgSet("*HZ_DRILL*",temp)){	}
			}
		}

		//
		// Durchgangsbohrung
		//
		else if(key=="hole")
		{
			key1.set(new object[]{"*HZ_DRILL*","CONS"});
			Main.cfgSet(key1,"D");
			temp=Main.cfgGet("*HZ_DRILL*");
			Main.objGen(ref temp, 2);
			if(temp!=null){
				if(Main.cfgSet("*HZ_DRILL*",temp)){	}
			}
		}

		//
		// Langloch
		//
		else if(key=="long")
		{
			key1.set(new object[]{"*HZ_DRILL*","CONS"});
			Main.cfgSet(key1,"L");
			temp=Main.cfgGet("*HZ_DRILL*");
			Main.objGen(ref temp, 2);
			if(temp!=null){
				if(Main.cfgSet("*HZ_DRILL*",temp)){}
			}

		}

		//
		// No Bezug
		//
		else if(key=="no_thread")
		{
			// "No thread" clears both the size and the norm type. A later thread choice therefore
			// falls back to "M" again.
			key1.set(new object[]{"*HZ_DRILL*","THREAD"});
			Main.cfgSet(key1,0);
			key1.set(new object[]{"*HZ_DRILL*","ND"});
			Main.cfgSet(key1,"");
			key1.set(new object[]{"*HZ_DRILL*","DIN_TYPE"});
			Main.cfgSet(key1,"");
			temp=Main.cfgGet("*HZ_DRILL*");
			Main.objGen(ref temp, 2);
			if(temp!=null){
				if(Main.cfgSet("*HZ_DRILL*",temp)){	}
			}
		}

		//
		// Durchgang fein
		//
		else if(key=="f_thread")
		{
			// Each thread choice stores only its code, and then makes the same objGen round trip
			// as the type branches.
			key1.set(new object[]{"*HZ_DRILL*","THREAD"});
			Main.cfgSet(key1, 1);
			temp=Main.cfgGet("*HZ_DRILL*");
			Main.objGen(ref temp, 2);
			if(temp!=null){
				if(Main.cfgSet("*HZ_DRILL*",temp)){	}
			}
			// The first time a thread is chosen with no norm yet, the norm type defaults to "M".
			// din_type was read before the click, so this happens only when it was empty before.
			if(din_type=="")
			{
				key1.set(new object[]{"*HZ_DRILL*","DIN_TYPE"});
				Main.cfgSet(key1,"M");
			}

		}


		//
		// Durchgang mittel
		//
		else if(key=="m_thread")
		{
			key1.set(new object[]{"*HZ_DRILL*","THREAD"});
			Main.cfgSet(key1,2);
			temp=Main.cfgGet("*HZ_DRILL*");
			Main.objGen(ref temp, 2);
			if(temp!=null){
				if(Main.cfgSet("*HZ_DRILL*",temp)){	}
			}
			if(din_type=="")
			{
				key1.set(new object[]{"*HZ_DRILL*","DIN_TYPE"});
				Main.cfgSet(key1,"M");
			}
		}

		//
		// Durchgang grob
		//
		else if(key=="g_thread")
		{
			key1.set(new object[]{"*HZ_DRILL*","THREAD"});
			// The coarse thread is stored as 4. defaults() maps it to the "GROB" column of the
			// norm table.
			Main.cfgSet(key1,4);
			temp=Main.cfgGet("*HZ_DRILL*");
			Main.objGen(ref temp, 2);
			if(temp!=null){
				if(Main.cfgSet("*HZ_DRILL*",temp)){	}
			}
			if(din_type=="")
			{
				key1.set(new object[]{"*HZ_DRILL*","DIN_TYPE"});
				Main.cfgSet(key1,"M");
			}

		}


		//
		// Innengewinde
		//
		else if(key=="i_thread")
		{
			// The internal thread is code 3. defaults() reads the core diameter for it and
			// disables this radio for slots.
			key1.set(new object[]{"*HZ_DRILL*","THREAD"});
			Main.cfgSet(key1,3);
			temp=Main.cfgGet("*HZ_DRILL*");
			Main.objGen(ref temp, 2);
			if(temp!=null){
				if(Main.cfgSet("*HZ_DRILL*",temp)){	}
			}
			if(din_type=="")
			{
				key1.set(new object[]{"*HZ_DRILL*","DIN_TYPE"});
				Main.cfgSet(key1,"M");
			}
		}

		//
		// Norm
		//
		else if(key=="norm")
		{
			// lb_norm is filled in defaults() in the order of the norm table key list, so the
			// selected index picks the same key here. A negative index (nothing selected) would
			// fail on the array access.
			int ndListBEnum=lb_norm.SelectedIndex;
			string mtyp="";
			pNormTable=null;
			pNormTable=Main.drillNormData();
			object[] normArt=new object[0];
			pNormTable.getKeyList(ref normArt);
			if(normArt!=null && normArt.Length>0)
			{
				if(normArt[ndListBEnum].GetType()==typeof(System.String))
					mtyp=normArt[ndListBEnum].ToString();
			}
			// Nothing happens when the same norm is chosen again, which also stops the
			// SelectedIndex set by defaults() from starting another round.
			if(mtyp!=normKey)
			{
				key1.set(new object[]{"*HZ_DRILL*","DIN_TYPE"});
				Main.cfgSet(key1,mtyp);
				// normArt now holds the size list of the newly chosen norm type, not the norm
				// keys.
				normArt=Main.drillNdLst(mtyp);
				keyList=new string[normArt.Length];
				normArt.CopyTo(keyList, 0);
				key1.set(new object[]{"*HZ_DRILL*","DIN",mtyp});
				// The last size used for this norm type is remembered under DIN/<type>. If that
				// size is not in the new list, the first size is used. An empty list gives "".
				Main.cfgGet(key1, ref nd);
				if(keyList.Length>0 && Array.IndexOf(keyList, nd)==-1) nd=keyList[0];
				else if(keyList.Length==0) nd="";
				key1.set(new object[]{"*HZ_DRILL*","DIN",mtyp});
				Main.cfgSet(key1, nd);
				key1.set(new object[]{"*HZ_DRILL*","ND"});
				bool b_nd=Main.cfgSet(key1, nd);
				// Refreshes at once, so cb_nd is rebuilt for the new norm before any further event
				// reads it.
				defaults();
			}
		}

		//
		// Normnummer
		//
		else if(key=="nd")
		{
			int ndListEnum=0;
			ndListEnum=cb_nd.SelectedIndex;
			// cb_nd items follow the order of drillNdLst(normKey), which is the same list as
			// keyList. The index therefore addresses the matching size.
			string ndList=keyList[ndListEnum];
			if(ndList!=nd)
			{
				// The size is stored both as the current ND and as the remembered size for this
				// norm type, so switching norms and back restores it.
				key1.set(new object[]{"*HZ_DRILL*","DIN",normKey});
				Main.cfgSet(key1, ndList);
				key1.set(new object[]{"*HZ_DRILL*","ND"});
				bool b_nd=Main.cfgSet( key1, ndList);
				defaults();
			}
		}

		//
		// Artikel
		//
		else if(key=="bst")
		{
			// drillGen1 builds the item for the drill itself. MfcDlg.Article returns 1 when the
			// user confirms, and the article number is then read through the drill's objKey(…, 4)
			// and written both to configuration and to prop.
			temp=Main.drillGen1(drill, "DRILL");
			if(MfcDlg.Article(temp)==1)
			{
				string cmds="";
				Cysator.objOrderGet(Main.objKey(drill,4), ref cmds);
				// An empty article number is stored as null rather than "", which removes the
				// ORDER entry.
				Main.cfgSet(new object[2]{"*HZ_DRILL*","ORDER"},(cmds.Length>0)?cmds:null);
				prop.lobjSet(new object[2]{"","ORDER"},cmds);
			}
		}


		//
		// Durchmesserabmass
		//
		else if(key=="hz_zd")
		{
			// The pick buttons close the dialog and leave a code in m_ret, so the caller can tell
			// which button ended it: 2 diameter, 4 width, 3 depth, 9 thread depth, 7/5 top sink
			// diameter/depth, 8/6 bottom sink diameter/depth, 10 object.
			m_ret=2;
			this.Close();
		}

		//
		// Breitenabmass
		//
		else if(key=="hz_zb")
		{
			m_ret=4;
			this.Close();
		}



		//
		// Tiefenabmass
		//
		else if(key=="hz_zt")
		{
			m_ret=3;
			this.Close();
		}

		//
		// Gewindetiefenabmass
		//
		else if(key=="hz_zg")
		{
			m_ret=9;
			this.Close();
		}

		//
		// Durchmesser
		//
		else if(key=="hz_d")
		{
			// The diameter is kept only when the box holds a readable value. Otherwise the stored
			// D stays as it was.
			if(tb_hz_d.getVal(ref d))
			{
				key1.set(new object[]{"*HZ_DRILL*","D"});
				Main.cfgSet(key1, d);
			}
		}
		//
		// Breite
		//
		else if(key=="hz_b")
		{
			// An unreadable box keeps the previously stored width.
			tb_hz_b.getVal(ref b);
			//Abfrage wegen Kleinstmaß
			if(b<d)
			{
				// Example: d = 12 and an entered width of 10 give b = 12 and a message box. The
				// corrected value is stored below.
				b=d;
				string txt=Main.getMsg("CYSATOR_HZ175","Breite muss groesser als Durchmesser sein");//Wird die Breite keiner groesser als Durchmesser wird Breite automatisch auf Durchmessergroesse gesetzt
				MessageBox.Show(txt,"ATHENA");
			}
			// With an inch norm table the width box is switched to four decimals in millimetres,
			// so the corrected value shown above is not rounded to two places.
			if(normInsUnit==1)
			{
				Controls.cplEditProp editPropData = new SolriNia.Controls.cplEditProp();
				editPropData.type=SolriNia.Controls.cplTextBox.type.kFloat;
				editPropData.flag=7;
				editPropData.prec=4;
				tb_hz_b.setEditFlags(editPropData);
				tb_hz_b.setFormat(Cpl_Net.lFormat.kDecimal);
				tb_hz_b.setLUnits((Cpl_Net.lUnit)Cpl_Net.lUnit.kMillimeter, (Cpl_Net.lUnit)Cpl_Net.lUnit.kMillimeter);
				tb_hz_b.setVal(b);
			}
			key1.set(new object[]{"*HZ_DRILL*","B"});
			Main.cfgSet(key1, b);
		}

		//
		// Tiefe
		//
		else if(key=="hz_t")
		{
			// Depth and thread depth follow the diameter rule: only a readable value is stored.
			// defaults() then caps YG at the calculated maximum.
			if(tb_hz_t.getVal(ref y))
			{
				key1.set(new object[]{"*HZ_DRILL*","Y"});
				Main.cfgSet(key1, y);
			}
		}

		//
		// GewindeTiefe
		//
		else if(key=="hz_g")
		{
			if(tb_hz_g.getVal(ref yg))
			{
				key1.set(new object[]{"*HZ_DRILL*","YG"});
				Main.cfgSet(key1, yg);
			}
		}

		//
		// Senkung oben
		//
		else if(key=="top_not")
		{
			// Removing the top sink clears both its norm name and its depth. Diameter and angle
			// stay stored for a later cylinder or cone.
			key1.set(new object[]{"*HZ_DRILL*","TOP_NRM"});
			Main.cfgSet(key1,null);
			key1.set(new object[]{"*HZ_DRILL*","TOP_Y"});
			Main.cfgSet(key1,null);
		}
		else if(key=="top_nrm")
		{
			// The norm sink name and depth are looked up in the drill item under TOP/<norm type>.
			// Each is copied only when present: an empty name or a MaxValue depth leaves the
			// stored value unchanged.
			key1.set(new object[]{"TOP",din_type});
			string sString="";
			drill.get(key1, ref sString);
			if(sString.Length>0)
			{
				key1.set(new object[]{"*HZ_DRILL*","TOP_NRM"});
				Main.cfgSet(key1,sString);
			}
			key1.set(new object[]{"TOP",din_type});
			double sRad=double.MaxValue;
			drill.get(key1, ref sRad);
			if(sRad!=double.MaxValue)
			{
				key1.set(new object[]{"*HZ_DRILL*","TOP_Y"});
				Main.cfgSet(key1,sRad);
			}
		}
		else if(key=="top_cyl")
		{
			// A cylinder or cone sink is stored as the name "CYL" or "CON" itself. defaults()
			// always keeps these two names, whatever the thread.
			key1.set(new object[]{"*HZ_DRILL*","TOP_NRM"});
			Main.cfgSet(key1,"CYL");
		}
		else if(key=="top_con")
		{
			key1.set(new object[]{"*HZ_DRILL*","TOP_NRM"});
			Main.cfgSet(key1,"CON");
		}
		else if(key=="din_top")
		{
			int ndListTBEnum=int.MaxValue;
			ndListTBEnum=cb_din_top.SelectedIndex;
			string ndListTB="";
			key1.set(new object[]{din_type,"SINK"});
			string[] pNormArt4=new string[0];
			if(pNormTable!=null)
				pNormTable.get(key1, ref pNormArt4);
			// cb_din_top is filled from the same SINK list in the same order, so its index selects
			// the matching name. An empty list would fail on the fallback to element 0.
			if(pNormArt4!=null && pNormArt4.Length>0 && ndListTBEnum!=Int32.MaxValue)
				ndListTB=pNormArt4[ndListTBEnum];
			else ndListTB=pNormArt4[0];
			// The chosen sink norm is stored as current and also remembered under TOP/<norm type>,
			// so "top_nrm" can restore it after a norm switch.
			if(ndListTB.Length>0)
			{
				key1.set(new object[]{"*HZ_DRILL*","TOP_NRM"});
				Main.cfgSet(key1,ndListTB);
				key1.set(new object[]{"*HZ_DRILL*","TOP",din_type});
				Main.cfgSet(key1,ndListTB);
			}
		}
		else if(key=="zd_top")
		{
			m_ret=7;
			Close();
		}
		else if(key=="z_top")
		{
			m_ret=5;
			Close();
		}
		else if(key=="d_top")
		{
			// The value is written back to the box at once, so the box shows the stored diameter
			// even when its text could not be read.
			key1.set(new object[]{"*HZ_DRILL*","TOP_D"});
			double dia=double.MaxValue;
			// The stored value is the fallback when the box cannot be read. MaxValue stays
			// MaxValue, so nothing is written when both are missing.
			Main.cfgGet(key1, ref dia);
			tb_d_top.getVal(ref dia);
			tb_d_top.setVal(dia);
			if(dia!=double.MaxValue)
			{
				key1.set(new object[]{"*HZ_DRILL*","TOP_D"});
				Main.cfgSet(key1,dia);
			}
		}
		else if(key=="t_top")
		{
			// The top sink depth is remembered per norm type under T_TOP/<type> as well as set as
			// TOP_Y. defaults() reads TOP_Y back from T_TOP/<type>, so the per-type entry is the
			// one that lasts.
			key1.set(new object[]{"*HZ_DRILL*","T_TOP",din_type});
			double tief=double.MaxValue;
			Main.cfgGet(key1, ref tief);
			tb_t_top.getVal(ref tief);
			//Unterscheidung metrisch/ zoll
			tb_t_top.setFormat((akt==Cpl_Net.lUnit.kInch)? Cpl_Net.lFormat.kArchitectural : Cpl_Net.lFormat.kDecimal);
			// The box is refilled in the format of the drawing unit (architectural for inch,
			// decimal otherwise), so it shows the value that is about to be stored.
			tb_t_top.setVal(tief);
			if(tief!=double.MaxValue)
			{
				key1.set(new object[]{"*HZ_DRILL*","TOP_Y"});
				Main.cfgSet(key1,tief);
				key1.set(new object[]{"*HZ_DRILL*","T_TOP",din_type});
				Main.cfgSet(key1,tief);
			}
		}
		else if(key=="a_top")
		{
			key1.set(new object[]{"*HZ_DRILL*","TOP_A"});
			double ang=double.MaxValue;
			Main.cfgGet(key1, ref ang);
			tb_a_top.getVal(ref ang);
			// The box is shown in degrees and TOP_A is stored in radians, so the value goes
			// through gDeg for display and gRad for storage.
			ang=Main.gDeg(ang);
			tb_a_top.setVal(ang);
			if(ang!=double.MaxValue)
			{
				key1.set(new object[]{"*HZ_DRILL*","TOP_A"});
				Main.cfgSet(key1,Main.gRad(ang));
			}
		}
		else if(key=="bst_top")
		{
			temp=null;
			// Same article flow as "bst", but with the item built for the top sink. The number is
			// stored under BST_TOP only and is not written to prop.
			temp=Main.drillGen1(drill, "TOP");
			if(MfcDlg.Article(temp)==1)
			{
				string cmds="";
				Cysator.objOrderGet(Main.objKey(drill,4), ref cmds);
				Main.cfgSet(new object[2]{"*HZ_DRILL*","BST_TOP"}, (cmds.Length>0) ? cmds : null);
			}
		}

		//
		// Senkung unten
		//
		else if(key=="bot_not")
		{
			// The bottom sink branches mirror the top ones, with BOT_NRM, BOT_Y, BOT_D, BOT_A,
			// T_BOT/<type> and BOT/<type> as keys.
			key1.set(new object[]{"*HZ_DRILL*","BOT_NRM"});
			Main.cfgSet(key1,null);
			key1.set(new object[]{"*HZ_DRILL*","BOT_Y"});
			Main.cfgSet(key1,null);
		}
		else if(key=="bot_nrm")
		{
			// As in "top_nrm", the remembered name and depth come from BOT/<norm type> in the
			// drill item, and each is copied only when present.
			key1.set(new object[]{"BOT",din_type});
			string sString="";
			drill.get(key1, ref sString);
			if(sString.Length>0)
			{
				key1.set(new object[]{"*HZ_DRILL*","BOT_NRM"});
				Main.cfgSet(key1,sString);
			}
			key1.set(new object[]{"BOT",din_type});
			double sRad=double.MaxValue;
			drill.get(key1, ref sRad);
			if(sRad!=double.MaxValue)
			{
				key1.set(new object[]{"*HZ_DRILL*","BOT_Y"});
				Main.cfgSet(key1,sRad);
			}
		}
		else if(key=="bot_cyl")
		{
			key1.set(new object[]{"*HZ_DRILL*","BOT_NRM"});
			Main.cfgSet(key1,"CYL");
		}
		else if(key=="bot_con")
		{
			key1.set(new object[]{"*HZ_DRILL*","BOT_NRM"});
			Main.cfgSet(key1,"CON");
		}
		else if(key=="din_bot")
		{
			// Same index rule as "din_top". The chosen name is stored as BOT_NRM and remembered
			// under BOT/<norm type>.
			int ndListTBEnum=int.MaxValue;
			ndListTBEnum=cb_din_bot.SelectedIndex;
			string ndListTB="";
			key1.set(new object[]{din_type,"SINK"});
			string[] pNormArt4=new string[0];
			if(pNormTable!=null)
				pNormTable.get(key1, ref pNormArt4);
			if(pNormArt4!=null && pNormArt4.Length>0 && ndListTBEnum!=Int32.MaxValue)
				ndListTB=pNormArt4[ndListTBEnum];
			else ndListTB=pNormArt4[0];
			if(ndListTB.Length>0)
			{
				key1.set(new object[]{"*HZ_DRILL*","BOT_NRM"});
				Main.cfgSet(key1,ndListTB);
				key1.set(new object[]{"*HZ_DRILL*","BOT",din_type});
				Main.cfgSet(key1,ndListTB);
			}
		}
		else if(key=="zd_bot")
		{
			m_ret=8;
			Close();
		}
		else if(key=="z_bot")
		{
			m_ret=6;
			Close();
		}
		else if(key=="d_bot")
		{
			// Same read, redisplay and store sequence as "d_top", using BOT_D.
			key1.set(new object[]{"*HZ_DRILL*","BOT_D"});
			double dia=double.MaxValue;
			Main.cfgGet(key1, ref dia);
			tb_d_bot.getVal(ref dia);
			tb_d_bot.setVal(dia);
			if(dia!=double.MaxValue)
			{
				key1.set(new object[]{"*HZ_DRILL*","BOT_D"});
				Main.cfgSet(key1,dia);
			}
		}
		else if(key=="t_bot")
		{
			key1.set(new object[]{"*HZ_DRILL*","T_BOT",din_type});
			double tief=double.MaxValue;
			Main.cfgGet(key1, ref tief);
			tb_t_bot.getVal(ref tief);
			tb_t_bot.setFormat((akt==Cpl_Net.lUnit.kInch)? Cpl_Net.lFormat.kArchitectural : Cpl_Net.lFormat.kDecimal);
			tb_t_bot.setVal(tief);
			if(tief!=double.MaxValue)
			{
				key1.set(new object[]{"*HZ_DRILL*","BOT_Y"});
				Main.cfgSet(key1,tief);
				key1.set(new object[]{"*HZ_DRILL*","T_BOT",din_type});
				Main.cfgSet(key1,tief);
			}
		}
		else if(key=="a_bot")
		{
			key1.set(new object[]{"*HZ_DRILL*","BOT_A"});
			double ang=double.MaxValue;
			Main.cfgGet(key1, ref ang);
			tb_a_bot.getVal(ref ang);
			ang=Main.gDeg(ang);
			tb_a_bot.setVal(ang);
			if(ang!=double.MaxValue)
			{
				key1.set(new object[]{"*HZ_DRILL*","BOT_A"});
				Main.cfgSet(key1,Main.gRad(ang));
			}
		}
		else if(key=="bst_bot")
		{
			// Same article flow as "bst_top", storing the number under BST_BOT.
			temp=null;
			temp=Main.drillGen1(drill, "BOT");
			if(MfcDlg.Article(temp)==1)
			{
				string cmds="";
				Cysator.objOrderGet(Main.objKey(drill,4), ref cmds);
				Main.cfgSet(new object[2]{"*HZ_DRILL*","BST_BOT"}, (cmds.Length>0)? cmds : null);
			}
		}

		//
		// Holen
		//
		else if(key=="restore")
		{
			int iFlag=0;
			// Only a result of 1 means a drill was fetched. The drill data is then rebuilt with
			// drillInit before the refresh at the end.
			iFlag=LspDlg.ObjRestore("DRILL",1, this.Handle.ToInt32());
				if(iFlag==1) Main.drillInit();
		}

		//
		// Save
		//
		else if(key=="save")
		{
			// The drill is re-initialised before the generated item is written under GEN to the
			// edited object, so the saved item and the object hold the same data.
			Main.drillInit();
			DataKey genID=new DataKey();
			genID.set("GEN");
			if(prop!=null)prop.set(genID,Main.drillGen(Main.cfgGet("*HZ_DRILL*")));
			// The refresh right after the save lets the dialog show what was saved. The common
			// refresh at the end runs again.
			LspDlg.ObjSave("DRILL");
			defaults();
		}
		//
		// Import aus Dokument
		//
		else if (key == "import")
		{
			// Imports with the fixed argument "WORK" and refreshes. The common defaults() at the
			// end of action() runs once more afterwards.
			LspDlg.dwgDictImport("WORK");
			defaults();
		}

		//
		// Bib
		//
		else if(key=="lib")
		{
			// The library is prepared for "DRILL" and then opened with this dialog's window
			// handle. The refresh afterwards shows whatever the library changed.
			LspDlg.ObjLib1Init("DRILL");
			LspDlg.ObjLib1(this.Handle.ToInt32());
			//
			// refresh dialog after closing object library
			//
			defaults();
		}

		//
		// ATE
		//
		else if(key=="ate")
		{
			// No refresh of its own here. The common defaults() at the end of action() updates the
			// dialog after the catalogue.
			LspDlg.AteSelectInit("DRILL");
			LspDlg.AteSelect(this.Handle.ToInt32());
		}

		//
		// Object
		//
		else if(key=="object")
		{
			// Code 10 tells the caller that an existing object should be picked from the drawing.
			m_ret=10;
			Close();
		}

		//
		// PRESET
		//
		else if(key=="preset")
		{
			// The current drill is read fresh, because the local copy may still hold values from
			// before this call.
			drill=Main.cfgGet("*HZ_DRILL*");
			// ORIG is set to null before saving, so the preset carries no ORIG value.
			if(drill!=null)
				drill.set("ORIG",null);
			Cysator.ObjPresetSave("DRILL",drill);
		}
		//
		// PRESET - remove
		//
		else if(key=="preset_rem")
		{
			// The message appears only when removal returns 1. The refresh then disables the
			// remove button if no preset is left.
			if(Cysator.ObjPresetRem("DRILL")==1)
			{
				string txt="";
				txt=Main.objTypeLabel("DRILL");
				txt+="\n"+Main.getMsg("CYSATOR_ELEM_049","Voreinstellungen entfernt");
				MessageBox.Show(txt,"ATHENA",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			defaults();
		}

		//
		// Reset
		//
		else if(key=="reset")
		{
			// Reset drops the whole drill and rebuilds it from drillInit, and it also sends the
			// next opening back to the main tab.
			Main.cfgSet("*HZ_DRILL*", null);
			Main.drillInit();
			key1.set(new object[]{"*DRILL*","MODE"});
			Main.cfgSet(key1,"MAIN");
		}

		string eMark=Main.objKey(Main.cfgGet("*HZ_DRILL*"),3);
		// The objects are synced only when both keys are non-empty and differ. A drill that did
		// not exist before or after the change is never synced here.
		if(bMark!=null&&eMark!=null&&bMark.Length>0&&eMark.Length>0)
		{
			if(bMark.Equals(eMark)==false)
				Methods.objGenObjPropSync("DRILL");
		}
		// Every branch ends with this refresh, including those that already called defaults() and
		// those that closed the dialog.
		defaults();
		// The edit pointer opened at the top is closed on every path. The early returns through
		// Close() in the pick branches still reach this line.
		DtaFilePointer.close(ref prop);
	}		

 //***********************************
	private void defaults()
	{
		// forbid action
		m_defaults_is_running=true;

		// All values below are rebuilt from the stored item on each call. No state carries over
		// between refreshes except what is stored in configuration.
		DataItem temp=new DataItem();
		string sNorm="";
		double[] d_List=new double[0];
		double nd_dm=double.MaxValue;
		bool b_nd=false;
		bool b_nd_SINK=false;
		DataKey key1=new DataKey();
		// Collects the "no sink" text for lbl_sink_error. It is written only when a norm sink
		// lacks table data.
		string sNDAR="";
		//
		//Get Threadsettings to disable buttons
		//
		DataItem drill=Main.cfgGet("*HZ_DRILL*");
		// With no stored drill, an empty item is used, so every value below starts from its
		// default.
		if(drill==null) drill=new DataItem();
		key1.set(new object[]{"*DRILL*","MODE"});
		string md="";
		Main.cfgGet(key1, ref md);
		string cons="";
		drill.get("CONS", ref cons);
		// Int32.MaxValue means no THREAD is stored. It matches no code, so no thread radio gets
		// checked, d keeps its stored value and every norm sink is dropped.
		int thread=Int32.MaxValue;
		drill.get("THREAD",ref thread);
		// Same slot rule as in action(): a slot with thread 3 is shown and stored as thread 2.
		if(cons=="L" && thread==3) thread=2;


		//Store DataItem from Dimension table
		DataItem pNormTable=Main.drillNormData();
		string din_type="";
		drill.get("DIN_TYPE", ref din_type);
		object[] normKeys=new object[0];
		pNormTable.getKeyList(ref normKeys);
		ArrayList pNormKeyList=new ArrayList(normKeys);
		// "" is placed at the front so that an empty norm type counts as valid. Any other unknown
		// type falls back to "M".
		if(pNormKeyList.Count>0) pNormKeyList.Insert(0, "");
		if(pNormKeyList!=null && pNormKeyList.Count>0 && pNormKeyList.IndexOf(din_type)==-1) din_type="M";

		string[] pNormCList=new string[0];
		// Size list of the resolved norm type. Only a non-empty result replaces pNormCList, so an
		// empty list skips the size check below.
		object[] pNormArtC=Main.drillNdLst(din_type);
		if(pNormArtC!=null && pNormArtC.Length>0)
		{
			pNormKeyList=new ArrayList(pNormArtC);
			pNormCList=new string[pNormKeyList.Count];
			pNormKeyList.CopyTo(pNormCList,0);
		}

		//diameter for outer thread
		double d=0.0;
		drill.get("D",ref d);

		//Hole
		double b=0.0;
		drill.get("B",ref b);
		// The width is never below the diameter. Example: d = 12 and a stored b = 10 give b = 12.
		b=Math.Max(b, d);

		//Depth
		double y=0.0;
		drill.get("Y",ref y);

		//Axis
		int axis=0;
		// Axis, view and text settings come from the drill item. A missing VIEW stays
		// Int32.MaxValue and is reset below.
		drill.get("AXIS",ref axis);
		//View
		int tz=Int32.MaxValue;
		drill.get("VIEW",ref tz);
		//TxtGen
		int txtgen=Int32.MaxValue;
		drill.get("TXTGEN", ref txtgen);
		key1.set(new object[]{"DIN", din_type});
		string sDin="";
		drill.get(key1, ref sDin);
		// A stored size that the current norm does not list is replaced by the first size of that
		// norm.
		if(pNormCList!=null && pNormCList.Length>0 && Array.IndexOf( pNormCList, sDin)==-1) sDin=pNormCList[0];


		//
		//	senkung
		//

		//Senkung Top
		string sNrm_Top="";
		drill.get("TOP_NRM", ref sNrm_Top);
		// Codes 1 to 4 are the four thread modes. 0 (no thread) is left out, so a norm sink
		// requires a thread.
		int[] thread_list=new int[4]{1,2,3,4};
		key1.set(new object[]{din_type, "SINK"});
		string[] pNormArt3=new string[0];
		if(pNormTable!=null) pNormTable.get(key1, ref pNormArt3);
		// Cylinder and cone sinks are always kept. A norm sink is kept only for threads 1 to 4 and
		// only when its name is in the SINK list of the current norm type. Anything else is
		// dropped.
		if (sNrm_Top=="CYL"){}
		else if(sNrm_Top=="CON"){}
		else if(Array.IndexOf(thread_list, thread)!=-1 && pNormArt3!=null && pNormArt3.Length>0 && Array.IndexOf(pNormArt3, sNrm_Top)!=-1) {}
		else sNrm_Top="";

		//Senkung Bottom
		string sNrm_Bot="";
		drill.get("BOT_NRM", ref sNrm_Bot);
		// A blind hole has no bottom face, so a bottom sink is always dropped for CONS "G".
		if(cons=="G") sNrm_Bot="";
		if(sNrm_Bot=="CYL"){}
		else if(sNrm_Bot=="CON"){}
		else if (thread_list.Length>0 && Array.IndexOf(thread_list, thread)!=-1 && pNormArt3!=null && pNormArt3.Length>0 && Array.IndexOf(pNormArt3, sNrm_Bot)!=-1) {}
		else sNrm_Bot="";

		lUnit akt=(Cpl_Net.lUnit)Cpl_Net.lUnit.kMillimeter;
		akt=Main.acadUnitGet();
		lFormat format=Main.lunits();

		Ename en_A=new Ename();
		key1.set(new object[]{"*HZ_DRILL*","ORIG"});
		// bView is true when ORIG holds an Ename, meaning the drill already belongs to a drawing
		// object.
		bool bView=Main.cfgGet(key1, ref en_A);
		int iView=Int32.MaxValue;
		// The VIEW of the drawing object is read only when projections exist.
		if(m_projects>0)
		{
			// The drawing object's own VIEW is read into iView only when it has projections.
			DtaFilePointer lob=DtaFilePointer.open(DtaType.kENAME,DtaFilePointer.kReadWrite,en_A,null);
			lob.lobjGet("VIEW",ref iView);
			DtaFilePointer.close(ref lob);
		}
		// check data
		drill.set("B", b);
		drill.set("TOP_NRM",(sNrm_Top.Length>0)? sNrm_Top : null);
		drill.set("BOT_NRM",(sNrm_Bot.Length>0)? sNrm_Bot : null);
		drill.set("THREAD", thread);
		//
		// set DIN bST
		//
		string bOrder="";
		// Article numbers are looked up for the drill and for both sinks, using the item that
		// drillGen1 builds for each part.
		DataItem genItem=Main.drillGen1(drill, "DRILL");
		Cysator.objOrderGet(Main.objKey(genItem,4), ref bOrder);
		string tOrder="";
		genItem=Main.drillGen1(drill, "TOP");
		// Sink article numbers are looked up only for an active sink. Otherwise they stay empty
		// and are stored as null.
		if(sNrm_Top.Length>0)Cysator.objOrderGet(Main.objKey(genItem,4), ref tOrder);
		string bstop="";
		genItem=Main.drillGen1(drill, "BOT");
		if(sNrm_Bot.Length>0)Cysator.objOrderGet(Main.objKey(genItem,4), ref bstop);
		drill.set("ORDER", (bOrder.Length>0)? bOrder : null);
		drill.set("BST_TOP", (tOrder.Length>0)? tOrder : null);
		drill.set("BST_BOT", (bstop.Length>0)? bstop : null);

		lbl_order.Text=(bOrder.Length>0) ? bOrder : "";
		lbl_bst_top.Text=(tOrder.Length>0) ? tOrder : "";
		lbl_bst_bot.Text=(bstop.Length>0) ? bstop : "";

		//DIN/ISO
		double nd_dSINK=0;
		// The thread mode sets the hole diameter d and the sink reference diameter D1. Without a
		// thread both are the entered d. Clearance threads take the fine, medium or coarse column
		// of the norm table.
		if(thread==0)
		{
			//Thread 0
			nd_dSINK=d;
			// The width is clamped again because d may now come from the norm table.
			b=Math.Max(b,d);
			//no longer delete product order, because setting THREAD to "No Bezug" is only a temporary behaviour
			sDin="";
		}
		else if(thread==1)
		{
			// Each clearance mode reads its column from the norm table for the current type and
			// size, and D1 is set to the same diameter.
			d=Main.drillDiameter( din_type, sDin, "Fein");
			nd_dSINK=d;
			b=Math.Max(d,b);
		}
		else if(thread==2)
		{
			d=Main.drillDiameter( din_type, sDin, "Mittel");
			nd_dSINK=d;
			b=Math.Max(d,b);
		}
		else if(thread==4)
		{
			d=Main.drillDiameter( din_type, sDin, "GROB");
			nd_dSINK=d;
			b=Math.Max(d,b);
		}
		else if(thread==3)
		{
			// An internal thread drills the core diameter, while sinks are sized from the nominal
			// diameter, so D1 is larger than D here.
			d=Main.drillDiameter( din_type, sDin, "Kern");
			nd_dSINK=Main.drillDiameter( din_type, sDin, "");
			b=Math.Max(d,b);
		}
		//
		//End DIN/ISO
		//
		drill.set("D",d);
		// D1 is the reference diameter for the sinks. Without a thread it equals d, and with an
		// internal thread it is the nominal diameter.
		drill.set("D1",nd_dSINK);
		drill.set("B", b);
		drill.set("ND", sDin);

        //Axes data 
		//YG:=y - max(d,d1) * sin(30) / ( 2*cos(30));
		double ygMax=double.MaxValue;
		drill.get("YG", ref ygMax);
		double ygCalc=0.0;
		// The default thread depth is the hole depth minus the height of the drill point on the
		// larger diameter. Example: y = 20 and max(d, D1) = 10 give 20 − 10·0.5/(2·0.866) ≈ 17.11.
		ygCalc= y - Math.Max(d,nd_dSINK) * Math.Sin(Main.gRad(30d)) / (2d*Math.Cos(Main.gRad(30d)));
		// With no stored YG the calculated value is used. A stored value is capped at the
		// calculated one and never goes below 0.
		if(ygMax==double.MaxValue) ygMax=ygCalc;
		ygMax=Math.Max(0, Math.Min(ygMax,ygCalc));
		drill.set("YG", ygMax);

		//TopSink
		double top_d=0.0;
		drill.get("TOP_D", ref top_d);
		// A top sink is never narrower than the hole or the nominal diameter.
		top_d=Math.Max(Math.Max(d,nd_dSINK),top_d);
		//Winkel
		double top_a=double.MaxValue;
		// TOP_A is kept in radians. A missing angle defaults to π/2, which is 90 degrees.
		if(drill.get("TOP_A", ref top_a)==false)
		{top_a=Math.PI/2;}//Wenn kein Winkel besteht

		//Depth from table
		key1.set(new object[]{"T_TOP",din_type});
		double ta=double.MaxValue;
		drill.get(key1, ref ta);
		// TOP_Y always comes from T_TOP/<norm type>. When no depth is stored for this type,
		// MaxValue is written, which the display treats as "no depth".
		drill.set("TOP_Y", ta);
		drill.set("TOP_D", top_d);
		drill.set("TOP_A", top_a);

		//BottomSink
		double bot_d=0.0;
		drill.get("BOT_D", ref bot_d);
		bot_d=Math.Max(Math.Max(d, nd_dSINK), bot_d);
		//Winkel
		double bot_a=0.0;
		// Same rule as the top angle: a missing BOT_A becomes π/2.
		if(drill.get("BOT_A", ref bot_a)==false) bot_a=Math.PI/2;//Wenn kein Winkel besteht
		//Depth from table
		key1.set(new object[]{"T_BOT",din_type});
		double bi=double.MaxValue;
		drill.get(key1, ref bi);
		// BOT_Y follows the TOP_Y rule and always comes from T_BOT/<norm type>, with MaxValue when
		// nothing is stored.
		drill.set("BOT_Y", bi);
		drill.set("BOT_D", bot_d);
		drill.set("BOT_A", bot_a);


		//
		// Type
		//
		btn_hz_zt.Enabled=(isSubDlg()) ? false : true;
		// The type decides which inputs apply: only a slot has a width, only a slot forbids an
		// internal thread, and a blind hole allows no bottom sink at all.
		if(cons=="G")
		{
			radio_ground.Checked=true;
			tb_hz_b.Enabled=false;
			btn_hz_zb.Enabled=false;
			radio_i_thread.Enabled=true;
			if(thread==0) radio_top_nrm.Enabled=false;
			else radio_top_nrm.Enabled=true;
			radio_bot_not.Enabled=false;
			radio_bot_nrm.Enabled=false;
			radio_bot_cyl.Enabled=false;
			radio_bot_con.Enabled=false;
		}
		else if(cons=="D")
		{
			radio_hole.Checked=true;
			tb_hz_b.Enabled=false;
			btn_hz_zb.Enabled=false;
			radio_i_thread.Enabled=true;
			if(thread==0) radio_top_nrm.Enabled=false;
			else radio_top_nrm.Enabled=true;
			radio_bot_not.Enabled=true;
			if(thread==0) radio_bot_nrm.Enabled=false;
			else radio_bot_nrm.Enabled=true;
			radio_bot_cyl.Enabled=true;
			radio_bot_con.Enabled=true;
		}
		else if(cons=="L")
		{
			radio_long.Checked=true;
			tb_hz_b.Enabled=true;
			// Every pick button that closes the dialog is disabled when isSubDlg() is true. The
			// same test recurs for each one below.
			btn_hz_zb.Enabled=(isSubDlg()) ? false : true;
			radio_i_thread.Enabled=false;
			if(thread==0) radio_top_nrm.Enabled=false;
			else radio_top_nrm.Enabled=true;
			radio_bot_not.Enabled=true;
			if(thread==0) radio_bot_nrm.Enabled=false;
			else radio_bot_nrm.Enabled=true;
			radio_bot_cyl.Enabled=true;
			radio_bot_con.Enabled=true;
		}

		// Set view to 2d if default for 3d view
		int[] tzList=new int[7]{0,1,2,3,32,33,34};
		// A view code outside the seven known codes is reset to 0 and stored again.
		if(tzList.Length>0 && Array.IndexOf(tzList, tz)==-1)
		{
			tz=tzList[0];
			key1.set(new object[]{"*HZ_DRILL*","VIEW"});
			Main.cfgSet(key1, tz);
		}
		// When the drill already exists in the drawing, it cannot switch between 3D and 2D. A 3D
		// object keeps only the 3D button, and a 2D object gets every button except 3D.
		if(bView && tz==3)
		{
			btn_view0.Enabled=false;
			btn_view32.Enabled=false;
			btn_view1.Enabled=false;
			btn_view33.Enabled=false;
			btn_view2.Enabled=false;
			btn_view34.Enabled=false;
			btn_view3.Enabled=true;
		}
		else if(bView)
		{
			btn_view0.Enabled=true;
			btn_view32.Enabled=true;
			btn_view1.Enabled=true;
			btn_view33.Enabled=true;
			btn_view2.Enabled=true;
			btn_view34.Enabled=true;
			btn_view3.Enabled=false;
		}
		else
		{
			btn_view0.Enabled=true;
			btn_view32.Enabled=true;
			btn_view1.Enabled=true;
			btn_view33.Enabled=true;
			btn_view2.Enabled=true;
			btn_view34.Enabled=true;
			btn_view3.Enabled=true;
		}

		btn_view1.Checked=false;
		btn_view33.Checked=false;
		btn_view0.Checked=false;
		btn_view32.Checked=false;
		btn_view2.Checked=false;
		btn_view34.Checked=false;
		btn_view3.Checked=false;
		// All view buttons are unchecked first, because they are radio buttons set from code and
		// an unknown code must leave none checked.
		if(tz==0) btn_view0.Checked=true;
		else if(tz==1) btn_view1.Checked=true;
		else if(tz==2) btn_view2.Checked=true;
		else if (tz==3) btn_view3.Checked=true;
		else if (tz==32) btn_view32.Checked=true;
		else if (tz==33) btn_view33.Checked=true;
		else if (tz==34) btn_view34.Checked=true;

		// Any axis value other than 0 or 1 leaves the check box as it is.
		if(axis==1) chk_axis.Checked=true;
		else if(axis==0) chk_axis.Checked=false;

		//
		// Thread Control
		//
		if(thread==0)
		{
			// With a norm thread the diameter comes from the table, so its box and pick button are
			// locked. Without a thread both stay editable.
			radio_no_thread.Checked=true;
			tb_hz_d.Enabled=true;
			btn_hz_zd.Enabled=(isSubDlg()) ? false : true;
		}
		else if(thread==1)
		{
			radio_f_thread.Checked=true;
			tb_hz_d.Enabled=false;
			btn_hz_zd.Enabled=false;
		}
		else if(thread==2)
		{
			radio_m_thread.Checked=true;
			tb_hz_d.Enabled=false;
			btn_hz_zd.Enabled=false;
		}
		else if(thread==4)
		{
			radio_g_thread.Checked=true;
			tb_hz_d.Enabled=false;
			btn_hz_zd.Enabled=false;
		}
		else if(thread==3)
		{
			radio_i_thread.Checked=true;
			tb_hz_d.Enabled=false;
			btn_hz_zd.Enabled=false;
		}

		//
		// Gewindetiefe
		//
		if(cons=="G" && thread==3)
		{
			// ygMax is the capped value computed above, so the box never shows more than the
			// calculated thread depth.
			tb_hz_g.Enabled=true;
			tb_hz_g.setVal(ygMax);
			btn_hz_zg.Enabled=(isSubDlg()) ? false : true;
		}
		else
		{
			tb_hz_g.Enabled=false;
			tb_hz_g.Text="";
			btn_hz_zg.Enabled=false;
		}
			

		//
		// Senkung
		//
		key1.set(new object[]{din_type,"SINK"});
		// The SINK list is read again for the sink section. It is the same key as earlier in this
		// method.
		pNormArt3=new string[0];
		if(pNormTable!=null) pNormTable.get(key1, ref pNormArt3);

		//Top
		cb_din_top.Items.Clear();
		// This overrides the enabling set per type above: the norm sink is available only when the
		// norm type has a SINK list.
		if(pNormArt3!=null && pNormArt3.Length>0)radio_top_nrm.Enabled=true;
		else radio_top_nrm.Enabled=false;
		// The three sink kinds need different inputs. A cylinder uses depth and diameter, a cone
		// uses depth and angle, and a norm sink uses the list and a depth only for DIN974 names.
		if(sNrm_Top=="CYL")
		{
			radio_top_cyl.Checked=true;
			// Setting the popup check box here fires its handler, which the running flag turns
			// into a no-op.
			cysatorModalPopup_Check1.InternalCheckBox.Checked=true;
			cb_din_top.Enabled=false;
			tb_t_top.Enabled=true;
			tb_t_top.setFormat((akt==Cpl_Net.lUnit.kInch)? Cpl_Net.lFormat.kArchitectural : Cpl_Net.lFormat.kDecimal);
			tb_t_top.setVal(ta);
			btn_z_top.Enabled=(isSubDlg()) ? false : true;
			lbl_zwk_top.Text="";
			lbl_v_top.Text="";
			tb_d_top.Enabled=true;
			tb_d_top.setFormat((akt==Cpl_Net.lUnit.kInch)? Cpl_Net.lFormat.kArchitectural : Cpl_Net.lFormat.kDecimal);
			tb_d_top.setVal(top_d);
			btn_zd_top.Enabled=(isSubDlg()) ? false : true;
			tb_a_top.Enabled=false;
			tb_a_top.Text="";
			lbl_atxt_top.Enabled=false;
		}
		else if(sNrm_Top=="CON")
		{
			radio_top_con.Checked=true;
			cysatorModalPopup_Check1.InternalCheckBox.Checked=true;
			cb_din_top.Enabled=false;
			tb_t_top.Enabled=true;
			tb_t_top.setFormat((akt==Cpl_Net.lUnit.kInch)? Cpl_Net.lFormat.kArchitectural : Cpl_Net.lFormat.kDecimal);
			tb_t_top.setVal(ta);
			btn_z_top.Enabled=(isSubDlg()) ? false : true;
			lbl_zwk_top.Text="";
			lbl_v_top.Text="";
			tb_a_top.Enabled=true;
			tb_a_top.setVal(top_a);
			btn_zd_top.Enabled=false;
			tb_d_top.Enabled=false;
			tb_d_top.Text="";
			lbl_atxt_top.Enabled=true;
		}
		else if(sNrm_Top.Length>0)
		{
			radio_top_nrm.Checked=true;
			cysatorModalPopup_Check1.InternalCheckBox.Checked=true;
			// The norm list is editable only for a norm sink. Cylinder and cone sinks disable it.
			cb_din_top.Enabled=true;
			b_nd=false;
			// Only norm names matching "DIN974*" take a free depth. All other norm sinks get their
			// depth from the table.
			b_nd=Main.strMatch(sNrm_Top, "DIN974*");
			if(b_nd==true)
			{
				tb_t_top.Enabled=true;
				btn_z_top.Enabled=(isSubDlg()) ? false : true;
			}
			else
			{
				tb_t_top.Text="";
				tb_t_top.Enabled=false;
				btn_z_top.Enabled=false;
			}
			key1.set(new object[]{din_type,"SINK"});
			pNormArt3=new string[0];
			if(pNormTable!=null) pNormTable.get(key1, ref pNormArt3);
			if(sNrm_Top.Length>0)
			{
				for(int i=0; i<pNormArt3.Length; i++)
				{
					// Each entry is labelled from a DIN item built for the fixed group and the
					// SINK name. Example: a DIN/ISO text A and a label B give "A    B".
					temp=new DataItem();
					temp.set("TYPE","DIN");
					temp.set("GRP","DIN00074");
					temp.set("NAM",pNormArt3[i]);
					string szIsoDIN="";
					szIsoDIN=Main.normDinIso(temp);
					string szIsoLabel="";
					szIsoLabel=Main.normMsgTxt(temp,"LABEL","-1");
					// When the DIN/ISO text equals the label, it is left out so the label is not
					// shown twice.
					if(szIsoDIN==szIsoLabel)szIsoDIN="";
					szIsoLabel=szIsoDIN+"    "+szIsoLabel;
					// Items are inserted in SINK list order, which is what "din_top" and "din_bot"
					// rely on when they index the list with SelectedIndex.
					cb_din_top.Items.Insert(i, szIsoLabel);
				}
				temp=new DataItem();
				// enum2 stays Int32.MaxValue when the SINK list is empty, and becomes -1 when the
				// stored name is not in it. Both cases select the first entry below.
				int enum2=int.MaxValue;
				string[] pNormArt2=new string[0];
				key1.set(new object[]{din_type,"SINK"});
				if(pNormTable!=null)
					pNormTable.get(key1, ref pNormArt2);
				if(pNormArt2 != null && pNormArt2.Length>0)
					enum2 = Array.IndexOf(pNormArt2, sNrm_Top);
				temp.set("TYPE","DIN");
				temp.set("GRP","DIN00074");
				temp.set("NAM",sNrm_Top);
				string szNoteDIN="";
				// The note under the list joins the REM and USE texts of the chosen sink,
				// separated by one space.
				szNoteDIN=Main.normMsgTxt(temp,"REM","-1");
				string szUseDIN="";
				szUseDIN=Main.normMsgTxt(temp,"USE","-1");
				szNoteDIN+=" "+szUseDIN;
				string[] pNormObjStack=new string[0];
				Main.normObjStack(temp, ref pNormObjStack);
				// The norm lookup path is the sink's object stack followed by the thread size and
				// "DATA".
				object[] dobjStack=new object[pNormObjStack.Length+2];
				pNormObjStack.CopyTo(dobjStack, 0);
				dobjStack[dobjStack.Length-2]=sDin;
				dobjStack[dobjStack.Length-1]="DATA";
				d_List=new double[0];
				DataItem pNormData=Main.normGet(dobjStack);
				if(pNormData!=null)
					pNormData.get(null, ref d_List);
				nd_dm=double.MaxValue;
				// The last number in the norm data row is used as the default sink depth. MaxValue
				// marks "no row found".
				if(d_List!=null && d_List.Length>0)nd_dm=d_List[d_List.Length-1];
				// A depth stored for DIN974 wins over the table depth.
				if(sNrm_Top.Length>0 && b_nd==true && ta!=double.MaxValue)
				{
					tb_t_top.setFormat((akt==Cpl_Net.lUnit.kInch)? Cpl_Net.lFormat.kArchitectural : Cpl_Net.lFormat.kDecimal);
					tb_t_top.setVal(ta);
				}
				else if(nd_dm!=double.MaxValue)
				{
					// Table values are in millimetres and are converted to the drawing unit before
					// display.
					Main.acad_unit_cv(ref nd_dm, Cpl_Net.lUnit.kMillimeter, akt);
					tb_t_top.setFormat((akt==lUnit.kInch)? lFormat.kArchitectural : lFormat.kDecimal);
					if(tb_t_top.Enabled==true)tb_t_top.setVal(nd_dm);
				}
				//Setzen des Din-Index Innenschluessels
				if(enum2!=-1 && enum2!=Int32.MaxValue) cb_din_top.SelectedIndex=enum2;
				else cb_din_top.SelectedIndex=0;
				// The SelectedIndex set just above runs while the running flag is set, so the
				// "din_top" branch of action() does not fire for it.
				lbl_zwk_top.Text=szNoteDIN;
				sNDAR="";
				lbl_v_top.Text="";
				// For a DIN974 sink with table data, the default depth is shown as a hint with two
				// decimals next to the depth box.
				if(sNrm_Top.Length>0 && nd_dm!=double.MaxValue && b_nd==true)
				{
                    string szSenkungVorgabe = "";
					string txtVS="";
					string txtE="";
                    szSenkungVorgabe  = Main.getMsg("NRM1020","Vorgabetiefe");
					Main.cplRtoS(ref txtVS, nd_dm, lFormat.kDecimal,2);
					txtE=Main.getMsg("NRM1004","mm");
					lbl_v_top.Text=szSenkungVorgabe +" "+txtVS+" "+txtE;
				}
				else if(sNrm_Top.Length>0 && nd_dm==double.MaxValue && b_nd==false)
				{
					// A norm sink without table data for the current size shows "no sink" with the
					// size, both here and in lbl_sink_error.
					sNDAR=sDin+" "+ Main.getMsg("CYSATOR_HLBZ_044","Keine Senkung");
					lbl_v_top.Text=sDin+" "+ Main.getMsg("CYSATOR_HLBZ_044","Keine Senkung"); 
				}
				else lbl_v_top.Text="";
				tb_a_top.Text="";
				tb_a_top.Enabled=false;
				lbl_atxt_top.Enabled=false;
				tb_d_top.Text="";
				tb_d_top.Enabled=false;
				btn_zd_top.Enabled=false;
			}
		}
		else
		{
			radio_top_not.Checked=true;
			cysatorModalPopup_Check1.InternalCheckBox.Checked=false;
			cb_din_top.Enabled=false;
			tb_t_top.Text="";
			tb_t_top.Enabled=false;
			btn_z_top.Enabled=false;
			lbl_zwk_top.Text="";
			lbl_v_top.Text="";
			tb_a_top.Text="";
			tb_a_top.Enabled=false;
			lbl_atxt_top.Enabled=false;
			tb_d_top.Text="";
			tb_d_top.Enabled=false;
			btn_zd_top.Enabled=false;
		}
		// The article button is offered only while a top sink is active, because tOrder is looked
		// up only then.
		if(sNrm_Top.Length>0) btn_bst_top.Enabled=true;
		else btn_bst_top.Enabled=false;
		//Bottom
		key1.set(new object[]{din_type, "SINK"});
		pNormArt3=new string[0];
		if(pNormTable!=null) pNormTable.get(key1, ref pNormArt3);
		// A blind hole keeps its bottom sink options disabled, so this runs for the other types
		// only.
		if(cons!="G" ) radio_bot_nrm.Enabled=(pNormArt3!=null && pNormArt3.Length>0)? true : false;
		cb_din_bot.Items.Clear();
		// The bottom branches mirror the top ones, using bi, bot_d and bot_a.
		if(sNrm_Bot=="CYL")
		{
			radio_bot_cyl.Checked=true;
			cysatorModalPopup_Check2.InternalCheckBox.Checked=true;
			cb_din_bot.Enabled=false;
			tb_t_bot.Enabled=true;
			tb_t_bot.setFormat((akt==lUnit.kInch)? lFormat.kArchitectural : lFormat.kDecimal);
			tb_t_bot.setVal(bi);
			btn_z_bot.Enabled=(isSubDlg()) ? false : true;
			lbl_zwk_bot.Text="";
			lbl_v_bot.Text="";
			tb_d_bot.Enabled=true;
			tb_d_bot.setFormat((akt==lUnit.kInch)? lFormat.kArchitectural : lFormat.kDecimal);
			tb_d_bot.setVal(bot_d);
			btn_zd_bot.Enabled=(isSubDlg()) ? false : true;
			tb_a_bot.Enabled=false;
			tb_a_bot.Text="";
			lbl_atxt_bot.Enabled=false;
		}
		else if(sNrm_Bot=="CON")
		{
			radio_bot_con.Checked=true;
			cysatorModalPopup_Check2.InternalCheckBox.Checked=true;
			cb_din_bot.Enabled=false;
			tb_t_bot.Enabled=true;
			tb_t_bot.setFormat((akt==lUnit.kInch)? lFormat.kArchitectural : lFormat.kDecimal);
			tb_t_bot.setVal(bi);
			btn_z_bot.Enabled=(isSubDlg()) ? false : true;
			lbl_zwk_bot.Text="";
			lbl_v_bot.Text="";
			tb_a_bot.Enabled=true;
			tb_a_bot.setVal(bot_a);
			btn_zd_bot.Enabled=false;
			tb_d_bot.Enabled=false;
			tb_d_bot.Text="";
			lbl_atxt_bot.Enabled=true;
		}
		else if(sNrm_Bot.Length>0)
		{
			radio_bot_nrm.Checked=true;
			cysatorModalPopup_Check2.InternalCheckBox.Checked=true;
			cb_din_bot.Enabled=true;
			b_nd_SINK=false;
			b_nd_SINK=Main.strMatch(sNrm_Bot, "DIN974*");
			if(sNrm_Bot.Length>0 && b_nd_SINK==true)
			{
				tb_t_bot.Enabled=true;
				btn_z_bot.Enabled=(isSubDlg()) ? false : true;
			}
			else
			{
				tb_t_bot.Text="";
				tb_t_bot.Enabled=false;
				btn_z_bot.Enabled=false;
			}
			// Unlike the top section, the bottom list is built only when the SINK list is
			// non-empty.
			key1.set(new object[]{din_type,"SINK"});
			pNormArt3=new string[0];
			if(pNormTable!=null) pNormTable.get(key1, ref pNormArt3);
			if(sNrm_Bot.Length>0 && pNormArt3!=null && pNormArt3.Length>0)
			{
				for(int i=0; i<pNormArt3.Length; i++)
				{
					temp=new DataItem();
					temp.set("TYPE","DIN");
					temp.set("GRP","DIN00074");
					temp.set("NAM",pNormArt3[i]);
					string szIsoDIN="";
					szIsoDIN=Main.normDinIso(temp);
					string szIsoLabel="";
					szIsoLabel=Main.normMsgTxt(temp,"LABEL","-1");
					if(szIsoDIN==szIsoLabel)szIsoDIN="";
					szIsoLabel=szIsoDIN+"    "+szIsoLabel;
					cb_din_bot.Items.Insert(i, szIsoLabel);
				}
				temp=new DataItem();
				int enum2=int.MaxValue;
				string[] pNormArt2=new string[0];
				key1.set(new object[]{din_type,"SINK"});
				if(pNormTable!=null) pNormTable.get(key1, ref pNormArt2);
				if(pNormArt2 != null && pNormArt2.Length>0)
					enum2 = Array.IndexOf(pNormArt2, sNrm_Bot);
				temp.set("TYPE","DIN");
				temp.set("GRP","DIN00074");
				temp.set("NAM",sNrm_Bot);
				string szNoteDIN="";
				szNoteDIN=Main.normMsgTxt(temp,"REM","-1");
				string szUseDIN="";
				szUseDIN=Main.normMsgTxt(temp,"USE","-1");
				szNoteDIN+=" "+szUseDIN;
				string[] pNormObjStack= new string[0];
				Main.normObjStack(temp,ref pNormObjStack);
				object[] dobjStack=new object[pNormObjStack.Length+2];
				pNormObjStack.CopyTo(dobjStack, 0);
				dobjStack[dobjStack.Length-2]=sDin;
				dobjStack[dobjStack.Length-1]="DATA";
				d_List=new double[0];
				DataItem pNormData=Main.normGet(dobjStack);
				if(pNormData!=null)pNormData.get(null, ref d_List);
				nd_dm=double.MaxValue;
				if(d_List!=null && d_List.Length>0)nd_dm=d_List[d_List.Length-1];
				// Repeats the enabling above. The two versions use the same condition, so the
				// result does not change.
				if(sNrm_Bot.Length>0 && b_nd_SINK==true)
				{
					tb_t_bot.Enabled=true;
					btn_z_bot.Enabled=(isSubDlg()) ? false : true;
				}
				else
				{
					tb_t_bot.Text="";
					tb_t_bot.Enabled=false;
					btn_z_bot.Enabled=false;
				}
				// A stored DIN974 depth wins over the table depth, as for the top sink. Here the
				// test uses bi, and sNrm_Bot is already known to be non-empty.
				if(bi!=double.MaxValue && b_nd_SINK==true)
				{
					tb_t_bot.setFormat((akt==Cpl_Net.lUnit.kInch)? Cpl_Net.lFormat.kArchitectural : Cpl_Net.lFormat.kDecimal);
					tb_t_bot.setVal(bi);
				}
				else
				{
					if(nd_dm!=double.MaxValue)
					{
						Main.acad_unit_cv(ref nd_dm, Cpl_Net.lUnit.kMillimeter, akt);
						tb_t_bot.setFormat((akt==lUnit.kInch)? lFormat.kArchitectural : lFormat.kDecimal);
						if(tb_t_bot.Enabled==true)tb_t_bot.setVal(nd_dm);
					}
				}
				// As for the top list, this selection runs under the running flag and does not
				// reach "din_bot".
				if(enum2!=-1 && enum2!=Int32.MaxValue) cb_din_bot.SelectedIndex=enum2;
				else cb_din_bot.SelectedIndex=0;
				lbl_zwk_bot.Text=szNoteDIN;
				sNDAR="";
				lbl_v_bot.Text="";
				if(sNrm_Bot.Length>0 && nd_dm!=double.MaxValue && b_nd_SINK==true)
				{
                    string szSenkungVorgabe = "";  
                    string txtV="";
					string txtE="";
                    szSenkungVorgabe  = Main.getMsg("NRM1020","Vorgabetiefe");
					Main.cplRtoS(ref txtV, nd_dm, lFormat.kDecimal,2);
					txtE=Main.getMsg("NRM1004","mm");
					lbl_v_bot.Text=szSenkungVorgabe+" "+txtV+" "+txtE;
				}
				else if(sNrm_Bot.Length>0 && nd_dm==double.MaxValue && b_nd_SINK==false)
				{
					sNDAR=sDin+" "+ Main.getMsg("CYSATOR_HLBZ_044","Keine Senkung");
					lbl_v_bot.Text=sDin+" "+ Main.getMsg("CYSATOR_HLBZ_044","Keine Senkung"); 
				}
				else lbl_v_bot.Text="";
				tb_a_bot.Text="";
				tb_a_bot.Enabled=false;
				lbl_atxt_bot.Enabled=false;
				tb_d_bot.Enabled=false;
				tb_d_bot.Text="";
				btn_zd_bot.Enabled=false;
			}
		}
		else
		{
			radio_bot_not.Checked=true;
			cysatorModalPopup_Check2.InternalCheckBox.Checked=false;
			cb_din_bot.Enabled=false;
			tb_t_bot.Text="";
			tb_t_bot.Enabled=false;
			btn_z_bot.Enabled=false;
			lbl_zwk_bot.Text="";
			lbl_v_bot.Text="";
			tb_a_bot.Text="";
			tb_a_bot.Enabled=false;
			lbl_atxt_bot.Enabled=false;
			tb_d_bot.Text="";
			tb_d_bot.Enabled=false;
			btn_zd_bot.Enabled=false;
		}
		if(sNrm_Bot.Length>0) btn_bst_bot.Enabled=true;
		else btn_bst_bot.Enabled=false;
		// sNDAR holds the "no sink" message of the last sink handled. The bottom sink resets it,
		// so a message from the top sink can be cleared here.
		if(sNDAR!="") lbl_sink_error.Text=sNDAR;
		else lbl_sink_error.Text="";
		//
		// Set SINK_MODE-Mode for Popup
		//
		string sMode="";
		Main.cfgGet(new object[]{"*DRILL*","SINK_MODE"}, ref sMode);

		// The popups are reopened from SINK_MODE on every refresh, because the check box changes
		// above could have altered them.
		switch(sMode)
		{
			case "TOP":
				cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup_Check1);
				break;
			case "BOT":
				cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup_Check2);
				break;
			default:
				cysatorFlowLayoutForPopup1.CloseAll();
				break;
		}


		//Establish picturebox for projection-info
		if(bView)//is there an object in the drawing?
		{

			//is there a project info label added to the groupbox because of shear state
			if(m_projects>0 && Main.isSheared("DRILL")==false)
			{
				// Example: m_projects = 2 with an object that is not sheared gives "2
				// Projektionen". The sheared case below appends ", Objekt geschert".
				lbl_msg.Visible=true;
				pb_attention.Visible=true;
				string msgProject="";
				// The count prefix is added only for a positive count, and the singular or plural
				// word is chosen from the same count.
				if(m_projects>0)msgProject=m_projects.ToString()+" ";
				if(m_projects==1) msgProject+=Main.getMsg("CYSATOR_MFC_VIEW_008","Projektion");
				else if(m_projects>1) msgProject+=Main.getMsg("CYSATOR_MFC_VIEW_009","Projektionen");
				lbl_msg.Text=msgProject;
			}
			else if(Main.isSheared("DRILL") && m_projects==0)
			{
				pb_attention.Visible=true;
				lbl_msg.Visible=true;
				string msgProjectTwo=Main.getMsg("CYSATOR_MFC_OBJ_001","Objekt geschert");
				lbl_msg.Text=msgProjectTwo;
			}
			//both appear
			else if(m_projects>0 && Main.isSheared("DRILL"))
			{
				pb_attention.Visible=true;
				lbl_msg.Visible=true;
				string msgProjectThree="";
				if(m_projects>0)msgProjectThree=m_projects.ToString()+" ";
				if(m_projects==1) msgProjectThree+=Main.getMsg("CYSATOR_MFC_VIEW_008","Projektion");
				else if(m_projects>1) msgProjectThree+=Main.getMsg("CYSATOR_MFC_VIEW_009","Projektionen");
				msgProjectThree=msgProjectThree+", "+Main.getMsg("CYSATOR_MFC_OBJ_001","Objekt geschert");
				lbl_msg.Text=msgProjectThree;

			}
			else
			{
				lbl_msg.Text="";
				lbl_msg.Visible=false;
				pb_attention.Visible=false;
			}
		}
		else
		{
			lbl_msg.Text="";
			lbl_msg.Visible=false;
			pb_attention.Visible=false;
		}								

		
		// Without a thread, d, b and y are entered in the drawing unit. With a thread, d and b
		// follow the unit of the norm table, while the depth stays in the drawing unit.
		if(thread==0)
		{
			Controls.cplEditProp editPropData = new SolriNia.Controls.cplEditProp();
			editPropData.format=(Cpl_Net.lFormat)getFormat();
			editPropData.prec=2;
			editPropData.type=SolriNia.Controls.cplTextBox.type.kFloat;
			// Same flag 71 as the main-tab boxes get in DlgInit, so switching back to "no thread"
			// restores the original edit settings.
			editPropData.flag=71;
			tb_hz_d.setEditFlags(editPropData);
			// Values are held in millimetres and shown in the drawing unit, and the unit labels
			// follow the same drawing unit.
			tb_hz_d.setLUnits((Cpl_Net.lUnit)(Cpl_Net.lUnit.kMillimeter),Main.acadUnitGet());
			tb_hz_b.setEditFlags(editPropData);
			tb_hz_b.setLUnits((Cpl_Net.lUnit)(Cpl_Net.lUnit.kMillimeter),Main.acadUnitGet());
			tb_hz_t.setEditFlags(editPropData);
			tb_hz_t.setLUnits((Cpl_Net.lUnit)(Cpl_Net.lUnit.kMillimeter),Main.acadUnitGet());
			tb_hz_d.setVal(d);
			tb_hz_b.setVal(b);
			tb_hz_t.setVal(y);
			lbl_b_unit.Text=Main.acad_unit_sh(Main.acadUnitGet());
			lbl_d_unit.Text=Main.acad_unit_sh(Main.acadUnitGet());
			lbl_t_unit.Text=Main.acad_unit_sh(Main.acadUnitGet());
		}
		else
		{
			// Here INSUNIT comes from the norm table, while action() reads it from the drill item
			// under the same key.
			key1.set(new object[]{din_type,"INSUNIT"});
			int sInUnit=Int32.MaxValue;
			if(pNormTable!=null)
				pNormTable.get(key1, ref sInUnit);
			Controls.cplEditProp editPropData = new SolriNia.Controls.cplEditProp();
			editPropData.type=SolriNia.Controls.cplTextBox.type.kFloat;
			editPropData.flag=7;

			// An INSUNIT of 1 marks an inch table. Diameter and width are then shown in inches,
			// architectural format with four decimals, and stored in millimetres.
			if(sInUnit==1)//inch_drill normtable
			{
				// The inch table gets four decimals in architectural format. The metric branch
				// below keeps two decimals in millimetres.
				editPropData.prec=4;
				tb_hz_d.setEditFlags(editPropData);
				tb_hz_d.setFormat(Cpl_Net.lFormat.kArchitectural);
				tb_hz_d.setLUnits((Cpl_Net.lUnit)(Cpl_Net.lUnit.kMillimeter),Cpl_Net.lUnit.kInch);
				tb_hz_d.setVal(d);
				lbl_d_unit.Text=Main.acad_unit_sh(Cpl_Net.lUnit.kInch);
				//
				tb_hz_b.setEditFlags(editPropData);
				tb_hz_b.setFormat(Cpl_Net.lFormat.kArchitectural);
				tb_hz_b.setLUnits((Cpl_Net.lUnit)(Cpl_Net.lUnit.kMillimeter),Cpl_Net.lUnit.kInch);
				tb_hz_b.setVal(b);
				lbl_b_unit.Text=Main.acad_unit_sh(Cpl_Net.lUnit.kInch);
			}
			else
			{
				editPropData.prec=2;
				tb_hz_d.setEditFlags(editPropData);
				tb_hz_d.setFormat(Cpl_Net.lFormat.kDecimal);
				tb_hz_d.setLUnits((Cpl_Net.lUnit)(Cpl_Net.lUnit.kMillimeter),Cpl_Net.lUnit.kMillimeter);
				tb_hz_d.setVal(d);
				lbl_d_unit.Text=Main.acad_unit_sh(Cpl_Net.lUnit.kMillimeter);
				//
				tb_hz_b.setEditFlags(editPropData);
				tb_hz_b.setFormat(Cpl_Net.lFormat.kDecimal);
				tb_hz_b.setLUnits((Cpl_Net.lUnit)(Cpl_Net.lUnit.kMillimeter),Cpl_Net.lUnit.kMillimeter);
				tb_hz_b.setVal(b);
				lbl_b_unit.Text=Main.acad_unit_sh(Cpl_Net.lUnit.kMillimeter);
			}
			// The depth box keeps the edit settings it already has and is always labelled in the
			// drawing unit, even with an inch table.
			tb_hz_t.setVal(y);
			lbl_t_unit.Text=Main.acad_unit_sh(Main.acadUnitGet());
		}
		// The corrected item is stored before the preview and the lists are built, so they read
		// the same values that action() will read next.
		Main.cfgSet("*HZ_DRILL*",drill);

		//====== Image =====================
		Matrix3d mtx=new Matrix3d();
		// Side, front and back views draw the preview through a rotated matrix. Top, bottom and 3D
		// use the identity matrix.
		if(tz==0 || tz==32 || tz==2 || tz==34)
		{
			// 3π/2 is 270 degrees. The matrix is built from the fixed point (1, 1, 1) and this
			// angle for the four side views.
			mtx.setToSRM(new Point3d(1.0,1.0,1.0), Math.PI*3/2);
		}
		else
		{
			mtx.setToIdentity();
		}
		// Both lists are passed to gdx_image_drill: lob1 carries the drill item, and lob2 carries
		// COORD = 1 and the view matrix. Both are closed once the display list is added.
		DtaFilePointer lob1=DtaFilePointer.open(DtaType.kLIST, DtaFilePointer.kReadWrite);
		lob1.set(null, drill);
		DtaFilePointer lob2=DtaFilePointer.open(DtaType.kLIST, DtaFilePointer.kReadWrite);
		DataKey dkMTX=new DataKey();
		dkMTX.set("COORD");
		lob2.set(dkMTX, 1);
		dkMTX.set("MTX");
		lob2.set(dkMTX, mtx);
		//====== Image =====================
		//Starting Fenster 2D
		pb_img.gdx().clear();
		// The old display list is cleared first, so each refresh shows only the current drill,
		// zoomed to its extents.
		pb_img.gdx().AddDisplayList(Main.gdx_image_drill(lob1, lob2));
		pb_img.zoomExtents();
		DtaFilePointer.close(ref lob1);
		DtaFilePointer.close(ref lob2);
		// Picking an object closes the dialog, so this button is also disabled in a sub dialog.
		btn_object.Enabled=(isSubDlg()) ? false : true;

		//
		// PRESET
		//
		DataItem pPresetPS=Main.cfgGet(new object[]{"*CYSATOR_OBJ_PROP*","*DRILL*"});
		// The preset entry lives under "*CYSATOR_OBJ_PROP*"/"*DRILL*". A missing entry leaves
		// presetKeys empty.
		object[] presetKeys=new object[0];
		if(pPresetPS!=null)
			pPresetPS.getKeyList(ref presetKeys);
		// "Remove preset" is offered only when at least one preset is stored for DRILL.
		btn_preset_rem.Enabled=(presetKeys.Length>0) ? true : false;

		//
		// load properties
		//
		Ename enAcadObj=new Ename();
		// A separate pointer from the one in action(), opened only for an edited drawing object
		// and closed once the labels are filled.
		DtaFilePointer prop=new DtaFilePointer();
		if(Main.editObj(ref enAcadObj, "DRILL"))
			prop=DtaFilePointer.open(DtaType.kFILE,DtaFilePointer.kReadWrite,enAcadObj,null);
		lbl_name.setTxt(prop);
		lbl_prodsys.setTxt(prop);
		// The label text uses the full drillGen item, while the article number below uses the
		// drillGen1 item for the drill part, as at the top of this method.
		genItem=Main.drillGen(drill);
		lbl_label.Text=Main.objLabel(genItem, "-1");
		string bestellung="";
		// lbl_order2 on the admin tab shows the same article number as lbl_order on the main tab.
		genItem=Main.drillGen1(drill, "DRILL");
		Cysator.objOrderGet(Main.objKey(genItem,4), ref bestellung);
		lbl_order2.Text=bestellung;
		DtaFilePointer.close(ref prop);


		//
		// set seleced DIN
		//
		key1.set(new object[]{"*HZ_DRILL*","ND"});
		// ND and DIN_TYPE are read back from the item stored above, so the lists match what was
		// just saved.
		string nd_key="";
		Main.cfgGet(key1, ref nd_key);
		key1.set(new object[]{"*HZ_DRILL*","DIN_TYPE"});
		// The norm type is read again from the stored item because din_type may have fallen back
		// to "M" above.
		Main.cfgGet(key1, ref din_type);
		// mtyp is the norm key that the lists select: "M" or "MS" for type "M", and the stored
		// type itself otherwise.
		string mtyp="";
		string[] pNormNList=new string[0];
		// Same M/MS split as in action(), so that lb_norm selects the entry the user sees.
		if(din_type=="M")
		{
			//
			// set key
			//
			object[] normArt=new object[0];
			normArt=Main.drillNdLst("M");
			pNormNList=new string[normArt.Length];
			if(normArt!=null && normArt.Length>0)
			{
				normArt.CopyTo(pNormNList, 0);
			}
			if(pNormNList!=null&&pNormNList.Length>0&&Array.IndexOf(pNormNList, nd_key)!=-1) mtyp="M";
			else mtyp="MS";

		}
		else mtyp=din_type;

		lb_norm.Items.Clear();
		// Enum3 stays -1 when mtyp is not among the string keys, and then no norm entry is
		// selected.
		int Enum3=-1;
		object[] normNr=new object[0];
		pNormTable.getKeyList(ref normNr);
		if(normNr!=null && normNr.Length>0)
		{
			// Items are inserted at i, in key list order, which keeps the list aligned with the
			// key list that action("norm") indexes.
			for(int i=0; i<normNr.Length; i++)
			{
				if(normNr[i].GetType()==typeof(System.String))
				{
					key1.set(new object[]{normNr[i].ToString(),"LABEL"});
					sNorm="";
					if(pNormTable!=null)
						pNormTable.get(key1, ref sNorm);
					sNorm=Main.bezGet(sNorm,"-1");
					lb_norm.Items.Insert(i, sNorm);
					// Only string keys are listed. A non-string key leaves a gap, which would
					// shift later indices against the key list used by the "norm" action.
					if(mtyp==normNr[i].ToString())Enum3=i;
				}
			}
		}

		int E_ND=-1;
		key1.set(mtyp);
		// When the table has no entry for the resolved type, both lists are disabled and the size
		// list is emptied.
		if(pNormTable.get(key1)!=null)
		{
			// Setting SelectedIndex here runs while the running flag is set, so action("norm")
			// returns without changing anything.
			lb_norm.Enabled=true;
				if(Enum3!=-1) lb_norm.SelectedIndex=Enum3;
			cb_nd.Enabled=true;
			cb_nd.Items.Clear();
			object[] pND=new object[0];
			pND=Main.drillNdLst(mtyp);
			if(pND!=null && pND.Length>0)
			{
				for(int i=0; i<pND.Length; i++)
				{
					if(pND[i].GetType()==typeof(System.String))
					{
						cb_nd.Items.Insert(i, pND[i].ToString());
						if(nd_key==pND[i].ToString())E_ND=i;
					}
				}
			}
			// When the stored size is not listed, no size is selected.
			if(E_ND!=-1)cb_nd.SelectedIndex=E_ND;
		}
		else
		{
			// Without an entry for mtyp, both lists are disabled and the size list is emptied. The
			// norm list keeps the labels built above.
			lb_norm.Enabled=false;
			cb_nd.Enabled=false;
			cb_nd.Items.Clear();
		}
		//Activating defaults
		m_defaults_is_running=false;
	}
//************
	private void TabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		// The key is set again in each case before it is written.
		DataKey modKey=new DataKey();
		// The tab is stored as MODE, so the next opening starts on the same tab. On the sink tab
		// the open popup is restored from SINK_MODE.
		m_lastSel=TabCtrl.SelectedIndex;

		// Each case returns at once. Any index other than 0, 1 or 2 stores nothing.
		switch(TabCtrl.SelectedIndex)
		{
			case 0:
				modKey.set(new object[]{"*DRILL*","MODE"});
				Main.cfgSet(modKey, "MAIN");//ergebnis not used
				return;
			// The sink tab also restores the popup, because a popup changed while another tab was
			// showing is only laid out again here.
			case 1:
				modKey.set(new object[]{"*DRILL*","MODE"});
				Main.cfgSet(modKey, "SINK");//ergebnis not used
				string pM="";
				Main.cfgGet(new object[]{"*DRILL*","SINK_MODE"}, ref pM);
				switch(pM)
				{
					case "TOP":
						cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup_Check1);
						break;
					case "BOT":
						cysatorFlowLayoutForPopup1.UpdateView(cysatorModalPopup_Check2);
						break;
					default:
						cysatorFlowLayoutForPopup1.CloseAll();
						break;
				}
				return;
			case 2:
				modKey.set(new object[]{"*DRILL*","MODE"});
				Main.cfgSet(modKey, "ADMIN");//ergebnis not used
				return;
		}
	}
	/// <summary>
	/// OK and Cancel both send the next opening back to the main tab.
	/// </summary>
	private void btn_OK_Click(object sender, System.EventArgs e)
		{Main.cfgSet(new object[]{"*DRILL*","MODE"}, "MAIN");}
	/// <summary>
	/// Cancel resets MODE just as OK does, so the choice of tab does not survive either way of
	/// closing.
	/// </summary>
	private void btn_Cancel_Click(object sender, System.EventArgs e)
		{Main.cfgSet(new object[]{"*DRILL*","MODE"}, "MAIN");}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposing the designer container is done here. The base form handles the rest
			// through base.Dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorDrillDlg));
			this.TabCtrl = new System.Windows.Forms.TabControl();
			this.tab_main = new System.Windows.Forms.TabPage();
			this.gb_data = new System.Windows.Forms.GroupBox();
			this.lbl_g_unit = new System.Windows.Forms.Label();
			this.lbl_t_unit = new System.Windows.Forms.Label();
			this.lbl_b_unit = new System.Windows.Forms.Label();
			this.lbl_d_unit = new System.Windows.Forms.Label();
			this.tb_hz_g = new SolriNia.Controls.cplTextBox();
			this.tb_hz_t = new SolriNia.Controls.cplTextBox();
			this.tb_hz_b = new SolriNia.Controls.cplTextBox();
			this.tb_hz_d = new SolriNia.Controls.cplTextBox();
			this.btn_hz_zg = new System.Windows.Forms.Button();
			this.btn_hz_zt = new System.Windows.Forms.Button();
			this.btn_hz_zb = new System.Windows.Forms.Button();
			this.btn_hz_zd = new System.Windows.Forms.Button();
			this.gb_bst = new System.Windows.Forms.GroupBox();
			this.lbl_order = new System.Windows.Forms.Label();
			this.btn_bst = new System.Windows.Forms.Button();
			this.gb_thread = new System.Windows.Forms.GroupBox();
			this.lbl_sink_error = new System.Windows.Forms.Label();
			this.cb_nd = new System.Windows.Forms.ComboBox();
			this.lb_norm = new System.Windows.Forms.ListBox();
			this.radio_i_thread = new System.Windows.Forms.RadioButton();
			this.radio_g_thread = new System.Windows.Forms.RadioButton();
			this.radio_m_thread = new System.Windows.Forms.RadioButton();
			this.radio_f_thread = new System.Windows.Forms.RadioButton();
			this.radio_no_thread = new System.Windows.Forms.RadioButton();
			this.gb_typ = new System.Windows.Forms.GroupBox();
			this.radio_long = new System.Windows.Forms.RadioButton();
			this.radio_hole = new System.Windows.Forms.RadioButton();
			this.radio_ground = new System.Windows.Forms.RadioButton();
			this.tab_sink = new System.Windows.Forms.TabPage();
			this.cysatorFlowLayoutForPopup1 = new SolriNia.Controls.CplFlowLayoutForPopup();
			this.cysatorModalPopup_Check1 = new SolriNia.Controls.CplModalPopup_Check();
			this.lbl_v_top = new System.Windows.Forms.Label();
			this.radio_top_not = new System.Windows.Forms.RadioButton();
			this.lbl_bst_top = new System.Windows.Forms.Label();
			this.lbl_atxt_top = new System.Windows.Forms.Label();
			this.tb_a_top = new SolriNia.Controls.cplTextBox();
			this.tb_t_top = new SolriNia.Controls.cplTextBox();
			this.tb_d_top = new SolriNia.Controls.cplTextBox();
			this.btn_bst_top = new System.Windows.Forms.Button();
			this.btn_z_top = new System.Windows.Forms.Button();
			this.btn_zd_top = new System.Windows.Forms.Button();
			this.lbl_zwk_top = new System.Windows.Forms.Label();
			this.cb_din_top = new System.Windows.Forms.ComboBox();
			this.radio_top_con = new System.Windows.Forms.RadioButton();
			this.radio_top_cyl = new System.Windows.Forms.RadioButton();
			this.radio_top_nrm = new System.Windows.Forms.RadioButton();
			this.cysatorModalPopup_Check2 = new SolriNia.Controls.CplModalPopup_Check();
			this.lbl_v_bot = new System.Windows.Forms.Label();
			this.radio_bot_not = new System.Windows.Forms.RadioButton();
			this.lbl_bst_bot = new System.Windows.Forms.Label();
			this.lbl_atxt_bot = new System.Windows.Forms.Label();
			this.tb_a_bot = new SolriNia.Controls.cplTextBox();
			this.tb_t_bot = new SolriNia.Controls.cplTextBox();
			this.tb_d_bot = new SolriNia.Controls.cplTextBox();
			this.btn_bst_bot = new System.Windows.Forms.Button();
			this.btn_z_bot = new System.Windows.Forms.Button();
			this.btn_zd_bot = new System.Windows.Forms.Button();
			this.lbl_zwk_bot = new System.Windows.Forms.Label();
			this.cb_din_bot = new System.Windows.Forms.ComboBox();
			this.radio_bot_con = new System.Windows.Forms.RadioButton();
			this.radio_bot_cyl = new System.Windows.Forms.RadioButton();
			this.radio_bot_nrm = new System.Windows.Forms.RadioButton();
			this.tab_admin = new System.Windows.Forms.TabPage();
			this.btn_import = new System.Windows.Forms.Button();
			this.btn_preset_rem = new System.Windows.Forms.Button();
			this.btn_reset = new System.Windows.Forms.Button();
			this.gb_prop = new System.Windows.Forms.GroupBox();
			this.lbl_folder = new System.Windows.Forms.Label();
			this.lbl_name = new SolriNia.Controls.CplNameLabel();
			this.lbl_order2 = new System.Windows.Forms.Label();
			this.lbl_label = new System.Windows.Forms.Label();
			this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.lbl100 = new System.Windows.Forms.Label();
			this.btn_preset = new System.Windows.Forms.Button();
			this.btn_ate = new System.Windows.Forms.Button();
			this.btn_lib = new System.Windows.Forms.Button();
			this.btn_object = new System.Windows.Forms.Button();
			this.btn_save = new System.Windows.Forms.Button();
			this.btn_restore = new System.Windows.Forms.Button();
			this.panel_flyout = new System.Windows.Forms.Panel();
			this.chk_axis = new System.Windows.Forms.CheckBox();
			this.lbl_msg = new System.Windows.Forms.Label();
			this.pb_img = new SolriNia.Controls.CplDisplayImage();
			this.btn_axis = new System.Windows.Forms.Button();
			this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
			this.btn_layer = new SolriNia.Controls.CplLayerButton();
			this.btn_view32 = new System.Windows.Forms.RadioButton();
			this.btn_view2 = new System.Windows.Forms.RadioButton();
			this.btn_view34 = new System.Windows.Forms.RadioButton();
			this.btn_view3 = new System.Windows.Forms.RadioButton();
			this.btn_view33 = new System.Windows.Forms.RadioButton();
			this.pb_attention = new System.Windows.Forms.PictureBox();
			this.btn_view0 = new System.Windows.Forms.RadioButton();
			this.btn_view1 = new System.Windows.Forms.RadioButton();
			this.panel4.SuspendLayout();
			this.TabCtrl.SuspendLayout();
			this.tab_main.SuspendLayout();
			this.gb_data.SuspendLayout();
			this.gb_bst.SuspendLayout();
			this.gb_thread.SuspendLayout();
			this.gb_typ.SuspendLayout();
			this.tab_sink.SuspendLayout();
			this.cysatorFlowLayoutForPopup1.SuspendLayout();
			this.cysatorModalPopup_Check1.InternalGroupBox.SuspendLayout();
			this.cysatorModalPopup_Check1.SuspendLayout();
			this.cysatorModalPopup_Check2.InternalGroupBox.SuspendLayout();
			this.cysatorModalPopup_Check2.SuspendLayout();
			this.tab_admin.SuspendLayout();
			this.gb_prop.SuspendLayout();
			this.panel_flyout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_img)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_attention)).BeginInit();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(606, 515);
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
			// TabCtrl
			// 
			this.TabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.TabCtrl.Controls.Add(this.tab_main);
			this.TabCtrl.Controls.Add(this.tab_sink);
			this.TabCtrl.Controls.Add(this.tab_admin);
			this.TabCtrl.Location = new System.Drawing.Point(483, 12);
			this.TabCtrl.Name = "TabCtrl";
			this.TabCtrl.SelectedIndex = 0;
			this.TabCtrl.Size = new System.Drawing.Size(353, 494);
			this.TabCtrl.TabIndex = 13;
			this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
			// 
			// tab_main
			// 
			this.tab_main.Controls.Add(this.gb_data);
			this.tab_main.Controls.Add(this.gb_bst);
			this.tab_main.Controls.Add(this.gb_thread);
			this.tab_main.Controls.Add(this.gb_typ);
			this.tab_main.Location = new System.Drawing.Point(4, 22);
			this.tab_main.Name = "tab_main";
			this.tab_main.Padding = new System.Windows.Forms.Padding(3);
			this.tab_main.Size = new System.Drawing.Size(345, 468);
			this.tab_main.TabIndex = 0;
			this.tab_main.Tag = "tab_main";
			this.tab_main.Text = "Bohrung";
			this.tab_main.UseVisualStyleBackColor = true;
			// 
			// gb_data
			// 
			this.gb_data.Controls.Add(this.lbl_g_unit);
			this.gb_data.Controls.Add(this.lbl_t_unit);
			this.gb_data.Controls.Add(this.lbl_b_unit);
			this.gb_data.Controls.Add(this.lbl_d_unit);
			this.gb_data.Controls.Add(this.tb_hz_g);
			this.gb_data.Controls.Add(this.tb_hz_t);
			this.gb_data.Controls.Add(this.tb_hz_b);
			this.gb_data.Controls.Add(this.tb_hz_d);
			this.gb_data.Controls.Add(this.btn_hz_zg);
			this.gb_data.Controls.Add(this.btn_hz_zt);
			this.gb_data.Controls.Add(this.btn_hz_zb);
			this.gb_data.Controls.Add(this.btn_hz_zd);
			this.gb_data.Location = new System.Drawing.Point(11, 324);
			this.gb_data.Name = "gb_data";
			this.gb_data.Size = new System.Drawing.Size(328, 134);
			this.gb_data.TabIndex = 3;
			this.gb_data.TabStop = false;
			this.gb_data.Tag = "gb_data";
			this.gb_data.Text = "Abmaße";
			// 
			// lbl_g_unit
			// 
			this.lbl_g_unit.Location = new System.Drawing.Point(267, 110);
			this.lbl_g_unit.Name = "lbl_g_unit";
			this.lbl_g_unit.Size = new System.Drawing.Size(35, 13);
			this.lbl_g_unit.TabIndex = 11;
			this.lbl_g_unit.Tag = "lbl_g_unit";
			this.lbl_g_unit.Text = "mm";
			// 
			// lbl_t_unit
			// 
			this.lbl_t_unit.Location = new System.Drawing.Point(267, 81);
			this.lbl_t_unit.Name = "lbl_t_unit";
			this.lbl_t_unit.Size = new System.Drawing.Size(35, 13);
			this.lbl_t_unit.TabIndex = 10;
			this.lbl_t_unit.Tag = "lbl_t_unit";
			this.lbl_t_unit.Text = "mm";
			// 
			// lbl_b_unit
			// 
			this.lbl_b_unit.Location = new System.Drawing.Point(267, 53);
			this.lbl_b_unit.Name = "lbl_b_unit";
			this.lbl_b_unit.Size = new System.Drawing.Size(35, 13);
			this.lbl_b_unit.TabIndex = 9;
			this.lbl_b_unit.Tag = "lbl_b_unit";
			this.lbl_b_unit.Text = "mm";
			// 
			// lbl_d_unit
			// 
			this.lbl_d_unit.Location = new System.Drawing.Point(267, 24);
			this.lbl_d_unit.Name = "lbl_d_unit";
			this.lbl_d_unit.Size = new System.Drawing.Size(35, 13);
			this.lbl_d_unit.TabIndex = 8;
			this.lbl_d_unit.Tag = "lbl_d_unit";
			this.lbl_d_unit.Text = "mm";
			// 
			// tb_hz_g
			// 
			this.tb_hz_g.Location = new System.Drawing.Point(146, 107);
			this.tb_hz_g.Name = "tb_hz_g";
			this.tb_hz_g.Size = new System.Drawing.Size(85, 20);
			this.tb_hz_g.TabIndex = 7;
			this.tb_hz_g.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_hz_g.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hz_g_Validating);
			// 
			// tb_hz_t
			// 
			this.tb_hz_t.Location = new System.Drawing.Point(146, 79);
			this.tb_hz_t.Name = "tb_hz_t";
			this.tb_hz_t.Size = new System.Drawing.Size(85, 20);
			this.tb_hz_t.TabIndex = 5;
			this.tb_hz_t.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_hz_t.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hz_t_Validating);
			// 
			// tb_hz_b
			// 
			this.tb_hz_b.Location = new System.Drawing.Point(146, 50);
			this.tb_hz_b.Name = "tb_hz_b";
			this.tb_hz_b.Size = new System.Drawing.Size(85, 20);
			this.tb_hz_b.TabIndex = 3;
			this.tb_hz_b.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_hz_b.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hz_b_Validating);
			// 
			// tb_hz_d
			// 
			this.tb_hz_d.Location = new System.Drawing.Point(146, 21);
			this.tb_hz_d.Name = "tb_hz_d";
			this.tb_hz_d.Size = new System.Drawing.Size(85, 20);
			this.tb_hz_d.TabIndex = 1;
			this.tb_hz_d.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_hz_d.Validating += new System.ComponentModel.CancelEventHandler(this.tb_hz_d_Validating);
			// 
			// btn_hz_zg
			// 
			this.btn_hz_zg.Location = new System.Drawing.Point(14, 105);
			this.btn_hz_zg.Name = "btn_hz_zg";
			this.btn_hz_zg.Size = new System.Drawing.Size(105, 23);
			this.btn_hz_zg.TabIndex = 6;
			this.btn_hz_zg.Tag = "btn_hz_zg";
			this.btn_hz_zg.Text = "Gewindetiefe <";
			this.btn_hz_zg.UseVisualStyleBackColor = true;
			this.btn_hz_zg.Click += new System.EventHandler(this.btn_hz_zg_Click);
			// 
			// btn_hz_zt
			// 
			this.btn_hz_zt.Location = new System.Drawing.Point(14, 77);
			this.btn_hz_zt.Name = "btn_hz_zt";
			this.btn_hz_zt.Size = new System.Drawing.Size(105, 23);
			this.btn_hz_zt.TabIndex = 4;
			this.btn_hz_zt.Tag = "btn_hz_zt";
			this.btn_hz_zt.Text = "Tiefe <";
			this.btn_hz_zt.UseVisualStyleBackColor = true;
			this.btn_hz_zt.Click += new System.EventHandler(this.btn_hz_zt_Click);
			// 
			// btn_hz_zb
			// 
			this.btn_hz_zb.Location = new System.Drawing.Point(14, 48);
			this.btn_hz_zb.Name = "btn_hz_zb";
			this.btn_hz_zb.Size = new System.Drawing.Size(105, 23);
			this.btn_hz_zb.TabIndex = 2;
			this.btn_hz_zb.Tag = "btn_hz_zb";
			this.btn_hz_zb.Text = "Breite <";
			this.btn_hz_zb.UseVisualStyleBackColor = true;
			this.btn_hz_zb.Click += new System.EventHandler(this.btn_hz_zb_Click);
			// 
			// btn_hz_zd
			// 
			this.btn_hz_zd.Location = new System.Drawing.Point(14, 19);
			this.btn_hz_zd.Name = "btn_hz_zd";
			this.btn_hz_zd.Size = new System.Drawing.Size(105, 23);
			this.btn_hz_zd.TabIndex = 0;
			this.btn_hz_zd.Tag = "btn_hz_zd";
			this.btn_hz_zd.Text = "Durchmesser <";
			this.btn_hz_zd.UseVisualStyleBackColor = true;
			this.btn_hz_zd.Click += new System.EventHandler(this.btn_hz_zd_Click);
			// 
			// gb_bst
			// 
			this.gb_bst.Controls.Add(this.lbl_order);
			this.gb_bst.Controls.Add(this.btn_bst);
			this.gb_bst.Location = new System.Drawing.Point(10, 271);
			this.gb_bst.Name = "gb_bst";
			this.gb_bst.Size = new System.Drawing.Size(330, 47);
			this.gb_bst.TabIndex = 2;
			this.gb_bst.TabStop = false;
			// 
			// lbl_order
			// 
			this.lbl_order.Location = new System.Drawing.Point(151, 20);
			this.lbl_order.Name = "lbl_order";
			this.lbl_order.Size = new System.Drawing.Size(170, 13);
			this.lbl_order.TabIndex = 1;
			this.lbl_order.Text = "123";
			// 
			// btn_bst
			// 
			this.btn_bst.Location = new System.Drawing.Point(15, 15);
			this.btn_bst.Name = "btn_bst";
			this.btn_bst.Size = new System.Drawing.Size(105, 23);
			this.btn_bst.TabIndex = 0;
			this.btn_bst.Tag = "btn_bst";
			this.btn_bst.Text = "Artikel";
			this.btn_bst.UseVisualStyleBackColor = true;
			this.btn_bst.Click += new System.EventHandler(this.btn_bst_Click);
			// 
			// gb_thread
			// 
			this.gb_thread.Controls.Add(this.lbl_sink_error);
			this.gb_thread.Controls.Add(this.cb_nd);
			this.gb_thread.Controls.Add(this.lb_norm);
			this.gb_thread.Controls.Add(this.radio_i_thread);
			this.gb_thread.Controls.Add(this.radio_g_thread);
			this.gb_thread.Controls.Add(this.radio_m_thread);
			this.gb_thread.Controls.Add(this.radio_f_thread);
			this.gb_thread.Controls.Add(this.radio_no_thread);
			this.gb_thread.Location = new System.Drawing.Point(8, 110);
			this.gb_thread.Name = "gb_thread";
			this.gb_thread.Size = new System.Drawing.Size(330, 155);
			this.gb_thread.TabIndex = 1;
			this.gb_thread.TabStop = false;
			this.gb_thread.Tag = "gb_thread";
			this.gb_thread.Text = "Gewinde";
			// 
			// lbl_sink_error
			// 
			this.lbl_sink_error.Location = new System.Drawing.Point(156, 131);
			this.lbl_sink_error.Name = "lbl_sink_error";
			this.lbl_sink_error.Size = new System.Drawing.Size(167, 13);
			this.lbl_sink_error.TabIndex = 7;
			this.lbl_sink_error.Text = "sink_error";
			// 
			// cb_nd
			// 
			this.cb_nd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_nd.FormattingEnabled = true;
			this.cb_nd.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
			this.cb_nd.Location = new System.Drawing.Point(156, 103);
			this.cb_nd.Name = "cb_nd";
			this.cb_nd.Size = new System.Drawing.Size(167, 21);
			this.cb_nd.TabIndex = 6;
			this.cb_nd.SelectedIndexChanged += new System.EventHandler(this.cb_nd_SelectedIndexChanged);
			// 
			// lb_norm
			// 
			this.lb_norm.FormattingEnabled = true;
			this.lb_norm.Location = new System.Drawing.Point(156, 14);
			this.lb_norm.Name = "lb_norm";
			this.lb_norm.Size = new System.Drawing.Size(168, 82);
			this.lb_norm.TabIndex = 5;
			this.lb_norm.SelectedIndexChanged += new System.EventHandler(this.lb_norm_SelectedIndexChanged);
			// 
			// radio_i_thread
			// 
			this.radio_i_thread.AutoSize = true;
			this.radio_i_thread.Location = new System.Drawing.Point(15, 111);
			this.radio_i_thread.Name = "radio_i_thread";
			this.radio_i_thread.Size = new System.Drawing.Size(92, 17);
			this.radio_i_thread.TabIndex = 4;
			this.radio_i_thread.TabStop = true;
			this.radio_i_thread.Tag = "radio_i_thread";
			this.radio_i_thread.Text = "Innengewinde";
			this.radio_i_thread.UseVisualStyleBackColor = true;
			this.radio_i_thread.Click += new System.EventHandler(this.radio_i_thread_Click);
			// 
			// radio_g_thread
			// 
			this.radio_g_thread.AutoSize = true;
			this.radio_g_thread.Location = new System.Drawing.Point(15, 88);
			this.radio_g_thread.Name = "radio_g_thread";
			this.radio_g_thread.Size = new System.Drawing.Size(105, 17);
			this.radio_g_thread.TabIndex = 3;
			this.radio_g_thread.TabStop = true;
			this.radio_g_thread.Tag = "radio_g_thread";
			this.radio_g_thread.Text = "Durchgang  grob";
			this.radio_g_thread.UseVisualStyleBackColor = true;
			this.radio_g_thread.Click += new System.EventHandler(this.radio_g_thread_Click);
			// 
			// radio_m_thread
			// 
			this.radio_m_thread.AutoSize = true;
			this.radio_m_thread.Location = new System.Drawing.Point(15, 65);
			this.radio_m_thread.Name = "radio_m_thread";
			this.radio_m_thread.Size = new System.Drawing.Size(105, 17);
			this.radio_m_thread.TabIndex = 2;
			this.radio_m_thread.TabStop = true;
			this.radio_m_thread.Tag = "radio_m_thread";
			this.radio_m_thread.Text = "Durchgang mittel";
			this.radio_m_thread.UseVisualStyleBackColor = true;
			this.radio_m_thread.Click += new System.EventHandler(this.radio_m_thread_Click);
			// 
			// radio_f_thread
			// 
			this.radio_f_thread.AutoSize = true;
			this.radio_f_thread.Location = new System.Drawing.Point(15, 42);
			this.radio_f_thread.Name = "radio_f_thread";
			this.radio_f_thread.Size = new System.Drawing.Size(98, 17);
			this.radio_f_thread.TabIndex = 1;
			this.radio_f_thread.TabStop = true;
			this.radio_f_thread.Tag = "radio_f_thread";
			this.radio_f_thread.Text = "Durchgang fein";
			this.radio_f_thread.UseVisualStyleBackColor = true;
			this.radio_f_thread.Click += new System.EventHandler(this.radio_f_thread_Click);
			// 
			// radio_no_thread
			// 
			this.radio_no_thread.AutoSize = true;
			this.radio_no_thread.Location = new System.Drawing.Point(15, 19);
			this.radio_no_thread.Name = "radio_no_thread";
			this.radio_no_thread.Size = new System.Drawing.Size(79, 17);
			this.radio_no_thread.TabIndex = 0;
			this.radio_no_thread.TabStop = true;
			this.radio_no_thread.Tag = "radio_no_thread";
			this.radio_no_thread.Text = "Kein Bezug";
			this.radio_no_thread.UseVisualStyleBackColor = true;
			this.radio_no_thread.Click += new System.EventHandler(this.radio_no_thread_Click);
			// 
			// gb_typ
			// 
			this.gb_typ.Controls.Add(this.radio_long);
			this.gb_typ.Controls.Add(this.radio_hole);
			this.gb_typ.Controls.Add(this.radio_ground);
			this.gb_typ.Location = new System.Drawing.Point(9, 8);
			this.gb_typ.Name = "gb_typ";
			this.gb_typ.Size = new System.Drawing.Size(330, 96);
			this.gb_typ.TabIndex = 0;
			this.gb_typ.TabStop = false;
			this.gb_typ.Tag = "gb_typ";
			this.gb_typ.Text = "Typ";
			// 
			// radio_long
			// 
			this.radio_long.AutoSize = true;
			this.radio_long.Location = new System.Drawing.Point(15, 65);
			this.radio_long.Name = "radio_long";
			this.radio_long.Size = new System.Drawing.Size(69, 17);
			this.radio_long.TabIndex = 2;
			this.radio_long.TabStop = true;
			this.radio_long.Tag = "radio_long";
			this.radio_long.Text = "Langloch";
			this.radio_long.UseVisualStyleBackColor = true;
			this.radio_long.Click += new System.EventHandler(this.radio_long_Click);
			// 
			// radio_hole
			// 
			this.radio_hole.AutoSize = true;
			this.radio_hole.Location = new System.Drawing.Point(15, 42);
			this.radio_hole.Name = "radio_hole";
			this.radio_hole.Size = new System.Drawing.Size(122, 17);
			this.radio_hole.TabIndex = 1;
			this.radio_hole.TabStop = true;
			this.radio_hole.Tag = "radio_hole";
			this.radio_hole.Text = "Durchgangsbohrung";
			this.radio_hole.UseVisualStyleBackColor = true;
			this.radio_hole.Click += new System.EventHandler(this.radio_hole_Click);
			// 
			// radio_ground
			// 
			this.radio_ground.AutoSize = true;
			this.radio_ground.Location = new System.Drawing.Point(15, 19);
			this.radio_ground.Name = "radio_ground";
			this.radio_ground.Size = new System.Drawing.Size(93, 17);
			this.radio_ground.TabIndex = 0;
			this.radio_ground.TabStop = true;
			this.radio_ground.Tag = "radio_ground";
			this.radio_ground.Text = "Grundbohrung";
			this.radio_ground.UseVisualStyleBackColor = true;
			this.radio_ground.Click += new System.EventHandler(this.radio_ground_Click);
			// 
			// tab_sink
			// 
			this.tab_sink.Controls.Add(this.cysatorFlowLayoutForPopup1);
			this.tab_sink.Location = new System.Drawing.Point(4, 22);
			this.tab_sink.Name = "tab_sink";
			this.tab_sink.Padding = new System.Windows.Forms.Padding(3);
			this.tab_sink.Size = new System.Drawing.Size(345, 468);
			this.tab_sink.TabIndex = 1;
			this.tab_sink.Tag = "tab_sink";
			this.tab_sink.Text = "Senkung";
			this.tab_sink.UseVisualStyleBackColor = true;
			// 
			// cysatorFlowLayoutForPopup1
			// 
			this.cysatorFlowLayoutForPopup1.Controls.Add(this.cysatorModalPopup_Check1);
			this.cysatorFlowLayoutForPopup1.Controls.Add(this.cysatorModalPopup_Check2);
			this.cysatorFlowLayoutForPopup1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.cysatorFlowLayoutForPopup1.Location = new System.Drawing.Point(6, 6);
			this.cysatorFlowLayoutForPopup1.Name = "cysatorFlowLayoutForPopup1";
			this.cysatorFlowLayoutForPopup1.Size = new System.Drawing.Size(334, 491);
			this.cysatorFlowLayoutForPopup1.TabIndex = 0;
			this.cysatorFlowLayoutForPopup1.WrapContents = false;
			// 
			// cysatorModalPopup_Check1
			// 
			this.cysatorModalPopup_Check1.AutoSize = true;
			this.cysatorModalPopup_Check1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cysatorModalPopup_Check1.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.cysatorModalPopup_Check1.InternalButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cysatorModalPopup_Check1.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
			this.cysatorModalPopup_Check1.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cysatorModalPopup_Check1.InternalButton.Location = new System.Drawing.Point(24, 0);
			this.cysatorModalPopup_Check1.InternalButton.Name = "InternalButton";
			this.cysatorModalPopup_Check1.InternalButton.Size = new System.Drawing.Size(292, 23);
			this.cysatorModalPopup_Check1.InternalButton.TabIndex = 0;
			this.cysatorModalPopup_Check1.InternalButton.Tag = "intBtn_top";
			this.cysatorModalPopup_Check1.InternalButton.Text = "Senkung oben";
			this.cysatorModalPopup_Check1.InternalButton.UseVisualStyleBackColor = true;
			this.cysatorModalPopup_Check1.InternalButton.Click += new System.EventHandler(this.cysatorModalPopup1_InternalButton_Click);
			// 
			// 
			// 
			this.cysatorModalPopup_Check1.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
			this.cysatorModalPopup_Check1.InternalCheckBox.Name = "InternalCheckBox";
			this.cysatorModalPopup_Check1.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
			this.cysatorModalPopup_Check1.InternalCheckBox.TabIndex = 2;
			this.cysatorModalPopup_Check1.InternalCheckBox.Tag = "mode3";
			this.cysatorModalPopup_Check1.InternalCheckBox.UseVisualStyleBackColor = true;
			this.cysatorModalPopup_Check1.InternalCheckBox.CheckedChanged += new System.EventHandler(this.cysatorModalPopup1_InternalCheckBox_CheckedChanged);
			// 
			// 
			// 
			this.cysatorModalPopup_Check1.InternalGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl_v_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.radio_top_not);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl_bst_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl_atxt_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_a_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_t_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.tb_d_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_bst_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_z_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.btn_zd_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.lbl_zwk_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.cb_din_top);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.radio_top_con);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.radio_top_cyl);
			this.cysatorModalPopup_Check1.InternalGroupBox.Controls.Add(this.radio_top_nrm);
			this.cysatorModalPopup_Check1.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
			this.cysatorModalPopup_Check1.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.cysatorModalPopup_Check1.InternalGroupBox.Name = "InternalGroupBox";
			this.cysatorModalPopup_Check1.InternalGroupBox.Size = new System.Drawing.Size(313, 226);
			this.cysatorModalPopup_Check1.InternalGroupBox.TabIndex = 1;
			this.cysatorModalPopup_Check1.InternalGroupBox.TabStop = false;
			this.cysatorModalPopup_Check1.InternalGroupBox.Visible = false;
			this.cysatorModalPopup_Check1.Location = new System.Drawing.Point(3, 3);
			this.cysatorModalPopup_Check1.Name = "cysatorModalPopup_Check1";
			this.cysatorModalPopup_Check1.Size = new System.Drawing.Size(328, 255);
			this.cysatorModalPopup_Check1.TabIndex = 0;
			// 
			// lbl_v_top
			// 
			this.lbl_v_top.Location = new System.Drawing.Point(210, 134);
			this.lbl_v_top.Name = "lbl_v_top";
			this.lbl_v_top.Size = new System.Drawing.Size(103, 13);
			this.lbl_v_top.TabIndex = 14;
			this.lbl_v_top.Tag = "";
			this.lbl_v_top.Text = "123";
			// 
			// radio_top_not
			// 
			this.radio_top_not.AutoSize = true;
			this.radio_top_not.Checked = true;
			this.radio_top_not.Location = new System.Drawing.Point(9, 15);
			this.radio_top_not.Name = "radio_top_not";
			this.radio_top_not.Size = new System.Drawing.Size(52, 17);
			this.radio_top_not.TabIndex = 0;
			this.radio_top_not.TabStop = true;
			this.radio_top_not.Tag = "radio_top_not";
			this.radio_top_not.Text = "Keine";
			this.radio_top_not.UseVisualStyleBackColor = true;
			this.radio_top_not.CheckedChanged += new System.EventHandler(this.radio_top_not_Click);
			// 
			// lbl_bst_top
			// 
			this.lbl_bst_top.Location = new System.Drawing.Point(117, 191);
			this.lbl_bst_top.Name = "lbl_bst_top";
			this.lbl_bst_top.Size = new System.Drawing.Size(196, 13);
			this.lbl_bst_top.TabIndex = 13;
			this.lbl_bst_top.Tag = "";
			this.lbl_bst_top.Text = "123";
			// 
			// lbl_atxt_top
			// 
			this.lbl_atxt_top.Location = new System.Drawing.Point(34, 162);
			this.lbl_atxt_top.Name = "lbl_atxt_top";
			this.lbl_atxt_top.Size = new System.Drawing.Size(70, 14);
			this.lbl_atxt_top.TabIndex = 10;
			this.lbl_atxt_top.Tag = "lbl_atxt_top";
			this.lbl_atxt_top.Text = "Winkel";
			// 
			// tb_a_top
			// 
			this.tb_a_top.Location = new System.Drawing.Point(120, 160);
			this.tb_a_top.Name = "tb_a_top";
			this.tb_a_top.Size = new System.Drawing.Size(85, 20);
			this.tb_a_top.TabIndex = 11;
			this.tb_a_top.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_a_top.Validating += new System.ComponentModel.CancelEventHandler(this.tb_a_top_Validating);
			// 
			// tb_t_top
			// 
			this.tb_t_top.Location = new System.Drawing.Point(120, 131);
			this.tb_t_top.Name = "tb_t_top";
			this.tb_t_top.Size = new System.Drawing.Size(85, 20);
			this.tb_t_top.TabIndex = 9;
			this.tb_t_top.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_t_top.Validating += new System.ComponentModel.CancelEventHandler(this.tb_t_top_Validating);
			// 
			// tb_d_top
			// 
			this.tb_d_top.Location = new System.Drawing.Point(120, 102);
			this.tb_d_top.Name = "tb_d_top";
			this.tb_d_top.Size = new System.Drawing.Size(85, 20);
			this.tb_d_top.TabIndex = 7;
			this.tb_d_top.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_d_top.Validating += new System.ComponentModel.CancelEventHandler(this.tb_d_top_Validating);
			// 
			// btn_bst_top
			// 
			this.btn_bst_top.Location = new System.Drawing.Point(9, 186);
			this.btn_bst_top.Name = "btn_bst_top";
			this.btn_bst_top.Size = new System.Drawing.Size(105, 23);
			this.btn_bst_top.TabIndex = 12;
			this.btn_bst_top.Tag = "btn_bst_top";
			this.btn_bst_top.Text = "Artikel ...";
			this.btn_bst_top.UseVisualStyleBackColor = true;
			this.btn_bst_top.Click += new System.EventHandler(this.btn_bst_top_Click);
			// 
			// btn_z_top
			// 
			this.btn_z_top.Location = new System.Drawing.Point(9, 129);
			this.btn_z_top.Name = "btn_z_top";
			this.btn_z_top.Size = new System.Drawing.Size(105, 23);
			this.btn_z_top.TabIndex = 8;
			this.btn_z_top.Tag = "btn_z_top";
			this.btn_z_top.Text = "Tiefe <";
			this.btn_z_top.UseVisualStyleBackColor = true;
			this.btn_z_top.Click += new System.EventHandler(this.btn_z_top_Click);
			// 
			// btn_zd_top
			// 
			this.btn_zd_top.Location = new System.Drawing.Point(9, 100);
			this.btn_zd_top.Name = "btn_zd_top";
			this.btn_zd_top.Size = new System.Drawing.Size(105, 23);
			this.btn_zd_top.TabIndex = 6;
			this.btn_zd_top.Tag = "btn_zd_top";
			this.btn_zd_top.Text = "Durchmesser <";
			this.btn_zd_top.UseVisualStyleBackColor = true;
			this.btn_zd_top.Click += new System.EventHandler(this.btn_zd_top_Click);
			// 
			// lbl_zwk_top
			// 
			this.lbl_zwk_top.Location = new System.Drawing.Point(6, 67);
			this.lbl_zwk_top.Name = "lbl_zwk_top";
			this.lbl_zwk_top.Size = new System.Drawing.Size(278, 26);
			this.lbl_zwk_top.TabIndex = 5;
			this.lbl_zwk_top.Tag = "";
			this.lbl_zwk_top.Text = "für Schrauben und Unterlegteile\r\n\r\n";
			// 
			// cb_din_top
			// 
			this.cb_din_top.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_din_top.FormattingEnabled = true;
			this.cb_din_top.Location = new System.Drawing.Point(9, 38);
			this.cb_din_top.Name = "cb_din_top";
			this.cb_din_top.Size = new System.Drawing.Size(295, 21);
			this.cb_din_top.TabIndex = 4;
			this.cb_din_top.Tag = "";
			this.cb_din_top.SelectedIndexChanged += new System.EventHandler(this.cb_din_top_SelectedIndexChanged);
			// 
			// radio_top_con
			// 
			this.radio_top_con.AutoSize = true;
			this.radio_top_con.Location = new System.Drawing.Point(221, 14);
			this.radio_top_con.Name = "radio_top_con";
			this.radio_top_con.Size = new System.Drawing.Size(63, 17);
			this.radio_top_con.TabIndex = 3;
			this.radio_top_con.TabStop = true;
			this.radio_top_con.Tag = "radio_top_con";
			this.radio_top_con.Text = "Konisch";
			this.radio_top_con.UseVisualStyleBackColor = true;
			this.radio_top_con.CheckedChanged += new System.EventHandler(this.radio_top_con_Click);
			// 
			// radio_top_cyl
			// 
			this.radio_top_cyl.AutoSize = true;
			this.radio_top_cyl.Location = new System.Drawing.Point(143, 14);
			this.radio_top_cyl.Name = "radio_top_cyl";
			this.radio_top_cyl.Size = new System.Drawing.Size(62, 17);
			this.radio_top_cyl.TabIndex = 2;
			this.radio_top_cyl.TabStop = true;
			this.radio_top_cyl.Tag = "radio_top_cyl";
			this.radio_top_cyl.Text = "Zylinder";
			this.radio_top_cyl.UseVisualStyleBackColor = true;
			this.radio_top_cyl.CheckedChanged += new System.EventHandler(this.radio_top_cyl_Click);
			// 
			// radio_top_nrm
			// 
			this.radio_top_nrm.AutoSize = true;
			this.radio_top_nrm.Location = new System.Drawing.Point(77, 14);
			this.radio_top_nrm.Name = "radio_top_nrm";
			this.radio_top_nrm.Size = new System.Drawing.Size(50, 17);
			this.radio_top_nrm.TabIndex = 1;
			this.radio_top_nrm.TabStop = true;
			this.radio_top_nrm.Tag = "radio_top_nrm";
			this.radio_top_nrm.Text = "Norm";
			this.radio_top_nrm.UseVisualStyleBackColor = true;
			this.radio_top_nrm.CheckedChanged += new System.EventHandler(this.radio_top_nrm_Click);
			// 
			// cysatorModalPopup_Check2
			// 
			this.cysatorModalPopup_Check2.AutoSize = true;
			this.cysatorModalPopup_Check2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cysatorModalPopup_Check2.BackColor = System.Drawing.Color.Transparent;
			// 
			// 
			// 
			this.cysatorModalPopup_Check2.InternalButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cysatorModalPopup_Check2.InternalButton.Image = global::SolriNia.Properties.Resources.pfeil02;
			this.cysatorModalPopup_Check2.InternalButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cysatorModalPopup_Check2.InternalButton.Location = new System.Drawing.Point(24, 0);
			this.cysatorModalPopup_Check2.InternalButton.Name = "InternalButton";
			this.cysatorModalPopup_Check2.InternalButton.Size = new System.Drawing.Size(292, 23);
			this.cysatorModalPopup_Check2.InternalButton.TabIndex = 0;
			this.cysatorModalPopup_Check2.InternalButton.Tag = "intBtn_bot";
			this.cysatorModalPopup_Check2.InternalButton.Text = "Senkung oben";
			this.cysatorModalPopup_Check2.InternalButton.UseVisualStyleBackColor = true;
			this.cysatorModalPopup_Check2.InternalButton.Click += new System.EventHandler(this.cysatorModalPopup2_InternalButton_Click);
			// 
			// 
			// 
			this.cysatorModalPopup_Check2.InternalCheckBox.Location = new System.Drawing.Point(3, 5);
			this.cysatorModalPopup_Check2.InternalCheckBox.Name = "InternalCheckBox";
			this.cysatorModalPopup_Check2.InternalCheckBox.Size = new System.Drawing.Size(15, 14);
			this.cysatorModalPopup_Check2.InternalCheckBox.TabIndex = 2;
			this.cysatorModalPopup_Check2.InternalCheckBox.Tag = "mode3";
			this.cysatorModalPopup_Check2.InternalCheckBox.UseVisualStyleBackColor = true;
			this.cysatorModalPopup_Check2.InternalCheckBox.CheckedChanged += new System.EventHandler(this.cysatorModalPopup2_InternalCheckBox_CheckedChanged);
			// 
			// 
			// 
			this.cysatorModalPopup_Check2.InternalGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.lbl_v_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.radio_bot_not);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.lbl_bst_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.lbl_atxt_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.tb_a_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.tb_t_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.tb_d_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.btn_bst_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.btn_z_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.btn_zd_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.lbl_zwk_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.cb_din_bot);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.radio_bot_con);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.radio_bot_cyl);
			this.cysatorModalPopup_Check2.InternalGroupBox.Controls.Add(this.radio_bot_nrm);
			this.cysatorModalPopup_Check2.InternalGroupBox.Location = new System.Drawing.Point(3, 26);
			this.cysatorModalPopup_Check2.InternalGroupBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.cysatorModalPopup_Check2.InternalGroupBox.Name = "InternalGroupBox";
			this.cysatorModalPopup_Check2.InternalGroupBox.Size = new System.Drawing.Size(313, 226);
			this.cysatorModalPopup_Check2.InternalGroupBox.TabIndex = 1;
			this.cysatorModalPopup_Check2.InternalGroupBox.TabStop = false;
			this.cysatorModalPopup_Check2.InternalGroupBox.Visible = false;
			this.cysatorModalPopup_Check2.Location = new System.Drawing.Point(3, 264);
			this.cysatorModalPopup_Check2.Name = "cysatorModalPopup_Check2";
			this.cysatorModalPopup_Check2.Size = new System.Drawing.Size(328, 255);
			this.cysatorModalPopup_Check2.TabIndex = 1;
			// 
			// lbl_v_bot
			// 
			this.lbl_v_bot.Location = new System.Drawing.Point(210, 135);
			this.lbl_v_bot.Name = "lbl_v_bot";
			this.lbl_v_bot.Size = new System.Drawing.Size(103, 13);
			this.lbl_v_bot.TabIndex = 14;
			this.lbl_v_bot.Tag = "";
			this.lbl_v_bot.Text = "123";
			// 
			// radio_bot_not
			// 
			this.radio_bot_not.AutoSize = true;
			this.radio_bot_not.Checked = true;
			this.radio_bot_not.Location = new System.Drawing.Point(9, 15);
			this.radio_bot_not.Name = "radio_bot_not";
			this.radio_bot_not.Size = new System.Drawing.Size(52, 17);
			this.radio_bot_not.TabIndex = 0;
			this.radio_bot_not.TabStop = true;
			this.radio_bot_not.Tag = "radio_bot_not";
			this.radio_bot_not.Text = "Keine";
			this.radio_bot_not.UseVisualStyleBackColor = true;
			this.radio_bot_not.CheckedChanged += new System.EventHandler(this.radio_bot_not_Click);
			// 
			// lbl_bst_bot
			// 
			this.lbl_bst_bot.Location = new System.Drawing.Point(117, 192);
			this.lbl_bst_bot.Name = "lbl_bst_bot";
			this.lbl_bst_bot.Size = new System.Drawing.Size(190, 13);
			this.lbl_bst_bot.TabIndex = 13;
			this.lbl_bst_bot.Tag = "";
			this.lbl_bst_bot.Text = "123";
			// 
			// lbl_atxt_bot
			// 
			this.lbl_atxt_bot.Location = new System.Drawing.Point(34, 163);
			this.lbl_atxt_bot.Name = "lbl_atxt_bot";
			this.lbl_atxt_bot.Size = new System.Drawing.Size(70, 14);
			this.lbl_atxt_bot.TabIndex = 10;
			this.lbl_atxt_bot.Tag = "lbl_atxt_bot";
			this.lbl_atxt_bot.Text = "Winkel";
			// 
			// tb_a_bot
			// 
			this.tb_a_bot.Location = new System.Drawing.Point(120, 161);
			this.tb_a_bot.Name = "tb_a_bot";
			this.tb_a_bot.Size = new System.Drawing.Size(85, 20);
			this.tb_a_bot.TabIndex = 11;
			this.tb_a_bot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_a_bot.Validating += new System.ComponentModel.CancelEventHandler(this.tb_a_bot_Validating);
			// 
			// tb_t_bot
			// 
			this.tb_t_bot.Location = new System.Drawing.Point(120, 132);
			this.tb_t_bot.Name = "tb_t_bot";
			this.tb_t_bot.Size = new System.Drawing.Size(85, 20);
			this.tb_t_bot.TabIndex = 9;
			this.tb_t_bot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_t_bot.Validating += new System.ComponentModel.CancelEventHandler(this.tb_t_bot_Validating);
			// 
			// tb_d_bot
			// 
			this.tb_d_bot.Location = new System.Drawing.Point(120, 103);
			this.tb_d_bot.Name = "tb_d_bot";
			this.tb_d_bot.Size = new System.Drawing.Size(85, 20);
			this.tb_d_bot.TabIndex = 7;
			this.tb_d_bot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.tb_d_bot.Validating += new System.ComponentModel.CancelEventHandler(this.tb_d_bot_Validating);
			// 
			// btn_bst_bot
			// 
			this.btn_bst_bot.Location = new System.Drawing.Point(9, 187);
			this.btn_bst_bot.Name = "btn_bst_bot";
			this.btn_bst_bot.Size = new System.Drawing.Size(105, 23);
			this.btn_bst_bot.TabIndex = 12;
			this.btn_bst_bot.Tag = "btn_bst_bot";
			this.btn_bst_bot.Text = "Artikel ...";
			this.btn_bst_bot.UseVisualStyleBackColor = true;
			this.btn_bst_bot.Click += new System.EventHandler(this.btn_bst_bot_Click);
			// 
			// btn_z_bot
			// 
			this.btn_z_bot.Location = new System.Drawing.Point(9, 130);
			this.btn_z_bot.Name = "btn_z_bot";
			this.btn_z_bot.Size = new System.Drawing.Size(105, 23);
			this.btn_z_bot.TabIndex = 8;
			this.btn_z_bot.Tag = "btn_z_bot";
			this.btn_z_bot.Text = "Tiefe <";
			this.btn_z_bot.UseVisualStyleBackColor = true;
			this.btn_z_bot.Click += new System.EventHandler(this.btn_z_bot_Click);
			// 
			// btn_zd_bot
			// 
			this.btn_zd_bot.Location = new System.Drawing.Point(9, 101);
			this.btn_zd_bot.Name = "btn_zd_bot";
			this.btn_zd_bot.Size = new System.Drawing.Size(105, 23);
			this.btn_zd_bot.TabIndex = 6;
			this.btn_zd_bot.Tag = "btn_zd_bot";
			this.btn_zd_bot.Text = "Durchmesser <";
			this.btn_zd_bot.UseVisualStyleBackColor = true;
			this.btn_zd_bot.Click += new System.EventHandler(this.btn_zd_bot_Click);
			// 
			// lbl_zwk_bot
			// 
			this.lbl_zwk_bot.Location = new System.Drawing.Point(6, 67);
			this.lbl_zwk_bot.Name = "lbl_zwk_bot";
			this.lbl_zwk_bot.Size = new System.Drawing.Size(278, 26);
			this.lbl_zwk_bot.TabIndex = 5;
			this.lbl_zwk_bot.Tag = "";
			this.lbl_zwk_bot.Text = "für Schrauben und Unterlegteile\r\n\r\n";
			// 
			// cb_din_bot
			// 
			this.cb_din_bot.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cb_din_bot.FormattingEnabled = true;
			this.cb_din_bot.Items.AddRange(new object[] {
            "DIN 10",
            "DIN 11",
            "DIN 12"});
			this.cb_din_bot.Location = new System.Drawing.Point(9, 38);
			this.cb_din_bot.Name = "cb_din_bot";
			this.cb_din_bot.Size = new System.Drawing.Size(295, 21);
			this.cb_din_bot.TabIndex = 4;
			this.cb_din_bot.Tag = "";
			this.cb_din_bot.SelectedIndexChanged += new System.EventHandler(this.cb_din_bot_SelectedIndexChanged);
			// 
			// radio_bot_con
			// 
			this.radio_bot_con.AutoSize = true;
			this.radio_bot_con.Location = new System.Drawing.Point(221, 14);
			this.radio_bot_con.Name = "radio_bot_con";
			this.radio_bot_con.Size = new System.Drawing.Size(63, 17);
			this.radio_bot_con.TabIndex = 3;
			this.radio_bot_con.TabStop = true;
			this.radio_bot_con.Tag = "radio_bot_con";
			this.radio_bot_con.Text = "Konisch";
			this.radio_bot_con.UseVisualStyleBackColor = true;
			this.radio_bot_con.CheckedChanged += new System.EventHandler(this.radio_bot_con_Click);
			// 
			// radio_bot_cyl
			// 
			this.radio_bot_cyl.AutoSize = true;
			this.radio_bot_cyl.Location = new System.Drawing.Point(143, 14);
			this.radio_bot_cyl.Name = "radio_bot_cyl";
			this.radio_bot_cyl.Size = new System.Drawing.Size(62, 17);
			this.radio_bot_cyl.TabIndex = 2;
			this.radio_bot_cyl.TabStop = true;
			this.radio_bot_cyl.Tag = "radio_bot_cyl";
			this.radio_bot_cyl.Text = "Zylinder";
			this.radio_bot_cyl.UseVisualStyleBackColor = true;
			this.radio_bot_cyl.CheckedChanged += new System.EventHandler(this.radio_bot_cyl_Click);
			// 
			// radio_bot_nrm
			// 
			this.radio_bot_nrm.AutoSize = true;
			this.radio_bot_nrm.Location = new System.Drawing.Point(77, 14);
			this.radio_bot_nrm.Name = "radio_bot_nrm";
			this.radio_bot_nrm.Size = new System.Drawing.Size(50, 17);
			this.radio_bot_nrm.TabIndex = 1;
			this.radio_bot_nrm.TabStop = true;
			this.radio_bot_nrm.Tag = "radio_bot_nrm";
			this.radio_bot_nrm.Text = "Norm";
			this.radio_bot_nrm.UseVisualStyleBackColor = true;
			this.radio_bot_nrm.CheckedChanged += new System.EventHandler(this.radio_bot_nrm_Click);
			// 
			// tab_admin
			// 
			this.tab_admin.Controls.Add(this.btn_import);
			this.tab_admin.Controls.Add(this.btn_preset_rem);
			this.tab_admin.Controls.Add(this.btn_reset);
			this.tab_admin.Controls.Add(this.gb_prop);
			this.tab_admin.Controls.Add(this.btn_preset);
			this.tab_admin.Controls.Add(this.btn_ate);
			this.tab_admin.Controls.Add(this.btn_lib);
			this.tab_admin.Controls.Add(this.btn_object);
			this.tab_admin.Controls.Add(this.btn_save);
			this.tab_admin.Controls.Add(this.btn_restore);
			this.tab_admin.Location = new System.Drawing.Point(4, 22);
			this.tab_admin.Name = "tab_admin";
			this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
			this.tab_admin.Size = new System.Drawing.Size(345, 468);
			this.tab_admin.TabIndex = 2;
			this.tab_admin.Tag = "tab_admin";
			this.tab_admin.Text = "Verwaltung";
			this.tab_admin.UseVisualStyleBackColor = true;
			// 
			// btn_import
			// 
			this.btn_import.Location = new System.Drawing.Point(214, 227);
			this.btn_import.Name = "btn_import";
			this.btn_import.Size = new System.Drawing.Size(120, 23);
			this.btn_import.TabIndex = 4;
			this.btn_import.Tag = "";
			this.btn_import.Text = "Import";
			this.btn_import.UseVisualStyleBackColor = true;
			this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
			// 
			// btn_preset_rem
			// 
			this.btn_preset_rem.Location = new System.Drawing.Point(214, 372);
			this.btn_preset_rem.Name = "btn_preset_rem";
			this.btn_preset_rem.Size = new System.Drawing.Size(120, 23);
			this.btn_preset_rem.TabIndex = 9;
			this.btn_preset_rem.Tag = "";
			this.btn_preset_rem.Text = "Vorgabe entfernen";
			this.btn_preset_rem.UseVisualStyleBackColor = true;
			this.btn_preset_rem.Click += new System.EventHandler(this.btn_preset_rem_Click);
			// 
			// btn_reset
			// 
			this.btn_reset.Location = new System.Drawing.Point(214, 401);
			this.btn_reset.Name = "btn_reset";
			this.btn_reset.Size = new System.Drawing.Size(120, 23);
			this.btn_reset.TabIndex = 10;
			this.btn_reset.Tag = "";
			this.btn_reset.Text = "Reset";
			this.btn_reset.UseVisualStyleBackColor = true;
			this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
			// 
			// gb_prop
			// 
			this.gb_prop.Controls.Add(this.lbl_folder);
			this.gb_prop.Controls.Add(this.lbl_name);
			this.gb_prop.Controls.Add(this.lbl_order2);
			this.gb_prop.Controls.Add(this.lbl_label);
			this.gb_prop.Controls.Add(this.lbl_prodsys);
			this.gb_prop.Controls.Add(this.lbl2);
			this.gb_prop.Controls.Add(this.lbl1);
			this.gb_prop.Controls.Add(this.lbl100);
			this.gb_prop.Location = new System.Drawing.Point(12, 9);
			this.gb_prop.Name = "gb_prop";
			this.gb_prop.Size = new System.Drawing.Size(322, 142);
			this.gb_prop.TabIndex = 11;
			this.gb_prop.TabStop = false;
			this.gb_prop.Tag = "";
			this.gb_prop.Text = "Eigenschaften";
			// 
			// lbl_folder
			// 
			this.lbl_folder.AutoSize = true;
			this.lbl_folder.Location = new System.Drawing.Point(17, 55);
			this.lbl_folder.Name = "lbl_folder";
			this.lbl_folder.Size = new System.Drawing.Size(39, 13);
			this.lbl_folder.TabIndex = 7;
			this.lbl_folder.Tag = "";
			this.lbl_folder.Text = "Ordner";
			// 
			// lbl_name
			// 
			this.lbl_name.AutoSize = true;
			this.lbl_name.Location = new System.Drawing.Point(126, 29);
			this.lbl_name.Name = "lbl_name";
			this.lbl_name.Size = new System.Drawing.Size(35, 13);
			this.lbl_name.TabIndex = 6;
			this.lbl_name.Tag = "";
			this.lbl_name.Text = "Name";
			// 
			// lbl_order2
			// 
			this.lbl_order2.AutoSize = true;
			this.lbl_order2.Location = new System.Drawing.Point(126, 114);
			this.lbl_order2.Name = "lbl_order2";
			this.lbl_order2.Size = new System.Drawing.Size(43, 13);
			this.lbl_order2.TabIndex = 3;
			this.lbl_order2.Text = "prodsys";
			// 
			// lbl_label
			// 
			this.lbl_label.AutoSize = true;
			this.lbl_label.Location = new System.Drawing.Point(126, 88);
			this.lbl_label.Name = "lbl_label";
			this.lbl_label.Size = new System.Drawing.Size(69, 13);
			this.lbl_label.TabIndex = 1;
			this.lbl_label.Tag = "";
			this.lbl_label.Text = "Bezeichnung";
			// 
			// lbl_prodsys
			// 
			this.lbl_prodsys.AutoSize = true;
			this.lbl_prodsys.Location = new System.Drawing.Point(126, 55);
			this.lbl_prodsys.Name = "lbl_prodsys";
			this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
			this.lbl_prodsys.TabIndex = 5;
			this.lbl_prodsys.Text = "prodsys";
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(17, 114);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(36, 13);
			this.lbl2.TabIndex = 2;
			this.lbl2.Tag = "";
			this.lbl2.Text = "Artikel";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(17, 88);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(69, 13);
			this.lbl1.TabIndex = 0;
			this.lbl1.Tag = "";
			this.lbl1.Text = "Bezeichnung";
			// 
			// lbl100
			// 
			this.lbl100.AutoSize = true;
			this.lbl100.Location = new System.Drawing.Point(17, 29);
			this.lbl100.Name = "lbl100";
			this.lbl100.Size = new System.Drawing.Size(35, 13);
			this.lbl100.TabIndex = 0;
			this.lbl100.Tag = "";
			this.lbl100.Text = "Name";
			// 
			// btn_preset
			// 
			this.btn_preset.Location = new System.Drawing.Point(214, 343);
			this.btn_preset.Name = "btn_preset";
			this.btn_preset.Size = new System.Drawing.Size(120, 23);
			this.btn_preset.TabIndex = 8;
			this.btn_preset.Tag = "";
			this.btn_preset.Text = "Als Vorgabe";
			this.btn_preset.UseVisualStyleBackColor = true;
			this.btn_preset.Click += new System.EventHandler(this.btn_preset_Click);
			// 
			// btn_ate
			// 
			this.btn_ate.Location = new System.Drawing.Point(214, 285);
			this.btn_ate.Name = "btn_ate";
			this.btn_ate.Size = new System.Drawing.Size(120, 23);
			this.btn_ate.TabIndex = 6;
			this.btn_ate.Tag = "";
			this.btn_ate.Text = "Katalog...";
			this.btn_ate.UseVisualStyleBackColor = true;
			this.btn_ate.Click += new System.EventHandler(this.btn_ate_Click);
			// 
			// btn_lib
			// 
			this.btn_lib.Location = new System.Drawing.Point(214, 256);
			this.btn_lib.Name = "btn_lib";
			this.btn_lib.Size = new System.Drawing.Size(120, 23);
			this.btn_lib.TabIndex = 5;
			this.btn_lib.Tag = "";
			this.btn_lib.Text = "Bibliotheken...";
			this.btn_lib.UseVisualStyleBackColor = true;
			this.btn_lib.Click += new System.EventHandler(this.btn_lib_Click);
			// 
			// btn_object
			// 
			this.btn_object.Location = new System.Drawing.Point(214, 314);
			this.btn_object.Name = "btn_object";
			this.btn_object.Size = new System.Drawing.Size(120, 23);
			this.btn_object.TabIndex = 7;
			this.btn_object.Tag = "";
			this.btn_object.Text = "Objekt <";
			this.btn_object.UseVisualStyleBackColor = true;
			this.btn_object.Click += new System.EventHandler(this.btn_object_Click);
			// 
			// btn_save
			// 
			this.btn_save.Location = new System.Drawing.Point(214, 198);
			this.btn_save.Name = "btn_save";
			this.btn_save.Size = new System.Drawing.Size(120, 23);
			this.btn_save.TabIndex = 3;
			this.btn_save.Tag = "";
			this.btn_save.Text = "Speichern...";
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
			// 
			// btn_restore
			// 
			this.btn_restore.Location = new System.Drawing.Point(214, 169);
			this.btn_restore.Name = "btn_restore";
			this.btn_restore.Size = new System.Drawing.Size(120, 23);
			this.btn_restore.TabIndex = 2;
			this.btn_restore.Tag = "";
			this.btn_restore.Text = "Holen...";
			this.btn_restore.UseVisualStyleBackColor = true;
			this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
			// 
			// panel_flyout
			// 
			this.panel_flyout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel_flyout.Controls.Add(this.chk_axis);
			this.panel_flyout.Location = new System.Drawing.Point(52, 358);
			this.panel_flyout.Margin = new System.Windows.Forms.Padding(0);
			this.panel_flyout.Name = "panel_flyout";
			this.panel_flyout.Size = new System.Drawing.Size(110, 40);
			this.panel_flyout.TabIndex = 9;
			this.panel_flyout.Visible = false;
			this.panel_flyout.MouseLeave += new System.EventHandler(this.panel_flyout_MouseLeave);
			// 
			// chk_axis
			// 
			this.chk_axis.AutoSize = true;
			this.chk_axis.Location = new System.Drawing.Point(17, 12);
			this.chk_axis.Name = "chk_axis";
			this.chk_axis.Size = new System.Drawing.Size(62, 17);
			this.chk_axis.TabIndex = 0;
			this.chk_axis.Tag = "chk_axis";
			this.chk_axis.Text = "Achsen";
			this.chk_axis.UseVisualStyleBackColor = true;
			this.chk_axis.CheckedChanged += new System.EventHandler(this.chk_axis_CheckedChanged);
			// 
			// lbl_msg
			// 
			this.lbl_msg.AutoSize = true;
			this.lbl_msg.Location = new System.Drawing.Point(51, 522);
			this.lbl_msg.Name = "lbl_msg";
			this.lbl_msg.Size = new System.Drawing.Size(54, 13);
			this.lbl_msg.TabIndex = 12;
			this.lbl_msg.Text = "Projektion";
			// 
			// pb_img
			// 
			this.pb_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
			this.pb_img.BackColor = System.Drawing.SystemColors.Control;
			this.pb_img.Cursor = System.Windows.Forms.Cursors.Default;
			this.pb_img.Location = new System.Drawing.Point(56, 32);
			this.pb_img.MinimumSize = new System.Drawing.Size(421, 474);
			this.pb_img.Name = "pb_img";
			this.pb_img.Size = new System.Drawing.Size(421, 474);
			this.pb_img.TabIndex = 49;
			this.pb_img.TabStop = false;
			// 
			// btn_axis
			// 
			this.btn_axis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_axis.Image = global::SolriNia.Properties.Resources.display_settings;
			this.btn_axis.Location = new System.Drawing.Point(10, 358);
			this.btn_axis.Margin = new System.Windows.Forms.Padding(1, 25, 0, 25);
			this.btn_axis.Name = "btn_axis";
			this.btn_axis.Size = new System.Drawing.Size(40, 40);
			this.btn_axis.TabIndex = 8;
			this.btn_axis.Tag = "btn_axis";
			this.btn_axis.UseVisualStyleBackColor = true;
			this.btn_axis.MouseLeave += new System.EventHandler(this.btn_axis_MouseLeave);
			this.btn_axis.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btn_axis_MouseMove);
			this.btn_axis.Click += new System.EventHandler(this.btn_axis_Click);
			// 
			// btn_txtgen
			// 
			this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_txtgen.Image = global::SolriNia.Properties.Resources.label_settings;
			this.btn_txtgen.Location = new System.Drawing.Point(10, 466);
			this.btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
			this.btn_txtgen.Name = "btn_txtgen";
			this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
			this.btn_txtgen.TabIndex = 11;
			this.btn_txtgen.Tag = "btn_txtgen";
			this.btn_txtgen.UseVisualStyleBackColor = true;
			this.btn_txtgen.Click += new System.EventHandler(this.button_txtgen_Click);
			// 
			// btn_layer
			// 
			this.btn_layer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_layer.Image = global::SolriNia.Properties.Resources.layer_settings;
			this.btn_layer.Location = new System.Drawing.Point(10, 424);
			this.btn_layer.Margin = new System.Windows.Forms.Padding(1);
			this.btn_layer.Name = "btn_layer";
			this.btn_layer.Size = new System.Drawing.Size(40, 40);
			this.btn_layer.TabIndex = 10;
			this.btn_layer.Tag = "btn_layer";
			this.btn_layer.UseVisualStyleBackColor = true;
			this.btn_layer.Click += new System.EventHandler(this.button_layer_Click);
			// 
			// btn_view32
			// 
			this.btn_view32.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view32.BackgroundImage = global::SolriNia.Properties.Resources.right_b_2d;
			this.btn_view32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view32.Location = new System.Drawing.Point(10, 158);
			this.btn_view32.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view32.Name = "btn_view32";
			this.btn_view32.Size = new System.Drawing.Size(40, 40);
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
			this.btn_view2.Location = new System.Drawing.Point(10, 203);
			this.btn_view2.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view2.Name = "btn_view2";
			this.btn_view2.Size = new System.Drawing.Size(40, 40);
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
			this.btn_view34.Location = new System.Drawing.Point(10, 246);
			this.btn_view34.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view34.Name = "btn_view34";
			this.btn_view34.Size = new System.Drawing.Size(40, 40);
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
			this.btn_view3.Location = new System.Drawing.Point(10, 292);
			this.btn_view3.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view3.Name = "btn_view3";
			this.btn_view3.Size = new System.Drawing.Size(40, 40);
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
			this.btn_view33.Location = new System.Drawing.Point(10, 75);
			this.btn_view33.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view33.Name = "btn_view33";
			this.btn_view33.Size = new System.Drawing.Size(40, 40);
			this.btn_view33.TabIndex = 2;
			this.btn_view33.Tag = "btn_view33";
			this.btn_view33.UseVisualStyleBackColor = true;
			this.btn_view33.Click += new System.EventHandler(this.btn_view33_Click);
			// 
			// pb_attention
			// 
			this.pb_attention.BackColor = System.Drawing.Color.Yellow;
			this.pb_attention.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pb_attention.Location = new System.Drawing.Point(22, 518);
			this.pb_attention.Name = "pb_attention";
			this.pb_attention.Size = new System.Drawing.Size(17, 19);
			this.pb_attention.TabIndex = 48;
			this.pb_attention.TabStop = false;
			// 
			// btn_view0
			// 
			this.btn_view0.Appearance = System.Windows.Forms.Appearance.Button;
			this.btn_view0.BackgroundImage = global::SolriNia.Properties.Resources.left_b_2d;
			this.btn_view0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.btn_view0.Location = new System.Drawing.Point(10, 117);
			this.btn_view0.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view0.Name = "btn_view0";
			this.btn_view0.Size = new System.Drawing.Size(40, 40);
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
			this.btn_view1.Location = new System.Drawing.Point(10, 33);
			this.btn_view1.Margin = new System.Windows.Forms.Padding(1);
			this.btn_view1.Name = "btn_view1";
			this.btn_view1.Size = new System.Drawing.Size(40, 40);
			this.btn_view1.TabIndex = 1;
			this.btn_view1.Tag = "btn_view1";
			this.btn_view1.UseVisualStyleBackColor = true;
			this.btn_view1.Click += new System.EventHandler(this.btn_view1_Click);
			// 
			// CysatorDrillDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(843, 547);
			this.Controls.Add(this.panel_flyout);
			this.Controls.Add(this.pb_img);
			this.Controls.Add(this.btn_axis);
			this.Controls.Add(this.btn_txtgen);
			this.Controls.Add(this.btn_layer);
			this.Controls.Add(this.btn_view32);
			this.Controls.Add(this.lbl_msg);
			this.Controls.Add(this.btn_view2);
			this.Controls.Add(this.btn_view34);
			this.Controls.Add(this.btn_view3);
			this.Controls.Add(this.btn_view33);
			this.Controls.Add(this.pb_attention);
			this.Controls.Add(this.btn_view0);
			this.Controls.Add(this.btn_view1);
			this.Controls.Add(this.TabCtrl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(859, 583);
			this.Name = "CysatorDrillDlg";
			this.Text = "Bohrung";
			this.Controls.SetChildIndex(this.TabCtrl, 0);
			this.Controls.SetChildIndex(this.btn_view1, 0);
			this.Controls.SetChildIndex(this.btn_view0, 0);
			this.Controls.SetChildIndex(this.pb_attention, 0);
			this.Controls.SetChildIndex(this.btn_view33, 0);
			this.Controls.SetChildIndex(this.btn_view3, 0);
			this.Controls.SetChildIndex(this.btn_view34, 0);
			this.Controls.SetChildIndex(this.btn_view2, 0);
			this.Controls.SetChildIndex(this.lbl_msg, 0);
			this.Controls.SetChildIndex(this.btn_view32, 0);
			this.Controls.SetChildIndex(this.btn_layer, 0);
			this.Controls.SetChildIndex(this.btn_txtgen, 0);
			this.Controls.SetChildIndex(this.btn_axis, 0);
			this.Controls.SetChildIndex(this.pb_img, 0);
			this.Controls.SetChildIndex(this.panel_flyout, 0);
			this.Controls.SetChildIndex(this.panel4, 0);
			this.panel4.ResumeLayout(false);
			this.TabCtrl.ResumeLayout(false);
			this.tab_main.ResumeLayout(false);
			this.gb_data.ResumeLayout(false);
			this.gb_data.PerformLayout();
			this.gb_bst.ResumeLayout(false);
			this.gb_thread.ResumeLayout(false);
			this.gb_thread.PerformLayout();
			this.gb_typ.ResumeLayout(false);
			this.gb_typ.PerformLayout();
			this.tab_sink.ResumeLayout(false);
			this.cysatorFlowLayoutForPopup1.ResumeLayout(false);
			this.cysatorFlowLayoutForPopup1.PerformLayout();
			this.cysatorModalPopup_Check1.InternalGroupBox.ResumeLayout(false);
			this.cysatorModalPopup_Check1.InternalGroupBox.PerformLayout();
			this.cysatorModalPopup_Check1.ResumeLayout(false);
			this.cysatorModalPopup_Check2.InternalGroupBox.ResumeLayout(false);
			this.cysatorModalPopup_Check2.InternalGroupBox.PerformLayout();
			this.cysatorModalPopup_Check2.ResumeLayout(false);
			this.tab_admin.ResumeLayout(false);
			this.gb_prop.ResumeLayout(false);
			this.gb_prop.PerformLayout();
			this.panel_flyout.ResumeLayout(false);
			this.panel_flyout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_img)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pb_attention)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
