/*
 * Shows a list of norm entries beside a preview picture for each one, and lets the user pick one
 * entry. The caller fills _title and _stackLst, and DlgInit reads the current stack and a display
 * setting from config. It builds a short and a long label for each entry, adds list rows and
 * pictures with matching indices, then selects the configured stack or the first one. Clicking a
 * row or picture calls defaults, which sets _curStack, the path line and the long label; a double
 * click does the same and then closes. The choice stays in _curStack; this code does not write it
 * to config.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;
using SolriNia.Controls;

namespace SolriNia.Dialoge {
	public class CysatorNormDiaDlg : CplForm {
		/// <summary>
		/// Starts from the config value and holds the chosen stack once the dialog closes.
		/// </summary>
		public string[] _curStack;
		public string _title;
		/// <summary>
		/// Set by the caller before showing and must not be empty, because DlgInit falls back to
		/// entry 0.
		/// </summary>
		public string[][] _stackLst;
		CplDisplayImage[] _picLst;
		/// <summary>
		/// Long labels shown in labelLbl, indexed like the txtLv rows and _picLst.
		/// </summary>
		string[] _longLabelLst;

		FlowLayoutPanel picsFlowLayout;
		ListView txtLv;
		CplScrollLabel pathLbl;
		GroupBox groupBox1;
		CplScrollLabel labelLbl;
		private System.ComponentModel.IContainer components;
		private ImageList symbolImageList;

		public CysatorNormDiaDlg() {
			InitializeComponent();
			m_isInitialized = true;
		} //CysatorNormDiaDlg

		public override void DlgInit() {
			setFormText("",_title);
			m_helpTopic = "cysator_din";
			Main.cfgGet("CURVER",ref m_curVer);
			m_bez = "DIN_DIA";
			setRscMAP();
			setHelpMAP();
			_curStack = new string[0];
			string dl_norm = "";
			Main.cfgGet(new object[] { "*NM*","STACK" },ref _curStack);
			Main.cfgGet(new object[] { "*NM*","DSP" },ref dl_norm);
			_longLabelLst = new string[_stackLst.Length];
			for (int i = 0; i < _stackLst.Length; i++) {
				string[] dt = _stackLst[i];
				string dl_disp = Main.normObjDsp(dt,dl_norm);
				DataItem obj = Main.normGet((object[])NetBase.CFG.Path(new object[] { dt,"" }));
				string label = "";
				obj.@get("LABEL",ref label);
				if (label.Length > 0) {
					label = Main.getMsg(label,label);
					// A non-empty display prefix is joined to the text by a tab.
					label = dl_disp.Length > 0 ? dl_disp + "\t" + label : label;
				} //if
				_longLabelLst[i] = label;
				string type = "";
				obj.@get("TYPE",ref type);
				// NORM entries get image 1, the object icon, and all others image 0, the folder
				// icon.
				bool is_norm = type == "NORM";
				string name = label;
				// SHORT falls back to the label. An entry with neither keeps an empty row, so
				// txtLv and _picLst indices match _stackLst.
				obj.@get("SHORT",ref name);
				if (name.Length > 0) {
					name = Main.getMsg(name,name);
					name = dl_disp.Length > 0 ? dl_disp + "\t" + name : name;
				} //if
				txtLv.Items.Add(name,is_norm ? 1 : 0);
			} //for
			_picLst = new CplDisplayImage[txtLv.Items.Count];
			for (int i = 0; i < txtLv.Items.Count; i++) {
				CplDisplayImage img = new CplDisplayImage();
				img.Size = new Size(130,100);
				img.Click += new EventHandler(picClick);
				img.DoubleClick += new EventHandler(picDoubleClick);
				// Tag keeps the row index so the picture handlers can find the matching entry.
				img.Tag = i;
				DataItem ip = Main.normGenFromStack(_stackLst[i]);
				string obj_key = Main.objKey(ip,4);
				img.gdx().AddDisplayList(Main.gdx_image_norm_prototype(obj_key,null));
				// Only the second picture gets a background colour.
				if (i == 1) {
					Cpl_Net.Color bkcd = new Cpl_Net.Color();
					bkcd.setColorIndex(-15);
					img.gdx().backColorSet(bkcd);
				} //if
				img.zoomExtents();
				_picLst[i] = img;
				picsFlowLayout.Controls.Add(img);
			} //for
			int idx = 0;
			// A configured stack not found in the list is replaced by the first entry.
			if (CplArray.Contains(_stackLst,_curStack))
				idx = CplArray.IndexOf(_stackLst,_curStack);
			else
				_curStack = _stackLst[0];
			defaults(idx);
		} //DlgInit

		void setRscMAP() {
			RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_OK.Name,"DLG_001","Ok"));
			RSC_MAP.Add(new CplForm.CtrlResourceItem(btn_Cancel.Name,"DLG_002","Abbrechen"));
			upd("RSC",this.Controls);
		} //setRscMAP

		void setHelpMAP() {
			HLP_MAP.Add(new CplForm.CtrlResourceItem(btn_OK.Name,"CYSATOR_ES_H_0017","Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CplForm.CtrlResourceItem(btn_Cancel.Name,"CYSATOR_ES_H_0019","Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CplForm.CtrlResourceItem(btn_Help.Name,"CYSATOR_ES_H_0020","Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		} //setHelpMAP

		void defaults(int curIndex) {
			// All four handlers return at once while this flag is set.
			m_defaults_is_running = true;
			txtLv.View = View.Details;
			txtLv.HeaderStyle = ColumnHeaderStyle.None;
			ColumnHeader column = new ColumnHeader();
			// The width leaves room for a vertical scrollbar so the single column fits the client
			// area.
			column.Width = txtLv.ClientSize.Width - SystemInformation.VerticalScrollBarWidth;
			txtLv.Columns.Add(column);
			_curStack = _stackLst[curIndex];
			pathLbl.Text = getPathFromStack(_curStack);
			txtLv.Items[curIndex].Selected = true;
			labelLbl.Text = _longLabelLst[curIndex];
			m_defaults_is_running = false;
		} //defaults

		void txtLv_Click(object sender,EventArgs e) {
			if (m_defaults_is_running)
				return;
			txtLv.Select();
			// A click that leaves no row selected changes nothing.
			if (txtLv.SelectedIndices.Count == 0)
				return;
			defaults(txtLv.SelectedIndices[0]);
		} //txtLv_Click

		void txtLv_DoubleClick(object sender,EventArgs e) {
			if (m_defaults_is_running)
				return;
			if (txtLv.SelectedIndices.Count == 0)
				return;
			defaults(txtLv.SelectedIndices[0]);
			// The choice is already in _curStack before the dialog closes.
			Close();
		} //txtLv_DoubleClick

		void picClick(object sender,EventArgs e) {
			if (m_defaults_is_running)
				return;
			int index = (int)((CplDisplayImage)sender).Tag;
			_picLst[index].Select();
			defaults(index);
		} //picClick

		void picDoubleClick(object sender,EventArgs e) {
			if (m_defaults_is_running)
				return;
			defaults((int)((CplDisplayImage)sender).Tag);
			Close();
		} //picDoubleClick

		/// <summary>
		/// Each segment is normTreeTxt of the stack prefix up to that level: {a, b} gives text of
		/// {a}, a backslash, then text of {a, b}. A null or empty stack gives an empty string.
		/// </summary>
		string getPathFromStack(string[] curStack) {
			if (curStack == null || curStack.Length == 0)
				return "";
			string[] l_path = new string[] { curStack[0] };
			string path = Main.normTreeTxt(l_path);
			for (int i = 1; i < curStack.Length; i++) {
				l_path = CplArray.Append(l_path,curStack[i]);
				path += "\\" + Main.normTreeTxt(l_path);
			} //for
			return path;
		} //getPathFromStack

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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorNormDiaDlg));
			this.picsFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
			this.txtLv = new System.Windows.Forms.ListView();
			this.symbolImageList = new System.Windows.Forms.ImageList(this.components);
			this.pathLbl = new SolriNia.Controls.CplScrollLabel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelLbl = new SolriNia.Controls.CplScrollLabel();
			this.panel4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(573, 505);
			// 
			// picsFlowLayout
			// 
			this.picsFlowLayout.AutoScroll = true;
			this.picsFlowLayout.Location = new System.Drawing.Point(242, 34);
			this.picsFlowLayout.Name = "picsFlowLayout";
			this.picsFlowLayout.Size = new System.Drawing.Size(561, 412);
			this.picsFlowLayout.TabIndex = 38;
			// 
			// txtLv
			// 
			this.txtLv.Location = new System.Drawing.Point(11, 34);
			this.txtLv.MultiSelect = false;
			this.txtLv.Name = "txtLv";
			this.txtLv.Size = new System.Drawing.Size(218, 460);
			this.txtLv.SmallImageList = this.symbolImageList;
			this.txtLv.TabIndex = 39;
			this.txtLv.UseCompatibleStateImageBehavior = false;
			this.txtLv.View = System.Windows.Forms.View.List;
			this.txtLv.DoubleClick += new System.EventHandler(this.txtLv_DoubleClick);
			this.txtLv.Click += new System.EventHandler(this.txtLv_Click);
			// 
			// symbolImageList
			// 
			this.symbolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("symbolImageList.ImageStream")));
			this.symbolImageList.TransparentColor = System.Drawing.Color.Transparent;
			this.symbolImageList.Images.SetKeyName(0,"AI_Folder.ico");
			this.symbolImageList.Images.SetKeyName(1,"AI_Object.ico");
			// 
			// pathLbl
			// 
			this.pathLbl.BackColor = System.Drawing.SystemColors.Control;
			this.pathLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.pathLbl.Location = new System.Drawing.Point(12, 9);
			this.pathLbl.Name = "pathLbl";
			this.pathLbl.ReadOnly = true;
			this.pathLbl.Size = new System.Drawing.Size(791, 13);
			this.pathLbl.TabIndex = 40;
			this.pathLbl.Text = "path";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelLbl);
			this.groupBox1.Location = new System.Drawing.Point(242, 452);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(561, 42);
			this.groupBox1.TabIndex = 41;
			this.groupBox1.TabStop = false;
			// 
			// labelLbl
			// 
			this.labelLbl.BackColor = System.Drawing.SystemColors.Control;
			this.labelLbl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.labelLbl.Location = new System.Drawing.Point(22, 18);
			this.labelLbl.Name = "labelLbl";
			this.labelLbl.ReadOnly = true;
			this.labelLbl.Size = new System.Drawing.Size(522, 13);
			this.labelLbl.TabIndex = 0;
			this.labelLbl.Text = "label";
			// 
			// CysatorNormDiaDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(815, 541);
			this.Controls.Add(this.txtLv);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.pathLbl);
			this.Controls.Add(this.picsFlowLayout);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "CysatorNormDiaDlg";
			this.Text = "TestForm";
			this.Controls.SetChildIndex(this.panel4,0);
			this.Controls.SetChildIndex(this.picsFlowLayout,0);
			this.Controls.SetChildIndex(this.pathLbl,0);
			this.Controls.SetChildIndex(this.groupBox1,0);
			this.Controls.SetChildIndex(this.txtLv,0);
			this.panel4.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		} //InitializeComponent
		#endregion
	} //CysatorNormDiaDlg
} //namespace SolriNia.Dialoge
