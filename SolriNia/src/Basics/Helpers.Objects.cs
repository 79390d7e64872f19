using System;
using System.Collections.Generic;
using System.Globalization;
using Cpl_Net;

namespace Cpl_CSharp.Basics
{
    /// <summary>
    /// Helpers named like the LISP functions they mirror: objects, bars, leaders and the
    /// object library, over the settings and the drawing's objects.
    /// </summary>
    public static partial class cpl
    {
        /// <summary>
        /// The data version written into new objects (VERS): the leading number of the settings' CURVER; 0 where it has none.
        /// </summary>
        public static int version()
        {
            string cur = "";
            Main.cfgGet("CURVER", ref cur);
            int n = 0;
            foreach (char c in cur ?? "") {
                if (!char.IsDigit(c))
                    break;
                n = n * 10 + (c - '0');
            }
            return n;
        }

        /// <summary>
        /// The label of a library object in the current language; "" where it has none.
        /// </summary>
        public static string lobj_label0(DtaFilePointer p)
        {
            string label = "";
            if (p == null || !p.lobjGet(new object[] { "", "LABEL" }, ref label) || label.Length == 0)
                return "";
            return Main.bezGet(label);
        }

        /// <summary>
        /// The data of one cut of a bar end: its cut kind (CUT).
        /// </summary>
        public static DataItem bar_cut_data_set(string cut)
        {
            DataItem d = new DataItem();
            d.set("CUT", cut);
            return d;
        }

        /// <summary>
        /// The notches a bar offers (its NOTCH entries), key and label in the current language;
        /// empty where it has none.
        /// </summary>
        public static SortedList<string, string> bar_cut_notch(Ename bar)
        {
            SortedList<string, string> res = new SortedList<string, string>();
            if (Ename.isNullOrEmpty(bar))
                return res;
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kRead, bar, null);
            if (fp == null)
                return res;
            DataItem notches = fp.get("NOTCH");
            object[] keys = new object[0];
            if (notches != null)
                notches.getKeyList(ref keys);
            foreach (object k in keys) {
                string label = "";
                notches.get(k, ref label);
                string key = Convert.ToString(k, CultureInfo.InvariantCulture);
                if (key.Length > 0)
                    res[key] = label.Length > 0 ? Main.bezGet(label) : key;
            }
            DtaFilePointer.close(ref fp);
            return res;
        }

        /// <summary>
        /// The cut-line modes of a cut kind, in the order of the settings' *MAT_CUT*, cut, MODES
        /// (mode and label in the current language). A cut with a cut line of its own
        /// (cutline) offers the modes of CUTLINE_MODES instead.
        /// </summary>
        public static CplMap_Unsorted<string, string> bar_cutline_modes(string cut, bool cutline)
        {
            CplMap_Unsorted<string, string> res = new CplMap_Unsorted<string, string>();
            object[] path = new object[] { "*MAT_CUT*", cut ?? "", cutline ? "CUTLINE_MODES" : "MODES" };
            object[] keys = new object[0];
            if (!Main.cfgDir(path, ref keys) || keys == null)
                return res;
            DataItem modes = Main.cfgGet(path);
            foreach (object k in keys) {
                string label = "";
                modes.get(k, ref label);
                string key = Convert.ToString(k, CultureInfo.InvariantCulture);
                res.Add(key, label.Length > 0 ? Main.bezGet(label) : key);
            }
            return res;
        }

        /// <summary>
        /// The precisions a dimension can show, as samples: "0", "0.0", ... "0.00000000"; arch:
        /// architectural, "0'-0\"", "0'-0 1/2\"", ... "0'-0 1/256\"".
        /// </summary>
        public static string[] dim_dec_lst(bool arch)
        {
            string[] res = new string[9];
            for (int i = 0; i < res.Length; i++)
                res[i] = arch ? (i == 0 ? "0'-0\"" : "0'-0 1/" + (1 << i) + "\"") : (i == 0 ? "0" : "0." + new string('0', i));
            return res;
        }

        /// <summary>
        /// The base directions of axes, by key (the settings' *AXIS*, BASE); null where there are none.
        /// </summary>
        public static DataItem dl_vl_base()
        {
            return Main.cfgGet(new object[] { "*AXIS*", "BASE" });
        }

        /// <summary>
        /// The kind of geometry of a vertex list: 0 empty, 1 a point, 2 an open line, 3 a closed
        /// one (its end on its start).
        /// </summary>
        public static int g_vl_geom(VertexArray vl)
        {
            int n = vl != null ? vl.len() : 0;
            if (n == 0)
                return 0;
            Point3d s = vl.getVertex(0).p1, e = vl.getVertex(n - 1).p2;
            if (n == 1 && s.distanceTo(e) < 1e-9)
                return 1;
            return s.distanceTo(e) < 1e-9 ? 3 : 2;
        }

        /// <summary>
        /// The height a leader's text has in the drawing: its HTXT, else the drawing's dimension
        /// text height, times its SCALE where it has one.
        /// </summary>
        public static double ldrTxtHeff(DataItem ldr)
        {
            double h = 0.0, scale = 0.0;
            if (ldr == null || !ldr.get("HTXT", ref h) || h <= 0.0)
                h = Main.dim_htxt();
            if (ldr != null && ldr.get("SCALE", ref scale) && scale > 0.0)
                h *= scale;
            return h;
        }

