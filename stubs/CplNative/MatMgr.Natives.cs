// Stand-in for the product's native core (not part of this source): the material table of the
// material manager. Each material is a directory in the settings under "*MAT*", name: its parent
// material (TOP), its edges (EDGE), whether it is drawn (DRAW), its physical data (PHYS) and its
// number format (DEC, ADEC, DIMZIN, DIMAZIN, RND, ARND, FORM); what is set is written to the store
// file.
using System;
using System.Collections.Generic;
using System.Linq;

internal static unsafe partial class NativeModule
{
    private static NItem MatDir(string name, bool make)
    {
        if (string.IsNullOrEmpty(name))
            return null;
        object[] path = { "*MAT*", name };
        NItem n = make ? NStore.Cfg.Make(path) : NStore.Cfg.Find(path);
        if (n != null && make && !n.IsDir)
            n.SetValue(NType.Dir, null);
        return n != null && n.IsDir ? n : null;
    }

    /// <summary>
    /// An item in mem that shares the material's directory; with make set it is made where
    /// missing, else null where the material has none.
    /// </summary>
    internal static CCplDataItem* MatMgrProp(CCplMatMgr* p, char* name, CCplDataItem* mem, bool make)
    {
        NItem n = MatDir(Native.Str(name), make);
        if (n == null || mem == null)
            return null;
        Native.Put(mem, n);
        return mem;
    }

    /// <summary>Writes the store file, so that what was set in the table is kept like any setting.</summary>
    internal static void MatMgrSave(CCplMatMgr* p) => NStore.Save();

    /// <summary>The material and its parents (TOP), nearest first; a loop ends the path.</summary>
    internal static string[] MatMgrPath(CCplMatMgr* p, char* name)
    {
        List<string> path = new List<string>();
        string cur = Native.Str(name);
        while (!string.IsNullOrEmpty(cur) && !path.Contains(cur, StringComparer.OrdinalIgnoreCase)) {
            path.Add(cur);
            NItem top = MatDir(cur, false)?.Child("TOP");
            cur = top != null && top.Type == NType.String ? (string)top.Value : null;
        }
        return path.ToArray();
    }

    /// <summary>The names of the materials in the table; all: every one, else those drawn (DRAW set).</summary>
    internal static string[] MatMgrAll(CCplMatMgr* p, bool all)
    {
        NItem mats = NStore.Cfg.Find(new object[] { "*MAT*" });
        if (mats == null || !mats.IsDir)
            return new string[0];
        return mats.Entries.Where(e => e.Key is string && (all || IsSet(e.Value.Child("DRAW"))))
            .Select(e => (string)e.Key).ToArray();
    }

    private static bool IsSet(NItem n)
    {
        if (n == null)
            return false;
        if (n.Type == NType.Bool)
            return (bool)n.Value;
        return (n.Type == NType.Long || n.Type == NType.Real) && Convert.ToDouble(n.Value) != 0.0;
    }
}
