using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

using Cpl_Net;
using Cysator_Net;
using SolriNia.Basics;

namespace SolriNia.Dialoge
{
    public partial class CysatorFrontPlusDlg : CplForm
    {
        /// <summary>
        /// Runs one edit on the transom tab, where key names the control that changed. It works out
        /// the current transom type and its stored bar and glazing objects and then applies the
        /// branch for that key. Any key that no branch matches only opens and closes the files.
        /// </summary>
        private void transomAction(string key)
        {
            // transomDefaults sets this flag while it fills checkboxes, text boxes and the list.
            // Control events raised during that refill return here at once, so filling the dialog
            // does not trigger writes back into the data.
            if (m_defaults_is_running) return;

            // The FRONT object is opened only when Main.editObj supplies one. Otherwise mainfp
            // stays a fresh, unopened pointer, and later reads and writes go to that empty
            // pointer.
            Ename mainobj;
            mainobj = new Ename();
            DtaFilePointer mainfp;
            mainfp = new DtaFilePointer();

            // Data

            if (Main.editObj(ref mainobj, "FRONT"))
                mainfp = DtaFilePointer.open(DtaType.FRONT, DtaFilePointer.kReadWrite, mainobj, null);

            // The BUILD object named in the front config holds the RENUMBER prefixes. When no such
            // object is configured, configfp stays unopened, just like mainfp.
            Ename configobj = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref configobj);
            DtaFilePointer configfp = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(configobj))
                configfp = DtaFilePointer.open(DtaType.FRONT, DtaFilePointer.kReadWrite, configobj);
            
            // These are the prefixes already in use in the build. The prefix branches below use
            // them to reject a prefix that collides with another one.
            string[] renumprefix =  buildRenumberPrefix(configfp);
            // Holds this front's transom types as a keyed item. Its keys are the values stored as
            // TRANSOM/TYPE, and its values are the display texts for the list.
            DataItem transomtypes = transomTypes(mainfp);

            // The stored type is read twice. The first read uses a string target, and if that
            // fails the second uses an int target. isCfgObj is set only when the int read
            // succeeds, and it then routes every later access to TRANSOM/DIFFER/<number> instead
            // of TRANSOM/<key>.
            bool isCfgInt = false, isCfgObj = false;
            Object transomtype = "";

            isCfgInt = Main.cfgGet(new object[] { "*FRONT*", "TRANSOM", "TYPE" }, ref transomtype);
            if (!isCfgInt)
            {
                transomtype = 0;
                isCfgObj = Main.cfgGet(new object[] { "*FRONT*", "TRANSOM", "TYPE" }, ref transomtype);
            }

            // An empty array is the default, so a front with no transom types skips the fallback
            // below without a null check.
            object[] ttypes = new object[] { };
            if (transomtypes != null)
                transomtypes.getKeyList(ref ttypes);
            // A stored type that is no longer among this front's transom types falls back to the
            // first key, keeping its type. With no keys at all, the stored value is kept as
            // is.
            if (ttypes.Length > 0 && Array.IndexOf(ttypes, transomtype) == -1)
            {
                transomtype = ttypes[0];
                isCfgObj = transomtype is int;
            }

