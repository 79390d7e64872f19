// Stand-in for the product's native core (not part of this source): the data, settings, object,
// dictionary and generator functions Main calls unqualified. Generators build their result from
// their inputs and the settings slot of their domain, without modelling (a drill's contour is the
// circle of its diameter; a new build object is a CPL_OBJ dictionary object with its data). The
// library objects of another drawing are read, or taken into this one, from that drawing's store file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Cpl_Net
{
    public partial class Main
    {
        // ---- data items ----

        private static unsafe CCplDataItem* cpl_data_item_ref(CCplDataItem* p) => p;

        private static unsafe bool cpl_lst_assoc_equal(CCplDataItem* a, CCplDataItem* b) => NData.AssocEqual(NData.Item(a), NData.Item(b));

        /// <summary>Copy-constructs an item in mem from src (an empty item where src is null).</summary>
        private static unsafe CCplDataItem* cpl_mat_struct_init(CCplDataItem* mem, CCplDataItem* src) => NativeModule.DataItemConstruct(mem, src);

        /// <summary>Constructs an empty item of a type in mem.</summary>
        private static unsafe CCplDataItem* cpl_mat_struct_init(CCplDataItem* mem, CCplDataItem.type t)
        {
            if (mem != null)
                Native.Put(mem, new NItem { Type = t == CCplDataItem.type.kList ? NType.List : t == CCplDataItem.type.kDir ? NType.Dir : NType.None });
            return mem;
        }

        /// <summary>Assigns a copy of src to dst.</summary>
        private static unsafe void cpl_mat_struct_copy(CCplDataItem* dst, CCplDataItem* src)
        {
            if (dst != null)
                Native.Obj<NItem>(dst).Assign(NData.Item(src) ?? new NItem());
        }

        /// <summary>Reads the core's cache into an item.</summary>
        private static unsafe void cpl_cache_read(CCplDataItem* p)
        {
            if (p != null)
                Native.Obj<NItem>(p).Merge(NStore.Cache, false);
        }

        /// <summary>The structure idx of a file: 0 is the data it addresses; the item is the core's own.</summary>
        private static unsafe CCplDataItem* cpl_cstruct_get(CCplDtaFilePointer* fp, int idx)
        {
            NItem n = idx == 0 ? (Native.Peek(fp) as NFile)?.Node(false) : null;
            return n == null ? null : NData.Static("cpl_cstruct_get", n);
        }

        // ---- settings ----

        /// <summary>An item in mem that shares the settings root.</summary>
        private static unsafe CCplDataItem* cpl_cfg_root(CCplDataItem* mem)
        {
            if (mem != null)
                Native.Put(mem, NStore.Cfg);
            return mem;
        }

        // ---- dictionaries, files, libraries ----

        /// <summary>The entity name of the dictionary object at a key path, made where create is set.</summary>
        private static unsafe bool cpl_dict_obj(CCplDataKey* path, bool create, long* e)
        {
            List<object> parts = NData.Parts(path);
            long[] en = parts.Count == 0 ? null : NStore.Dict(parts, create);
            if (en == null)
                return false;
            e[0] = en[0];
            e[1] = en[1];
            return true;
        }

        /// <summary>
        /// The library objects of a type in a drawing (CPL_OBJ "TYPE:NAME"): names and entity
        /// names. dwg names another drawing, i.e. another store file, which is read for them; the
        /// current store stays as it is.
        /// </summary>
        private static Dictionary<string, long[]> cpl_lib_dwg_objects(string libtype, string dwg)
        {
            Dictionary<string, long[]> res = new Dictionary<string, long[]>();
            var dicts = dwg != null && dwg.Length != 0 ? NStore.DictsOf(dwg) : NStore.DictPaths.Select(p => new KeyValuePair<List<object>, long[]>(p, NStore.Dict(p, false)));
            foreach (var d in dicts)
                if (IsLib(d.Key, libtype))
                    res[LibName((string)d.Key[1])] = d.Value;
            return res;
        }

        /// <summary>
        /// Takes the library objects of a type of another drawing (its store file) into this one,
        /// each with its data; one whose name this drawing has stays as it is. How many came in.
        /// </summary>
        private static int cpl_lib_dwg_import(string libtype, string dwg) => NStore.Import(dwg, k => IsLib(k, libtype));

        /// <summary>Whether a dictionary key path names a library object of a type (CPL_OBJ "TYPE:NAME").</summary>
        private static bool IsLib(List<object> path, string libtype) => path.Count == 2 && "CPL_OBJ".Equals(path[0])
            && path[1] is string key && string.Equals(LibType(key), libtype, StringComparison.OrdinalIgnoreCase);

        /// <summary>The files (flag bit 1: the folders) matching a mask such as "C:\dir\*.dwg".</summary>
        private static unsafe bool cpl_file_dir(ref string[] lst, char* mask, int flag)
        {
            string m = Native.Str(mask);
            if (string.IsNullOrEmpty(m))
                return false;
            m = m.Replace('\\', Path.DirectorySeparatorChar);
            string dir = Path.GetDirectoryName(m);
            string pattern = Path.GetFileName(m);
            if (string.IsNullOrEmpty(dir))
                dir = ".";
            if (string.IsNullOrEmpty(pattern))
                pattern = "*";
            if (!Directory.Exists(dir))
                return false;
            string[] found = (flag & 1) != 0 ? Directory.GetDirectories(dir, pattern) : Directory.GetFiles(dir, pattern);
            lst = found.Select(Path.GetFileName).OrderBy(s => s, StringComparer.OrdinalIgnoreCase).ToArray();
            return true;
        }

        /// <summary>
        /// The attribute collections (object data with a TYPE entry equal to type) into res, by
        /// object; all: every one, else the first.
        /// </summary>
        private static unsafe bool cpl_ate_ref_search(CCplDataItem* res, char* type, bool all)
        {
            string t = Native.Str(type);
            NItem r = Native.Obj<NItem>(res);
            if (r == null || t == null)
                return false;
            r.SetValue(NType.Dir, null);
            foreach (var o in NStore.Objects) {
                NItem ty = o.Value.Find(new object[] { "TYPE" });
                if (ty != null && ty.Type == NType.String && string.Equals((string)ty.Value, t, StringComparison.OrdinalIgnoreCase)) {
                    r.Entries.Add(new KeyValuePair<object, NItem>(o.Key, (NItem)o.Value.Copy()));
                    if (!all)
                        break;
                }
            }
            return r.Entries.Count > 0;
        }

        // ---- labels ----

        /// <summary>
        /// The label of a name from the settings' label table ("*LABEL*", kind, language, name, then
        /// "*LABEL*", kind, name); the name itself where the table has none. Language "-1" is the current one.
        /// </summary>
        private static unsafe char* cpl_label(char* kind, char* name, char* lang)
        {
            string k = Native.Str(kind), n = Native.Str(name), l = Native.Str(lang);
            if (n == null)
                return null;
            if (l == null || l == "-1") {
                NItem cur = NStore.Cfg.Find(new object[] { "LANG" });
                l = cur != null && cur.Type == NType.String ? (string)cur.Value : null;
            }
            NItem s = (l != null ? NStore.Cfg.Find(new object[] { "*LABEL*", k, l, n }) : null) ?? NStore.Cfg.Find(new object[] { "*LABEL*", k, n });
            return Native.Chars(s != null && s.Type == NType.String ? (string)s.Value : n);
        }

        // ---- object generators ----

        /// <summary>Generates an object: gen must be a directory; its data stays as given.</summary>
        private static unsafe bool cpl_obj_gen(CCplDataItem* gen, int reset) => NData.Item(gen)?.IsDir ?? false;

        private static unsafe bool cpl_obj_gen_reduce(CCplDataItem* gen) => NData.Item(gen)?.IsDir ?? false;

        private static unsafe bool cpl_obj_gen_reduce1(CCplDataItem* gen) => NData.Item(gen)?.IsDir ?? false;

        /// <summary>
        /// Generates a build object: a generator with TYPE and NAME (a new project) makes the
        /// dictionary object CPL_OBJ "TYPE:NAME" with the generator as its data, its TYPE under "";
        /// false where the drawing has one of that name. A build object's own data stays as given.
        /// </summary>
        private static unsafe bool cpl_obj_build_gen(CCplDataItem* gen)
        {
            NItem g = NData.Item(gen);
            string type = ObjString(g, "TYPE"), name = ObjString(g, "NAME");
            if (g == null || !g.IsDir || string.IsNullOrEmpty(type) || string.IsNullOrEmpty(name))
                return g?.IsDir ?? false;
            List<object> path = new List<object> { "CPL_OBJ", type + ":" + name };
            if (NStore.Dict(path, false) != null)
                return false;
            NItem obj = NStore.Object(NStore.Id(new object[] { NStore.Dict(path, true) }), true);
            obj.Assign(g);
            obj.Remove(new object[] { "TYPE" });
            obj.Make(new object[] { "", "TYPE" }).Assign(g.Child("TYPE"));
            NStore.Save();
            return true;
        }

        /// <summary>The text bits of an object: its TXTGEN value (0 where it has none).</summary>
        private static unsafe int cpl_obj_txt_bit(CCplDataItem* gen, bool all)
        {
            NItem t = NData.Item(gen)?.Find(new object[] { "TXTGEN" });
            return t != null && (t.Type == NType.Long || t.Type == NType.Real) ? (int)Convert.ToDouble(t.Value) : 0;
        }

        /// <summary>
        /// The texts of an object: its TXT entry (a text or texts) where it has one, else a line
        /// "KEY value" per value entry (full: also those in its subdirectories, as "KEY/SUB value").
        /// </summary>
        private static unsafe bool cpl_obj_txt_gen(ref string[] res, CCplDataItem* gen, bool full)
        {
            NItem g = NData.Item(gen);
            if (g == null || !g.IsDir)
                return false;
            NItem txt = g.Find(new object[] { "TXT" });
            List<string> lines = new List<string>();
            if (txt != null && txt.Type == NType.String)
                lines.Add((string)txt.Value);
            else if (txt != null && txt.Value is string[] ts)
                lines.AddRange(ts);
            else
                TxtLines(g, "", full, lines);
            res = lines.ToArray();
            return res.Length > 0;
        }

        private static void TxtLines(NItem n, string prefix, bool full, List<string> lines)
        {
            foreach (var e in n.Entries) {
                string k = prefix + Convert.ToString(e.Key, CultureInfo.InvariantCulture);
                if (e.Value.IsDir) {
                    if (full)
                        TxtLines(e.Value, k + "/", true, lines);
                } else if (e.Value.Type != NType.None) {
                    object v = e.Value.Value;
                    string s = v is Array a ? string.Join(" ", a.Cast<object>().Select(x => Convert.ToString(x, CultureInfo.InvariantCulture)))
                        : Convert.ToString(v, CultureInfo.InvariantCulture);
                    lines.Add(k + " " + s);
                }
            }
        }

        /// <summary>The layer data of a material object: a copy of its LAYER directory.</summary>
        private static unsafe CCplDataItem* cpl_mat_obj_layer_init(CCplDataItem* gen)
        {
            NItem g = NData.Item(gen);
            return g == null ? null : NData.Static("cpl_mat_obj_layer_init", NData.DirCopy(g.Find(new object[] { "LAYER" })));
        }

        /// <summary>The hatch data of a material object: a copy of its HATCH directory.</summary>
        private static unsafe CCplDataItem* cpl_mat_obj_hatch_init(CCplDataItem* gen)
        {
            NItem g = NData.Item(gen);
            return g == null ? null : NData.Static("cpl_mat_obj_hatch_init", NData.DirCopy(g.Find(new object[] { "HATCH" })));
        }

        // ---- domain inits: each makes its settings slot a directory and returns it ----

        private static unsafe CCplDataItem* SlotInit(string slot) => NData.Static(slot, NData.CfgSlot(slot));

        private static unsafe CCplDataItem* cpl_axis_init() => SlotInit("*AXIS*");

        private static unsafe CCplDataItem* cpl_dm_init() => SlotInit("*DM*");

        private static unsafe CCplDataItem* cpl_hz_bl_init() => SlotInit("*HZ_BLECH*");

        private static unsafe CCplDataItem* cpl_hz_di_init() => SlotInit("*HZ_DI*");

        private static unsafe CCplDataItem* cpl_hz_fo_init() => SlotInit("*HZ_FOLIE*");

        private static unsafe CCplDataItem* cpl_hz_kl_init() => SlotInit("*HZ_KLOTZ*");

        private static unsafe CCplDataItem* cpl_hz_pr_init() => SlotInit("*HZ_PR*");

        private static unsafe CCplDataItem* cpl_hz_si_init() => SlotInit("*HZ_SI*");

        private static unsafe CCplDataItem* cpl_drill_init() => SlotInit("*HZ_DRILL*");

        private static unsafe CCplDataItem* cpl_shell_init() => SlotInit("*SHELL_EDIT*");

        private static unsafe CCplDataItem* cpl_front_names_map() => SlotInit("*FRONT_NAMES_MAP*");

        /// <summary>The drill norm table: the NORM directory of the drill settings.</summary>
        private static unsafe CCplDataItem* cpl_drill_norm_data() =>
            NData.Static("cpl_drill_norm_data", NData.DirCopy(NStore.Cfg.Find(new object[] { "*DRILL*", "NORM" })));

        /// <summary>
        /// A drill generated from gen: a copy of gen with its contour VL, the circle of its
        /// diameter D about the origin (two half circles); no VL where D is not above 0.
        /// </summary>
        private static unsafe CCplDataItem* cpl_drill_gen(CCplDataItem* gen)
        {
            NItem n = NData.DirCopy(NData.Item(gen));
            NItem d = n.Child("D");
            double r = d != null && (d.Type == NType.Real || d.Type == NType.Long) ? Convert.ToDouble(d.Value) / 2.0 : 0.0;
            n.Remove(new object[] { "VL" });
            if (r > 0.0) {
                NArray vl = new NArray(sizeof(CCplVertex));
                CCplVertex v1 = NGeom.V(NGeom.P(r, 0, 0), NGeom.P(-r, 0, 0), 1.0), v2 = NGeom.V(NGeom.P(-r, 0, 0), NGeom.P(r, 0, 0), 1.0);
                vl.Append(&v1);
                vl.Append(&v2);
                n.Make(new object[] { "VL" }).SetValue(NType.Array, vl);
            }
            return NData.Static("cpl_drill_gen", n);
        }

        /// <summary>The norm generator data: a new copy of the norm settings.</summary>
        private static unsafe CCplDataItem* cpl_norm_gen() => NData.NewItem(NData.DirCopy(NStore.Cfg.Find(new object[] { "*NORM_PARM*" })));

        /// <summary>The norm generator data, with its EVEN flag set as asked.</summary>
        private static unsafe CCplDataItem* cpl_norm_gen_init(bool even)
        {
            NItem n = NData.DirCopy(NStore.Cfg.Find(new object[] { "*NORM_PARM*" }));
            n.Make(new object[] { "EVEN" }).SetValue(NType.Bool, even);
            return NData.NewItem(n);
        }

        private static unsafe CCplDataItem* cpl_norm_tree_init() => NData.NewItem(NData.DirCopy(NStore.Cfg.Find(new object[] { "*NORM_TREE*" })));

        /// <summary>The scord data from a file's structure: a copy of it.</summary>
        private static unsafe CCplDataItem* cpl_scord_init(CCplDataItem* src) => src == null ? null : NData.Static("cpl_scord_init", NData.DirCopy(NData.Item(src)));

        // ---- calculations on object files ----

        private static unsafe NItem FileData(void* fp) => (Native.Peek(fp) as NFile)?.Node(false);

        /// <summary>A new file open for reading and writing on a new root.</summary>
        private static unsafe CCplDtaFilePointer* NewFile(NItem root)
        {
            CCplDtaFilePointer* p = (CCplDtaFilePointer*)Native.Alloc((ulong)sizeof(CCplDtaFilePointer));
            Native.Put(p, new NFile { Root = root, Flag = 3 });
            return p;
        }

        /// <summary>The object's data with the parameters merged under it (the object's values win).</summary>
        private static unsafe NItem Combined(void* obj, void* parm)
        {
            NItem n = NData.DirCopy(FileData(obj));
            n.Merge(FileData(parm), false);
            return n;
        }

        private static unsafe CCplDtaFilePointer* cpl_bar_calc(CCplDtaFilePointer* obj, CCplDtaFilePointer* parm) => FileData(obj) == null ? null : NewFile(Combined(obj, parm));

        /// <summary>A new file on a copy of the bar's data.</summary>
        private static unsafe CCplDtaFilePointer* cpl_bar_parm0(CCplDtaFilePointer* obj) => FileData(obj) == null ? null : NewFile(NData.DirCopy(FileData(obj)));

        /// <summary>Whether the object's data has a flag set: true, or a nonzero number.</summary>
        private static unsafe bool FileFlag(void* fp, string key)
        {
            NItem n = FileData(fp)?.Find(new object[] { key });
            if (n == null)
                return false;
            if (n.Type == NType.Bool)
                return (bool)n.Value;
            return (n.Type == NType.Long || n.Type == NType.Real) && Convert.ToDouble(n.Value) != 0.0;
        }

        private static unsafe bool cpl_bar_exchgp(CCplDtaFilePointer* fp) => FileFlag(fp, "EXCHG");

        private static unsafe bool cpl_bar_glazingp(CCplDtaFilePointer* fp) => FileFlag(fp, "GLAZING");

        private static unsafe bool cpl_bar_planangp(CCplDtaFilePointer* fp) => FileFlag(fp, "PLANANG");

        private static unsafe bool cpl_bar_strutp(CCplDtaFilePointer* fp) => FileFlag(fp, "STRUT");

        /// <summary>The wall data of an object: a copy of it.</summary>
        private static unsafe CCplDataItem* cpl_wall_init(CCplDtaFilePointer* fp) => NData.Static("cpl_wall_init", NData.DirCopy(FileData(fp)));

        private static unsafe CCplDataItem* cpl_wall_calc(CCplDtaFilePointer* obj, CCplDtaFilePointer* parm) => FileData(obj) == null ? null : NData.NewItem(Combined(obj, parm));

        private static unsafe CCplDtaFilePointer* cpl_shell_vll(CCplDtaFilePointer* obj, CCplDtaFilePointer* parm) => FileData(obj) == null ? null : NewFile(Combined(obj, parm));

        /// <summary>A new file on a copy of gen with its lengths converted from one unit to the other.</summary>
        private static unsafe CCplDtaFilePointer* cpl_panel_seal_data(CCplDataItem* gen, Cpl.lUnit from, Cpl.lUnit to)
        {
            NItem g = NData.Item(gen);
            if (g == null)
                return null;
            NItem n = (NItem)g.Copy();
            NData.Scale(n, NData.UnitFactor((int)from, (int)to));
            return NewFile(n);
        }
    }
}
