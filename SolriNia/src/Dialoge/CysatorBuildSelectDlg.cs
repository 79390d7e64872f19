namespace SolriNia.Dialoge {
	using System;
	using System.Windows.Forms;
	using Cpl_Net;
	using SolriNia.Basics;
	using SolriNia.Controls;
	using SolriNia.Dialoge;

	/// <summary>Summary description for CysatorBuildSelectDlg.</summary>
	public partial class CysatorBuildSelectDlg : CplForm {
		private System.Windows.Forms.Label	refs_lbl;
		private System.Windows.Forms.Button add_btn;
		private System.Windows.Forms.Button import_btn;
		private CplBuildTreeView project_tv;
		#region Construction/Destruction
		/// <summary>Initializes a new instance of the SolriNia.Dialoge.CysatorBuildSelectDlg class.</summary>
		public CysatorBuildSelectDlg() {
			InitializeComponent();
			// Set once the designer controls exist.
			m_isInitialized = true;
		} // CysatorBuildSelectDlg() 

		/// <summary>Clean up any resources being used.</summary>
		/// <param name="disposing">true if managed resources should be disposed.</param>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) components.Dispose();
			} // if
			base.Dispose(disposing);
		} // Dispose() 
		#endregion Construction/Destruction

		#region Public Methodes
		/// <summary>Public function to initialize the dialog.</summary>
		public override void DlgInit() {
			// initialize resources
			setFormText("CYSATOR_BUILD_032", "Projekte");
			m_helpTopic = "CYSATOR_BUILD";
				
			// initialize the resources
			Main.cfgGet("CURVER", ref m_curVer);
			m_bez = "BUILD_SELECT";
			setRscMAP(); setHelpMAP();

			// The tree has to be loaded before the defaults run, since defaults() on the tree
			// marks the stored project in it.
			project_tv.reload();
			cysator_build_select_defaults();
		} // DlgInit() 
		#endregion Public Methodes

		#region Private Methodes
		private void setRscMAP() {
			RSC_MAP.Add(new CtrlResourceItem(add_btn.Name,		"CYSATOR_BUILD_002\\...",  "Hinzufügen..."));
			RSC_MAP.Add(new CtrlResourceItem(import_btn.Name,	"CYSATOR_BUILD_005\\...",  "Import..."));
			RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,		"DLG_001",			"Ok"));
			RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,	"DLG_002",			"Abbrechen"));
			upd("RSC", Controls);
		} // setRscMAP() 

		private void setHelpMAP()	{
			HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name,		"CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name,	"CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
			HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name,		"CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
		} // setHelpMAP() 
		#endregion Private Methodes

		#region Windows-Steuervariablen
		private void project_tv_AfterSelect(object sender, TreeViewEventArgs e) {
			cysator_build_select_action("project");
		} // project_tv_AfterSelect() 

		private void add_btn_Click(object sender, EventArgs e) {
			cysator_build_select_action("add");
		} // add_btn_Click()

		private void import_btn_Click(object sender, EventArgs e) {
			cysator_build_select_action("import");
		} // import_btn_Click()
		#endregion Windows-Steuervariablen

		#region Dialoges
		private void cysator_build_select_action(string key) {
			// Re-entry guard: defaults() and reload() on the tree can raise AfterSelect, which
			// would call back into defaults recursively while they are still updating the
			// interface.
			if (m_defaults_is_running) return;
			//> check the config:
			int act = 0;
			Main.cfgGet(new object[]{"*BUILD*", "ACT"}, ref act);
			bool act_zero = act == 0;

			switch (key) {
			  case "project":
				project_tv.action();
				cysator_build_select_defaults(); break;
			  case "add":
				// The tree and defaults are refreshed only when the sub-dialog reports success; a
				// cancelled add leaves the current choice as it was.
				if (CysatorBuildObjNewDlg.cysator_build_obj_new()) {
					// reload the project-tree
					project_tv.reload();

					// update the defaults
					cysator_build_select_defaults();
				} // if
				break;
			  case "import":
				if (CysatorBuildAdminDlg.cysator_dwg_build_import()) {
					// reload the project-tree
					project_tv.reload();

					// update the defaults
					cysator_build_select_defaults();
				} // if
				break;
			} // switch
		} // cysator_build_select_action()

		private void cysator_build_select_defaults() {
			// Set before any tree or config update so that selection events raised during this
			// method are ignored; it is cleared again only at the end.
			m_defaults_is_running = true;
			//> check the config:
			int act = 0;
			Main.cfgGet(new object[]{"*BUILD*", "ACT"}, ref act);
			bool act_zero = act == 0;

			Ename id = new Ename(); bool ok;
			ok = Main.cfgGet(new object[]{"*BUILD*", "OBJ"}, ref id);
			DtaFilePointer fp = new DtaFilePointer();
			if (ok) fp = DtaFilePointer.open(DtaType.objType, DtaFilePointer.kReadWrite, id, null);
			string msg = "";
			//> check the results:
			if (act_zero) {
				/// is it cancel?
				msg = "";
				// With ACT at zero nothing counts as chosen, so OBJ is written back as null below.
				id = null;
			} else {
				/// is it an object?
				string dta_type = "";
				fp.lobjGet(new object[]{"", "TYPE"}, ref dta_type);
				bool dta_is_orderdoors = ok && "PROJECT" == dta_type;
			} // if
			//> get the platform specific items:
			Main.cfgSet(new object[]{"*BUILD*", "ACT"}, act);
			// Writes the current ACT and OBJ back to the config, so the stored choice is what
			// cysator_build_select_menu reads after the dialog closes.
			Main.cfgSet(new object[]{"*BUILD*", "OBJ"}, id);

			//> set the interface:
			project_tv.defaults();
			if (act_zero) {
				refs_lbl.Text = "";
				btn_OK.Enabled = false;
			} else {
				Ename[] refs = new Ename[0];
				// References are only looked up when both parts of the id are non-zero; otherwise
				// refs stays empty and the label shows 0.
				if (id.e0 != 0 && id.e1 != 0) Main.buildObjRefs(id, ref refs);

				Ename[] total = new Ename[0];
				if (refs.Length > 0) total = Main.buildRefsTotal(refs);

				// When the total equals the direct count only one number is shown; e.g. 3 refs
				// with 5 in total gives "3 Objekt(e) Total: 5".
				if (refs.Length == total.Length) {
					refs_lbl.Text = refs.Length.ToString() +
						" "+ Main.getMsg("CYSATOR_BUILD_037","Objekt(e)");
				} else {
					refs_lbl.Text = refs.Length.ToString() +
						" "+ Main.getMsg("CYSATOR_BUILD_037","Objekt(e)") +
						" "+ Main.getMsg("CYSATOR_BUILD_038","Total")+": "+
						total.Length.ToString();
				} // if
				btn_OK.Enabled = true;
			} // if
			// The pointer is opened only when OBJ could be read, so it is closed under the same
			// condition.
			if (ok) DtaFilePointer.close(ref fp);

			m_defaults_is_running = false;
		} // cysator_build_select_defaults()

		/// <summary>Dialog function to select a project.</summary>
		/// <returns>Return the selected object or null.</returns>
		public static Ename cysator_build_select_menu() {
			CysatorBuildSelectDlg dlg = new CysatorBuildSelectDlg();
			dlg.m_helpTopic = "cysator_build";
			// 99 is the starting value; only 1 leads to a project being returned, any other value
			// returns null.
			dlg.m_ret = 99;
			dlg.ShowDialog();

			Ename id = new Ename();
			if (dlg.m_ret == 1) {
				// The result comes from the config rather than the tree, so it is whatever the
				// last defaults pass stored; if OBJ cannot be read, null is returned.
				if (!Main.cfgGet(new object[]{"*BUILD*", "OBJ"}, ref id)) id = null;
			} else
				id = null;
			return id;
		} // cysator_build_select_menu() 
		#endregion Dialoges
	} // CysatorBuildSelectDlg 
} // SolriNia.Dialoge 