        /// <summary>
        /// Whether the drawing keeps its library objects as a tree of folders; false in the compatibility mode (*OBJ_LIB*, COMPAT set).
        /// </summary>
        public static bool libDwgIsTree()
        {
            int compat = 0;
            Main.cfgGet(new object[] { "*OBJ_LIB*", "COMPAT" }, ref compat);
            return compat == 0;
        }

        /// <summary>
        /// Whether the objects of a library type can be filtered by subtype: it has subtypes
        /// (*OBJ_LIB*, libtype, SUBTYPES), or, with ate, it is a catalogue type.
        /// </summary>
        public static bool lobjFilterp(string libtype, bool ate)
        {
            object[] sub = new object[0];
            if (Main.cfgDir(new object[] { "*OBJ_LIB*", libtype ?? "", "SUBTYPES" }, ref sub) && sub != null && sub.Length > 0)
                return true;
            return ate && libtype != null && Main.ateRefp(libtype + ":");
        }

        /// <summary>
        /// The leader object types: the types of the settings' *LDR*.
        /// </summary>
        public static string[] objLeaderTypes()
        {
            return cfgKeys(new object[] { "*LDR*" });
        }

        /// <summary>
        /// The subtypes (applications) a leader type allows: those of *LDR*, type.
        /// </summary>
        public static string[] objLeaderSubtypeEnable(string type)
        {
            return cfgKeys(new object[] { "*LDR*", type ?? "" });
        }

        /// <summary>
        /// The work (machining) object types: the settings' *OBJ_WORK_TYPES*.
        /// </summary>
        public static string[] objWorkTypes()
        {
            string[] l = new string[0];
            Main.cfgGet(new object[] { "*OBJ_WORK_TYPES*" }, ref l);
            return l ?? new string[0];
        }

        /// <summary>
        /// The catalogue subtypes and their titles.
        /// </summary>
        public static DataItem ateSubtypes()
        {
            return Main.atetypes() ?? new DataItem();
        }

        private static string[] cfgKeys(object[] path)
        {
            object[] keys = new object[0];
            List<string> res = new List<string>();
            if (Main.cfgDir(path, ref keys) && keys != null)
                foreach (object k in keys)
                    res.Add(Convert.ToString(k, CultureInfo.InvariantCulture));
            return res.ToArray();
        }
    }

    public static partial class Methods
    {
        /// <summary>
        /// The object properties a dialog's settings button edits.
        /// </summary>
        private static readonly string[] ObjProps = { "LAYER", "TXTGEN", "HATCH" };

        /// <summary>
        /// After the kind of a type's object changed: its object properties (LAYER, TXTGEN,
        /// HATCH in *TYPE*) are taken from the type's preset where that holds them.
        /// </summary>
        public static void objGenObjPropSync(string type)
        {
            DataItem preset = Main.cfgGet(new object[] { "*CYSATOR_OBJ_PROP*", "*" + type + "*" });
            if (preset == null)
                return;
            foreach (string p in ObjProps) {
                string v = "";
                if (preset.get(p, ref v))
                    Main.cfgSet(new object[] { "*" + type + "*", p }, v);
            }
        }
    }

    /// <summary>Helpers of the Cysator objects.</summary>
    public static class cysator
    {
        /// <summary>
        /// The parameters of a bar (its profile's data); null where there is no such bar.
        /// </summary>
        public static DataItem barParmGet(Ename bar)
        {
            if (Ename.isNullOrEmpty(bar))
                return null;
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kObject, DtaFilePointer.kRead, bar, null);
            if (fp == null)
                return null;
            DtaFilePointer parm = Main.barParm0(fp);
            DataItem res = parm != null ? parm.get(null) : null;
            DtaFilePointer.close(ref parm);
            DtaFilePointer.close(ref fp);
            return res;
        }

        /// <summary>
        /// Whether the objects of a library type are made of pieces (*OBJ_LIB*, libtype, PIECES set).
        /// </summary>
        public static bool objLibPiecesp(string libtype)
        {
            int pieces = 0;
            Main.cfgGet(new object[] { "*OBJ_LIB*", libtype ?? "", "PIECES" }, ref pieces);
            return pieces != 0;
        }
    }

    /// <summary>
    /// Helpers of the panel workshop drawings: a template drawing is read into the settings'
    /// buffer *DWG_BKR* under its name (its file and layouts).
    /// </summary>
    public static class bravatec
    {
        /// <summary>
        /// Reads the template drawing file under name into the buffer; its layouts are those the settings list for the file (*DWG_BKR_FILES*, file).
        /// </summary>
        public static void dwg_bkr_read(string name, string file)
        {
            Main.cfgSet(new object[] { "*DWG_BKR*", name, "FILE" }, file);
            string[] layouts = new string[0];
            Main.cfgGet(new object[] { "*DWG_BKR_FILES*", file ?? "", "LAYOUTS" }, ref layouts);
            Main.cfgSet(new object[] { "*DWG_BKR*", name, "LAYOUTS" }, layouts ?? new string[0]);
        }

        /// <summary>
        /// The layouts of the template drawing read under name; empty where none was read.
        /// </summary>
        public static string[] dwg_bkr_layouts(string name)
        {
            string[] layouts = new string[0];
            Main.cfgGet(new object[] { "*DWG_BKR*", name ?? "", "LAYOUTS" }, ref layouts);
            return layouts ?? new string[0];
        }
    }
}
