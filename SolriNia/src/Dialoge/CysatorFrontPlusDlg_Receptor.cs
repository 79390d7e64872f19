/*
 * Handles the receptor tab of the front dialog. receptorAction reacts to a control event named by
 * its key string, writes the change to the site data, the build data or the configuration, and
 * mostly calls receptorDefaults afterwards. receptorDefaults reads the same data back, picks a
 * valid receptor key, fills the list box, labels, bar checkbox and bar image, and then draws the
 * front image. Both methods open the site pointer from the edited "FRONT" object and the build
 * pointer from the configured "BUILD" entry, and close both before returning. The shared
 * m_defaults_is_running flag is set while receptorDefaults runs, so any receptorAction call made
 * during that time returns at once.
 */
using System;
using Cpl_Net;
using Cysator_Net;
using Cpl_CSharp;
using SolriNia;
using SolriNia.Basics;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SolriNia.Dialoge
{
    public partial class CysatorFrontPlusDlg : CplForm
    {
        /// <summary>
        /// Branches on key: "receptorType" stores the chosen type, "isBar" attaches or clears a
        /// bar, "barEdit" picks another bar, and "barPrefix" checks and stores the renumber prefix.
        /// Any other key only opens and closes the pointers.
        /// </summary>
        private void receptorAction(string key)
        {
            // Returns at once while receptorDefaults is setting controls, so changes made by the
            // code itself are not handled as user input.
            if (m_defaults_is_running)
                return;

            Ename siteObj = new Ename();
            DtaFilePointer sitePtr = new DtaFilePointer();
            // If no FRONT object is being edited, sitePtr stays a new pointer that was never
            // opened.
            if (Main.editObj(ref siteObj, "FRONT"))
                sitePtr = DtaFilePointer.open(DtaType.kSite, DtaFilePointer.kReadWrite, siteObj, null);

            Ename buildObj = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref buildObj);
            DtaFilePointer buildPtr = new DtaFilePointer();
            if (!buildObj.isNullOrEmpty())
                buildPtr = DtaFilePointer.open(DtaType.kSite, DtaFilePointer.kReadWrite, buildObj, null);

            // Prefix list read from the build data. The barPrefix branch rejects any entry found
            // in it, except the current prefix.
            string[] prefixArr = buildRenumberPrefix(buildPtr);

            DataItem receptorTypeMap = receptorMap(sitePtr);

            DataItem receptorItem = CysatorFrontDlg.cpl_front_receptor_types();

            string receptorKey = "";
            Main.cfgGet(new object[] { "*FRONT*", "RECEPTOR" }, ref receptorKey);

            Ename barObj = new Ename();
            if (receptorKey.Length > 0)
                sitePtr.get(new object[] { "RECEPTOR", receptorKey, "BAR", "OBJ" }, ref barObj);

            // Drops every type key that the site's receptor map lacks. receptorDefaults filters
            // the same way, so positions here match list box rows. Example: types A, B, C with
            // only A and C in the map give the list A, C, and row 1 is C.
            object[] skeys = new object[0];
            if (receptorItem != null)
                receptorItem.getKeyList(ref skeys);
            foreach (string rKey in skeys)
            {
                if (receptorTypeMap.get(rKey) == null)
                    receptorItem.set(rKey, null);
            }

            if (key == "receptorType")
            {
                int index = receptorTypeLb.SelectedIndex;
                object[] rkeys = new object[0];
                if (receptorItem != null)
                    receptorItem.getKeyList(ref rkeys);
                // The list box row is used directly as the position in the filtered key list.
                object rKey = rkeys[index];
                if (rKey != (object)receptorKey)
                {
                    // The new key is stored in the configuration first, because receptorDefaults
                    // reads it from there.
                    Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, rKey);
                    receptorDefaults();
                }
            }
            else if (key == "isBar")
            {
                DataItem barParm = null;
                // Checking the box opens a bar picker. If the pick comes back empty, nothing is
                // stored, and receptorDefaults then resets the checkbox from the stored bar,
                // unchecking it when there is none.
                if (isBarReceptorTabChk.Checked)
                {
                    Ename barSel = new Ename();
                    barSel = LspDlg.ObjSelect("BAR", barObj, this.Handle.ToInt32());
                    if (!barSel.isNullOrEmpty())
                    {
                        barParm = cysator.barParmGet(barSel);
                        sitePtr.lobjSet(new object[] { "RECEPTOR", receptorKey, "BAR", "OBJ" }, barSel);
                        sitePtr.lobjSet(new object[] { "RECEPTOR", receptorKey, "BAR", "PARM" }, barParm);
                    }
                }
                else
                {
                    // Unchecking clears both the bar object and its parameters for the current
                    // receptor.
                    sitePtr.lobjSet(new object[] { "RECEPTOR", receptorKey, "BAR", "OBJ" }, null);
                    sitePtr.lobjSet(new object[] { "RECEPTOR", receptorKey, "BAR", "PARM" }, null);
                }
                receptorDefaults();
            }
            else if (key == "barEdit")
            {
                DataItem barParm = null;

                Ename barSel = new Ename();
                // The picker opens with the current bar. The tab is refreshed only when a bar was
                // actually chosen.
                barSel = LspDlg.ObjSelect("BAR", barObj, this.Handle.ToInt32());
                if (!barSel.isNullOrEmpty())
                {
                    barParm = cysator.barParmGet(barSel);
                    sitePtr.lobjSet(new object[] { "RECEPTOR", receptorKey, "BAR", "OBJ" }, barSel);
                    sitePtr.lobjSet(new object[] { "RECEPTOR", receptorKey, "BAR", "PARM" }, barParm);
                    receptorDefaults();
                }
            }
            else if (key == "barPrefix")
            {
                string prefix = "";
                // The stored prefix is the fallback for empty or conflicting input.
                buildPtr.lobjGet(new object[] { "RENUMBER", "RECEPTOR", "BAR", "PREFIX" }, ref prefix);

                string item = barPrefixReceptorTabTb.Text.Trim();
                Main.strIncrement(ref item, 0);
                // Empty text falls back to the stored prefix.
                item = "" == item ? prefix : item;
                // Text equal to another prefix from prefixArr reverts to the stored one. Example:
                // with prefixArr {"B","C"} and stored "B", typing "C" gives "B", and typing "B"
                // keeps "B" because "B" was removed before the check.
                item = CplArray.Contains(CplArray.Remove(prefixArr,prefix), item) ? prefix : item;

                // The text box is set to the accepted value so it shows what gets stored; this
                // branch does not call receptorDefaults.
                barPrefixReceptorTabTb.Text = item;
                buildPtr.lobjSet(new object[] { "RENUMBER", "RECEPTOR", "BAR", "PREFIX" }, item);
            }

            DtaFilePointer.close(ref buildPtr);
            DtaFilePointer.close(ref sitePtr);
        }

        /// <summary>
        /// Rebuilds every receptor tab control from the site, build and configuration data.
        /// </summary>
        private void receptorDefaults()
        {
            m_defaults_is_running = true;

            Ename siteObj = new Ename();
            DtaFilePointer sitePtr = new DtaFilePointer();
            if (Main.editObj(ref siteObj, "FRONT"))
                sitePtr = DtaFilePointer.open(DtaType.kSite, DtaFilePointer.kReadWrite, siteObj, null);

            Ename buildObj = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref buildObj);
            DtaFilePointer buildPtr = new DtaFilePointer();
            if (!buildObj.isNullOrEmpty())
                buildPtr = DtaFilePointer.open(DtaType.kSite, DtaFilePointer.kReadWrite, buildObj, null);

            DataItem receptorTypeMap = receptorMap(sitePtr);

            DataItem receptorItem = CysatorFrontDlg.cpl_front_receptor_types();

            object[] skeys = new object[0];
            if (receptorItem != null)
                receptorItem.getKeyList(ref skeys);
            foreach (string rKey in skeys)
            {
                if (receptorTypeMap.get(rKey) == null)
                    receptorItem.set(rKey, null);
            }

            string receptorKey = "";
            Main.cfgGet(new object[] { "*FRONT*", "RECEPTOR" }, ref receptorKey);
            skeys = new object[0];
            if (receptorItem != null)
                receptorItem.getKeyList(ref skeys);
            // If the stored key is not among the available types, the first type is used. Example:
            // stored "X" with types A, C gives "A". With no types, the stored key is kept.
            if (skeys.Length > 0 && !CplArray.Contains(skeys, receptorKey))
                receptorKey = (string)skeys[0];

            // The resolved key is written back, so receptorAction reads the same key that the list
            // box shows.
            Main.cfgSet(new object[] { "*FRONT*", "RECEPTOR" }, receptorKey);

            string prefix = "";
            buildPtr.lobjGet(new object[] { "RENUMBER", "RECEPTOR", "BAR", "PREFIX" }, ref prefix);
            barPrefixReceptorTabTb.Text = prefix;

            receptorTypeLb.Items.Clear();
            object[] keys = new object[0];
            if (receptorItem != null)
                receptorItem.getKeyList(ref keys);            
            foreach (object key in keys)
            {
                string item = "";
                receptorItem.get(key, ref item);
                Ename obj = new Ename();
                // Each row starts with "*" when that receptor has a stored bar object and with a
                // space otherwise, then a tab and the type label.
                item = (sitePtr.get(new object[] { "RECEPTOR", key, "BAR", "OBJ" }, ref obj) ? "*" : " ") + "\t" + item;
                receptorTypeLb.Items.Add(item);
            }
            // A non-empty key enables the controls and shows that receptor's data. An empty key
            // disables them and clears the labels and the bar image.
            if (receptorKey.Length > 0)
            {
                receptorTypeLb.Enabled = true;
                isBarReceptorTabChk.Enabled = true;
                barEditReceptorTabBtn.Enabled = true;
                // A row is selected only when the key is in the list, so an unknown key leaves no
                // selection.
                if (receptorKey.Length>0 &&  CplArray.Contains(keys, receptorKey))
                    receptorTypeLb.SelectedIndex =  CplArray.IndexOf(keys, receptorKey);

                double width = 0;
                sitePtr.lobjGet(new object[] { "RECEPTOR", receptorKey, "WIDTH" }, ref width);

                double depth = 0;
                sitePtr.lobjGet(new object[] { "RECEPTOR", receptorKey, "DEPTH" }, ref depth);

                Ename barObj = new Ename();
                sitePtr.get(new object[] { "RECEPTOR", receptorKey, "BAR", "OBJ" }, ref barObj);
                DataItem barParm = sitePtr.get(new object[] { "RECEPTOR", receptorKey, "BAR", "PARM" });
                
                string tmp = "";

                // Width and depth are formatted with LabelFormatVal using the dialog's current
                // format.
                Methods.LabelFormatVal(ref tmp, width, "kFloat", 1, getFormat(), false);
                widthReceptorTabLbl.Text = tmp;

                tmp = "";
                Methods.LabelFormatVal(ref tmp, depth, "kFloat", 1, getFormat(), false);
                depthReceptorTabLbl.Text = tmp;

                // The checkbox, bar label and bar image all follow whether a bar object is stored
                // for this receptor.
                if (!barObj.isNullOrEmpty())
                {
                    isBarReceptorTabChk.Checked = true;
                    barLabelReceptorTabLbl.Text = Main.lobjLabel(barObj, "-1");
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
                receptorTypeLb.Enabled = false;
                widthReceptorTabLbl.Text = "";
                depthReceptorTabLbl.Text = "";
                isBarReceptorTabChk.Checked = false;
                isBarReceptorTabChk.Enabled = false;
                barEditReceptorTabBtn.Enabled = false;
                barLabelReceptorTabLbl.Text = "";
                barImgReceptorTabDp.Visible = false;
            }
            // This map tells imageFront to draw the main view in receptor mode for the current
            // receptor key.
            DataItem bigMap = new DataItem();
            bigMap.set("MODE", "MAIN");
            bigMap.set("MAIN_MODE", "RECEPTOR");
            bigMap.set("RECEPTOR", receptorKey );
            imageFront(sitePtr, bigMap);
            DtaFilePointer.close(ref buildPtr);
            DtaFilePointer.close(ref sitePtr);

            // Cleared only after everything is drawn and closed, so receptorAction handles events
            // again from here on.
            m_defaults_is_running = false;
        }
    }
}
