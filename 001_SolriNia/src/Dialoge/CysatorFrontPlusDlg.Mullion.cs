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
        /// Handles one control event on the mullion page; key names the control that fired. Each
        /// call opens the front and build data, applies the change and closes both again.
        /// </summary>
        private void mullionAction(string key)
        {
            // mullionDefaults sets the list, check boxes and text boxes, which fires these same
            // events; this guard keeps that refill from being taken as user input.
            if (m_defaults_is_running)
            {
                return;
            }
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
            // Holds every renumbering prefix of the build; the two prefix branches below use it to
            // reject a prefix that is already taken.
            string[] renumberBarPrefix = CysatorFrontPlusDlg.buildRenumberPrefix(buildFptr);
            DataItem mullionType = CysatorFrontPlusDlg.mullionTypes(frontFptr);
            bool flag = false;
            bool flag2 = false;
            // The current type key is first read as a string. If that fails it is read again as an
            // int, and flag2 then marks a numbered mullion whose data lives under MULLION DIFFER
            // <n> rather than MULLION <name>.
            object type = "";
            flag = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref type);
            if (!flag)
            {
                type = 0;
                flag2 = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref type);
            }
            object[] keyList = new object[0];
            if (mullionType != null)
            {
                mullionType.getKeyList(ref keyList);
            }
            // If the stored key is not among the listed types, the first listed key is used
            // instead, so the lookups below always address an existing type when the list is not
            // empty.
            if ((keyList.Length > 0) && (Array.IndexOf<object>(keyList, type) == -1))
            {
                type = keyList[0];
                flag2 = type is int;
            }
            Ename barObj = new Ename();
            Ename glazingObj = new Ename();
            DataItem barParm = new DataItem();
            DataItem glazingParm = new DataItem();
            if (flag2)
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
            // Each branch below writes the same path shape that was used for reading: the DIFFER
            // path for a numbered type, the plain path for a named one.
            if (key == "mullionType")
            {
                int selectedIndex = this.mullionTypeLb.SelectedIndex;
                object[] objArray3 = new object[0];
                if (mullionType != null)
                {
                    mullionType.getKeyList(ref objArray3);
                }
                // The list box rows are built in key-list order by mullionDefaults, so a row index
                // maps directly to a key.
                object obj3 = objArray3[selectedIndex];
                if (obj3 != type)
                {
                    Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, obj3);
                    // Refills the page for the newly chosen type.
                    this.mullionDefaults();
                }
            }
            else if (key == "isBar")
            {
                DataItem item7 = null;
                if (this.isBarMullionTabChk.Checked)
                {
                    Ename ename3;
                    // With no bar assigned yet, the selector starts from the bar picked last in
                    // any front.
                    if (Ename.isNullOrEmpty(barObj))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, ref barObj);
                    }
                    // An empty result means the user cancelled, and the stored bar stays
                    // unchanged.
                    if (!Ename.isNullOrEmpty(ename3 = LspDlg.ObjSelect("BAR", barObj, base.Handle.ToInt32())))
                    {
                        item7 = cysator.barParmGet(ename3);
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, ename3);
                        if (flag2)
                        {
                            // OBJ and PARM are always written together, so the parameters never
                            // belong to a different object than the one stored.
                            frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "OBJ" }, ename3);
                            frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "PARM" }, item7);
                        }
                        else
                        {
                            frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "OBJ" }, ename3);
                            frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "PARM" }, item7);
                        }
                    }
                }
                else if (flag2)
                {
                    // Clearing the check box removes both the object and its parameters.
                    frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "OBJ" }, null);
                    frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "PARM" }, null);
                }
                else
                {
                    frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "OBJ" }, null);
                    frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "PARM" }, null);
                }
                // Runs even after a cancelled pick, so the check box is set back from the stored
                // data. If nothing was assigned it ends unchecked again.
                this.mullionDefaults();
            }
            else if (key == "barEdit")
            {
                DataItem item6 = null;
                // Unlike isBar there is no fallback to the last used bar; the selector starts from
                // the current one, which may be empty.
                Ename ename5 = LspDlg.ObjSelect("BAR", barObj, base.Handle.ToInt32());
                if (!Ename.isNullOrEmpty(ename5))
                {
                    item6 = cysator.barParmGet(ename5);
                    if (flag2)
                    {
                        frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "OBJ" }, ename5);
                        frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "BAR", "PARM" }, item6);
                    }
                    else
                    {
                        frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "OBJ" }, ename5);
                        frontFptr.lobjSet(new object[] { "MULLION", type, "BAR", "PARM" }, item6);
                    }
                    this.mullionDefaults();
                }
            }
            else if (key == "isGlazing")
            {
                DataItem item5 = null;
                if (this.isGlazingMullionTabChk.Checked)
                {
                    Ename ename7;
                    if (Ename.isNullOrEmpty(glazingObj))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, ref glazingObj);
                    }
                    // Glazing profiles are chosen from the same "BAR" object category as bars.
                    // Only the remembered last object is kept separately.
                    if (!Ename.isNullOrEmpty(ename7 = LspDlg.ObjSelect("BAR", glazingObj, base.Handle.ToInt32())))
                    {
                        item5 = cysator.barParmGet(ename7);
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, ename7);
                        if (flag2)
                        {
                            frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "OBJ" }, ename7);
                            frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "PARM" }, item5);
                        }
                        else
                        {
                            frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "OBJ" }, ename7);
                            frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "PARM" }, item5);
                        }
                    }
                }
                else if (flag2)
                {
                    frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "OBJ" }, null);
                    frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "PARM" }, null);
                }
                else
                {
                    frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "OBJ" }, null);
                    frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "PARM" }, null);
                }
                this.mullionDefaults();
            }
            else if (key == "glazingEdit")
            {
                DataItem item4 = null;
                Ename ename10 = LspDlg.ObjSelect("BAR", glazingObj, base.Handle.ToInt32());
                if (!Ename.isNullOrEmpty(ename10))
                {
                    item4 = cysator.barParmGet(ename10);
                    if (flag2)
                    {
                        frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "OBJ" }, ename10);
                        frontFptr.lobjSet(new object[] { "MULLION", "DIFFER", type, "GLAZING", "PARM" }, item4);
                    }
                    else
                    {
                        frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "OBJ" }, ename10);
                        frontFptr.lobjSet(new object[] { "MULLION", type, "GLAZING", "PARM" }, item4);
                    }
                    this.mullionDefaults();
                }
            }
            else if (key == "barPrefix")
            {
                string source = "";
                // The stored prefix is the fallback whenever the typed one is rejected.
                buildFptr.lobjGet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, ref source);
                string str3 = this.barPrefixMullionTabTb.Text.Trim();
                Main.strIncrement(ref str3, 0);
                // An empty entry is not accepted; the old prefix is restored.
                str3 = "" == str3 ? source : str3;
                // The current prefix is removed from the list before the check, so keeping the
                // same prefix does not count as a clash. Example: prefixes {"A","B"}, current "A":
                // typing "B" is rejected and "A" stays, while typing "A" is accepted.
                str3 = CplArray.Contains<string>(CplArray.Remove<string>(renumberBarPrefix, source), str3) ? source : str3;
                // Writes the result back so a rejected entry is visibly replaced.
                this.barPrefixMullionTabTb.Text = str3;
                buildFptr.lobjSet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, str3);
            }
            else if (key == "glazingPrefix")
            {
                string objectLabel2 = "";
                buildFptr.lobjGet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, ref objectLabel2);
                string newValue = this.glazingPrefixMullionTabTb.Text.Trim();
                Main.strIncrement(ref newValue, 0);
                newValue = "" == newValue ? objectLabel2 : newValue;
                // Glazing prefixes are checked against the same list as bar prefixes, so one
                // prefix cannot serve both.
                newValue = CplArray.Contains<string>(CplArray.Remove<string>(renumberBarPrefix, objectLabel2), newValue) ? objectLabel2 : newValue;
                this.glazingPrefixMullionTabTb.Text = newValue;
                buildFptr.lobjSet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, newValue);
            }
            // Reached by every branch; nothing above returns after the pointers are opened.
            DtaFilePointer.close(ref buildFptr);
            DtaFilePointer.close(ref frontFptr);
        }

        /// <summary>
        /// Rebuilds the whole mullion page from the stored data for the current type, then redraws
        /// the front preview. m_defaults_is_running stays set the whole time so the control events
        /// fired here are ignored by mullionAction.
        /// </summary>
        private void mullionDefaults()
        {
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
            bool flag2 = false;
            bool flag3 = false;
            object type = "";
            flag2 = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref type);
            if (!flag2)
            {
                type = 0;
                flag3 = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref type);
            }
            object[] keyList = new object[0];
            if (mullionType != null)
            {
                mullionType.getKeyList(ref keyList);
            }
            if ((keyList.Length > 0) && (Array.IndexOf<object>(keyList, type) == -1))
            {
                type = keyList[0];
                flag3 = type is int;
            }
            // Stores the resolved key, so the next mullionAction reads a type that exists in the
            // list.
            Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, type);
            this.mullionTypeLb.Items.Clear();
            object[] objArray2 = new object[0];
            if (mullionType != null)
            {
                mullionType.getKeyList(ref objArray2);
            }
            foreach (object obj2 in objArray2)
            {
                string str = "";
                mullionType.get(obj2, ref str);
                bool flag4 = false;
                Ename ename3 = new Ename();
                // An int key means a numbered mullion, stored under the DIFFER branch, just as
                // flag2 and flag3 mean when reading.
                if (obj2.GetType() == typeof(int))
                {
                    flag4 = frontFptr.get(new object[] { "MULLION", "DIFFER", obj2, "BAR", "OBJ" }, ref ename3);
                }
                else
                {
                    flag4 = frontFptr.get(new object[] { "MULLION", obj2, "BAR", "OBJ" }, ref ename3);
                }
                bool flag5 = false;
                Ename ename4 = new Ename();
                if (obj2.GetType() == typeof(int))
                {
                    flag5 = frontFptr.get(new object[] { "MULLION", "DIFFER", obj2, "GLAZING", "OBJ" }, ref ename4);
                }
                else
                {
                    flag5 = frontFptr.get(new object[] { "MULLION", obj2, "GLAZING", "OBJ" }, ref ename4);
                }
                // Each row starts with two mark columns, bar then glazing, followed by a tab and
                // the type name. Example: "* \tName" has a bar and no glazing, and " *\tName" has
                // glazing only.
                str = (flag4 ? "*" : " ") + (flag5 ? "*" : " ") + "\t" + str;
                this.mullionTypeLb.Items.Add(str);
            }
            // Leaves the list without a selection when the key is empty or not listed.
            if ((type.ToString().Length > 0) && CplArray.Contains<object>(objArray2, type))
            {
                this.mullionTypeLb.SelectedIndex = CplArray.IndexOf<object>(objArray2, type);
            }
            Ename barObj = new Ename();
            Ename glazingObj = new Ename();
            DataItem barParm = new DataItem();
            DataItem glazingParm = new DataItem();
            double barWidth = 0.0;
            double barDepth = 0.0;
            if (flag3)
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
            string value = "";
            Methods.LabelFormatVal(ref value, barWidth, "kFloat", 1, this.getFormat(), false);
            this.widthMullionTabLbl.Text = value;
            string str3 = "";
            Methods.LabelFormatVal(ref str3, barDepth, "kFloat", 1, this.getFormat(), false);
            this.depthMullionTabLbl.Text = str3;
            string source = "";
            buildFptr.lobjGet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, ref source);
            this.barPrefixMullionTabTb.Text = source;
            string str5 = "";
            buildFptr.lobjGet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, ref str5);
            this.glazingPrefixMullionTabTb.Text = str5;
            // The check boxes show what is stored, not what the user last clicked. The profile
            // picture is shown only when a bar or a glazing profile is assigned.
            if (!Ename.isNullOrEmpty(barObj) || !Ename.isNullOrEmpty(glazingObj))
            {
                if (!Ename.isNullOrEmpty(barObj))
                {
                    this.isBarMullionTabChk.Checked = true;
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
            // actMullion lists the mullion indexes to highlight in the front preview.
            int[] actMullion = new int[0];
            int num3 = 0;
            frontFptr.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref num3);
            // The interior mullions are numbered 1..num3, so num4 is the index one past the last
            // one.
            int num4 = num3 + 1;
            if (flag3)
            {
                // A numbered type highlights only its own mullion.
                actMullion = new int[] { (int) type };
            }
            else if ("INT" == ((string) type))
            {
                // "INT" highlights every interior mullion that has no DIFFER entry of its own.
                // Example: NBR 3 and a DIFFER entry for 2 gives {1, 3}.
                for (int i = 0; i < num3; i++)
                {
                    object[] objArray4 = new object[0];
                    if (frontFptr != null)
                    {
                        frontFptr.dir(new object[] { "MULLION", "DIFFER" }, ref objArray4);
                    }
                    if (!CplArray.Contains<object>(objArray4, i + 1))
                    {
                        actMullion = CplArray.Append<int>(actMullion, i + 1);
                    }
                }
            }
            else
            {
                // Any other named type highlights indexes 0 and num4 unless they have their own
                // DIFFER entry. Example: NBR 3 gives {0, 4}.
                int[] numArray2 = new int[] { 0, num4 };
                foreach (int num5 in numArray2)
                {
                    object[] objArray5 = new object[0];
                    if (frontFptr != null)
                    {
                        frontFptr.dir(new object[] { "MULLION", "DIFFER" }, ref objArray5);
                    }
                    if (!CplArray.Contains<object>(objArray5, num5))
                    {
                        actMullion = CplArray.Append<int>(actMullion, num5);
                    }
                }
            }
            // The preview is always drawn in axis mode with type INT; only the highlighted list
            // changes with the selected type.
            DataItem item10 = new DataItem();
            item10.set("MODE", "MULLION");
            item10.set(new object[] { "MULLION", "REL" }, "AXIS");
            item10.set(new object[] { "MULLION", "ACT" }, actMullion);
            item10.set(new object[] { "MULLION", "TYPE" }, "INT");
            item10.set(new object[] { "MULLION", "MODE" }, "AXIS");
            this.imageFront(frontFptr, item10);
            DtaFilePointer.close(ref buildFptr);
            DtaFilePointer.close(ref frontFptr);
            // Cleared only here, after the preview is drawn, so events fired while the page is
            // being filled stay suppressed.
            this.m_defaults_is_running = false;
        }
    }
}
