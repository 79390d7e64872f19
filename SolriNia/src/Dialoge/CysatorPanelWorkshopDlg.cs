/*
 * Edits the *PANEL_EXT* settings for panel workshop drawings. Every control event passes a key to
 * cysator_panel_workshop_action, which writes the matching value at once. The template and layout
 * combo boxes are read by index against lists rebuilt on each change, so their item order must
 * match those lists. Changing the template or the scale mode calls
 * cysator_panel_workshop_drawing_defaults to refill the controls. Refills done with
 * m_defaults_is_running set write nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	/// <summary>
	/// Workshop drawings of panels: the template (*PANEL_EXT* DWT), where the drawings go and
	/// how they are named (DRAWING PATH, PREFIX, PAGE), and the layout and scale of the template
	/// (DRAWING LAYOUT, SCALEMODE FIT/FIX, CANNOSCALE). Each change is written at once.
	/// </summary>
	public partial class CysatorPanelWorkshopDlg
	{
		public CysatorPanelWorkshopDlg()
		{
			InitializeComponent();
			m_isInitialized = true;
		}

		public override void DlgInit()
		{
			setFormText("CYSATOR_DCL_ST3D_465", "Werkstattzeichnung");
			m_helpTopic = "cysator_panel_workshop";
			Main.cfgGet("CURVER", ref m_curVer);
			m_bez = "PANEL_WORKSHOP";

			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name, "DLG_001", "Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_dwt.Name, "CYSATOR_DCL_WORK_001", "Vorlage"));
			RSC_MAP.Add(new CtrlResourceItem(btn_path.Name, "CYSATOR_DCL_WORK_002\\...", "Pfad..."));
			RSC_MAP.Add(new CtrlResourceItem(lbl_prefix.Name, "CYSATOR_DCL_WORK_003", "Präfix"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_page.Name, "CYSATOR_DCL_WORK_004", "Blatt"));
			RSC_MAP.Add(new CtrlResourceItem(lbl_layout.Name, "CYSATOR_DCL_WORK_005", "Layout"));
			RSC_MAP.Add(new CtrlResourceItem(radio_fit.Name, "CYSATOR_DCL_WORK_006", "Einpassen"));
			RSC_MAP.Add(new CtrlResourceItem(radio_fix.Name, "CYSATOR_DCL_WORK_007", "Maßstab"));
			upd("RSC", Controls);
			// The popup's button gets its text straight from the message table rather than through
			// RSC_MAP.
			cysatorModalPopup1.InternalButton.Text = Main.getMsg("CYSATOR_DCL_WORK_008", "Zeichnung");

			// This runs after the texts are set, so the refill fills controls that are already
			// labelled.
			cysator_panel_workshop_drawing_defaults();
		}

		private void cysator_panel_workshop_action(string key)
		{
			if (m_defaults_is_running)
				return;

			if (key == "dwt")
			{
				// The combo index is taken as an index into this list's key order. The bounds
				// check skips the write when the list is empty or shorter than the combo.
				DataItem lst = CysatorBarWorkshopDlg.cysator_bar_work_form_lst("CYSATOR", "cysator_work");
				object[] names = new object[0];
				if (lst != null)
					lst.getKeyList(ref names);
				if (cb_dwt.SelectedIndex != -1 && cb_dwt.SelectedIndex < names.Length)
					Main.cfgSet(new object[] { "*PANEL_EXT*", "DWT" }, Convert.ToString(names[cb_dwt.SelectedIndex]));
				// The layouts and scales depend on the template, so the controls are refilled
				// after it changes.
				cysator_panel_workshop_drawing_defaults();
			}
			else if (key == "layout")
			{
				string dwt = "";
				Main.cfgGet(new object[] { "*PANEL_EXT*", "DWT" }, ref dwt);
				// These are the layouts of the stored template, read in the same order as
				// cb_layout.
				string[] layouts = bravatec.dwg_bkr_layouts(dwt);
				if (cb_layout.SelectedIndex != -1 && cb_layout.SelectedIndex < layouts.Length)
					Main.cfgSet(new object[] { "*PANEL_EXT*", "DRAWING", "LAYOUT" }, layouts[cb_layout.SelectedIndex]);
			}
			else if (key == "scale")
			{
				// The shown item text is itself stored, so the combo items must be the scale
				// names.
				if (cb_scales.SelectedIndex != -1)
					Main.cfgSet(new object[] { "*PANEL_EXT*", "DRAWING", "CANNOSCALE" }, (string)cb_scales.Items[cb_scales.SelectedIndex]);
			}
			else if (key == "fit" || key == "fix")
			{
				// The "fix" key stores FIX and any other key stores FIT. The refill then matches
				// the scale controls to the mode.
				Main.cfgSet(new object[] { "*PANEL_EXT*", "DRAWING", "SCALEMODE" }, key == "fix" ? "FIX" : "FIT");
				cysator_panel_workshop_drawing_defaults();
			}
			else if (key == "path")
			{
				string path = "";
				Main.cfgGet(new object[] { "*PANEL_EXT*", "DRAWING", "PATH" }, ref path);
				// The folder chooser starts at the stored path. The setting and the label change
				// only when the user confirms.
				if (Main.dlFolder(ref path, Main.getMsg("CYSATOR_DCL_WORK_002", "Pfad")))
				{
					Main.cfgSet(new object[] { "*PANEL_EXT*", "DRAWING", "PATH" }, path);
					lbl_path.Text = path;
				}
			}
			else if (key == "prefix")
			{
				// The trimmed text is written back into the box so that it shows exactly what is
				// stored.
				tb_prefix.Text = tb_prefix.Text.Trim();
				Main.cfgSet(new object[] { "*PANEL_EXT*", "DRAWING", "PREFIX" }, tb_prefix.Text);
			}
			else if (key == "page")
			{
				tb_page.Text = tb_page.Text.Trim();
				Main.cfgSet(new object[] { "*PANEL_EXT*", "DRAWING", "PAGE" }, tb_page.Text);
			}
			else if (key == "popup")
			{
				// The popup toggles on the visibility of its group box: open becomes closed,
				// closed becomes open.
				if (cysatorModalPopup1.InternalGroupBox.Visible)
					cysatorModalPopup1.Collapse();
				else
					cysatorModalPopup1.Expand();
			}
		}

		private void cb_dwt_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_panel_workshop_action("dwt");
		}

		private void cb_layout_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_panel_workshop_action("layout");
		}

		private void cb_scales_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_panel_workshop_action("scale");
		}

		private void radio_fit_Click(object sender, EventArgs e)
		{
			cysator_panel_workshop_action("fit");
		}

		private void radio_fix_Click(object sender, EventArgs e)
		{
			cysator_panel_workshop_action("fix");
		}

		private void btn_path_Click(object sender, EventArgs e)
		{
			cysator_panel_workshop_action("path");
		}

		private void tb_prefix_Validating(object sender, CancelEventArgs e)
		{
			// Validating runs whenever focus leaves the box; the Modified check writes only after
			// the user has typed in it.
			if (tb_prefix.Modified)
				cysator_panel_workshop_action("prefix");
		}

		private void tb_page_Validating(object sender, CancelEventArgs e)
		{
			if (tb_page.Modified)
				cysator_panel_workshop_action("page");
		}

		private void popup_Click(object sender, EventArgs e)
		{
			cysator_panel_workshop_action("popup");
		}
	}
}
