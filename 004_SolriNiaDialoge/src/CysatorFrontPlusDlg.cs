/*
 * Drives the mullion tab of the front dialog. mullionAction handles one control event, named by
 * its key, and mullionDefaults rebuilds the whole tab from stored data. Both methods open the
 * front model data file and the build drawing data file and resolve the current mullion type from
 * the config. They then choose between two storage paths: MULLION, DIFFER, type for an integer
 * type, or MULLION, type otherwise. The type and object actions call mullionDefaults when they
 * finish (edits only after a pick), and mullionDefaults sets the shared m_defaults_is_running flag
 * so that mullionAction returns at once while the controls are refilled.
 */
using Cpl_Net;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolriNia;
using SolriNia.Basics;
using SolriNia.Utilities;
using SolriNia.Controls;


namespace SolriNia.Dialoge
{
    #region CysatorFrontPlusDlg
    public partial class CysatorFrontPlusDlg : CplForm
    {
        #region mullion
        //---------------------------------------------
        void mullionAction(string key)
        {
            //exit if defaults are running
            if (m_defaults_is_running) return;

            //-----------------------------------------
            //get access to front model data file 
            var dwgModelToON = new Ename();
            // Pointer to the front model file. It is opened read-write only when Main.editObj
            // finds a FRONT object; otherwise it stays a fresh, unopened pointer that is still
            // read from and closed below.
            var dwgModelToOP = new DtaFilePointer();

            if (Main.editObj(ref dwgModelToON, "FRONT"))
            {
                dwgModelToOP = DtaFilePointer.open(DtaType.SBF,
                    DtaFilePointer.kReadWrite, dwgModelToON);
            }


            //---------------------------------------------
            //-Get access to build drawing data file 
            var dwgON = new Ename();
            // The build drawing is named in the config under *FRONT*, BUILD, and it holds the
            // renumber prefixes used by the prefix keys.
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref dwgON);

            var dwgOP = new DtaFilePointer();
            // Opened only when a build drawing is named; an empty name leaves dwgOP unopened.
            if (!Ename.isNullOrEmpty(dwgON))
            {
                dwgOP = DtaFilePointer.open(DtaType.SBF,
                   DtaFilePointer.kReadWrite, dwgON);
            }

            // Prefix list built from the build file before any change. The prefix keys below use
            // it to refuse a new prefix that another entry already uses.
            string[] renumberPrefix = buildRenumberPrefix(dwgOP);

            //-----------------------------------------
            //Get list of mullion BARS types 

            DataItem mullionPkg = mullionTypes(dwgModelToOP);

            //------------------------------------------
            //Get critical parameters from sbf file
            var ckExists = false;
            var ckMullionType = false;
            object mullionType = "";

