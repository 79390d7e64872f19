/*
 * Lets the user choose one imported project, the positions of it to insert, an arrangement and a
 * view, and keeps every choice in configuration under *LOGI_ELEM_IMPORT* and *LOGI_ELEM*. DlgInit
 * fills the resource, tooltip and help maps and then runs the defaults routine, which reads the
 * stored choices, corrects them against the projects and positions that exist, writes them back
 * and refills every list and radio button. Each control event passes its control's name to one
 * action handler, which stores the new choice and, for the two selection lists, reruns the
 * defaults routine to rebuild the form. The inherited m_defaults_is_running flag stops events
 * raised during a refill from writing configuration, and m_action_is_running stops the position
 * list from re-entering the handler while it re-selects its own items. Two scans of the project
 * object files decide which projects are listed and how their positions are grouped: insertable,
 * already inserted, or lacking data.
 */
using System;
using Cpl;
using Cpl_Net;
using Cysator_Net;

namespace SolriNia.Dialoge
{
   /// <summary>
   /// Members such as m_defaults_is_running, m_ret, RSC_MAP, TT_MAP, HLP_MAP, upd, btn_OK and
   /// panel4 are not declared in this class, so they come from CplForm.
   /// </summary>
   public class CysatorLogiObjImportDlg : Basics.CplForm
   {
      /// <summary>
      /// True only for the short stretch in the elevation branch of the action handler where items
      /// are re-selected in code; the lb_elevation event handler reads it to ignore those
      /// self-raised events.
      /// </summary>
      private bool m_action_is_running = false;

      /// <summary>
      /// Only builds the controls here; the lists, radio buttons and texts get their content later
      /// in DlgInit.
      /// </summary>
      public CysatorLogiObjImportDlg(IntPtr hWndParent)
      {
         InitializeComponent();

         // Marks the form as built so base-class handlers can tell designer setup from real use.
         m_isInitialized = true;

         // The embedded settings control shows no preview image in this dialog.
         cysatorLogiElemSettingCtrl1.do_image = false;
      }

      //---------------------------------------------------------------------------
      public override void DlgInit()
      {
         setFormText("CYSATOR_LOGI_137", "Import LogiKal-Projekt");
         m_helpFile = "CYSATOR_LOGI";
         m_helpTopic = "cysator_logi_elem_import";

         Cpl_Net.Main.cfgGet("CURVER", ref m_curVer);

         m_bez = "LOGI_OBJ_IMPORT";
         // Resource, tooltip and help maps must be filled before the defaults run, which sets
         // texts and selections on the same controls.
         setRscMAP();
         setTooltipMAP();
         setHelpMAP();
         // The import defaults run before those of the settings control.
         cysator_logi_elem_import_defaults();

         cysatorLogiElemSettingCtrl1.cysator_logi_elem_setting_defaults();
      }

      private void setRscMAP()
      {
         // Each entry pairs a control name with a resource key and a default text; upd("RSC",
         // Controls) at the end applies the whole map, so every entry must be added before that
         // call.
         RSC_MAP.Add(new CtrlResourceItem(btn_OK.Name,  "DLG_001", "Ok"));
         RSC_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "DLG_002", "Abbrechen"));

         RSC_MAP.Add(new CtrlResourceItem(lbl_object.Name, "CYSATOR_LOGI_138", "Importierte Projekte"));
         RSC_MAP.Add(new CtrlResourceItem(lbl_elevation.Name, "CYSATOR_LOGI_118", "Positionen"));
         RSC_MAP.Add(new CtrlResourceItem(lbl_used.Name, "CYSATOR_LOGI_139", "Bereits eingefügt"));
         RSC_MAP.Add(new CtrlResourceItem(lbl_unusable.Name, "CYSATOR_LOGI_120", "Einfügen nicht möglich"));
         RSC_MAP.Add(new CtrlResourceItem(btn_import.Name, "CYSATOR_LOGI_121", "Weiteres Projekt importieren"));
         RSC_MAP.Add(new CtrlResourceItem(gb7.Name, "CYSATOR_LOGI_122", "Anordnung"));
         RSC_MAP.Add(new CtrlResourceItem(radio_single.Name, "CYSATOR_LOGI_123", "Einzeln"));
         RSC_MAP.Add(new CtrlResourceItem(radio_hor.Name, "CYSATOR_LOGI_124", "Reihe horizontal"));
         RSC_MAP.Add(new CtrlResourceItem(radio_ver.Name, "CYSATOR_LOGI_125", "Reihe vertikal"));
         RSC_MAP.Add(new CtrlResourceItem(gb8.Name, "CYSATOR_DCL_DRAW_002", "Ansicht"));
         RSC_MAP.Add(new CtrlResourceItem(radio_view0.Name, "CYSATOR_MAT009", "Innenansicht"));
         RSC_MAP.Add(new CtrlResourceItem(radio_view1.Name, "CYSATOR_LOGI_024", "Außenansicht"));

         // gb9 is the group box that holds the embedded settings control; the entries below
         // address that control's own children.
         RSC_MAP.Add(new CtrlResourceItem(gb9.Name, "CYSATOR_LOGI_126", "Einstellungen"));

