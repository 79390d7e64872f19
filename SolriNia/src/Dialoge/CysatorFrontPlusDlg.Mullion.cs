/*
 * Drives the mullion tab of the front dialog. mullionAction handles one control event, named by
 * key, by changing the mullion data in the front data file, the renumbering prefixes in the build
 * data file, or the current mullion type kept in configuration. mullionDefaults then refills the
 * whole tab from that stored data. Both methods open the front file (when Main.editObj finds one)
 * and the build file named in configuration, work out the current type the same way, and close
 * both pointers before returning. While mullionDefaults runs, m_defaults_is_running is set, so any
 * mullionAction call made during a refill returns without doing anything.
 */
namespace SolriNia.Dialoge
{
    using SolriNia.Basics;
    using SolriNia.Controls;
    using Cysator_Net;
    using Cpl_Net;
    using System;
    using System.Windows.Forms;

    public partial class CysatorFrontPlusDlg : CplForm
    {
        /// <summary>
        /// Applies one tab event. It works out the current mullion type and its stored bar and
        /// glazing objects, then runs the branch matching key. An unknown key changes nothing and
        /// only closes the pointers. Every branch that edits front data calls mullionDefaults
        /// afterwards, so the list, labels and image show the new state.
        /// </summary>
        private void mullionAction(string key)
        {
            // mullionDefaults sets this flag while it writes control values, so this guard stops a
            // refill from feeding back into edits.
            if (m_defaults_is_running)
            {
                return;
            }
            Ename ename = new Ename();
            DtaFilePointer frontFptr = new DtaFilePointer();
            // If no front object is being edited, frontFptr stays a new, unopened pointer, and the
            // reads and writes below go to it as is.
            if (Main.editObj(ref ename, "FRONT"))
            {
                frontFptr = DtaFilePointer.open(DtaType.front, DtaFilePointer.kReadWrite, ename, null);
            }
            Ename build = new Ename();
            // The build object is found by name in configuration. When that name is empty,
            // buildFptr also stays unopened.
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref build);
            DtaFilePointer buildFptr = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(build))
            {
                buildFptr = DtaFilePointer.open(DtaType.front, DtaFilePointer.kReadWrite, build, null);
            }
            // These are the renumber prefixes already in use in the build file. The two prefix
            // branches use them to reject a duplicate.
            string[] renumberBarPrefix = CysatorFrontPlusDlg.buildRenumberPrefix(buildFptr);
            DataItem mullionType = CysatorFrontPlusDlg.mullionTypes(frontFptr);
            bool isNamed = false;
            bool isNumbered = false;
            // The current type key is first read as a string. If that fails it is read again as an
            // int, and isNumbered then marks a numbered mullion whose data lives under MULLION
            // DIFFER <n> rather than MULLION <name>.
            object type = "";
            isNamed = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref type);
            if (!isNamed)
            {
                type = 0;
                isNumbered = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref type);
            }
            // If the stored type is not one of the front's type keys, the first key takes its
            // place. Example: keys {"INT", 2} and a stored "END" give type "INT" with isNumbered
            // false, while keys {2, "INT"} give type 2 with isNumbered true. Array.IndexOf
            // compares with Equals, so a boxed int 2 matches the key 2.
            object[] keyList = new object[0];
            if (mullionType != null)
            {
                mullionType.getKeyList(ref keyList);
            }
            if ((keyList.Length > 0) && (Array.IndexOf<object>(keyList, type) == -1))
            {
                type = keyList[0];
                isNumbered = type is int;
            }
            // The current objects serve as the preselection in the pick dialogs below.
            Ename barObj = new Ename();
            Ename glazingObj = new Ename();
            DataItem barParm = new DataItem();
            DataItem glazingParm = new DataItem();
            if (isNumbered)
            {
                frontFptr.get(new object[] { "MULLION", "DIFFER", type, "BAR", "OBJ" }, ref barObj);
                barParm = frontFptr.get(new object[] { "MULLION", "DIFFER", type, "BAR", "PARM" });
                frontFptr.get(new object[] { "MULLION", "DIFFER", type, "GLAZING", "OBJ" }, ref glazingObj);
                glazingParm = frontFptr.get(new object[] { "MULLION", "DIFFER", type, "GLAZING", "PARM" });
            }
            else
            {
                frontFptr.get(new object[] { "MULLION", type, "BAR", "OBJ" }, ref barObj);
                barParm = frontFptr.get(new object[] { "MULLION", type, "BAR", "PARM" });
                frontFptr.get(new object[] { "MULLION", type, "GLAZING", "OBJ" }, ref glazingObj);
                glazingParm = frontFptr.get(new object[] { "MULLION", type, "GLAZING", "PARM" });
            }
            if (key == "mullionType")
            {
                // mullionDefaults adds the list rows in key-list order, so the selected row index
                // picks the matching key from the same list.
                int selectedIndex = this.mullionTypeLb.SelectedIndex;
                object[] typeKeys = new object[0];
                if (mullionType != null)
                {
                    mullionType.getKeyList(ref typeKeys);
                }
                object newType = typeKeys[selectedIndex];
                // The new type is stored before the refill, because mullionDefaults reads the type
                // back from configuration.
                if (newType != type)
                {
                    Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, newType);
                    this.mullionDefaults();
                }
            }
            else if (key == "isBar")
            {
                DataItem pickedParm = null;
                // Checked already holds the state the user just set. Checking starts a pick, and
                // unchecking removes the bar.
                if (this.isBarMullionTabChk.Checked)
                {
                    Ename pickedBar;
                    // A type with no bar yet starts the pick from the bar chosen last for any
                    // type.
                    if (Ename.isNullOrEmpty(barObj))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, ref barObj);
                    }
                    // The window handle is passed as the owner of the pick dialog. An empty result
                    // means nothing was chosen, and nothing is written.
                    if (!Ename.isNullOrEmpty(pickedBar = LspDlg.ObjSelect("BAR", barObj, base.Handle.ToInt32())))
                    {
                        // The bar's parameters are stored next to the object, so later reads and
                        // the preview image need no second lookup.
                        pickedParm = cysator.barParmGet(pickedBar);
                        // The pick is remembered in configuration and seeds the next type that
                        // gets a bar.
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, pickedBar);
                        if (isNumbered)
                        {
                            frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "OBJ" }, pickedBar);
                            frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "PARM" }, pickedParm);
                        }
                        else
                        {
                            frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "OBJ" }, pickedBar);
                            frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "PARM" }, pickedParm);
                        }
                    }
                }
                else if (isNumbered)
                {
                    // Unchecking clears both OBJ and PARM. The type then has no bar, and after the
                    // refill its list row loses the first marker.
                    frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "OBJ" }, null);
                    frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "PARM" }, null);
                }
                else
                {
                    frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "OBJ" }, null);
                    frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "PARM" }, null);
                }
                // The refill runs even when the pick was cancelled, so the checkbox is set back
                // from the stored data. With no bar stored it ends up unchecked.
                this.mullionDefaults();
            }
            else if (key == "barEdit")
            {
                DataItem pickedParm = null;
                // Editing starts from the current bar, ignores the last-picked bar in
                // configuration and does not update it. It refills only when something was picked.
                Ename pickedBar = LspDlg.ObjSelect("BAR", barObj, base.Handle.ToInt32());
                if (!Ename.isNullOrEmpty(pickedBar))
                {
                    pickedParm = cysator.barParmGet(pickedBar);
                    if (isNumbered)
                    {
                        frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "OBJ" }, pickedBar);
                        frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "PARM" }, pickedParm);
                    }
                    else
                    {
                        frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "OBJ" }, pickedBar);
                        frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "PARM" }, pickedParm);
                    }
                    this.mullionDefaults();
                }
            }
            else if (key == "isGlazing")
            {
                DataItem pickedParm = null;
                if (this.isGlazingMullionTabChk.Checked)
                {
                    Ename pickedGlazing;
                    if (Ename.isNullOrEmpty(glazingObj))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, ref glazingObj);
                    }
                    // Glazing objects are picked through the same "BAR" selection category as
                    // bars, and their parameters come from cysator.barParmGet as well.
                    if (!Ename.isNullOrEmpty(pickedGlazing = LspDlg.ObjSelect("BAR", glazingObj, base.Handle.ToInt32())))
                    {
                        pickedParm = cysator.barParmGet(pickedGlazing);
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, pickedGlazing);
                        if (isNumbered)
                        {
                            frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "OBJ" }, pickedGlazing);
                            frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "PARM" }, pickedParm);
                        }
                        else
                        {
                            frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "OBJ" }, pickedGlazing);
                            frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "PARM" }, pickedParm);
                        }
                    }
                }
                else if (isNumbered)
                {
                    frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "OBJ" }, null);
                    frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "PARM" }, null);
                }
                else
                {
                    frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "OBJ" }, null);
                    frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "PARM" }, null);
                }
                // As with the bar checkbox, a cancelled pick leaves the glazing checkbox set from
                // the stored data after the refill.
                this.mullionDefaults();
            }
            else if (key == "glazingEdit")
            {
                DataItem pickedParm = null;
                Ename pickedGlazing = LspDlg.ObjSelect("BAR", glazingObj, base.Handle.ToInt32());
                if (!Ename.isNullOrEmpty(pickedGlazing))
                {
                    pickedParm = cysator.barParmGet(pickedGlazing);
                    if (isNumbered)
                    {
                        frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "OBJ" }, pickedGlazing);
                        frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "PARM" }, pickedParm);
                    }
                    else
                    {
                        frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "OBJ" }, pickedGlazing);
                        frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "PARM" }, pickedParm);
                    }
                    this.mullionDefaults();
                }
            }
            else if (key == "barPrefix")
            {
                // Before it is stored, the typed prefix is trimmed and passed through
                // Main.strIncrement with 0. An empty result keeps the old prefix, and so does a
                // prefix already used by another renumber entry. The old prefix is removed from
                // the list first so it does not count against itself. Example: used {"A","B"} with
                // old "A": typing "B" reverts to "A", and typing "A" keeps "A".
                string oldPrefix = "";
                buildFptr.lobjGet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, ref oldPrefix);
                string prefix = this.barPrefixMullionTabTb.Text.Trim();
                Main.strIncrement(ref prefix, 0);
                prefix = "" == prefix ? oldPrefix : prefix;
                prefix = CplArray.Contains<string>(CplArray.Remove<string>(renumberBarPrefix, oldPrefix), prefix) ? oldPrefix : prefix;
                // The text box is rewritten because the stored value can differ from what was
                // typed.
                this.barPrefixMullionTabTb.Text = prefix;
                buildFptr.lobjSet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, prefix);
            }
            else if (key == "glazingPrefix")
            {
                // Same rules as the bar prefix, checked against the same list of used prefixes, so
                // the bar and glazing prefixes cannot share a value unless it was this entry's old
                // one.
                string oldPrefix = "";
                buildFptr.lobjGet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, ref oldPrefix);
                string prefix = this.glazingPrefixMullionTabTb.Text.Trim();
                Main.strIncrement(ref prefix, 0);
                prefix = "" == prefix ? oldPrefix : prefix;
                prefix = CplArray.Contains<string>(CplArray.Remove<string>(renumberBarPrefix, oldPrefix), prefix) ? oldPrefix : prefix;
                this.glazingPrefixMullionTabTb.Text = prefix;
                buildFptr.lobjSet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, prefix);
            }
            // Both pointers are closed on every path, including an unknown key.
            DtaFilePointer.close(ref buildFptr);
            DtaFilePointer.close(ref frontFptr);
        }

        /// <summary>
        /// Rebuilds the whole mullion tab from stored data: the type list with markers, the
        /// selection, the width and depth labels, the prefixes, the checkboxes, the labels and the
        /// preview images. mullionAction calls it after each edit.
        /// </summary>
        private void mullionDefaults()
        {
            // Set first and cleared last, so control changes made here do not run mullionAction.
            m_defaults_is_running = true;
            Ename ename = new Ename();
            DtaFilePointer frontFptr = new DtaFilePointer();
            if (Main.editObj(ref ename, "FRONT"))
            {
                frontFptr = DtaFilePointer.open(DtaType.front, DtaFilePointer.kReadWrite, ename, null);
            }
            Ename build = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref build);
            DtaFilePointer buildFptr = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(build))
            {
                buildFptr = DtaFilePointer.open(DtaType.front, DtaFilePointer.kReadWrite, build, null);
            }
            bool buildEqual = false;
            frontFptr.lobjGet(new object[] { "MULLION", "EQUAL" }, ref buildEqual);
            DataItem mullionType = CysatorFrontPlusDlg.mullionTypes(frontFptr);
            bool isNamed = false;
            bool isNumbered = false;
            object type = "";
            // The type is worked out exactly as in mullionAction, so both methods agree on which
            // branch of the front data they use.
            isNamed = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref type);
            if (!isNamed)
            {
                type = 0;
                isNumbered = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref type);
            }
            object[] keyList = new object[0];
            if (mullionType != null)
            {
                mullionType.getKeyList(ref keyList);
            }
            if ((keyList.Length > 0) && (Array.IndexOf<object>(keyList, type) == -1))
            {
                type = keyList[0];
                isNumbered = type is int;
            }
            // Writing the type back stores any fallback to the first key. A later mullionAction
            // then finds a valid type directly.
            Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, type);
            this.mullionTypeLb.Items.Clear();
            object[] typeKeys = new object[0];
            if (mullionType != null)
            {
                mullionType.getKeyList(ref typeKeys);
            }
            // The loop runs only when mullionType is not null, because typeKeys stays empty
            // otherwise, so the get on mullionType below is reached only then.
            foreach (object typeKey in typeKeys)
            {
                string label = "";
                mullionType.get(typeKey, ref label);
                bool hasBar = false;
                Ename bar = new Ename();
                // An int key means a numbered mullion, stored under the DIFFER branch, just as
                // isNamed and isNumbered mean when reading.
                if (typeKey.GetType() == typeof(int))
                {
                    hasBar = frontFptr.get(new object[] { "MULLION", "DIFFER", typeKey, "BAR", "OBJ" }, ref bar);
                }
                else
                {
                    hasBar = frontFptr.get(new object[] { "MULLION", typeKey, "BAR", "OBJ" }, ref bar);
                }
                bool hasGlazing = false;
                Ename glazing = new Ename();
                if (typeKey.GetType() == typeof(int))
                {
                    hasGlazing = frontFptr.get(new object[] { "MULLION", "DIFFER", typeKey, "GLAZING", "OBJ" }, ref glazing);
                }
                else
                {
                    hasGlazing = frontFptr.get(new object[] { "MULLION", typeKey, "GLAZING", "OBJ" }, ref glazing);
                }
                // Two marker columns come before the label: the first is "*" when the type has a
                // bar and the second is "*" when it has glazing. Example: bar only gives "*
                // \tLabel", both give "**\tLabel".
                label = (hasBar ? "*" : " ") + (hasGlazing ? "*" : " ") + "\t" + label;
                this.mullionTypeLb.Items.Add(label);
            }
            // The row index equals the key's position, because rows were added in key order. A
            // type that is not in the keys leaves nothing selected.
            if ((type.ToString().Length > 0) && CplArray.Contains<object>(typeKeys, type))
            {
                this.mullionTypeLb.SelectedIndex = CplArray.IndexOf<object>(typeKeys, type);
            }
            Ename barObj = new Ename();
            Ename glazingObj = new Ename();
            DataItem barParm = new DataItem();
            DataItem glazingParm = new DataItem();
            double barWidth = 0.0;
            double barDepth = 0.0;
            // Width and depth are read only here. mullionAction does not change them.
            if (isNumbered)
            {
                frontFptr.get(new object[] { "MULLION", "DIFFER", type, "BAR", "OBJ" }, ref barObj);
                barParm = frontFptr.get(new object[] { "MULLION", "DIFFER", type, "BAR", "PARM" });
                frontFptr.lobjGet(new object[] { "MULLION", "DIFFER", type, "WIDTH" }, ref barWidth);
                frontFptr.lobjGet(new object[] { "MULLION", "DIFFER", type, "DEPTH" }, ref barDepth);
                frontFptr.get(new object[] { "MULLION", "DIFFER", type, "GLAZING", "OBJ" }, ref glazingObj);
                glazingParm = frontFptr.get(new object[] { "MULLION", "DIFFER", type, "GLAZING", "PARM" });
            }
            else
            {
                frontFptr.get(new object[] { "MULLION", type, "BAR", "OBJ" }, ref barObj);
                barParm = frontFptr.get(new object[] { "MULLION", type, "BAR", "PARM" });
                frontFptr.lobjGet(new object[] { "MULLION", type, "WIDTH" }, ref barWidth);
                frontFptr.lobjGet(new object[] { "MULLION", type, "DEPTH" }, ref barDepth);
                frontFptr.get(new object[] { "MULLION", type, "GLAZING", "OBJ" }, ref glazingObj);
                glazingParm = frontFptr.get(new object[] { "MULLION", type, "GLAZING", "PARM" });
            }
            string widthText = "";
            // Both sizes are formatted as floats with one decimal, in the dialog's format from
            // getFormat.
            Methods.LabelFormatVal(ref widthText, barWidth, "kFloat", 1, this.getFormat(), false);
            this.widthMullionTabLbl.Text = widthText;
            string depthText = "";
            Methods.LabelFormatVal(ref depthText, barDepth, "kFloat", 1, this.getFormat(), false);
            this.depthMullionTabLbl.Text = depthText;
            string barPrefix = "";
            // The prefixes come from the build file. When no build is named, the unopened pointer
            // leaves them as empty strings.
            buildFptr.lobjGet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, ref barPrefix);
            this.barPrefixMullionTabTb.Text = barPrefix;
            string glazingPrefix = "";
            buildFptr.lobjGet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, ref glazingPrefix);
            this.glazingPrefixMullionTabTb.Text = glazingPrefix;
            // The preview and checkboxes are shown when the type has a bar, glazing, or both.
            // Otherwise both boxes are cleared and the preview is hidden.
            if (!Ename.isNullOrEmpty(barObj) || !Ename.isNullOrEmpty(glazingObj))
            {
                if (!Ename.isNullOrEmpty(barObj))
                {
                    this.isBarMullionTabChk.Checked = true;
                    // The label comes from Main.lobjLabel with "-1" as its second argument.
                    this.barLabelMullionTabLbl.Text = Main.lobjLabel(barObj, "-1");
                }
                else
                {
                    this.isBarMullionTabChk.Checked = false;
                    this.barLabelMullionTabLbl.Text = "";
                }
                if (!Ename.isNullOrEmpty(glazingObj))
                {
                    this.isGlazingMullionTabChk.Checked = true;
                    this.glazingLabelMullionTabLbl.Text = Main.lobjLabel(glazingObj, "-1");
                }
                else
                {
                    this.isGlazingMullionTabChk.Checked = false;
                    this.glazingLabelMullionTabLbl.Text = "";
                }
                this.barImgMullionTabDp.Visible = true;
                // The preview draws the bar and glazing objects together with their stored
                // parameters.
                CysatorFrontPlusDlg.imageBarFront(this.barImgMullionTabDp, barObj, barParm, glazingObj, glazingParm);
            }
            else
            {
                this.isBarMullionTabChk.Checked = false;
                this.barLabelMullionTabLbl.Text = "";
                this.isGlazingMullionTabChk.Checked = false;
                this.glazingLabelMullionTabLbl.Text = "";
                this.barImgMullionTabDp.Visible = false;
            }
            int[] actMullion = new int[0];
            int nbr = 0;
            // NBR is the count of interior mullions. The front drawing highlights the indexes
            // collected in actMullion.
            frontFptr.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref nbr);
            // The interior mullions are numbered 1..nbr, so end is the index one past the last
            // one.
            int end = nbr + 1;
            // A numbered type stands for a single mullion, so only that index is highlighted.
            if (isNumbered)
            {
                actMullion = new int[] { (int) type };
            }
            else if ("INT" == ((string) type))
            {
                // The INT type highlights interior mullions 1..nbr except those with their own
                // DIFFER entry. Example: NBR 3 with DIFFER holding 2 gives {1, 3}.
                for (int i = 0; i < nbr; i++)
                {
                    object[] differ = new object[0];
                    if (frontFptr != null)
                    {
                        frontFptr.dir(new object[] { "MULLION", "DIFFER" }, ref differ);
                    }
                    if (!CplArray.Contains<object>(differ, i + 1))
                    {
                        actMullion = CplArray.Append<int>(actMullion, i + 1);
                    }
                }
            }
            else
            {
                // Any other named type highlights indexes 0 and end unless they have their own
                // DIFFER entry. Example: NBR 3 gives {0, 4}.
                int[] ends = new int[] { 0, end };
                foreach (int idx in ends)
                {
                    object[] differ = new object[0];
                    if (frontFptr != null)
                    {
                        frontFptr.dir(new object[] { "MULLION", "DIFFER" }, ref differ);
                    }
                    if (!CplArray.Contains<object>(differ, idx))
                    {
                        actMullion = CplArray.Append<int>(actMullion, idx);
                    }
                }
            }
            // The settings tell imageFront to draw the front in mullion mode, relative to the
            // axes, with the actMullion indexes marked as active.
            DataItem image = new DataItem();
            image.set("MODE", "MULLION");
            image.set(new object[] { "MULLION", "REL" }, "AXIS");
            image.set(new object[] { "MULLION", "ACT" }, actMullion);
            image.set(new object[] { "MULLION", "TYPE" }, "INT");
            image.set(new object[] { "MULLION", "MODE" }, "AXIS");
            // imageFront draws while frontFptr is still open, so the pointers are closed only
            // after it returns.
            this.imageFront(frontFptr, image);
            DtaFilePointer.close(ref buildFptr);
            DtaFilePointer.close(ref frontFptr);
            // Cleared only at the end, so every control write above is covered by the guard in
            // mullionAction.
            this.m_defaults_is_running = false;
        }
    }
}