            // The type is first read with an empty-string default. Only when that read fails is it
            // read again with the integer default 0, and the success of that second read sets
            // ckExists, which selects the DIFFER path.
            ckMullionType = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref mullionType);
            if (!ckMullionType)
            {
                mullionType = 0;
                ckExists = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref mullionType);
            }

            //--Fall back to first type if key is not valid

            object[] mullionList = new object[] { };
            // Keys of the type package, in the same order mullionDefaults uses to fill
            // mullionTypeLb, so a list box index and a key index agree.
            if (mullionPkg != null) mullionPkg.getKeyList(ref mullionList);
            // A stored type that is not among the listed keys falls back to the first key, keeping
            // its type. With an empty list the stored value is kept as is.
            if (mullionList.Length > 0 && Array.IndexOf<object>(mullionList, mullionType) == -1) { mullionType = mullionList[0]; ckExists = mullionType is int; }

            Ename barON = new Ename();
            Ename glazingON = new Ename();
            DataItem barPK = new DataItem();
            DataItem glazingPK = new DataItem();

            // ckExists decides the storage path for everything below. Every read and write in the
            // branches follows the same choice; otherwise stored objects would not be found again
            // for this type.
            if (ckExists)
            {
                //-mullion depends upon the type of mullion
                dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, ref barON);
                barPK = dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" });
                dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, ref glazingON);
                glazingPK = dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" });
            }
            else
            {
                //-mullion depends upon the type of mullion
                dwgModelToOP.get(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, ref barON);
                barPK = dwgModelToOP.get(new object[] { "MULLION", mullionType, "BAR", "PARM" });
                dwgModelToOP.get(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, ref glazingON);
                glazingPK = dwgModelToOP.get(new object[] { "MULLION", mullionType, "GLAZING", "PARM" });
            }

            // Type change: the list box index is mapped back to a key through the package key
            // list.
            if (key == "mullionType")
            {
                int mullionTypeIndex = mullionTypeLb.SelectedIndex;

                object[] patternListPage4ValsArr = new object[] { };
                if (mullionPkg != null) mullionPkg.getKeyList(ref patternListPage4ValsArr);
                object mullionTypeSelValsPage4Arr = patternListPage4ValsArr[mullionTypeIndex];

                // On a change, the picked key becomes the config type, and mullionDefaults
                // rebuilds the tab and resolves its paths from that stored type.
                if (mullionTypeSelValsPage4Arr != mullionType)
                {
                    Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, mullionTypeSelValsPage4Arr);
                    mullionDefaults();
                }
            }
            else if (key == "isBar")
            {

                //Select bar object and store its parameters
                DataItem barPKPage4 = null;
                // Checked means pick a bar object and store it with its parameters; unchecked
                // means clear both entries for this type.
                if (isBarMullionTabChk.Checked)
                {
                    // With no bar stored for this type, the last bar picked anywhere is offered as
                    // the starting selection.
                    if (Ename.isNullOrEmpty(barON))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, ref barON);
                    }

                    var newObj = new Ename();
                    // ObjSelect gets the dialog window handle as an int. An empty result means no
                    // pick, and nothing is stored.
                    newObj = Cysator_Net.LspDlg.ObjSelect("BAR", barON, this.Handle.ToInt32());

                    if (!Ename.isNullOrEmpty(newObj))
                    {
                        barPKPage4 = cysator.barParmGet(newObj);
                        // The pick is remembered as LAST_OBJ, so the next type without a bar
                        // starts from it.
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, newObj);

                        if (ckExists)
                        {
                            dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, newObj);
                            dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" }, barPKPage4);
                        }
                        else
                        {
                            dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, newObj);
                            dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "BAR", "PARM" }, barPKPage4);
                        }
                    }
                }
                else
                {
                    // Unchecking writes null to both OBJ and PARM, so mullionDefaults then finds
                    // no bar for this type and clears the check box and label.
                    if (ckExists)
                    {
                        dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, null);
                        dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" }, null);
                    }
                    else
                    {
                        dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, null);
                        dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "BAR", "PARM" }, null);
                    }
                }

                // Called on both outcomes so the check box, label, list markers and image follow
                // what is now stored. If the pick was cancelled, the box is reset to the stored
                // state.
                mullionDefaults();
            }
            else if (key == "barEdit")
            {

                //Select bar object and store its parameters
                DataItem barPKPage4 = null;
                var newObj = new Ename();
                // Edit starts from the stored bar only and, unlike isBar, neither falls back to
                // nor updates LAST_OBJ.
                newObj = Cysator_Net.LspDlg.ObjSelect("BAR", barON, this.Handle.ToInt32());

                if (!Ename.isNullOrEmpty(newObj))
                {
                    barPKPage4 = cysator.barParmGet(newObj);

                    if (ckExists)
                    {
                        dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, newObj);
                        dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" }, barPKPage4);
                    }
                    else
                    {
                        dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, newObj);
                        dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "BAR", "PARM" }, barPKPage4);
                    }

                    // The tab is refreshed only after a pick; a cancelled edit leaves the file and
                    // the controls unchanged.
                    mullionDefaults();
                }
            }
            else if (key == "isGlazing")
            {
                DataItem glazingPKPage4 = null;
                // Same flow as isBar, on the GLAZING entries and the LAST_OBJ, GLAZING config key.
                if (isGlazingMullionTabChk.Checked)
                {
                    if (Ename.isNullOrEmpty(glazingON))
                    {
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, ref glazingON);
                    }

                    var newObj = new Ename();
                    // Glazing objects are picked with the BAR selection kind and read with
                    // barParmGet, the same way as bars.
                    newObj = Cysator_Net.LspDlg.ObjSelect("BAR", glazingON, this.Handle.ToInt32());

                    if (!Ename.isNullOrEmpty(newObj))
                    {
                        glazingPKPage4 = cysator.barParmGet(newObj);
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, newObj);

                        if (ckExists)
                        {
                            dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, newObj);
                            dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" }, glazingPKPage4);
                        }
                        else
                        {
                            dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, newObj);
                            dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "PARM" }, glazingPKPage4);
                        }
                    }
                }
                else
                {
                    if (ckExists)
                    {
                        dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, null);
                        dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" }, null);
                    }
                    else
                    {
                        dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, null);
                        dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "PARM" }, null);
                    }
                }

                // Refresh on both outcomes, as for isBar, so an unchecked box or a cancelled pick
                // shows the stored state.
                mullionDefaults();
            }
            else if (key == "glazingEdit")
            {
                //Select glazing object and store its parameters
                DataItem glazingPKPage4 = null;
                var newObj = new Ename();
                // Edit of the stored glazing, with no LAST_OBJ fallback or update.
                newObj = Cysator_Net.LspDlg.ObjSelect("BAR", glazingON, this.Handle.ToInt32());

                if (!Ename.isNullOrEmpty(newObj))
                {
                    glazingPKPage4 = cysator.barParmGet(newObj);

                    if (ckExists)
                    {
                        dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, newObj);
                        dwgModelToOP.lobjSet(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" }, glazingPKPage4);
                    }
                    else
                    {
                        dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, newObj);
                        dwgModelToOP.lobjSet(new object[] { "MULLION", mullionType, "GLAZING", "PARM" }, glazingPKPage4);
                    }

                    mullionDefaults();
                }
            }
            else if (key == "barPrefix")
            {
                string currentPrefix = "";
                // Current bar prefix from the build file. It is the value kept when the new entry
                // is empty or already taken.
                dwgOP.lobjGet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, ref currentPrefix);

                var newPrefix = barPrefixMullionTabTb.Text.Trim();
                // The trimmed entry is passed through Main.strIncrement before any check, so the
                // checks below apply to its result.
                Main.strIncrement(ref newPrefix);
                // An entry that ends up empty restores the current prefix.
                newPrefix = ("" == newPrefix) ? currentPrefix : newPrefix;

                //check for duplicate name
                newPrefix = CplArray.Contains<string>(CplArray.Remove<string>(renumberPrefix, currentPrefix), newPrefix) ? currentPrefix : newPrefix;

                // The current prefix is taken out of the list first, so keeping it does not count
                // as a duplicate. For example, with prefixes A, B, C and current B, a result of C
                // is refused and B is kept, while a result of D is accepted. The text box is
                // rewritten to show the value actually stored.
                barPrefixMullionTabTb.Text = newPrefix;

                // Written even when unchanged, so the build file holds the value shown in the box.
                dwgOP.lobjSet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, newPrefix);
            }
            else if (key == "glazingPrefix")
            {
                string currentPrefix = "";
                dwgOP.lobjGet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, ref currentPrefix);

                // Same rules as barPrefix, on the GLAZING prefix entry and its text box.
                var newPrefix = glazingPrefixMullionTabTb.Text.Trim();
                Main.strIncrement(ref newPrefix);
                newPrefix = ("" == newPrefix) ? currentPrefix : newPrefix;

                //check for duplicate name
                newPrefix = CplArray.Contains<string>(CplArray.Remove<string>(renumberPrefix, currentPrefix), newPrefix) ? currentPrefix : newPrefix;

                glazingPrefixMullionTabTb.Text = newPrefix;

                dwgOP.lobjSet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, newPrefix);
            }

            // Both pointers are closed after every key, including a key that matches no branch.
            DtaFilePointer.close(ref dwgOP);
            DtaFilePointer.close(ref dwgModelToOP);
        }
        //---------------------------------------------
        void mullionDefaults()
        {
            //--block defaults start
            m_defaults_is_running = true;
            //-----------------------------------------
            //get access to front model data file 
            var dwgModelToON = new Ename();
            var dwgModelToOP = new DtaFilePointer();
            // Same file access as mullionAction. m_defaults_is_running, set just above, stays true
            // until the end, so any mullionAction call made while the controls below change
            // returns at once.
            if (Main.editObj(ref dwgModelToON, "FRONT")) dwgModelToOP = DtaFilePointer.open(DtaType.SBF,
                    DtaFilePointer.kReadWrite, dwgModelToON);

            //---------------------------------------------
            //-Get access to build drawing data file 
            var dwgON = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref dwgON);

            var dwgOP = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(dwgON)) dwgOP = DtaFilePointer.open(DtaType.SBF,
                  DtaFilePointer.kReadWrite, dwgON);

            //------------------------------------------
            //Is mullion equally spaced
            var mullionSpacingEqual = false;
            dwgModelToOP.lobjGet(new object[] { "MULLION", "EQUAL" }, ref mullionSpacingEqual);

            //-----------------------------------------
            //Get list of mullion BARS types 

            DataItem mullionPkg = mullionTypes(dwgModelToOP);

            //------------------------------------------
            //Get critical parameters from sbf file
            var ckExists = false;
            var ckMullionType = false;

            object mullionType = "";

            // Type resolution matches mullionAction, so both methods choose the same path for the
            // same config.
            ckMullionType = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref mullionType);
            if (!ckMullionType)
            {
                mullionType = 0;
                ckExists = Main.cfgGet(new object[] { "*FRONT*", "MULLION", "TYPE" }, ref mullionType);
            }

            //--Fall back to first type if key is not valid

            object[] mullionList = new object[] { };
            if (mullionPkg != null) mullionPkg.getKeyList(ref mullionList);
            if (mullionList.Length > 0 && Array.IndexOf<object>(mullionList, mullionType) == -1) { mullionType = mullionList[0]; ckExists = mullionType is int; }

            // The resolved type is written back, so a fallback to the first key becomes the stored
            // type and later reads find it in the list.
            Main.cfgSet(new object[] { "*FRONT*", "MULLION", "TYPE" }, mullionType);

            //Update mullion list box
            mullionTypeLb.Items.Clear();

            //Get data mullion types
            object[] mullionListArr = new object[] { };
            // Keys are read again in the same order, so list box entry i always matches key i,
            // which the mullionType action relies on.
            if (mullionPkg != null) mullionPkg.getKeyList(ref mullionListArr);

            foreach (object mullionA in mullionListArr)
            {
                string mullionPkgEntry = "";
                // Display text of the key, read from the package.
                mullionPkg.get(mullionA, ref mullionPkgEntry);

                var existBarOn = false;
                var barOn = new Ename();

                // Each key chooses its own path by its runtime type, the same rule ckExists
                // applies to the current type.
                if (mullionA.GetType() == typeof(int))
                {
                    existBarOn = dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionA, "BAR", "OBJ" }, ref barOn);
                }
                else
                {
                    existBarOn = dwgModelToOP.get(new object[] { "MULLION", mullionA, "BAR", "OBJ" }, ref barOn);
                }

                var existGlazingOn = false;
                var glazingOn = new Ename();

                if (mullionA.GetType() == typeof(int))
                {
                    existGlazingOn = dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionA, "GLAZING", "OBJ" }, ref glazingOn);
                }
                else
                {
                    existGlazingOn = dwgModelToOP.get(new object[] { "MULLION", mullionA, "GLAZING", "OBJ" }, ref glazingOn);
                }

                // Two marker columns, bar then glazing, come before a tab. A key with a bar but no
                // glazing shows "* " then the tab and its text; a key with both shows "**".
                mullionPkgEntry = (existBarOn ? "*" : " ") + (existGlazingOn ? "*" : " ") + "\t" + mullionPkgEntry;
                mullionTypeLb.Items.Add(mullionPkgEntry);
            }

            //Select mullion in list box
            if (mullionType.ToString().Length > 0 && CplArray.Contains<object>(mullionListArr, mullionType)) mullionTypeLb.SelectedIndex = CplArray.IndexOf<object>(mullionListArr, mullionType);

            //--DEPENDS UPON mullionType VARIABLE--
            //Object names of bar and glazing 
            Ename barON = new Ename();
            Ename glazingON = new Ename();
            DataItem barPK = new DataItem();
            DataItem glazingPK = new DataItem();

            // Width and depth of the selected type only; both start at 0.0 before the stored WIDTH
            // and DEPTH are read.
            var x = 0.0;
            var y = 0.0;

            if (ckExists)
            {
                //-mullion depends upon the type of mullion
                dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "OBJ" }, ref barON);
                barPK = dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionType, "BAR", "PARM" });
                dwgModelToOP.lobjGet(new object[] { "MULLION", "DIFFER", mullionType, "WIDTH" }, ref x);
                dwgModelToOP.lobjGet(new object[] { "MULLION", "DIFFER", mullionType, "DEPTH" }, ref y);
                dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "OBJ" }, ref glazingON);
                glazingPK = dwgModelToOP.get(new object[] { "MULLION", "DIFFER", mullionType, "GLAZING", "PARM" });
            }
            else
            {
                //-mullion depends upon the type of mullion
                dwgModelToOP.get(new object[] { "MULLION", mullionType, "BAR", "OBJ" }, ref barON);
                barPK = dwgModelToOP.get(new object[] { "MULLION", mullionType, "BAR", "PARM" });
                dwgModelToOP.lobjGet(new object[] { "MULLION", mullionType, "WIDTH" }, ref x);
                dwgModelToOP.lobjGet(new object[] { "MULLION", mullionType, "DEPTH" }, ref y);
                dwgModelToOP.get(new object[] { "MULLION", mullionType, "GLAZING", "OBJ" }, ref glazingON);
                glazingPK = dwgModelToOP.get(new object[] { "MULLION", mullionType, "GLAZING", "PARM" });
            }

            //Set width and depth in label
            var widthStr = "";
            // Formatted through Methods.LabelFormatVal as a float, in the format getFormat
            // returns; depth below uses the same call.
            Methods.LabelFormatVal(ref widthStr, x, "kFloat", 1, (lFormat)getFormat(), false);
            widthMullionTabLbl.Text = widthStr;

            //Set depth in label
            var depthStr = "";
            Methods.LabelFormatVal(ref depthStr, y, "kFloat", 1, (lFormat)getFormat(), false);
            depthMullionTabLbl.Text = depthStr;

            //--------------------------------------
            //Set of bar prefix 

            string renumberBarPrefixStr = "";
            // The text boxes show the stored prefixes, which the prefix keys in mullionAction
            // later check and rewrite.
            dwgOP.lobjGet(new object[] { "RENUMBER", "MULLION", "BAR", "PREFIX" }, ref renumberBarPrefixStr);
            barPrefixMullionTabTb.Text = renumberBarPrefixStr;

            //--------------------------------------
            //Set of glazing prefix 

            string renumberGlazingPrefixStr = "";
            dwgOP.lobjGet(new object[] { "RENUMBER", "MULLION", "GLAZING", "PREFIX" }, ref renumberGlazingPrefixStr);
            glazingPrefixMullionTabTb.Text = renumberGlazingPrefixStr;


            //--------------------------------------
            //Get location of bar and glazing if they exits
            if (!Ename.isNullOrEmpty(barON) || !Ename.isNullOrEmpty(glazingON))
            {
                // Check boxes and labels follow the stored objects. The picture is shown only when
                // at least one of the two exists, and imageBarFront gets both, one of them
                // possibly empty.
                if (!Ename.isNullOrEmpty(barON))
                {
                    isBarMullionTabChk.Checked = true;
                    barLabelMullionTabLbl.Text = Main.lobjLabel(barON, "-1");
                }
                else
                {
                    isBarMullionTabChk.Checked = false;
                    barLabelMullionTabLbl.Text = "";
                }

                if (!Ename.isNullOrEmpty(glazingON))
                {
                    isGlazingMullionTabChk.Checked = true;
                    glazingLabelMullionTabLbl.Text = Main.lobjLabel(glazingON, "-1");
                }
                else
                {
                    isGlazingMullionTabChk.Checked = false;
                    glazingLabelMullionTabLbl.Text = "";
                }

                //Image the bar to picture box
                barImgMullionTabDp.Visible = true;
                imageBarFront(barImgMullionTabDp, barON, barPK, glazingON, glazingPK);
            }
            else
            {
                // Neither object is stored, so both rows are cleared and the picture is hidden.
                isBarMullionTabChk.Checked = false;
                barLabelMullionTabLbl.Text = "";

                isGlazingMullionTabChk.Checked = false;
                glazingLabelMullionTabLbl.Text = "";

                barImgMullionTabDp.Visible = false;
            }

            //--------------------------------------
            //Set mullion positions 

            var barPosns = new int[] { };

            //-Find the number of intermediate mullions
            var currentBay = 0;
            // MULLION, INT, NBR holds the number of intermediate mullions, and nbr is one past it.
            // For example, NBR 3 gives end positions 0 and 4 and intermediate positions 1 to 3.
            dwgModelToOP.lobjGet(new object[] { "MULLION", "INT", "NBR" }, ref currentBay);

            var nbr = currentBay + 1;

            // barPosns lists the positions that use the current type. An integer type gives its
            // single position; a string type gives its range minus any position that has its own
            // DIFFER entry.
            if (ckExists)
            {
                barPosns = new int[] { (int)mullionType };
            }
            //-Set up an array of intermediate positions 1 ... number
            else if ("INT" == (mullionType as string))
            {
                // For example, with NBR 3 and a DIFFER entry for 2, barPosns becomes {1, 3}.
                for (var i = 0; i < currentBay; i++)
                {
                    object[] barPosnsNotExists = new object[] { };
                    // The DIFFER directory is read again on each pass, and only the keys it lists
                    // are skipped.
                    if (dwgModelToOP != null) dwgModelToOP.dir(new object[] { "MULLION", "DIFFER" }, ref barPosnsNotExists);

                    //-add to array missing position-numeric
                    if (!CplArray.Contains<object>(barPosnsNotExists, i + 1)) barPosns = CplArray.Append<int>(barPosns, i + 1);
                }
            }
            else
            {
                //---first and last mullion positions
                foreach (var i in new int[] { 0, nbr })
                {
                    object[] barPosnsNotExists = new object[] { };
                    if (dwgModelToOP != null) dwgModelToOP.dir(new object[] { "MULLION", "DIFFER" }, ref barPosnsNotExists);
                    if (!CplArray.Contains<object>(barPosnsNotExists, i)) barPosns = CplArray.Append<int>(barPosns, i);
                }
            }

            // Package handed to imageFront, carrying the positions in MULLION, ACT together with
            // the fixed mode, relation and type values set here.
            var dwgModelRenumberPK = new DataItem();
            dwgModelRenumberPK.set("MODE", "MULLION");
            dwgModelRenumberPK.set(new object[] { "MULLION", "REL" }, "AXIS");
            dwgModelRenumberPK.set(new object[] { "MULLION", "ACT" }, barPosns);
            dwgModelRenumberPK.set(new object[] { "MULLION", "TYPE" }, "INT");
            dwgModelRenumberPK.set(new object[] { "MULLION", "MODE" }, "AXIS");

            imageFront(dwgModelToOP, dwgModelRenumberPK);

            // Both files are closed before the flag is released at the end.
            DtaFilePointer.close(ref dwgOP);
            DtaFilePointer.close(ref dwgModelToOP);

            //--block defaults stop
            m_defaults_is_running = false;
        }
        #endregion     
    }
    #endregion
}
