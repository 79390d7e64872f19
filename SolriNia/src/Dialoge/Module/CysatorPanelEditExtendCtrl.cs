/*
 * Shows and edits the extra properties of one layer of the panel being edited: edge treatment with
 * angle and chamfer, the W and R coatings, fill or insulation, seal, resin and an edge object
 * (EASY). CtrlInit must run first; it registers label resources and sets up the two text boxes and
 * the two-column layer grid. cysator_panel_edit_extend_defaults reads the current layer number
 * from the "*PANEL_EDIT*" "SNR" config entry, loads that layer from the panel's DOMA and BOMA
 * stores and sets every control from it. Every control event goes to
 * cysator_panel_edit_extend_action with a key string; most branches write the change to the stores
 * and then call defaults to redraw. m_defaults_is_running stops the redraw's own control events
 * from writing again.
 */
using System.Windows.Forms;
using SolriNia.Controls;
using System.ComponentModel;
using System;
using lu = Cpl_Net.lUnit;
using dk = Cpl_Net.DataKey;
using di = Cpl_Net.DataItem;
using en = Cpl_Net.Ename;
using cm = Cpl_Net.Main;
using ab = SolriNia.Basics.CplDlgModul;
using DtaFilePointer = Cpl_Net.DtaFilePointer;
using DtaType = Cpl_Net.DtaType;


namespace SolriNia.Dialoge.Module
{
	public partial class CysatorPanelEditExtendCtrl : SolriNia.Basics.CplDlgModul
	{
		/// <summary>
		/// Only builds the controls; unit setup, grid columns and resource texts come later from
		/// CtrlInit.
		/// </summary>
		public CysatorPanelEditExtendCtrl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// True while cysator_panel_edit_extend_defaults sets the controls;
		/// cysator_panel_edit_extend_action returns at once while it is set, and defaults clears it
		/// only at its end.
		/// </summary>
		private bool m_defaults_is_running = false;
		/// <summary>
		/// Row index last reported by the grid's RowEnter, -1 until a row is entered; the "sn_lst"
		/// action turns it into a layer number by position in the sorted SN key list.
		/// </summary>
		private int m_curRow = -1;
		/// <summary>
		/// True only while RowEnter runs the "sn_lst" action, so the redraw it may trigger leaves
		/// the grid's current cell and row selection alone instead of setting them while the grid
		/// is changing rows.
		/// </summary>
		private bool rowChanged = false;
		/// <summary>
		/// Nothing in this class assigns it, so Dispose only disposes it when it has been set.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Must run before cysator_panel_edit_extend_defaults, which expects the grid columns to
		/// exist. The base unit for both the edit boxes and the grid comes from the panel's BOMA
		/// "INSUNIT" entry when the edited object is a panel and the entry exists; otherwise
		/// acadUnitGet supplies the drawing's unit.
		/// </summary>
		public void CtrlInit()
		{
			setRscMAP();

			cplEditProp _prop = new SolriNia.Controls.cplEditProp();
			CplColumnProp sn_lst_dgv_prop = new SolriNia.Controls.CplColumnProp();
			en _panel = new Cpl_Net.Ename();

			DtaFilePointer _boma = new DtaFilePointer();
			// f receives the stored unit code; it is only used when get returns true.
			int f = 4;
			if(cm.editObj(ref _panel, "PANEL"))
			{
				_boma = DtaFilePointer.open(DtaType.BOMA, DtaFilePointer.kReadWrite, _panel, null);
			}
			if(_boma.get(new object[] {"", "INSUNIT"}, ref f))
			{
				_prop.baseUnits = (lu)f;
				sn_lst_dgv_prop.baseUnits = (lu)f;
			}
			else
			{
				_prop.baseUnits = cm.acadUnitGet();
				sn_lst_dgv_prop.baseUnits = cm.acadUnitGet();
			}
			// The BOMA store is only needed for the unit, so it is closed before any control is
			// touched.
			DtaFilePointer.close(ref _boma);

			// One property object serves both boxes: precision 1 and flag 7 for the angle box,
			// then type and flag are changed for the chamfer box while precision and base unit
			// carry over.
			_prop.prec = 1;
			_prop.type = SolriNia.Controls.cplTextBox.type.kAngle;
			_prop.flag = 7;
			edge_ang_tb.setEditFlags(_prop);

			_prop.type = SolriNia.Controls.cplTextBox.type.kFloat;
			_prop.flag = 0x45;
			chamfer_tb.setEditFlags(_prop);

			// Both boxes then take the drawing's current length format from lunits.
			SolriNia.Controls.cplTextBox[] lunit_tb_lst = new SolriNia.Controls.cplTextBox[] {edge_ang_tb, chamfer_tb};

			Cpl_Net.lFormat lunt = cm.lunits();
			foreach(SolriNia.Controls.cplTextBox tb in lunit_tb_lst)
			{
				tb.setFormat(lunt);
			}

			// sn_lst_dg
			sn_lst_dgv_prop.format = cm.lunits();
			sn_lst_dgv_prop.type = SolriNia.Controls.CplDataGridView.DataType.kFloat;
			sn_lst_dgv_prop.prec = 2;
			// The layer column is numeric and formatted in the drawing's length units with two
			// decimals. cysator_panel_edit_extend_defaults sets the same properties again with the
			// panel's unit.
			sn_lst_dgv_prop.flag = 71;
			sn_lst_dgv_prop.align = CplColumnProp.ColumnAlign.A_MiddleCenter;

			// The grid is rebuilt from scratch: column 0 is the numeric layer column with width
			// 70, column 1 the material column in Fill auto-size mode with two further size
			// numbers. Column headers come from getMsg with a fallback text.
			sn_lst_dgv.Clear();
			sn_lst_dgv.InsertColumn(cm.getMsg("CYSATOR_DCL_ST3D_081", "Schicht"), 70, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, sn_lst_dgv_prop);
			// The same property object is reused for column 1, so flag, type and alignment are
			// reset before that column is inserted.
			sn_lst_dgv_prop.flag = 0;
			sn_lst_dgv_prop.type = SolriNia.Controls.CplDataGridView.DataType.kString;
			sn_lst_dgv_prop.align = CplColumnProp.ColumnAlign.A_MiddleLeft;
			sn_lst_dgv.InsertColumn(cm.getMsg("CYSATOR_DCL_ST3D_036", "Material"), new object[] {System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill, 50, 120}, SolriNia.Controls.CplDataGridView.ColumnType.kTextbox, null, sn_lst_dgv_prop);
		}

		/// <summary>
		/// Pairs each control name with a message id and a fallback text; upd("RSC", Controls) then
		/// applies the whole map in one pass, so it must come after the last Add. lbl1 and
		/// is_chamfer_lbl1 share one id, as do lbl2 and is_chamfer_lbl2.
		/// </summary>
		private void setRscMAP()
		{
			this.RSC_MAP.Add(new ab.CtrlResourceItem(lbl1.Name, "CYSATOR_DCL_ST3D_100", "Wetter"));
			this.RSC_MAP.Add(new ab.CtrlResourceItem(lbl2.Name, "CYSATOR_DCL_ST3D_296", "Raum"));

			this.RSC_MAP.Add(new ab.CtrlResourceItem(gb1.Name, "CYSATOR_DCL_DRAW_058", "Kantenbearbeitung"));
			this.RSC_MAP.Add(new ab.CtrlResourceItem(is_chamfer_lbl.Name, "CYSATOR_DCL_DRAW_059", "Fase"));
			this.RSC_MAP.Add(new ab.CtrlResourceItem(is_chamfer_lbl1.Name, "CYSATOR_DCL_ST3D_100", "Wetter"));
			this.RSC_MAP.Add(new ab.CtrlResourceItem(is_chamfer_lbl2.Name, "CYSATOR_DCL_ST3D_296", "Raum"));

			this.RSC_MAP.Add(new ab.CtrlResourceItem(gb2.Name, "CYSATOR_DCL_DRAW_060", "Beschichtung"));
			this.RSC_MAP.Add(new ab.CtrlResourceItem(lbl3.Name, "CYSATOR_DCL_DRAW_061", "Wetter"));
			this.RSC_MAP.Add(new ab.CtrlResourceItem(lbl4.Name, "CYSATOR_DCL_DRAW_062", "Raum"));

			this.RSC_MAP.Add(new ab.CtrlResourceItem(gb3.Name, "CYSATOR_DCL_DRAW_063", "Füllung"));
			this.RSC_MAP.Add(new ab.CtrlResourceItem(insulation_btn.Name, "CYSATOR_DCL_DRAW_064", "Dämmung..."));

			this.RSC_MAP.Add(new ab.CtrlResourceItem(gb4.Name, "CYSATOR_DCL_DRAW_065", "Randverbund"));

			this.RSC_MAP.Add(new ab.CtrlResourceItem(gb5.Name, "CYSATOR_DCL_DRAW_066", "Verbundschicht"));

			this.RSC_MAP.Add(new ab.CtrlResourceItem(gb6.Name, "CYSATOR_BAR_059", "Kantung"));
			this.RSC_MAP.Add(new ab.CtrlResourceItem(easy_side_chk.Name, "CYSATOR_BAR_060", "Aufsichtsseite"));
			this.upd("RSC", this.Controls);
		}

		/// <summary>
		/// Stores the entered row and runs the "sn_lst" action with rowChanged set; the flag is
		/// cleared afterwards so later redraws select the grid row again.
		/// </summary>
		private void sn_lst_dgv_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			rowChanged = true;

			m_curRow = e.RowIndex;
			cysator_panel_edit_extend_action("sn_lst");

			rowChanged = false;
		}