         // The embedded control's children are addressed by the control-name prefix plus the child
         // name, because they are not direct controls of this form.
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_gb3", "CYSATOR_LOGI_025", "Erzeugen"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_radio_2D", "CYSATOR_DCL_DRAW_002", "Ansicht"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_radio_3D", "CYSATOR_DCL_ST3D_176", "Volumenkörper"));

         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_gb4", "CYSATOR_LOGI_041", "Darstellen"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_chk_is_symbol", "CYSATOR_LOGI_026", "Symbol"));

         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_gb5", "CYSATOR_LOGI_114", "Bemaßung"));
         // Some resource keys are used by more than one entry, for example CYSATOR_LOGI_085 for
         // both Element check boxes and CYSATOR_LOGI_127 for both style labels.
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_chk_is_dim", "CYSATOR_LOGI_085", "Element"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_lbl1", "CYSATOR_LOGI_127", "Bemaßungsstil"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_lbl2", "CYSATOR_LOGI_128", "Texthöhe eff."));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_lbl3", "CYSATOR_LOGI_129", "Layer"));

         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_gb6", "CYSATOR_LOGI_115", "Beschriftung"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_chk_is_elem_label", "CYSATOR_LOGI_085", "Element"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_chk_is_panel_label", "CYSATOR_LOGI_116", "Einsätze"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_chk_is_bar_label", "CYSATOR_CS_LOGI_001", "Stäbe"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_lbl4", "CYSATOR_LOGI_127", "Bemaßungsstil"));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_lbl5", "CYSATOR_LOGI_128", "Texthöhe eff."));
         RSC_MAP.Add(new CtrlResourceItem("CysatorLogiElemSettingCtrl_lbl6", "CYSATOR_LOGI_129", "Layer"));

         // Applies only RSC_MAP; the tooltip map is applied by its own upd call in setTooltipMAP.
         upd("RSC", Controls);
      }

      private void setTooltipMAP()
      {
         // These entries use literal names rather than field references, so renaming those
         // controls is not caught by the compiler.
         TT_MAP.Add(new CtrlResourceItem("btn_layer", "CYSATOR_MFC_MAT_009", "Layer"));
         TT_MAP.Add(new CtrlResourceItem("btn_txtgen", "CYSATOR_MFC_MAT_011", "Beschriftung"));

         upd("TT", Controls);
      }

      private void setHelpMAP()
      {
         // Help texts are registered only for the OK, Cancel and Help buttons.
         HLP_MAP.Add(new CtrlResourceItem(btn_OK.Name, "CYSATOR_ES_H_0017", "Diese Funtkion beendet das Programm. Alle Änderungen werden temporär in der Zeichnung gehalten."));
         HLP_MAP.Add(new CtrlResourceItem(btn_Cancel.Name, "CYSATOR_ES_H_0019", "Diese Funtkion beendet das Programm. Alle Änderungen werden bis zur letzten Speicherung verworfen."));
         HLP_MAP.Add(new CtrlResourceItem(btn_Help.Name, "CYSATOR_ES_H_0020", "Mit dieser Funktion öffnen sie die themenbezogene Hilfe."));
      }

      //---------------------------------------------------------------------------
      #region Events

      private void lb_object_SelectedIndexChanged(object sender, EventArgs e)
      {
         // This handler has no m_action_is_running check; the SelectedIndex assignment made during
         // a refill is stopped instead by the m_defaults_is_running check at the top of the action
         // handler.
         cysator_logi_elem_import_action(lb_object.Name);
      }

      private void lb_elevation_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Ignores events raised while the action handler itself re-selects items.
         if (!m_action_is_running) cysator_logi_elem_import_action(lb_elevation.Name);
      }

      private void lb_used_SelectedIndexChanged(object sender, EventArgs e)
      {
         cysator_logi_elem_import_action(lb_used.Name);
      }

      private void lb_unusable_SelectedIndexChanged(object sender, EventArgs e)
      {
         cysator_logi_elem_import_action(lb_unusable.Name);
      }

      private void btn_import_Click(object sender, EventArgs e)
      {
         cysator_logi_elem_import_action(btn_import.Name);
      }

      private void radio_single_Click(object sender, EventArgs e)
      {
         // The arrangement buttons react to Click, which setting Checked in code does not raise,
         // so the defaults routine can set them without running this handler.
         cysator_logi_elem_import_action(radio_single.Name);
      }

      private void radio_hor_Click(object sender, EventArgs e)
      {
         cysator_logi_elem_import_action(radio_hor.Name);
      }

      private void radio_ver_Click(object sender, EventArgs e)
      {
         cysator_logi_elem_import_action(radio_ver.Name);
      }

      private void radio_view0_Click(object sender, EventArgs e)
      {
         // In InitializeComponent this handler is attached to CheckedChanged, not Click, so it
         // also runs when Checked is set in code; during a refill the action handler returns at
         // once.
         cysator_logi_elem_import_action(radio_view0.Name);
      }

      private void radio_view1_Click(object sender, EventArgs e)
      {
         cysator_logi_elem_import_action(radio_view1.Name);
      }

      #endregion
      //---------------------------------------------------------------------------

      private void cysator_logi_elem_import_action(string key)
      #region
      {
         // Every event raised while the defaults routine refills the controls ends here, so the
         // individual handlers need no guard of their own for that case.
         if (m_defaults_is_running) return;

         // With all set to true a project counts as usable as soon as one position has an XML
         // record; this is the same list the defaults routine shows in lb_object.
         Ename[] usable_offer = cysator_logi_object_usable(true);

         Ename obj_ename = new Ename();
         Cpl_Net.Main.cfgGet(new object[] { "*LOGI_ELEM_IMPORT*", "OBJECT" }, ref obj_ename);
         // Resolves the current project the same way the defaults routine does, so the index
         // lookups below match what the lists show.
         if (!usable_offer.Contains(obj_ename) && usable_offer.Length > 0) obj_ename = usable_offer[0];

         // The ELEV handler maps list indices through this array, which relies on lb_elevation
         // having been filled from the same code-3 query in the same sorted order.
         int[] elev_usable = cysator_logi_object_elevation_usable(obj_ename, 3);

         // Branches compare key with control names, so each handler must pass its own control's
         // Name and no two of these controls may share a name.
         if (key == lb_object.Name)
         #region lb_object
         {
            int usable_offer_index = -1;

            // SelectedIndex indexes usable_offer directly, which holds only while lb_object was
            // filled from the same list in the same order.
            usable_offer_index = lb_object.SelectedIndex;
            Ename ename_offer = new Ename();
            // With no selection (-1) an empty Ename is stored; the defaults routine replaces it
            // with the first usable project when it is not among the usable ones.
            if (usable_offer_index != -1) ename_offer = usable_offer[usable_offer_index];

            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM_IMPORT*", "OBJECT" }, ename_offer);
            // Switching project clears the position selection so that the defaults routine falls
            // back to all insertable positions of the new project.
            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM_IMPORT*", "ELEV" }, null);

            // Rebuilds every list for the newly stored project, including the position list that
            // was just reset.
            cysator_logi_elem_import_defaults();
         }
         #endregion
         else if (key == lb_elevation.Name)
         #region lb_elevation
         {
            // Copies the indices first because SetSelected below raises SelectedIndexChanged again
            // and changes the live collection.
            int[] usable_elev_indexs = new int[lb_elevation.SelectedIndices.Count];
            lb_elevation.SelectedIndices.CopyTo(usable_elev_indexs, 0);

            int[] selected_elev = new int[0];
            // Append returns a new array that is assigned back on each pass, so selected_elev
            // grows by one number per selected index.
            foreach (int usable_elev_index in usable_elev_indexs)
               selected_elev = selected_elev.Append(elev_usable[usable_elev_index]);
            // Position numbers are stored sorted, for example indices 2,0 over usable {3,5,9} give
            // {3,9}.
            Array.Sort(selected_elev);

            // Guards the re-selection loop: without it each SetSelected would re-enter this
            // handler through lb_elevation_SelectedIndexChanged.
            m_action_is_running = true;

            foreach (int usable_elev_index in usable_elev_indexs)
               lb_elevation.SetSelected(usable_elev_index, true);

            m_action_is_running = false;

            // The defaults routine then drops any stored number that is no longer insertable
            // before it refills the lists.
            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM_IMPORT*", "ELEV" }, selected_elev);

            cysator_logi_elem_import_defaults();
         }
         #endregion
         else if (key == lb_used.Name)
         #region
         {
         }
         #endregion
         else if (key == lb_unusable.Name)
         #region
         {
         }
         #endregion
         else if (key == btn_import.Name)
         #region
         {
            // Return code 2 tells the caller to run another project import before showing this
            // dialog again.
            m_ret = 2;
            Close();
         }
         #endregion
         else if (key == radio_single.Name)
         #region
         {
            // Only the arrangement string is stored; the defaults routine maps SINGLE, HOR and VER
            // back onto the radio buttons, and no refill is run here.
            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM_IMPORT*", "ARRANGE" }, "SINGLE");
         }
         #endregion
         else if (key == radio_hor.Name)
         #region
         {
            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM_IMPORT*", "ARRANGE" }, "HOR");
         }
         #endregion
         else if (key == radio_ver.Name)
         #region
         {
            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM_IMPORT*", "ARRANGE" }, "VER");
         }
         #endregion
         else if (key == radio_view0.Name)
         #region
         {
            // View goes to the *LOGI_ELEM* section, not the import section used by the other
            // settings; 0 matches the inside-view button and 1 the outside-view button.
            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM*", "VIEW" }, 0);
         }
         #endregion
         else if (key == radio_view1.Name)
         #region
         {
            Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM*", "VIEW" }, 1);
         }
         #endregion
      }
      #endregion
      //---------------------------------------------------------------------------

      private void cysator_logi_elem_import_defaults()
      #region
      {
         // Set while controls are refilled so the SelectedIndexChanged and CheckedChanged events
         // raised by that refill return early from the action handler instead of writing
         // configuration back.
         m_defaults_is_running = true;

         // Computed anew on each call, so every refill opens the object files of all imported
         // projects again.
         Ename[] usable_offer = cysator_logi_object_usable(true);

         Ename obj_ename = new Ename();
         bool isExist_obj = Cpl_Net.Main.cfgGet(new object[] { "*LOGI_ELEM_IMPORT*", "OBJECT" }, ref obj_ename);
         // Falls back to the first usable project when the stored one is missing or no longer
         // usable; with no usable project the stored value is kept and may not exist.
         if (!usable_offer.Contains(obj_ename) && usable_offer.Length > 0)
         {
            obj_ename = usable_offer[0];
            isExist_obj = true;
         }

         DtaFilePointer dfp = new DtaFilePointer();
         // The object file is opened only when a project exists; otherwise lobjGet below runs on
         // an unopened pointer, and the elevation lists are filled from whatever obj_ename holds.
         if (isExist_obj) dfp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, obj_ename, null);

         // Code 3 gives the insertable positions, the only list the user selects from; the action
         // handler's index mapping depends on this same query.
         int[] elev_usable = cysator_logi_object_elevation_usable(obj_ename, 3);
         int[] selected_elev = new int[0];
         Cpl_Net.Main.cfgGet(new object[] { "*LOGI_ELEM_IMPORT*", "ELEV" }, ref selected_elev);

         int[] elev_used = cysator_logi_object_elevation_usable(obj_ename, 2);
         // Code 2 fills lb_used and code 1 fills lb_unusable; a position with no XREC is in none
         // of the three lists.
         int[] elev_unusable = cysator_logi_object_elevation_usable(obj_ename, 1);

         // SINGLE and 0 remain as the values if cfgGet does not write to its ref argument.
         string arrange = "SINGLE";
         Cpl_Net.Main.cfgGet(new object[] { "*LOGI_ELEM_IMPORT*", "ARRANGE" }, ref arrange);

         int view = 0;
         Cpl_Net.Main.cfgGet(new object[] { "*LOGI_ELEM*", "VIEW" }, ref view);

         // Drops stored positions that are no longer insertable, iterating from the end so
         // removals keep the remaining indices valid. If nothing survives, all insertable
         // positions become the selection.
         for (int i = selected_elev.Length - 1; i >= 0; i--)
         {
            // Example: stored {3,7,9} over insertable {3,9}; i=2 keeps 9, i=1 drops 7, i=0 keeps
            // 3, giving {3,9}. A stored {7} would end empty and be replaced by {3,9}.
            if (!elev_usable.Contains(selected_elev[i])) selected_elev = selected_elev.RemoveAt(i);
         }
         selected_elev = selected_elev.Length == 0 ? elev_usable : selected_elev;
         // Writes back the resolved project so later action calls and the next opening of the
         // dialog use the same one.
         Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM_IMPORT*", "OBJECT" }, obj_ename);
         // An empty selection is stored as null instead of an empty array.
         Cpl_Net.Main.cfgSet(new object[] { "*LOGI_ELEM_IMPORT*", "ELEV" }, selected_elev.Length > 0 ? selected_elev : null);

         // Item i shows usable_offer[i]; the lb_object branch of the action handler relies on this
         // one-to-one order.
         lb_object.Items.Clear();
         int ndx = -1;
         for (int i = 0; i < usable_offer.Length; i++)
         {
            // The display text of each project comes from the static helper of
            // CysatorLogiOfferRestoreDlg.
            lb_object.Items.Add(CysatorLogiOfferRestoreDlg.cysator_logi_object_txt(usable_offer[i]));

            if (obj_ename.Equals(usable_offer[i])) ndx = i;
         }
         // Without a project the list is disabled and nothing is selected.
         if (isExist_obj)
         {
            lb_object.Enabled = true;
            // This assignment raises SelectedIndexChanged, which returns early because
            // m_defaults_is_running is still set.
            if (ndx != -1) lb_object.SelectedIndex = ndx;
         }
         else lb_object.Enabled = false;


         // Collects the list indices to select while the items are added, so the selection can be
         // applied after the list is complete.
         int[] selected_elev_indexs = new int[0];

         lb_elevation.Items.Clear();
         for (int i = 0; i < elev_usable.Length; i++)
         {
            int nbr = 0;
            // Each line reads NBR, then x, then name and label separated by tabs; NBR 2, NAME W1
            // and LABEL L give "2x\tW1\tL".
            dfp.lobjGet(new object[] { "ELEVATION", elev_usable[i], "NBR" }, ref nbr);
            string name = "";
            dfp.lobjGet(new object[] { "ELEVATION", elev_usable[i], "NAME" }, ref name);
            string label = "";
            dfp.lobjGet(new object[] { "ELEVATION", elev_usable[i], "LABEL" }, ref label);

            lb_elevation.Items.Add(nbr.ToString() + "x\t" + name + "\t" + label);

            if (selected_elev.Contains(elev_usable[i]))
               selected_elev_indexs = selected_elev_indexs.Append(elev_usable.IndexOf(elev_usable[i]));
         }
         // Clears first so only the stored selection is shown after a refill; an empty list is
         // disabled instead.
         if (elev_usable.Length > 0)
         {
            lb_elevation.SelectedItems.Clear();
            foreach (var index in selected_elev_indexs) lb_elevation.SetSelected(index, true);
            lb_elevation.Enabled = true;
         }
         else lb_elevation.Enabled = false;

         // Uses the same line format as lb_elevation, without any selection being restored.
         lb_used.Items.Clear();
         for (int i = 0; i < elev_used.Length; i++)
         {
            int nbr = 0;
            dfp.lobjGet(new object[] { "ELEVATION", elev_used[i], "NBR" }, ref nbr);
            string name = "";
            dfp.lobjGet(new object[] { "ELEVATION", elev_used[i], "NAME" }, ref name);
            string label = "";
            dfp.lobjGet(new object[] { "ELEVATION", elev_used[i], "LABEL" }, ref label);

            lb_used.Items.Add(nbr.ToString() + "x\t" + name + "\t" + label);
         }
         lb_used.Enabled = elev_used.Length > 0 ? true : false;

         lb_unusable.Items.Clear();
         for (int i = 0; i < elev_unusable.Length; i++)
         {
            int nbr = 0;
            dfp.lobjGet(new object[] { "ELEVATION", elev_unusable[i], "NBR" }, ref nbr);
            string name = "";
            dfp.lobjGet(new object[] { "ELEVATION", elev_unusable[i], "NAME" }, ref name);
            string label = "";
            dfp.lobjGet(new object[] { "ELEVATION", elev_unusable[i], "LABEL" }, ref label);

            lb_unusable.Items.Add(nbr.ToString() + "x\t" + name + "\t" + label);
         }
         lb_unusable.Enabled = elev_unusable.Length > 0 ? true : false;

         // All three are cleared first, so an arrange value other than SINGLE, HOR or VER leaves
         // none of them checked.
         radio_single.Checked = false;
         radio_hor.Checked = false;
         radio_ver.Checked = false;
         if (arrange == "SINGLE") radio_single.Checked = true;
         else if (arrange == "HOR") radio_hor.Checked = true;
         else if (arrange == "VER") radio_ver.Checked = true;

         radio_view0.Checked = false;
         radio_view1.Checked = false;
         // Any stored view other than 1 checks the inside-view button.
         if (view == 1)
         {
            radio_view1.Checked = true;
         }
         else
         {
            radio_view0.Checked = true;
         }

         // OK is only possible with a project and at least one position selected.
         btn_OK.Enabled = isExist_obj && selected_elev.Length > 0 ? true : false;

         // Closed only when it was opened above.
         if (isExist_obj) DtaFilePointer.close(ref dfp);

         // Reset only here at the end; if an exception occurs earlier, the flag stays set and
         // every later event returns at the top of the action handler.
         m_defaults_is_running = false;
      }
      #endregion
      //---------------------------------------------------------------------------

      private Ename[] cysator_logi_object_usable(bool all)
      #region
      {
         // Projects are returned in the order dictDir lists them; lb_object and the index lookup
         // in the action handler both depend on that order staying the same between calls.
         Ename[] usable_offer = new Ename[0];

         Ename obj_ename = new Ename();

         // Each dictionary entry under LOGI_OFFER is one imported project.
         string[] offer_list = Cpl_Net.Main.dictDir("LOGI_OFFER");
         foreach (var offer_dir in offer_list)
         {
            obj_ename = Cpl_Net.Main.dictObj(new string[] { "LOGI_OFFER", offer_dir });

            DtaFilePointer dfp_obj = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, obj_ename, null);

            bool isUsable = false;

            DataKey key_temp = new DataKey();

            key_temp.set("ELEVATION");
            // A project whose object file does not open is never added to the result.
            if (dfp_obj != null)
            {
               DataItem elev_di = dfp_obj.get(key_temp);
               object[] elev_keys = new object[0];
               if (elev_di != null) elev_di.getKeyList(ref elev_keys);
               // Empty keys returned by the key list are dropped before the positions are scanned.
               elev_keys = elev_keys.Remove("");
               for (int position_idx = 0; position_idx < elev_keys.Length; position_idx++)
               {
                  bool isDfp_blk_px_xml = false;

                  bool isDfp_blk_px_blob = false;

                  Ename obj_ename_px = new Ename();
                  // Only positions with an XREC entry are tested; a project whose positions all
                  // lack one is not usable.
                  if (dfp_obj.get(new object[] { "ELEVATION", elev_keys[position_idx], "XREC" }, ref obj_ename_px))
                  {
                     object[] px_values = new object[0];
                     DtaFilePointer dfp_px = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, obj_ename_px, null);
                     if (dfp_px != null)
                     {
                        // get(null) reads the root item of the record, and its key names are
                        // checked below for XML and BLOB.
                        DataItem px_di = dfp_px.get(null);
                        if (px_di != null) px_di.getKeyList(ref px_values);
                        px_values = px_values.Remove("");
                     }
                     // If the record file did not open, px_values stays empty and both flags are
                     // false, so the position cannot make the project usable.
                     isDfp_blk_px_xml = px_values.Contains("XML");
                     isDfp_blk_px_blob = px_values.Contains("BLOB");

                     Ename[] ent_to_del = new Ename[0];
                     dfp_obj.get(new object[] { "ELEVATION", elev_keys[position_idx], "INSERT" }, ref ent_to_del);
                     // Same backward walk as in the per-position scan: entries whose object type
                     // no longer resolves are dropped, so deleted inserts do not count as placed.
                     for (int i = ent_to_del.Length - 1; i >= 0; i--)
                     {
                        string ename_type_full = "";
                        if (!Cpl_Net.Main.objectType(ent_to_del[i], ref ename_type_full)) ent_to_del = ent_to_del.RemoveAt(i);
                     }
                     bool exist_insert = ent_to_del.Length > 0;

                     VertexArray dfp_bounds = new VertexArray();
                     if (dfp_px != null)
                     {
                        dfp_px.get("BOUNDS", ref dfp_bounds);
                        DtaFilePointer.close(ref dfp_px);
                     }

                     // A project counts as usable if any position passes this test; once set,
                     // isUsable stays true for the remaining positions. With all true, an XML
                     // record alone is enough; otherwise the position also needs BLOB, non-empty
                     // bounds and no live insert.
                     isUsable = isUsable || all && isDfp_blk_px_xml ||
                        (
                           isDfp_blk_px_xml && isDfp_blk_px_blob && dfp_bounds.len() > 0 && !exist_insert
                        );
                  }
               }

               // Added at most once per project, after all of its positions have been checked.
               if (isUsable) usable_offer = usable_offer.Append(obj_ename);
            }

            DtaFilePointer.close(ref dfp_obj);
         }

         return usable_offer;
      }
      #endregion
      //---------------------------------------------------------------------------

      private int[] cysator_logi_object_elevation_usable(Ename obj_ename, int code)
      #region
      {
         // Gathers the position keys of one project that match the requested code; the three lists
         // in the dialog each call this with a different code.
         int[] elev_usable = new int[0];

         // Returns null rather than an empty array for a null object, so callers that read Length
         // or Contains must not pass null.
         if (obj_ename == null) return null;

         DtaFilePointer dfp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, obj_ename, null);

         DataItem elev_di = dfp.get("ELEVATION");
         object[] elev_keys = new object[0];
         if (elev_di != null) elev_di.getKeyList(ref elev_keys);
         elev_keys = elev_keys.Remove("");
         for (int position_idx = 0; position_idx < elev_keys.Length; position_idx++)
         {
            bool isDfp_blk_px_xml = false;

            bool isDfp_blk_px_blob = false;

            Ename obj_ename_px = new Ename();
            if (dfp.get(new object[] { "ELEVATION", elev_keys[position_idx], "XREC" }, ref obj_ename_px))
            {
               object[] px_values = new object[0];
               DtaFilePointer dfp_px = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, obj_ename_px, null);
               if (dfp_px != null)
               {
                  DataItem px_di = dfp_px.get(null);
                  if (px_di != null) px_di.getKeyList(ref px_values);
                  px_values = px_values.Remove("");
               }
               isDfp_blk_px_xml = px_values.Contains("XML");
               isDfp_blk_px_blob = px_values.Contains("BLOB");

               VertexArray dfp_bounds = new VertexArray();
               if (dfp_px != null)
               {
                  dfp_px.get("BOUNDS", ref dfp_bounds);
                  DtaFilePointer.close(ref dfp_px);
               }

               Ename[] ent_to_del = new Ename[0];
               dfp.get(new object[] { "ELEVATION", elev_keys[position_idx], "INSERT" }, ref ent_to_del);
               // Walks backwards so RemoveAt does not shift entries still to be checked; an insert
               // counts only if objectType still resolves it in the drawing.
               for (int i = ent_to_del.Length - 1; i >= 0; i--)
               {
                  string ename_type_full = "";
                  if (!Cpl_Net.Main.objectType(ent_to_del[i], ref ename_type_full)) ent_to_del = ent_to_del.RemoveAt(i);
               }
               bool exist_insert = ent_to_del.Length > 0;

               // Code 3 lists positions that can be inserted (XML, BLOB and bounds present, no
               // live insert), code 2 those already inserted, code 1 those lacking data, and any
               // other code every position that has an XREC. Positions without an XREC appear
               // under no code.
               if (code == 3)
               {
                  if (isDfp_blk_px_xml && isDfp_blk_px_blob && dfp_bounds.len() > 0 && !exist_insert)
                     elev_usable = elev_usable.InsertAt(0, (int)elev_keys[position_idx]);
               }
               else if (code == 2)
               {
                  // Example: a position with XML, BLOB, four bounds vertices and one insert that
                  // objectType still resolves lands here under code 2; if that insert no longer
                  // resolves, it lands under code 3.
                  if (isDfp_blk_px_xml && isDfp_blk_px_blob && dfp_bounds.len() > 0 && exist_insert)
                     elev_usable = elev_usable.InsertAt(0, (int)elev_keys[position_idx]);
               }
               else if (code == 1)
               {
                  // Codes 2 and 3 exclude each other by the live-insert test, and code 1 matches
                  // only when one of their shared requirements is missing, so no position appears
                  // under two of these codes.
                  if (!isDfp_blk_px_xml || !isDfp_blk_px_blob || dfp_bounds.len() == 0)
                     elev_usable = elev_usable.InsertAt(0, (int)elev_keys[position_idx]);
               }
               else
               {
                  elev_usable = elev_usable.InsertAt(0, (int)elev_keys[position_idx]);
               }
            }
         }

         DtaFilePointer.close(ref dfp);
         // Results are prepended while scanning and then sorted ascending, so list indices in
         // lb_elevation line up with this array by position.
         Array.Sort(elev_usable);

         return elev_usable;
      }
      #endregion
      //---------------------------------------------------------------------------

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Disposes the designer components only when called with disposing true, then lets the
         // base form release its own resources.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CysatorLogiObjImportDlg));
         this.lbl_object = new System.Windows.Forms.Label();
         this.lb_object = new System.Windows.Forms.ListBox();
         this.lbl_elevation = new System.Windows.Forms.Label();
         this.lb_elevation = new System.Windows.Forms.ListBox();
         this.lbl_used = new System.Windows.Forms.Label();
         this.lb_used = new System.Windows.Forms.ListBox();
         this.lbl_unusable = new System.Windows.Forms.Label();
         this.lb_unusable = new System.Windows.Forms.ListBox();
         this.btn_import = new System.Windows.Forms.Button();
         this.gb9 = new System.Windows.Forms.GroupBox();
         this.cysatorLogiElemSettingCtrl1 = new SolriNia.Controls.CysatorLogiElemSettingCtrl();
         this.gb7 = new System.Windows.Forms.GroupBox();
         this.radio_ver = new System.Windows.Forms.RadioButton();
         this.radio_hor = new System.Windows.Forms.RadioButton();
         this.radio_single = new System.Windows.Forms.RadioButton();
         this.gb8 = new System.Windows.Forms.GroupBox();
         this.radio_view1 = new System.Windows.Forms.RadioButton();
         this.radio_view0 = new System.Windows.Forms.RadioButton();
         this.panel4.SuspendLayout();
         this.gb9.SuspendLayout();
         this.gb7.SuspendLayout();
         this.gb8.SuspendLayout();
         this.SuspendLayout();
         // 
         // panel4
         // 
         this.panel4.Location = new System.Drawing.Point(593, 565);
         this.panel4.TabIndex = 0;
         // 
         // lbl_object
         // 
         this.lbl_object.AutoSize = true;
         this.lbl_object.Location = new System.Drawing.Point(9, 16);
         this.lbl_object.Name = "lbl_object";
         this.lbl_object.Size = new System.Drawing.Size(98, 13);
         this.lbl_object.TabIndex = 1;
         this.lbl_object.Text = "Importierte Projekte";
         // 
         // lb_object
         // 
         this.lb_object.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right)));
         this.lb_object.FormattingEnabled = true;
         this.lb_object.Location = new System.Drawing.Point(9, 34);
         this.lb_object.Name = "lb_object";
         this.lb_object.Size = new System.Drawing.Size(397, 95);
         this.lb_object.TabIndex = 2;
         this.lb_object.SelectedIndexChanged += new System.EventHandler(this.lb_object_SelectedIndexChanged);
         // 
         // lbl_elevation
         // 
         this.lbl_elevation.AutoSize = true;
         this.lbl_elevation.Location = new System.Drawing.Point(9, 138);
         this.lbl_elevation.Name = "lbl_elevation";
         this.lbl_elevation.Size = new System.Drawing.Size(56, 13);
         this.lbl_elevation.TabIndex = 3;
         this.lbl_elevation.Text = "Positionen";
         // 
         // lb_elevation
         // 
         this.lb_elevation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right)));
         this.lb_elevation.FormattingEnabled = true;
         this.lb_elevation.Location = new System.Drawing.Point(9, 156);
         this.lb_elevation.Name = "lb_elevation";
         this.lb_elevation.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
         this.lb_elevation.Size = new System.Drawing.Size(397, 95);
         this.lb_elevation.TabIndex = 4;
         this.lb_elevation.SelectedIndexChanged += new System.EventHandler(this.lb_elevation_SelectedIndexChanged);
         // 
         // lbl_used
         // 
         this.lbl_used.AutoSize = true;
         this.lbl_used.Location = new System.Drawing.Point(9, 265);
         this.lbl_used.Name = "lbl_used";
         this.lbl_used.Size = new System.Drawing.Size(86, 13);
         this.lbl_used.TabIndex = 5;
         this.lbl_used.Text = "Bereits eingefügt";
         // 
         // lb_used
         // 
         this.lb_used.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right)));
         this.lb_used.FormattingEnabled = true;
         this.lb_used.Location = new System.Drawing.Point(9, 283);
         this.lb_used.Name = "lb_used";
         this.lb_used.Size = new System.Drawing.Size(397, 95);
         this.lb_used.TabIndex = 6;
         this.lb_used.SelectedIndexChanged += new System.EventHandler(this.lb_used_SelectedIndexChanged);
         // 
         // lbl_unusable
         // 
         this.lbl_unusable.AutoSize = true;
         this.lbl_unusable.Location = new System.Drawing.Point(6, 392);
         this.lbl_unusable.Name = "lbl_unusable";
         this.lbl_unusable.Size = new System.Drawing.Size(114, 13);
         this.lbl_unusable.TabIndex = 7;
         this.lbl_unusable.Text = "Einfügen nicht möglich";
         // 
         // lb_unusable
         // 
         this.lb_unusable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right)));
         this.lb_unusable.FormattingEnabled = true;
         this.lb_unusable.Location = new System.Drawing.Point(6, 410);
         this.lb_unusable.Name = "lb_unusable";
         this.lb_unusable.Size = new System.Drawing.Size(397, 95);
         this.lb_unusable.TabIndex = 8;
         this.lb_unusable.SelectedIndexChanged += new System.EventHandler(this.lb_unusable_SelectedIndexChanged);
         // 
         // btn_import
         // 
         this.btn_import.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
               | System.Windows.Forms.AnchorStyles.Right)));
         this.btn_import.Location = new System.Drawing.Point(6, 534);
         this.btn_import.Name = "btn_import";
         this.btn_import.Size = new System.Drawing.Size(397, 23);
         this.btn_import.TabIndex = 9;
         this.btn_import.Text = "Weiteres Projekt importieren";
         this.btn_import.UseVisualStyleBackColor = true;
         this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
         // 
         // gb9
         // 
         this.gb9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
               | System.Windows.Forms.AnchorStyles.Right)));
         this.gb9.Controls.Add(this.cysatorLogiElemSettingCtrl1);
         this.gb9.Location = new System.Drawing.Point(412, 128);
         this.gb9.Name = "gb9";
         this.gb9.Size = new System.Drawing.Size(408, 429);
         this.gb9.TabIndex = 10;
         this.gb9.TabStop = false;
         this.gb9.Text = "Einstellungen";
         // 
         // cysatorLogiElemSettingCtrl1
         // 
         this.cysatorLogiElemSettingCtrl1.Location = new System.Drawing.Point(8, 17);
         this.cysatorLogiElemSettingCtrl1.Name = "cysatorLogiElemSettingCtrl1";
         this.cysatorLogiElemSettingCtrl1.Size = new System.Drawing.Size(394, 395);
         this.cysatorLogiElemSettingCtrl1.TabIndex = 0;
         // 
         // gb7
         // 
         this.gb7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.gb7.Controls.Add(this.radio_ver);
         this.gb7.Controls.Add(this.radio_hor);
         this.gb7.Controls.Add(this.radio_single);
         this.gb7.Location = new System.Drawing.Point(415, 12);
         this.gb7.Name = "gb7";
         this.gb7.Size = new System.Drawing.Size(408, 52);
         this.gb7.TabIndex = 11;
         this.gb7.TabStop = false;
         this.gb7.Text = "Anordnung";
         // 
         // radio_ver
         // 
         this.radio_ver.AutoSize = true;
         this.radio_ver.Location = new System.Drawing.Point(278, 19);
         this.radio_ver.Name = "radio_ver";
         this.radio_ver.Size = new System.Drawing.Size(90, 17);
         this.radio_ver.TabIndex = 2;
         this.radio_ver.TabStop = true;
         this.radio_ver.Text = "Reihe vertikal";
         this.radio_ver.UseVisualStyleBackColor = true;
         this.radio_ver.Click += new System.EventHandler(this.radio_ver_Click);
         // 
         // radio_hor
         // 
         this.radio_hor.AutoSize = true;
         this.radio_hor.Location = new System.Drawing.Point(130, 19);
         this.radio_hor.Name = "radio_hor";
         this.radio_hor.Size = new System.Drawing.Size(101, 17);
         this.radio_hor.TabIndex = 1;
         this.radio_hor.TabStop = true;
         this.radio_hor.Text = "Reihe horizontal";
         this.radio_hor.UseVisualStyleBackColor = true;
         this.radio_hor.Click += new System.EventHandler(this.radio_hor_Click);
         // 
         // radio_single
         // 
         this.radio_single.AutoSize = true;
         this.radio_single.Location = new System.Drawing.Point(24, 19);
         this.radio_single.Name = "radio_single";
         this.radio_single.Size = new System.Drawing.Size(59, 17);
         this.radio_single.TabIndex = 0;
         this.radio_single.TabStop = true;
         this.radio_single.Text = "Einzeln";
         this.radio_single.UseVisualStyleBackColor = true;
         this.radio_single.Click += new System.EventHandler(this.radio_single_Click);
         // 
         // gb8
         // 
         this.gb8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
         this.gb8.Controls.Add(this.radio_view1);
         this.gb8.Controls.Add(this.radio_view0);
         this.gb8.Location = new System.Drawing.Point(415, 70);
         this.gb8.Name = "gb8";
         this.gb8.Size = new System.Drawing.Size(408, 52);
         this.gb8.TabIndex = 12;
         this.gb8.TabStop = false;
         this.gb8.Text = "Ansicht";
         // 
         // radio_view1
         // 
         this.radio_view1.AutoSize = true;
         this.radio_view1.Location = new System.Drawing.Point(212, 19);
         this.radio_view1.Name = "radio_view1";
         this.radio_view1.Size = new System.Drawing.Size(90, 17);
         this.radio_view1.TabIndex = 1;
         this.radio_view1.TabStop = true;
         this.radio_view1.Text = "Außenansicht";
         this.radio_view1.UseVisualStyleBackColor = true;
         this.radio_view1.CheckedChanged += new System.EventHandler(this.radio_view1_Click);
         // 
         // radio_view0
         // 
         this.radio_view0.AutoSize = true;
         this.radio_view0.Location = new System.Drawing.Point(24, 19);
         this.radio_view0.Name = "radio_view0";
         this.radio_view0.Size = new System.Drawing.Size(86, 17);
         this.radio_view0.TabIndex = 0;
         this.radio_view0.TabStop = true;
         this.radio_view0.Text = "Innenansicht";
         this.radio_view0.UseVisualStyleBackColor = true;
         this.radio_view0.CheckedChanged += new System.EventHandler(this.radio_view0_Click);
         // 
         // CysatorLogiObjImportDlg
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(820, 587);
         this.Controls.Add(this.gb8);
         this.Controls.Add(this.gb7);
         this.Controls.Add(this.gb9);
         this.Controls.Add(this.btn_import);
         this.Controls.Add(this.lbl_unusable);
         this.Controls.Add(this.lb_unusable);
         this.Controls.Add(this.lbl_used);
         this.Controls.Add(this.lb_used);
         this.Controls.Add(this.lbl_elevation);
         this.Controls.Add(this.lb_elevation);
         this.Controls.Add(this.lbl_object);
         this.Controls.Add(this.lb_object);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.MinimumSize = new System.Drawing.Size(836, 623);
         this.Name = "CysatorLogiObjImportDlg";
         this.Text = "Import LogiKal-Projekt ";
         this.Controls.SetChildIndex(this.lb_object, 0);
         this.Controls.SetChildIndex(this.lbl_object, 0);
         this.Controls.SetChildIndex(this.panel4, 0);
         this.Controls.SetChildIndex(this.lb_elevation, 0);
         this.Controls.SetChildIndex(this.lbl_elevation, 0);
         this.Controls.SetChildIndex(this.lb_used, 0);
         this.Controls.SetChildIndex(this.lbl_used, 0);
         this.Controls.SetChildIndex(this.lb_unusable, 0);
         this.Controls.SetChildIndex(this.lbl_unusable, 0);
         this.Controls.SetChildIndex(this.btn_import, 0);
         this.Controls.SetChildIndex(this.gb9, 0);
         this.Controls.SetChildIndex(this.gb7, 0);
         this.Controls.SetChildIndex(this.gb8, 0);
         this.panel4.ResumeLayout(false);
         this.gb9.ResumeLayout(false);
         this.gb7.ResumeLayout(false);
         this.gb7.PerformLayout();
         this.gb8.ResumeLayout(false);
         this.gb8.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Label lbl_object;
      private System.Windows.Forms.ListBox lb_object;
      private System.Windows.Forms.Label lbl_elevation;
      /// <summary>
      /// InitializeComponent sets this list to MultiExtended selection, which is why the action
      /// handler reads SelectedIndices instead of SelectedIndex.
      /// </summary>
      private System.Windows.Forms.ListBox lb_elevation;
      private System.Windows.Forms.Label lbl_used;
      private System.Windows.Forms.ListBox lb_used;
      private System.Windows.Forms.Label lbl_unusable;
      private System.Windows.Forms.ListBox lb_unusable;
      private System.Windows.Forms.Button btn_import;
      private System.Windows.Forms.GroupBox gb9;
      /// <summary>
      /// Embedded settings control placed in gb9; its children get their texts through the prefixed
      /// names in setRscMAP, and its defaults run at the end of DlgInit.
      /// </summary>
      private SolriNia.Controls.CysatorLogiElemSettingCtrl cysatorLogiElemSettingCtrl1;
      private System.Windows.Forms.GroupBox gb7;
      private System.Windows.Forms.RadioButton radio_ver;
      private System.Windows.Forms.RadioButton radio_hor;
      private System.Windows.Forms.RadioButton radio_single;
      private System.Windows.Forms.GroupBox gb8;
      /// <summary>
      /// radio_view1 and radio_view0 raise their handlers on CheckedChanged, while the three
      /// arrangement buttons raise theirs on Click.
      /// </summary>
      private System.Windows.Forms.RadioButton radio_view1;
      private System.Windows.Forms.RadioButton radio_view0;
      //---------------------------------------------------------------------------
   }
}
