// Stand-in for the product's native core (not part of this source): the objects of the drawing
// as the core sees them. Entity types come from the drawing (Drawing.cs), dictionary objects and
// xrecords from the store's dictionaries, an object's data from its root in the store. Build
// objects (project, lot, group) have their TYPE under "" and list their members in EL; a
// project's positions are the settings' "*BUILD_MAP*", project, "POSITION". A library reference
// is "TYPE:folder\...\name"; the catalogue (attribute collection) types and their titles are the
// settings' "*ATE_TYPES*".
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cpl_Net
{
    public partial class Main
    {
        private static unsafe NItem ObjData(long* e) => NStore.Object(NStore.Id(new object[] { new long[] { e[0], e[1] } }), false);

        private static NItem ObjData(long[] e) => NStore.Object(NStore.Id(new object[] { e }), false);

        private static string ObjString(NItem n, string key)
        {
            NItem v = n?.Find(new object[] { key });
            return v != null && v.Type == NType.String ? (string)v.Value : null;
        }

        private static bool IsSet(NItem n)
        {
            if (n == null)
                return false;
            switch (n.Type) {
                case NType.Bool: return (bool)n.Value;
                case NType.Long:
                case NType.Real: return Convert.ToDouble(n.Value) != 0.0;
                case NType.String: return ((string)n.Value).Length > 0;
                case NType.None: return false;
            }
            return true;
        }

        // ---- entities and dictionaries ----

        /// <summary>The type of an entity of the drawing; null where the drawing has none of that name.</summary>
        private static unsafe char* cpl_object_type(long* e)
        {
            if (NDrawing.Types.TryGetValue(Tuple.Create(e[0], e[1]), out string t))
                return Native.Chars(t);
            foreach (long[] d in NStore.Dicts.Values)
                if (d[0] == e[0] && d[1] == e[1])
                    return Native.Chars("DICTIONARY");
            return null;
        }

        /// <summary>The names of the entries directly under a dictionary path.</summary>
        private static string[] cpl_dict_dir(string[] path) =>
            NDrawing.DictChildren(path.Cast<object>().ToList()).Select(p => Convert.ToString(p[p.Count - 1])).ToArray();

        /// <summary>The entity names of the dictionary objects directly under a dictionary path.</summary>
        private static long[][] cpl_obj_dict_dir(string[] path) =>
            NDrawing.DictChildren(path.Cast<object>().ToList()).Select(p => NStore.Dict(p, false)).Where(e => e != null).ToArray();

        /// <summary>
        /// The xrecord at a dictionary path into e, made where create is set. A last part "*U"
        /// makes a new anonymous one ("*U1", "*U2", ...).
        /// </summary>
        private static unsafe bool cpl_dict_xrec(long* e, string[] path, bool create)
        {
            if (path == null || path.Length == 0)
                return false;
            List<object> p = path.Cast<object>().ToList();
            if (path[path.Length - 1] == "*U") {
                if (!create)
                    return false;
                int i = 1;
                while (NStore.Dict(p.Take(path.Length - 1).Concat(new object[] { "*U" + i }).ToList(), false) != null)
                    i++;
                p[p.Count - 1] = "*U" + i;
            }
            bool made = NStore.Dict(p, false) == null;
            long[] en = NStore.Dict(p, create);
            if (en == null)
                return false;
            if (made)
                NDrawing.Types[Tuple.Create(en[0], en[1])] = "XRECORD";
            e[0] = en[0];
            e[1] = en[1];
            return true;
        }

        // ---- build objects ----

        /// <summary>The build object whose members (EL) hold e; null where none does.</summary>
        private static long[] BuildParent(long[] e)
        {
            foreach (var o in NStore.Objects) {
                NItem el = o.Value.Find(new object[] { "EL" });
                if (el != null && el.Value is long[][] l && l.Any(x => x[0] == e[0] && x[1] == e[1])) {
                    NKeyId id = NKeyId.Parse(o.Key);
                    if (id != null)
                        return id.E;
                }
            }
            return null;
        }

        /// <summary>The build object of a type (PROJECT, LOT) that e is or belongs to, through the members lists.</summary>
        private static unsafe bool cpl_build_obj_up(long* e, string type)
        {
            HashSet<string> seen = new HashSet<string>();
            long[] cur = new long[] { e[0], e[1] };
            while (cur != null && seen.Add(cur[0] + "," + cur[1])) {
                if (string.Equals(ObjString(ObjData(cur)?.Child(""), "TYPE"), type, StringComparison.OrdinalIgnoreCase)) {
                    e[0] = cur[0];
                    e[1] = cur[1];
                    return true;
                }
                cur = BuildParent(cur);
            }
            return false;
        }

        /// <summary>The positions a project has given out.</summary>
        private static unsafe string[] cpl_build_obj_positions(long* e)
        {
            NItem n = NStore.Cfg.Find(new object[] { "*BUILD_MAP*", new long[] { e[0], e[1] }, "POSITION" });
            return n == null || !n.IsDir ? new string[0] : n.Keys().Select(k => Convert.ToString(k)).ToArray();
        }

        /// <summary>The members (EL) of a build object; null where it has none.</summary>
        private static unsafe long[][] cpl_build_obj_refs(long* e)
        {
            NItem el = ObjData(e)?.Find(new object[] { "EL" });
            return el != null && el.Value is long[][] l && l.Length > 0 ? l.Select(x => (long[])x.Clone()).ToArray() : null;
        }

        /// <summary>The objects reached from refs: each one, or, for a build object, its members in turn; each once.</summary>
        private static long[][] cpl_build_refs_total(long[][] refs)
        {
            List<long[]> res = new List<long[]>();
            HashSet<string> seen = new HashSet<string>();
            Stack<long[]> todo = new Stack<long[]>(refs.Reverse());
            while (todo.Count > 0) {
                long[] e = todo.Pop();
                if (!seen.Add(e[0] + "," + e[1]))
                    continue;
                NItem el = ObjData(e)?.Find(new object[] { "EL" });
                if (el != null && el.Value is long[][] l && l.Length > 0)
                    foreach (long[] m in l.Reverse())
                        todo.Push(m);
                else
                    res.Add(e);
            }
            return res.ToArray();
        }

        // ---- library references ----

        private static string cpl_lib_ref(string type, string[] folders) => type + ":" + string.Join("\\", folders ?? new string[0]);

        private static NItem AteTypes() => NStore.Cfg.Find(new object[] { "*ATE_TYPES*" });

        /// <summary>Whether a text is a library reference: a type and a name.</summary>
        private static bool cpl_lobj_refp(string s) => LibType(s)?.Length > 0 && LibName(s).Length > 0;

        /// <summary>Whether an entity has library object data.</summary>
        private static unsafe bool cpl_lobj_refp(long* e) => ObjData(e) != null;

        private static bool cpl_lib_refp(string s) => LibType(s)?.Length > 0;

        /// <summary>Whether a reference is to a catalogue: its type is one of the catalogue types.</summary>
        private static bool cpl_ate_refp(string s)
        {
            string t = LibType(s);
            return t != null && AteTypes()?.Child(t) != null;
        }

        /// <summary>The catalogue types and their titles: a new copy of the settings' table.</summary>
        private static unsafe CCplDataItem* cpl_ate_types() => NData.NewItem(NData.DirCopy(AteTypes()));

        /// <summary>The half-product object types: the settings' "*OBJ_HALF_TYPES*".</summary>
        private static string[] cpl_obj_half_types()
        {
            NItem n = NStore.Cfg.Find(new object[] { "*OBJ_HALF_TYPES*" });
            return n != null && n.Value is string[] s ? (string[])s.Clone() : new string[0];
        }

        /// <summary>Whether the object picked for editing as type is sheared (its SHEAR set).</summary>
        private static unsafe bool cpl_is_sheared(char* type)
        {
            return NDrawing.Edited.TryGetValue(Native.Str(type) ?? "", out long[] e) && IsSet(ObjData(e)?.Find(new object[] { "SHEAR" }));
        }

        // ---- materials ----

        /// <summary>Whether a material, or the first of its parents that says, has edges (EDGE).</summary>
        private static unsafe bool cpl_mat_edge_enable(char* mat)
        {
            foreach (string m in NativeModule.MatMgrPath(null, mat)) {
                NItem edge = NStore.Cfg.Find(new object[] { "*MAT*", m, "EDGE" });
                if (edge != null)
                    return IsSet(edge);
            }
            return false;
        }

        /// <summary>The reversed form of a cut kind: the settings' "*MAT_CUT*", cut, "REVERS"; null where they hold none.</summary>
        private static string cpl_mat_cut_revers(string cut)
        {
            NItem n = cut == null ? null : NStore.Cfg.Find(new object[] { "*MAT_CUT*", cut, "REVERS" });
            return n != null && n.Type == NType.String ? (string)n.Value : null;
        }

        /// <summary>The bars of a logistics element: a new copy of its BARS; null where it has none.</summary>
        private static unsafe CCplDataItem* cpl_logi_elem_bars(long* e)
        {
            NItem b = ObjData(e)?.Find(new object[] { "BARS" });
            return b == null || !b.IsDir ? null : NData.NewItem((NItem)b.Copy());
        }
    }
}

/// <summary>An object id of the store (NStore.Id) that names an entity: "&lt;low,high&gt;".</summary>
internal sealed class NKeyId
{
    public long[] E;

    public static NKeyId Parse(string id)
    {
        if (id == null || id.Length < 5 || id[0] != '<' || id[id.Length - 1] != '>' || id.IndexOf('|') >= 0)
            return null;
        string[] p = id.Substring(1, id.Length - 2).Split(',');
        if (p.Length != 2 || !long.TryParse(p[0], out long l) || !long.TryParse(p[1], out long h))
            return null;
        return new NKeyId { E = new[] { l, h } };
    }
}
