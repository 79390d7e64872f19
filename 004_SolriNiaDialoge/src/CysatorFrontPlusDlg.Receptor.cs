 /*
  * Runs the receptor tab of the front dialog. receptorAction handles one control event, chosen by
  * key, and writes the choice into the edited FRONT object's data file or the configured BUILD
  * file. receptorDefaults reads those files back into the tab's controls and redraws the preview.
  * Both methods open the two files read-write, drop receptor types that have no entry in
  * receptorMap, and close both files at the end. receptorAction calls receptorDefaults after a
  * type or bar change, and m_defaults_is_running makes receptorAction return at once while
  * receptorDefaults is filling the controls.
  */
 using System;
 using System.Drawing;
 using System.Windows.Forms;
 using Cpl_Net;
 using Cysator_Net;
 using SolriNia.Controls;
 using SolriNia.Basics;
 using SolriNia.Dialoge;
 using Color = System.Drawing.Color;
 using System.Linq;

namespace SolriNia.Dialoge
{
    public partial class CysatorFrontPlusDlg : CplForm
    {
        /// <summary>
        /// The key can be "receptorType", "isBar", "barEdit" or "barPrefix". Any other key only
        /// opens the files and closes them again.
        /// </summary>
        void receptorAction(string key)
        {
            if (m_defaults_is_running)
                return;

            Ename frontObj = new Ename();
            DtaFilePointer fileId = new DtaFilePointer();
            // If no FRONT object is being edited, fileId stays an unopened pointer, and the reads
            // and writes below go through that pointer.
            if (Main.editObj(ref frontObj, "FRONT"))
                fileId = DtaFilePointer.open(DtaType.kFile, DtaFilePointer.kReadWrite, frontObj);

            Ename buildObj = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref buildObj);
            DtaFilePointer buildId = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(buildObj)) buildId = DtaFilePointer.open(DtaType.kFile, DtaFilePointer.kReadWrite, buildObj);
            // prefixLst is used only by the "barPrefix" branch, to turn down a prefix that is
            // already in the list.
            string[] prefixLst = buildRenumberPrefix(buildId);

            DataItem typeMap = receptorMap(fileId);
            DataItem receptor = CysatorFrontDlg.cpl_front_receptor_types();
            string receptorType = "";
            Main.cfgGet(new object[] { "*FRONT*", "RECEPTOR" }, ref receptorType);

            Ename barObj = new Ename();
            if (receptorType.Length > 0)
            {
                // barObj is the bar stored for the current type. ObjSelect gets it as its starting
                // value.
                fileId.get(new object[] { "RECEPTOR", receptorType, "BAR", "OBJ" }, ref barObj);
            }

            object[] receptorLst = {};
            if (receptor != null) receptor.getKeyList(ref receptorLst);
            // receptorDefaults prunes the types the same way before it fills receptorTypeLb, so
            // SelectedIndex below points to the matching entry of keyLst.
            foreach (string key1 in receptorLst)
            {
                if (typeMap.get(key1) == null) receptor.set(key1, null);
            }

