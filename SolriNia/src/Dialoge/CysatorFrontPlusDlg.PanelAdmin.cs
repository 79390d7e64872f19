/*
 * Drives the panel (infill) and admin pages of a facade editing dialog, and provides static
 * helpers that build labelled type lists. The two action handlers take a control key, open the
 * facade object (and the build plan when one is configured) through DtaFilePointer, write the
 * requested change, call the matching Defaults method to redraw, and close every pointer they
 * opened. The Defaults methods read the same stored data back into the controls. While they run,
 * the shared flag m_defaults_is_running is set so that control events raised by the refill are
 * ignored by the handlers. The static helpers turn stored counts, directories and configuration
 * entries into DataItem maps of type key to localized label, or into the list of renumbering
 * prefixes that the prefix edits are checked against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolriNia.Basics;
using SolriNia.Controls;

using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Dialoge {
	/**
	 * Schnittstelle zur Bearbeitung von Fassadenansichten, anders ausgedrückt: Fassaden
	 */
	public partial class CysatorFrontPlusDlg: CplForm {



		private void panelAction (string key) {
			// The Defaults methods set this flag while they fill controls. Returning here stops
			// those programmatic changes from being written back into the facade or from starting
			// a nested refresh.
			if (m_defaults_is_running) return;

			// Bauplan laden:
			Ename build = new Ename();
			DtaFilePointer buildXr = new DtaFilePointer();
			// The build plan is opened only when FRONT/BUILD is configured. Otherwise buildXr
			// keeps the default-constructed pointer, which is still passed to buildRenumberPrefix
			// below.
			if (Main.cfgGet(new object[]{"FRONT","BUILD"}, ref build)) {
				buildXr = DtaFilePointer.open(DtaType.APP_OBJ, DtaFilePointer.kReadWrite, build);
			}

			// Fassade laden
			Ename editObj = new Ename();
			DtaFilePointer editObjXr = new DtaFilePointer();
			Main.editObj(ref editObj, "FRONT");
			// The facade is opened read/write because the branches below write to it. Both
			// pointers are closed together at the end of the method, whichever key was handled.
			editObjXr = DtaFilePointer.open(DtaType.APP_OBJ, DtaFilePointer.kReadWrite, editObj);

			// Umnummerierungspraefixe:
			string[] prefix = buildRenumberPrefix(buildXr);

			DataItem panelMxr = panelMap(editObjXr);

			// Zwischenfuellungen durchsuchen ...
			DataItem infillsMxr = panelMxr.get("INFILL");
			// If there is no INFILL entry, an empty DataItem is used, so every lookup below finds
			// nothing and the infill list stays empty.
			if (infillsMxr == null) infillsMxr = new DataItem();
			Object[] infillName = new Object[0];
			infillsMxr.getKeyList(ref infillName);
			// panelDefaults sorts the names the same way when it fills infillsLb, so a list box
			// index here points at the same name as infillName[index].
			Array.Sort(infillName);

			string infill = "";
			bool isInstalled = Main.cfgGet(new object[]{"FRONT","ACT_INFILL"}, ref infill);

			Ename panel = new Ename();
			// The product object of the active infill is looked up only when an infill is active.
			// Otherwise panel stays empty and is passed as the preselection to the selection
			// dialogs.
			if (infill.Length > 0) {
				infillsMxr.get(new object[]{infill,"OBJ"},ref panel);
			}

			string[] refArr = new string[0];
			// Each REF entry is a "row col" string naming one facade field that uses this infill.
			// The branches below turn each entry into a FIELD/row/col path.
			infillsMxr.get(new object[]{infill,"REF"},ref refArr);

			// Zwischelfuellung waehlen
			if (key=="infills") {
				int infillNo = infillsLb.SelectedIndex;
				// Example: with names {"A","B","C"} and index 1, the active infill becomes "B". An
				// index at or past the end stores "" as the active infill.
				infill = (infillName.Length > infillNo) ? (string)infillName[infillNo] : "";
				Main.cfgSet(new object[]{"FRONT","ACT_INFILL"}, infill);
				// Refresh after changing the active infill, so that the checkbox, label, image and
				// highlighted fields follow the new selection.
				panelDefaults();
			}

			else if (key=="isPanel") {
				if (isPanelChk.Checked) {
					// Fassadenzwischenfuellung als Bemalt ...
					Ename newPanel = new Ename();
					// An empty result is treated as a cancelled selection, as the else branch
					// shows.
					newPanel = Cysator_Net.LspDlg.ObjSelect("PANEL", panel, this.Handle.ToInt32());
					if (!Ename.isNullOrEmpty(newPanel)) {
						foreach (string reference in refArr) {
							// Example: the reference "3 5" writes the chosen panel to
							// FIELD/3/5/INFILL/OBJ. Every field that shares this infill receives
							// the same panel.
							string[] rowCol = reference.Split(" ".ToCharArray());
							int row = Convert.ToInt32(rowCol[0]);
							int col = Convert.ToInt32(rowCol[1]);
							editObjXr.lobjSet(new object[]{"FIELD",row,col,"INFILL","OBJ"}, newPanel);
						}
						// Redraw only after all fields are written. On cancel nothing is written
						// and the checkbox is set back to unchecked.
						panelDefaults();
					} else {
						// Benutzer hat die panel-auswahl abgebrochen:
						isPanelChk.Checked=false;
					}
				} else {
					// Fassadenzwischenfuellung nicht Bemalt ...
					foreach (string reference in refArr) {
						string[] rowCol = reference.Split(" ".ToCharArray());
						int row = Convert.ToInt32(rowCol[0]);
						int col = Convert.ToInt32(rowCol[1]);
						// Writing null removes the painted panel from each referencing field, so
						// the infill shows as not painted after the refresh.
						editObjXr.lobjSet(new object[]{"FIELD",row,col,"INFILL","OBJ"}, null);
					}
					panelDefaults();
				}
			}

			// Bemalung anpassen
			else if (key=="panEdit") {
				Ename newPanel = new Ename();
				// Works like checking isPanel but swaps an existing panel. A cancelled selection
				// leaves every field and the controls unchanged.
				newPanel = Cysator_Net.LspDlg.ObjSelect("PANEL", panel, this.Handle.ToInt32());
				if (!Ename.isNullOrEmpty(newPanel)) {
					foreach (string reference in refArr) {
						string[] rowCol = reference.Split(" ".ToCharArray());
						int row = Convert.ToInt32(rowCol[0]);
						int col = Convert.ToInt32(rowCol[1]);
						editObjXr.lobjSet(new object[]{"FIELD",row,col,"INFILL","OBJ"}, newPanel);
					}
					panelDefaults();
				} else {
					// Benutzer hat die panel-auswahl abgebrochen
				}
			}

			// auditieren
			else if (key=="audit") {
			}

			// Benennung der umzunummerierenden Panels und Pfosten:
			else if (key=="panelPrefix") {
				string orgPrefix = "";
				// The stored prefix is read first, so it can be restored if the new entry is
				// rejected.
				editObjXr.lobjGet(new object[] {"RENUMBER", "PANEL", "PREFIX"}, ref orgPrefix);
				string resPrefix = panelPrefixTb.Text.Trim();
				Main.strIncrement(ref resPrefix, 0);
				resPrefix = "" == resPrefix ? orgPrefix : resPrefix;
				// The new prefix is rejected if it equals any build-plan prefix other than its own
				// current value. Example: build prefixes {"P","F"}, stored "P": entering "F" gives
				// {"F"} after removal, which contains "F", so "P" is kept; entering "Q" is saved.
				resPrefix = CplArray.Contains(CplArray.Remove(prefix, orgPrefix), resPrefix) ? orgPrefix : resPrefix;
				// The text box is rewritten with the accepted value, so a rejected entry is
				// visibly replaced.
				panelPrefixTb.Text = resPrefix;
				editObjXr.lobjSet(new object[] {"RENUMBER", "PANEL", "PREFIX"}, resPrefix);
			}

			// Benennung der umzunummerierenden Rahmenhoelzer:
			else if (key=="framePrefix") {
				string orgPrefix = "";
				editObjXr.lobjGet(new object[] {"RENUMBER", "FRAME", "PREFIX"}, ref orgPrefix);
				string resPrefix = framePrefixTb.Text.Trim();
				Main.strIncrement(ref resPrefix, 0);
				resPrefix = "" == resPrefix ? orgPrefix : resPrefix;
				resPrefix = CplArray.Contains(CplArray.Remove(prefix, orgPrefix), resPrefix) ? orgPrefix : resPrefix;
				framePrefixTb.Text = resPrefix;
				// Same validation as the panel prefix, applied to the FRAME renumbering prefix.
				editObjXr.lobjSet(new object[] {"RENUMBER", "FRAME", "PREFIX"}, resPrefix);
			}

			DtaFilePointer.close(ref buildXr);
			DtaFilePointer.close(ref editObjXr);
		}



		private void panelDefaults() {
			// Set before any control is touched, so that events raised by the assignments below
			// are skipped by panelAction. It is cleared again at the very end.
			m_defaults_is_running = true;


			// Lade Bauplan
			Ename build = new Ename();
			DtaFilePointer buildXr = new DtaFilePointer();
			if (Main.cfgGet(new object[]{"FRONT","BUILD"}, ref build)) {
				buildXr = DtaFilePointer.open(DtaType.APP_OBJ, DtaFilePointer.kReadWrite, build);
			}

			// Lade Fassadenobjekt:
			Ename editObj = new Ename();
			DtaFilePointer editObjXr = new DtaFilePointer();
			Main.editObj(ref editObj, "FRONT");
			editObjXr = DtaFilePointer.open(DtaType.APP_OBJ, DtaFilePointer.kReadWrite, editObj);

			DataItem panelMxr = panelMap(editObjXr);

			// Zwischenfuellungen
			DataItem infillsMxr = panelMxr.get("INFILL");
			if (infillsMxr == null) infillsMxr = new DataItem();
			object[] infillName = new object[0];
			infillsMxr.getKeyList(ref infillName);
			Array.Sort(infillName);
			string infill = "";
			bool isInstalled = Main.cfgGet(new object[] {"FRONT", "ACT_INFILL"}, ref infill);
			// If the stored active infill is no longer among the names, the first sorted name is
			// used. Example: names {"A","B"} and stored "C" give "A". The choice is written back
			// only when the configuration entry already existed.
			if (infillName.Length > 0 && !infillName.Contains(infill)) infill = (string) infillName[0];
			if (isInstalled) Main.cfgSet(new object[] {"FRONT", "ACT_INFILL"}, infill);

			// Derzeitges prefix fuer umzunummerierende Panels und Pfosten:
			string panelPrefix = "";
			editObjXr.lobjGet(new object[] {"RENUMBER", "PANEL", "PREFIX"}, ref panelPrefix);
			// The text boxes show the stored prefixes, so an entry rejected by panelAction is
			// overwritten here as well.
			panelPrefixTb.Text = panelPrefix;

			// Derzeitges prefix fuer umzunummerierende Rahmenhoelzer:
			string framePrefix = "";
			editObjXr.lobjGet(new object[] {"RENUMBER", "FRAME", "PREFIX"}, ref framePrefix);
			framePrefixTb.Text = framePrefix;

			auditBtn.Enabled = false;

			// ListBox befuellen:
			infillsLb.Items.Clear();
			Ename panel=new Ename();
			foreach (string name in infillName) {
				string[] refs=new string[0];
				infillsMxr.get(new object[]{name,"REF"},ref refs);
				int refsSize = refs.Length;
				panel = new Ename();
				infillsMxr.get(new object[]{name,"OBJ"},ref panel);

				string prodName="", prodLabel="";
				if (!Ename.isNullOrEmpty(panel)) {
					// For each painted infill, its product object is opened only long enough to
					// read NAME and LABEL. The label is passed through bezGet before display.
					DtaFilePointer prodXr = DtaFilePointer.open(DtaType.APP_OBJ,DtaFilePointer.kReadWrite,panel);
					prodXr.get(new object[]{"","NAME"},ref prodName);
					prodXr.get(new object[]{"","LABEL"},ref prodLabel);
					prodLabel = Main.bezGet(prodLabel);
					DtaFilePointer.close(ref prodXr);
				}

				// Example: 4 references, infill "A", product "X" and label "Glass" give the row
				// "4\tx\tA \tX \tGlass". Unpainted infills leave the product columns empty.
				string item = refsSize.ToString() +"\tx\t"+ name +" \t"+ prodName +" \t"+ prodLabel;
				infillsLb.Items.Add(item);
			}

			// Derzeitige Zwischenueberschrift:
			if (isInstalled) {
				// The edit controls depend on whether FRONT/ACT_INFILL exists in the
				// configuration, not on whether the chosen infill is painted.
				isPanelChk.Enabled=panEditBtn.Enabled=true;
				int infillNo = infillName.Contains(infill) ? CplArray.IndexOf(infillName, infill) : -1;
				// This selection uses the same sorted order that panelAction relies on. Selecting
				// a row programmatically is one reason the guard flag is set.
				if (infillNo!=-1) infillsLb.SelectedIndex = infillNo;
				panel = new Ename();
				infillsMxr.get(new object[]{infill,"OBJ"},ref panel);
				if (!Ename.isNullOrEmpty(panel)) {

					// Aktuelle Zwischenfuellung ist Bemalt:
					isPanelChk.Enabled=true;
					isPanelChk.Checked=true;
					DtaFilePointer prodXr = DtaFilePointer.open(DtaType.APP_OBJ,DtaFilePointer.kReadWrite,panel);
					panLabelLbl.Text = Main.lobjLabel (panel,"-1");
					panImgDp.Visible=true;

					// Abbildung:
					panImgDp.gdx().clear();
					// The preview is cleared before the display list of the current panel is
					// added, then zoomed to its extents.
					panImgDp.gdx().AddDisplayList (Main.gdx_image_panel(prodXr));
					panImgDp.zoomExtents();
					DtaFilePointer.close(ref prodXr);
				} else {
					// Fassadenzwischenfueulung ist nicht bemalt ...
					isPanelChk.Checked=false;
					panLabelLbl.Text = "";
					panImgDp.Visible=false;
				}
			} else {
				// Es gibt keine aktuelle Fassadenzwischenfuellung
				isPanelChk.Checked=false;
				panLabelLbl.Text = "";
				panImgDp.Visible=false;
				isPanelChk.Enabled=false;
				panEditBtn.Enabled=false;
			}


			// Grafische Darstellung:
			DataItem parm = new DataItem();
			parm.set("MODE", "PANEL");
			string[] panelRef = new string[0];
			// PANEL_REFS is set only when the active infill has a REF list. The MODE/PANEL_REFS
			// parameters are passed on to cpl_dcl_image_front through imageFront.
			if (infillsMxr.get(new object[]{infill,"REF"},ref panelRef)) parm.set("PANEL_REFS",panelRef);
			imageFront(editObjXr, parm);

			DtaFilePointer.close(ref buildXr);
			DtaFilePointer.close(ref editObjXr);
			m_defaults_is_running = false;
		}




		private void adminAction(string key) {
			// Same guard as panelAction, against events raised while adminDefaults fills the
			// controls.
			if (m_defaults_is_running) return;



			// Lade Fassadenobjekt:
			Ename editObj = new Ename();
			DtaFilePointer editObjXr = new DtaFilePointer();
			Main.editObj(ref editObj, "FRONT");
			editObjXr = DtaFilePointer.open(DtaType.APP_OBJ, DtaFilePointer.kReadWrite, editObj);

			// Lade Bauplan (wenn vorhanden):
			Ename build = new Ename();
			DtaFilePointer buildXr= new DtaFilePointer();
			bool isInstalled = Main.cfgGet(new object[]{"FRONT","BUILD"}, ref build);
			// Here the build plan is opened with DtaType.OBJ, while the panel methods open it with
			// DtaType.APP_OBJ.
			if (isInstalled) buildXr = DtaFilePointer.open(DtaType.OBJ, DtaFilePointer.kReadWrite, build);

			// Hole Label der Fassade
			string orgCountry = "";
			Main.cfgGet(new object[]{"FRONT","COUNTRY"}, ref orgCountry);
			string orgLabel = "";
			// The country and label are captured before the branch. The country, label and order
			// branches treat them as the previous values.
			editObjXr.lobjGet(new object[]{"","LABEL"}, ref orgLabel);



			// Restore
			if (key=="restore") {
				int n = Cysator_Net.LspDlg.ObjRestore("FRONT", 1, this.Handle.ToInt32());
				// Only a return value of 1 triggers a reinitialization. frontInit runs before
				// defaults0 and adminDefaults so that the controls are refilled from the restored
				// data.
				if (n == 1) {

					Main.frontInit();
					defaults0();
					adminDefaults();
					imgDp.zoomExtents();
				}
			}

			// Save
			else if (key=="save") {
				if (Cysator_Net.LspDlg.ObjSave("FRONT")) {
					// The label display and the admin page are refreshed only when ObjSave reports
					// success.
					objLabelLbl.Text = Main.lobjLabel (editObj,"-1");
					adminDefaults();
				}
			}

			// Import
			else if (key=="import") {
				Cysator_Net.LspDlg.dwgDictImport("FRONT");
				adminDefaults();
			}

			// Objecttyp anpassen
			else if (key=="object") {
				// Stores result code 401 and closes the dialog, so the handling of object type
				// changes is left to whoever reads m_ret.
				m_ret=401;
				this.Close();
			}

			// Library:
			else if (key=="lib") {
				Cysator_Net.LspDlg.ObjLib1Init ("FRONT");
				bool value=false;
				value = Cysator_Net.LspDlg.ObjLib1(this.Handle.ToInt32());
				adminDefaults();
			}

			// Bibliotheksprofile laden:
			else if (key=="ate") {
				Cysator_Net.LspDlg.AteSelectInit ("FRONT");
				bool value=false;
				value = Cysator_Net.LspDlg.AteSelect(this.Handle.ToInt32());
				adminDefaults();
			}

			// Item: Voreinstellungen sichern
			else if (key=="preset") {
				// The whole facade record, read with a null key, is stored as the FRONT preset.
				Cysator_Net.Cysator.ObjPresetSave("FRONT",editObjXr.get(null));
				adminDefaults();
			}

			// Voreinstellung entfernen
			else if (key=="presetRem") {
				// The confirmation message appears only when the removal returns 1. adminDefaults
				// runs either way, so presetRemBtn reflects the remaining presets.
				if (Cysator_Net.Cysator.ObjPresetRem("FRONT")==1) {
					string msg = Main.getMsg("CYSATOR_DCL_FASA_001", "Fassadenansicht");
					msg += "\n" + Main.getMsg("CYSATOR_ELEM_049", "Voreinstellungen entfernt");
					System.Windows.Forms.MessageBox.Show(msg,"ATHENA",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				}
				adminDefaults();
			}

			// Alle Einstellungen rückgängig machen:
			else if (key=="reset") {
				DataKey path = new DataKey();
				object[] dir = Main.lobjDir(editObjXr);
				dir = CplArray.Remove(dir, (object)"");
				// Every top-level key except "" is deleted. Example: dir {"", "FIELD", "MULLION"}
				// becomes {"FIELD", "MULLION"}, and both are set to null. The header fields under
				// "" are then cleared one by one below.
				if (dir != null && 0 < dir.Length) foreach (object key2 in dir) editObjXr.lobjSet (key2, null);
				editObjXr.lobjSet (new object[] {"", "PROD"}, null);
				editObjXr.lobjSet (new object[] {"", "SYS"}, null);
				editObjXr.lobjSet (new object[] {"", "NAME"}, "");
				editObjXr.lobjSet (new object[] {"", "ORDER"}, "");
				editObjXr.lobjSet (new object[] {"", "LABEL"}, "");
				editObjXr.lobjSet (new object[] {"", "OBJ"}, null);
				// Same reinitialization order as after a restore: data first, then the controls,
				// then the view zoom.
				Main.frontInit();
				defaults0();
				adminDefaults();
				imgDp.zoomExtents();
			}

			// Land:
			else if (key=="country") {
				string country = countryCb.getCountryCode(countryCb.SelectedIndex);
				
				Main.cfgSet(new object[]{"FRONT","COUNTRY"}, country);

				// Changing the country only stores the code and shows the existing label in the
				// new language. The stored label itself is not changed.
				if (country!=orgCountry) labelTb.Text = Main.bezGet(orgLabel, country);
			}

			// Bezeichnung aus Liste wählen:
			else if (key=="labelEdit") {
				string newLabel = labelEditBtn.Clicked(orgLabel, orgCountry);
				// An empty return from the label picker is treated as no choice, and nothing is
				// stored.
				if (newLabel.Length>0) {
					labelTb.Text = Main.bezGet(newLabel, orgCountry);
					editObjXr.lobjSet (new object[] {"","LABEL"}, newLabel);
					objLabelLbl.Text = Main.lobjLabel(editObj, "-1");
				}
			}

			// Bezeichnung per Veiblock manuell eingeben:
			else if (key=="label") {
				// Validate takes orgLabel by reference, and whatever it leaves there is stored.
				// The build plan is then updated with the facade's new label.
				labelTb.Validate(ref orgLabel, orgCountry);
				editObjXr.lobjSet (new object[] {"","LABEL"}, orgLabel);
				objLabelLbl.Text = Main.lobjLabel(editObj, "-1");
				CysatorFrontDlg.cpl_build_front_upd (build, editObj);
			}
			
			// Reihenfolge-Nummer
			else if (key=="order") {
				string newOrder = orderTb.Text;
				// An empty trim array makes TrimStart and TrimEnd remove white space, the same as
				// Trim().
				newOrder = newOrder.TrimStart (new char[0]);
				newOrder = newOrder.TrimEnd (new char[0]);
				orderTb.Text = newOrder;
				editObjXr.lobjSet (new object[] {"","ORDER"}, newOrder);
				objLabelLbl.Text = Main.lobjLabel(editObj, "-1");

				// Bauplan ggf auf neu ordnen:
				CysatorFrontDlg.cpl_build_front_upd (build, editObj);
			}


			// Abschließende Operationen:
			DtaFilePointer.close(ref buildXr);
			DtaFilePointer.close(ref editObjXr);
		}



		private void adminDefaults() {
			// Same guard as in panelDefaults, so that programmatic control changes are ignored by
			// adminAction.
			m_defaults_is_running = true;

			// Alles deaktivieren
			bool enableFlag = false;
			// objectBtn, restoreBtn and presetBtn are disabled here and stay disabled after the
			// refresh, since enableFlag is false again below.
			objectBtn.Enabled = restoreBtn.Enabled = presetBtn.Enabled = enableFlag;




			// Lade Fassade
			Ename editObj = new Ename();
			DtaFilePointer editObjXr = new DtaFilePointer();
			Main.editObj(ref editObj, "FRONT");
			editObjXr = DtaFilePointer.open(DtaType.APP_OBJ, DtaFilePointer.kReadWrite, editObj);

			// Hole Landercode:
			string country = "";
			Main.cfgGet(new object[]{"FRONT","COUNTRY"}, ref country);
			countryCb.selectCountry(country);

			// Hole Label der Fassade
			string label = "";
			editObjXr.lobjGet(new object[]{"","LABEL"}, ref label);


			// Anzeige. Name der Fassade
			nameLbl.setTxt (editObjXr);

			// Anzeige: Die Produktnummer+Produktbezeichnung der Fassade
			prodsysLbl.setTxt (editObjXr);

			// Reihenfolge-Nummer
			string orderTxt = "";
			editObjXr.lobjGet(new object[]{"","ORDER"}, ref orderTxt);
			orderTb.Text = orderTxt;

			// Ausgabe Label (Eingabefeld):
			labelTb.Text = Main.bezGet(label, country);

			// Voreinstellen
			DataItem preset = Main.cfgGet(new object[]{"*CYSATOR_OBJ_PROP*","*FRONT*"});
			object[] presetKeys = new object[0];
			if (preset != null) preset.getKeyList(ref presetKeys);
			// presetRemBtn is enabled only when a FRONT preset holds at least one key. A missing
			// preset leaves zero keys and disables it.
			presetRemBtn.Enabled = 0 < presetKeys.Length;

			// Grafik
			imageFront(editObjXr, null);


			enableFlag = false;
			objectBtn.Enabled = restoreBtn.Enabled = presetBtn.Enabled = enableFlag;
			DtaFilePointer.close(ref editObjXr);
			m_defaults_is_running = false;
		}





		public void imageFront(DtaFilePointer editObj, DataItem parm) {
			// A null pointer leaves the current image untouched. Otherwise the drawing is cleared,
			// redrawn with the optional parameters, and invalidated so the control repaints.
			if (editObj==null) return;
			imgDp.gdx().clear();
			CysatorFrontDlg.cpl_dcl_image_front (imgDp.gdx(), editObj, parm, null);
			imgDp.Invalidate();
		}




		/// <summary>
		/// Statisches Stellglied: Alle Pfostentypen mit Bezeichnung sammeln
		/// </summary>
		public static DataItem mullionTypes(DtaFilePointer obj) {

			// Zwischenpfostentyp: Vorhandensein prüfen:
			int nbr = 0;
			obj.lobjGet(new object[] {"MULLION","INT","NBR"}, ref nbr);
			DataItem typeMxr = new DataItem();
			// The INT entry appears only when the stored intermediate-mullion count is positive,
			// while OUT is always added.
			if (0 < nbr) {
				typeMxr.set("INT",Main.getMsg("CYSATOR_FRONT_064", "Zwischenpfosten"));
			}

			// Aussenpfostentyp hinzufuegen
			typeMxr.set("OUT",Main.getMsg("CYSATOR_FRONT_065", "Aussenpfosten"));

			// Hinzufuegen der Spezialtypen
			object[] differArr = new object[0];
			obj.dir(new object[] {"MULLION","DIFFER"}, ref differArr);
			if (0 < differArr.Length) Array.Sort(differArr);
			// The DIFFER keys are sorted and each one is labelled with "Pfosten" plus the key.
			// Example: keys {"B","A"} become A and B, each labelled "<Pfosten text> A" and so on.
			foreach (Object item in differArr) typeMxr.set(item, Main.getMsg("CYSATOR_FRONT_118", "Pfosten") +" "+ item);

			return typeMxr;
		}



		/// <summary>
		/// Statisches Stellglied: Alle Riegeltypen mit Bezeichnung sammeln
		/// </summary>
		public static DataItem transomTypes(DtaFilePointer obj) {
			// A null pointer gives an empty map. Otherwise INT, HEAD and SILL are each added only
			// when their count is positive, followed by the sorted DIFFER keys.
			if (obj==null) return new DataItem();

			int nbr = 0;

			obj.lobjGet(new object[] {"TRANSOM","INT","NBR"}, ref nbr);
			int nbr2 = 0;
			obj.lobjGet(new object[] {"TRANSOM","HEAD","NBR"}, ref nbr2);
			int nbr3 = 0;
			obj.lobjGet(new object[] {"TRANSOM","SILL","NBR"}, ref nbr3);

			DataItem typeMxr = new DataItem();
			if ( 0<nbr)  typeMxr.set("INT", Main.getMsg("CYSATOR_FRONT_003", "Riegel"));
			if ( 0<nbr2) typeMxr.set("HEAD",Main.getMsg("CYSATOR_FRONT_012", "Kopfpunktriegel"));
			if ( 0<nbr3) typeMxr.set("SILL",Main.getMsg("CYSATOR_FRONT_013", "Fusspunktriegel"));
			object[] differArr= new object[0];
			obj.dir (new object[] {"TRANSOM","DIFFER"}, ref differArr);
			if (0 < differArr.Length) Array.Sort(differArr);
			foreach (object item in differArr) typeMxr.set(item, Main.getMsg("CYSATOR_FRONT_003", "Riegel") +" "+ item);

			return typeMxr;
		}



		/// <summary>
		/// Statisches Stellglied: Alle Verbindungsknotentypen mit Bezeichnung sammeln
		/// </summary>
		public static DataItem joinTypes() {

			DataItem typeMxr = new DataItem();

			object[] rec = new object[0];
			// Each join type is listed only when cfgDir reports success for its path under
			// *FRONT_NODES*. rec is reset before each call.
			if (Main.cfgDir(new object[]{"*FRONT_NODES*","T_JOIN"}, ref rec)) typeMxr.set("T",Main.getMsg("CYSATOR_C3D_005", "T-Stoss"));
			rec = new object[0];
			if (Main.cfgDir(new object[]{"*FRONT_NODES*","L_JOIN"}, ref rec)) typeMxr.set("L",Main.getMsg("CYSATOR_C3D_006", "L-Stoss"));
			rec = new object[0];
			if (Main.cfgDir(new object[]{"*FRONT_NODES*","I_JOIN"}, ref rec)) typeMxr.set("I",Main.getMsg("CYSATOR_C3D_007", "I-Stoss"));

			return typeMxr;
		}



		/// <summary>
		/// Statisches Stellglied: Alle Abteilentypen mit Bezeichnung sammeln
		/// </summary>
		public static DataItem barTypes() {

			DataItem typeMxr = new DataItem();

			// The two entries are fixed and do not depend on any stored data.
			typeMxr.set("BAR",Main.getMsg("CYSATOR_FRONT_043", "Profil"));
			typeMxr.set("GLAZING",Main.getMsg("CYSATOR_FRONT_039", "Verglasung"));

			return typeMxr;
		}


		/// <summary>
		/// Ermittelt die Umbenamungsprefixe
		/// </summary>
		public static string[] buildRenumberPrefix(DtaFilePointer buildFpXr) {
			string[] value = new string[0];

			// A null pointer gives an empty array, so panelAction's duplicate check accepts any
			// non-empty prefix.
			if (buildFpXr==null) return value;

			string prefix = "";
			if (buildFpXr.lobjGet(new object[] {"RENUMBER","PANEL","PREFIX"},ref prefix)) {
				// Only prefixes whose read succeeds are appended, in this fixed order, so the
				// result holds between zero and seven entries.
				value = CplArray.Append(value, prefix);
			}

			string prefix1 = "";
			if (buildFpXr.lobjGet(new object[] {"RENUMBER","FRAME","PREFIX"},ref prefix1)) {
				value = CplArray.Append(value, prefix1);
			}

			string prefix2 = "";
			if (buildFpXr.lobjGet(new object[] {"RENUMBER","RECEPTOR","BAR","PREFIX"},ref prefix2)) {
				value = CplArray.Append(value, prefix2);
			}

			string prefix3 = "";
			if (buildFpXr.lobjGet(new object[] {"RENUMBER","MULLION","BAR","PREFIX"},ref prefix3)) {
				value = CplArray.Append(value, prefix3);
			}

			string prefix4 = "";
			if (buildFpXr.lobjGet(new object[] {"RENUMBER","MULLION","GLAZING","PREFIX"},ref prefix4)) {
				value = CplArray.Append(value, prefix4);
			}

			string prefix5 = "";
			if (buildFpXr.lobjGet(new object[] {"RENUMBER","TRANSOM","BAR","PREFIX"},ref prefix5)) {
				value = CplArray.Append(value, prefix5);
			}

			string prefix6 = "";
			if (buildFpXr.lobjGet(new object[] {"RENUMBER","TRANSOM","GLAZING","PREFIX"},ref prefix6)) {
				value = CplArray.Append(value, prefix6);
			}

			return value;
		}





		/**
		 * Fassade: Keymap mit allen Ansatzstellen
		 *
		 * @access     public
		 * @param      DtaFilePointer   objFpXr      FassadenDateizeigerobjekt
		 * @return     DataItem         Matrix       Rekord |NBR>1|, (Verbindungsknoten)
		 */
		public static DataItem receptorMap(DtaFilePointer objFpXr) {
			// Informationen über die Ansatzstellen:
			DataItem value=new DataItem();
			if (objFpXr==null) return value;

			object[] key = new object[0];
			if (objFpXr!=null) objFpXr.dir("RECEPTOR", ref key);
			// Only receptors whose NBR is exactly 1 are copied. Example: R1 with NBR 1 and an OBJ
			// gives R1/NBR=1 and R1/OBJ; R2 with NBR 2 is skipped.
			foreach (string rid in key) {
				int status = 0;
				objFpXr.lobjGet(new object[] {"RECEPTOR",rid,"NBR"}, ref status);
				if (status==1) {
					value.set(new object[] {rid,"NBR"}, 1);
					Ename ename=new Ename();
					// The OBJ is read with get, while NBR is read with lobjGet. A failed read
					// leaves the entry with NBR only.
					if (objFpXr.get(new object[] {"RECEPTOR",rid,"OBJ"},ref ename)) {
						value.set(new object[] {rid,"OBJ"},ename);
					}
				}
			}

			return value;
		}

	}


}
