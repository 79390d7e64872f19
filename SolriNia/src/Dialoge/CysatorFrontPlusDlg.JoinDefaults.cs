/*
 * Loads the join settings of this dialog from the stored configuration and from a data file opened
 * through editObj with "FRONT", then shows them in the dialog's controls. Each stored choice is
 * checked against what the file offers under ATTACH, falling back to the first available entry,
 * and the corrected choices are written back with cfgSet. The order is join type, then bar type,
 * container, adjacent entry and cut list, because each file lookup uses the path built from the
 * choices before it. The cut settings for the ADJ side and the CONT side then fill the distance,
 * mode, notch and radio controls, and the join preview is drawn before the file is closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cpl_Net;
using SolriNia.Controls;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
	public partial class CysatorFrontPlusDlg : CplForm
	{
		#region Standardeinstellungen

		private void joinDefaults ()
		{
			// The flag is set for the whole of the control updates below and cleared only as the
			// last step.
			m_defaults_is_running = true;

			Cpl_Net.Ename fen = new Ename ();
			DtaFilePointer fp = new DtaFilePointer ();
			// fp is opened only when editObj returns true; otherwise it keeps the default instance
			// created on the line above.
			if (Cpl_Net.Main.editObj (ref fen, "FRONT")) fp = DtaFilePointer.open (DtaType.FILE, DtaFilePointer.kReadWrite, fen);

			// barType starts as "BAR", which stays in place unless cfgGet replaces it.
			string barType = "BAR";
			Cpl_Net.Main.cfgGet (new object[] { "*FRONT*", "ATTACH", "BAR_TYPE" }, ref barType);

			DataItem joins = joinTypes ();
			string joinType = "";
			Cpl_Net.Main.cfgGet (new object[] { "*FRONT*", "JOIN", "TYPE" }, ref joinType);

			object[] joinList = new object[0];
			if (joins != null) joins.getKeyList (ref joinList);
			// When the stored join type is not one of the available keys, the first key is used
			// instead. Example: keys {"L", "T", "I"} and a stored "X" give "L". With no keys, the
			// stored value is kept unchanged.
			if (joinList.Length > 0 && Array.IndexOf (joinList, joinType) == -1) joinType = joinList[0].ToString ();

			string joinInfoType = "";
			// "L" selects L_JOIN and "I" selects I_JOIN. Every other value, including "T" and an
			// empty string, selects T_JOIN.
			if ("L" == joinType) joinInfoType = "L_JOIN";
			else if ("I" == joinType) joinInfoType = "I_JOIN";
			else joinInfoType = "T_JOIN";

			object[] contsLst = new object[0];
			// The entries under ATTACH/joinInfoType/barType are the container choices, and the
			// next steps pick cont from them.
			if (fp != null) fp.dir (new object[] { "ATTACH", joinInfoType, barType }, ref contsLst);

			Ename cont = new Ename ();
			Cpl_Net.Main.cfgGet (new object[] { "*FRONT*", "JOIN", "CONT" }, ref cont);
			// Same fallback as for the join type: a stored container that is not in the list is
			// replaced by the first listed one.
			if (!CplArray.Contains (contsLst, (object)cont) && contsLst.Length > 0) cont = (Ename)contsLst[0];

			object[] adjsLst = new object[0];
			// The adjacent choices depend on the container just chosen, so this lookup must come
			// after cont is settled.
			if (fp != null) fp.dir (new object[] { "ATTACH", joinInfoType, barType, cont }, ref adjsLst);

			Ename adj = new Ename ();
			Cpl_Net.Main.cfgGet (new object[] { "*FRONT*", "JOIN", "ADJ" }, ref adj);
			if (!CplArray.Contains (adjsLst, (object)adj) && adjsLst.Length > 0) adj = (Ename)adjsLst[0];

			object[] contFens = new object[0];
			// The background lists are read only when both cont and adj are set, because their
			// path contains both.
			if (fp != null && !Ename.isNullOrEmpty (cont) && !Ename.isNullOrEmpty (adj)) fp.dir (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "BGR_CONT" }, ref contFens);

			object[] adjFens = new object[0];
			if (fp != null && !Ename.isNullOrEmpty (cont) && !Ename.isNullOrEmpty (adj)) fp.dir (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "BGR_ADJ" }, ref adjFens);

			// Writes the corrected choices back, so the stored defaults match what the dialog is
			// about to show.
			Cpl_Net.Main.cfgSet (new object[] { "*FRONT*", "ATTACH", "BAR_TYPE" }, barType);
			Cpl_Net.Main.cfgSet (new object[] { "*FRONT*", "JOIN", "CONT" }, cont);
			Cpl_Net.Main.cfgSet (new object[] { "*FRONT*", "JOIN", "ADJ" }, adj);
			Cpl_Net.Main.cfgSet (new object[] { "*FRONT*", "JOIN", "TYPE" }, joinType);

			if (joinType.Length > 0)
			{
				// The combo index is the position of the type in joinList, so joinTypeCb must hold
				// its items in the same order as the key list.
				int i = Array.IndexOf (joinList, joinType);
				if (i != -1) joinTypeCb.SelectedIndex = i;
			}

			object[] barTypeLst = new object[0];
			if (barTypes () != null) barTypes ().getKeyList (ref barTypeLst);
			barTypeCb.Items.Clear ();
			foreach (object bt in barTypeLst)
			{
				string label = "";
				if (barTypes ().get (bt, ref label)) barTypeCb.Items.Add (label);
			}
			// The bar type is selected by its position in the key list, which lines up with the
			// combo only when every key produced a label.
			if (barType.Length > 0 && CplArray.Contains (barTypeLst, (object)barType))
				barTypeCb.SelectedIndex = Array.IndexOf (barTypeLst, barType);

			contLstCb.Items.Clear ();
			// Each container entry is opened just long enough to read its NAME and label, and is
			// closed again right after. The item text is the name, a tab, then the label.
			foreach (Ename fensl in contsLst)
			{
				Ename fens = (Ename)fensl;
				DtaFilePointer p = new DtaFilePointer ();
				if (!Ename.isNullOrEmpty (fens))
				{
					p = DtaFilePointer.open (DtaType.FILE, DtaFilePointer.kReadWrite, fens);

					string fname = "";
					p.lobjGet (new object[] { "", "NAME" }, ref fname);

					contLstCb.Items.Add (fname + " \t" + cpl.lobj_label0 (p));
					DtaFilePointer.close (ref p);
				}
			}

			if (!Ename.isNullOrEmpty (cont))
			{
				// The selection index comes from contsLst. An empty cont disables the combo and
				// leaves it without a selection.
				if (contsLst.Length > 0 && CplArray.Contains (contsLst, (object)cont)) contLstCb.SelectedIndex = Array.IndexOf (contsLst, cont);
			}
			else
				contLstCb.Enabled = false;

			AdjacentListCombo.Items.Clear ();
			foreach (Ename fensl in adjsLst)
			{
				Ename fens = (Ename)fensl;
				DtaFilePointer p = new DtaFilePointer ();
				if (!Ename.isNullOrEmpty (fens))
				{
					p = DtaFilePointer.open (DtaType.FILE, DtaFilePointer.kReadWrite, fens);

					string fname = "";
					p.lobjGet (new object[] { "", "NAME" }, ref fname);

					AdjacentListCombo.Items.Add (fname + " \t" + cpl.lobj_label0 (p));
					DtaFilePointer.close (ref p);
				}
			}

			if (!Ename.isNullOrEmpty (adj))
			{
				// The adjacent combo is enabled whenever adj is set, even when adj is not in the
				// list and nothing is selected.
				if (adjsLst.Length > 0 && CplArray.Contains (adjsLst, (object)adj)) AdjacentListCombo.SelectedIndex = Array.IndexOf (adjsLst, adj);
				AdjacentListCombo.Enabled = true;
			}
			else
				AdjacentListCombo.Enabled = false;

			// Both background checkboxes only display whether BGR_CONT or BGR_ADJ entries exist.
			// They are disabled in both branches, so the user cannot change them.
			if (contFens.Length > 0)
			{
				isContBgrChk.Checked = true;
				isContBgrChk.Enabled = false;
			}
			else
			{
				isContBgrChk.Checked = false;
				isContBgrChk.Enabled = false;
			}

			if (adjFens.Length > 0)
			{
				IsAdjacentBackgroundCheck.Checked = true;
				IsAdjacentBackgroundCheck.Enabled = false;
			}
			else
			{
				IsAdjacentBackgroundCheck.Checked = false;
				IsAdjacentBackgroundCheck.Enabled = false;
			}

			object[] contCuts = new string[0];
			// The keys under ADJ are the cuts available for this container and adjacent pair.
			if (fp != null) fp.dir (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ" }, ref contCuts);

			string[] cuts = new string[0];
			Cpl_Net.Main.cfgGet (new object[] { "*FRONT*", "JOIN", "CUT" }, ref cuts);
			// foreach reads the expression cuts only once, so removing items through reassignment
			// inside the loop does not disturb the loop over the original array.
			foreach (string cutl in cuts)
			{
				string cut = cutl;
				if (!CplArray.Contains (contCuts, (object)cut)) cuts = CplArray.Remove (cuts, cut);
			}
			// When no stored cut is available, the first available cut is chosen. Example: stored
			// {"Q"} with available {"A", "B"} gives {"A"}, while stored {"A", "Q"} gives {"A"}.
			if (cuts.Length == 0 && contCuts.Length > 0) cuts = new string[] { (string)contCuts[0] };

			int[] cutsIx = new int[0];
			// Turns each selected cut into its position in contCuts, which is also its row in
			// CutListBox.
			foreach (string cutl in cuts)
			{
				string cut = cutl;
				if (Array.IndexOf (contCuts, cut) != -1) cutsIx = CplArray.Append (cutsIx, Array.IndexOf (contCuts, cut));
			}
			Cpl_Net.Main.cfgSet (new object[] { "*FRONT*", "JOIN", "CUT" }, cuts);

			CutListBox.Items.Clear ();
			foreach (object contCut in contCuts)
			{
				string cut = (string)contCut;
				MatMgr mgr = new MatMgr ();
				// Each list row gets its label from MatMgr.cutLabel, and rows follow the order of
				// contCuts.
				string label = mgr.cutLabel (cut, true, "-1");
				CutListBox.Items.Add (label);
			}

			if (contCuts.Length > 0)
			{
				foreach (int ix in cutsIx) CutListBox.SetSelected (ix, true);
				CutListBox.Enabled = true;
			}
			else
				CutListBox.Enabled = false;

			string[] cutlst = new string[0];
			bool cutErr = false;
			bool joinErr = false;
			bool spaceErr = false;

			bool cutErrOrt = false;
			bool joinErrOrt = false;
			bool spaceErrOrt = false;

			// cut0, the first selected cut, is the reference that every other selected cut is
			// compared against.
			string cut0 = cuts.Length > 0 ? cuts[0] : "";
			double[] offsets = new double[0];
			string[] errlst = new string[0];

			foreach (string cutl in cuts)
			{
				string cut = cutl;
				string cuts0 = "";
				// cutlst is replaced on each pass, so after the loop it holds only the list built
				// from the last cut processed.
				fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ", cut, "CUT" }, ref cuts0);
				cutlst = cpl.lst_cons_uniq (cuts0, errlst);
				DataItem adjLst = fp.get (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ", cut });
				DataItem adjLst0 = fp.get (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ", cut0 });
				// joinErr is set when any selected cut's ADJ subtree differs from cut0's subtree.
				if (!Cpl_Net.Main.lstAssocEqual (adjLst, adjLst0)) joinErr = true;

				double[] off = new double[0];
				fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ", cut, "OFF" }, ref off);
				// Offsets from all selected cuts are gathered into one array for the spacing check
				// below.
				offsets = CplArray.Append (offsets, off);
			}

			if (cutlst.Length > 1) cutErr = true;
			// spaceErr compares the first offset with the full list of gathered offsets. A single
			// offset or none never sets it.
			if (offsets.Length > 1 && CplArray.SetDiff (new double[] { offsets[0] }, offsets).Length > 0) spaceErr = true;

			cutlst = new string[0];
			offsets = new double[0];
			errlst = new string[0];
			// T_JOIN has no CONT side here, so for T joins the three flags ending in Ort stay
			// false.
			if ("T_JOIN" != joinInfoType)
			{
				foreach (string cutl in cuts)
				{
					string cut = cutl;
					string cuts0 = "";
					fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "CONT", cut, "CUT" }, ref cuts0);
					cutlst = cpl.lst_cons_uniq (cuts0, errlst);
					DataItem contLst = fp.get (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "CONT", cut });
					DataItem contLst0 = fp.get (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "CONT", cut0 });

					if (!Cpl_Net.Main.lstAssocEqual (contLst, contLst0)) joinErrOrt = true;

					double[] off = new double[0];
					fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "CONT", cut, "OFF" }, ref off);
					offsets = CplArray.Append (offsets, off);
				}
			}

			if (cutlst.Length > 1) cutErrOrt = true;
			if (offsets.Length > 1 && CplArray.SetDiff (new double[] { offsets[0] }, offsets).Length > 0) spaceErrOrt = true;

			// The detail controls are filled only when cuts exist and both cont and adj are set.
			// Otherwise the else branch clears and disables all of them.
			if (contCuts.Length > 0 && !Ename.isNullOrEmpty (cont) && !Ename.isNullOrEmpty (adj))
			{
				cut0 = cuts.Length > 0 ? cuts[0] : "";

				// The lists are crossed: the notches for the CONT side come from adj, and those
				// for the ADJ side come from cont.
				SortedList<string, string> contEcks = cpl.bar_cut_notch (adj);
				// Under the default string ordering, the "" key sorts before all other keys, so
				// "Standard" becomes the first item of the list.
				if (contEcks.Count > 0) contEcks.Add ("", Cpl_Net.Main.getMsg ("CYSATOR_C3D_008", "Standard"));
				SortedList<string, string> adjEcks = cpl.bar_cut_notch (cont);
				if (adjEcks.Count > 0) adjEcks.Add ("", Cpl_Net.Main.getMsg ("CYSATOR_C3D_008", "Standard"));

				string contEck = "";
				fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ", cut0, "CUT" }, ref contEck);

				double[] adjLen = new double[0];
				double adjOffset = 0.0;
				// The offset is taken only when lobjGet reports success, and adjOffset stays 0.0
				// otherwise.
				if (fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ", cut0, "OFF" }, ref adjLen)) adjOffset = adjLen[0];

				DataItem adjLines = fp.get (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ", cut0, "CUTLINE" });
				bool barAdjLine = adjLines != null;
				// Whether a CUTLINE entry exists for cut0 is passed in along with the cut code
				// when the mode list is built.
				CplMap_Unsorted<string, string> adjModes = cpl.bar_cutline_modes (contEck, barAdjLine);
				string adjMode = "";
				fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ", cut0, "MODE" }, ref adjMode);
				string adjNotch = "";
				fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "ADJ", cut0, "NOTCH" }, ref adjNotch);

				joinEditBtn.Enabled = true;

				// Cut code "N" clears and disables the distance field.
				if ("N" == contEck)
				{
					dist0Tb.Text = "";
					dist0Tb.Enabled = false;
				}
				else
				{
					dist0Tb.setVal (adjOffset);
					dist0Tb.Enabled = true;
				}

				// Only one message is shown, chosen by priority: cut differences first, then
				// settings differences, then spacing differences.
				if (cutErr)
				{
					sfErrorMsg.Text = Cpl_Net.Main.getMsg ("CYSATOR_BAR_152", "Zuschnitt verschieden");
					sfErrorMsg.Visible = true;
				}
				else if (joinErr)
				{
					sfErrorMsg.Text = Cpl_Net.Main.getMsg ("CYSATOR_BAR_153", "Einstellungen verschieden");
					sfErrorMsg.Visible = true;
				}
				else if (spaceErr)
				{
					sfErrorMsg.Text = Cpl_Net.Main.getMsg ("CYSATOR_BAR_154", "Abstaende verschieden");
					sfErrorMsg.Visible = true;
				}
				else
				{
					sfErrorMsg.Text = "";
					sfErrorMsg.Visible = false;
				}

				// The mode combo is filled only when the stored mode is one of the known keys.
				// Items are added in Values order, so a key's position is also its combo index.
				if (adjModes.Count > 0 && adjMode.Length > 0 && CplArray.Contains (adjModes.Keys, adjMode))
				{
					mode0Cb.Enabled = true;
					mode0Cb.Items.Clear ();
					for (int i = 0; i < adjModes.Values.Length; i++) mode0Cb.Items.Add (adjModes.Values[i]);
					if (CplArray.Contains (adjModes.Keys, adjMode)) mode0Cb.SelectedIndex = CplArray.IndexOf (adjModes.Keys, adjMode);
				}
				else
				{
					mode0Cb.Enabled = false;
					mode0Cb.Items.Clear ();
				}

				notch0Cb.Items.Clear ();
				foreach (string label in adjEcks.Values)
				{
					notch0Cb.Items.Add (label);
				}

				// The notch combo is enabled only when notch choices exist, exactly one cut is
				// selected, and the cut code is "S" or "Z".
				if (adjEcks.Count == 0)
				{
					notch0Cb.Enabled = false;
				}
				else if (cuts.Length > 1)
				{
					notch0Cb.Enabled = false;
				}
				else if ("S" != contEck && "Z" != contEck)
				{
					notch0Cb.Enabled = false;
				}
				else
				{
					notch0Cb.Enabled = true;
					if (adjEcks.Keys.Contains (adjNotch)) notch0Cb.SelectedIndex = adjEcks.Keys.IndexOf (adjNotch);
				}

				// WidthCheck is always disabled here. It is only checked or unchecked by join
				// type.
				WidthCheck.Enabled = false;
				// A T join clears and disables every control for the second (CONT) side.
				if ("T" == joinType)
				{
					WidthCheck.Checked = false;

					dist1Tb.Text = "";
					dist1Tb.Enabled = false;

					ktErrorMsg.Text = "";
					ktErrorMsg.Visible = false;

					mode1Cb.Items.Clear ();
					mode1Cb.Enabled = false;

					notch1Cb.Items.Clear ();
					notch1Cb.Enabled = false;
				}
				else
				{
					WidthCheck.Checked = true;

					string contEck1 = "";
					// The CONT side reads the same fields as the ADJ side above, but under the
					// "CONT" key of cut0.
					fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "CONT", cut0, "CUT" }, ref contEck1);

					double[] contLen = new double[0];
					double contOffset = 0.0;
					if (fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "CONT", cut0, "OFF" }, ref contLen)) contOffset = contLen[0];

					DataItem contLines = fp.get (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "CONT", cut0, "CUTLINE" });
					bool barContLine = contLines != null;
					CplMap_Unsorted<string, string> contModes = cpl.bar_cutline_modes (contEck1, barContLine);
					string contMode = "";
					fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "CONT", cut0, "MODE" }, ref contMode);
					string contNotch = "";
					fp.lobjGet (new object[] { "ATTACH", joinInfoType, barType, cont, adj, "CONT", cut0, "NOTCH" }, ref contNotch);

					if ("N" == contEck1)
					{
						dist1Tb.Text = "";
						dist1Tb.Enabled = false;
					}
					else
					{
						dist1Tb.setVal (contOffset);
						dist1Tb.Enabled = true;
					}

					if (cutErrOrt)
					{
						ktErrorMsg.Text = Cpl_Net.Main.getMsg ("CYSATOR_BAR_152", "Zuschnitt verschieden");
						ktErrorMsg.Visible = true;
					}
					else if (joinErrOrt)
					{
						ktErrorMsg.Text = Cpl_Net.Main.getMsg ("CYSATOR_BAR_153", "Einstellungen verschieden");
						ktErrorMsg.Visible = true;
					}
					else if (spaceErrOrt)
					{
						ktErrorMsg.Text = Cpl_Net.Main.getMsg ("CYSATOR_BAR_154", "Abstaende verschieden");
						ktErrorMsg.Visible = true;
					}
					else
					{
						ktErrorMsg.Text = "";
						ktErrorMsg.Visible = false;
					}

					if (contModes.Count > 0 && contMode.Length > 0 && CplArray.Contains (contModes.Keys, contMode))
					{
						mode1Cb.Enabled = true;
						mode1Cb.Items.Clear ();
						for (int i = 0; i < contModes.Values.Length; i++) mode1Cb.Items.Add (contModes.Values[i]);
						if (CplArray.Contains (contModes.Keys, contMode)) mode1Cb.SelectedIndex = CplArray.IndexOf (contModes.Keys, contMode);
					}
					else
					{
						mode1Cb.Enabled = false;
						mode1Cb.Items.Clear ();
					}

					notch1Cb.Items.Clear ();
					// Notch items are listed only for cut codes "S" and "Z". The enable checks
					// that follow use the same conditions as the ADJ side.
					if ("S" == contEck1 || "Z" == contEck1)
					{
						foreach (string label in contEcks.Values)
						{
							notch1Cb.Items.Add (label);
						}
					}

					notch1Cb.Enabled = false;
					if (contEcks.Count == 0)
					{
						notch1Cb.Enabled = false;
					}
					else if (cuts.Length > 1)
					{
						notch1Cb.Enabled = false;
					}
					else if ("S" != contEck1 && "Z" != contEck1)
					{
						notch1Cb.Enabled = false;
					}
					else
					{
						notch1Cb.Enabled = true;
						if (contEcks.Keys.Contains (contNotch)) notch1Cb.SelectedIndex = contEcks.Keys.IndexOf (contNotch);
					}
				}

				RadioButton[] rba = new RadioButton[] { Digit0Radio, Digit1Radio, zRadio, sRadio, gRadio, xRadio, s2Radio, g2Radio, nRadio };
				// All radios are unchecked first, so afterwards only the radio whose code matches
				// contEck is checked.
				foreach (RadioButton r in rba) r.Checked = false;

				if ("L" == joinType)
				{
					// rba and sa are parallel arrays: the radio at position k stands for code
					// sa[k]. Example: for an L join with contEck "S", sRadio is at index 3, sa[3]
					// is "S", so only sRadio ends up checked.
					rba = new RadioButton[] { Digit0Radio, Digit1Radio, zRadio, sRadio, gRadio, s2Radio, nRadio };
					foreach (RadioButton r in rba)
					{
						string[] sa = new string[] { "0", "1", "Z", "S", "G", "/", "N" };
						r.Enabled = true;
						r.Checked = (contEck == sa[Array.IndexOf (rba, r)]);
					}
					g2Radio.Enabled = false;
					xRadio.Enabled = false;
				}
				else if ("T" == joinType)
				{
					rba = new RadioButton[] { Digit0Radio, Digit1Radio, zRadio, sRadio, g2Radio, nRadio };
					foreach (RadioButton r in rba)
					{
						string[] sa = new string[] { "0", "1", "Z", "S", "<", "N" };
						r.Enabled = true;
						r.Checked = (contEck == sa[Array.IndexOf (rba, r)]);
					}
					gRadio.Enabled = false;
					s2Radio.Enabled = false;
					xRadio.Enabled = false;
				}
				else if ("I" == joinType)
				{
					rba = new RadioButton[] { Digit0Radio, Digit1Radio, zRadio, sRadio, gRadio, nRadio, xRadio, s2Radio, g2Radio, nRadio };
					foreach (RadioButton r in rba)
					{
						string[] sa = new string[] { "0", "1", "Z", "S", "G", "N", "X", "/", "<", "N" };
						r.Enabled = false;
						r.Checked = (contEck == sa[Array.IndexOf (rba, r)]);
					}
				}
			}
			else
			{
				// Without cuts or without both selections, every detail control is emptied and
				// disabled.
				joinEditBtn.Enabled = false;

				CutListBox.Items.Clear ();
				CutListBox.Enabled = false;

				sfErrorMsg.Text = "";
				sfErrorMsg.Visible = false;

				dist0Tb.Text = "";
				dist0Tb.Enabled = false;

				mode0Cb.Items.Clear ();
				mode0Cb.Enabled = false;

				notch0Cb.Items.Clear ();
				notch0Cb.Enabled = false;

				foreach (RadioButton r in new RadioButton[] { Digit0Radio, Digit1Radio, zRadio, sRadio, gRadio, nRadio, xRadio, s2Radio, g2Radio })
					r.Enabled = false;

				WidthCheck.Enabled = false;

				ktErrorMsg.Text = "";
				ktErrorMsg.Visible = false;

				dist1Tb.Text = "";
				dist1Tb.Enabled = false;

				mode1Cb.Items.Clear ();
				mode1Cb.Enabled = false;

				notch1Cb.Items.Clear ();
				notch1Cb.Enabled = false;
			}

			DataItem props = new DataItem ();
			props.set ("MODE", "JOIN");
			// The preview reads from fp, so fp is closed only after imageFrontJoin returns.
			imageFrontJoin (ImageDisplay, fp, props);
			DtaFilePointer.close (ref fp);

			m_defaults_is_running = false;
		}

		#endregion
	}
}