            // Objekt- und Parametereigenschaften für momentan gewählte Transomart "transomtype"
            Ename tmpbarobj = new Ename();
            // These four values are the current type's bar and glazing object and parameters, read
            // from whichever branch isCfgObj selects. They are taken before any branch runs, so
            // each edit starts from the stored state.
            Ename tmpglazingobj = new Ename();
            DataItem tmpbarparm = new DataItem();
            DataItem tmpglazingparm = new DataItem();
            if (isCfgObj)
            {
                mainfp.get(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "OBJ" }, ref tmpbarobj);
                tmpbarparm = mainfp.get(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "PARM" });
                mainfp.get(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "OBJ" }, ref tmpglazingobj);
                tmpglazingparm = mainfp.get(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "PARM" });
            }
            else
            {
                mainfp.get(new object[] { "TRANSOM", transomtype, "BAR", "OBJ" }, ref tmpbarobj);
                tmpbarparm = mainfp.get(new object[] { "TRANSOM", transomtype, "BAR", "PARM" });
                mainfp.get(new object[] { "TRANSOM", transomtype, "GLAZING", "OBJ" }, ref tmpglazingobj);
                tmpglazingparm = mainfp.get(new object[] { "TRANSOM", transomtype, "GLAZING", "PARM" });
            }

            // The list box shows the keys of transomtypes in getKeyList order, which
            // transomDefaults also fills from. That is why the selected index maps straight back
            // to a key.
            if (key == "transomType")
            {                
                int itransomtype = transomTypeLb.SelectedIndex;
                object[] ttypes1 = new object[] { };
                if (transomtypes != null)
                    transomtypes.getKeyList(ref ttypes1);
                object nv = ttypes1[itransomtype];

                // A new type is written to the config and the tab is refilled from it, so the bar,
                // glazing, size and preview all switch to the new type.
                if (nv != transomtype)
                {
                    Main.cfgSet(new object[] { "*FRONT*", "TRANSOM", "TYPE" }, nv);
                    transomDefaults();
                }
            }

            // When the checkbox is on, the user picks a bar object, and its parameters are stored
            // with it under the current type. When the checkbox is off, both OBJ and PARM are
            // cleared to null, which removes the bar from this type.
            if (key == "isBar")
            {
                DataItem tmpprmts = null;

                if (isBarTransomTabChk.Checked)
                {
                    // With no bar stored for this type yet, the picker starts from the bar last
                    // chosen on any type. That value is kept under LAST_OBJ.
                    if(Ename.isNullOrEmpty(tmpbarobj))
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, ref tmpbarobj);

                    Ename s1 = new Ename();
                    s1 = LspDlg.ObjSelect("BAR", tmpbarobj, this.Handle.ToInt32());
                    // If the selection is cancelled or empty, nothing is written. transomDefaults
                    // then resets the checkbox from the stored data.
                    if (!Ename.isNullOrEmpty(s1))
                    {
                        tmpprmts = cysator.barParmGet(s1);

                        // This records the chosen bar as the starting point for the next bar
                        // selection.
                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "BAR" }, s1);
                        if (isCfgObj)
                        {
                            mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "OBJ" }, s1);
                            mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "PARM" }, tmpprmts);
                        }
                        else
                        {
                            mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "BAR", "OBJ" }, s1);
                            mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "BAR", "PARM" }, tmpprmts);
                        }
                    }
                }
                else 
                {
                    if (isCfgObj)
                    {
                        mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "OBJ" }, null);
                        mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "PARM" }, null);
                    }
                    else
                    {
                        mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "BAR", "OBJ" }, null);
                        mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "BAR", "PARM" }, null);
                    }
                }
                // This is called in both cases, so the checkbox, label and preview always match
                // what is stored.
                transomDefaults();
            }

            // This replaces the stored bar of the current type without touching the checkbox path
            // or the LAST_OBJ entry. The tab is refilled only when an object was actually chosen.
            if (key == "barEdit")
            {
                DataItem tmpprmts = null;
                Ename e1 = new Ename();
                e1 = LspDlg.ObjSelect("BAR", tmpbarobj, this.Handle.ToInt32());
                if (!Ename.isNullOrEmpty(e1))
                {
                    tmpprmts = cysator.barParmGet(e1);
                    if (isCfgObj)
                    {
                        mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "OBJ" }, e1);
                        mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "PARM" }, tmpprmts);
                    }
                    else
                    {
                        mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "BAR", "OBJ" }, e1);
                        mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "BAR", "PARM" }, tmpprmts);
                    }

                    transomDefaults();
                }
            }

            // This mirrors the isBar branch for glazing. It has its own LAST_OBJ entry and stores
            // the parameters from cysator.barParmGet under GLAZING/OBJ and GLAZING/PARM.
            if (key == "isGlazing")
            {
                DataItem tmpprmts = null;
                if (isGlazingTransomTabChk.Checked)
                {
                    if (Ename.isNullOrEmpty(tmpglazingobj))
                        Main.cfgGet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, ref tmpglazingobj);
                    
                    Ename e1 = new Ename();
                    e1 = LspDlg.ObjSelect("BAR", tmpglazingobj, this.Handle.ToInt32());
                    if (!Ename.isNullOrEmpty(e1))
                    {
                        tmpprmts = cysator.barParmGet(e1);

                        Main.cfgSet(new object[] { "*FRONT*", "LAST_OBJ", "GLAZING" }, e1);
                        if (isCfgObj)
                        {
                            mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "OBJ" }, e1);
                            mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "PARM" }, tmpprmts);
                        }
                        else
                        {
                            mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "GLAZING", "OBJ" }, e1);
                            mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "GLAZING", "PARM" }, tmpprmts);
                        }
                    }
                }
                else
                {
                    if (isCfgObj)
                    {
                        mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "OBJ" }, null);
                        mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "PARM" }, null);
                    }
                    else
                    {
                        mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "GLAZING", "OBJ" }, null);
                        mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "GLAZING", "PARM" }, null);
                    }
                }
                transomDefaults();
            }

            // This mirrors barEdit for the glazing object of the current type, and it refills the
            // tab only after a successful selection.
            if (key == "glazingEdit")
            {
                DataItem tmpprmts = null;
                Ename e1 = new Ename();
                e1 = LspDlg.ObjSelect("BAR", tmpglazingobj, this.Handle.ToInt32());
                if (!Ename.isNullOrEmpty(e1))
                {
                    tmpprmts = cysator.barParmGet(e1);
                    if (isCfgObj)
                    {
                        mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "OBJ" }, e1);
                        mainfp.lobjSet(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "PARM" }, tmpprmts);
                    }
                    else
                    {
                        mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "GLAZING", "OBJ" }, e1);
                        mainfp.lobjSet(new object[] { "TRANSOM", transomtype, "GLAZING", "PARM" }, tmpprmts);
                    }

                    transomDefaults();
                }
            }

            // Leistenbeschriftung
            if (key == "barPrefix")
            {
                // A new bar prefix is accepted only when it is non-empty after trimming and
                // Main.strIncrement, and when no other prefix in the build already uses it.
                // Otherwise the stored prefix comes back. For example, with build prefixes
                // {"A","B","C"} and a stored "B", typing "C" restores "B". Typing "B" keeps "B",
                // because the stored prefix is removed before the check.
                string oldprefix = "";
                configfp.lobjGet(new object[] {"RENUMBER", "TRANSOM", "BAR", "PREFIX" }, ref oldprefix);
                string s1 = barPrefixTransomTabTb.Text.Trim();
                Main.strIncrement(ref s1, 0);
                s1 = "" == s1 ? oldprefix : s1;
                s1 = (CplArray.Contains<string>(CplArray.Remove<string>(renumprefix, oldprefix), s1))
                    ? oldprefix
                    : s1;
                // The text box is rewritten with the value actually stored, so a rejected entry is
                // visibly undone.
                barPrefixTransomTabTb.Text = s1;

                configfp.lobjSet(new object[] { "RENUMBER", "TRANSOM", "BAR", "PREFIX" }, s1);
            }

            // Beschriftung
            if (key == "glazingPrefix")
            {
                // This uses the same acceptance rule as the bar prefix, applied to the glazing
                // prefix under RENUMBER/TRANSOM/GLAZING.
                string oldprefix = "";
                configfp.lobjGet(new object[] { "RENUMBER", "TRANSOM", "GLAZING", "PREFIX" }, ref oldprefix);
                string s1 = glazingPrefixTransomTabTb.Text.Trim();
                Main.strIncrement(ref s1, 0);
                s1 = "" == s1 ? oldprefix : s1;
                s1 = (CplArray.Contains<string>(CplArray.Remove<string>(renumprefix, oldprefix), s1))
                    ? oldprefix
                    : s1;
                glazingPrefixTransomTabTb.Text = s1;

                configfp.lobjSet(new object[] { "RENUMBER", "TRANSOM", "GLAZING", "PREFIX" }, s1);
            }
            
            // Both pointers are opened at the start of every call and closed here after any
            // branch. Every key, including an unmatched one, ends at this point.
            DtaFilePointer.close(ref configfp);
            DtaFilePointer.close(ref mainfp);
        }

        // Reset dialog to initial states
        private void transomDefaults()
        {
            // While this flag is set, transomAction returns at once. The control changes below
            // therefore cannot write back into the files or recurse into this method.
            m_defaults_is_running = true;

            Ename mainobj;

            mainobj = new Ename();

            DtaFilePointer mainfp;
            mainfp = new DtaFilePointer();

            // Data

            if (Main.editObj(ref mainobj, "FRONT"))
                mainfp = DtaFilePointer.open(DtaType.FRONT, DtaFilePointer.kReadWrite, mainobj, null);

            // The BUILD config object supplies only the two prefix texts here. If it is missing,
            // configfp stays unopened.
            Ename configobj = new Ename();
            Main.cfgGet(new object[] { "*FRONT*", "BUILD" }, ref configobj);

            DtaFilePointer configfp = new DtaFilePointer();
            if (!Ename.isNullOrEmpty(configobj))
                configfp = DtaFilePointer.open(DtaType.FRONT, DtaFilePointer.kReadWrite, configobj);

            // Daten holen: vorhandene Transoms aus FRONT.dta
            DataItem transomtypes = transomTypes(mainfp);

            bool isCfgInt = false, isCfgObj = false;
            Object transomtype = "";

            // This resolves the current type in the same way as transomAction: a string read
            // first, then an int read whose success sets isCfgObj. A stored type that is missing
            // from the keys falls back to the first key.
            isCfgInt = Main.cfgGet(new object[] { "*FRONT*", "TRANSOM", "TYPE" }, ref transomtype);
            if (!isCfgInt)
            {
                transomtype = 0;
                isCfgObj = Main.cfgGet(new object[] { "*FRONT*", "TRANSOM", "TYPE" }, ref transomtype);
            }

            object[] ttypes = new object[]{};
            if(transomtypes != null)
                transomtypes.getKeyList(ref ttypes);
            if (ttypes.Length > 0 && Array.IndexOf(ttypes, transomtype) == -1)
            {
                transomtype = ttypes[0];
                isCfgObj = transomtype is int;
            }
            
            // Daten schreiben: transomtype
            Main.cfgSet(new object[] { "*FRONT*","TRANSOM","TYPE"}, transomtype);

            // Leistenbeschriftung
            string barprefix = "";
            // The prefix boxes are always loaded from the stored values, which also undoes any
            // edit that the prefix rules rejected.
            configfp.lobjGet(new object[] { "RENUMBER", "TRANSOM", "BAR", "PREFIX" }, ref barprefix);
            barPrefixTransomTabTb.Text = barprefix;

            // Beschriftung
            string glazingprefix = "";
            configfp.lobjGet(new object[] {"RENUMBER", "TRANSOM", "GLAZING", "PREFIX" }, ref glazingprefix);
            glazingPrefixTransomTabTb.Text = glazingprefix;

            // Anzeige fuellen
            transomTypeLb.Items.Clear();
            // Each list entry begins with two marker columns and a tab, followed by the type's
            // display text. A "*" in the first column means a bar is stored, and a "*" in the
            // second means glazing is stored. For example, "* \tName" is a type with a bar but no
            // glazing. Integer keys are looked up under TRANSOM/DIFFER, all other keys directly
            // under TRANSOM.
            object[] tTypesKeys = new object[]{};
            if (transomtypes != null)
                transomtypes.getKeyList(ref tTypesKeys);
            foreach (object k in tTypesKeys)
            {
                string s = "";
                transomtypes.get(k, ref s);

                // Hat dieser Transomstyp Sprossen?
                bool hasbar = false;
                Ename barobj = new Ename();
                if (k.GetType() == typeof(Int32))
                    hasbar = mainfp.get(new object[] { "TRANSOM", "DIFFER", k, "BAR", "OBJ" }, ref barobj);
                else
                    hasbar = mainfp.get(new object[] { "TRANSOM", k, "BAR", "OBJ" }, ref barobj);

                // Hat dieser Transomstyp Verglasung?
                bool hasglazing = false;
                Ename glazingobj = new Ename();
                if (k.GetType() == typeof(Int32))
                    hasglazing = mainfp.get(new object[] { "TRANSOM", "DIFFER", k, "GLAZING", "OBJ" }, ref glazingobj);
                else
                    hasglazing = mainfp.get(new object[] { "TRANSOM", k, "GLAZING", "OBJ" }, ref glazingobj);

                // The item order matches tTypesKeys, which transomAction relies on when it maps
                // SelectedIndex back to a key.
                s = (hasbar ? "*" : " ")
                    + (hasglazing ? "*" : " ")
                    + "\t"
                    + s;
                transomTypeLb.Items.Add(s);
            }

            // Lbl setzen
            if (transomtype.ToString().Length > 0
                && CplArray.Contains<object>(tTypesKeys, transomtype))
                transomTypeLb.SelectedIndex = CplArray.IndexOf<object>(tTypesKeys, transomtype);

            // Objekt- und Parametereigenschaften für momentan gewählte Transomart "transomtype"
            Ename tmpbarobj = new Ename();
            // These hold the same per-type values as in transomAction, plus WIDTH and DEPTH. The
            // width and depth only feed the two read-only labels.
            Ename tmpglazingobj = new Ename();
            DataItem tmpbarparm = new DataItem();
            DataItem tmpglazingparm = new DataItem();
            double tmpwidth = 0.0;
            double tmpdepth = 0.0;
            
            if (isCfgObj)
            {
                mainfp.get(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "OBJ" }, ref tmpbarobj);
                tmpbarparm = mainfp.get(new object[] { "TRANSOM", "DIFFER", transomtype, "BAR", "PARM" });
                mainfp.lobjGet(new object[] { "TRANSOM", "DIFFER", transomtype, "WIDTH" }, ref tmpwidth);
                mainfp.lobjGet(new object[] { "TRANSOM", "DIFFER", transomtype, "DEPTH" }, ref tmpdepth);
                mainfp.get(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "OBJ" }, ref tmpglazingobj);
                tmpglazingparm = mainfp.get(new object[] { "TRANSOM", "DIFFER", transomtype, "GLAZING", "PARM" });
            }
            else
            {
                mainfp.get(new object[] { "TRANSOM", transomtype, "BAR", "OBJ" }, ref tmpbarobj);
                tmpbarparm = mainfp.get(new object[] { "TRANSOM", transomtype, "BAR", "PARM" });
                mainfp.lobjGet(new object[] { "TRANSOM", transomtype, "WIDTH" }, ref tmpwidth);
                mainfp.lobjGet(new object[] { "TRANSOM", transomtype, "DEPTH" }, ref tmpdepth);
                mainfp.get(new object[] { "TRANSOM", transomtype, "GLAZING", "OBJ" }, ref tmpglazingobj);
                tmpglazingparm = mainfp.get(new object[] { "TRANSOM", transomtype, "GLAZING", "PARM" });
            }

            // Breite / Tiefe
            string dimlbl = "";
            
            // Width and depth are formatted as floats with one decimal place, using the dialog's
            // current format from getFormat.
            Methods.LabelFormatVal(ref dimlbl, tmpwidth, "kFloat", 1, getFormat(), false);
            widthTransomTabLbl.Text = dimlbl;
            
            dimlbl = "";
            Methods.LabelFormatVal(ref dimlbl, tmpdepth, "kFloat", 1, getFormat(), false);
            depthTransomTabLbl.Text = dimlbl;

            // Sprosse, Verglasung
            if (!Ename.isNullOrEmpty(tmpbarobj) || !Ename.isNullOrEmpty(tmpglazingobj))
            {
                if (!Ename.isNullOrEmpty(tmpbarobj))
                {
                    isBarTransomTabChk.Checked = true;
                    barLabelTransomTabLbl.Text = Main.lobjLabel(tmpbarobj, "-1");
                }
                else
                {
                    isBarTransomTabChk.Checked = false;
                    barLabelTransomTabLbl.Text = "";
                }

                if (!Ename.isNullOrEmpty(tmpglazingobj))
                {
                    isGlazingTransomTabChk.Checked = true;
                    glazingLabelTransomTabLbl.Text = Main.lobjLabel(tmpglazingobj, "-1");
                }
                else
                {
                    isGlazingTransomTabChk.Checked = false;
                    glazingLabelTransomTabLbl.Text = "";
                }

                barImgTransomTabDp.Visible = true;
                imageBarFront(barImgTransomTabDp,
                    tmpbarobj,
                    tmpbarparm,
                    tmpglazingobj,
                    tmpglazingparm);
            }
            else
            {
                isBarTransomTabChk.Checked = false;
                barLabelTransomTabLbl.Text = "";
                isGlazingTransomTabChk.Checked = false;
                glazingLabelTransomTabLbl.Text = "";
                barImgTransomTabDp.Visible = false;
            }

            // Grafik
            // paint selected transom
            int[] actTransoms = new int[] { };
            // TRANSOM/INT/NBR is the count of intermediate transoms. The drawing numbers the sill
            // 0, the intermediates 1 to NBR and the head NBR+1.
            int iCountTransoms = 0;
            
            mainfp.lobjGet(new object[] { "TRANSOM", "INT", "NBR" }, ref iCountTransoms);
            int iCountAllTransoms = iCountTransoms + 1;

            // This picks which transoms to highlight. A numbered type highlights just that index;
            // "INT" highlights every intermediate that has no entry under TRANSOM/DIFFER; "SILL"
            // highlights 0; and "HEAD" highlights NBR+1. For example, with NBR 3 and DIFFER
            // holding 2, "INT" gives {1,3} and "HEAD" gives {4}. Any other type leaves the array
            // empty.
            if (isCfgObj)
            {
                actTransoms = new int[] { (int)transomtype };
            }
            else if ("INT" == transomtype as string)
            {
                for (int i = 0; i < iCountTransoms; i++)
                {
                    object[] ss1 = new object[] { };
                    if (mainfp != null)
                        mainfp.dir(new object[] { "TRANSOM", "DIFFER" }, ref ss1);
                    if (!CplArray.Contains<object>(ss1, i + 1))
                        actTransoms = CplArray.Append<int>(actTransoms, i + 1);
                }
            }
            else if ("SILL" == transomtype as string)
            {
                actTransoms = new int[] { 0 };
            }
            else if ("HEAD" == transomtype as string)
            {
                actTransoms = new int[] { iCountAllTransoms };
            }
            
            // This builds the display request for imageFront, which redraws the front preview with
            // the chosen transoms marked.
            DataItem showSelTransom = new DataItem();
            showSelTransom.set("MODE", "TRANSOM");
            showSelTransom.set(new object[] { "TRANSOM", "REL" }, "AXIS");
            showSelTransom.set(new object[] { "TRANSOM", "ACT" }, actTransoms);
            showSelTransom.set(new object[] { "TRANSOM", "TYPE" }, "INT");
            showSelTransom.set(new object[] { "TRANSOM", "MODE" }, "AXIS");
            imageFront(mainfp, showSelTransom);
            
            // Both files are closed before the flag is cleared, so event handling resumes only
            // once the dialog has been fully refilled.
            DtaFilePointer.close(ref configfp);
            DtaFilePointer.close(ref mainfp);

            m_defaults_is_running = false;
        }
    }
}