		/// <summary>
		/// Each handler below maps one control to a key string of cysator_panel_edit_extend_action;
		/// a key must match a branch name there or the event writes nothing.
		/// </summary>
		private void is_edge_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_edge");
		}

		private void edge_cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("edge");
		}

		private void edge_edit_btn_Click(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("edge_edit");
		}

		/// <summary>
		/// Only a modified box triggers the action, so leaving the box without typing writes
		/// nothing.
		/// </summary>
		private void edge_ang_tb_Validating(object sender, CancelEventArgs e)
		{
			if(((SolriNia.Controls.cplTextBox)sender).Modified)
				cysator_panel_edit_extend_action("edge_ang");
		}

		private void is_chamfer1_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_chamfer1");
		}

		private void is_chamfer2_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_chamfer2");
		}

		/// <summary>
		/// Same rule as the angle box: only a modified chamfer box is stored.
		/// </summary>
		private void chamfer_tb_Validating(object sender, CancelEventArgs e)
		{
			if(((SolriNia.Controls.cplTextBox)sender).Modified)
				cysator_panel_edit_extend_action("chamfer");
		}

		private void is_coat_w_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_coat_w");
		}

		private void coat_w_cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("coat_w");
		}

		private void coat_w_edit_btn_Click(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("coat_w_edit");
		}

		private void is_coat_r_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_coat_r");
		}

		private void coat_r_cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("coat_r");
		}

		private void coat_r_edit_btn_Click(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("coat_r_edit");
		}

		private void is_fill_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_fill");
		}

		private void fill_cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("fill");
		}

		private void fill_edit_btn_Click(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("fill_edit");
		}

		private void is_ins_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_ins");
		}

		private void insulation_btn_Click(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("insulation");
		}

		private void is_seal_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_seal");
		}

		private void seal_cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("seal");
		}

		private void seal_edit_btn_Click(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("seal_edit");
		}

		private void is_resin_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_resin");
		}

		private void resin_cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("resin");		
		}

		private void resin_edit_btn_Click(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("resin_edit");
		}

		private void is_easy_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("is_easy");
		}

		/// <summary>
		/// This key writes straight to the BOMA store and does not redraw the controls.
		/// </summary>
		private void easy_side_chk_CheckedChanged(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("easy_side");
		}

		private void easy_obj_btn_Click(object sender, EventArgs e)
		{
			cysator_panel_edit_extend_action("easy_obj");
		}

		/// <summary>
		/// Opens the panel's BOMA and DOMA stores, reads the current layer number sn from the SNR
		/// config entry and preloads that layer's MAT, D, EDGE_ANG, CHAMFER and CHAMFER_FLAG, then
		/// runs the branch for key. Branches write either into the copy _doma_data followed by
		/// _doma.set("SN", ...) for the whole SN item, or directly by a path below "SN". The
		/// preloaded values are from before the write, and both stores are closed at the end.
		/// </summary>
		public void cysator_panel_edit_extend_action(string key)
		{
			// Programmatic updates made by cysator_panel_edit_extend_defaults fire the same handlers
			// as user input, so any call during a refresh is ignored here.
			if(m_defaults_is_running)
				return;

			// When the edited object is not a panel, _boma stays a fresh pointer that is never
			// opened.
			en _panel = new Cpl_Net.Ename();
			DtaFilePointer _boma = new DtaFilePointer();
			if(cm.editObj(ref _panel, "PANEL"))
			{
				_boma = DtaFilePointer.open(DtaType.BOMA, DtaFilePointer.kReadWrite, _panel, null);
			}
			int acadUnit = 0;
			if(!_boma.lobjGet(new object[] {"", "INSUNIT"}, ref acadUnit))
				acadUnit = (int)cm.acadUnitGet();

			// DOMA holds the per-layer data under "SN", keyed by layer number.
			DtaFilePointer _doma = DtaFilePointer.open(DtaType.DOMA, DtaFilePointer.kReadWrite, _panel);
			object[] sn_lst = new object[0];
			// Sorting matters: defaults selects the grid row by the position of sn in this same
			// sorted list, so row index and list position correspond.
			_doma.dir("SN", ref sn_lst);
			System.Array.Sort(sn_lst);

			int sn = -1;
			// sn stays -1 when no SNR entry is stored.
			cm.cfgGet(new object[] {"*PANEL_EDIT*", "SNR"}, ref sn);

			// A missing SN entry gives an empty item, so every read below keeps its starting
			// value; for EDGE_ANG that is a right angle, PI/2.
			di _doma_data = null; if(_doma != null) _doma_data = _doma.get("SN"); if(_doma_data == null) _doma_data = new di();
			string _mat = "";
			_doma_data.get(new object[] {sn, "MAT"}, ref _mat);
			double _D = 0.0;
			_doma_data.get(new object[] {sn, "D"}, ref _D);

			double _edge_ang = Math.PI / 2.0;
			_doma_data.get(new object[] {sn, "EDGE_ANG"}, ref _edge_ang);

			double _chamfer = 0.0;
			_doma_data.get(new object[] {sn, "CHAMFER"}, ref _chamfer);

			int _chamfer_flag = 0;
			_doma_data.get(new object[] {sn, "CHAMFER_FLAG"}, ref _chamfer_flag);

			// Maps m_curRow to a layer number: with sorted layers {0,1,2,3}, row 2 gives layer 2,
			// and row -1 falls back to the first layer. Only a different layer is saved to SNR and
			// redrawn.
			if(key == "sn_lst")
			{
				int cursn = sn;
				int curRow = m_curRow;
				// A row index past the list end leaves cursn at the current layer, so nothing
				// changes.
				if(sn_lst.Length > curRow)
					cursn = (curRow != -1) ? (int)sn_lst[curRow] : (int)sn_lst[0];

				if(cursn != sn)
				{
					cm.cfgSet(new object[] {"*PANEL_EDIT*", "SNR"}, cursn);
					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "is_edge")
			{
				// Checking picks the first EDGE key from the panel object property config, or an
				// empty name when the config lists none, together with a right angle. Unchecking
				// removes EDGE, EDGE_ANG and CHAMFER by setting them to null.
				if(is_edge_chk.Checked)
				{
					string _cursor = "";
					di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "EDGE"});
					object[] _key_arr = new object[0];
					if(_cfg_data != null)
						_cfg_data.getKeyList(ref _key_arr);
					if(_key_arr.Length > 0)
					{
						_cursor = (string)_key_arr[0];
					}

					// Written into the copy first; the whole SN item is then stored in one set
					// call.
					_doma_data.set(new object[] {sn, "EDGE"}, _cursor);
					_doma_data.set(new object[] {sn, "EDGE_ANG"}, Math.PI / 2.0);
					_doma.set("SN", _doma_data);

					cysator_panel_edit_extend_defaults();
				}
				else
				{
					string[] _entries = new string[] {"EDGE", "EDGE_ANG", "CHAMFER"};

					foreach(string entry in _entries)
					{
						_doma_data.set(new object[] {sn, entry}, null);
					}

					_doma.set("SN", _doma_data);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "edge")
			{
				// Combo index i maps to key i of the EDGE config list, because defaults fills
				// edge_cb from that same list in the same order. No selection or an index out of
				// range gives an empty name.
				di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "EDGE"});
				object[] _key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				string _cursor = "";
				int _curindex = -1;
				_curindex = edge_cb.SelectedIndex;
				if(_key_arr.Length > 0 && _curindex != -1 && _curindex < _key_arr.Length)
				{
					_cursor = (string)_key_arr[_curindex];
				}


				// alte database
				string _dimg = "";
				_doma_data.get(new object[] {sn, "EDGE"}, ref _dimg);

				// Re-selecting the stored edge writes nothing and does not redraw.
				if(_cursor != _dimg)
				{
					_doma.set(new object[] {"SN", sn, "EDGE"}, _cursor);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "edge_edit")
			{
				// The current EDGE name is handed to the item editor through the config entry
				// *PANEL_EDIT* ITEM NAME and read back from there once the dialog returns true.
				// When the layer has no EDGE, that config entry keeps whatever it held before.
				string _sdom = "";
				if(_doma_data.get(new object[] {sn, "EDGE"}, ref _sdom))
				{
					cm.cfgSet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, _sdom);
				}

				if(CysatorPanelItemEditDlg.cysator_panel_item_edit("EDGE"))
				{
					// Starting from the old name means a failed config read counts as unchanged.
					string _cursor = _sdom;
					cm.cfgGet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, ref _cursor);

					if(_cursor != _sdom)
					{
						_doma.set(new object[] {"SN", sn, "EDGE"}, _cursor);

						cysator_panel_edit_extend_defaults();
					}
				}
			}
			else if(key == "edge_ang")
			{
				// Reads the typed angle starting from the stored one, puts the parsed value back
				// into the box and stores it only when it differs.
				double _qdim = _edge_ang;
				edge_ang_tb.getVal(ref _qdim);
				edge_ang_tb.setVal(_qdim);
				if(_qdim != _edge_ang)
				{
					_doma.set(new object[] {"SN", sn, "EDGE_ANG"}, _qdim);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "is_chamfer1")
			{
				// Toggles bit 1 of CHAMFER_FLAG: 0 gives 1, 1 gives 0, 2 gives 3, 3 gives 2. A
				// result of 0 removes both CHAMFER_FLAG and CHAMFER; otherwise CHAMFER is written
				// with its current value (0.0 if none was stored), which is what makes defaults
				// enable the chamfer box.
				int _flag = (1 == (1 & _chamfer_flag)) ? _chamfer_flag - 1 : _chamfer_flag | 1;

				_doma.set(new object[] {"SN", sn, "CHAMFER_FLAG"}, (_flag != 0 ? (object)_flag : null));
				_doma.set(new object[] {"SN", sn, "CHAMFER"}, (_flag != 0 ? (object)_chamfer : null));

				cysator_panel_edit_extend_defaults();
			}
			else if(key == "is_chamfer2")
			{
				// Same toggle on bit 2: 0 gives 2, 2 gives 0, 1 gives 3, 3 gives 1.
				int _flag = (2 == (2 & _chamfer_flag)) ? _chamfer_flag - 2 : _chamfer_flag | 2;
				_doma.set(new object[] {"SN", sn, "CHAMFER_FLAG"}, (_flag != 0 ? (object)_flag : null));
				_doma.set(new object[] {"SN", sn, "CHAMFER"}, (_flag != 0 ? (object)_chamfer : null));

				cysator_panel_edit_extend_defaults();
			}
			else if(key == "chamfer")
			{
				// Compares against the stored CHAMFER, 0.0 when missing, and stores only a changed
				// value.
				double _qdim = 0.0;
				_doma_data.get(new object[] {sn, "CHAMFER"}, ref _qdim);

				double _qcut = _qdim;
				chamfer_tb.getVal(ref _qcut);
				chamfer_tb.setVal(_qcut);

				if(_qcut != _qdim)
				{
					_doma.set(new object[] {"SN", sn, "CHAMFER"}, _qcut);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "is_coat_w")
			{
				// Same pattern as the edge checkbox, using the first COAT config key; unchecking
				// removes COAT_W.
				if(is_coat_w_chk.Checked)
				{
					string _cursor = "";
					di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT"});
					object[] _key_arr = new object[0];
					if(_cfg_data != null)
						_cfg_data.getKeyList(ref _key_arr);
					if(_key_arr.Length > 0)
					{
						_cursor = (string)_key_arr[0];
					}

					_doma_data.set(new object[] {sn, "COAT_W"}, _cursor);
					_doma.set("SN", _doma_data);

					cysator_panel_edit_extend_defaults();
				}
				else
				{
					_doma_data.set(new object[] {sn, "COAT_W"}, null);
					_doma.set("SN", _doma_data);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "coat_w")
			{
				// The COAT config list drives both coating combos, so index i of coat_w_cb is key
				// i of that list.
				di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT"});
				object[] _key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				string _cursor = "";
				int _curindex = -1;
				_curindex = coat_w_cb.SelectedIndex;
				if(_key_arr.Length > 0 && _curindex != -1 && _curindex < _key_arr.Length)
				{
					_cursor = (string)_key_arr[_curindex];
				}
				// old datenbank
				string _dimg = "";
				_doma_data.get(new object[] {sn, "COAT_W"}, ref _dimg);

				if(_cursor != _dimg)
				{
					_doma.set(new object[] {"SN", sn, "COAT_W"}, _cursor);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "coat_w_edit")
			{
				// The item editor is opened in its COAT category; the name travels through
				// *PANEL_EDIT* ITEM NAME as for the edge.
				string _sdom = "";
				if(_doma_data.get(new object[] {sn, "COAT_W"}, ref _sdom))
				{
					cm.cfgSet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, _sdom);
				}

				if(CysatorPanelItemEditDlg.cysator_panel_item_edit("COAT"))
				{
					string _cursor = _sdom;
					cm.cfgGet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, ref _cursor);

					if(_cursor != _sdom)
					{
						_doma.set(new object[] {"SN", sn, "COAT_W"}, _cursor);

						cysator_panel_edit_extend_defaults();
					}
				}
			}
			else if(key == "is_coat_r")
			{
				// Mirrors is_coat_w for COAT_R; the W and R coatings share the COAT key list.
				if(is_coat_r_chk.Checked)
				{
					string _cursor = "";
					di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT"});
					object[] _key_arr = new object[0];
					if(_cfg_data != null)
						_cfg_data.getKeyList(ref _key_arr);
					if(_key_arr.Length > 0)
					{
						_cursor = (string)_key_arr[0];
					}

					_doma_data.set(new object[] {sn, "COAT_R"}, _cursor);
					_doma.set("SN", _doma_data);

					cysator_panel_edit_extend_defaults();
				}
				else
				{
					_doma_data.set(new object[] {sn, "COAT_R"}, null);
					_doma.set("SN", _doma_data);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "coat_r")
			{
				// Index mapping as for coat_w, writing COAT_R.
				di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT"});
				object[] _key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				string _cursor = "";
				int _curindex = -1;
				_curindex = coat_r_cb.SelectedIndex;
				if(_key_arr.Length > 0 && _curindex != -1 && _curindex < _key_arr.Length)
				{
					_cursor = (string)_key_arr[_curindex];
				}

				string _dimg = "";
				_doma_data.get(new object[] {sn, "COAT_R"}, ref _dimg);

				if(_cursor != _dimg)
				{
					_doma.set(new object[] {"SN", sn, "COAT_R"}, _cursor);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "coat_r_edit")
			{
				// Same editor flow as coat_w_edit, writing the result to COAT_R.
				string _sdom = "";
				if(_doma_data.get(new object[] {sn, "COAT_R"}, ref _sdom))
				{
					cm.cfgSet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, _sdom);
				}

				if(CysatorPanelItemEditDlg.cysator_panel_item_edit("COAT"))
				{
					string _cursor = _sdom;
					cm.cfgGet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, ref _cursor);

					if(_cursor != _sdom)
					{
						_doma.set(new object[] {"SN", sn, "COAT_R"}, _cursor);

						cysator_panel_edit_extend_defaults();
					}
				}
			}
			else if(key == "is_fill")
			{
				// Checking takes the first FILL key, looks up its LABEL and derives a name suffix
				// with bezGet, replaces GEN with panelFoGen built from the layer's MAT, D and that
				// label, stores FILL, and then sets GEN SUFFIX. The suffix is written after the
				// whole SN item is stored, so the direct path write lands on the new GEN and is
				// not overwritten.
				if(is_fill_chk.Checked)
				{
					string _cursor = "";
					di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "FILL"});
					object[] _key_arr = new object[0];
					if(_cfg_data != null)
						_cfg_data.getKeyList(ref _key_arr);
					if(_key_arr.Length > 0)
					{
						_cursor = (string)_key_arr[0];
					}


					string _label = "";
					cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "FILL", _cursor, "LABEL"}, ref _label);
					string _suffix = cm.bezGet(_label);

					// name generator
					_doma_data.set(new object[] {sn, "GEN"}, cm.panelFoGen(_mat, _D, _label));

					_doma_data.set(new object[] {sn, "FILL"}, _cursor);
					_doma.set("SN", _doma_data);
					_doma.set(new object[] {"SN", sn, "GEN", "SUFFIX"}, _suffix);

					cysator_panel_edit_extend_defaults();
				}
				else
				{
					// Unchecking removes FILL and the GEN suffix but keeps the rest of GEN.
					_doma.set(new object[] {"SN", sn, "FILL"}, null);
					_doma.set(new object[] {"SN", sn, "GEN", "SUFFIX"}, null);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "fill")
			{
				// The label and suffix are looked up before the comparison but only written when
				// the selected fill differs from the stored one.
				di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "FILL"});
				object[] _key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				string _cursor = "";
				int _curindex = -1;
				_curindex = fill_cb.SelectedIndex;
				if(_key_arr.Length > 0 && _curindex != -1 && _curindex < _key_arr.Length)
				{
					_cursor = (string)_key_arr[_curindex];
				}
				// generator name
				string _label = "";
				cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "FILL", _cursor, "LABEL"}, ref _label);
				string _suffix = cm.bezGet(_label);

				string _dimg = "";
				_doma_data.get(new object[] {sn, "FILL"}, ref _dimg);

				if(_cursor != _dimg)
				{
					// generator name
					_doma.set(new object[] {"SN", sn, "FILL"}, _cursor);
					_doma.set(new object[] {"SN", sn, "GEN", "SUFFIX"}, _suffix);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "fill_edit")
			{
				string _sdom = "";
				if(_doma_data.get(new object[] {sn, "FILL"}, ref _sdom))
				{
					cm.cfgSet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, _sdom);
				}

				// After the editor returns, the suffix is taken from the label of the name the
				// editor left in config.
				if(CysatorPanelItemEditDlg.cysator_panel_item_edit("FILL"))
				{
					string _cursor = _sdom;
					cm.cfgGet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, ref _cursor);

					// generator name
					string _label = "";
					cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "FILL", _cursor, "LABEL"}, ref _label);
					string _suffix = cm.bezGet(_label);

					if(_cursor != _sdom)
					{
						// generator name
						_doma.set(new object[] {"SN", sn, "FILL"}, _cursor);
						_doma.set(new object[] {"SN", sn, "GEN", "SUFFIX"}, _suffix);

						cysator_panel_edit_extend_defaults();
					}
				}
			}
			else if(key == "is_ins")
			{
				// Checking replaces GEN with panelDmGen for the layer's D; unchecking rebuilds GEN
				// with cysator_panel_klotz_gen. Both clear FILL, which matches defaults enabling
				// is_ins_chk only when no fill is set, and defaults checks it when GEN TYPE is DM.
				if(is_ins_chk.Checked)
				{
					_doma_data.set(new object[] {sn, "GEN"}, cm.panelDmGen(_D, "-1"));
					_doma_data.set(new object[] {sn, "FILL"}, null);
					_doma.set("SN", _doma_data);

					cysator_panel_edit_extend_defaults();
				}
				else
				{
					di _panel_data = CysatorPanelEditDlg.cysator_panel_klotz_gen(_D, null);
					_doma_data.set(new object[] {sn, "GEN"}, _panel_data);
					_doma_data.set(new object[] {sn, "FILL"}, null);
					_doma.set("SN", _doma_data);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "insulation")
			{
				// The layer's GEN item goes to cysatorObjEdit; a null result leaves the stored
				// data untouched and skips the redraw.
				dk _dkey = new dk();
				_dkey.set(new object[] {sn, "GEN"});
				di _idat = null; if(_doma_data != null) _idat = _doma_data.get(_dkey);
				di _qdat = Cysator_Net.LspFcn.cysatorObjEdit(_idat, 1);
				if(_qdat != null)
				{
					_doma_data.set(new object[] {sn, "GEN"}, _qdat);
					_doma.set("SN", _doma_data);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "is_seal")
			{
				// Layers whose MAT is SPACE get a SEAL type edited through the seal selection
				// dialog; all others get a KLOTZ item generated from D. Unchecking a SPACE layer
				// keeps its SEAL item but sets TYPE to NUL, which defaults shows as no seal; other
				// layers lose the whole SEAL item.
				if(is_seal_chk.Checked)
				{
					string _sdom = (_mat == "SPACE") ? "SEAL" : "KLOTZ";

					if(_sdom == "KLOTZ")
					{
						di _panel_data = CysatorPanelEditDlg.cysator_panel_klotz_gen(_D, null);
						_doma.set(new object[] {"SN", sn, "SEAL"}, _panel_data);

						cysator_panel_edit_extend_defaults();
					}
					else if(_sdom == "SEAL")
					{
						// panelSealInit prepares the seal data for sn in the copy; its NAME, or
						// null when empty, is passed to the dialog through *PANEL_EDIT* SEAL NAME.
						Cysator_Net.Cysator.panelSealInit(sn, _doma_data);

						// get data for panelSealEdit
						string _seal = "";
						_doma_data.get(new object[] {sn, "SEAL", "NAME"}, ref _seal);
						cm.cfgSet(new object[] {"*PANEL_EDIT*", "SEAL", "NAME"}, (_seal.Length > 0) ? _seal : null);

						if(CysatorPanelSealSelectDlg.cysator_panel_seal_select())
						{
							// A fresh item is built: TYPE, VIEW 1 and the current version, plus
							// NAME, NBR, SZR, GE1, GD1 and SZR2 copied from config only where each
							// read succeeds. One double is reused for the four numeric reads, and
							// each value is set only after its own successful read.
							di _seal_data = new di();
							_seal_data.set("TYPE", _sdom);
							_seal_data.set("VIEW", 1);
							_seal_data.set("VERS", cpl.version());
							string _name = "";
							if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "NAME"}, ref _name))
								_seal_data.set("NAME", _name);
							int _nbr = 0;
							if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "NBR"}, ref _nbr))
								_seal_data.set("NBR", _nbr);
							double _szr = 0.0;
							if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "SZR"}, ref _szr))
								_seal_data.set("SZR", _szr);
							if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "GE1"}, ref _szr))
								_seal_data.set("GE1", _szr);
							if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "GD1"}, ref _szr))
								_seal_data.set("GD1", _szr);
							if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "SZR2"}, ref _szr))
								_seal_data.set("SZR2", _szr);
							_doma.set(new object[] {"SN", sn, "SEAL"}, _seal_data);

							cysator_panel_edit_extend_defaults();
						}
						else
						{
							// Nothing was saved, so the redraw puts the checkbox back to the
							// stored state.
							cysator_panel_edit_extend_defaults();
						}
					}
				}
				else
				{
					if(_mat == "SPACE")
					{
						_doma.set(new object[] {"SN", sn, "SEAL", "TYPE"}, "NUL");
					}
					else
					{
						_doma.set(new object[] {"SN", sn, "SEAL"}, null);
					}

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "seal")
			{
				// pseal_data is the stored TYPE. Only a change to SEAL, KLOTZ or BAR acts; any
				// other selection writes nothing and does not redraw.
				string pseal_data = "";
				_doma_data.get(new object[] {sn, "SEAL", "TYPE"}, ref pseal_data);
				di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "SEAL"});
				object[] _key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);
				// Outside SPACE layers the "SEAL" choice is removed, which shifts the indices. The
				// same removal is done when filling seal_cb in cysator_panel_edit_extend_defaults, so
				// a selected index maps to the same key here.
				if(_mat != "SPACE" && CplArray.Contains<object>(_key_arr, "SEAL"))
					_key_arr = CplArray.Remove<object>(_key_arr, "SEAL");

				string _cursor = "";
				int _curindex = -1;
				_curindex = seal_cb.SelectedIndex;
				if(_key_arr.Length > 0 && _curindex != -1 && _curindex < _key_arr.Length)
				{
					_cursor = (string)_key_arr[_curindex];
				}

				// SEAL runs the same dialog flow as the is_seal branch; if the dialog returns
				// false, nothing is written and no redraw follows.
				if(_cursor != pseal_data && _cursor == "SEAL")
				{
					Cysator_Net.Cysator.panelSealInit(sn, _doma_data);

					// get data for panelSealEdit
					string _seal = "";
					_doma_data.get(new object[] {sn, "SEAL", "NAME"}, ref _seal);
					cm.cfgSet(new object[] {"*PANEL_EDIT*", "SEAL", "NAME"}, (_seal.Length > 0) ? _seal : null);

					if(CysatorPanelSealSelectDlg.cysator_panel_seal_select())
					{
						di _seal_data = new di();
						_seal_data.set("TYPE", _cursor);
						_seal_data.set("VIEW", 1);
						_seal_data.set("VERS", cpl.version());
						string _name = "";
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "NAME"}, ref _name))
							_seal_data.set("NAME", _name);
						int _nbr = 0;
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "NBR"}, ref _nbr))
							_seal_data.set("NBR", _nbr);
						double _szr = 0.0;
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "SZR"}, ref _szr))
							_seal_data.set("SZR", _szr);
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "GE1"}, ref _szr))
							_seal_data.set("GE1", _szr);
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "GD1"}, ref _szr))
							_seal_data.set("GD1", _szr);
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "SZR2"}, ref _szr))
							_seal_data.set("SZR2", _szr);
						_doma.set(new object[] {"SN", sn, "SEAL"}, _seal_data);

						cysator_panel_edit_extend_defaults();
					}
				}
				else if(_cursor != pseal_data && _cursor == "KLOTZ")
				{
					di _panel_data = CysatorPanelEditDlg.cysator_panel_klotz_gen(_D, null);
					_doma.set(new object[] {"SN", sn, "SEAL"}, _panel_data);

					cysator_panel_edit_extend_defaults();
				}
				else if(_cursor != pseal_data && _cursor == "BAR")
				{
					// ObjSelect asks for a BAR object with no starting object and this control's
					// window handle; the chosen object itself is stored as NAME with VIEW 3. The
					// redraw also runs when nothing was chosen, which puts seal_cb back to the
					// stored type.
					en _bar = new Cpl_Net.Ename();
					_bar = Cysator_Net.LspDlg.ObjSelect("BAR", (en)null, (int)this.Handle);
					if(_bar != null)
					{
						di _seal_data = new di();
						_seal_data.set("TYPE", _cursor);
						_seal_data.set("VIEW", 3);
						_seal_data.set("VERS", cpl.version());
						_seal_data.set("NAME", _bar);
						_doma.set(new object[] {"SN", sn, "SEAL"}, _seal_data);
					}
					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "seal_edit")
			{
				// Edits by stored TYPE: SEAL reopens the seal dialog, KLOTZ passes the SEAL item
				// to cysatorObjEdit, BAR reselects the bar starting from the stored one. NUL or an
				// empty type does nothing.
				string pseal_data = "";
				_doma_data.get(new object[] {sn, "SEAL", "TYPE"}, ref pseal_data);
				if("SEAL" == pseal_data)
				{
					Cysator_Net.Cysator.panelSealInit(sn, _doma_data);

					// get data for panelSealEdit
					string _seal = "";
					_doma_data.get(new object[] {sn, "SEAL", "NAME"}, ref _seal);
					cm.cfgSet(new object[] {"*PANEL_EDIT*", "SEAL", "NAME"}, (_seal.Length > 0) ? _seal : null);

					if(CysatorPanelSealSelectDlg.cysator_panel_seal_select())
					{
						di _seal_data = new di();
						_seal_data.set("TYPE", "SEAL");
						_seal_data.set("VIEW", 1);
						_seal_data.set("VERS", cpl.version());
						string _name = "";
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "NAME"}, ref _name))
							_seal_data.set("NAME", _name);
						int _nbr = 0;
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "NBR"}, ref _nbr))
							_seal_data.set("NBR", _nbr);
						double _szr = 0.0;
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "SZR"}, ref _szr))
							_seal_data.set("SZR", _szr);
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "GE1"}, ref _szr))
							_seal_data.set("GE1", _szr);
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "GD1"}, ref _szr))
							_seal_data.set("GD1", _szr);
						if(cm.cfgGet(new object[] {"*PANEL_EDIT*", "SEAL", "SZR2"}, ref _szr))
							_seal_data.set("SZR2", _szr);
						_doma.set(new object[] {"SN", sn, "SEAL"}, _seal_data);

						cysator_panel_edit_extend_defaults();
					}
				}
				else if("KLOTZ" == pseal_data)
				{
					// The SEAL item is read from the store rather than the preloaded copy.
					di _cur_data = _doma.get(new object[] {"SN", sn, "SEAL"});
					di _qut_data = Cysator_Net.LspFcn.cysatorObjEdit(_cur_data, 1);

					if(_qut_data != null)
					{
						_doma.set(new object[] {"SN", sn, "SEAL"}, _qut_data);

						cysator_panel_edit_extend_defaults();
					}
				}
				else if("BAR" == pseal_data)
				{
					en _preebject = new Cpl_Net.Ename();
					_doma.get(new object[] {"SN", sn, "SEAL", "NAME"}, ref _preebject);
					en _barject = new Cpl_Net.Ename();
					_barject = Cysator_Net.LspDlg.ObjSelect("BAR", _preebject, (int)this.Handle);
					if(_barject != null)
					{
						di _pbar_data = new di();
						_pbar_data.set("TYPE", "BAR");
						_pbar_data.set("VIEW", 3);
						_pbar_data.set("VERS", cpl.version());
						_pbar_data.set("NAME", _barject);
						_doma.set(new object[] {"SN", sn, "SEAL"}, _pbar_data);

						cysator_panel_edit_extend_defaults();
					}
				}
			}
			else if(key == "is_resin")
			{
				// Checking turns the layer into a SYSTEM layer: the first RESIN key and its label
				// suffix are taken, SEAL, COAT_W, COAT_R, FILL, EDGE, EDGE_ANG and CHAMFER are
				// removed, GEN gets MAT SYSTEM, the suffix and TXTGEN 6660 and is regenerated by
				// objGen, then MAT, RESIN and GEN are stored. Unchecking removes RESIN and the
				// suffix and sets TXTGEN to 4614; MAT stays SYSTEM.
				if(is_resin_chk.Checked)
				{
					string _resin = "";
					di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "RESIN"});
					object[] _key_arr = new object[0];
					if(_cfg_data != null)
						_cfg_data.getKeyList(ref _key_arr);
					if(_key_arr.Length > 0)
					{
						_resin = (string)_key_arr[0];
					}
					string _label = "";
					cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "RESIN", _resin, "LABEL"}, ref _label);
					string _suffix = cm.bezGet(_label);

					// remove from panel data
					string[] remove = new string[] {"SEAL", "COAT_W", "COAT_R", "FILL", "EDGE", "EDGE_ANG", "CHAMFER"};
					for(int i = 0; i < remove.Length; i++)
					{
						string entry = remove[i];
						_doma.set(new object[] {"SN", sn, entry}, null);
					}
					// remove from panel-name
					di _pgen = _doma.get(new object[] {"SN", sn, "GEN"});
					string _type = "";
					_pgen.get("TYPE", ref _type);
					_pgen.set("MAT", "SYSTEM");
					_pgen.set("SUFFIX", _suffix);
					_pgen.set("TXTGEN", 6660);
					// objGen takes _pgen by ref, so the item stored below is whatever objGen
					// leaves there.
					cm.objGen(ref _pgen); // new panelname
					_doma.set(new object[] {"SN", sn, "MAT"}, "SYSTEM");
					_doma.set(new object[] {"SN", sn, "RESIN"}, _resin);
					_doma.set(new object[] {"SN", sn, "GEN"}, _pgen);

					cysator_panel_edit_extend_defaults();
				}
				else
				{
					_doma.set(new object[] {"SN", sn, "RESIN"}, null);
					_doma.set(new object[] {"SN", sn, "GEN", "SUFFIX"}, null);
					_doma.set(new object[] {"SN", sn, "GEN", "TXTGEN"}, 4614);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "resin")
			{
				// Index mapping as for the other combos; RESIN and the GEN suffix are written
				// together so the name stays in step with the resin.
				di _cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "RESIN"});
				object[] _key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				string _cursor = "";
				int _curindex = -1;
				_curindex = resin_cb.SelectedIndex;
				if(_key_arr.Length > 0 && _curindex != -1 && _curindex < _key_arr.Length)
				{
					_cursor = (string)_key_arr[_curindex];
				}
				string _label = "";
				cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "RESIN", _cursor, "LABEL"}, ref _label);
				string _suffix = cm.bezGet(_label);

				// old datenbank
				string _dimg = "";
				_doma_data.get(new object[] {sn, "RESIN"}, ref _dimg);

				if(_cursor != _dimg)
				{
					_doma.set(new object[] {"SN", sn, "RESIN"}, _cursor);
					_doma.set(new object[] {"SN", sn, "GEN", "SUFFIX"}, _suffix);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "resin_edit")
			{
				// Editor flow as for fill_edit, in the RESIN category, updating RESIN and the GEN
				// suffix.
				string _sdom = "";
				if(_doma_data.get(new object[] {sn, "RESIN"}, ref _sdom))
				{
					cm.cfgSet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, _sdom);
				}

				if(CysatorPanelItemEditDlg.cysator_panel_item_edit("RESIN"))
				{
					string _cursor = _sdom;
					cm.cfgGet(new object[] {"*PANEL_EDIT*", "ITEM", "NAME"}, ref _cursor);
					string _label = "";
					cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "RESIN", _cursor, "LABEL"}, ref _label);
					string _suffix = cm.bezGet(_label);

					if(_cursor != _sdom)
					{
						_doma.set(new object[] {"SN", sn, "RESIN"}, _cursor);
						_doma.set(new object[] {"SN", sn, "GEN", "SUFFIX"}, _suffix);

						cysator_panel_edit_extend_defaults();
					}
				}
			}
			else if(key == "is_easy")
			{
				// The last chosen edge object is kept in *PANEL_EDIT* EDGE_OBJ and offered as the
				// starting object for ObjSelect; a failed read passes null. Unlike the other
				// options, EASY is stored in the panel's BOMA, not in DOMA. A chosen object is
				// saved back to config and its BOMA EDGE item copied to SN/sn/EASY/EDGE;
				// cancelling or unchecking removes EASY.
				en _bar = new Cpl_Net.Ename();
				if(!cm.cfgGet(new object[] {"*PANEL_EDIT*", "EDGE_OBJ"}, ref _bar))
					_bar = null;
				if(is_easy_chk.Checked)
				{
					en _barject = new Cpl_Net.Ename();
					_barject = Cysator_Net.LspDlg.ObjSelect("EDGE", _bar, (int)this.Handle);
					if(_barject != null)
					{
						cm.cfgSet(new object[] {"*PANEL_EDIT*", "EDGE_OBJ"}, _barject);
						// A second BOMA pointer for the chosen object, closed right after the
						// copy.
						DtaFilePointer _qboma = DtaFilePointer.open(DtaType.BOMA, DtaFilePointer.kReadWrite, _barject, null);
						di _cen_gen = _qboma.get(new dk("EDGE"));
						if(_cen_gen != null)
						{
							_boma.set(new object[] {"SN", sn, "EASY", "EDGE"}, _cen_gen);
						}
						DtaFilePointer.close(ref _qboma);

						cysator_panel_edit_extend_defaults();
					}
					else
					{
						_boma.set(new object[] {"SN", sn, "EASY"}, null);

						cysator_panel_edit_extend_defaults();
					}
				}
				else
				{
					_boma.set(new object[] {"SN", sn, "EASY"}, null);

					cysator_panel_edit_extend_defaults();
				}
			}
			else if(key == "easy_side")
			{
				_boma.lobjSet(new object[] {"SN", sn, "EASY", "SIDE"}, easy_side_chk.Checked ? 1 : 0);

				// Message 0x403 is sent to the base window after this direct write, because this
				// branch does not call cysator_panel_edit_extend_defaults.
				IntPtr ebh = getBaseHandle(easy_side_chk);
				SendMessage(ebh, 0x403, 0, "");
			}
			else if(key == "easy_obj")
			{
				// Unlike is_easy, the result of the EDGE_OBJ read is not checked before ObjSelect,
				// and EDGE is copied as a string; when the object has no EDGE string the stored
				// EASY stays as it was.
				en _bar = new Cpl_Net.Ename();
				cm.cfgGet(new object[] {"*PANEL_EDIT*", "EDGE_OBJ"}, ref _bar);
				en _barject = new Cpl_Net.Ename();
				_barject = Cysator_Net.LspDlg.ObjSelect("EDGE", _bar, (int)this.Handle);
				if(_barject != null)
				{
					cm.cfgSet(new object[] {"*PANEL_EDIT*", "EDGE_OBJ"}, _barject);
					DtaFilePointer _qboma = DtaFilePointer.open(DtaType.BOMA, DtaFilePointer.kReadWrite, _barject, null);
					string _edge = "";
					if(_qboma.get("EDGE", ref _edge))
					{
						_boma.set(new object[] {"SN", sn, "EASY", "EDGE"}, _edge);
					}
					DtaFilePointer.close(ref _qboma);

					cysator_panel_edit_extend_defaults();
				}
			}
			// Reached by every branch; the early return at the top opens no store.
			DtaFilePointer.close(ref _doma);
			DtaFilePointer.close(ref _boma);
		}

		/// <summary>
		/// Reloads the current layer and sets every control from it in this order: layer grid,
		/// seal, resin, edge and chamfer, fill, the two coatings, insulation, edge object. Each
		/// option group follows one rule: its combo is filled only when the layer has a value, the
		/// selection follows the config key order, and the enable states encode which options
		/// exclude each other, with a resin blocking seal, edge, fill, coatings and insulation.
		/// </summary>
		public void cysator_panel_edit_extend_defaults()
		{
			// Set before any control is touched: every Checked, SelectedIndex and Text change
			// below raises an event that calls cysator_panel_edit_extend_action, and the flag makes
			// those calls return at once instead of writing back to the panel while it is only
			// being displayed.
			this.m_defaults_is_running = true;

			di _cfg_data = null;
			object[] _key_arr = new object[0];

			en _panel = new Cpl_Net.Ename();
			DtaFilePointer _boma = new DtaFilePointer();
			if(cm.editObj(ref _panel, "PANEL"))
			{
				_boma = DtaFilePointer.open(DtaType.BOMA, DtaFilePointer.kReadWrite, _panel, null);
			}
			int acadUnit = 0;
			if(!_boma.lobjGet(new object[] {"", "INSUNIT"}, ref acadUnit))
				acadUnit = (int)cm.acadUnitGet();

			DtaFilePointer _doma = DtaFilePointer.open(DtaType.DOMA, DtaFilePointer.kReadWrite, _panel);
			object[] sn_lst = new object[0];
			_doma.dir("SN", ref sn_lst);
			System.Array.Sort(sn_lst);

			int sn = -1;
			cm.cfgGet(new object[] {"*PANEL_EDIT*", "SNR"}, ref sn);
			// A stored SNR that is not among the layers falls back to the lowest layer number;
			// with no layers at all sn stays as read, -1 when unset.
			if(sn_lst.Length > 0 && !CplArray.Contains<object>(sn_lst, sn))
				sn = (int)sn_lst[0];

			// tmp data
			di _doma_data = null; if(_doma != null) _doma_data = _doma.get("SN"); if(_doma_data == null) _doma_data = new di();
			dk _dkey = new dk();
			_dkey.set(new object[] {sn, "GEN"});
			di _pgen_tmp = new di();
			if(_doma_data != null)
				_pgen_tmp = _doma_data.get(_dkey);

			_dkey = new dk();
			_dkey.set(new object[] {sn, "SEAL"});
			di _data = new di();
			if(_doma_data != null)
				_data = _doma_data.get(_dkey);
			if(_data == null)
				_data = new di();
			// A TYPE of NUL is treated as no seal for every control below.
			string _pseal_data = "";
			_data.get("TYPE", ref _pseal_data);
			_pseal_data = (_pseal_data != "NUL") ? _pseal_data : "";

			string _presin_data = "";
			_doma_data.get(new object[] {sn, "RESIN"}, ref _presin_data);

			string _pedge_data = "";
			// Edge presence is the success of the read, not the value, so a stored empty EDGE name
			// still shows the edge as on.
			bool _is_edge_data = _doma_data.get(new object[] {sn, "EDGE"}, ref _pedge_data);
			double _edge_ang = Math.PI / 2.0;
			_doma_data.get(new object[] {sn, "EDGE_ANG"}, ref _edge_ang);
			// -1.0 marks a missing CHAMFER for the chamfer block below, so a stored value of -1.0
			// would also read as none.
			double _chamfer = -1.0;
			_doma_data.get(new object[] {sn, "CHAMFER"}, ref _chamfer);

			string _pfill_data = "";
			_doma_data.get(new object[] {sn, "FILL"}, ref _pfill_data);
			string _pcoat_w_data = "";
			_doma_data.get(new object[] {sn, "COAT_W"}, ref _pcoat_w_data);
			string _pcoat_r_data = "";
			_doma_data.get(new object[] {sn, "COAT_R"}, ref _pcoat_r_data);

			string _panel_data = "";
			_doma_data.get(new object[] {sn, "MAT"}, ref _panel_data);

			// Saves sn back so the fallback layer chosen above becomes the current one.
			cm.cfgSet(new object[] {"*PANEL_EDIT*", "SNR"}, sn);

			// Runs on the BOMA store before the grid list is built from that same store.
			CysatorPanelEditDlg.cysator_panel_sn_gen(_boma);

			// sn list
			CplColumnProp _prop = new SolriNia.Controls.CplColumnProp();
			// Column 0 properties are set again, now with the unit from the panel's INSUNIT or the
			// drawing.
			_prop.baseUnits = (lu)acadUnit;
			_prop.format = cm.lunits();
			_prop.type = SolriNia.Controls.CplDataGridView.DataType.kFloat;
			_prop.prec = 2;
			_prop.flag = 71;
			_prop.align = CplColumnProp.ColumnAlign.A_MiddleCenter;
			sn_lst_dgv.setColProp(0, _prop);

			System.Collections.ArrayList _sn_lst = new System.Collections.ArrayList();
			if(_boma != null)
			{
				_sn_lst = CysatorPanelEditDlg.cysator_panel_sn_lst(_boma.get(null), false, 0);
			}
			// Rows are updated in place and surplus rows removed from the end, so the row count
			// matches the list without clearing the grid.
			for(int i = 0; i < _sn_lst.Count; i++)
			{
				sn_lst_dgv.UpdateLine(i, (object[])_sn_lst[i]);
			}
			sn_lst_dgv.RemoveLinesFrom(_sn_lst.Count);
			// The grid row is the position of sn in the sorted SN key list; -1 when sn is not a
			// layer.
			int row = CplArray.Contains<object>(sn_lst, sn) ? CplArray.IndexOf<object>(sn_lst, sn) : -1;
			if(row != -1 && !rowChanged)
			{
				sn_lst_dgv.CurrentCell = sn_lst_dgv.Rows[row].Cells[0];
				sn_lst_dgv.Rows[row].Selected = true;
			}
			// The grid is disabled when there is no current layer.
			sn_lst_dgv.Enabled = ((sn != -1) ? 1 : 0) != 0;

			// Both columns are read-only; the grid only selects a layer.
			for(int i = 0; i < sn_lst_dgv.RowCount; i++)
			{
				sn_lst_dgv.setReadOnly(i, 0, true);
				sn_lst_dgv.setReadOnly(i, 1, true);
			}

			//seal
			seal_cb.Items.Clear();
			if(_pseal_data.Length > 0)
			{
				_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "SEAL"});
				_key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				if(_panel_data != "SPACE" && CplArray.Contains<object>(_key_arr, "SEAL"))
					_key_arr = CplArray.Remove<object>(_key_arr, "SEAL");

				foreach(object obj in _key_arr)
				{
					string _key = (string)obj;

					string _tmp = "";
					if(cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "SEAL", _key, "LABEL"}, ref _tmp) && _tmp != "")
						seal_cb.Items.Add(cm.dLabel(_tmp, null));
					else
						seal_cb.Items.Add(_key);
				}

				if(_key_arr.Length > 0 && CplArray.Contains<object>(_key_arr, _pseal_data))
				{
					int _curindex = CplArray.IndexOf<object>(_key_arr, _pseal_data);
					// Guards against an index beyond the items actually added.
					if(seal_cb.Items.Count > _curindex)
						seal_cb.SelectedIndex = _curindex;
				}
			}
			seal_cb.Enabled = _pseal_data.Length > 0 ? true : false;
			is_seal_chk.Checked = _pseal_data.Length > 0 ? true : false;
			is_seal_chk.Enabled = (_presin_data.Length > 0) ? false : true;
			seal_edit_btn.Enabled = _pseal_data.Length > 0 ? true : false;

			resin_cb.Items.Clear();
			if(_presin_data.Length > 0)
			{
				_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "RESIN"});
				_key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				foreach(object obj in _key_arr)
				{
					string _key = (string)obj;

					string _tmp = "";
					if(cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "RESIN", _key, "LABEL"}, ref _tmp) && _tmp != "")
						resin_cb.Items.Add(cm.dLabel(_tmp, null));
					else
						resin_cb.Items.Add(_key);
				}
			}
			// The key list is read even when no resin is stored, but resin_cb then has no items,
			// so the Items.Count check leaves SelectedIndex unset.
			_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "RESIN"});
			_key_arr = new object[0];
			if(_cfg_data != null)
				_cfg_data.getKeyList(ref _key_arr);
			if(_key_arr.Length > 0 && CplArray.Contains<object>(_key_arr, _presin_data))
			{
				int _curindex = CplArray.IndexOf<object>(_key_arr, _presin_data);
				if(resin_cb.Items.Count > _curindex)
					resin_cb.SelectedIndex = _curindex;
			}
			resin_cb.Enabled = _presin_data.Length > 0 ? true : false;
			is_resin_chk.Checked = _presin_data.Length > 0 ? true : false;
			// The checkbox is enabled only where cysator_panel_resin_enable allows a resin for
			// this layer.
			is_resin_chk.Enabled = cysator_panel_resin_enable(sn, _doma_data) ? true : false;
			resin_edit_btn.Enabled = _presin_data.Length > 0 ? true : false;

			edge_cb.Items.Clear();
			if(_is_edge_data)
			{
				_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "EDGE"});
				_key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				foreach(object obj in _key_arr)
				{
					string _key = (string)obj;

					string _tmp = "";
					if(cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "EDGE", _key, "LABEL"}, ref _tmp) && _tmp != "")
						edge_cb.Items.Add(cm.dLabel(_tmp, null));
					else
						edge_cb.Items.Add(_key);
				}
			}
			if(_is_edge_data)
			{
				_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "EDGE"});
				_key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);
				if(_key_arr.Length > 0 && CplArray.Contains<object>(_key_arr, _pedge_data))
				{
					int _curindex = CplArray.IndexOf<object>(_key_arr, _pedge_data);
					if(edge_cb.Items.Count > _curindex)
						edge_cb.SelectedIndex = _curindex;
				}
			}
			edge_cb.Enabled = _is_edge_data ? true : false;
			is_edge_chk.Checked = _is_edge_data ? true : false;
			string proname = "";
			_doma_data.get(new object[] {sn, "GEN", "TYPE"}, ref proname);

			// Edge treatment is only offered without seal or resin and when GEN TYPE is FOLIE.
			is_edge_chk.Enabled = (_pseal_data.Length > 0 || _presin_data.Length > 0 || proname != "FOLIE") ? false : true;
			edge_edit_btn.Enabled = _is_edge_data ? true : false;
			// The angle is shown only while the edge is on; otherwise the box is emptied.
			if(is_edge_chk.Checked)
				edge_ang_tb.setVal(_edge_ang);
			else
				edge_ang_tb.Text = "";
			edge_ang_tb.Enabled = _is_edge_data ? true : false;
			// With a CHAMFER stored, the flag defaults to 3 (both bits) when missing, is mirrored
			// into the BOMA with lobjSet, and bits 1 and 2 drive the two checkboxes: a flag of 2
			// checks only is_chamfer2_chk. Without CHAMFER the BOMA flag is removed and both
			// checkboxes are enabled only when there is an edge name and neither seal nor resin.
			if(_chamfer != -1.0)
			{
				int _chamfer_flag = 3;
				_doma_data.get(new object[] {sn, "CHAMFER_FLAG"}, ref _chamfer_flag);
				_boma.lobjSet(new object[] {"SN", sn, "CHAMFER_FLAG"}, _chamfer_flag);

				chamfer_tb.setVal(_chamfer);
				chamfer_tb.Enabled = true;

				is_chamfer1_chk.Checked = (1 == (1 & _chamfer_flag)) ? true : false;
				is_chamfer1_chk.Enabled = true;

				is_chamfer2_chk.Checked = (2 == (2 & _chamfer_flag)) ? true : false;
				is_chamfer2_chk.Enabled = true;
			}
			else
			{
				_boma.lobjSet(new object[] {"SN", sn, "CHAMFER_FLAG"}, null);

				chamfer_tb.Text = "";
				chamfer_tb.Enabled = false;

				is_chamfer1_chk.Checked = false;
				is_chamfer1_chk.Enabled = (_pseal_data.Length <= 0 && _presin_data.Length <= 0) ? ((_pedge_data.Length > 0) ? true : false) : false;

				is_chamfer2_chk.Checked = false;
				is_chamfer2_chk.Enabled = (_pseal_data.Length <= 0 && _presin_data.Length <= 0) ? ((_pedge_data.Length > 0) ? true : false) : false;
			}
			fill_cb.Items.Clear();
			if(_pfill_data.Length > 0)
			{
				_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "FILL"});
				_key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				foreach(object obj in _key_arr)
				{
					string _key = (string)obj;

					string _tmp = "";
					if(cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "FILL", _key, "LABEL"}, ref _tmp) && _tmp != "")
						fill_cb.Items.Add(cm.dLabel(_tmp, null));
					else
						fill_cb.Items.Add(_key);
				}
			}
			// Same pattern as resin: the full key list is read, but selection only happens when
			// fill_cb holds items.
			_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "FILL"});
			_key_arr = new object[0];
			if(_cfg_data != null)
				_cfg_data.getKeyList(ref _key_arr);
			if(_key_arr.Length > 0 && CplArray.Contains<object>(_key_arr, _pfill_data))
			{
				int _curindex = CplArray.IndexOf<object>(_key_arr, _pfill_data);
				if(fill_cb.Items.Count > _curindex)
					fill_cb.SelectedIndex = _curindex;
			}
			fill_cb.Enabled = _pfill_data.Length > 0 ? true : false;
			is_fill_chk.Checked = _pfill_data.Length > 0 ? true : false;
			// Fill is only offered on SPACE layers without resin.
			is_fill_chk.Enabled = (_presin_data.Length > 0 || _panel_data != "SPACE") ? false : true;
			fill_edit_btn.Enabled = _pfill_data.Length > 0 ? true : false;
			coat_w_cb.Items.Clear();
			if(_pcoat_w_data.Length > 0)
			{
				_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT"});
				_key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				foreach(object obj in _key_arr)
				{
					string _key = (string)obj;

					string _tmp = "";
					if(cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT", _key, "LABEL"}, ref _tmp) && _tmp != "")
						coat_w_cb.Items.Add(cm.dLabel(_tmp, null));
					else
						coat_w_cb.Items.Add(_key);
				}
			}
			_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT"});
			_key_arr = new object[0];
			if(_cfg_data != null)
				_cfg_data.getKeyList(ref _key_arr);
			if(_key_arr.Length > 0 && CplArray.Contains<object>(_key_arr, _pcoat_w_data))
			{
				int _curindex = CplArray.IndexOf<object>(_key_arr, _pcoat_w_data);
				if(coat_w_cb.Items.Count > _curindex)
					coat_w_cb.SelectedIndex = _curindex;
			}
			coat_w_cb.Enabled = _pcoat_w_data.Length > 0 ? true : false;
			is_coat_w_chk.Checked = _pcoat_w_data.Length > 0 ? true : false;
			// Coatings are only offered on layers that are not SPACE and have no resin; the same
			// rule holds for the R coating.
			is_coat_w_chk.Enabled = (_presin_data.Length > 0 || _panel_data == "SPACE") ? false : true;
			coat_w_edit_btn.Enabled = _pcoat_w_data.Length > 0 ? true : false;
			coat_r_cb.Items.Clear();
			if(_pcoat_r_data.Length > 0)
			{
				_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT"});
				_key_arr = new object[0];
				if(_cfg_data != null)
					_cfg_data.getKeyList(ref _key_arr);

				foreach(object obj in _key_arr)
				{
					string _key = (string)obj;

					string _tmp = "";
					if(cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT", _key, "LABEL"}, ref _tmp) && _tmp != "")
						coat_r_cb.Items.Add(cm.dLabel(_tmp, null));
					else
						coat_r_cb.Items.Add(_key);
				}
			}
			_cfg_data = cm.cfgGet(new object[] {"*CYSATOR_OBJ_PROP*", "*CYSATOR_PANEL*", "COAT"});
			_key_arr = new object[0];
			if(_cfg_data != null)
				_cfg_data.getKeyList(ref _key_arr);
			if(_key_arr.Length > 0 && CplArray.Contains<object>(_key_arr, _pcoat_r_data))
			{
				int _curindex = CplArray.IndexOf<object>(_key_arr, _pcoat_r_data);
				if(coat_r_cb.Items.Count > _curindex)
					coat_r_cb.SelectedIndex = _curindex;
			}
			coat_r_cb.Enabled = _pcoat_r_data.Length > 0 ? true : false;
			is_coat_r_chk.Checked = _pcoat_r_data.Length > 0 ? true : false;
			is_coat_r_chk.Enabled = (_presin_data.Length > 0 || _panel_data == "SPACE") ? false : true;
			coat_r_edit_btn.Enabled = _pcoat_r_data.Length > 0 ? true : false;

			proname = "";
			_doma_data.get(new object[] {sn, "GEN", "TYPE"}, ref proname);
			if(proname == "DM")
			{
				is_ins_chk.Checked = true;
				insulation_btn.Enabled = true;
			}
			else
			{
				is_ins_chk.Checked = false;
				insulation_btn.Enabled = false;
			}
			// Insulation needs no resin, no fill, and a MAT of SPACE or SYSTEM.
			is_ins_chk.Enabled = _presin_data.Length <= 0 && _pfill_data.Length <= 0 && (_panel_data == "SPACE" || _panel_data == "SYSTEM") ? true : false;

			// Only the checkbox's enable state depends on the material; its checked state comes
			// from the BOMA below.
			is_easy_chk.Enabled = cm.matEdgeEnable(_panel_data);
			{
				// The edge object counts as set when the BOMA holds SN/sn/EASY.
				bool _is_edge_data_ = (_boma.get(new object[] {"SN", sn, "EASY"}) == null) ? false : true;
				is_easy_chk.Checked = _is_edge_data_;
				easy_obj_btn.Enabled = _is_edge_data_;
				// easy_side_chk
				object[] _sn_data = new object[sn_lst.Length];
				if(sn_lst.Length > 0)
				{
					sn_lst.CopyTo(_sn_data, 0);
					_sn_data = CplArray.RemoveAt<object>(_sn_data, 0);
					if(_sn_data.Length > 0)
						_sn_data = CplArray.RemoveAt<object>(_sn_data, _sn_data.Length - 1);
				}

				easy_side_chk.Enabled = sn != -1 && _is_edge_data_ != false && CplArray.Contains<object>(_sn_data, sn) ? true : false;

				int _easy_side_data = 1;
				// A missing SIDE entry counts as checked; only a stored 0 clears it. The
				// "easy_side" action stores 1 or 0.
				bool _is_easy_side = _boma.lobjGet(new object[] {"SN", sn, "EASY", "SIDE"}, ref _easy_side_data) && _easy_side_data == 0 ? false : true;
				easy_side_chk.Checked = _is_easy_side;

				// Sent on every redraw, to the base window found from this control.
				IntPtr ebh = getBaseHandle(this);
				SendMessage(ebh, 0x403, 0, "");
			}

			DtaFilePointer.close(ref _doma);
			DtaFilePointer.close(ref _boma);

			this.m_defaults_is_running = false;
		}

		/// <summary>
		/// A layer may take a resin only when snr is above 0 and it and both neighbours snr-1 and
		/// snr+1 exist with a MAT other than SPACE. Example: with three layers 0, 1, 2 none of
		/// which is SPACE, only layer 1 qualifies; if layer 2 were SPACE, layer 1 would not. A null
		/// item allows nothing.
		/// </summary>
		public static bool cysator_panel_resin_enable(int snr, di sn_data)
		{
			if(sn_data == null)
				return false;
			string _gf = "";
			// _gf is reused for all three reads; each check uses the value just read because a
			// failed get makes its && false first.
			bool _is_mat = sn_data.get(new object[] {snr, "MAT"}, ref _gf) && "SPACE" != _gf;
			bool _has_prev = 0 < snr;
			bool _is_prev_mat = sn_data.get(new object[] {snr - 1, "MAT"}, ref _gf) && "SPACE" != _gf;
			// The next layer must exist as an item; its MAT is then checked separately.
			bool _has_next = sn_data != null && sn_data.get(snr + 1) != null;
			bool _is_next_mat = sn_data.get(new object[] {snr + 1, "MAT"}, ref _gf) && "SPACE" != _gf;

			return _is_mat && _has_prev && _is_prev_mat && _has_next && _is_next_mat;
		}

		/// <summary>
		/// Removes the resin and its name suffix from every layer that no longer meets
		/// cysator_panel_resin_enable, for example after a layer next to it was turned into SPACE.
		/// </summary>
		public static void cysator_panel_resin_enable_chk(di sn_data)
		{
			// Keys are cast to int, so every top-level key of sn_data must be a layer number. Only
			// layers with a stored RESIN are checked; the rest stay untouched.
			if(sn_data == null)
				return;
			object[] key_lst = new object[0];
			sn_data.getKeyList(ref key_lst);
			foreach(object obj in key_lst)
			{
				int _snr = (int)obj;
				string _s = "";

				if(sn_data.get(new object[] {_snr, "RESIN"}, ref _s))
				{
					if(!cysator_panel_resin_enable(_snr, sn_data))
					{
						sn_data.set(new object[] {_snr, "RESIN"}, null);
						sn_data.set(new object[] {_snr, "GEN", "SUFFIX"}, null);
					}
				}
			}
		}

		/// <summary>
		/// Disposes the component container when present, then lets the base class dispose the
		/// child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.gb1 = new System.Windows.Forms.GroupBox();
			this.is_chamfer_lbl2 = new System.Windows.Forms.Label();
			this.is_chamfer2_chk = new System.Windows.Forms.CheckBox();
			this.is_chamfer1_chk = new System.Windows.Forms.CheckBox();
			this.is_chamfer_lbl1 = new System.Windows.Forms.Label();
			this.chamfer_tb = new SolriNia.Controls.cplTextBox();
			this.is_edge_chk = new System.Windows.Forms.CheckBox();
			this.edge_ang_tb = new SolriNia.Controls.cplTextBox();
			this.edge_cb = new System.Windows.Forms.ComboBox();
			this.edge_edit_btn = new System.Windows.Forms.Button();
			this.gb2 = new System.Windows.Forms.GroupBox();
			this.lbl4 = new System.Windows.Forms.Label();
			this.is_coat_r_chk = new System.Windows.Forms.CheckBox();
			this.coat_r_cb = new System.Windows.Forms.ComboBox();
			this.coat_r_edit_btn = new System.Windows.Forms.Button();
			this.lbl3 = new System.Windows.Forms.Label();
			this.is_coat_w_chk = new System.Windows.Forms.CheckBox();
			this.coat_w_cb = new System.Windows.Forms.ComboBox();
			this.coat_w_edit_btn = new System.Windows.Forms.Button();
			this.gb3 = new System.Windows.Forms.GroupBox();
			this.insulation_btn = new System.Windows.Forms.Button();
			this.is_ins_chk = new System.Windows.Forms.CheckBox();
			this.is_fill_chk = new System.Windows.Forms.CheckBox();
			this.fill_cb = new System.Windows.Forms.ComboBox();
			this.fill_edit_btn = new System.Windows.Forms.Button();
			this.gb4 = new System.Windows.Forms.GroupBox();
			this.is_seal_chk = new System.Windows.Forms.CheckBox();
			this.seal_cb = new System.Windows.Forms.ComboBox();
			this.seal_edit_btn = new System.Windows.Forms.Button();
			this.gb5 = new System.Windows.Forms.GroupBox();
			this.is_resin_chk = new System.Windows.Forms.CheckBox();
			this.resin_cb = new System.Windows.Forms.ComboBox();
			this.resin_edit_btn = new System.Windows.Forms.Button();
			this.gb6 = new System.Windows.Forms.GroupBox();
			this.is_easy_chk = new System.Windows.Forms.CheckBox();
			this.easy_side_chk = new System.Windows.Forms.CheckBox();
			this.easy_obj_btn = new System.Windows.Forms.Button();
			this.sn_lst_dgv = new SolriNia.Controls.CplDataGridView();
			this.is_chamfer_lbl = new System.Windows.Forms.Label();
			this.gb1.SuspendLayout();
			this.gb2.SuspendLayout();
			this.gb3.SuspendLayout();
			this.gb4.SuspendLayout();
			this.gb5.SuspendLayout();
			this.gb6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sn_lst_dgv)).BeginInit();
			this.SuspendLayout();
			// 
			// lbl2
			// 
			this.lbl2.AutoSize = true;
			this.lbl2.Location = new System.Drawing.Point(11, 128);
			this.lbl2.Name = "lbl2";
			this.lbl2.Size = new System.Drawing.Size(35, 13);
			this.lbl2.TabIndex = 2;
			this.lbl2.Text = "Raum";
			// 
			// lbl1
			// 
			this.lbl1.AutoSize = true;
			this.lbl1.Location = new System.Drawing.Point(11, 5);
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size(39, 13);
			this.lbl1.TabIndex = 0;
			this.lbl1.Text = "Wetter";
			// 
			// gb1
			// 
			this.gb1.Controls.Add(this.is_chamfer_lbl);
			this.gb1.Controls.Add(this.is_chamfer_lbl2);
			this.gb1.Controls.Add(this.is_chamfer2_chk);
			this.gb1.Controls.Add(this.is_chamfer1_chk);
			this.gb1.Controls.Add(this.is_chamfer_lbl1);
			this.gb1.Controls.Add(this.chamfer_tb);
			this.gb1.Controls.Add(this.is_edge_chk);
			this.gb1.Controls.Add(this.edge_ang_tb);
			this.gb1.Controls.Add(this.edge_cb);
			this.gb1.Controls.Add(this.edge_edit_btn);
			this.gb1.Location = new System.Drawing.Point(6, 147);
			this.gb1.Name = "gb1";
			this.gb1.Size = new System.Drawing.Size(395, 83);
			this.gb1.TabIndex = 3;
			this.gb1.TabStop = false;
			this.gb1.Text = "Kantenbearbeitung";
			// 
			// is_chamfer_lbl2
			// 
			this.is_chamfer_lbl2.AutoSize = true;
			this.is_chamfer_lbl2.Location = new System.Drawing.Point(176, 63);
			this.is_chamfer_lbl2.Name = "is_chamfer_lbl2";
			this.is_chamfer_lbl2.Size = new System.Drawing.Size(35, 13);
			this.is_chamfer_lbl2.TabIndex = 8;
			this.is_chamfer_lbl2.Text = "Raum";
			// 
			// is_chamfer2_chk
			// 
			this.is_chamfer2_chk.AutoSize = true;
			this.is_chamfer2_chk.Location = new System.Drawing.Point(249, 63);
			this.is_chamfer2_chk.Name = "is_chamfer2_chk";
			this.is_chamfer2_chk.Size = new System.Drawing.Size(15, 14);
			this.is_chamfer2_chk.TabIndex = 7;
			this.is_chamfer2_chk.UseVisualStyleBackColor = true;
			this.is_chamfer2_chk.CheckedChanged += new System.EventHandler(this.is_chamfer2_chk_CheckedChanged);
			// 
			// is_chamfer1_chk
			// 
			this.is_chamfer1_chk.AutoSize = true;
			this.is_chamfer1_chk.Location = new System.Drawing.Point(249, 45);
			this.is_chamfer1_chk.Name = "is_chamfer1_chk";
			this.is_chamfer1_chk.Size = new System.Drawing.Size(15, 14);
			this.is_chamfer1_chk.TabIndex = 6;
			this.is_chamfer1_chk.UseVisualStyleBackColor = true;
			this.is_chamfer1_chk.CheckedChanged += new System.EventHandler(this.is_chamfer1_chk_CheckedChanged);
			// 
			// is_chamfer_lbl1
			// 
			this.is_chamfer_lbl1.AutoSize = true;
			this.is_chamfer_lbl1.Location = new System.Drawing.Point(176, 45);
			this.is_chamfer_lbl1.Name = "is_chamfer_lbl1";
			this.is_chamfer_lbl1.Size = new System.Drawing.Size(39, 13);
			this.is_chamfer_lbl1.TabIndex = 4;
			this.is_chamfer_lbl1.Text = "Wetter";
			// 
			// chamfer_tb
			// 
			this.chamfer_tb.Location = new System.Drawing.Point(295, 49);
			this.chamfer_tb.Name = "chamfer_tb";
			this.chamfer_tb.Size = new System.Drawing.Size(95, 20);
			this.chamfer_tb.TabIndex = 5;
			this.chamfer_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.chamfer_tb.Validating += new System.ComponentModel.CancelEventHandler(this.chamfer_tb_Validating);
			// 
			// is_edge_chk
			// 
			this.is_edge_chk.AutoSize = true;
			this.is_edge_chk.Location = new System.Drawing.Point(24, 21);
			this.is_edge_chk.Name = "is_edge_chk";
			this.is_edge_chk.Size = new System.Drawing.Size(15, 14);
			this.is_edge_chk.TabIndex = 0;
			this.is_edge_chk.UseVisualStyleBackColor = true;
			this.is_edge_chk.CheckedChanged += new System.EventHandler(this.is_edge_chk_CheckedChanged);
			// 
			// edge_ang_tb
			// 
			this.edge_ang_tb.Location = new System.Drawing.Point(295, 19);
			this.edge_ang_tb.Name = "edge_ang_tb";
			this.edge_ang_tb.Size = new System.Drawing.Size(95, 20);
			this.edge_ang_tb.TabIndex = 3;
			this.edge_ang_tb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.edge_ang_tb.Validating += new System.ComponentModel.CancelEventHandler(this.edge_ang_tb_Validating);
			// 
			// edge_cb
			// 
			this.edge_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.edge_cb.FormattingEnabled = true;
			this.edge_cb.Location = new System.Drawing.Point(101, 16);
			this.edge_cb.Name = "edge_cb";
			this.edge_cb.Size = new System.Drawing.Size(142, 21);
			this.edge_cb.TabIndex = 1;
			this.edge_cb.Tag = "";
			this.edge_cb.SelectedIndexChanged += new System.EventHandler(this.edge_cb_SelectedIndexChanged);
			// 
			// edge_edit_btn
			// 
			this.edge_edit_btn.Location = new System.Drawing.Point(249, 16);
			this.edge_edit_btn.Name = "edge_edit_btn";
			this.edge_edit_btn.Size = new System.Drawing.Size(40, 23);
			this.edge_edit_btn.TabIndex = 2;
			this.edge_edit_btn.Tag = "";
			this.edge_edit_btn.Text = "...";
			this.edge_edit_btn.UseVisualStyleBackColor = true;
			this.edge_edit_btn.Click += new System.EventHandler(this.edge_edit_btn_Click);
			// 
			// gb2
			// 
			this.gb2.Controls.Add(this.lbl4);
			this.gb2.Controls.Add(this.is_coat_r_chk);
			this.gb2.Controls.Add(this.coat_r_cb);
			this.gb2.Controls.Add(this.coat_r_edit_btn);
			this.gb2.Controls.Add(this.lbl3);
			this.gb2.Controls.Add(this.is_coat_w_chk);
			this.gb2.Controls.Add(this.coat_w_cb);
			this.gb2.Controls.Add(this.coat_w_edit_btn);
			this.gb2.Location = new System.Drawing.Point(6, 236);
			this.gb2.Name = "gb2";
			this.gb2.Size = new System.Drawing.Size(395, 74);
			this.gb2.TabIndex = 4;
			this.gb2.TabStop = false;
			this.gb2.Text = "Beschichtung";
			// 
			// lbl4
			// 
			this.lbl4.AutoSize = true;
			this.lbl4.Location = new System.Drawing.Point(20, 47);
			this.lbl4.Name = "lbl4";
			this.lbl4.Size = new System.Drawing.Size(35, 13);
			this.lbl4.TabIndex = 4;
			this.lbl4.Text = "Raum";
			// 
			// is_coat_r_chk
			// 
			this.is_coat_r_chk.AutoSize = true;
			this.is_coat_r_chk.Location = new System.Drawing.Point(100, 47);
			this.is_coat_r_chk.Name = "is_coat_r_chk";
			this.is_coat_r_chk.Size = new System.Drawing.Size(15, 14);
			this.is_coat_r_chk.TabIndex = 5;
			this.is_coat_r_chk.UseVisualStyleBackColor = true;
			this.is_coat_r_chk.CheckedChanged += new System.EventHandler(this.is_coat_r_chk_CheckedChanged);
			// 
			// coat_r_cb
			// 
			this.coat_r_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.coat_r_cb.FormattingEnabled = true;
			this.coat_r_cb.Location = new System.Drawing.Point(155, 44);
			this.coat_r_cb.Name = "coat_r_cb";
			this.coat_r_cb.Size = new System.Drawing.Size(142, 21);
			this.coat_r_cb.TabIndex = 6;
			this.coat_r_cb.Tag = "";
			this.coat_r_cb.SelectedIndexChanged += new System.EventHandler(this.coat_r_cb_SelectedIndexChanged);
			// 
			// coat_r_edit_btn
			// 
			this.coat_r_edit_btn.Location = new System.Drawing.Point(348, 42);
			this.coat_r_edit_btn.Name = "coat_r_edit_btn";
			this.coat_r_edit_btn.Size = new System.Drawing.Size(40, 23);
			this.coat_r_edit_btn.TabIndex = 7;
			this.coat_r_edit_btn.Tag = "";
			this.coat_r_edit_btn.Text = "...";
			this.coat_r_edit_btn.UseVisualStyleBackColor = true;
			this.coat_r_edit_btn.Click += new System.EventHandler(this.coat_r_edit_btn_Click);
			// 
			// lbl3
			// 
			this.lbl3.AutoSize = true;
			this.lbl3.Location = new System.Drawing.Point(20, 20);
			this.lbl3.Name = "lbl3";
			this.lbl3.Size = new System.Drawing.Size(39, 13);
			this.lbl3.TabIndex = 0;
			this.lbl3.Text = "Wetter";
			// 
			// is_coat_w_chk
			// 
			this.is_coat_w_chk.AutoSize = true;
			this.is_coat_w_chk.Location = new System.Drawing.Point(100, 20);
			this.is_coat_w_chk.Name = "is_coat_w_chk";
			this.is_coat_w_chk.Size = new System.Drawing.Size(15, 14);
			this.is_coat_w_chk.TabIndex = 1;
			this.is_coat_w_chk.UseVisualStyleBackColor = true;
			this.is_coat_w_chk.CheckedChanged += new System.EventHandler(this.is_coat_w_chk_CheckedChanged);
			// 
			// coat_w_cb
			// 
			this.coat_w_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.coat_w_cb.FormattingEnabled = true;
			this.coat_w_cb.Location = new System.Drawing.Point(156, 17);
			this.coat_w_cb.Name = "coat_w_cb";
			this.coat_w_cb.Size = new System.Drawing.Size(142, 21);
			this.coat_w_cb.TabIndex = 2;
			this.coat_w_cb.Tag = "";
			this.coat_w_cb.SelectedIndexChanged += new System.EventHandler(this.coat_w_cb_SelectedIndexChanged);
			// 
			// coat_w_edit_btn
			// 
			this.coat_w_edit_btn.Location = new System.Drawing.Point(348, 15);
			this.coat_w_edit_btn.Name = "coat_w_edit_btn";
			this.coat_w_edit_btn.Size = new System.Drawing.Size(40, 23);
			this.coat_w_edit_btn.TabIndex = 3;
			this.coat_w_edit_btn.Tag = "";
			this.coat_w_edit_btn.Text = "...";
			this.coat_w_edit_btn.UseVisualStyleBackColor = true;
			this.coat_w_edit_btn.Click += new System.EventHandler(this.coat_w_edit_btn_Click);
			// 
			// gb3
			// 
			this.gb3.Controls.Add(this.insulation_btn);
			this.gb3.Controls.Add(this.is_ins_chk);
			this.gb3.Controls.Add(this.is_fill_chk);
			this.gb3.Controls.Add(this.fill_cb);
			this.gb3.Controls.Add(this.fill_edit_btn);
			this.gb3.Location = new System.Drawing.Point(6, 316);
			this.gb3.Name = "gb3";
			this.gb3.Size = new System.Drawing.Size(395, 63);
			this.gb3.TabIndex = 5;
			this.gb3.TabStop = false;
			this.gb3.Text = "Füllung";
			// 
			// insulation_btn
			// 
			this.insulation_btn.Location = new System.Drawing.Point(156, 36);
			this.insulation_btn.Name = "insulation_btn";
			this.insulation_btn.Size = new System.Drawing.Size(142, 23);
			this.insulation_btn.TabIndex = 4;
			this.insulation_btn.Tag = "";
			this.insulation_btn.Text = "Dämmung";
			this.insulation_btn.UseVisualStyleBackColor = true;
			this.insulation_btn.Click += new System.EventHandler(this.insulation_btn_Click);
			// 
			// is_ins_chk
			// 
			this.is_ins_chk.AutoSize = true;
			this.is_ins_chk.Location = new System.Drawing.Point(100, 41);
			this.is_ins_chk.Name = "is_ins_chk";
			this.is_ins_chk.Size = new System.Drawing.Size(15, 14);
			this.is_ins_chk.TabIndex = 3;
			this.is_ins_chk.UseVisualStyleBackColor = true;
			this.is_ins_chk.CheckedChanged += new System.EventHandler(this.is_ins_chk_CheckedChanged);
			// 
			// is_fill_chk
			// 
			this.is_fill_chk.AutoSize = true;
			this.is_fill_chk.Location = new System.Drawing.Point(100, 14);
			this.is_fill_chk.Name = "is_fill_chk";
			this.is_fill_chk.Size = new System.Drawing.Size(15, 14);
			this.is_fill_chk.TabIndex = 0;
			this.is_fill_chk.UseVisualStyleBackColor = true;
			this.is_fill_chk.CheckedChanged += new System.EventHandler(this.is_fill_chk_CheckedChanged);
			// 
			// fill_cb
			// 
			this.fill_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fill_cb.FormattingEnabled = true;
			this.fill_cb.Location = new System.Drawing.Point(156, 11);
			this.fill_cb.Name = "fill_cb";
			this.fill_cb.Size = new System.Drawing.Size(142, 21);
			this.fill_cb.TabIndex = 1;
			this.fill_cb.Tag = "";
			this.fill_cb.SelectedIndexChanged += new System.EventHandler(this.fill_cb_SelectedIndexChanged);
			// 
			// fill_edit_btn
			// 
			this.fill_edit_btn.Location = new System.Drawing.Point(348, 9);
			this.fill_edit_btn.Name = "fill_edit_btn";
			this.fill_edit_btn.Size = new System.Drawing.Size(40, 23);
			this.fill_edit_btn.TabIndex = 2;
			this.fill_edit_btn.Tag = "";
			this.fill_edit_btn.Text = "...";
			this.fill_edit_btn.UseVisualStyleBackColor = true;
			this.fill_edit_btn.Click += new System.EventHandler(this.fill_edit_btn_Click);
			// 
			// gb4
			// 
			this.gb4.Controls.Add(this.is_seal_chk);
			this.gb4.Controls.Add(this.seal_cb);
			this.gb4.Controls.Add(this.seal_edit_btn);
			this.gb4.Location = new System.Drawing.Point(6, 385);
			this.gb4.Name = "gb4";
			this.gb4.Size = new System.Drawing.Size(395, 40);
			this.gb4.TabIndex = 6;
			this.gb4.TabStop = false;
			this.gb4.Text = "Randverbund";
			// 
			// is_seal_chk
			// 
			this.is_seal_chk.AutoSize = true;
			this.is_seal_chk.Location = new System.Drawing.Point(100, 14);
			this.is_seal_chk.Name = "is_seal_chk";
			this.is_seal_chk.Size = new System.Drawing.Size(15, 14);
			this.is_seal_chk.TabIndex = 0;
			this.is_seal_chk.UseVisualStyleBackColor = true;
			this.is_seal_chk.CheckedChanged += new System.EventHandler(this.is_seal_chk_CheckedChanged);
			// 
			// seal_cb
			// 
			this.seal_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.seal_cb.FormattingEnabled = true;
			this.seal_cb.Location = new System.Drawing.Point(156, 11);
			this.seal_cb.Name = "seal_cb";
			this.seal_cb.Size = new System.Drawing.Size(142, 21);
			this.seal_cb.TabIndex = 1;
			this.seal_cb.Tag = "";
			this.seal_cb.SelectedIndexChanged += new System.EventHandler(this.seal_cb_SelectedIndexChanged);
			// 
			// seal_edit_btn
			// 
			this.seal_edit_btn.Location = new System.Drawing.Point(349, 11);
			this.seal_edit_btn.Name = "seal_edit_btn";
			this.seal_edit_btn.Size = new System.Drawing.Size(40, 23);
			this.seal_edit_btn.TabIndex = 2;
			this.seal_edit_btn.Tag = "";
			this.seal_edit_btn.Text = "...";
			this.seal_edit_btn.UseVisualStyleBackColor = true;
			this.seal_edit_btn.Click += new System.EventHandler(this.seal_edit_btn_Click);
			// 
			// gb5
			// 
			this.gb5.Controls.Add(this.is_resin_chk);
			this.gb5.Controls.Add(this.resin_cb);
			this.gb5.Controls.Add(this.resin_edit_btn);
			this.gb5.Location = new System.Drawing.Point(6, 431);
			this.gb5.Name = "gb5";
			this.gb5.Size = new System.Drawing.Size(395, 40);
			this.gb5.TabIndex = 7;
			this.gb5.TabStop = false;
			this.gb5.Text = "Verbundschicht";
			// 
			// is_resin_chk
			// 
			this.is_resin_chk.AutoSize = true;
			this.is_resin_chk.Location = new System.Drawing.Point(101, 14);
			this.is_resin_chk.Name = "is_resin_chk";
			this.is_resin_chk.Size = new System.Drawing.Size(15, 14);
			this.is_resin_chk.TabIndex = 0;
			this.is_resin_chk.UseVisualStyleBackColor = true;
			this.is_resin_chk.CheckedChanged += new System.EventHandler(this.is_resin_chk_CheckedChanged);
			// 
			// resin_cb
			// 
			this.resin_cb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.resin_cb.FormattingEnabled = true;
			this.resin_cb.Location = new System.Drawing.Point(156, 11);
			this.resin_cb.Name = "resin_cb";
			this.resin_cb.Size = new System.Drawing.Size(142, 21);
			this.resin_cb.TabIndex = 1;
			this.resin_cb.Tag = "";
			this.resin_cb.SelectedIndexChanged += new System.EventHandler(this.resin_cb_SelectedIndexChanged);
			// 
			// resin_edit_btn
			// 
			this.resin_edit_btn.Location = new System.Drawing.Point(350, 11);
			this.resin_edit_btn.Name = "resin_edit_btn";
			this.resin_edit_btn.Size = new System.Drawing.Size(40, 23);
			this.resin_edit_btn.TabIndex = 2;
			this.resin_edit_btn.Tag = "";
			this.resin_edit_btn.Text = "...";
			this.resin_edit_btn.UseVisualStyleBackColor = true;
			this.resin_edit_btn.Click += new System.EventHandler(this.resin_edit_btn_Click);
			// 
			// gb6
			// 
			this.gb6.Controls.Add(this.is_easy_chk);
			this.gb6.Controls.Add(this.easy_side_chk);
			this.gb6.Controls.Add(this.easy_obj_btn);
			this.gb6.Location = new System.Drawing.Point(6, 477);
			this.gb6.Name = "gb6";
			this.gb6.Size = new System.Drawing.Size(395, 40);
			this.gb6.TabIndex = 8;
			this.gb6.TabStop = false;
			this.gb6.Text = "Kantung";
			// 
			// is_easy_chk
			// 
			this.is_easy_chk.AutoSize = true;
			this.is_easy_chk.Location = new System.Drawing.Point(23, 17);
			this.is_easy_chk.Name = "is_easy_chk";
			this.is_easy_chk.Size = new System.Drawing.Size(15, 14);
			this.is_easy_chk.TabIndex = 0;
			this.is_easy_chk.UseVisualStyleBackColor = true;
			this.is_easy_chk.CheckedChanged += new System.EventHandler(this.is_easy_chk_CheckedChanged);
			// 
			// easy_side_chk
			// 
			this.easy_side_chk.AutoSize = true;
			this.easy_side_chk.Location = new System.Drawing.Point(101, 17);
			this.easy_side_chk.Name = "easy_side_chk";
			this.easy_side_chk.Size = new System.Drawing.Size(91, 17);
			this.easy_side_chk.TabIndex = 1;
			this.easy_side_chk.Text = "Aufsichtsseite";
			this.easy_side_chk.UseVisualStyleBackColor = true;
			this.easy_side_chk.CheckedChanged += new System.EventHandler(this.easy_side_chk_CheckedChanged);
			// 
			// easy_obj_btn
			// 
			this.easy_obj_btn.Location = new System.Drawing.Point(350, 12);
			this.easy_obj_btn.Name = "easy_obj_btn";
			this.easy_obj_btn.Size = new System.Drawing.Size(40, 23);
			this.easy_obj_btn.TabIndex = 2;
			this.easy_obj_btn.Tag = "";
			this.easy_obj_btn.Text = "...";
			this.easy_obj_btn.UseVisualStyleBackColor = true;
			this.easy_obj_btn.Click += new System.EventHandler(this.easy_obj_btn_Click);
			// 
			// sn_lst_dgv
			// 
			this.sn_lst_dgv.AllowUserToAddRows = false;
			this.sn_lst_dgv.AllowUserToDeleteRows = false;
			this.sn_lst_dgv.AllowUserToResizeRows = false;
			this.sn_lst_dgv.BackgroundColor = System.Drawing.SystemColors.Window;
			this.sn_lst_dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.sn_lst_dgv.Location = new System.Drawing.Point(14, 22);
			this.sn_lst_dgv.MultiSelect = false;
			this.sn_lst_dgv.Name = "sn_lst_dgv";
			this.sn_lst_dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.sn_lst_dgv.Size = new System.Drawing.Size(386, 97);
			this.sn_lst_dgv.TabIndex = 1;
			this.sn_lst_dgv.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.sn_lst_dgv_RowEnter);
			// 
			// is_chamfer_lbl
			// 
			this.is_chamfer_lbl.AutoSize = true;
			this.is_chamfer_lbl.Location = new System.Drawing.Point(99, 52);
			this.is_chamfer_lbl.Name = "is_chamfer_lbl";
			this.is_chamfer_lbl.Size = new System.Drawing.Size(30, 13);
			this.is_chamfer_lbl.TabIndex = 9;
			this.is_chamfer_lbl.Text = "Fase";
			// 
			// CysatorPanelEditExtendCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sn_lst_dgv);
			this.Controls.Add(this.gb6);
			this.Controls.Add(this.gb5);
			this.Controls.Add(this.gb4);
			this.Controls.Add(this.gb3);
			this.Controls.Add(this.gb2);
			this.Controls.Add(this.gb1);
			this.Controls.Add(this.lbl2);
			this.Controls.Add(this.lbl1);
			this.Name = "CysatorPanelEditExtendCtrl";
			this.Size = new System.Drawing.Size(410, 527);
			this.gb1.ResumeLayout(false);
			this.gb1.PerformLayout();
			this.gb2.ResumeLayout(false);
			this.gb2.PerformLayout();
			this.gb3.ResumeLayout(false);
			this.gb3.PerformLayout();
			this.gb4.ResumeLayout(false);
			this.gb4.PerformLayout();
			this.gb5.ResumeLayout(false);
			this.gb5.PerformLayout();
			this.gb6.ResumeLayout(false);
			this.gb6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.sn_lst_dgv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// lbl1, lbl2 and the chamfer labels get their texts from setRscMAP during CtrlInit; the
		/// texts set in InitializeComponent only show until then.
		/// </summary>
		private Label lbl2;
		private Label lbl1;
		private GroupBox gb1;
		private Label is_chamfer_lbl1;
		/// <summary>
		/// Float input with the panel's base unit, set in CtrlInit; read and re-set by the
		/// "chamfer" action.
		/// </summary>
		private SolriNia.Controls.cplTextBox chamfer_tb;
		private CheckBox is_edge_chk;
		/// <summary>
		/// Angle input with precision 1; shown empty while the edge option is off.
		/// </summary>
		private SolriNia.Controls.cplTextBox edge_ang_tb;
		/// <summary>
		/// Items are index-aligned with the EDGE config key list, which the "edge" action relies
		/// on.
		/// </summary>
		private ComboBox edge_cb;
		private Button edge_edit_btn;
		private GroupBox gb2;
		private Label lbl4;
		private CheckBox is_coat_r_chk;
		private ComboBox coat_r_cb;
		private Button coat_r_edit_btn;
		private Label lbl3;
		private CheckBox is_coat_w_chk;
		private ComboBox coat_w_cb;
		private Button coat_w_edit_btn;
		private GroupBox gb3;
		private CheckBox is_ins_chk;
		private CheckBox is_fill_chk;
		private ComboBox fill_cb;
		private Button fill_edit_btn;
		private GroupBox gb4;
		private CheckBox is_seal_chk;
		/// <summary>
		/// Items follow the SEAL config keys, minus SEAL outside SPACE layers, index for index.
		/// </summary>
		private ComboBox seal_cb;
		private Button seal_edit_btn;
		private Button insulation_btn;
		private GroupBox gb5;
		private CheckBox is_resin_chk;
		private ComboBox resin_cb;
		private Button resin_edit_btn;
		private GroupBox gb6;
		private CheckBox is_easy_chk;
		private CheckBox easy_side_chk;
		private Button easy_obj_btn;
		/// <summary>
		/// Two read-only columns, layer and material; entering a row selects the current layer
		/// through RowEnter.
		/// </summary>
		private SolriNia.Controls.CplDataGridView sn_lst_dgv;
		/// <summary>
		/// is_chamfer1_chk and is_chamfer2_chk mirror bits 1 and 2 of CHAMFER_FLAG.
		/// </summary>
		private CheckBox is_chamfer2_chk;
		private CheckBox is_chamfer1_chk;
		private Label is_chamfer_lbl2;
		private Label is_chamfer_lbl;
		#endregion
	}
}
