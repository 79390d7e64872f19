using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Cpl_Net;
using Cysator_Net;

using SolriNia.Basics;

using SolriNia.Controls;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// Dialog that edits the shell object currently being edited. Every handler reopens that
	/// object, reads or writes its keys and closes it again, so no file pointer is kept between
	/// events.
	/// </summary>
	public class CysatorShellDlg : CplForm
	{
		
		/// <summary>
		/// Holds tab_shell and tab_admin. Its SelectedIndexChanged handler sets MODE and loads the
		/// page that was chosen. The designer starts on index 0, the shell tab, which is why
		/// DlgInit calls cysator_shell_edit_defaults and not the admin defaults.
		/// </summary>
		private TabControl TabCtrl;
		
		private TabPage tab_shell;
		
		private TabPage tab_admin;
		
		/// <summary>
		/// Groups the thickness, material and article controls of the shell tab.
		/// cysator_shell_edit_defaults fills them from the GEN part.
		/// </summary>
		private GroupBox gb_properties;
		/// <summary>
		/// This field is a Button despite its prefix. Its Click runs the "order_def" branch, which
		/// opens the article dialog on the GEN object.
		/// </summary>
		private Button lbl_order_def;
		private Label lbl_order;
		/// <summary>
		/// Float box set up in DlgInit. Its Validating handler writes GEN/THICK only when the text
		/// was modified.
		/// </summary>
		private cplTextBox tb_thick;
		
		private Label lbl_thick;
		
		private Label lbl_mat;
		private Button btn_mat_edit;

		private GroupBox gb_chamfer;
		private cplTextBox tb_chamfer;
		private CheckBox chk_is_chamfer;
		/// <summary>
		/// Added to the form itself rather than to a tab page, so it stays visible on both tabs.
		/// All of its controls go through cysator_shell_action0.
		/// </summary>
		private GroupBox gb_darstellung;
		private CplHatchButton btn_hatch;
		private CplTxtgenButton btn_txtgen;
		private CplLayerButton btn_layer;
		private CheckBox chk_is_thick;
		private CheckBox chk_is_hatch;
		private Button btn_reset;
		private Button btn_ate;
		private Button btn_lib;
		private Label lbl100;
		private Button btn_save;
		private Button btn_restore;
		/// <summary>
		/// Filled by calling setTxt with the open shell pointer in cysator_shell_admin_defaults, so
		/// it can only be refreshed while that pointer is open.
		/// </summary>
		private CplProdSysLabel lbl_prodsys;
		private CplLabelTextBox tb_label;
		private cplTextBox tb_order;
		private Label label1;
		private CplLabelEditButton btn_label_edit;
		private CplCountryComboBox cb_country;
		private Label lbl_Bezeichnung;
		/// <summary>
		/// Header above the preview. It is rebuilt with Main.lobjLabel after every change that can
		/// affect the label, such as ORDER, LABEL, an article change or a save.
		/// </summary>
		private Label bgr_label;
		/// <summary>
		/// Shared preview. Both tab defaults methods clear it, draw the shell and zoom to fit, so
		/// it always shows whichever tab last loaded.
		/// </summary>
		private CplDisplayImage pb_img;
		private Button btn_import;
		private GroupBox gb_prop;
		private Label lbl_folder;
		/// <summary>
		/// Like lbl_prodsys, this label reads its text from the open pointer passed to setTxt.
		/// </summary>
		private CplNameLabel lbl_name;
		
		/// <summary>
		/// Designer container. It may stay null, which is why Dispose checks it before disposing.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public CysatorShellDlg() : base()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// DlgInit reads this flag; it must only be set after InitializeComponent has created
			// every control.
			m_isInitialized = true;
		}
		
		/// <summary>
		/// Order matters: edit flags and resource maps are set up before the defaults fill the
		/// controls, and MODE is written before cysator_shell_defaults0 and cysator_shell_edit_defaults
		/// read it.
		/// </summary>
		public override void DlgInit()
		{
			Ename edtWall = new Ename();
		DtaFilePointer drw = new DtaFilePointer();
			// If no shell is being edited, drw stays a fresh pointer and the reads below leave
			// their sentinel values unchanged.
			if(Main.editObj(ref edtWall, "SHELL"))
				drw = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall, null);
		
		lUnit baseUnits = (lUnit)LUNITS.L_METRIC;
		
		// int.MaxValue marks "not read". If INSUNIT is missing, baseUnits becomes that value
		// rather than L_METRIC, so the metric start value is always overwritten.
		int iUnit = int.MaxValue;
		
		drw.lobjGet(new object[]{"", "INSUNIT"}, ref iUnit);
		
		baseUnits = (lUnit)iUnit;
		
		// The pointer is closed straight after INSUNIT is read. The defaults calls at the end of
		// this method open their own pointers.
		DtaFilePointer.close (ref drw);
		
		cplEditProp prop = new cplEditProp();
		
		// The number format comes from the base form's getFormat. Both float boxes get it together
		// with the drawing's base units read above.
		prop.format = (lFormat)getFormat();
		// Float settings shared by thickness and chamfer: two decimals, shown in the drawing's
		// units.
		prop.flag = 71;
		prop.prec = 2;
		prop.type = cplTextBox.type.kFloat;
		prop.baseUnits = baseUnits;
		
		// Both float boxes share one settings object, so thickness and chamfer are shown and
		// parsed the same way.
		tb_thick.setEditFlags(prop);
		tb_chamfer.setEditFlags(prop);
		
		// The same prop object is reused, so type and flag must be reset before the string boxes
		// get it.
		prop.type = cplTextBox.type.kString;
		prop.flag = 0;
	
		tb_label.setEditFlags(prop);
		tb_order.setEditFlags(prop);
		
		// Uses the same pattern as the control maps: a resource key for the title with a German
		// fallback text.
		setFormText("CYSATOR_WALL_014","Wandschale");
		
		m_helpTopic = "cysator_shell";
		
		Main.cfgGet("CURVER", ref m_curVer);
		
		
		m_bez = "SHELL";
		
		
		// The resource and tooltip maps apply their texts through upd as they are filled. The help
		// map is only stored, for the base form to use.
		setRscMAP();
		setTooltipMAP();
		setHelpMAP();
		
		// MODE tells the shared action methods which tab to refresh; the tab handler, OK and
		// Cancel all write it too.
		Main.cfgSet(new object[]{"*SHELL_EDIT*", "MODE"}, "SHELL");
		// Stores 1 when the dialog runs as a subdialog and 0 otherwise, so code reading CMDACTIV
		// can tell the two cases apart.
		Main.cfgSet(new object[]{"*SHELL_EDIT*", "CMDACTIV"}, isSubDlg() ? 1 : 0);
		
		
		cysator_shell_defaults0();
		cysator_shell_edit_defaults();
		}
		
		/// <summary>
		/// Each entry links a control name to a resource key and a German fallback text. upd
		/// applies all entries at the end, so new entries must come before that call.
		/// </summary>
		private void setRscMAP()
		{
			// Entries read each control's Name at run time, so they follow a rename in the
			// designer. A control that is not listed keeps its designer text.
			RSC_MAP.Add(new CtrlResourceItem(gb_darstellung.Name, "CYSATOR_DCL_HLBZ_041", "Darstellung"));
			RSC_MAP.Add(new CtrlResourceItem(chk_is_hatch.Name, "CYSATOR_DCL_HLBZ_044", "Schraffiert"));
			RSC_MAP.Add(new CtrlResourceItem(chk_is_thick.Name, "CYSATOR_WALL_013", "Wandstärke schließen"));
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
			RSC_MAP.Add(new CtrlResourceItem(tab_shell.Name, "CYSATOR_WALL_004", "Schalen"));
			RSC_MAP.Add(new CtrlResourceItem(gb_properties.Name, "CYSATOR_DCL_HLBZ_036", "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_thick.Name, "CYSATOR_WALL_010", "Dicke"));
			RSC_MAP.Add(new CtrlResourceItem(btn_mat_edit.Name, "CYSATOR_DCL_HLBZ_040\\...", "Material..."));
			RSC_MAP.Add(new CtrlResourceItem(lbl_order_def.Name, "CYSATOR_DCL_HLBZ_048", "Artikel..."));
			RSC_MAP.Add(new CtrlResourceItem(gb_chamfer.Name, "CYSATOR_WALL_011", "Fase"));
			RSC_MAP.Add(new CtrlResourceItem(tab_admin.Name, "CYSATOR_HLBZ_046", "Verwaltung"));




			RSC_MAP.Add(new CtrlResourceItem(gb_prop.Name, "CYSATOR_DCL_ST3D_411", "Eigenschaften"));
			RSC_MAP.Add(new CtrlResourceItem(lbl100.Name, "CYSATOR_DCL_BGR_002", "Name"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_folder.Name, "CYSATOR_DCL_BGR_301", "Ordner"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_Bezeichnung.Name, "CYSATOR_DCL_BGR_007", "Bezeichnung"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_order.Name, "CYSATOR_DCL_BGR_008", "Artikel"));
			RSC_MAP.Add(new CtrlResourceItem(btn_restore.Name, "CYSATOR_DCL_BGR_003\\...", "Holen"));
			RSC_MAP.Add(new CtrlResourceItem(btn_save.Name, "CYSATOR_DCL_BGR_004\\...", "Speichern"));
			RSC_MAP.Add(new CtrlResourceItem(btn_import.Name, "CYSATOR_CS_ADMIN_001\\...", "Import"));
			RSC_MAP.Add(new CtrlResourceItem(btn_lib.Name, "CYSATOR_DCL_BGR_005", "Bibliotheken"));
			RSC_MAP.Add(new CtrlResourceItem(btn_ate.Name, "CYSATOR_DCL_BGR_298\\...", "Katalog"));
			RSC_MAP.Add(new CtrlResourceItem(btn_reset.Name, "CYSATOR_DCL_BGR_299", "Reset"));
			
			upd("RSC", Controls);
		}
		
		/// <summary>
		/// Gives tooltips to the three icon buttons of the display group. These buttons have images
		/// and no caption. The texts are applied through upd("TT").
		/// </summary>
		private void setTooltipMAP()
		{


			TT_MAP.Add(new CtrlResourceItem(btn_layer.Name, "CYSATOR_MFC_MAT_009", "Layer"));
			TT_MAP.Add(new CtrlResourceItem(btn_hatch.Name, "CYSATOR_MFC_MAT_010", "Schraffur"));
			TT_MAP.Add(new CtrlResourceItem(btn_txtgen.Name, "CYSATOR_MFC_MAT_011", "Beschriftung"));

			
			upd("TT", Controls);
		}
		
		/// <summary>
		/// This map is only filled here. Unlike the other two maps, no upd call follows.
		/// </summary>
		private void setHelpMAP()
		{
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
			
		}
		
		/// <summary>
		/// The display-group handlers only forward a key to cysator_shell_action0. The key must
		/// match one of its branches exactly; any other key just reads LEN and closes the pointer.
		/// </summary>
		void chk_is_hatch_CheckedChanged(object sender, EventArgs e)
		{
			cysator_shell_action0("is_hatch");
		}
		void chk_is_thick_CheckedChanged(object sender, EventArgs e)
		{
			cysator_shell_action0("is_thick");
		}
		void btn_layer_Click(object sender, EventArgs e)
		{
			cysator_shell_action0("layer");
		}
		void btn_hatch_Click(object sender, EventArgs e)
		{
			cysator_shell_action0("hatch");
		}
		void btn_txtgen_Click(object sender, EventArgs e)
		{
			cysator_shell_action0("txtgen");
		}
		
		/// <summary>
		/// Validating fires when focus leaves the box. The Modified check makes tabbing through
		/// without typing do nothing.
		/// </summary>
		void tb_thick_Validating(object sender, CancelEventArgs e)
		{
			// Modified is checked so that only a real edit writes THICK and redraws, not every
			// focus change.
			if(((cplTextBox)sender).Modified)
				cysator_shell_edit_action("thick");
		}
		
		/// <summary>
		/// Shell-tab button handlers forward their key to cysator_shell_edit_action. That method
		/// reads all old GEN values before branching.
		/// </summary>
		void btn_mat_edit_Click(object sender, EventArgs e)
		{
			cysator_shell_edit_action("mat_edit");
		}
		void lbl_order_def_Click(object sender, EventArgs e)
		{
			cysator_shell_edit_action("order_def");
		}
		
		/// <summary>
		/// Setting Checked inside cysator_shell_edit_defaults also raises this event. The guard at
		/// the top of cysator_shell_edit_action drops it there.
		/// </summary>
		void chk_is_chamfer_CheckedChanged(object sender, EventArgs e)
		{
			cysator_shell_edit_action("is_chamfer");
		}
		void tb_chamfer_Validating(object sender, CancelEventArgs e)
		{
			if(((cplTextBox)sender).Modified)
				cysator_shell_edit_action("chamfer");
		}
		
		
		/// <summary>
		/// Admin-tab handlers forward to cysator_shell_admin_action. That method also drops events
		/// while m_defaults_is_running is true, for example a SelectedIndexChanged raised while the
		/// admin defaults are filling controls.
		/// </summary>
		void btn_restore_Click(object sender, EventArgs e)
		{
			cysator_shell_admin_action("restore");
		}
		void btn_save_Click(object sender, EventArgs e)
		{
			cysator_shell_admin_action("save");
		}
		void btn_import_Click(object sender, EventArgs e)
		{
			cysator_shell_admin_action("import");
		}
		void btn_lib_Click(object sender, EventArgs e)
		{
			cysator_shell_admin_action("lib");
		}
		void btn_ate_Click(object sender, EventArgs e)
		{
			cysator_shell_admin_action("ate");
		}
		void btn_reset_Click(object sender, EventArgs e)
		{
			cysator_shell_admin_action("reset");
		}
		void cb_country_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_shell_admin_action("country");
		}
		void btn_label_edit_Click(object sender, EventArgs e)
		{
			cysator_shell_admin_action("label_edit");
		}
		/// <summary>
		/// Unlike the Validating handlers, these Leave handlers have no Modified check. Every time
		/// focus leaves the box, LABEL or ORDER is written again and the header label is rebuilt.
		/// </summary>
		void tb_label_Leave(object sender, EventArgs e)
		{
			cysator_shell_admin_action("label");
		}
		void tb_order_Leave(object sender, EventArgs e)
		{
			cysator_shell_admin_action("order");
		}
		
		
		
	
		/// <summary>
		/// Syncs the display group (hatch, closed thickness) and the header label from the shell.
		/// m_defaults_is_running is set while this runs, because setting Checked fires
		/// CheckedChanged, and without the guard that would write the value straight back.
		/// </summary>
		private void cysator_shell_defaults0()
		{
			// The flag is a plain bool, not a counter. The defaults methods must not call each
			// other, or the inner call would clear the flag while the outer one is still setting
			// controls. Callers such as the tab handler run them one after another instead.
			m_defaults_is_running = true;
			
			DataKey key = new DataKey();
			
			key.set("*SHELL_EDIT*", "MODE");
			
			string stgMode = "";
			
			Main.cfgGet(key, ref stgMode);
			
			Ename edtWall = new Ename();
			
			DtaFilePointer drw = new DtaFilePointer();
			
			if(Main.editObj(ref edtWall, "SHELL"))
				drw = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall);
			
			key.set("GEN", "DRAW");
			
			string stgDraw = "";
			
			drw.get(key, ref stgDraw);
			
			
			key.set("GEN", "IS_THICK");
			
			int bln = int.MaxValue;
			
			drw.get(key, ref bln);
			
			// The header is rebuilt here as well, so any path that calls this method, such as
			// reset, also refreshes bgr_label.
			bgr_label.Text = Main.lobjLabel(edtWall, "-1");
			
			// Only "H" counts as hatched, and any other value clears the box. The hatch button is
			// only usable while hatching is on.
			if(stgDraw == "H")
			{
				chk_is_hatch.Checked = true;
				btn_hatch.Enabled = true;
			}
			else
			{
				chk_is_hatch.Checked = false;
				btn_hatch.Enabled = false;
			}

			// A missing IS_THICK leaves the sentinel int.MaxValue, which shows as unchecked.
			if(bln == 1)
				chk_is_thick.Checked = true;
			else
				chk_is_thick.Checked = false;
			
			// Closed before the flag is cleared, so the pointer is released before any event can
			// reach an action method again.
			DtaFilePointer.close(ref drw);
			
			m_defaults_is_running = false;
		}
		
		
		/// <summary>
		/// Handles the display group shown under both tabs; after a change it refreshes whichever
		/// tab MODE names.
		/// </summary>
		private void cysator_shell_action0(string key)
		{
			// Ignores events raised while the defaults methods are filling controls.
			if(m_defaults_is_running) return;
			
			DataKey dataKey = new DataKey();
			
			dataKey.set("*SHELL_EDIT*", "MODE");
			
			string stgMode = "";
			
			Main.cfgGet(dataKey, ref stgMode);
			
			Ename edtWall = new Ename();
			
			DtaFilePointer drw = new DtaFilePointer();
			
			if(Main.editObj(ref edtWall, "SHELL"))
				drw = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall);
			
			
			// dblXY is read here but not used by any branch below.
			dataKey.set("GEN", "LEN");
			
			double dblXY = double.MaxValue;
			
			drw.get(dataKey, ref dblXY);
		
			// Every branch of this chain relies on drw being open. Without an edited shell, drw
			// stays a fresh pointer and the set calls have no open object.
			if (key == "is_hatch")
			{
			

				
				dataKey.set("GEN", "DRAW");
				
				// DRAW holds "H" for hatched and "K" otherwise. The defaults are reloaded
				// afterwards so the hatch button's enabled state matches.
				if(chk_is_hatch.Checked)
					drw.set(dataKey, "H");
				else
					drw.set(dataKey, "K");
				
				
				cysator_shell_defaults0();
				
				
				if(stgMode == "SHELL")
					cysator_shell_edit_defaults();
				else if(stgMode == "ADMIN")
					cysator_shell_admin_defaults();

			}
			else if (key == "is_thick")
			{
				
				
				// No cysator_shell_defaults0 call here, unlike is_hatch: nothing in the display
				// group depends on IS_THICK apart from this checkbox, which already shows the new
				// state.
				dataKey.set("GEN", "IS_THICK");
				
				if(chk_is_thick.Checked)
					drw.set(dataKey, 1);
				else
					drw.set(dataKey, 0);
				
				
				// When MODE is neither "SHELL" nor "ADMIN", the value is written but no tab is
				// reloaded.
				if(stgMode == "SHELL")
					cysator_shell_edit_defaults();
				else if(stgMode == "ADMIN")
					cysator_shell_admin_defaults();
			}

			else if (key == "layer")
			{
				// Layer, hatch and label dialogs each get their own pointer on the "GEN" part,
				// which the using block closes; drw is still closed at the end.
				if (Main.editObj(ref edtWall, "SHELL"))
				{
					using (DtaFilePointer prop = DtaFilePointer.open (DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall, "GEN"))
					{
						// The preview is only redrawn when the subdialog returns true.
						if(btn_layer.openDlg("SHELL", prop))
						{
							if(stgMode == "SHELL")
								cysator_shell_edit_defaults();
							else if(stgMode == "ADMIN")
								cysator_shell_admin_defaults();
						}
					}
				}
			}
			
			else if (key == "hatch")
			{

				// btn_hatch is disabled in cysator_shell_defaults0 unless DRAW is "H", so this
				// branch is only reached while hatching is on.
				if (Main.editObj(ref edtWall, "SHELL"))
				{
					using (DtaFilePointer prop = DtaFilePointer.open (DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall, "GEN"))
					{
						if(btn_hatch.openDlg("SHELL", prop))
						{
							if(stgMode == "SHELL")
								cysator_shell_edit_defaults();
							else if(stgMode == "ADMIN")
								cysator_shell_admin_defaults();
						}
					}
				}

			}
			
			else if (key == "txtgen")
			{
				if (Main.editObj(ref edtWall, "SHELL"))
				{
					using (DtaFilePointer prop = DtaFilePointer.open (DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall, "GEN"))
					{
						// The result is ignored, so the text-generation dialog never triggers a
						// refresh here.
						btn_txtgen.openDlg("SHELL", prop);
					}
				}
			}
			
			DtaFilePointer.close(ref drw);
			
		}
		/// <summary>
		/// Fills the shell tab from the GEN part and redraws the preview. It runs under the
		/// defaults guard so setting Checked on the chamfer box does not loop back into
		/// cysator_shell_edit_action.
		/// </summary>
		private void cysator_shell_edit_defaults()
		{
			m_defaults_is_running = true;
			
			DataKey key = new DataKey();
			
			key.set("*SHELL_EDIT*", "MODE");
			
			string stgMode = "";
			
			Main.cfgGet(key, ref stgMode);
			
			Ename edtWall = new Ename();
			
			DtaFilePointer drw = new DtaFilePointer();
			
			if(Main.editObj(ref edtWall, "SHELL"))
				drw = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall);
			
			key.set("GEN", "THICK");
			
			double dblThick = double.MaxValue;
			
			drw.get(key, ref dblThick);
			
			
			key.set("GEN", "MAT");
			
			string stgMat = "";
			
			drw.get(key, ref stgMat);
			
		
			DataItem obj = null;
			
			// A key with only a part name addresses the whole GEN part. drw.get then returns it as
			// a DataItem instead of filling a typed ref value.
			key.set("GEN");
			
			obj = drw.get(key);
			
			string stgArticlOrder="";
			
			// The article number is taken from the GEN object and written back to ORDER when it is
			// not empty. Because of this, just showing the tab can change the stored shell.
			Cysator.objOrderGet(Main.objKey(obj, 4), ref stgArticlOrder);
			
			
			if(stgArticlOrder.Length > 0)
			{
				drw.lobjSet(new object[]{"GEN", "ORDER"}, stgArticlOrder);

			}
			
			key.set("GEN", "IS_CHAMFER");
			
			int bln = int.MaxValue;
			
			drw.get(key, ref bln);
			
			
			key.set("GEN", "CHAMFER");
			
			double dblChamfer = double.MaxValue;
			
			drw.get(key, ref dblChamfer);
			
			
			// The thickness box is left as it was when THICK is missing.
			if (dblThick != double.MaxValue)
				tb_thick.setVal(dblThick);
			
			// The label shows Main.matBez of the stored MAT key, not the raw key. The designer
			// text "SYSTEM" stays only until the first load.
			lbl_mat.Text = Main.matBez(stgMat);
			lbl_order.Text = stgArticlOrder;
			
			// The chamfer value is only shown while IS_CHAMFER is 1. Otherwise the box is cleared
			// and disabled, but CHAMFER stays stored.
			if(bln == 1)
			{
				chk_is_chamfer.Checked = true;
				tb_chamfer.setVal(dblChamfer);
				tb_chamfer.Enabled = true;
			}
			else
			{
				chk_is_chamfer.Checked =false;
				tb_chamfer.Text = "";
				tb_chamfer.Enabled = false;
			}
			
			
			// The coordinate pointer is not bound to any entity. It only carries the COORD setting
			// to the renderer and is closed right after drawing.
			DtaFilePointer coOrd = DtaFilePointer.open(DtaType.kCoords, DtaFilePointer.kReadWrite);
			
			key.set("COORD");
			
			// COORD = 1 is handed to the preview renderer with the shell; the admin preview passes
			// the whole object instead.
			coOrd.set(key, 1);
			
			
			// The drawing is cleared first so that only the current shell appears before
			// zoomExtents fits the view to it.
			pb_img.gdx().clear();

			GdxBasics.cpl_gdx_image_shell(pb_img.gdx(), drw, coOrd);

			pb_img.zoomExtents();
			
			// Both pointers are closed before the guard flag is cleared, coOrd before drw.
			DtaFilePointer.close(ref coOrd);
			
			DtaFilePointer.close(ref drw);
			
			m_defaults_is_running = false;
		}
		
		
		/// <summary>
		/// Shell-tab edits. It first reads the old values so a change is only written, and the tab
		/// only redrawn, when the value really differs.
		/// </summary>
		private void cysator_shell_edit_action(string key)
		{
			if(m_defaults_is_running) return;
			
			DataKey dataKey = new DataKey();
			
			dataKey.set("*SHELL_EDIT*", "MODE");
			
			string stgMode = "";
			
			Main.cfgGet(dataKey, ref stgMode);
			
			Ename edtWall = new Ename();
			
			DtaFilePointer drw = new DtaFilePointer();
			
			if(Main.editObj(ref edtWall, "SHELL"))
				drw = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall);
			
			// The old values are read before the key is checked, so each branch compares against
			// what is stored, not against what the controls show.
			dataKey.set("GEN", "THICK");
			
			double dblThickOld = double.MaxValue;
			
			drw.get(dataKey, ref dblThickOld);
		
		
			dataKey.set("GEN", "MAT");
			
			string stgMatOld = "";
			
			drw.get(dataKey, ref stgMatOld);
			
			
			dataKey.set("GEN", "ORDER");
			
			string stgOrderOld = "";
			
			drw.get(dataKey, ref stgOrderOld);
		
						
			dataKey.set("GEN", "IS_CHAMFER");
			
			int blnOld = int.MaxValue;
			
			drw.get(dataKey, ref blnOld);
			
			
			dataKey.set("GEN", "CHAMFER");
			
			double dblChamferOld = double.MaxValue;
			
			drw.get(dataKey, ref dblChamferOld);
			
			
			double dblN;
			
			if(key == "thick")
			{
				// Example: THICK is stored as 0.24 and the user types 0.30. getVal gives 0.3,
				// which differs, so THICK is written and the tab reloads. If THICK was missing,
				// the old value is double.MaxValue, so any readable entry counts as a change and
				// is written.
				dblN = dblThickOld;
				
				tb_thick.getVal(ref dblN);
				
				// Writing the value back makes the box show it in the text box's format and
				// precision.
				tb_thick.setVal(dblN);
				
				// Exact compare against the stored double: an unreadable box keeps the stored value,
				// which skips the write like an unchanged one.
				if(dblN != dblThickOld)
				{
					dataKey.set("GEN", "THICK");
					
					drw.set(dataKey, dblN);
					
					cysator_shell_edit_defaults();
					
				}
				
			}
			
			else if (key == "is_chamfer")
			{
				// Always written and followed by a reload, because the reload is what enables or
				// clears and disables tb_chamfer to match the new checkbox state.
				dataKey.set("GEN", "IS_CHAMFER");
				
				if (chk_is_chamfer.Checked)
					drw.set(dataKey, 1);
				else
					drw.set(dataKey, 0);
				
				cysator_shell_edit_defaults();

			}
			
			else if (key == "chamfer")
			{
				// Uses the same read, reformat and compare steps as "thick". Only CHAMFER is
				// written, and IS_CHAMFER is left unchanged.
				dblN = dblChamferOld;
				
				tb_chamfer.getVal(ref dblN);
				
				tb_chamfer.setVal(dblN);
				
				if(dblN != dblChamferOld)
				{
					dataKey.set("GEN", "CHAMFER");
					
					drw.set(dataKey, dblN);
					
					cysator_shell_edit_defaults();
					
				}

			}
			
			else if (key == "mat_edit")
			{
				DlgEnvMatTree dlg;
				
				dlg = new DlgEnvMatTree();
				
				// The material tree is set up with a SYSTEM filter, bFull false and bAll true, and
				// with the CYSATOR help file and topic. The current material is passed in by ref
				// and returned changed on accept.
				dlg.filter = new string[]{"SYSTEM"};
				
				dlg.bFull = false;
				
				dlg.bAll = true;
				
				string helpFile = "";
				
				Dlg.helpFind("CYSATOR", ref helpFile);
				
				dlg.helpFile = helpFile;
				
				dlg.helpTopic = "cysator_mat_select";
				
				string stgNew = stgMatOld;
				
				// Only a return value of 1 counts as accepted. Any other value leaves MAT and GEN
				// untouched.
				if(Dlg.MatTree(dlg, ref stgNew) == 1)
				{
					if(stgNew != stgMatOld)
					{
						dataKey.set("GEN", "MAT");
						
						// MAT is only written when the material tree returns a non-null name. Then
						// objGen is run on GEN and the result stored, presumably to rebuild parts
						// that depend on the material.
						if(stgNew != null)
							drw.set(dataKey, stgNew);
						
						
						dataKey.set("GEN");
						
						
						DataItem obj = drw.get(dataKey);
						
						Main.objGen(ref obj, 2);
					
						if(obj != null)
							drw.set(dataKey, obj);
						
						cysator_shell_edit_defaults();
					}
				}
				
			}
			
			else if (key == "order_def")
			{
				DataItem obj = null;
				
				dataKey.set("GEN");
				
				obj = drw.get(dataKey);

				// The article dialog edits obj; ORDER is then rebuilt from the object's article
				// data, not from the text box.
				if(obj != null && MfcDlg.Article(obj) == 1)
				{
					
					string stgArticlOrder="";
					
					Cysator.objOrderGet(Main.objKey(obj, 4), ref stgArticlOrder);
					
					dataKey.set("GEN", "ORDER");
					
					drw.set(dataKey, stgArticlOrder);
					
					// ORDER feeds the header label, so the header is rebuilt before the tab
					// reloads.
					bgr_label.Text = Main.lobjLabel(edtWall, "-1");
					
					cysator_shell_edit_defaults();
				}
			}
			
			// Reached by every branch, including those that wrote nothing, so the pointer opened
			// at the top of the method is always released.
			DtaFilePointer.close(ref drw);

		}
		
		/// <summary>
		/// Fills the admin tab. The country comes from the dialog's own setting, with the global
		/// _COUNTRY as fallback when it is empty.
		/// </summary>
		private void cysator_shell_admin_defaults()
		{
			m_defaults_is_running = true;
			
			DataKey key = new DataKey();
			
			Ename edtWall = new Ename();
			
			DtaFilePointer drw = new DtaFilePointer();
			
			if(Main.editObj(ref edtWall, "SHELL"))
				drw = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall);
			
			// The dialog's own COUNTRY setting is used first. The global _COUNTRY only fills in
			// when that setting is empty, for example before the combo box has been changed once.
			key.set("*SHELL_EDIT*", "COUNTRY");
			
			string stgCountry = "";
			
			Main.cfgGet(key, ref stgCountry);
			
			if(stgCountry == "")
				Main.cfgGet("_COUNTRY", ref stgCountry);
			
			
			// An empty part name addresses the top level of the object. This LABEL is the stored
			// label value, and bezGet below picks one country's text from it.
			key.set("", "LABEL");
			
			string stgLabel = "";
			
			drw.get(key, ref stgLabel);
			
			
			key.set("", "ORDER");
			
			string stgOrder = "";
			
			drw.get(key, ref stgOrder);
			
			
			cb_country.selectCountry(stgCountry);
			
			// Both custom labels read from the open drw, so they must run before the close at the
			// end of this method.
			lbl_name.setTxt(drw);
			
			lbl_prodsys.setTxt(drw);
			tb_label.Text = Main.bezGet(stgLabel, stgCountry);
			tb_order.Text = stgOrder;
			
			
			DtaFilePointer coOrd = DtaFilePointer.open(DtaType.kCoords, DtaFilePointer.kReadWrite);
			
			// The admin preview copies the whole stored object, not only GEN, into the coordinate
			// pointer.
			coOrd.set(null, drw.get(null));
			
			pb_img.gdx().clear();

			// Here the renderer gets the copied object as its first argument and null as its
			// second, unlike the shell tab, which passes drw and a COORD-only pointer.
			GdxBasics.cpl_gdx_image_shell(pb_img.gdx(), coOrd, null);

			pb_img.zoomExtents();
			
			DtaFilePointer.close(ref coOrd);
			
			DtaFilePointer.close(ref drw);
			
			m_defaults_is_running = false;
		}
		
		/// <summary>
		/// Admin-tab actions. NAME, LABEL and ORDER are read from the top level ("") of the object,
		/// while the shell tab uses GEN.
		/// </summary>
		private void cysator_shell_admin_action(string key)
		{
			// The stored NAME, LABEL and ORDER are read before branching, so "label", "label_edit"
			// and "country" work on the stored label, not on the text box.
			if(m_defaults_is_running) return;
			
			DataKey dataKey = new DataKey();
			
			Ename edtWall = new Ename();
			
			DtaFilePointer drw = new DtaFilePointer();
			
			if(Main.editObj(ref edtWall, "SHELL"))
				drw = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kReadWrite, edtWall);
			
			dataKey.set("*SHELL_EDIT*", "COUNTRY");
			
			string stgCountry = "";
			
			Main.cfgGet(dataKey, ref stgCountry);
			
			if(stgCountry == "")
				Main.cfgGet("_COUNTRY", ref stgCountry);
			
			dataKey.set("", "NAME");
			
			string stgName = "";
			
			drw.get(dataKey, ref stgName);
			
			dataKey.set("", "LABEL");
			
			string stgLabel = "";
			
			drw.get(dataKey, ref stgLabel);
			
			dataKey.set("", "ORDER");
			
			string stgOrder = "";
			
			drw.get(dataKey, ref stgOrder);
			
			
			if (key == "restore")
			{
				int ret = 0;
				
				// The dialog's window handle is passed as the owner; the tab is only refreshed
				// when 1 is returned.
				ret = LspDlg.ObjRestore("SHELL", 1, Handle.ToInt32());
				
				// The admin tab is only reloaded when ObjRestore returns 1. Other results leave
				// the controls as they were.
				if(ret == 1)
					cysator_shell_admin_defaults();

			}
			
			else if (key == "save")
			{
				// A save that fails or is cancelled returns false, and then nothing else runs.
				if(LspDlg.ObjSave("SHELL"))
				{
					LspFcn.surfaceEditDefaults();
					
					bgr_label.Text = Main.lobjLabel(edtWall, "-1");
				
					cysator_shell_admin_defaults();
				}
			}
			
			else if (key == "import")
			{
				// The admin tab is reloaded whatever the import did.
				LspDlg.dwgDictImport("SHELL");
				
				cysator_shell_admin_defaults();
			}
			
			else if (key == "lib")
			{
				// stgOut, the return value here and atePick below are not used. The tab is always
				// refreshed after these dialogs.
				string stgOut = LspDlg.ObjLib1Init("SHELL");
				
				bool ret = false;
				ret = LspDlg.ObjLib1(Handle.ToInt32());
				
				cysator_shell_admin_defaults();
			}
			
			else if (key == "ate")
			{
				DataItem atePick = LspDlg.AteSelectInit("SHELL");
				
				bool ret = false;
				
				ret = LspDlg.AteSelect(Handle.ToInt32());
				
				cysator_shell_admin_defaults();
			}
			
			else if (key == "reset")
			{
				// Clears the top-level name, label, order and object, then replaces GEN with a
				// fresh shell from Main.shellInit. Both defaults then run so the display group and
				// the admin tab show the new state.
				DataItem obj = new DataItem();

				obj.set("", "TYPE", "SHELL");
				obj.set("", "NAME", "");
				obj.set("", "LABEL", "");
				obj.set("", "ORDER", "");
				obj.set("", "OBJ", null);
				
				// A null key replaces the whole stored object with the cleared top-level values.
				// The fresh GEN from Main.shellInit is then written on top.
				drw.set(null, obj);
				
				DataItem shellObj = Main.shellInit();
				
				drw.set("GEN", shellObj);
				
				// cysator_shell_defaults0 comes first so the display group and the header follow
				// the new GEN. It does not depend on MODE, because the reset button exists only on
				// the admin tab.
				cysator_shell_defaults0();
				cysator_shell_admin_defaults();
				
			}
			
			else if (key == "order")
			{
				string stgTT = tb_order.Text;
			
				// An empty char array makes Trim* remove whitespace. The trimmed value goes into
				// both the top-level ORDER and the GEN ORDER so the two stay equal.
				stgTT = stgTT.TrimStart(new char[]{});
				
				stgTT = stgTT.TrimEnd(new char[]{});
				
				// Example: "  A-100 " becomes "A-100". The box is updated too, so it shows exactly
				// what was stored.
				tb_order.Text = stgTT;
				
				dataKey.set("", "ORDER");
				
				drw.set(dataKey, stgTT);
				
				dataKey.set("GEN", "ORDER");
				
				drw.set(dataKey, stgTT);
				
				bgr_label.Text = Main.lobjLabel(edtWall, "-1");

			}
			
			else if (key == "label")
			{
				// Validate may rewrite stgLabel for the current country before it is stored.
				tb_label.Validate(ref stgLabel, stgCountry);
				
				dataKey.set("", "LABEL");
				
				drw.set(dataKey, stgLabel);
				
				// The top-level LABEL always gets the string, even when it is empty.
				dataKey.set("GEN", "LABEL");
				
				// An empty label stores null in GEN instead of "".
				if(stgLabel != "")
					drw.set(dataKey, stgLabel);
				else
					drw.set(dataKey, null);
				
				bgr_label.Text = Main.lobjLabel(edtWall, "-1");

			}
			
			else if (key == "label_edit")
			{
				// The label editor starts from the stored label and the current country and
				// returns the new label value, or an empty string.
				string stgTT = btn_label_edit.Clicked(stgLabel, stgCountry);
				
				bgr_label.Text = Main.lobjLabel(edtWall, "-1");
				
				// An empty result from the label editor means nothing is written.
				if(stgTT != "")
				{
					// The text box shows only the current country's text, while the whole returned
					// value is stored at the top level and in GEN.
					tb_label.Text = Main.bezGet(stgTT, stgCountry);
					
					dataKey.set("", "LABEL");
					
					drw.set(dataKey, stgTT);
					
					dataKey.set("GEN", "LABEL");
					
					drw.set(dataKey, stgTT);
				
				}
				
				bgr_label.Text = Main.lobjLabel(edtWall, "-1");

			}
			
			else if (key == "country")
			{
				// Changing the country only changes which translation of the stored label is
				// shown; the label itself is not rewritten.
				stgCountry = cb_country.getCountryCode(cb_country.SelectedIndex);
				
				// Saved so that later admin defaults and actions, and the next time this dialog is
				// shown, use the chosen country.
				Main.cfgSet(new object[]{"*SHELL_EDIT*", "COUNTRY"}, stgCountry);
				
				tb_label.Text = Main.bezGet(stgLabel, stgCountry);

			}
			
			DtaFilePointer.close(ref drw);

		}
		
		
		// Handler
		void TabCtrl_SelectedIndexChanged(object sender, EventArgs e)
		{
		
			// The display group is refreshed first. MODE is then set before the tab's defaults
			// run, because the shared action methods read it to decide which tab to refresh.
			cysator_shell_defaults0();
			
			DataKey key = new DataKey();
			
			m_lastSel = TabCtrl.SelectedIndex;
			
			key.set("*SHELL_EDIT*", "MODE");
			
			// If the selected page is neither tab, MODE keeps its previous value and no tab
			// defaults run.
			if(TabCtrl.SelectedTab == tab_shell)
			{
				Main.cfgSet(key, "SHELL");
				cysator_shell_edit_defaults();
			}
			else if(TabCtrl.SelectedTab == tab_admin)
			{
				Main.cfgSet(key, "ADMIN");
				cysator_shell_admin_defaults();
			}
			
		}

		
		void btn_OK_Click(object sender, EventArgs e)
		{
			// OK and Cancel both set MODE back to SHELL, so the next opening starts on the shell
			// tab's behaviour.
			Main.cfgSet(new object[]{"*SHELL_EDIT*", "MODE"}, "SHELL");
		}
		
		void btn_Cancel_Click(object sender, EventArgs e)
		{
			Main.cfgSet(new object[]{"*SHELL_EDIT*", "MODE"}, "SHELL");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is only disposed on an explicit Dispose. The base form then releases its
			// own resources in both cases.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorShellDlg));
            this.TabCtrl = new System.Windows.Forms.TabControl();
            this.tab_shell = new System.Windows.Forms.TabPage();
            this.gb_chamfer = new System.Windows.Forms.GroupBox();
            this.tb_chamfer = new SolriNia.Controls.cplTextBox();
            this.chk_is_chamfer = new System.Windows.Forms.CheckBox();
            this.gb_properties = new System.Windows.Forms.GroupBox();
            this.lbl_order_def = new System.Windows.Forms.Button();
            this.lbl_order = new System.Windows.Forms.Label();
            this.tb_thick = new SolriNia.Controls.cplTextBox();
            this.lbl_thick = new System.Windows.Forms.Label();
            this.lbl_mat = new System.Windows.Forms.Label();
            this.btn_mat_edit = new System.Windows.Forms.Button();
            this.tab_admin = new System.Windows.Forms.TabPage();
            this.gb_prop = new System.Windows.Forms.GroupBox();
            this.lbl100 = new System.Windows.Forms.Label();
            this.lbl_folder = new System.Windows.Forms.Label();
            this.lbl_Bezeichnung = new System.Windows.Forms.Label();
            this.lbl_name = new SolriNia.Controls.CplNameLabel();
            this.cb_country = new SolriNia.Controls.CplCountryComboBox();
            this.btn_label_edit = new SolriNia.Controls.CplLabelEditButton();
            this.lbl_prodsys = new SolriNia.Controls.CplProdSysLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_label = new SolriNia.Controls.CplLabelTextBox();
            this.tb_order = new SolriNia.Controls.cplTextBox();
            this.btn_import = new System.Windows.Forms.Button();
            this.btn_reset = new System.Windows.Forms.Button();
            this.btn_ate = new System.Windows.Forms.Button();
            this.btn_lib = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_restore = new System.Windows.Forms.Button();
            this.gb_darstellung = new System.Windows.Forms.GroupBox();
            this.chk_is_thick = new System.Windows.Forms.CheckBox();
            this.chk_is_hatch = new System.Windows.Forms.CheckBox();
            this.btn_hatch = new SolriNia.Controls.CplHatchButton();
            this.btn_txtgen = new SolriNia.Controls.CplTxtgenButton();
            this.btn_layer = new SolriNia.Controls.CplLayerButton();
            this.bgr_label = new System.Windows.Forms.Label();
            this.pb_img = new SolriNia.Controls.CplDisplayImage();
            this.panel4.SuspendLayout();
            this.TabCtrl.SuspendLayout();
            this.tab_shell.SuspendLayout();
            this.gb_chamfer.SuspendLayout();
            this.gb_properties.SuspendLayout();
            this.tab_admin.SuspendLayout();
            this.gb_prop.SuspendLayout();
            this.gb_darstellung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(497, 489);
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
            this.TabCtrl.Controls.Add(this.tab_shell);
            this.TabCtrl.Controls.Add(this.tab_admin);
            this.TabCtrl.Location = new System.Drawing.Point(376, 15);
            this.TabCtrl.Name = "TabCtrl";
            this.TabCtrl.SelectedIndex = 0;
            this.TabCtrl.Size = new System.Drawing.Size(351, 471);
            this.TabCtrl.TabIndex = 2;
            this.TabCtrl.SelectedIndexChanged += new System.EventHandler(this.TabCtrl_SelectedIndexChanged);
            // 
            // tab_shell
            // 
            this.tab_shell.Controls.Add(this.gb_chamfer);
            this.tab_shell.Controls.Add(this.gb_properties);
            this.tab_shell.Location = new System.Drawing.Point(4, 22);
            this.tab_shell.Name = "tab_shell";
            this.tab_shell.Padding = new System.Windows.Forms.Padding(3);
            this.tab_shell.Size = new System.Drawing.Size(343, 445);
            this.tab_shell.TabIndex = 0;
            this.tab_shell.Tag = "tab_shell";
            this.tab_shell.Text = "Schalen";
            this.tab_shell.UseVisualStyleBackColor = true;
            // 
            // gb_chamfer
            // 
            this.gb_chamfer.Controls.Add(this.tb_chamfer);
            this.gb_chamfer.Controls.Add(this.chk_is_chamfer);
            this.gb_chamfer.Location = new System.Drawing.Point(6, 133);
            this.gb_chamfer.Name = "gb_chamfer";
            this.gb_chamfer.Size = new System.Drawing.Size(328, 51);
            this.gb_chamfer.TabIndex = 1;
            this.gb_chamfer.TabStop = false;
            this.gb_chamfer.Tag = "";
            this.gb_chamfer.Text = "Fase";
            // 
            // tb_chamfer
            // 
            this.tb_chamfer.Location = new System.Drawing.Point(188, 16);
            this.tb_chamfer.Name = "tb_chamfer";
            this.tb_chamfer.Size = new System.Drawing.Size(86, 20);
            this.tb_chamfer.TabIndex = 1;
            this.tb_chamfer.Tag = "";
            this.tb_chamfer.Validating += new System.ComponentModel.CancelEventHandler(this.tb_chamfer_Validating);
            // 
            // chk_is_chamfer
            // 
            this.chk_is_chamfer.AutoSize = true;
            this.chk_is_chamfer.Location = new System.Drawing.Point(9, 19);
            this.chk_is_chamfer.Name = "chk_is_chamfer";
            this.chk_is_chamfer.Size = new System.Drawing.Size(15, 14);
            this.chk_is_chamfer.TabIndex = 0;
            this.chk_is_chamfer.Tag = "";
            this.chk_is_chamfer.UseVisualStyleBackColor = true;
            this.chk_is_chamfer.CheckedChanged += new System.EventHandler(this.chk_is_chamfer_CheckedChanged);
            // 
            // gb_properties
            // 
            this.gb_properties.Controls.Add(this.lbl_order_def);
            this.gb_properties.Controls.Add(this.lbl_order);
            this.gb_properties.Controls.Add(this.tb_thick);
            this.gb_properties.Controls.Add(this.lbl_thick);
            this.gb_properties.Controls.Add(this.lbl_mat);
            this.gb_properties.Controls.Add(this.btn_mat_edit);
            this.gb_properties.Location = new System.Drawing.Point(6, 14);
            this.gb_properties.Name = "gb_properties";
            this.gb_properties.Size = new System.Drawing.Size(328, 113);
            this.gb_properties.TabIndex = 0;
            this.gb_properties.TabStop = false;
            this.gb_properties.Tag = "";
            this.gb_properties.Text = "Eigenschaften";
            // 
            // lbl_order_def
            // 
            this.lbl_order_def.Location = new System.Drawing.Point(6, 78);
            this.lbl_order_def.Name = "lbl_order_def";
            this.lbl_order_def.Size = new System.Drawing.Size(155, 23);
            this.lbl_order_def.TabIndex = 4;
            this.lbl_order_def.Tag = "";
            this.lbl_order_def.Text = "Artikel...";
            this.lbl_order_def.UseVisualStyleBackColor = true;
            this.lbl_order_def.Click += new System.EventHandler(this.lbl_order_def_Click);
            // 
            // lbl_order
            // 
            this.lbl_order.AutoSize = true;
            this.lbl_order.Location = new System.Drawing.Point(192, 83);
            this.lbl_order.Name = "lbl_order";
            this.lbl_order.Size = new System.Drawing.Size(28, 13);
            this.lbl_order.TabIndex = 5;
            this.lbl_order.Tag = "";
            this.lbl_order.Text = "XXX";
            // 
            // tb_thick
            // 
            this.tb_thick.Location = new System.Drawing.Point(188, 22);
            this.tb_thick.Name = "tb_thick";
            this.tb_thick.Size = new System.Drawing.Size(86, 20);
            this.tb_thick.TabIndex = 1;
            this.tb_thick.Validating += new System.ComponentModel.CancelEventHandler(this.tb_thick_Validating);
            // 
            // lbl_thick
            // 
            this.lbl_thick.AutoSize = true;
            this.lbl_thick.Location = new System.Drawing.Point(6, 25);
            this.lbl_thick.Name = "lbl_thick";
            this.lbl_thick.Size = new System.Drawing.Size(35, 13);
            this.lbl_thick.TabIndex = 0;
            this.lbl_thick.Tag = "";
            this.lbl_thick.Text = "Dicke";
            // 
            // lbl_mat
            // 
            this.lbl_mat.AutoSize = true;
            this.lbl_mat.Location = new System.Drawing.Point(192, 54);
            this.lbl_mat.Name = "lbl_mat";
            this.lbl_mat.Size = new System.Drawing.Size(51, 13);
            this.lbl_mat.TabIndex = 3;
            this.lbl_mat.Text = "SYSTEM";
            // 
            // btn_mat_edit
            // 
            this.btn_mat_edit.Location = new System.Drawing.Point(6, 49);
            this.btn_mat_edit.Name = "btn_mat_edit";
            this.btn_mat_edit.Size = new System.Drawing.Size(155, 23);
            this.btn_mat_edit.TabIndex = 2;
            this.btn_mat_edit.Tag = "";
            this.btn_mat_edit.Text = "Material...";
            this.btn_mat_edit.UseVisualStyleBackColor = true;
            this.btn_mat_edit.Click += new System.EventHandler(this.btn_mat_edit_Click);
            // 
            // tab_admin
            // 
            this.tab_admin.Controls.Add(this.gb_prop);
            this.tab_admin.Controls.Add(this.btn_import);
            this.tab_admin.Controls.Add(this.btn_reset);
            this.tab_admin.Controls.Add(this.btn_ate);
            this.tab_admin.Controls.Add(this.btn_lib);
            this.tab_admin.Controls.Add(this.btn_save);
            this.tab_admin.Controls.Add(this.btn_restore);
            this.tab_admin.Location = new System.Drawing.Point(4, 22);
            this.tab_admin.Name = "tab_admin";
            this.tab_admin.Padding = new System.Windows.Forms.Padding(3);
            this.tab_admin.Size = new System.Drawing.Size(343, 445);
            this.tab_admin.TabIndex = 1;
            this.tab_admin.Tag = "tab_admin";
            this.tab_admin.Text = "Verwaltung";
            this.tab_admin.UseVisualStyleBackColor = true;
            // 
            // gb_prop
            // 
            this.gb_prop.Controls.Add(this.lbl100);
            this.gb_prop.Controls.Add(this.lbl_folder);
            this.gb_prop.Controls.Add(this.lbl_Bezeichnung);
            this.gb_prop.Controls.Add(this.lbl_name);
            this.gb_prop.Controls.Add(this.cb_country);
            this.gb_prop.Controls.Add(this.btn_label_edit);
            this.gb_prop.Controls.Add(this.lbl_prodsys);
            this.gb_prop.Controls.Add(this.label1);
            this.gb_prop.Controls.Add(this.tb_label);
            this.gb_prop.Controls.Add(this.tb_order);
            this.gb_prop.Location = new System.Drawing.Point(13, 11);
            this.gb_prop.Name = "gb_prop";
            this.gb_prop.Size = new System.Drawing.Size(319, 159);
            this.gb_prop.TabIndex = 17;
            this.gb_prop.TabStop = false;
            this.gb_prop.Text = "Eigenschaften";
            // 
            // lbl100
            // 
            this.lbl100.AutoSize = true;
            this.lbl100.Location = new System.Drawing.Point(22, 22);
            this.lbl100.Name = "lbl100";
            this.lbl100.Size = new System.Drawing.Size(35, 13);
            this.lbl100.TabIndex = 0;
            this.lbl100.Tag = "";
            this.lbl100.Text = "Name";
            // 
            // lbl_folder
            // 
            this.lbl_folder.AutoSize = true;
            this.lbl_folder.Location = new System.Drawing.Point(22, 48);
            this.lbl_folder.Name = "lbl_folder";
            this.lbl_folder.Size = new System.Drawing.Size(39, 13);
            this.lbl_folder.TabIndex = 16;
            this.lbl_folder.Text = "Ordner";
            // 
            // lbl_Bezeichnung
            // 
            this.lbl_Bezeichnung.AutoSize = true;
            this.lbl_Bezeichnung.Location = new System.Drawing.Point(22, 75);
            this.lbl_Bezeichnung.Name = "lbl_Bezeichnung";
            this.lbl_Bezeichnung.Size = new System.Drawing.Size(69, 13);
            this.lbl_Bezeichnung.TabIndex = 8;
            this.lbl_Bezeichnung.Tag = "";
            this.lbl_Bezeichnung.Text = "Bezeichnung";
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(124, 22);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(35, 13);
            this.lbl_name.TabIndex = 15;
            this.lbl_name.Tag = "";
            this.lbl_name.Text = "Name";
            // 
            // cb_country
            // 
            this.cb_country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_country.FormattingEnabled = true;
            this.cb_country.Location = new System.Drawing.Point(122, 72);
            this.cb_country.Name = "cb_country";
            this.cb_country.Size = new System.Drawing.Size(142, 21);
            this.cb_country.TabIndex = 9;
            this.cb_country.Tag = "";
            this.cb_country.SelectedIndexChanged += new System.EventHandler(this.cb_country_SelectedIndexChanged);
            // 
            // btn_label_edit
            // 
            this.btn_label_edit.Location = new System.Drawing.Point(270, 71);
            this.btn_label_edit.Name = "btn_label_edit";
            this.btn_label_edit.Size = new System.Drawing.Size(36, 23);
            this.btn_label_edit.TabIndex = 10;
            this.btn_label_edit.Tag = "";
            this.btn_label_edit.Text = "...";
            this.btn_label_edit.UseVisualStyleBackColor = true;
            this.btn_label_edit.Click += new System.EventHandler(this.btn_label_edit_Click);
            // 
            // lbl_prodsys
            // 
            this.lbl_prodsys.AutoSize = true;
            this.lbl_prodsys.Location = new System.Drawing.Point(124, 48);
            this.lbl_prodsys.Name = "lbl_prodsys";
            this.lbl_prodsys.Size = new System.Drawing.Size(43, 13);
            this.lbl_prodsys.TabIndex = 14;
            this.lbl_prodsys.Text = "prodsys";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 12;
            this.label1.Tag = "";
            this.label1.Text = "Artikel";
            // 
            // tb_label
            // 
            this.tb_label.Location = new System.Drawing.Point(122, 101);
            this.tb_label.Name = "tb_label";
            this.tb_label.Size = new System.Drawing.Size(184, 20);
            this.tb_label.TabIndex = 11;
            this.tb_label.Leave += new System.EventHandler(this.tb_label_Leave);
            // 
            // tb_order
            // 
            this.tb_order.Location = new System.Drawing.Point(122, 127);
            this.tb_order.Name = "tb_order";
            this.tb_order.Size = new System.Drawing.Size(184, 20);
            this.tb_order.TabIndex = 13;
            this.tb_order.Leave += new System.EventHandler(this.tb_order_Leave);
            // 
            // btn_import
            // 
            this.btn_import.Location = new System.Drawing.Point(212, 244);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(120, 23);
            this.btn_import.TabIndex = 4;
            this.btn_import.Tag = "";
            this.btn_import.Text = "Import";
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            // 
            // btn_reset
            // 
            this.btn_reset.Location = new System.Drawing.Point(212, 331);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(120, 23);
            this.btn_reset.TabIndex = 7;
            this.btn_reset.Tag = "";
            this.btn_reset.Text = "Reset";
            this.btn_reset.UseVisualStyleBackColor = true;
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // btn_ate
            // 
            this.btn_ate.Location = new System.Drawing.Point(212, 302);
            this.btn_ate.Name = "btn_ate";
            this.btn_ate.Size = new System.Drawing.Size(120, 23);
            this.btn_ate.TabIndex = 6;
            this.btn_ate.Tag = "";
            this.btn_ate.Text = "Katalog";
            this.btn_ate.UseVisualStyleBackColor = true;
            this.btn_ate.Click += new System.EventHandler(this.btn_ate_Click);
            // 
            // btn_lib
            // 
            this.btn_lib.Location = new System.Drawing.Point(212, 273);
            this.btn_lib.Name = "btn_lib";
            this.btn_lib.Size = new System.Drawing.Size(120, 23);
            this.btn_lib.TabIndex = 5;
            this.btn_lib.Tag = "";
            this.btn_lib.Text = "Bibliotheken";
            this.btn_lib.UseVisualStyleBackColor = true;
            this.btn_lib.Click += new System.EventHandler(this.btn_lib_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(212, 215);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(120, 23);
            this.btn_save.TabIndex = 3;
            this.btn_save.Tag = "";
            this.btn_save.Text = "Speichern";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_restore
            // 
            this.btn_restore.Location = new System.Drawing.Point(212, 186);
            this.btn_restore.Name = "btn_restore";
            this.btn_restore.Size = new System.Drawing.Size(120, 23);
            this.btn_restore.TabIndex = 2;
            this.btn_restore.Tag = "";
            this.btn_restore.Text = "Holen";
            this.btn_restore.UseVisualStyleBackColor = true;
            this.btn_restore.Click += new System.EventHandler(this.btn_restore_Click);
            // 
            // gb_darstellung
            // 
            this.gb_darstellung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_darstellung.Controls.Add(this.chk_is_thick);
            this.gb_darstellung.Controls.Add(this.chk_is_hatch);
            this.gb_darstellung.Controls.Add(this.btn_hatch);
            this.gb_darstellung.Controls.Add(this.btn_txtgen);
            this.gb_darstellung.Controls.Add(this.btn_layer);
            this.gb_darstellung.Location = new System.Drawing.Point(12, 336);
            this.gb_darstellung.Name = "gb_darstellung";
            this.gb_darstellung.Size = new System.Drawing.Size(360, 147);
            this.gb_darstellung.TabIndex = 1;
            this.gb_darstellung.TabStop = false;
            this.gb_darstellung.Tag = "";
            this.gb_darstellung.Text = "Darstellung";
            // 
            // chk_is_thick
            // 
            this.chk_is_thick.AutoSize = true;
            this.chk_is_thick.Location = new System.Drawing.Point(16, 50);
            this.chk_is_thick.Name = "chk_is_thick";
            this.chk_is_thick.Size = new System.Drawing.Size(132, 17);
            this.chk_is_thick.TabIndex = 1;
            this.chk_is_thick.Tag = "";
            this.chk_is_thick.Text = "Wandstärke schließen";
            this.chk_is_thick.UseVisualStyleBackColor = true;
            this.chk_is_thick.CheckedChanged += new System.EventHandler(this.chk_is_thick_CheckedChanged);
            // 
            // chk_is_hatch
            // 
            this.chk_is_hatch.AutoSize = true;
            this.chk_is_hatch.Location = new System.Drawing.Point(16, 27);
            this.chk_is_hatch.Name = "chk_is_hatch";
            this.chk_is_hatch.Size = new System.Drawing.Size(74, 17);
            this.chk_is_hatch.TabIndex = 0;
            this.chk_is_hatch.Tag = "";
            this.chk_is_hatch.Text = "Schraffiert";
            this.chk_is_hatch.UseVisualStyleBackColor = true;
            this.chk_is_hatch.CheckedChanged += new System.EventHandler(this.chk_is_hatch_CheckedChanged);
            // 
            // btn_hatch
            // 
            this.btn_hatch.Location = new System.Drawing.Point(307, 56);
            this.btn_hatch.Name = "btn_hatch";
            this.btn_hatch.TabIndex = 5;
            this.btn_hatch.UseVisualStyleBackColor = true;
            this.btn_hatch.Click += new System.EventHandler(this.btn_hatch_Click);
            // 
            // btn_txtgen
            // 
            this.btn_txtgen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_txtgen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_txtgen.Image = global::SolriNia.Properties.Resources.label_settings;
            this.btn_txtgen.Location = new System.Drawing.Point(307, 98);
            this.btn_txtgen.Margin = new System.Windows.Forms.Padding(1);
            this.btn_txtgen.Name = "btn_txtgen";
            this.btn_txtgen.Size = new System.Drawing.Size(40, 40);
            this.btn_txtgen.TabIndex = 6;
            this.btn_txtgen.Tag = "";
            this.btn_txtgen.UseVisualStyleBackColor = true;
            this.btn_txtgen.Click += new System.EventHandler(this.btn_txtgen_Click);
            // 
            // btn_layer
            // 
            this.btn_layer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_layer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_layer.Image = global::SolriNia.Properties.Resources.layer_settings;
            this.btn_layer.Location = new System.Drawing.Point(307, 14);
            this.btn_layer.Margin = new System.Windows.Forms.Padding(1);
            this.btn_layer.Name = "btn_layer";
            this.btn_layer.Size = new System.Drawing.Size(40, 40);
            this.btn_layer.TabIndex = 4;
            this.btn_layer.Tag = "";
            this.btn_layer.UseVisualStyleBackColor = true;
            this.btn_layer.Click += new System.EventHandler(this.btn_layer_Click);
            // 
            // bgr_label
            // 
            this.bgr_label.AutoSize = true;
            this.bgr_label.Location = new System.Drawing.Point(12, 12);
            this.bgr_label.Name = "bgr_label";
            this.bgr_label.Size = new System.Drawing.Size(86, 13);
            this.bgr_label.TabIndex = 0;
            this.bgr_label.Text = "test 123 deutsch";
            // 
            // pb_img
            // 
            this.pb_img.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_img.BackColor = System.Drawing.SystemColors.Control;
            this.pb_img.Cursor = System.Windows.Forms.Cursors.Default;
            this.pb_img.Location = new System.Drawing.Point(12, 34);
            this.pb_img.MinimumSize = new System.Drawing.Size(360, 297);
            this.pb_img.Name = "pb_img";
            this.pb_img.Size = new System.Drawing.Size(360, 297);
            this.pb_img.TabIndex = 58;
            this.pb_img.TabStop = false;
            // 
            // CysatorShellDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 521);
            this.Controls.Add(this.bgr_label);
            this.Controls.Add(this.pb_img);
            this.Controls.Add(this.gb_darstellung);
            this.Controls.Add(this.TabCtrl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(750, 557);
            this.Name = "CysatorShellDlg";
            this.Text = "CysatorShellDlg";
            this.Controls.SetChildIndex(this.TabCtrl, 0);
            this.Controls.SetChildIndex(this.gb_darstellung, 0);
            this.Controls.SetChildIndex(this.pb_img, 0);
            this.Controls.SetChildIndex(this.bgr_label, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.panel4.ResumeLayout(false);
            this.TabCtrl.ResumeLayout(false);
            this.tab_shell.ResumeLayout(false);
            this.gb_chamfer.ResumeLayout(false);
            this.gb_chamfer.PerformLayout();
            this.gb_properties.ResumeLayout(false);
            this.gb_properties.PerformLayout();
            this.tab_admin.ResumeLayout(false);
            this.gb_prop.ResumeLayout(false);
            this.gb_prop.PerformLayout();
            this.gb_darstellung.ResumeLayout(false);
            this.gb_darstellung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
