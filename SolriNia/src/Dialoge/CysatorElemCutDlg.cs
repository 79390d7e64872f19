/*
 * Runs a Windows Forms dialog that sets how the four corners of the current element are cut and
 * can copy those settings to similar element types. Each corner (top-left, bottom-left, top-right,
 * bottom-right) has three radio buttons, stored as the letters G, H or V under CUT/TL, CUT/BL,
 * CUT/TR and CUT/BR. Every method first finds the current field from the shared "*ELEM*"
 * configuration item through its TREE entry and STACK, then reads that field's OBJ as the element
 * name. DlgInit fills the similar-types list, then reads back the stored cut letters and list
 * selection, and then fits the preview. Radio clicks, list selection and the take button all go
 * through cysator_elem_cut_action, which writes to the configuration and redraws the preview.
 */
using System;
using Cpl_Net;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// Oberfläche des Programmes "Zuschnitt" eines Elementes
	/// </summary>
	public class CysatorElemCutDlg : Basics.CplForm
	{	
		/// <summary>
		/// gb1 holds the left corners, with gb2 for the top and gb3 for the bottom; gb4 holds the
		/// right corners the same way, with gb5 and gb6.
		/// </summary>
		private System.Windows.Forms.GroupBox gb1;
    private System.Windows.Forms.GroupBox gb3;
        private System.Windows.Forms.RadioButton radio_bl_g;
        private System.Windows.Forms.RadioButton radio_bl_v;
        private System.Windows.Forms.RadioButton radio_bl_h;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.RadioButton radio_tl_g;
        private System.Windows.Forms.RadioButton radio_tl_v;
        private System.Windows.Forms.RadioButton radio_tl_h;
    /// <summary>
    /// Anzeige
    /// </summary>
        private Controls.CplDisplayImage displayImage1;
        private System.Windows.Forms.GroupBox gb4;
        private System.Windows.Forms.GroupBox gb6;
        private System.Windows.Forms.RadioButton radio_br_g;
        private System.Windows.Forms.RadioButton radio_br_v;
        private System.Windows.Forms.RadioButton radio_br_h;
        private System.Windows.Forms.GroupBox gb5;
        private System.Windows.Forms.RadioButton radio_tr_g;
        private System.Windows.Forms.RadioButton radio_tr_v;
        private System.Windows.Forms.RadioButton radio_tr_h;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.ListBox lb_cogenial;
        private System.Windows.Forms.Button btn_take;
        /// <summary>
        /// True while the "cogenial" action selects list rows itself, so that
        /// lb_cogenial_SelectedIndexChanged does not start the action again from inside it.
        /// </summary>
        private bool m_cut_action_is_running = false;
		private System.ComponentModel.IContainer components = null;
		
		public CysatorElemCutDlg()
		{
			InitializeComponent();
			m_isInitialized = true;
		}
		
		/// <summary>
		/// Calls the two defaults methods, which reset the form from the stored configuration each
		/// time the dialog is initialised.
		/// </summary>
		public override void DlgInit()
		{
			// This title is replaced in cysator_elem_cut_defaults0 with the same text plus the
			// element's label.
			setFormText("CYSATOR_DRAW_CS_001", "Zuschnitt");
			m_helpTopic = "cysator_elem_cut";
			Cpl_Net.Main.cfgGet("CURVER", ref m_curVer);
			m_bez = "ELEM_CUT";
			setRscMAP();
			setHelpMAP();
		
		  // This must run before cysator_elem_cut_defaults. It fills the list and writes CONGENIAL,
		  // which cysator_elem_cut_defaults then reads to select rows.
		  cysator_elem_cut_defaults0();
				
			// Reads the stored CUT letters to check the radio buttons, selects list rows, and
			// draws the preview.
			cysator_elem_cut_defaults();
			// Runs after the preview has been drawn by cysator_elem_cut_defaults, so the zoom fits
			// the drawn element.
			displayImage1.zoomExtents();
		}
		
		/// <summary>
		/// Links each control name to a resource key and a fallback text. The four corner groups
		/// use the same three keys for Gehrung, Horizontal and Vertikal, and upd then applies the
		/// whole map to the controls.
		/// </summary>
		private void setRscMAP()
		{
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok") );
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen") );
			RSC_MAP.Add(new CtrlResourceItem(gb1.Name, "CYSATOR_DCL_DRAW_027", "Links") );
			RSC_MAP.Add(new CtrlResourceItem(gb2.Name, "CYSATOR_DCL_DRAW_026", "Oben") );
			RSC_MAP.Add(new CtrlResourceItem(radio_tl_g.Name, "CYSATOR_DCL_DRAW_017", "Gehrung") );
			RSC_MAP.Add(new CtrlResourceItem(radio_tl_h.Name, "CYSATOR_DCL_DRAW_018", "Horizontal durchlaufend") );
			RSC_MAP.Add(new CtrlResourceItem(radio_tl_v.Name, "CYSATOR_DCL_DRAW_019", "Vertikal durchlaufend") );
			RSC_MAP.Add(new CtrlResourceItem(gb3.Name, "CYSATOR_DCL_DRAW_024", "Unten") );
			RSC_MAP.Add(new CtrlResourceItem(radio_bl_g.Name, "CYSATOR_DCL_DRAW_017", "Gehrung") );
			RSC_MAP.Add(new CtrlResourceItem(radio_bl_h.Name, "CYSATOR_DCL_DRAW_018", "Horizontal durchlaufend") );
			RSC_MAP.Add(new CtrlResourceItem(radio_bl_v.Name, "CYSATOR_DCL_DRAW_019", "Vertikal durchlaufend") );
			RSC_MAP.Add(new CtrlResourceItem(gb4.Name, "CYSATOR_DCL_DRAW_025", "Rechts") );
			RSC_MAP.Add(new CtrlResourceItem(gb5.Name, "CYSATOR_DCL_DRAW_026", "Oben") );
			RSC_MAP.Add(new CtrlResourceItem(radio_tr_g.Name, "CYSATOR_DCL_DRAW_017", "Gehrung") );
			RSC_MAP.Add(new CtrlResourceItem(radio_tr_h.Name, "CYSATOR_DCL_DRAW_018", "Horizontal durchlaufend") );
			RSC_MAP.Add(new CtrlResourceItem(radio_tr_v.Name, "CYSATOR_DCL_DRAW_019", "Vertikal durchlaufend") );
			RSC_MAP.Add(new CtrlResourceItem(gb6.Name, "CYSATOR_DCL_DRAW_024", "Unten") );
			RSC_MAP.Add(new CtrlResourceItem(radio_br_g.Name, "CYSATOR_DCL_DRAW_017", "Gehrung") );
			RSC_MAP.Add(new CtrlResourceItem(radio_br_h.Name, "CYSATOR_DCL_DRAW_018", "Horizontal durchlaufend") );
			RSC_MAP.Add(new CtrlResourceItem(radio_br_v.Name, "CYSATOR_DCL_DRAW_019", "Vertikal durchlaufend") );
      RSC_MAP.Add(new CtrlResourceItem(lbl.Name, "CYSATOR_ELEM_015", "Gleichartig") );
			upd("RSC", Controls);
		}
		
		/// <summary>
		/// Help texts are registered only for the OK, Cancel and Help buttons.
		/// </summary>
		private void setHelpMAP()
		{
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten.") );
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen.") );
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe.") );
		}
		/// <summary>
		/// Each of the twelve radio handlers passes "&lt;corner&gt;_&lt;option&gt;", with the
		/// corner as tl, bl, tr or br and the option as g, h or v. cysator_elem_cut_action maps
		/// each key to one CUT letter.
		/// </summary>
		private void radio_tl_g_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("tl_g");
		}
		private void radio_tl_h_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("tl_h");
		}
		private void radio_tl_v_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("tl_v");
		}
		private void radio_bl_g_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("bl_g");
		}
		private void radio_bl_h_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("bl_h");
		}
		private void radio_bl_v_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("bl_v");
		}
		private void radio_tr_g_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("tr_g");
		}
		private void radio_tr_h_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("tr_h");
		}
		private void radio_tr_v_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("tr_v");
		}
		private void radio_br_g_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("br_g");
		}
		private void radio_br_h_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("br_h");
		}
		private void radio_br_v_Click(object sender, System.EventArgs e)
		{
		  cysator_elem_cut_action("br_v");
		}
		private void lb_cogenial_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		  // Skipped while the "cogenial" action changes the selection itself, which would
		  // otherwise call the action again for each row it selects.
		  if(!m_cut_action_is_running)
		    cysator_elem_cut_action("cogenial");
		}
		private void btn_take_Click(object sender, System.EventArgs e)
		{
			// Copies the current cut settings to the stored similar types and redraws.
			cysator_elem_cut_action("take");
		}

    /// <summary>
    /// Builds the list of similar types and cleans up the stored CONGENIAL selection for the
    /// current element. It raises m_defaults_is_running so that list changes made here do not
    /// trigger cysator_elem_cut_action.
    /// </summary>
    private void cysator_elem_cut_defaults0()
		{
			m_defaults_is_running = true;
			string cysator_elem_category_id = "ELEVATION";
			
			var heapItem = Cpl_Net.Main.cfgGet("*ELEM*");
      // A missing "*ELEM*" item is replaced by an empty one, so the lookups below find nothing
      // instead of failing.
      if(heapItem == null) heapItem = new DataItem();
			int? heapIndex = null;
			heapItem.get("VIEW", ref heapIndex);

			var key1 = new DataKey();
			key1.set("TREE");
			DataItem entry = null;
			if(heapItem != null) entry = heapItem.get(key1);
			if(entry == null) entry = new DataItem();

			string[] stack = new string[0];
			heapItem.get("STACK", ref stack);
			
			string field = "";
			// With an empty stack the field name is read under the key ""; otherwise "" is
			// appended to the stack, e.g. {"A","B"} becomes {"A","B",""}.
			if(stack.Length == 0)
				entry.get("", ref field);
			else
				entry.get(CplArray.Append(stack,""), ref field);
				
			string element = "";
			heapItem.get(new object[]{"FIELD", field, "OBJ"}, ref element);
			
			string[] cogenial = CysatorElemDlg.cysator_elem_cogenial_lst(element);
			
			string element_label = "";
			Cpl_Net.Main.cfgGet(new object[]{"*CYSATOR_ELEM*", cysator_elem_category_id, element, "", "LABEL"}, ref element_label);
			
			// Keeps only stored names that are still similar types of this element, each inserted
			// at the front with the element itself last. Example: stored {X, Q, Y}, similar {X,
			// Y}, element E gives {X, E}, then {Y, X, E}; Q is dropped.
			string[] cogenial_new = new string[]{element};
			string[] cogeniallst = new string[0];
			Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "CONGENIAL"}, ref cogeniallst);
			
			foreach(var it in cogeniallst)
			{
			  if(CplArray.Contains(cogenial, it))
			    cogenial_new = CplArray.InsertAt(cogenial_new, 0, it);
			}
			
			// cysator_elem_cut_defaults reads this value back to select rows, and
			// cysator_elem_cut_congenial reads it to choose the targets.
			Cpl_Net.Main.cfgSet(new object[]{"*ELEM*", "CONGENIAL"}, cogenial_new);
			
			var web_title = Cpl_Net.Main.getMsg("CYSATOR_DRAW_017", "Zuschnitt");
			web_title = web_title + " " + Cpl_Net.Main.getMsg(element_label, element_label);
			setFormText("", web_title);
			
			// Row 0 of the list is always the current element, followed by its similar types. The
			// "cogenial" action and cysator_elem_cut_defaults index into element-prefixed copies of
			// this list, so that order must stay.
			cogenial = CplArray.InsertAt(cogenial, 0, element);
			
			
			// There is one row for each name. A name that has a LABEL entry under ELEVATION shows
			// that label passed through getMsg; any other name shows as it is.
			lb_cogenial.Items.Clear();
			foreach(var it in cogenial)
			{
				string label = "";
				if(Cpl_Net.Main.cfgGet(new object[]{"*CYSATOR_ELEM*", cysator_elem_category_id, it, "", "LABEL"}, ref label))
				{
				  lb_cogenial.Items.Add(Cpl_Net.Main.getMsg(label, label));
				}
				else
				{
				  lb_cogenial.Items.Add(it);
				}
			}
			m_defaults_is_running = false;
		}


    /// <summary>
    /// Handles one user action named by key, then always redraws the preview from "*ELEM*". It
    /// returns at once while either defaults method is running, because their programmatic list
    /// selection would otherwise write partial state back.
    /// </summary>
    private void cysator_elem_cut_action(string key)
		{
		  if(m_defaults_is_running) return;
			// Finds the field, element and similar-types list the same way as
			// cysator_elem_cut_defaults0, so that list indices match the rows shown.
			var heapItem = Cpl_Net.Main.cfgGet("*ELEM*");
      if(heapItem == null) heapItem = new DataItem();			
			int? heapIndex = null;
			heapItem.get("VIEW", ref heapIndex);
	
			var key1 = new DataKey();
			key1.set("TREE");
			DataItem entry = null;
			if(heapItem != null) entry = heapItem.get(key1);
			if(entry == null) entry = new DataItem();

			string[] stack = new string[0];
			heapItem.get("STACK", ref stack);
			string field = "";
			if(stack.Length == 0)
				entry.get("", ref field);
			else
				entry.get(CplArray.Append(stack,""), ref field);			
			
			string element = "";
			heapItem.get(new object[]{"FIELD", field, "OBJ"}, ref element);
			
			
			string[] cogenial = CysatorElemDlg.cysator_elem_cogenial_lst(element);
			
			
			// These letters are the same ones cysator_elem_cut_defaults reads back to check the radio
			// buttons.
			if(key == "tl_g")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "TL"}, "G");
			else if(key == "tl_h")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "TL"}, "H");
			else if(key == "tl_v")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "TL"}, "V");
			else if(key == "bl_g")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "BL"}, "G");
			else if(key == "bl_h")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "BL"}, "H");
			else if(key == "bl_v")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "BL"}, "V");
			else if(key == "tr_g")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "TR"}, "G");
			else if(key == "tr_h")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "TR"}, "H");
			else if(key == "tr_v")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "TR"}, "V");
			else if(key == "br_g")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "BR"}, "G");
			else if(key == "br_h")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "BR"}, "H");
			else if(key == "br_v")
				CysatorElemDlg.cpl_elem_field_set(stack, new string[]{"CUT", "BR"}, "V");
			else if(key == "cogenial")
			{
				// Keeps the current element (row 0) always selected and stores the selected names
				// as the new CONGENIAL list.
				string[] cogenial_check = null;
				int[] items = new int[lb_cogenial.SelectedIndices.Count];
				lb_cogenial.SelectedIndices.CopyTo(items, 0);
				
				// If the user deselects row 0, it is added back here, so the current element stays
				// among the targets.
				if(!CplArray.Contains(items, 0))
				{
				  items = CplArray.InsertAt(items, 0, 0);
				}
				
				lb_cogenial.SelectedItems.Clear();
				
				
				// SetSelected raises SelectedIndexChanged; the flag makes the handler ignore those
				// events.
				m_cut_action_is_running = true;
				foreach(var it in items)
				  lb_cogenial.SetSelected(it, true);
				
				m_cut_action_is_running = false;
				
						
				var selectionIndices = lb_cogenial.SelectedIndices;
				// Each index is looked up in the element-prefixed list, matching the row order
				// built in cysator_elem_cut_defaults0. Example: similar {X, Y}, element E,
				// selected rows {2} become {0, 2}, then E and Y, stored as {Y, E}.
				foreach(var it in items)
				{
				  cogenial_check = CplArray.InsertAt(cogenial_check, 0,
				                                     CplArray.InsertAt(cogenial, 0,
				                                                       element)[it]);
				}
				Cpl_Net.Main.cfgSet(new object[]{"*ELEM*", "CONGENIAL"}, cogenial_check);
			}
			else if(key == "take")
			{
				// Uses the CONGENIAL value last written to the configuration, not the list box
				// directly.
				cysator_elem_cut_congenial();
			}
			
			// The preview gets the whole "*ELEM*" item plus the stack under ACT. A key that
			// matches no branch still causes a redraw.
			var act = new DataItem();
			act.set("ACT", stack);
			cpl_dcl_image_elem(Cpl_Net.Main.cfgGet("*ELEM*"), act);
		}


		/// <summary>
		/// Sets the radio buttons and list selection from the stored data, then enables or disables
		/// the copy controls and draws the preview. m_defaults_is_running is held for the whole
		/// method so that the selection changes do not write back.
		/// </summary>
		private void cysator_elem_cut_defaults()
		{
			m_defaults_is_running = true;
			
			var heapItem = Cpl_Net.Main.cfgGet("*ELEM*");
      if(heapItem == null) heapItem = new DataItem();
			int? heapIndex = null;
			heapItem.get("VIEW", ref heapIndex);
			
			var key1 = new DataKey();
			key1.set("TREE");
			var entry = new DataItem();
			if(heapItem != null) entry = heapItem.get(key1);
			if(entry == null) entry = new DataItem();
			
			string[] stack = new string[0];
			heapItem.get("STACK", ref stack);
			string field = "";
			if(stack.Length == 0)
				entry.get("", ref field);
			else
				entry.get(CplArray.Append(stack,""), ref field);
			

			var element = "";
			heapItem.get(new object[]{"FIELD", field, "OBJ"}, ref element);
			
			string[] cogenial = CysatorElemDlg.cysator_elem_cogenial_lst(element);
			
			string[] lb_cogenial_check = null;
			Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "CONGENIAL"}, ref lb_cogenial_check);
			
			
			// The cut letters are read from the data returned for the current field, the same
			// place cpl_elem_field_set writes to through the stack.
			var elementDataItem = CysatorElemDlg.cpl_elem_field_data(field);
			
			string cutMargin_TL = "";
			elementDataItem.get(new object[]{"CUT", "TL"}, ref cutMargin_TL);
			
			string cutMargin_TR = "";
			elementDataItem.get(new object[]{"CUT", "TR"}, ref cutMargin_TR);
			
			string cutMargin_BL = "";
			elementDataItem.get(new object[]{"CUT", "BL"}, ref cutMargin_BL);
			
			string cutMargin_BR = "";
			elementDataItem.get(new object[]{"CUT", "BR"}, ref cutMargin_BR);
		
			// Only "G", "H" and "V" check a button; an empty or unknown value leaves that corner's
			// buttons unchanged.
			switch(cutMargin_TL)
			{
			case "G": radio_tl_g.Checked = true; break;
			case "H":	radio_tl_h.Checked = true; break;
			case "V":	radio_tl_v.Checked = true; break;
			}
			
			switch(cutMargin_TR)
			{
			case "G": radio_tr_g.Checked = true; break;
			case "H": radio_tr_h.Checked = true; break;
			case "V": radio_tr_v.Checked = true; break;
			}
			
			switch(cutMargin_BL)
			{
			case "G": radio_bl_g.Checked = true; break;
			case "H": radio_bl_h.Checked = true; break;
			case "V": radio_bl_v.Checked = true; break;
			}
			
			switch(cutMargin_BR)
			{
			case "G": radio_br_g.Checked = true; break;
			case "H": radio_br_h.Checked = true; break;
			case "V": radio_br_v.Checked = true; break;
			}
					
			// Each stored name selects its row in the element-prefixed list; names not in that
			// list are skipped. The list box allows several rows to be selected at once.
			foreach(var it in lb_cogenial_check)
			{
			 if(cogenial != null && cogenial.Length > 0 &&
			    CplArray.IndexOf(CplArray.InsertAt(cogenial, 0, element), it) != -1)
			 	lb_cogenial.SetSelected(CplArray.IndexOf(CplArray.InsertAt(cogenial, 0, element), it), true);
			}
			
			// With no similar types, the list shows only the element row, and both the list and
			// the take button are disabled.
			if(cogenial != null && cogenial.Length > 0)
			{
				lb_cogenial.Enabled = true;
				btn_take.Enabled = true;
			}
			else
			{
				lb_cogenial.Enabled = false;
				btn_take.Enabled = false;
			}
			
			var act = new DataItem();
			act.set("ACT", stack);
			cpl_dcl_image_elem(Cpl_Net.Main.cfgGet("*ELEM*"), act);
			m_defaults_is_running = false;
		}

		/// <summary>
		/// Copies the CUT settings of the current field onto every FIELD and FIELD0 entry whose OBJ
		/// is among the stored CONGENIAL names. A similar type that has no FIELD0 entry yet is
		/// first seeded from its *CYSATOR_ELEM* defaults.
		/// </summary>
		public static void cysator_elem_cut_congenial()
		{
			string cysator_elem_category_id = "ELEVATION";
			var heapItem = Cpl_Net.Main.cfgGet("*ELEM*");
      if(heapItem == null) heapItem = new DataItem();
			int? heapIndex = null;
			heapItem.get("VIEW", ref heapIndex);
			
			var key1 = new DataKey();
			key1.set("TREE");
			var entry = new DataItem();
			if(heapItem != null) entry = heapItem.get(key1);
			if(entry == null) entry = new DataItem();

			string[] stack = new string[0];
			heapItem.get("STACK", ref stack);
			string field = "";
			if(stack.Length == 0)
				entry.get("", ref field);
			else
				entry.get(CplArray.Append(stack,""), ref field);
			
			string element = "";

			heapItem.get(new object[]{"FIELD", field, "OBJ"}, ref element);
			
			// The CUT subtree of this field is the source that is copied to every target below.
			DataItem field_attr = Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "FIELD", field});
			
			var cogenial = CysatorElemDlg.cysator_elem_cogenial_lst(element);
			string[] lb_cogenial_check = null;
			Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "CONGENIAL"}, ref lb_cogenial_check);

			Object[] items = new object[]{};
			foreach(var it in lb_cogenial_check)
			{
				Cpl_Net.DataItem coCopyItem = Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "FIELD0", it});
			  items = new object[]{};
			  if(coCopyItem != null)
			    coCopyItem.getKeyList(ref items);
				if(items.Length == 0)
				{
				  Cpl_Net.Main.cfgSet(new object[]{"*ELEM*", "FIELD0", it, "OBJ"}, it);
				  Cpl_Net.DataItem element_item = Cpl_Net.Main.cfgGet(new object[]{"*CYSATOR_ELEM*", cysator_elem_category_id, it, "FIELD", "0"});
				  	
				  items = new object[]{};
					if(element_item != null)
						element_item.getKeyList(ref items);
					
					// The "" key is removed from the list of keys to copy. ANGLE values go through
					// gRad, and every other numeric value goes through cpl_elem_init_value.
					items = CplArray.Remove(items, "");
				  foreach(var item in items)
				  {
				    Nullable<double> item_value = null;
				    Cpl_Net.Main.cfgGet(new object[]{"*CYSATOR_ELEM*", cysator_elem_category_id, it, "FIELD", "0", (string)item}, ref item_value);
				    if(item_value != null && (string)item == "ANGLE")
				      item_value = Cpl_Net.Main.gRad(item_value.Value);
				    else if(item_value != null)
				      item_value = CysatorElemDlg.cpl_elem_init_value(item_value.Value);
				    Cpl_Net.Main.cfgSet(new object[]{"*ELEM*", "FIELD0", it, (string)item}, item_value);
				  }
				  
				  // Each of CUT, TL, TR, BL and BR that the defaults leave unset gets the
				  // default's CUT/CUT value, or "G" when there is none. Example: defaults with
				  // only CUT/CUT = "H" give "H" for all four corners.
				  string cut = "";
				  if(!Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "FIELD0", it, "CUT", "CUT"}, ref cut))
				  	cut = "G";
				  var cuts = new string[]{"CUT", "TL", "TR", "BL", "BR"};
				  foreach(var cut_item in cuts)
				  {
				    string cut1 = "";
				  	if(!Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "FIELD0", it, "CUT", cut_item}, ref cut1))
				    	Cpl_Net.Main.cfgSet(new object[]{"*ELEM*", "FIELD0", it, "CUT", cut_item}, cut);
				  }
				}
			}
			
			// Every FIELD whose OBJ is a stored CONGENIAL name gets the current field's CUT
			// subtree, which includes the current field itself when its element is in the list.
			Cpl_Net.DataItem field_item = Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "FIELD"});
			
			items = new object[]{};
			if(field_item != null)
				field_item.getKeyList(ref items);
				
			
			string value = "";
			foreach(var it in items)
			{
				if(Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "FIELD", (string)it, "OBJ"}, ref value))
				{
			  	if(CplArray.Contains(lb_cogenial_check, value))
			  	{
			  		var key = new DataKey();
			  		key.set(new object[]{"CUT"});
			  		
			  		var heapItem_field_cut = field_attr.get(key);
			    	Cpl_Net.Main.cfgSet(new object[]{"*ELEM*", "FIELD", it, "CUT"}, heapItem_field_cut);
			  	}
			  }
			}
			
			// The same copy is made for every FIELD0 entry, including those just seeded above, so
			// new fields of these types start with the same cuts.
			field_item = Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "FIELD0"});
			items = new object[]{};
			if(field_item != null)
				field_item.getKeyList(ref items);
			foreach(var it in items)
			{
				if(Cpl_Net.Main.cfgGet(new object[]{"*ELEM*", "FIELD0", (string)it, "OBJ"}, ref value))
				{
			  	if(CplArray.Contains(lb_cogenial_check, value))
			  	{
			    	var key = new DataKey();
			    	key.set(new object[]{"CUT"});
			    	
			    	var heapItem_field_cut = field_attr.get(key);
			    	Cpl_Net.Main.cfgSet(new object[]{"*ELEM*", "FIELD0", it, "CUT"}, heapItem_field_cut);
			  	}
			  }
			}
		}

		/// <summary>
		/// Designer-generated layout: it creates the controls, wires the twelve radio Click
		/// handlers, the list's SelectedIndexChanged handler and the take button, and allows
		/// several list rows to be selected at once.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorElemCutDlg));
      this.gb1 = new System.Windows.Forms.GroupBox();
      this.gb3 = new System.Windows.Forms.GroupBox();
      this.radio_bl_g = new System.Windows.Forms.RadioButton();
      this.radio_bl_v = new System.Windows.Forms.RadioButton();
      this.radio_bl_h = new System.Windows.Forms.RadioButton();
      this.gb2 = new System.Windows.Forms.GroupBox();
      this.radio_tl_g = new System.Windows.Forms.RadioButton();
      this.radio_tl_v = new System.Windows.Forms.RadioButton();
      this.radio_tl_h = new System.Windows.Forms.RadioButton();
      this.displayImage1 = new SolriNia.Controls.CplDisplayImage();
      this.gb4 = new System.Windows.Forms.GroupBox();
      this.gb6 = new System.Windows.Forms.GroupBox();
      this.radio_br_g = new System.Windows.Forms.RadioButton();
      this.radio_br_v = new System.Windows.Forms.RadioButton();
      this.radio_br_h = new System.Windows.Forms.RadioButton();
      this.gb5 = new System.Windows.Forms.GroupBox();
      this.radio_tr_g = new System.Windows.Forms.RadioButton();
      this.radio_tr_v = new System.Windows.Forms.RadioButton();
      this.radio_tr_h = new System.Windows.Forms.RadioButton();
      this.lbl = new System.Windows.Forms.Label();
      this.lb_cogenial = new System.Windows.Forms.ListBox();
      this.btn_take = new System.Windows.Forms.Button();
      this.panel4.SuspendLayout();
      this.gb1.SuspendLayout();
      this.gb3.SuspendLayout();
      this.gb2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).BeginInit();
      this.gb4.SuspendLayout();
      this.gb6.SuspendLayout();
      this.gb5.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel4
      // 
      this.panel4.Location = new System.Drawing.Point(479, 462);
      this.panel4.TabIndex = 0;
      // 
      // gb1
      // 
      this.gb1.Controls.Add(this.gb3);
      this.gb1.Controls.Add(this.gb2);
      this.gb1.Location = new System.Drawing.Point(12, 12);
      this.gb1.Name = "gb1";
      this.gb1.Size = new System.Drawing.Size(189, 300);
      this.gb1.TabIndex = 1;
      this.gb1.TabStop = false;
      this.gb1.Text = "Links";
      // 
      // gb3
      // 
      this.gb3.Controls.Add(this.radio_bl_g);
      this.gb3.Controls.Add(this.radio_bl_v);
      this.gb3.Controls.Add(this.radio_bl_h);
      this.gb3.Location = new System.Drawing.Point(16, 186);
      this.gb3.Name = "gb3";
      this.gb3.Size = new System.Drawing.Size(155, 96);
      this.gb3.TabIndex = 39;
      this.gb3.TabStop = false;
      this.gb3.Text = "Unten";
      // 
      // radio_bl_g
      // 
      this.radio_bl_g.AutoSize = true;
      this.radio_bl_g.Location = new System.Drawing.Point(6, 19);
      this.radio_bl_g.Name = "radio_bl_g";
      this.radio_bl_g.Size = new System.Drawing.Size(66, 17);
      this.radio_bl_g.TabIndex = 38;
      this.radio_bl_g.TabStop = true;
      this.radio_bl_g.Text = "Gehrung";
      this.radio_bl_g.UseVisualStyleBackColor = true;
      this.radio_bl_g.Click += new System.EventHandler(this.radio_bl_g_Click);
      // 
      // radio_bl_v
      // 
      this.radio_bl_v.AutoSize = true;
      this.radio_bl_v.Location = new System.Drawing.Point(6, 65);
      this.radio_bl_v.Name = "radio_bl_v";
      this.radio_bl_v.Size = new System.Drawing.Size(125, 17);
      this.radio_bl_v.TabIndex = 40;
      this.radio_bl_v.TabStop = true;
      this.radio_bl_v.Text = "Vertikal durchlaufend";
      this.radio_bl_v.UseVisualStyleBackColor = true;
      this.radio_bl_v.Click += new System.EventHandler(this.radio_bl_v_Click);
      // 
      // radio_bl_h
      // 
      this.radio_bl_h.AutoSize = true;
      this.radio_bl_h.Location = new System.Drawing.Point(6, 42);
      this.radio_bl_h.Name = "radio_bl_h";
      this.radio_bl_h.Size = new System.Drawing.Size(137, 17);
      this.radio_bl_h.TabIndex = 39;
      this.radio_bl_h.TabStop = true;
      this.radio_bl_h.Text = "Horizontal durchlaufend";
      this.radio_bl_h.UseVisualStyleBackColor = true;
      this.radio_bl_h.Click += new System.EventHandler(this.radio_bl_h_Click);
      // 
      // gb2
      // 
      this.gb2.Controls.Add(this.radio_tl_g);
      this.gb2.Controls.Add(this.radio_tl_v);
      this.gb2.Controls.Add(this.radio_tl_h);
      this.gb2.Location = new System.Drawing.Point(16, 19);
      this.gb2.Name = "gb2";
      this.gb2.Size = new System.Drawing.Size(155, 96);
      this.gb2.TabIndex = 38;
      this.gb2.TabStop = false;
      this.gb2.Text = "Oben";
      // 
      // radio_tl_g
      // 
      this.radio_tl_g.AutoSize = true;
      this.radio_tl_g.Location = new System.Drawing.Point(6, 19);
      this.radio_tl_g.Name = "radio_tl_g";
      this.radio_tl_g.Size = new System.Drawing.Size(66, 17);
      this.radio_tl_g.TabIndex = 38;
      this.radio_tl_g.TabStop = true;
      this.radio_tl_g.Text = "Gehrung";
      this.radio_tl_g.UseVisualStyleBackColor = true;
      this.radio_tl_g.Click += new System.EventHandler(this.radio_tl_g_Click);
      // 
      // radio_tl_v
      // 
      this.radio_tl_v.AutoSize = true;
      this.radio_tl_v.Location = new System.Drawing.Point(6, 65);
      this.radio_tl_v.Name = "radio_tl_v";
      this.radio_tl_v.Size = new System.Drawing.Size(125, 17);
      this.radio_tl_v.TabIndex = 40;
      this.radio_tl_v.TabStop = true;
      this.radio_tl_v.Text = "Vertikal durchlaufend";
      this.radio_tl_v.UseVisualStyleBackColor = true;
      this.radio_tl_v.Click += new System.EventHandler(this.radio_tl_v_Click);
      // 
      // radio_tl_h
      // 
      this.radio_tl_h.AutoSize = true;
      this.radio_tl_h.Location = new System.Drawing.Point(6, 42);
      this.radio_tl_h.Name = "radio_tl_h";
      this.radio_tl_h.Size = new System.Drawing.Size(137, 17);
      this.radio_tl_h.TabIndex = 39;
      this.radio_tl_h.TabStop = true;
      this.radio_tl_h.Text = "Horizontal durchlaufend";
      this.radio_tl_h.UseVisualStyleBackColor = true;
      this.radio_tl_h.Click += new System.EventHandler(this.radio_tl_h_Click);
      // 
      // displayImage1
      // 
      this.displayImage1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.displayImage1.BackColor = System.Drawing.SystemColors.Control;
      this.displayImage1.Cursor = System.Windows.Forms.Cursors.Default;
      this.displayImage1.Location = new System.Drawing.Point(207, 12);
      this.displayImage1.Name = "displayImage1";
      this.displayImage1.Size = new System.Drawing.Size(300, 300);
      this.displayImage1.TabIndex = 38;
      this.displayImage1.TabStop = false;
      // 
      // gb4
      // 
      this.gb4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.gb4.Controls.Add(this.gb6);
      this.gb4.Controls.Add(this.gb5);
      this.gb4.Location = new System.Drawing.Point(513, 12);
      this.gb4.Name = "gb4";
      this.gb4.Size = new System.Drawing.Size(189, 300);
      this.gb4.TabIndex = 2;
      this.gb4.TabStop = false;
      this.gb4.Text = "Rechts";
      // 
      // gb6
      // 
      this.gb6.Controls.Add(this.radio_br_g);
      this.gb6.Controls.Add(this.radio_br_v);
      this.gb6.Controls.Add(this.radio_br_h);
      this.gb6.Location = new System.Drawing.Point(16, 186);
      this.gb6.Name = "gb6";
      this.gb6.Size = new System.Drawing.Size(155, 96);
      this.gb6.TabIndex = 39;
      this.gb6.TabStop = false;
      this.gb6.Text = "Unten";
      // 
      // radio_br_g
      // 
      this.radio_br_g.AutoSize = true;
      this.radio_br_g.Location = new System.Drawing.Point(6, 19);
      this.radio_br_g.Name = "radio_br_g";
      this.radio_br_g.Size = new System.Drawing.Size(66, 17);
      this.radio_br_g.TabIndex = 38;
      this.radio_br_g.TabStop = true;
      this.radio_br_g.Text = "Gehrung";
      this.radio_br_g.UseVisualStyleBackColor = true;
      this.radio_br_g.Click += new System.EventHandler(this.radio_br_g_Click);
      // 
      // radio_br_v
      // 
      this.radio_br_v.AutoSize = true;
      this.radio_br_v.Location = new System.Drawing.Point(6, 65);
      this.radio_br_v.Name = "radio_br_v";
      this.radio_br_v.Size = new System.Drawing.Size(125, 17);
      this.radio_br_v.TabIndex = 40;
      this.radio_br_v.TabStop = true;
      this.radio_br_v.Text = "Vertikal durchlaufend";
      this.radio_br_v.UseVisualStyleBackColor = true;
      this.radio_br_v.Click += new System.EventHandler(this.radio_br_v_Click);
      // 
      // radio_br_h
      // 
      this.radio_br_h.AutoSize = true;
      this.radio_br_h.Location = new System.Drawing.Point(6, 42);
      this.radio_br_h.Name = "radio_br_h";
      this.radio_br_h.Size = new System.Drawing.Size(137, 17);
      this.radio_br_h.TabIndex = 39;
      this.radio_br_h.TabStop = true;
      this.radio_br_h.Text = "Horizontal durchlaufend";
      this.radio_br_h.UseVisualStyleBackColor = true;
      this.radio_br_h.Click += new System.EventHandler(this.radio_br_h_Click);
      // 
      // gb5
      // 
      this.gb5.Controls.Add(this.radio_tr_g);
      this.gb5.Controls.Add(this.radio_tr_v);
      this.gb5.Controls.Add(this.radio_tr_h);
      this.gb5.Location = new System.Drawing.Point(16, 19);
      this.gb5.Name = "gb5";
      this.gb5.Size = new System.Drawing.Size(155, 96);
      this.gb5.TabIndex = 38;
      this.gb5.TabStop = false;
      this.gb5.Text = "Oben";
      // 
      // radio_tr_g
      // 
      this.radio_tr_g.AutoSize = true;
      this.radio_tr_g.Location = new System.Drawing.Point(6, 19);
      this.radio_tr_g.Name = "radio_tr_g";
      this.radio_tr_g.Size = new System.Drawing.Size(66, 17);
      this.radio_tr_g.TabIndex = 38;
      this.radio_tr_g.TabStop = true;
      this.radio_tr_g.Text = "Gehrung";
      this.radio_tr_g.UseVisualStyleBackColor = true;
      this.radio_tr_g.Click += new System.EventHandler(this.radio_tr_g_Click);
      // 
      // radio_tr_v
      // 
      this.radio_tr_v.AutoSize = true;
      this.radio_tr_v.Location = new System.Drawing.Point(6, 65);
      this.radio_tr_v.Name = "radio_tr_v";
      this.radio_tr_v.Size = new System.Drawing.Size(125, 17);
      this.radio_tr_v.TabIndex = 40;
      this.radio_tr_v.TabStop = true;
      this.radio_tr_v.Text = "Vertikal durchlaufend";
      this.radio_tr_v.UseVisualStyleBackColor = true;
      this.radio_tr_v.Click += new System.EventHandler(this.radio_tr_v_Click);
      // 
      // radio_tr_h
      // 
      this.radio_tr_h.AutoSize = true;
      this.radio_tr_h.Location = new System.Drawing.Point(6, 42);
      this.radio_tr_h.Name = "radio_tr_h";
      this.radio_tr_h.Size = new System.Drawing.Size(137, 17);
      this.radio_tr_h.TabIndex = 39;
      this.radio_tr_h.TabStop = true;
      this.radio_tr_h.Text = "Horizontal durchlaufend";
      this.radio_tr_h.UseVisualStyleBackColor = true;
      this.radio_tr_h.Click += new System.EventHandler(this.radio_tr_h_Click);
      // 
      // lbl
      // 
      this.lbl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lbl.AutoSize = true;
      this.lbl.Location = new System.Drawing.Point(204, 315);
      this.lbl.Name = "lbl";
      this.lbl.Size = new System.Drawing.Size(57, 13);
      this.lbl.TabIndex = 3;
      this.lbl.Text = "Gleichartig";
      // 
      // lb_cogenial
      // 
      this.lb_cogenial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lb_cogenial.FormattingEnabled = true;
      this.lb_cogenial.Location = new System.Drawing.Point(207, 331);
      this.lb_cogenial.Name = "lb_cogenial";
      this.lb_cogenial.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
      this.lb_cogenial.Size = new System.Drawing.Size(300, 95);
      this.lb_cogenial.TabIndex = 4;
      this.lb_cogenial.SelectedIndexChanged += new System.EventHandler(this.lb_cogenial_SelectedIndexChanged);
      // 
      // btn_take
      // 
      this.btn_take.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_take.Location = new System.Drawing.Point(407, 432);
      this.btn_take.Name = "btn_take";
      this.btn_take.Size = new System.Drawing.Size(100, 23);
      this.btn_take.TabIndex = 42;
      this.btn_take.Tag = "";
      this.btn_take.Text = "Übernehmen...";
      this.btn_take.UseVisualStyleBackColor = true;
      this.btn_take.Click += new System.EventHandler(this.btn_take_Click);
      // 
      // CysatorElemCutDlg
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(716, 494);
      this.Controls.Add(this.btn_take);
      this.Controls.Add(this.lb_cogenial);
      this.Controls.Add(this.lbl);
      this.Controls.Add(this.gb4);
      this.Controls.Add(this.displayImage1);
      this.Controls.Add(this.gb1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(732, 530);
      this.Name = "CysatorElemCutDlg";
      this.Text = "Zuschnitt Blendrahmen Fenster";
      this.Controls.SetChildIndex(this.gb1, 0);
      this.Controls.SetChildIndex(this.displayImage1, 0);
      this.Controls.SetChildIndex(this.panel4, 0);
      this.Controls.SetChildIndex(this.gb4, 0);
      this.Controls.SetChildIndex(this.lbl, 0);
      this.Controls.SetChildIndex(this.lb_cogenial, 0);
      this.Controls.SetChildIndex(this.btn_take, 0);
      this.panel4.ResumeLayout(false);
      this.gb1.ResumeLayout(false);
      this.gb3.ResumeLayout(false);
      this.gb3.PerformLayout();
      this.gb2.ResumeLayout(false);
      this.gb2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.displayImage1)).EndInit();
      this.gb4.ResumeLayout(false);
      this.gb6.ResumeLayout(false);
      this.gb6.PerformLayout();
      this.gb5.ResumeLayout(false);
      this.gb5.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
    /// <summary>
    /// Redraws the preview. The drawing surface is cleared, CysatorElemDlg draws the element into
    /// it, and Invalidate makes the control repaint. A null obj returns early and leaves the
    /// previous drawing in place.
    /// </summary>
    public void cpl_dcl_image_elem(DataItem obj, DataItem parm)
    {
      if(obj == null) return;
      
      displayImage1.gdx().clear();
      CysatorElemDlg.cpl_dcl_image_elem(displayImage1.gdx(), obj, parm);
      displayImage1.Invalidate();
    }
		/// <summary>
		/// Ressourcen 
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released here, and only when disposing is true; the base
			// class then disposes the form.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
	}
}
