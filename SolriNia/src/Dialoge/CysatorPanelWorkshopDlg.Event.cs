/*
 * Fills the panel workshop dialog's controls from the stored configuration. It picks a panel entry
 * from the panel list, falling back to the first key when the configured name is absent, and reads
 * that entry through bravatec.dwg_bkr_read. It then resolves the layout and annotation scale the
 * same way and writes them back to the configuration. Finally it mirrors them into the combo boxes
 * and radio buttons. With no panel name, the popup is collapsed and disabled instead.
 */
namespace SolriNia.Dialoge
{
	using System;
	using System.Windows.Forms;

	using Bravatec_Net;
	
	using SolriNia.Basics;
    using SolriNia.Controls;

	public partial class CysatorPanelWorkshopDlg : BravatecForm
{
	#region Functions

	   private void cysator_panel_workshop_drawing_defaults()
	   {
			// Stays true across every control assignment below and is cleared only at the end of
			// the method.
			m_defaults_is_running = true;

//---------- panel list defaults
			DataItem panel_lst = CysatorBarWorkshopDlg.cysator_bar_work_form_lst("CYSATOR", "cysator_work");

			if (panel_lst == null)
			{
				// An empty list lets the lookups below run, leaving panel_work_lst empty.
				panel_lst = new DataItem();
			}

			string panel_name = "";
			
			Main.cfgGet(new object[] { "*PANEL_EXT*", "DWT" }, ref panel_name);
			
			object[] panel_names = new object[0];
			if (panel_lst != null) panel_lst.getKeyList(ref panel_names);

			// Example: configured "A" with keys {"B","C"} becomes "B"; with no keys the configured
			// name is kept.
			if (panel_names.Length > 0 && Array.IndexOf(panel_names, panel_name) == -1) 
				panel_name = (string)panel_names[0];

			string panel_work_lst = "";

			panel_lst.get(panel_name, ref panel_work_lst);

//---------- get drawing properties

			string path = "";
			
			Main.cfgGet(new object[] { "*PANEL_EXT*", "DRAWING", "PATH" }, ref path);

			string prefix = "";
			
			Main.cfgGet(new object[] { "*PANEL_EXT*", "DRAWING", "PREFIX" }, ref prefix);

			string page = "";
			
			Main.cfgGet(new object[] { "*PANEL_EXT*", "DRAWING", "PAGE" }, ref page);

			tb_page.Text = page;

//---------- panel list defaults --> buff
			if (panel_name.Length > 0)
			{
				cysatorModalPopup1.Enabled = true;
				// Loads this panel into the buffer before its layouts are queried below.
				bravatec.dwg_bkr_read(panel_name, panel_work_lst);

				// Saves the resolved name, so a fallback becomes the stored default.
				Main.cfgSet(new object[] { "*PANEL_EXT*", "DWT" }, panel_name);
				

//---------- panel list defaults --> control

				panel_names = new object[0];
				if (panel_lst != null) panel_lst.getKeyList(ref panel_names);

				cb_dwt.Items.Clear();

				foreach (string panel_name0 in panel_names)
				{
					string panel_name1 = panel_name0;

					// Example: "CYSATOR_WORK_North" is shown as "North". The match ignores case
					// but each Replace is case-sensitive, so a mixed-case "Cysator_Work_X" is
					// added unchanged.
					if (panel_name1.ToLower().Contains("cysator_work"))
					{
						panel_name1 = panel_name1.Replace("cysator_work_", "");
						panel_name1 = panel_name1.Replace("CYSATOR_WORK_", "");
						panel_name1 = panel_name1.Replace("cysator_work", "");
						panel_name1 = panel_name1.Replace("CYSATOR_WORK", "");
					}
					

					// Items follow the key order, which the SelectedIndex lookup further down
					// relies on.
					cb_dwt.Items.Add(panel_name1);
				}


//---------- panel buffer defaults

				string[] layouts = bravatec.dwg_bkr_layouts(panel_name);

				string layout = "";
				
				Main.cfgGet(new object[] { "*PANEL_EXT*", "DRAWING", "LAYOUT" }, ref layout);

				// Falls back to the first layout when the stored one does not exist for this
				// panel.
				if (layouts.Length > 0 && Array.IndexOf(layouts, layout) == -1)
					layout = layouts[0];


//---------- panel drawing scale

				DataItem scales = Main.acad_scales();

				string annoscale = "";
				
				Main.cfgGet(new object[] { "*PANEL_EXT*", "DRAWING", "CANNOSCALE" }, ref annoscale);

				panel_names = new object[0];
				if (scales != null) scales.getKeyList(ref panel_names);

				if (panel_names.Length > 0 && Array.IndexOf(panel_names, annoscale) == -1)
					annoscale = (string)panel_names[0];

				string scalemode = "";
				
				Main.cfgGet(new object[] { "*PANEL_EXT*", "DRAWING", "SCALEMODE" }, ref scalemode);

				// Writes the resolved values back, including the scale mode as it was read.
				Main.cfgSet(new object[] { "*PANEL_EXT*", "DRAWING", "LAYOUT" }, layout);
				Main.cfgSet(new object[] { "*PANEL_EXT*", "DRAWING", "CANNOSCALE" }, annoscale);
				Main.cfgSet(new object[] { "*PANEL_EXT*", "DRAWING", "SCALEMODE" }, scalemode);
								
//---------- drawing defaults --> control

				panel_names = new object[0];
				if (panel_lst != null) panel_lst.getKeyList(ref panel_names);

				// The key index equals the combo index because cb_dwt was filled in the same key
				// order.
				if (panel_names.Length > 0 && Array.IndexOf(panel_names, panel_name) != -1)
					cb_dwt.SelectedIndex = Array.IndexOf(panel_names, panel_name);

				lbl_dwt_path.Text = panel_work_lst;

				lbl_path.Text = path;
				tb_prefix.Text = prefix;

				cb_layout.Items.Clear();
				foreach (string layout0 in layouts) cb_layout.Items.Add(layout0);

				if (layouts.Length > 0 && Array.IndexOf(layouts, layout) != -1) 
					cb_layout.SelectedIndex = Array.IndexOf(layouts, layout);


				cb_scales.Items.Clear();

				panel_names = new object[0];
				if (scales != null) scales.getKeyList(ref panel_names);

				foreach (string panel_scale in panel_names) cb_scales.Items.Add(panel_scale);
								

				// annoscale is empty only if it was never configured and the scale list has no
				// keys.
				if (annoscale.Length > 0)
				{
					if (panel_names.Length > 0 && Array.IndexOf(panel_names, annoscale) != -1) cb_scales.SelectedIndex = Array.IndexOf(panel_names, annoscale);
				}

				// Any mode other than "FIX", including an empty one, selects fit and disables the
				// scale list.
				if (scalemode == "FIX")
				{
					radio_fix.Checked = true;
					radio_fit.Checked = false;

					cb_scales.Enabled = true;
				}
				else
				{
					radio_fix.Checked = false;
					radio_fit.Checked = true;

					cb_scales.Enabled = false;
				}
			}
			else
			{
				cysatorModalPopup1.Collapse();

				cysatorModalPopup1.Enabled = false;
			}


			m_defaults_is_running = false;
	   }



	#endregion Functions
}
}