            if (key == "receptorType")
            {
                int i = receptorTypeLb.SelectedIndex;
                object receptorType1;
                object[] keyLst = {};
                if (receptor != null) receptor.getKeyList(ref keyLst);
                receptorType1 = keyLst[i];
                if (receptorType1 != (object)receptorType)
                {
                    // Stores the new type and reloads the tab for it.
                    Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, receptorType1);
                    receptorDefaults();
                }
            }
            else if (key == "isBar")
            {
                DataItem barParm = null;
                // When the box is checked, the user picks a bar, and its object and parameters are
                // stored under the current type. If the pick comes back empty, nothing is stored
                // and receptorDefaults unchecks the box again. When the box is unchecked, both
                // entries are cleared.
                if (isBarReceptorTabChk.Checked)
                {
                    Ename barObj1 = new Ename();
                    barObj1 = LspDlg.ObjSelect("BAR", barObj, Handle.ToInt32());
                    if (!Ename.isNullOrEmpty(barObj1))
                    {
                        barParm = cysator.barParmGet(barObj1);
                        fileId.lobjSet(new object[] { "RECEPTOR", receptorType, "BAR", "OBJ" }, barObj1);
                        fileId.lobjSet(new object[] { "RECEPTOR", receptorType, "BAR", "PARM" }, barParm);
                    }
                }
                else
                {
                    fileId.lobjSet(new object[] { "RECEPTOR", receptorType, "BAR", "OBJ" }, null);
                    fileId.lobjSet(new object[] { "RECEPTOR", receptorType, "BAR", "PARM" }, null);
                }
                receptorDefaults();
            }
            else if (key == "barEdit")
            {
                // Works like checking "isBar", but the tab is reloaded only when a bar was picked.
                DataItem barParm = null;
                Ename barObj1 = new Ename();
                barObj1 = LspDlg.ObjSelect("BAR", barObj, Handle.ToInt32());
                if (!Ename.isNullOrEmpty(barObj1))
                {
                    barParm = cysator.barParmGet(barObj1);
                    fileId.lobjSet(new object[] { "RECEPTOR", receptorType, "BAR", "OBJ" }, barObj1);
                    fileId.lobjSet(new object[] { "RECEPTOR", receptorType, "BAR", "PARM" }, barParm);
                    receptorDefaults();
                }
            }
            else if (key == "barPrefix")
            {
                string barPrefix = "";
                buildId.lobjGet(new object[] { "RENUMBER", "RECEPTOR", "BAR", "PREFIX" }, ref barPrefix);
                string barPrefixStr = barPrefixReceptorTabTb.Text.Trim();
                Main.strIncrement(ref barPrefixStr,0);
                // An empty entry falls back to the stored prefix.
                barPrefixStr = "" == barPrefixStr ? barPrefix : barPrefixStr;
                // A prefix already in prefixLst is refused, except the stored one. For example,
                // with stored "B" and list {"A","B"}, typing "A" puts back "B", while "B" is kept.
                barPrefixStr = CplArray.Contains(CplArray.Remove(prefixLst, barPrefix), barPrefixStr) ? barPrefix : barPrefixStr;
                // Writes the final value back into the text box, so the user sees any fallback.
                barPrefixReceptorTabTb.Text = barPrefixStr;
                buildId.lobjSet(new object[] { "RENUMBER", "RECEPTOR", "BAR", "PREFIX" }, barPrefixStr);
            }
            // Both pointers are closed on every path, including when they were never opened.
            DtaFilePointer.close(ref buildId);
            DtaFilePointer.close(ref fileId);
        }

        /// <summary>
        /// Fills every control on the receptor tab from the current FRONT and BUILD files, saves
        /// the chosen type back to the config, and redraws the preview. Works only if fileId and
        /// buildId are handled the same way as in receptorAction.
        /// </summary>
        void receptorDefaults()
        {
            m_defaults_is_running = true;

            Ename frontObj = new Ename();
            DtaFilePointer fileId = new DtaFilePointer();
            if (Main.editObj(ref frontObj, "FRONT")) fileId = DtaFilePointer.open(DtaType.kFile, DtaFilePointer.kReadWrite, frontObj);

            Ename buildObj = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref buildObj);
            DtaFilePointer buildId = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(buildObj)) buildId = DtaFilePointer.open(DtaType.kFile, DtaFilePointer.kReadWrite, buildObj);

            DataItem typeMap = receptorMap(fileId);
            DataItem receptor = CysatorFrontDlg.cpl_front_receptor_types();
            object[] keyLst = {};
            if (receptor != null) receptor.getKeyList(ref keyLst);
            foreach (string key in keyLst)
            {
                if (typeMap.get(key) == null) receptor.set(key, null);
            }

            string receptorType = "";
            Main.cfgGet(new object[] { "*FRONT*", "RECEPTOR" }, ref receptorType);
            keyLst = new object[] { };
            if (receptor != null) receptor.getKeyList(ref keyLst);
            // If the stored type is not among the remaining keys, the first key is used. If there
            // are no keys, the stored value is kept as is, for example "", and written back.
            if (keyLst.Length > 0)
            {
                if (!keyLst.Contains(receptorType)) receptorType = keyLst[0].ToString();
            }
            Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, receptorType);

            string barPrefix = "";
            buildId.lobjGet(new object[] { "RENUMBER", "RECEPTOR", "BAR", "PREFIX" }, ref barPrefix);
            barPrefixReceptorTabTb.Text = barPrefix;

            receptorTypeLb.Items.Clear();
            object[] rSet = { };
            if (receptor != null) receptor.getKeyList(ref rSet);
            // The list holds one line per remaining type, in key order, so a list index matches a
            // key index.
            foreach (object tidx in rSet)
            {
                string eval = "";
                receptor.get(tidx, ref eval);
                Ename barObj = new Ename();
                // "*" marks a type that has a bar object stored, followed by a tab and the type's
                // display text.
                string label = fileId.get(new object[] { "RECEPTOR", tidx, "BAR", "OBJ" }, ref barObj) ? "*" : " ";
                label = label + "\t" + eval;
                receptorTypeLb.Items.Add(label);
            }

            if (receptorType.Length > 0)
            {
                // The outer check already makes receptorType non-empty. The type is selected only
                // when it is one of the listed keys.
                if (receptorType.Length > 0 && rSet.Contains(receptorType)) receptorTypeLb.SelectedIndex = CplArray.IndexOf(rSet, receptorType);
                double widthVal = 0.0;
                fileId.lobjGet(new object[] { "RECEPTOR", receptorType, "WIDTH" }, ref widthVal);
                double depthVal = 0.0;
                fileId.lobjGet(new object[] { "RECEPTOR", receptorType, "DEPTH" }, ref depthVal);
                Ename barObj = new Ename();
                fileId.get(new object[] { "RECEPTOR", receptorType, "BAR", "OBJ" }, ref barObj);
                DataItem barParm = fileId.get(new object[] { "RECEPTOR", receptorType, "BAR", "PARM" });
                string dispVal = "";
                // Width and depth are shown with one decimal in the dialog's number format. If no
                // value is stored, the 0.0 start value is shown.
                Methods.LabelFormatVal(ref dispVal, widthVal, "kFloat", 1, getFormat(), false);
                widthReceptorTabLbl.Text = dispVal;
                dispVal = "";
                Methods.LabelFormatVal(ref dispVal, depthVal, "kFloat", 1, getFormat(), false);
                depthReceptorTabLbl.Text = dispVal;
                // The check box, label and image all follow the stored bar object, not the last
                // user action.
                if (!Ename.isNullOrEmpty(barObj))
                {
                    isBarReceptorTabChk.Checked = true;
                    barLabelReceptorTabLbl.Text = Main.lobjLabel(barObj,"-1");
                    barImgReceptorTabDp.Visible = true;
                    imageBarFront(barImgReceptorTabDp, barObj, barParm);
                }
                else
                {
                    isBarReceptorTabChk.Checked = false;
                    barLabelReceptorTabLbl.Text = "";
                    barImgReceptorTabDp.Visible = false;
                }
            }
            else
            {
                // With no receptor type, the list and the bar controls are switched off and
                // emptied.
                receptorTypeLb.Enabled = false;
                widthReceptorTabLbl.Text = "";
                depthReceptorTabLbl.Text = "";
                isBarReceptorTabChk.Checked = false;
                isBarReceptorTabChk.Enabled = false;
                barEditReceptorTabBtn.Enabled = false;
                barLabelReceptorTabLbl.Text = "";
                barImgReceptorTabDp.Visible = false;
            }
            // Tells imageFront to draw the main view in receptor mode for the chosen type. The
            // type may be empty.
            DataItem parm = new DataItem();
            parm.set("MODE", "MAIN");
            parm.set("MAIN_MODE", "RECEPTOR");
            parm.set("RECEPTOR", receptorType);
            imageFront(fileId, parm);

            DtaFilePointer.close(ref buildId);
            DtaFilePointer.close(ref fileId);

            // Clearing the flag lets receptorAction handle control events again.
            m_defaults_is_running = false;
        }
    }
}
