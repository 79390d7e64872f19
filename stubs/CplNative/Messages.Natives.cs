// Stand-in for the product's native core (not part of this source): the message table, object
// keys, dictionary names and the texts of norm parts. Messages live in the settings' label table
// beside the other labels: "*LABEL*", "MSG", language, id (then "*LABEL*", "MSG", id).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>The text of a label table entry (kind, language, name), or null where there is none.</summary>
        private static string LabelLookup(string kind, string name, string lang)
        {
            if (name == null)
                return null;
            if (lang == null || lang == "-1") {
                NItem cur = NStore.Cfg.Find(new object[] { "LANG" });
                lang = cur != null && cur.Type == NType.String ? (string)cur.Value : null;
            }
            NItem s = (lang != null ? NStore.Cfg.Find(new object[] { "*LABEL*", kind, lang, name }) : null)
                ?? NStore.Cfg.Find(new object[] { "*LABEL*", kind, name });
            return s != null && s.Type == NType.String ? (string)s.Value : null;
        }

        /// <summary>The message id in a language; def where the table holds none.</summary>
        private static unsafe char* cpl_msg(char* id, char* def, char* lang)
        {
            return Native.Chars(LabelLookup("MSG", Native.Str(id), Native.Str(lang)) ?? Native.Str(def));
        }

        private static string Text(NItem n) => n == null || n.IsDir || n.Type == NType.None ? null
            : n.Value is Array a ? string.Join(" ", a.Cast<object>().Select(x => Convert.ToString(x, CultureInfo.InvariantCulture)))
            : Convert.ToString(n.Value, CultureInfo.InvariantCulture);

        /// <summary>An entry of an object: at its top level, else in its header ("").</summary>
        private static string ObjEntry(NItem g, string key) => Text(g?.Child(key)) ?? Text(g?.Find(new object[] { "", key }));

        /// <summary>
        /// The key of an object: the first level parts of TYPE, SUBTYPE, SYS and PROD that it has,
        /// joined by "/"; null where it is no directory.
        /// </summary>
        private static unsafe char* cpl_obj_key(CCplDataItem* gen, int level)
        {
            NItem g = NData.Item(gen);
            if (g == null || !g.IsDir)
                return null;
            string[] parts = new[] { "TYPE", "SUBTYPE", "SYS", "PROD" }.Take(Math.Max(0, level))
                .Select(k => ObjEntry(g, k)).Where(s => !string.IsNullOrEmpty(s)).ToArray();
            return Native.Chars(string.Join("/", parts));
        }

        /// <summary>
        /// The name of a dictionary object: the last part of its key path; full: as stored, else
        /// the name part of a library key ("TYPE:NAME"). null where e names none.
        /// </summary>
        private static unsafe char* cpl_obj_dict_name(long* e, bool full)
        {
            foreach (List<object> path in NStore.DictPaths) {
                long[] en = NStore.Dict(path, false);
                if (en != null && en[0] == e[0] && en[1] == e[1]) {
                    string last = Convert.ToString(path[path.Count - 1], CultureInfo.InvariantCulture);
                    return Native.Chars(full ? last : LibName(last));
                }
            }
            return null;
        }

        /// <summary>The name part of a library key "TYPE:NAME" (the whole key where it has no type).</summary>
        internal static string LibName(string key)
        {
            int i = key == null ? -1 : key.IndexOf(':');
            return i < 0 ? key : key.Substring(i + 1);
        }

        /// <summary>The type part of a library key "TYPE:NAME"; null where it has none.</summary>
        internal static string LibType(string key)
        {
            int i = key == null ? -1 : key.IndexOf(':');
            return i < 0 ? null : key.Substring(0, i);
        }

        /// <summary>
        /// A text of a norm part (LABEL, REM, USE, ...): its own entry where it has one, else the
        /// entry of its norm in the norm table ("*NORM*", TYPE, GRP, NAM, key).
        /// </summary>
        private static unsafe char* cpl_norm_txt(CCplDataItem* gen, char* key)
        {
            NItem g = NData.Item(gen);
            string k = Native.Str(key);
            if (g == null || k == null)
                return null;
            string s = ObjEntry(g, k);
            if (s == null) {
                string[] id = new[] { "TYPE", "GRP", "NAM" }.Select(x => ObjEntry(g, x)).ToArray();
                if (id.All(x => x != null))
                    s = Text(NStore.Cfg.Find(new object[] { "*NORM*", id[0], id[1], id[2], k }));
            }
            return s == null ? null : Native.Chars(s);
        }

        /// <summary>
        /// The DIN/ISO designation of a norm part: its type and the number of its group without
        /// the type and the leading zeros ("DIN", "DIN00074": "DIN 74"); "" where it has no group.
        /// </summary>
        private static unsafe char* cpl_norm_din_iso(CCplDataItem* gen)
        {
            NItem g = NData.Item(gen);
            string type = ObjEntry(g, "TYPE") ?? "", grp = ObjEntry(g, "GRP");
            if (grp == null)
                return Native.Chars("");
            string nr = grp.StartsWith(type, StringComparison.OrdinalIgnoreCase) ? grp.Substring(type.Length) : grp;
            nr = nr.TrimStart('0');
            return Native.Chars((type + " " + (nr.Length == 0 ? "0" : nr)).Trim());
        }

        /// <summary>The nominal size of a norm part: its ND with its NDX after it ("" where it has no ND).</summary>
        private static unsafe char* cpl_norm_nd_ndx(CCplDataItem* gen)
        {
            NItem g = NData.Item(gen);
            return Native.Chars((ObjEntry(g, "ND") ?? "") + (ObjEntry(g, "ND") != null ? ObjEntry(g, "NDX") ?? "" : ""));
        }

        /// <summary>The label of a node of the norm tree (its LABEL entry), else the node's name.</summary>
        private static unsafe char* cpl_norm_tree_txt(string[] path, char* lang)
        {
            if (path == null || path.Length == 0)
                return Native.Chars("");
            string s = Text(NStore.Cfg.Find(new object[] { "*NORM_TREE*" }.Concat(path).Concat(new object[] { "LABEL" })));
            return Native.Chars(s != null ? LabelLookup("MSG", s, Native.Str(lang)) ?? s : path[path.Length - 1]);
        }
    }
}
