// Stand-in for the product's native core (not part of this source): the object generators and
// calculations the dialogs call (drill, norm, pipe, panel, sheet, front, leader, outline, element,
// grid, region). The core's modelling is not rebuilt: each builds its result from its inputs and
// the settings slot of its domain (an element field's outline is the VL its data gives; a
// region's contour the VL of its generator where it has none of its own).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cpl_Net
{
    public partial class Main
    {
        private static NItem CfgAt(params object[] path) => NStore.Cfg.Find(path);

        private static unsafe CCplDataItem* Dir(NItem n) => NData.NewItem(NData.DirCopy(n));

        private static void Put(NItem n, string key, NType t, object v) => n.Make(new object[] { key }).SetValue(t, v);

        private static object[] KeysAt(NItem n) => n != null && n.IsDir ? n.Keys() : new object[0];

        // ---- drill ----

        /// <summary>The generator of one part of a drill (DRILL, TOP, BOT): a copy of that part's directory.</summary>
        private static unsafe CCplDataItem* cpl_drill_gen1(CCplDataItem* drill, string part) =>
            Dir(NData.Item(drill)?.Find(new object[] { part }));

        /// <summary>
        /// A diameter from the drill norm table: *DRILL*/NORM/type/size/fit (D where no fit is
        /// given); 0 where the table has none.
        /// </summary>
        private static double cpl_drill_diameter(string type, string size, string fit)
        {
            NItem n = CfgAt("*DRILL*", "NORM", type, size, string.IsNullOrEmpty(fit) ? "D" : fit);
            return n != null && (n.Type == NType.Real || n.Type == NType.Long) ? Convert.ToDouble(n.Value) : 0.0;
        }

        /// <summary>The sizes of a drill norm: the names in *DRILL*/NORM/type.</summary>
        private static object[] cpl_drill_nd_lst(string type) => KeysAt(CfgAt("*DRILL*", "NORM", type));

        /// <summary>The norm entry of a size, searched through every norm of the drill table; null where none has it.</summary>
        private static unsafe CCplDataItem* cpl_drill_nd_search(string nd)
        {
            foreach (object t in KeysAt(CfgAt("*DRILL*", "NORM"))) {
                NItem n = CfgAt("*DRILL*", "NORM", t, nd);
                if (n != null && n.IsDir)
                    return Dir(n);
            }
            return null;
        }

        // ---- norm ----

        /// <summary>The norm tree entry at path (*NORM_TREE*/path); null where there is none.</summary>
        private static unsafe CCplDataItem* cpl_norm_get(CCplDataKey* path)
        {
            NItem n = NStore.Cfg.Find(new object[] { "*NORM_TREE*" }.Concat(NData.Parts(path)));
            return n == null ? null : NData.NewItem((NItem)n.Copy());
        }

        /// <summary>The norm generator data for an object stack: the norm settings with STACK set to it.</summary>
        private static unsafe CCplDataItem* cpl_norm_gen_from_stack(string[] stack)
        {
            NItem n = NData.DirCopy(CfgAt("*NORM_PARM*"));
            Put(n, "STACK", NType.Array, stack == null ? new string[0] : (string[])stack.Clone());
            return NData.NewItem(n);
        }

        private static string[] Strings(NItem n) => n?.Value as string[];

        /// <summary>The object stack of a norm object: its STACK.</summary>
        private static unsafe bool cpl_norm_obj_stack(CCplDataItem* obj, ref string[] stack)
        {
            string[] s = Strings(NData.Item(obj)?.Find(new object[] { "STACK" }));
            if (s == null)
                return false;
            stack = (string[])s.Clone();
            return true;
        }

        /// <summary>Whether a norm object is a scord: its SCORD stack, where it has one.</summary>
        private static unsafe bool cpl_norm_scordp(CCplDataItem* obj, ref string[] stack)
        {
            string[] s = Strings(NData.Item(obj)?.Find(new object[] { "SCORD" }));
            if (s == null)
                return false;
            stack = (string[])s.Clone();
            return true;
        }

        /// <summary>The stacks of the scords of a norm object: each entry of its SCORDS list.</summary>
        private static unsafe bool cpl_norm_scord_stacks(CCplDataItem* obj, ref string[][] stacks)
        {
            NItem l = NData.Item(obj)?.Find(new object[] { "SCORDS" });
            if (l == null || !l.IsDir)
                return false;
            stacks = l.Entries.Select(e => Strings(e.Value)).Where(s => s != null).Select(s => (string[])s.Clone()).ToArray();
            return true;
        }

        /// <summary>A size in norm data: true, nd set to key, where the data has an entry of that name.</summary>
        private static unsafe bool cpl_norm_nd_search(ref string nd, CCplDataItem* data, string key)
        {
            NItem n = NData.Item(data)?.Find(new object[] { key });
            if (n == null)
                return false;
            nd = key;
            return true;
        }

        // ---- pipe ----

        /// <summary>The pipe settings entry at path (*PIPE*/path); null where there is none.</summary>
        private static unsafe CCplDataItem* cpl_pipe_get(CCplDataKey* path)
        {
            NItem n = NStore.Cfg.Find(new object[] { "*PIPE*" }.Concat(NData.Parts(path)));
            return n == null ? null : NData.NewItem((NItem)n.Copy());
        }

        /// <summary>The names in the pipe settings at path.</summary>
        private static unsafe object[] cpl_pipe_dir(CCplDataKey* path) =>
            KeysAt(NStore.Cfg.Find(new object[] { "*PIPE*" }.Concat(NData.Parts(path))));

        // ---- panel and sheet ----

        /// <summary>A panel layer generator: the domain settings with MAT, D (and LABEL) set.</summary>
        private static unsafe CCplDataItem* PanelGen(string slot, string mat, double d, string label)
        {
            NItem n = NData.DirCopy(CfgAt(slot));
            if (mat != null)
                Put(n, "MAT", NType.String, mat);
            Put(n, "D", NType.Real, d);
            if (label != null)
                Put(n, "LABEL", NType.String, label);
            return NData.NewItem(n);
        }

        private static unsafe CCplDataItem* cpl_panel_fo_gen(string mat, double d, string label) => PanelGen("*HZ_FOLIE*", mat, d, label);

        /// <summary>A seal's data: the seal's own settings under *HZ_SEAL*, with the given zones and gaps.</summary>
        private static unsafe CCplDtaFilePointer* cpl_panel_seal(string source, double szr, double ge1, double gd1, double szr2)
        {
            NItem n = NData.DirCopy(CfgAt("*HZ_SEAL*"));
            Put(n, "TYPE", NType.String, "SEAL");
            if (source != null)
                Put(n, "NAME", NType.String, source);
            Put(n, "SZR", NType.Real, szr);
            Put(n, "GE1", NType.Real, ge1);
            Put(n, "GD1", NType.Real, gd1);
            Put(n, "SZR2", NType.Real, szr2);
            CCplDtaFilePointer* p = (CCplDtaFilePointer*)Native.Alloc((ulong)sizeof(CCplDtaFilePointer));
            Native.Put(p, new NFile { Root = n, Flag = 3 });
            return p;
        }

        private static unsafe CCplDataItem* cpl_panel_blech_gen(string mat, double d) => PanelGen("*HZ_BLECH*", mat, d, null);

        private static unsafe CCplDataItem* cpl_panel_dm_gen(double d, string label) => PanelGen("*DM*", null, d, label);

        private static unsafe bool GenReal(CCplDataItem* gen, string key, ref double val)
        {
            NItem n = NData.Item(gen)?.Find(new object[] { key });
            if (n == null || (n.Type != NType.Real && n.Type != NType.Long))
                return false;
            val = Convert.ToDouble(n.Value);
            return true;
        }

        /// <summary>The thickness of a sheet generator: its D.</summary>
        private static unsafe bool cpl_sheet_cs_d0(ref double d, CCplDataItem* gen) => GenReal(gen, "D", ref d);

        /// <summary>The bending radius of a sheet generator: its R.</summary>
        private static unsafe bool cpl_sheet_cs_r0(ref double r, CCplDataItem* gen) => GenReal(gen, "R", ref r);

        /// <summary>The material of a sheet generator: its MAT ("" where it has none).</summary>
        private static unsafe string cpl_sheet_cs_mat0(CCplDataItem* gen)
        {
            NItem n = NData.Item(gen)?.Find(new object[] { "MAT" });
            return n != null && n.Type == NType.String ? (string)n.Value : "";
        }

        // ---- front, leader, outline ----

        /// <summary>Makes the front settings slot a directory.</summary>
        private static void cpl_front_init() => NData.CfgSlot("*FRONT*");

        /// <summary>
        /// The settings of a leader subtype of an application: *LDR*/type/appl, with TYPE and APPL set.
        /// </summary>
        private static unsafe CCplDataItem* cpl_ldr_subtype_init(string type, string appl)
        {
            NItem n = NData.DirCopy(CfgAt("*LDR*", type, appl));
            Put(n, "TYPE", NType.String, type);
            Put(n, "APPL", NType.String, appl);
            return NData.NewItem(n);
        }

        /// <summary>The outline settings (*OUTL*) start from gen, and gen becomes a copy of them.</summary>
        private static unsafe void cpl_outline_init(CCplDataItem* gen)
        {
            NItem slot = NData.CfgSlot("*OUTL*");
            NItem g = NData.Item(gen);
            if (g != null && g.IsDir)
                slot.Merge(g, true);
            if (gen != null)
                Native.Obj<NItem>(gen).Assign((NItem)slot.Copy());
        }

        // ---- element, grid, region ----

        private static NItem elemLast;

        /// <summary>
        /// The element calculation: the result data is a copy of the input with the calculation
        /// settings (*ELEM*/CALC) merged under it; the geometry (vl3ex) is the outline of each
        /// field of the element's tree. Both are kept for cpl_elem_calc_get.
        /// </summary>
        private static unsafe void cpl_elem_calc(CCplDataItem* data, CCplDataItem* calc, IntPtr vl3ex)
        {
            NItem n = NData.DirCopy(NData.Item(data));
            n.Merge(CfgAt("*ELEM*", "CALC"), false);
            Native.Obj<NItem>(calc).Assign(n);
            elemLast = (NItem)n.Copy();
            ElemOutlines(elemLast, vl3ex);
        }

        /// <summary>The geometry of the last element calculation into vl3ex; false where there was none.</summary>
        private static bool cpl_elem_calc_get(IntPtr vl3ex)
        {
            if (elemLast != null)
                ElemOutlines(elemLast, vl3ex);
            return elemLast != null;
        }

        /// <summary>
        /// The outlines of an element's fields as one list of tagged vertex arrays: for each field
        /// of its tree (TREE, path, "": the field) the field's VL, else the element's VL, tagged
        /// with the path ("FIELD", "FIELD\A\B").
        /// </summary>
        private static unsafe void ElemOutlines(NItem elem, IntPtr vl3ex)
        {
            NArray res = Native.Peek((void*)vl3ex) as NArray;
            if (res == null) {
                res = new NArray(16, Arrays002.CopySlot);
                Native.Put((void*)vl3ex, res);
            }
            NArray fields = new NArray(sizeof(CCplVertexArrayEx), Arrays002.CopyExSlot);
            ElemFields(elem, elem.Child("TREE"), "FIELD", fields);
            res.SetLength(0);
            Native.Put(res.At(0), fields);
        }

        private static unsafe void ElemFields(NItem elem, NItem tree, string tag, NArray res)
        {
            if (tree == null || !tree.IsDir)
                return;
            foreach (var e in tree.Entries) {
                if ("".Equals(e.Key) && e.Value.Type == NType.String) {
                    NItem vl = elem.Find(new object[] { "FIELD", e.Value.Value, "VL" }) ?? elem.Child("VL");
                    if (vl?.Value is NArray a && a.ElemSize == sizeof(CCplVertex)) {
                        byte* slot = res.At(res.Length);
                        Native.Put(slot, a.Copy());
                        Native.Put(slot + 8, new[] { tag });
                    }
                } else if (e.Key is string k)
                    ElemFields(elem, e.Value, tag + "\\" + k, res);
            }
        }

        /// <summary>The grid calculation: the object's data with the grid settings (*GRID*) merged under it.</summary>
        private static unsafe bool cpl_grid_calc(CCplDtaFilePointer* obj)
        {
            NItem n = FileData(obj);
            if (n == null)
                return false;
            n.Merge(CfgAt("*GRID*"), false);
            return true;
        }

        /// <summary>
        /// The contours of the regions: the VL of each region, else the VL of its generator (GEN,
        /// e.g. a drill), in order.
        /// </summary>
        private static unsafe void cpl_region_vll(CCplDataItem* regs, NativeRecord24Dc* res)
        {
            NArray dst = NGeom.Vll(res);
            NItem r = NData.Item(regs);
            if (r == null)
                return;
            foreach (var e in r.Entries) {
                NItem vl = e.Value.Find(new object[] { "VL" }) ?? e.Value.Find(new object[] { "GEN", "VL" });
                if (vl?.Value is NArray a && a.ElemSize == sizeof(CCplVertex)) {
                    CCplVertexArray slot = default;
                    Native.Put(&slot, a.Copy());
                    dst.Append(&slot);
                }
            }
        }
    }
}
