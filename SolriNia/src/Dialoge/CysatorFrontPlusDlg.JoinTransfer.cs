/*
 * Static helpers of the front dialog that move join data between a front's xr data file, a JOIN
 * guide file and the program config, and draw a join preview. panelMap walks the FIELD tree of an
 * opened front file and groups its infill and frame objects into a DataItem. frontToJoin copies
 * one ATTACH entry, chosen by join type, bar type and the cont/adj pair, into the JOIN guide file
 * and sets the *C3D_JOIN* config. frontFromJoin copies the guide's values back to the same ATTACH
 * path. In both, guide side "1" belongs to the adj bar and side "2" to the cont bar, and
 * imageFrontJoin marks the nodes of the join chosen in the *FRONT* config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cpl_Net;

namespace SolriNia.Dialoge
{
    public partial class CysatorFrontPlusDlg : SolriNia.Basics.CplForm
    {
        /// <summary>
        /// Returns a DataItem with two branches. INFILL is keyed by the infill's NAME and holds OBJ
        /// plus a REF list of each "field element" pair using that name. ELEM is keyed by "field
        /// element" and holds the frame OBJ. With a null file pointer no dir call runs, so the
        /// result is an empty DataItem. Empty Enames are stored as null.
        /// </summary>
        public static DataItem panelMap(DtaFilePointer objFpXr)
        {
            /**
             * Liest die Bauteil-Elemente einer eingegebenen Front-Datei aus.
             */
            DataItem result = new DataItem();

            object[] field = new object[0];
            if (objFpXr != null) objFpXr.dir("FIELD", ref field);

            int elemNo = 0;
            object[] elem;
            int f;
            String ei;

            object[] infill;
            object[] frame;

            String key;

            Ename obj;
            String[] sa;
            Ename frameObj;

            // The foreach unboxes each dir entry to int, so FIELD's subkeys and each field's
            // element keys must be boxed integers; any other entry throws InvalidCastException.
            foreach (int i in field)
            {
                elemNo = i;

                elem = new object[0];
                if (objFpXr != null) objFpXr.dir("FIELD", elemNo, ref elem);

                foreach (int j in elem)
                {
                    f = j;
                    // String key of the element, e.g. field 3, element 1 gives "3 1"; it names
                    // ELEM entries, and the same form is appended to REF.
                    ei = elemNo + " " + f;

                    infill = new object[0];
                    if (objFpXr != null) objFpXr.dir("FIELD", elemNo, f, "INFILL", ref infill);

                    frame = new object[0];
                    if (objFpXr != null) objFpXr.dir("FIELD", elemNo, f, "FRAME", ref frame);


                    // Infill takes precedence: if an element has both INFILL and FRAME data, only
                    // the infill is recorded. Elements with neither are skipped.
                    if (infill.Length > 0)
                    {
                        key = "";
                        // key bekommen
                        if (objFpXr != null) objFpXr.lobjGet("FIELD", elemNo, f, "INFILL", "NAME", ref key);

                        obj = new Ename();
                        if (objFpXr != null) objFpXr.get("FIELD", elemNo, f, "INFILL", "OBJ", ref obj);

                        // Several elements can share one infill NAME. Each of them overwrites OBJ,
                        // so the element visited last wins, while REF keeps all of them.
                        result.set("INFILL", key, "OBJ", (Ename.isNullOrEmpty(obj) ? null : obj));

                        sa = new String[0];

                        // Reads the REF list collected so far for this name before appending, e.g.
                        // after "3 1" and then "5 2" it holds ["3 1", "5 2"].
                        result.get("INFILL", key, "REF", ref sa);

                        sa = CplArray.Append(sa, elemNo + " " + f);

                        result.set("INFILL", key, "REF", (sa.Length == 0 ? null : sa));
                    }
                    else if (frame.Length > 0)
                    {
                        frameObj = new Ename();
                        if (objFpXr != null) objFpXr.get("FIELD", elemNo, f, "FRAME", "OBJ", ref frameObj);

                        result.set("ELEM", ei, "OBJ", (Ename.isNullOrEmpty(frameObj) ? null : frameObj));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the ATTACH/&lt;type&gt;_JOIN/barType/cont/adj entry of obj's xr file into the
        /// JOIN guide file. The ADJ class data and the BGR_ADJ pair go to side "1". The BGR_CONT
        /// pair, and for non-T joins the CONT class data, go to side "2". It then sets *C3D_JOIN*
        /// so that bar 1 is adj, bar 2 is cont, the mode is CUTTING and no class is active.
        /// </summary>
        public static void frontToJoin(Ename obj, String jType, String barType, Ename cont, Ename adj)
        {
            /**
             * 		Schreibt die Dateneinträge in die zugehörige JOIN Datei.
             */
            Ename guide = new Ename();
            DtaFilePointer jFp = new DtaFilePointer();
            // If editObj does not yield a guide, jFp stays a newly constructed DtaFilePointer that
            // was never opened.
            if (Main.editObj(ref guide, "JOIN"))
                jFp = DtaFilePointer.open(DtaType.xr, DtaFilePointer.kReadWrite, guide, null);

            DtaFilePointer oFp = DtaFilePointer.open(DtaType.xr, DtaFilePointer.kReadWrite, obj, null);

            // Maps the one-letter join type to its ATTACH subkey, e.g. "L" to "L_JOIN"; any other
            // value gives an empty subkey.
            String joinOld = "";
            if ("T".Equals(jType))
                joinOld = "T_JOIN";
            else if ("I".Equals(jType))
                joinOld = "I_JOIN";
            else if ("L".Equals(jType))
                joinOld = "L_JOIN";
            else
                joinOld = "";

            // The TYPE=JOIN header is written and the guide closed before a second opening writes
            // the join data.
            DataItem header = new DataItem();
            header.set("", "TYPE", "JOIN");

            jFp.set(null, header);
            DtaFilePointer.close(ref jFp);


            // reopen the join guide-file fresh 
            // and finally write the join data
            guide = new Ename();
            jFp = new DtaFilePointer();
            // editObj is called again here, so the guide is looked up anew instead of reusing the
            // first result.
            if (Main.editObj(ref guide, "JOIN"))
                jFp = DtaFilePointer.open(DtaType.xr, DtaFilePointer.kReadWrite, guide, null);

            // T joins copy only the ADJ class data. The else branch also copies CONT class data to
            // side "2".
            if ("T".Equals(jType))
            {
                object[] classes = new object[0];
                if (oFp != null) oFp.dir("ATTACH", joinOld, barType, cont, adj, "ADJ", ref classes);

                Ename cont_bgr = new Ename();
                if (oFp != null) oFp.get("ATTACH", joinOld, barType, cont, adj, "BGR_CONT", ref cont_bgr);

                Ename cont_bgr_ass = new Ename();
                if (oFp != null) oFp.get("ATTACH", joinOld, barType, cont, adj, "BGR_CONT_ASS", ref cont_bgr_ass);

                Ename adj_bgr = new Ename();
                if (oFp != null) oFp.get("ATTACH", joinOld, barType, cont, adj, "BGR_ADJ", ref adj_bgr);

                Ename adj_bgr_ass = new Ename();
                if (oFp != null) oFp.get("ATTACH", joinOld, barType, cont, adj, "BGR_ADJ_ASS", ref adj_bgr_ass);

                String[] classesHelp = null;
                // Class names are copied into a String[] for lobjSet, and CopyTo needs each dir
                // entry to be a string. With no classes, CLASSES is written as null, not as an
                // empty array.
                if (classes.Length > 0)
                {
                    classesHelp = new String[classes.Length];
                    classes.CopyTo(classesHelp, 0);
                }

                jFp.lobjSet("CLASSES", classesHelp);

                jFp.lobjSet("JOIN", "T");

                // Side "1" is the adj bar. In this branch both ternaries test the BGR value, so
                // BGR_ASS is written only when that side's BGR is non-empty.
                jFp.lobjSet("1", "BGR", (Ename.isNullOrEmpty(adj_bgr) ? null : adj_bgr));
                jFp.lobjSet("1", "BGR_ASS", (Ename.isNullOrEmpty(adj_bgr) ? null : adj_bgr_ass));

                jFp.lobjSet("2", "BGR", (Ename.isNullOrEmpty(cont_bgr) ? null : cont_bgr));
                jFp.lobjSet("2", "BGR_ASS", (Ename.isNullOrEmpty(cont_bgr) ? null : cont_bgr_ass));

                DataItem help = null;
                // For each class name under ADJ, its DataItem is copied to 1/CLASS/<name>; names
                // with no data are skipped.
                foreach (String maniClass in classes)
                {
                    help = null;
                    if (oFp != null) help = oFp.get("ATTACH", joinOld, barType, cont, adj, "ADJ", maniClass);
                    if (help != null)
                        jFp.set("1", "CLASS", maniClass, help);
                }
                // Config for the join command: AX1/BAR1 is the adj bar and AX2/BAR2 is the cont
                // bar, matching the side numbers in the guide file.
                Main.cfgSet("*C3D_JOIN*", "AX1", 1);
                Main.cfgSet("*C3D_JOIN*", "AX2", 2);
                Main.cfgSet("*C3D_JOIN*", "BAR1", (Ename.isNullOrEmpty(adj) ? null : adj));
                Main.cfgSet("*C3D_JOIN*", "BAR2", (Ename.isNullOrEmpty(cont) ? null : cont));
                Main.cfgSet("*C3D_JOIN*", "MODE", "CUTTING");
                Main.cfgSet("*C3D_JOIN*", "ACT_CLASS", null);
            }
            else
            {
                object[] classes = new object[0];
                if (oFp != null) oFp.dir("ATTACH", joinOld, barType, cont, adj, "ADJ", ref classes);

                Ename cont_bgr = new Ename();
                if (oFp != null) oFp.get("ATTACH", joinOld, barType, cont, adj, "BGR_CONT", ref cont_bgr);

                Ename cont_bgr_ass = new Ename();
                if (oFp != null) oFp.get("ATTACH", joinOld, barType, cont, adj, "BGR_CONT_ASS", ref cont_bgr_ass);

                Ename adj_bgr = new Ename();
                if (oFp != null) oFp.get("ATTACH", joinOld, barType, cont, adj, "BGR_ADJ", ref adj_bgr);

                Ename adj_bgr_ass = new Ename();
                if (oFp != null) oFp.get("ATTACH", joinOld, barType, cont, adj, "BGR_ADJ_ASS", ref adj_bgr_ass);

                String[] classesHelp = null;
                if (classes.Length > 0)
                {
                    classesHelp = new String[classes.Length];
                    classes.CopyTo(classesHelp, 0);
                }

                jFp.lobjSet("CLASSES", classesHelp);

                jFp.lobjSet("JOIN", jType);

                jFp.lobjSet("1", "BGR", (Ename.isNullOrEmpty(adj_bgr) ? null : adj_bgr));
                // Here each BGR_ASS is gated on its own value rather than on the matching BGR.
                jFp.lobjSet("1", "BGR_ASS", (Ename.isNullOrEmpty(adj_bgr_ass) ? null : adj_bgr_ass));

                jFp.lobjSet("2", "BGR", (Ename.isNullOrEmpty(cont_bgr) ? null : cont_bgr));
                jFp.lobjSet("2", "BGR_ASS", (Ename.isNullOrEmpty(cont_bgr_ass) ? null : cont_bgr_ass));

                DataItem help = null;
                // Both sides use the class names listed under ADJ, so a class present only under
                // CONT is not copied.
                foreach (String maniClass in classes)
                {
                    help = null;
                    if (oFp != null) help = oFp.get("ATTACH", joinOld, barType, cont, adj, "ADJ", maniClass);
                    if (help != null)
                        jFp.set("1", "CLASS", maniClass, help);

                    help = null;
                    if (oFp != null) help = oFp.get("ATTACH", joinOld, barType, cont, adj, "CONT", maniClass);
                    if (help != null)
                        jFp.set("2", "CLASS", maniClass, help);
                }
                Main.cfgSet("*C3D_JOIN*", "AX1", 1);
                Main.cfgSet("*C3D_JOIN*", "AX2", 2);
                Main.cfgSet("*C3D_JOIN*", "BAR1", (Ename.isNullOrEmpty(adj) ? null : adj));
                Main.cfgSet("*C3D_JOIN*", "BAR2", (Ename.isNullOrEmpty(cont) ? null : cont));
                Main.cfgSet("*C3D_JOIN*", "MODE", "CUTTING");
                Main.cfgSet("*C3D_JOIN*", "ACT_CLASS", null);
            }

            DtaFilePointer.close(ref oFp);
            DtaFilePointer.close(ref jFp);
        }

        /// <summary>
        /// Inverse of frontToJoin. It reads the side "1" and "2" BGR pairs and class data from the
        /// JOIN guide and writes them to ATTACH/&lt;type&gt;_JOIN/barType/cont/adj in obj's xr
        /// file. Side "1" goes to the ADJ and BGR_ADJ keys and side "2" to the CONT and BGR_CONT
        /// keys. It does not write the guide header or the *C3D_JOIN* config.
        /// </summary>
        public static void frontFromJoin(Ename obj, String jType, String barType, Ename cont, Ename adj)
        {
            /**
             *  Liest die jeweilige Verbindung aus der JOIN-Datei und überträgt sie in die FIELD_XR-Datei
             */
            Ename guide = new Ename();
            DtaFilePointer jFp = new DtaFilePointer();
            // Every later guide read checks jFp for null; when it is null, classes stays empty and
            // no class data is copied.
            if (Main.editObj(ref guide, "JOIN"))
                jFp = DtaFilePointer.open(DtaType.xr, DtaFilePointer.kReadWrite, guide, null);

            DtaFilePointer oFp = DtaFilePointer.open(DtaType.xr, DtaFilePointer.kReadWrite, obj, null);


            // Same mapping as in frontToJoin. The two must stay in step so that both methods
            // address the same ATTACH path.
            String joinOld = "";
            if ("T".Equals(jType))
                joinOld = "T_JOIN";
            else if ("I".Equals(jType))
                joinOld = "I_JOIN";
            else if ("L".Equals(jType))
                joinOld = "L_JOIN";
            else
                joinOld = "";

            // The class list comes from side "1" only. Side "2" is read with those same names, so
            // a class stored only under 2/CLASS is not carried back.
            object[] classes = new object[0];
            if (jFp != null) jFp.dir("1", "CLASS", ref classes);

            Ename bgr1 = new Ename();
            if (jFp != null) jFp.get("1", "BGR", ref bgr1);

            Ename bgr1_ass = new Ename();
            if (jFp != null) jFp.get("1", "BGR_ASS", ref bgr1_ass);

            Ename bgr2 = new Ename();
            if (jFp != null) jFp.get("2", "BGR", ref bgr2);

            Ename bgr2_ass = new Ename();
            if (jFp != null) jFp.get("2", "BGR_ASS", ref bgr2_ass);

            // The BGR writes are the same in both branches; the branches differ only in whether
            // side "2" class data is written back under CONT.
            if ("T".Equals(jType))
            {
                // Side "2" (cont) feeds the BGR_CONT keys and side "1" (adj) the BGR_ADJ keys,
                // mirroring frontToJoin; empty Enames are written as null.
                if (oFp != null) oFp.lobjSet("ATTACH", joinOld, barType, cont, adj, "BGR_CONT", (Ename.isNullOrEmpty(bgr2) ? null : bgr2));

                if (oFp != null) oFp.lobjSet("ATTACH", joinOld, barType, cont, adj, "BGR_CONT_ASS", (Ename.isNullOrEmpty(bgr2_ass) ? null : bgr2_ass));

                if (oFp != null) oFp.lobjSet("ATTACH", joinOld, barType, cont, adj, "BGR_ADJ", (Ename.isNullOrEmpty(bgr1) ? null : bgr1));

                if (oFp != null) oFp.lobjSet("ATTACH", joinOld, barType, cont, adj, "BGR_ADJ_ASS", (Ename.isNullOrEmpty(bgr1_ass) ? null : bgr1_ass));

                DataItem help = null;
                foreach (String maniClass in classes)
                {
                    help = null;
                    if (jFp != null) help = jFp.get("1", "CLASS", maniClass);
                    if (help != null)
                        if (oFp != null) oFp.set("ATTACH", joinOld, barType, cont, adj, "ADJ", maniClass, help);
                }
            }
            else
            {
                if (oFp != null) oFp.lobjSet("ATTACH", joinOld, barType, cont, adj, "BGR_CONT", (Ename.isNullOrEmpty(bgr2) ? null : bgr2));

                if (oFp != null) oFp.lobjSet("ATTACH", joinOld, barType, cont, adj, "BGR_CONT_ASS", (Ename.isNullOrEmpty(bgr2_ass) ? null : bgr2_ass));

                if (oFp != null) oFp.lobjSet("ATTACH", joinOld, barType, cont, adj, "BGR_ADJ", (Ename.isNullOrEmpty(bgr1) ? null : bgr1));

                if (oFp != null) oFp.lobjSet("ATTACH", joinOld, barType, cont, adj, "BGR_ADJ_ASS", (Ename.isNullOrEmpty(bgr1_ass) ? null : bgr1_ass));

                DataItem help = null;
                foreach (String maniClass in classes)
                {
                    help = null;
                    if (jFp != null) help = jFp.get("1", "CLASS", maniClass);
                    if (help != null)
                        if (oFp != null) oFp.set("ATTACH", joinOld, barType, cont, adj, "ADJ", maniClass, help);

                    help = null;
                    if (jFp != null) help = jFp.get("2", "CLASS", maniClass);
                    if (help != null)
                        if (oFp != null) oFp.set("ATTACH", joinOld, barType, cont, adj, "CONT", maniClass, help);
                }
            }
            DtaFilePointer.close(ref oFp);
            DtaFilePointer.close(ref jFp);
        }
        static public void imageFrontJoin(Controls.CplDisplayImage dpImg, DtaFilePointer objFpXr, DataItem parm)
        {
            /*
             *  Throughout the Image Preview Window You are able to draw the the joining points of the model to view the parametric linking
             */
            String barTypeName = "";
            Main.cfgGet("*FRONT*", "ATTACH", "BAR_TYPE", ref barTypeName);

            String jType = "";
            Main.cfgGet("*FRONT*", "JOIN", "TYPE", ref jType);

            Ename cont = new Ename();
            Main.cfgGet("*FRONT*", "JOIN", "CONT", ref cont);

            Ename adj = new Ename();
            Main.cfgGet("*FRONT*", "JOIN", "ADJ", ref adj);

            // Clearing first means each call redraws from scratch instead of adding marks to those
            // of an earlier selection.
            dpImg.gdx().clear();

            CysatorFrontDlg.cpl_dcl_image_front(dpImg.gdx(), objFpXr, parm, null);

            object[] joinArr = new object[0];
            object[] helpArr;
            Ename contElem;
            Ename adjElem;
            Point3d p;
            uint weight;

            // The three branches differ only in the subkey (T_JOIN, L_JOIN, I_JOIN) and in whether
            // ADJ must match as well.
            if ("T".Equals(jType))
            {
                joinArr = new object[0];
                Main.cfgDir("*FRONT_NODES*", "T_JOIN", ref joinArr);

                foreach (String join in joinArr)
                {
                    helpArr = new object[0];
                    Main.cfgDir("*FRONT_NODES*", "T_JOIN", join, ref helpArr);

                    foreach (String en in helpArr)
                    {
                        contElem = new Ename();
                        Main.cfgGet("*FRONT_NODES*", "T_JOIN", join, en, "CONT", barTypeName, "OBJ", ref contElem);

                        adjElem = new Ename();
                        Main.cfgGet("*FRONT_NODES*", "T_JOIN", join, en, "ADJ", barTypeName, "OBJ", ref adjElem);

                        // A node is marked only when both bars match the selection, compared with
                        // Ename.Equals.
                        if (cont.Equals(contElem) && adj.Equals(adjElem))
                        {
                            p = new Point3d();
                            Main.cfgGet("*FRONT_NODES*", "T_JOIN", join, en, "PX", ref p);
                            weight = 0x100;
                            dpImg.gdx().imagePt(null, weight, p);
                        }
                    }
                }

            }
            else if ("L".Equals(jType))
            {
                joinArr = new object[0];
                Main.cfgDir("*FRONT_NODES*", "L_JOIN", ref joinArr);

                foreach (String join in joinArr)
                {
                    helpArr = new object[0];
                    Main.cfgDir("*FRONT_NODES*", "L_JOIN", join, ref helpArr);

                    foreach (String en in helpArr)
                    {
                        contElem = new Ename();
                        Main.cfgGet("*FRONT_NODES*", "L_JOIN", join, en, "CONT", barTypeName, "OBJ", ref contElem);

                        adjElem = new Ename();
                        Main.cfgGet("*FRONT_NODES*", "L_JOIN", join, en, "ADJ", barTypeName, "OBJ", ref adjElem);

                        if (cont.Equals(contElem) && adj.Equals(adjElem))
                        {
                            p = new Point3d();
                            Main.cfgGet("*FRONT_NODES*", "L_JOIN", join, en, "PX", ref p);
                            weight = 0x100;
                            dpImg.gdx().imagePt(null, weight, p);
                        }
                    }
                }
            }
            else if ("I".Equals(jType))
            {
                joinArr = new object[0];
                Main.cfgDir("*FRONT_NODES*", "I_JOIN", ref joinArr);

                foreach (String join in joinArr)
                {
                    helpArr = new object[0];
                    Main.cfgDir("*FRONT_NODES*", "I_JOIN", join, ref helpArr);

                    foreach (String en in helpArr)
                    {
                        contElem = new Ename();
                        Main.cfgGet("*FRONT_NODES*", "I_JOIN", join, en, "CONT", barTypeName, "OBJ", ref contElem);

                        if (cont.Equals(contElem))
                        {
                            p = new Point3d();
                            // The node's PX point is the position drawn, with the same weight as
                            // in the T and L branches.
                            Main.cfgGet("*FRONT_NODES*", "I_JOIN", join, en, "PX", ref p);
                            weight = 0x100;
                            dpImg.gdx().imagePt(null, weight, p);
                        }
                    }
                }
            }
            dpImg.Invalidate(); // redraw
        }
    }
}
