/*
 * Lets the user choose which bar keys get labels, and carries that choice between a data file and
 * the program config. menu() reads the file name from config, and init() copies the file's stored
 * order into config and adds a default leader entry if the file has none. DlgInit lists the bar
 * keys that have a label and preselects those in the configured order. Each selection change
 * rewrites that order in config, and menu() copies it back into the file only when the dialog
 * returns 1.
 */
using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge {
	public class CysatorLogiElemLabelBarDlg : CplForm {
		ListView orderLv;
		Label orderLbl;

		private System.ComponentModel.IContainer components = null;
		public CysatorLogiElemLabelBarDlg() {
			InitializeComponent();
			m_isInitialized = true;
		} //CysatorLogiElemLabelBarDlg

		public override void DlgInit() {
			setFormText("CYSATOR_CS_LOGI_002","Stäbe beschriften");
			m_helpTopic = "cysator_logi_elem_label_bar";
			Main.cfgGet("CURVER",ref m_curVer);
			m_bez = "LOGI_ELEM_LABEL_BAR";
			setRscMAP();
			setHelpMAP();
			Ename fn = new Ename();
			// The dialog and menu() both read the file name from this config key, so they work on
			// the same file.
			Main.cfgGet(new object[] { "*LOGI_ELEM*","ORIG" },ref fn);
			DataItem obj = Main.logiElemBars(fn);
			object[] orgList = new object[0];
			// Without bar data orgList stays empty, so the row loop below never reaches obj.
			if (obj != null)
				obj.getKeyList(ref orgList);
			string[] orderList = new string[0];
			Main.cfgGet(new object[] { "*LOGI_ELEM*","LABEL_BAR","ORDER" } ,ref orderList);
			// Walks backwards so removing entry i does not shift entries still to be checked;
			// stored keys that are no longer in the data drop out.
			for (int i = orderList.Length - 1; i >= 0; i--) {
				if (!CplArray.Contains(orgList,orderList[i]))
						orderList = CplArray.RemoveAt(orderList,i);
			} //for
			// If no stored key survives, all keys are copied in, so every labelled row starts
			// selected.
			if (orderList.Length == 0) {
				orderList = new string[orgList.Length];
				if (orgList.Length > 0)
					Array.Copy(orgList,orderList,orgList.Length);
			} //if
			// The first column stays blank: a row holds its key in sub-item 1 and its label in
			// sub-item 2, and the selection handler reads sub-item 1.
			orderLv.Clear();
			orderLv.Columns.Add("");
			orderLv.Columns.Add("");
			orderLv.Columns.Add("");
			for (int i = 0; i < orgList.Length; i++) {
				string key = (string)orgList[i];
				string label = "";
				// A key without LABEL gets no row, so row indices need not match positions in
				// orgList.
				if (obj.@get(new object[] { key,"LABEL" },ref label)) {
					ListViewItem item = new ListViewItem();
					item.SubItems.Add(key);
					item.SubItems.Add(label);
					orderLv.Items.Add(item);
					item.Selected = CplArray.Contains(orderList,key);
				} //if
			} //for
			orderLv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
			orderLv.Select();
		} //DlgInit

		void setRscMAP() {
			RSC_MAP.Add(new CplForm.CtrlResourceItem(orderLbl.Name,"CYSATOR_DCL_BGR_008","Artikel"));
			RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_OK.Name,"DLG_001","Ok"));
			RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_Cancel.Name,"DLG_002","Abbrechen"));
			upd("RSC",this.Controls);
		} //setRscMAP

		void setHelpMAP() {
			HLP_MAP.Add(new CplForm.CtrlResourceItem(btn_OK.Name,"CYSATOR_ES_H_0017","Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CplForm.CtrlResourceItem(btn_Cancel.Name,"CYSATOR_ES_H_0019","Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CplForm.CtrlResourceItem(btn_Help.Name,"CYSATOR_ES_H_0020","Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		} //setHelpMAP

		private void orderLv_ItemSelectionChanged(object sender,ListViewItemSelectionChangedEventArgs e) {
			if (m_defaults_is_running)
				return;
			string[] orderList = null;
			int[] selectedIndices = new int[orderLv.SelectedIndices.Count];
			orderLv.SelectedIndices.CopyTo(selectedIndices,0);
			// Each key goes to the front, so the stored order is the reverse of the row order:
			// rows 0 and 2 with keys A and C give {C, A}. With nothing selected, orderList is
			// still null when passed on.
			foreach (int index in selectedIndices) {
				// Takes the key from the row itself. See the note on how rows are built in DlgInit.
				orderList = CplArray.InsertAt(orderList,0,orderLv.Items[index].SubItems[1].Text);
			} //foreach
			Main.cfgSet(new object[] { "*LOGI_ELEM*","LABEL_BAR","ORDER" },orderList);
		} //orderLv_ItemSelectionChanged

		static void init() {
			Ename fn = new Ename();
			Main.cfgGet(new object[] { "*LOGI_ELEM*","ORIG" },ref fn);
			string[] orderList = new string[0];
			DtaFilePointer dfp = DtaFilePointer.open(DtaType.LOGI_ELEM_BAR,DtaFilePointer.kReadWrite,fn,null);
			if (dfp != null)
				dfp.@get(new object[] { "DIMENSION","LABEL","BAR","ORDER" },ref orderList);
			// An empty stored order goes into config as null, not as an empty array.
			Main.cfgSet(new object[] { "*LOGI_ELEM*","LABEL_BAR","ORDER" },orderList.Length > 0 ? orderList : null);
			// dfp is used here only when open succeeded, like the guarded read above.
			if (dfp != null && dfp.@get(new object[] { "DIMENSION","LABEL","BAR","LDR" }) == null) {
				// The default leader is horizontal, with no frame or baseline and TC alignment.
				DataItem new_ldr = Main.ldrSubtypeInit("LDR","CYSATOR");
				new_ldr.@set("DIR","H");
				new_ldr.@set("FRAME",0);
				new_ldr.@set("BASELINE",0);
				new_ldr.@set("ALIGN","TC");
				dfp.@set(new object[] { "DIMENSION","LABEL","BAR","LDR" },new_ldr);
			} //if
			// close is called even when open failed and dfp is null.
			DtaFilePointer.close(ref dfp);
		} //init

		public void menu() {
			Ename fn = new Ename();
			Main.cfgGet(new object[] { "*LOGI_ELEM*","ORIG" },ref fn);
			// init runs before ShowDialog so that DlgInit finds the file's stored order in config.
			init();
			ShowDialog();
			// Any other result leaves the file unchanged, though config keeps the order edited in
			// the dialog.
			if (m_ret == 1) {
				string[] orderList = new string[0];
				if (Main.cfgGet(new object[] { "*LOGI_ELEM*","LABEL_BAR","ORDER" },ref orderList)) {
					DtaFilePointer dfp = DtaFilePointer.open(DtaType.LOGI_ELEM_BAR,DtaFilePointer.kReadWrite,fn,null);
					if (dfp != null)
						dfp.@set(new object[] { "DIMENSION","LABEL","BAR","ORDER" },orderList);
					DtaFilePointer.close(ref dfp);
				} //if
			} //if
		} //menu

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		} //Dispose

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorLogiElemLabelBarDlg));
			this.orderLv = new System.Windows.Forms.ListView();
			this.orderLbl = new System.Windows.Forms.Label();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(81, 214);
			this.panel4.TabIndex = 0;
			// 
			// orderLv
			// 
			this.orderLv.FullRowSelect = true;
			this.orderLv.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.orderLv.HideSelection = false;
			this.orderLv.Location = new System.Drawing.Point(9, 30);
			this.orderLv.Name = "orderLv";
			this.orderLv.Size = new System.Drawing.Size(302, 178);
			this.orderLv.TabIndex = 1;
			this.orderLv.UseCompatibleStateImageBehavior = false;
			this.orderLv.View = System.Windows.Forms.View.Details;
			this.orderLv.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.orderLv_ItemSelectionChanged);
			// 
			// orderLbl
			// 
			this.orderLbl.AutoSize = true;
			this.orderLbl.Location = new System.Drawing.Point(12, 9);
			this.orderLbl.Name = "orderLbl";
			this.orderLbl.Size = new System.Drawing.Size(36, 13);
			this.orderLbl.TabIndex = 2;
			this.orderLbl.Text = "Artikel";
			// 
			// CysatorLogiElemLabelBarDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(318, 246);
			this.Controls.Add(this.orderLbl);
			this.Controls.Add(this.orderLv);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CysatorLogiElemLabelBarDlg";
			this.Text = "Stäbe beschriften";
			this.Controls.SetChildIndex(this.panel4,0);
			this.Controls.SetChildIndex(this.orderLv,0);
			this.Controls.SetChildIndex(this.orderLbl,0);
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		} //InitializeComponent
		#endregion
	} //CysatorLogiElemLabelBarDlg
} //namespace SolriNia.Dialoge
