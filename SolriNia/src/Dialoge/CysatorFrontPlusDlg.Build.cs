/*
 * Routes the dialog's control events to keyword-driven action methods, switches the tab mode, and
 * runs the build tab. On the build tab you list the bindings stored in the current build object,
 * add or remove them, edit their position and count, and redraw everything. Shared state lives in
 * configuration keys under "*FRONT*" ("MODE", "BUILD", "ACT_LOT") and "*BUILD_MAP*". While
 * defaults0 and buildDefaults refill controls they set m_defaults_is_running, and action0 and
 * buildAction return at once while it is set. That way, change events raised by the refill cannot
 * start another action. Every change in buildAction ends with a call to buildDefaults, which
 * re-reads the stored data and redraws.
 */
#region Imports
using System;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Basics;
using SolriNia.Controls;
using SolriNia.Dialoge;
#endregion

namespace SolriNia.Dialoge
{
	///<summary>Dialog-Klasse CysatorFrontPlusDlg.</summary>
	public partial class CysatorFrontPlusDlg : CplForm
	{
		/// <summary>
		/// Each handler passes one fixed key string to its tab's action method, and that key alone
		/// tells the actions apart.
		/// </summary>
		void glazingEditTransomTabBtn_Click(object sender, EventArgs e)
		{
			transomAction("glazingEdit");
		}

		void barPrefixTransomTabTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Validating also fires when focus leaves a box that was never edited, so the action
			// runs only when the box reports Modified.
			if ( ((cplTextBox) sender).Modified ) transomAction("barPrefix");
		}

		void glazingPrefixTransomTabTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ((cplTextBox) sender).Modified ) transomAction("glazingPrefix");
		}

		void receptorTypeLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			receptorAction("receptorType");
		}

		void isBarReceptorTabChk_CheckedChanged(object sender, EventArgs e)
		{
			receptorAction("isBar");
		}

		void barEditReceptorTabBtn_Click(object sender, EventArgs e)
		{
			receptorAction("barEdit");
		}

		void barPrefixReceptorTabTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ((cplTextBox) sender).Modified ) receptorAction("barPrefix");
		}

		/// <summary>
		/// Join-tab handlers. The key names the control that changed.
		/// </summary>
		void barTypeCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("barType");
		}

		void joinTypeCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("joinType");
		}

		void contLstCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("contLst");
		}

		void isContBgrChk_CheckedChanged(object sender, EventArgs e)
		{
			joinAction("isContBgr");
		}

		void adjLstCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("adjLst");
		}

		void isAdjBgrChk_CheckedChanged(object sender, EventArgs e)
		{
			joinAction("isAdjBgr");
		}

		void cutLstLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("cutLst");
		}

		void wChk_CheckedChanged(object sender, EventArgs e)
		{
			joinAction("w");
		}
		
		void dist1Tb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ((cplTextBox) sender).Modified ) joinAction("dist1");
		}

		void mode1Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("mode1");
		}

		void notch1Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("notch1");
		}

		/// <summary>
		/// Radio handlers send single-character keys rather than control names: s2Radio sends "/",
		/// g2Radio sends "&lt;" and _0Radio sends "0".
		/// </summary>
		void zRadio_Click(object sender, EventArgs e)
		{
			joinAction("Z");
		}

		void sRadio_Click(object sender, EventArgs e)
		{
			joinAction("S");
		}

		void xRadio_Click(object sender, EventArgs e)
		{
			joinAction("X");
		}

		void _0Radio_Click(object sender, EventArgs e)
		{
			joinAction("0");
		}

		void _1Radio_Click(object sender, EventArgs e)
		{
			joinAction("1");
		}

		void gRadio_Click(object sender, EventArgs e)
		{
			joinAction("G");
		}

		void s2Radio_Click(object sender, EventArgs e)
		{
			joinAction("/");
		}

		void g2Radio_Click(object sender, EventArgs e)
		{
			joinAction("<");
		}

		void nRadio_Click(object sender, EventArgs e)
		{
			joinAction("N");
		}

		void dist0Tb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ((cplTextBox) sender).Modified ) joinAction("dist0");
		}

		void mode0Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("mode0");
		}

		void notch0Cb_SelectedIndexChanged(object sender, EventArgs e)
		{
			joinAction("notch0");
		}
		
		void joinEditBtn_Click(object sender, EventArgs e)
		{
			joinAction("joinEdit");
		}

		/// <summary>
		/// Panel-tab handlers forward to panelAction.
		/// </summary>
		void infillsLb_SelectedIndexChanged(object sender, EventArgs e)
		{
			panelAction("infills");
		}

		void isPanelChk_CheckedChanged(object sender, EventArgs e)
		{
			panelAction("isPanel");
		}

		void panEditBtn_Click(object sender, EventArgs e)
		{
			panelAction("panEdit");
		}

		void auditBtn_Click(object sender, EventArgs e)
		{
			panelAction("audit");
		}

		void panelPrefixTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ((cplTextBox) sender).Modified ) panelAction("panelPrefix");
		}

		void framePrefixTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ((cplTextBox) sender).Modified ) panelAction("framePrefix");
		}

		/// <summary>
		/// Admin-tab handlers forward to adminAction.
		/// </summary>
		void restoreBtn_Click(object sender, EventArgs e)
		{
			adminAction("restore");
		}

		void saveBtn_Click(object sender, EventArgs e)
		{
			adminAction("save");
		}

		void importBtn_Click(object sender, EventArgs e)
		{
			adminAction("import");
		}

		void libBtn_Click(object sender, EventArgs e)
		{
			adminAction("lib");
		}

		void ateBtn_Click(object sender, EventArgs e)
		{
			adminAction("ate");
		}

		void objectBtn_Click(object sender, EventArgs e)
		{
			adminAction("object");
		}

		void presetBtn_Click(object sender, EventArgs e)
		{
			adminAction("preset");
		}

		void presetRemBtn_Click(object sender, EventArgs e)
		{
			adminAction("presetRem");
		}

		void resetBtn_Click(object sender, EventArgs e)
		{
			adminAction("reset");
		}
		void countryCb_SelectedIndexChanged(object sender, EventArgs e)
		{
			adminAction("country");
		}

		void labelEditBtn_Click(object sender, EventArgs e)
		{
			adminAction("labelEdit");
		}

		void labelTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ((cplTextBox) sender).Modified ) adminAction("label");
		}

		void orderTb_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if ( ((cplTextBox) sender).Modified ) adminAction("order");
		}

		/// <summary>
		/// On "tabChange", stores the selected tab's mode and then refills that tab. The mode is
		/// written first because buildDefaults reads "*FRONT*"/"MODE" back to pass it to
		/// imageFront. The join tab calls joinDefaults0 instead of defaults0.
		/// </summary>
		void action0(string key)
		{
			// This return also skips zoomExtents, so events raised during a refill do not rezoom
			// the image.
			if ( m_defaults_is_running ) return;
			if ( key == "tabChange" )
				{
				if ( TabCtrl.SelectedTab == projectTab )
					{
					Main.cfgSet(new object[] {"*FRONT*", "MODE"}, "PROJECT");
					defaults0();
					buildDefaults();
					}
				else if ( TabCtrl.SelectedTab == mullionTab )
					{
					Main.cfgSet(new object[] {"*FRONT*", "MODE"}, "MULLION");
					defaults0();
					mullionDefaults();
					}
				else if ( TabCtrl.SelectedTab == transomTab )
					{
					Main.cfgSet(new object[] {"*FRONT*", "MODE"}, "TRANSOM");
					defaults0();
					transomDefaults();
					}
				else if ( TabCtrl.SelectedTab == receptorTab )
					{
					Main.cfgSet(new object[] {"*FRONT*", "MODE"}, "RECEPTOR");
					defaults0();
					receptorDefaults();
					}
				else if ( TabCtrl.SelectedTab == joinTab )
					{
					Main.cfgSet(new object[] {"*FRONT*", "MODE"}, "JOIN");
					joinDefaults0();
					joinDefaults();
					}
				else if ( TabCtrl.SelectedTab == panelTab )
					{
					Main.cfgSet(new object[] {"*FRONT*", "MODE"}, "PANEL");
					defaults0();
					panelDefaults();
					}
				else
					if ( TabCtrl.SelectedTab == adminTab )
					{
					Main.cfgSet(new object[] {"*FRONT*", "MODE"}, "ADMIN");
					defaults0();
					adminDefaults();
					}
				}
			// Runs for any key that gets past the guard, including a tab that matched none of the
			// branches.
			imgDp.zoomExtents();
		}

		/// <summary>
		/// Sets the object label from the current "FRONT" edit object. The flag is held for the
		/// whole method so label updates do not trigger actions.
		/// </summary>
		void defaults0()
		{
			m_defaults_is_running = true;
			Ename objFront = new Ename();

			DtaFilePointer fptrFront = new DtaFilePointer();
			// When Main.editObj fails, fptrFront stays a freshly constructed pointer and objFront
			// stays a new Ename.
			if ( Main.editObj(ref objFront, "FRONT") ) fptrFront = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, objFront, null);

			const string front = "FRONT";

			string modeVal = "";
			Main.cfgGet(new object[] {"*" + front + "*", "MODE"}, ref modeVal);
			objLabelLbl.Text = Main.lobjLabel(objFront, "-1");

			// The pointer is closed before the flag is cleared.
			DtaFilePointer.close(ref fptrFront);
			m_defaults_is_running = false;
		}

		/// <summary>
		/// Resolves the build object from "*FRONT*"/"BUILD" and its project, works out the active
		/// binding, and then runs the branch named by key. Both pointers are closed at the end
		/// whatever the key is.
		/// </summary>
		void buildAction(string key)
		{
			if ( m_defaults_is_running ) return;
			Ename lotBuild = new Ename();
			Main.cfgGet(new object[] {"*FRONT*", "BUILD"}, ref lotBuild);

			DtaFilePointer dtaBuild = new DtaFilePointer();
			if ( !Ename.isNullOrEmpty(lotBuild) )
				dtaBuild = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, lotBuild, null);

			Ename lotBuildProject = Main.buildObjProject(lotBuild);
			DtaFilePointer dtaBuildProject = new DtaFilePointer();
			if ( !Ename.isNullOrEmpty(lotBuildProject) )
				dtaBuildProject = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, lotBuildProject, null);

			// If the build is its own project, the project references are dropped. In "add", a
			// null lotBuildProject then lets a binding from any project be accepted, and that
			// binding's project is adopted.
			if ( Equals(lotBuild, lotBuildProject) )
				{
				lotBuildProject = null;
				dtaBuildProject = null;
				}

			object[] bindingsVal = new object[0];
			if ( dtaBuild != null ) dtaBuild.dir("BUILD", ref bindingsVal);
			Ename actBinding = new Ename();
			Main.cfgGet(new object[] {"*FRONT*", "ACT_LOT"}, ref actBinding);
			// Falls back when the stored ACT_LOT is not among the bindings. For example, bindings
			// [A, B] with stored C gives A, and an empty list gives null.
			if ( !CplArray.Contains(bindingsVal, (object) actBinding) && bindingsVal.Length > 0 ) actBinding = (Ename) bindingsVal[0];
			else
				if ( bindingsVal.Length == 0 ) actBinding = null;
			int actBindingCount = 0;
			string actBindingPosition = "";
			// The count and position are read only for a real active binding; otherwise they stay
			// 0 and "".
			if ( !Ename.isNullOrEmpty(actBinding) )
				{
				actBindingCount = 0;
				dtaBuild.lobjGet(new object[] {"BUILD", actBinding, "NBR"}, ref actBindingCount);
				actBindingPosition = "";
				dtaBuild.lobjGet(new object[] {"BUILD", actBinding, "CPOS"}, ref actBindingPosition);
				}

			// buildDefaults fills bindsLb in bindingsVal order, so the selected index points at
			// the same binding in bindingsVal.
			if ( key == "binds" )
				{
				Ename binding = new Ename();
				int index = bindsLb.SelectedIndex;
				if ( bindingsVal.Length > index ) binding = (Ename) bindingsVal[index];
				// Switches and redraws only when the selection differs from the current active
				// binding.
				if ( !Equals(binding, actBinding) )
					{
					Main.cfgSet(new object[] {"*FRONT*", "ACT_LOT"}, binding);
					buildDefaults();
					}
				}
			else
				if ( key == "add" )
				{
				// The user picks a binding in the selection dialog; null means nothing was chosen.
				Ename binding = CysatorBuildSelectDlg.cysator_build_select_menu();
				if ( binding != null )
					{
					Ename buildProject = Main.buildObjProject(binding);
					// A binding from a different project is rejected: this branch changes nothing
					// and does not redraw.
					if ( lotBuildProject != null && !Equals(lotBuildProject, buildProject) )
						{
						// error
						}
					else
						if ( bindingsVal != null && CplArray.Contains(bindingsVal, (object) binding) )
						{
						Main.cfgSet(new object[] {"*FRONT*", "ACT_LOT"}, binding);
						buildDefaults();
						}
					else
					{
					lotBuildProject = buildProject;
					// The new binding's position starts from the active binding's position, or
					// from the "C3D"/"OFFER"/"POSITION" setting if that is empty.
					// Main.strIncrement then steps it until no entry in the project's
					// "*BUILD_MAP*" uses it.
					string actBindingPosVal = actBindingPosition;
					if ( actBindingPosVal.Length == 0 ) Main.cfgGet(new object[] {"C3D", "OFFER", "POSITION"}, ref actBindingPosVal);
					object[] positionsVal = new object[0];
					Main.cfgDir(new object[] {"*BUILD_MAP*", lotBuildProject, "POSITION"}, ref positionsVal);
					while ( CplArray.Contains(positionsVal, (object) actBindingPosVal) ) Main.strIncrement(ref actBindingPosVal, 1);
					// An empty position is stored as null. Each new binding starts with a count
					// ("NBR") of 1.
					dtaBuild.lobjSet(new object[] {"BUILD", binding, "CPOS"}, actBindingPosVal.Length > 0 ? actBindingPosVal : null);
					dtaBuild.lobjSet(new object[] {"BUILD", binding, "NBR"}, 1);
					DtaFilePointer lotElFptr = new DtaFilePointer();
					// The build is linked back into the binding's own "EL" list through
					// cpl.lst_cons_uniq, so the binding records which builds use it.
					if ( !Ename.isNullOrEmpty(binding) )
						{
						lotElFptr = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, binding, null);
						Ename[] elInList = new Ename[0];
						lotElFptr.get("EL", ref elInList);
						lotElFptr.set("EL", cpl.lst_cons_uniq(lotBuild, elInList));
						DtaFilePointer.close(ref lotElFptr);
						}
					// Registers the chosen position in the project's map, pointing at this build.
					if ( !Ename.isNullOrEmpty(lotBuild) )
						Main.cfgSet(new object[] {"*BUILD_MAP*", lotBuildProject, "POSITION", actBindingPosVal}, new Ename[] {lotBuild});
					Main.cfgSet(new object[] {"*FRONT*", "ACT_LOT"}, binding);
					buildDefaults();
					}
					}
				}
			else
				if ( key == "rem" )
				{
				// Undoes what "add" did: deletes the active binding's entry, takes the build out
				// of the binding's "EL" list, and frees its position in the project map.
				dtaBuild.lobjSet(new object[] {"BUILD", actBinding}, null);
				DtaFilePointer actElFptr = new DtaFilePointer();
				if ( !Ename.isNullOrEmpty(actBinding) )
					{
					actElFptr = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, actBinding, null);
					Ename[] elInList = new Ename[0];
					actElFptr.get("EL", ref elInList);
					actElFptr.set("EL", CplArray.Remove(elInList, lotBuild));
					DtaFilePointer.close(ref actElFptr);
					}
				Main.cfgSet(new object[] {"*BUILD_MAP*", lotBuildProject, "POSITION", actBindingPosition}, null);
				buildDefaults();
				}
			else
				if ( key == "position" )
				{
				// The typed position is trimmed and passed through strIncrement with step 0. An
				// empty result keeps the current position.
				string val = positionTb.Text.Trim();
				Main.strIncrement(ref val, 0);
				val = (val == "" ? actBindingPosition : val);
				object[] otherPosition = new object[0];
				Main.cfgDir(new object[] {"*BUILD_MAP*", lotBuildProject, "POSITION"}, ref otherPosition);
				// The binding's own current position is removed from the taken list, so keeping
				// the same value does not count as a clash.
				otherPosition = CplArray.Remove(otherPosition, (object) actBindingPosition);
				while ( CplArray.Contains(otherPosition, (object) val) ) Main.strIncrement(ref val, 1);
				// Writes the possibly stepped value back, so the user sees the position that was
				// actually used.
				positionTb.Text = val;
				// Only a real change moves the map entry from the old key to the new one and
				// updates "CPOS".
				if ( val != actBindingPosition )
					{
					Main.cfgSet(new object[] {"*BUILD_MAP*", lotBuildProject, "POSITION", actBindingPosition}, null);
					Main.cfgSet(new object[] {"*BUILD_MAP*", lotBuildProject, "POSITION", val}, new Ename[] {lotBuild});
					dtaBuild.lobjSet(new object[] {"BUILD", actBinding, "CPOS"}, val);
					buildDefaults();
					}
				}
			else
				if ( key == "nbr" )
				{
				// Starts from the stored count, reads the box into it, and writes the result back.
				// A changed value is then stored as the binding's "NBR".
				int val = actBindingCount;
				nbrTb.getVal(ref val);
				nbrTb.setVal(val);
				if ( val != actBindingCount )
					{
					dtaBuild.lobjSet(new object[] {"BUILD", actBinding, "NBR"}, val);
					buildDefaults();
					}
				}
			// Both are closed on every path, including when key matched no branch.
			DtaFilePointer.close(ref dtaBuildProject);
			DtaFilePointer.close(ref dtaBuild);
		}

		/// <summary>
		/// Rebuilds the build tab from stored data. The flag stays set so that the SelectedIndex
		/// and text changes made here do not re-enter buildAction.
		/// </summary>
		void buildDefaults()
		{
			m_defaults_is_running = true;
			Ename lotBuild = new Ename();
			Main.cfgGet(new object[] {"*FRONT*", "BUILD"}, ref lotBuild);

			DtaFilePointer dtaBuild = new DtaFilePointer();
			if ( !Ename.isNullOrEmpty(lotBuild) )
				dtaBuild = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, lotBuild, null);

			Ename objFront = new Ename();
			DtaFilePointer objFrontFptr = new DtaFilePointer();
			if ( Main.editObj(ref objFront, "FRONT") ) objFrontFptr = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, objFront, null);

			// Called before any build data below is read.
			CysatorFrontDlg.cpl_build_front_upd(lotBuild, objFront);

			DtaFilePointer namesMapFptr = new DtaFilePointer();
			DataItem namesMapVal = new DataItem();
			if ( !Ename.isNullOrEmpty(lotBuild) ) 
				{
				// The same build object is opened a second time, as a DataItem, to read its
				// "NAME", "ORDER" and "LABEL".
				namesMapFptr = DtaFilePointer.open(DtaType.EDataItem, DtaFilePointer.kReadWrite, lotBuild, null);
				namesMapVal = (DataItem) namesMapFptr.get(null);
				}
			// If get returns null, an empty item is used instead, so the three values below stay
			// "".
			if ( namesMapVal == null ) namesMapVal = new DataItem();

			Ename lotBuildProject = Main.buildObjProject(lotBuild);
			DtaFilePointer lotBuildProjectFptr = new DtaFilePointer();
			if ( !Ename.isNullOrEmpty(lotBuildProject) )
				lotBuildProjectFptr = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, lotBuildProject, null);
			string lotBuildProjectNameVal = "";
			if ( !Ename.isNullOrEmpty(lotBuildProject) ) 
				lotBuildProjectFptr.lobjGet("NAME", ref lotBuildProjectNameVal);
			string lotBuildProjectLabelVal = "";
			if ( !Ename.isNullOrEmpty(lotBuildProject) ) lotBuildProjectFptr.lobjGet("LABEL", ref lotBuildProjectLabelVal);
			string lotBuildProjectOVal = "";
			lotBuildProjectFptr.lobjGet("OFFER", ref lotBuildProjectOVal);

			string namesMapNameVal = "";
			namesMapVal.get("NAME", ref namesMapNameVal);
			string namesMapOrderVal = "";
			namesMapVal.get("ORDER", ref namesMapOrderVal);
			string namesMapLabelVal = "";
			namesMapVal.get("LABEL", ref namesMapLabelVal);

			object[] bindingsVal = new object[0];
			if ( dtaBuild != null ) dtaBuild.dir("BUILD", ref bindingsVal);
			Ename actBinding = new Ename();
			Main.cfgGet(new object[] {"*FRONT*", "ACT_LOT"}, ref actBinding);
			// Same fallback as in buildAction. The result is written back to "ACT_LOT", so a stale
			// active binding is replaced, or cleared when there are no bindings.
			if ( !CplArray.Contains(bindingsVal, (object) actBinding) && bindingsVal.Length > 0 ) actBinding = (Ename) bindingsVal[0];
			else
				if ( bindingsVal.Length == 0 ) actBinding = null;
			int maxBinds = 0;
			Main.cfgSet(new object[] {"*FRONT*", "ACT_LOT"}, Ename.isNullOrEmpty(actBinding) ? null : actBinding);

			// Sums "NBR" over all bindings for the total label; for example, counts 2 and 3 show
			// 5. A binding without "NBR" adds nothing.
			foreach ( Ename row in bindingsVal )
				{
				int bindCount = 0;
				if ( dtaBuild.lobjGet(new object[] {"BUILD", row, "NBR"}, ref bindCount) ) maxBinds += bindCount;
				}

			// Looks up the build's ORDER and NAME in the front names map; more than one row under
			// a key means it is assigned twice. Only one message is shown: a missing name and
			// order comes first, then a duplicate order, then a duplicate name.
			DataItem namesMap = Main.frontNamesMap();
			bool namesError = false;
			bool namesError1 = false;
			Ename[] rows0 = new Ename[0];
			if ( namesMap.get(new object[] {"ORDER", namesMapOrderVal}, ref rows0) ) namesError = rows0.Length > 1;
			if ( namesMap.get(new object[] {"NAME", namesMapNameVal}, ref rows0) ) namesError1 = rows0.Length > 1;
			if ( namesMapNameVal == "" &&  namesMapOrderVal == "")
				{
				errorMsg.Visible = true;
				errorMsg.Text = Main.getMsg("CYSATOR_FRONT_302", "Kein Name zugeordnet");
				}
			else
				if ( namesError )
				{
				errorMsg.Visible = true;
				errorMsg.Text = namesMapOrderVal + " " + Main.getMsg("CYSATOR_FRONT_303", "Artikel mehrfach zugeordnet");
				}
			else
				if ( namesError1 )
				{
				errorMsg.Visible = true;
				errorMsg.Text = namesMapNameVal + " " + Main.getMsg("CYSATOR_FRONT_304", "Name mehrfach zugeordnet");
				}
			else
				{
				errorMsg.Visible = false;
				errorMsg.Text = "";
				}

			// Each list entry reads count, tab, position, line break, name, tab, label. A binding
			// equal to the project keeps name and label empty and blanks the lot labels.
			bindsLb.Items.Clear();
			foreach ( Ename binding in bindingsVal )
				{
				string projectNameVal = "";
				string projectLabelVal = "";
				if ( Equals(binding, lotBuildProject) )
					{
					lotNameLbl.Text = "";
					lotLabelLbl.Text = "";
					}
				else
					{
					DtaFilePointer projectFptr = new DtaFilePointer();
					if ( !Ename.isNullOrEmpty(binding) ) projectFptr = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, binding, null);
					projectFptr.lobjGet("NAME", ref projectNameVal);
					projectFptr.lobjGet("LABEL", ref projectLabelVal);
					DtaFilePointer.close(ref projectFptr);
					}
				int bindingCount = 0;
				dtaBuild.lobjGet(new object[] {"BUILD", binding, "NBR"}, ref bindingCount);
				string bindingPosition = "";
				dtaBuild.lobjGet(new object[] {"BUILD", binding, "CPOS"}, ref bindingPosition);
				string lbVal = bindingCount + " \t" + bindingPosition + " \n" + projectNameVal + " \t" + Main.bezGet(projectLabelVal);
				bindsLb.Items.Add(lbVal);
				}

			// Selecting the active binding's row raises SelectedIndexChanged, which the flag
			// suppresses. The detail fields are then filled for that binding.
			if ( !Ename.isNullOrEmpty(actBinding) )
				{
				int idx = (bindingsVal != null && CplArray.Contains(bindingsVal, (object) actBinding) ? CplArray.IndexOf(bindingsVal, (object) actBinding) : -1);
				if ( idx != -1 ) bindsLb.SelectedIndex = idx;
				int bindingCount = 0;
				dtaBuild.lobjGet(new object[] {"BUILD", actBinding, "NBR"}, ref bindingCount);
				string bindingPosition = "";
				dtaBuild.lobjGet(new object[] {"BUILD", actBinding, "CPOS"}, ref bindingPosition);
				string projectNameVal = "";
				string projectLabelVal = "";
				if ( Equals(actBinding, lotBuildProject) )
					{
					lotNameLbl.Text = "";
					lotLabelLbl.Text = "";
					}
				else
					{
					DtaFilePointer projectFptr = new DtaFilePointer();
					if ( !Ename.isNullOrEmpty(actBinding) ) projectFptr = DtaFilePointer.open(DtaType.EDisplaySet, DtaFilePointer.kReadWrite, actBinding, null);
					projectFptr.lobjGet("NAME", ref projectNameVal);
					projectFptr.lobjGet("LABEL", ref projectLabelVal);
					DtaFilePointer.close(ref projectFptr);
					}

				// These assignments run after the branch above and overwrite its cleared lot
				// labels.
				projectNameLbl.Text = lotBuildProjectNameVal;
				projectLabelLbl.Text = Main.bezGet(lotBuildProjectLabelVal);
				lotNameLbl.Text = projectNameVal;
				lotLabelLbl.Text = Main.bezGet(projectLabelVal);
				offerLbl.Text = lotBuildProjectOVal;
				nbrTb.setVal(bindingCount);
				positionTb.Text = bindingPosition;
				bindsLb.Enabled = true;
				positionTb.Enabled = true;
				nbrTb.Enabled = true;
				totalLbl.Text = maxBinds.ToString();
				}
			else
				{
				projectNameLbl.Text = "";
				projectLabelLbl.Text = "";
				offerLbl.Text = "";
				lotNameLbl.Text = "";
				lotLabelLbl.Text = "";
				positionTb.Text = "";
				positionTb.Enabled = false;
				nbrTb.Text = "";
				nbrTb.Enabled = false;
				totalLbl.Text = "";
				}
			// The stored mode goes into params0 only when it is present; otherwise imageFront gets
			// an empty parameter item.
			DataItem params0 = new DataItem();
			string mode = "";
			if ( Main.cfgGet(new object[] {"*FRONT*", "MODE"}, ref mode) ) params0.set("MODE", mode);
			imageFront(objFrontFptr, params0);
			DtaFilePointer.close(ref objFrontFptr);
			DtaFilePointer.close(ref lotBuildProjectFptr);
			DtaFilePointer.close(ref dtaBuild);
			DtaFilePointer.close(ref namesMapFptr);
			// Cleared last, after every pointer has been closed.
			m_defaults_is_running = false;
		}
	}
}
