// Stand-in for the product's native core (not part of this source): the data side behind
// DataItem, DataKey, DtaFilePointer, AttributeMgr, MatMgr, LayerProp and LayerMgr. A data item is
// an NItem, a key an NKey, a file pointer an NFile on a root of the store (Store.cs).
// An attribute manager works on its object type's own attributes, kept in the store (NAttMgr).
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// An open data file: the root it works on (shared with the store, so writes reach it), the key
/// path inside that root it addresses, and the mode it was opened with.
/// </summary>
internal sealed class NFile : ICopy
{
    public NItem Root;
    public List<object> Base = new List<object>();
    public int Flag;

    public bool CanWrite => (Flag & 2) != 0;

    /// <summary>The addressed item; made with its directories where missing if make is set.</summary>
    public NItem Node(bool make)
    {
        if (Root == null)
            return null;
        return make ? Root.Make(Base) : Root.Find(Base);
    }

    public object Copy() => new NFile { Root = Root, Base = new List<object>(Base), Flag = Flag };
}

/// <summary>
/// The attributes an attribute manager works on: those of its object type, a directory of name and
/// value kept in the settings under "*ATE*", type.
/// </summary>
internal sealed class NAttMgr
{
    public string Type = "";

    public NItem Atts
    {
        get {
            NItem n = NStore.Cfg.Make(new object[] { "*ATE*", Type });
            if (!n.IsDir)
                n.SetValue(NType.Dir, null);
            return n;
        }
    }
}

/// <summary>Helpers the data natives share.</summary>
internal static unsafe class NData
{
    public static NItem Item(void* p) => Native.Peek(p) as NItem;

    public static List<object> Parts(CCplDataKey* key) => (Native.Peek(key) as NKey)?.Parts ?? new List<object>();

    /// <summary>The item at a key inside an item (the item itself for an empty key), or null.</summary>
    public static NItem At(CCplDataItem* item, CCplDataKey* key)
    {
        NItem root = Item(item);
        return root?.Find(Parts(key));
    }

    /// <summary>The item at a key, made where missing, to take a value; null where there is no item.</summary>
    public static NItem Make(CCplDataItem* item, CCplDataKey* key)
    {
        NItem root = Native.Obj<NItem>(item);
        return root?.Make(Parts(key));
    }

    /// <summary>Puts a new item holding n into fresh memory.</summary>
    public static CCplDataItem* NewItem(NItem n)
    {
        CCplDataItem* p = (CCplDataItem*)Native.Alloc((ulong)sizeof(CCplDataItem));
        Native.Put(p, n);
        return p;
    }

    /// <summary>The core's static result item of a function, reset to n on every call.</summary>
    public static CCplDataItem* Static(string name, NItem n)
    {
        if (!statics.TryGetValue(name, out IntPtr p)) {
            p = (IntPtr)Native.Alloc((ulong)sizeof(CCplDataItem));
            statics[name] = p;
        }
        Native.Put((void*)p, n);
        return (CCplDataItem*)p;
    }

    /// <summary>A copy of an item as a directory: an empty directory where it is none.</summary>
    public static NItem DirCopy(NItem n) => n != null && n.IsDir ? (NItem)n.Copy() : new NItem { Type = NType.Dir };

    /// <summary>The settings slot of a domain, made as an empty directory where missing.</summary>
    public static NItem CfgSlot(string slot)
    {
        NItem n = NStore.Cfg.Make(new object[] { slot });
        if (!n.IsDir)
            n.SetValue(NType.Dir, null);
        return n;
    }

    /// <summary>Equal association lists: the same names with equal values, in any order.</summary>
    public static bool AssocEqual(NItem a, NItem b)
    {
        if (a == null || b == null)
            return a == b;
        if (a.Type != NType.Dir || b.Type != NType.Dir)
            return a.Type == NType.List && b.Type == NType.List
                ? a.Entries.Count == b.Entries.Count && a.Entries.Zip(b.Entries, (x, y) => AssocEqual(x.Value, y.Value)).All(x => x)
                : a.ValueEquals(b);
        if (a.Entries.Count != b.Entries.Count)
            return false;
        foreach (var e in a.Entries)
            if (!AssocEqual(e.Value, b.Child(e.Key)))
                return false;
        return true;
    }

    /// <summary>Metres per unit of each lUnit code; 0 where the unit is undefined.</summary>
    private static readonly double[] metres = {
        0, 0.0254, 0.3048, 1609.344, 0.001, 0.01, 1, 1000, 0.0254e-6, 0.0254e-3, 0.9144, 1e-10, 1e-9,
        1e-6, 0.1, 10, 100, 1e9, 1.495978707e11, 9.4607304725808e15, 3.0856775814913673e16 };

    /// <summary>The factor that converts a length from one unit to another; 1 where either is unknown.</summary>
    public static double UnitFactor(int from, int to)
    {
        if (from <= 0 || to <= 0 || from >= metres.Length || to >= metres.Length)
            return 1.0;
        return metres[from] / metres[to];
    }

    /// <summary>Multiplies every real value in a tree (reals, points, real arrays) by f.</summary>
    public static void Scale(NItem n, double f)
    {
        if (n == null || f == 1.0)
            return;
        if (n.IsDir) {
            foreach (var e in n.Entries)
                Scale(e.Value, f);
        } else if (n.Type == NType.Real) {
            n.Value = (double)n.Value * f;
        } else if (n.Type == NType.Point && n.Value is double[] pt) {
            n.Value = pt.Select(x => x * f).ToArray();
        } else if (n.Type == NType.Array && n.Value is double[] d) {
            n.Value = d.Select(x => x * f).ToArray();
        }
    }

    private static readonly Dictionary<string, IntPtr> statics = new Dictionary<string, IntPtr>();
}

internal static unsafe partial class NativeModule
{
    // ---- DataItem ----

    internal static CCplDataItem* DataItemConstruct(CCplDataItem* p)
    {
        if (p != null)
            Native.Put(p, new NItem());
        return p;
    }

    internal static CCplDataItem* DataItemConstruct(CCplDataItem* p, CCplDataItem* src)
    {
        if (p != null)
            Native.Put(p, NData.Item(src)?.Copy() ?? new NItem());
        return p;
    }

    internal static void DataItemDestruct(CCplDataItem* p) => Native.Clear(p);

    internal static bool DataItemIsDir(CCplDataItem* p) => NData.Item(p)?.IsDir ?? false;

    /// <summary>The directory of an item: the item itself where it is one, else null.</summary>
    internal static CCplDataItem* DataItemGetDir(CCplDataItem* p) => DataItemIsDir(p) ? p : null;

    internal static void DataDirSort(CCplDataItem* dir, bool all) => NData.Item(dir)?.Sort(all);

    internal static void DataItemMerge(CCplDataItem* to, CCplDataItem* from, bool overwrite)
    {
        NItem src = NData.Item(from);
        if (to != null && src != null)
            Native.Obj<NItem>(to).Merge(src, overwrite);
    }

    internal static bool DataItemGetLong(CCplDataItem* p, CCplDataKey* key, long* val)
    {
        NItem n = NData.At(p, key);
        if (n == null || (n.Type != NType.Long && n.Type != NType.Real))
            return false;
        *val = (long)Convert.ToDouble(n.Value);
        return true;
    }

    internal static bool DataItemGetReal(CCplDataItem* p, CCplDataKey* key, double* val)
    {
        NItem n = NData.At(p, key);
        if (n == null || (n.Type != NType.Long && n.Type != NType.Real))
            return false;
        *val = Convert.ToDouble(n.Value);
        return true;
    }

    /// <summary>A bool, or a whole number read as one (non-zero is true).</summary>
    internal static bool DataItemGetBool(CCplDataItem* p, CCplDataKey* key, bool* val)
    {
        NItem n = NData.At(p, key);
        if (n == null || (n.Type != NType.Bool && n.Type != NType.Long))
            return false;
        *val = n.Type == NType.Bool ? (bool)n.Value : Convert.ToInt64(n.Value) != 0;
        return true;
    }

    /// <summary>The text at a key, or null where there is none.</summary>
    internal static char* DataItemGetString(CCplDataItem* p, CCplDataKey* key)
    {
        NItem n = NData.At(p, key);
        return n == null || n.Type != NType.String ? null : Native.Chars((string)n.Value ?? "");
    }

    /// <summary>The entity name at a key into e[0], e[1].</summary>
    internal static bool DataItemGetEname(CCplDataItem* p, CCplDataKey* key, long* e)
    {
        NItem n = NData.At(p, key);
        if (n == null || n.Type != NType.Ename || !(n.Value is long[] v) || v.Length < 2)
            return false;
        e[0] = v[0];
        e[1] = v[1];
        return true;
    }

    /// <summary>A single vertex: a vertex array value of length one.</summary>
    internal static bool DataItemGetVertex(CCplDataItem* p, CCplDataKey* key, CCplVertex* v)
    {
        NItem n = NData.At(p, key);
        if (n == null || n.Type != NType.Array || !(n.Value is NArray a) || a.ElemSize != sizeof(CCplVertex) || a.Length != 1)
            return false;
        *v = *(CCplVertex*)a.At(0);
        return true;
    }

    internal static bool DataItemGetStringArray(CCplDataItem* p, CCplDataKey* key, ref string[] val)
    {
        NItem n = NData.At(p, key);
        if (n == null || n.Type != NType.Array || !(n.Value is string[] a))
            return false;
        val = (string[])a.Clone();
        return true;
    }

    /// <summary>A whole-number array; a real array reads as whole numbers, as single numbers do.</summary>
    internal static bool DataItemGetIntArray(CCplDataItem* p, CCplDataKey* key, ref int[] val)
    {
        NItem n = NData.At(p, key);
        if (n == null || n.Type != NType.Array)
            return false;
        if (n.Value is int[] i)
            val = (int[])i.Clone();
        else if (n.Value is double[] d)
            val = d.Select(x => (int)x).ToArray();
        else
            return false;
        return true;
    }

    internal static bool DataItemGetRealArray(CCplDataItem* p, CCplDataKey* key, ref double[] val)
    {
        NItem n = NData.At(p, key);
        if (n == null || n.Type != NType.Array)
            return false;
        if (n.Value is double[] d)
            val = (double[])d.Clone();
        else if (n.Value is int[] i)
            val = i.Select(x => (double)x).ToArray();
        else
            return false;
        return true;
    }

    /// <summary>Copy-constructs the item at a key into mem; null (mem untouched) where there is none.</summary>
    internal static CCplDataItem* DataItemGetItem(CCplDataItem* p, CCplDataKey* key, CCplDataItem* mem)
    {
        NItem n = NData.At(p, key);
        if (n == null || mem == null)
            return null;
        Native.Put(mem, n.Copy());
        return mem;
    }

    /// <summary>The names of the directory at a key (list entries give their index).</summary>
    internal static bool DataItemDir(CCplDataItem* p, CCplDataKey* key, ref object[] keyLst)
    {
        NItem n = NData.At(p, key);
        if (n == null || !n.IsDir)
            return false;
        keyLst = n.Keys().Select(k => k is long l ? (object)(int)l : k).ToArray();
        return true;
    }

    private static bool SetAt(CCplDataItem* p, CCplDataKey* key, NType t, object v)
    {
        NItem n = NData.Make(p, key);
        if (n == null)
            return false;
        n.SetValue(t, v);
        return true;
    }

    internal static bool DataItemSetLong(CCplDataItem* p, CCplDataKey* key, long val) => SetAt(p, key, NType.Long, val);

    internal static bool DataItemSetReal(CCplDataItem* p, CCplDataKey* key, double val) => SetAt(p, key, NType.Real, val);

    internal static bool DataItemSetBool(CCplDataItem* p, CCplDataKey* key, bool val) => SetAt(p, key, NType.Bool, val);

    internal static bool DataItemSetString(CCplDataItem* p, CCplDataKey* key, char* val) => SetAt(p, key, NType.String, Native.Str(val) ?? "");

    internal static bool DataItemSetEname(CCplDataItem* p, CCplDataKey* key, long* e) => SetAt(p, key, NType.Ename, new long[] { e[0], e[1] });

    internal static bool DataItemSetPoint(CCplDataItem* p, CCplDataKey* key, CCplPoint3d* pt) => SetAt(p, key, NType.Point, new double[] { pt->x, pt->y, pt->z });

    internal static bool DataItemSetVertex(CCplDataItem* p, CCplDataKey* key, CCplVertex* v)
    {
        NArray a = new NArray(sizeof(CCplVertex));
        a.Append(v);
        return SetAt(p, key, NType.Array, a);
    }

    /// <summary>A copy of the vertices behind a vertex array (an NArray of CCplVertex).</summary>
    internal static bool DataItemSetVertexArray(CCplDataItem* p, CCplDataKey* key, CCplVertexArray* vl)
    {
        NArray a = Native.Peek(vl) as NArray;
        return SetAt(p, key, NType.Array, a != null ? a.Copy() : new NArray(sizeof(CCplVertex)));
    }

    internal static bool DataItemSetStringArray(CCplDataItem* p, CCplDataKey* key, string[] val) => SetAt(p, key, NType.Array, val.Select(s => s ?? "").ToArray());

    internal static bool DataItemSetIntArray(CCplDataItem* p, CCplDataKey* key, int[] val) => SetAt(p, key, NType.Array, (int[])val.Clone());

    internal static bool DataItemSetRealArray(CCplDataItem* p, CCplDataKey* key, double[] val) => SetAt(p, key, NType.Array, (double[])val.Clone());

    /// <summary>Puts a copy of src at a key (src's value, or its directory).</summary>
    internal static bool DataItemSetItem(CCplDataItem* p, CCplDataKey* key, CCplDataItem* src)
    {
        NItem n = NData.Make(p, key);
        if (n == null)
            return false;
        n.Assign(NData.Item(src) ?? new NItem());
        return true;
    }

    /// <summary>Removes the entry at a key; false where there is none.</summary>
    internal static bool DataItemRemove(CCplDataItem* p, CCplDataKey* key)
    {
        NItem root = NData.Item(p);
        List<object> parts = NData.Parts(key);
        if (root == null)
            return false;
        if (parts.Count == 0) {
            root.SetValue(NType.None, null);
            return true;
        }
        return root.Remove(parts);
    }

    // ---- DataKey ----

    internal static CCplDataKey* DataKeyConstruct(CCplDataKey* p)
    {
        if (p != null)
            Native.Put(p, new NKey());
        return p;
    }

    internal static void DataKeyDestruct(CCplDataKey* p) => Native.Clear(p);

    /// <summary>Makes p a copy of the key src.</summary>
    internal static void DataKeyAssign(CCplDataKey* p, CCplDataKey* src)
    {
        if (p != null)
            Native.Put(p, (Native.Peek(src) as NKey)?.Copy() ?? new NKey());
    }

    internal static void DataKeyClear(CCplDataKey* p) => Native.Obj<NKey>(p)?.Parts.Clear();

    internal static void DataKeyAddString(CCplDataKey* p, char* s) => Native.Obj<NKey>(p)?.Parts.Add(Native.Str(s) ?? "");

    internal static void DataKeyAddLong(CCplDataKey* p, long v) => Native.Obj<NKey>(p)?.Parts.Add(v);

    internal static void DataKeyAddReal(CCplDataKey* p, double v) => Native.Obj<NKey>(p)?.Parts.Add(v);

    internal static void DataKeyAddEname(CCplDataKey* p, long* e) => Native.Obj<NKey>(p)?.Parts.Add(new long[] { e[0], e[1] });

    // ---- DtaFilePointer ----

    /// <summary>
    /// Opens the data of an object. kCfg (1) opens the settings, at the path obj then path;
    /// otherwise obj names the object (an empty obj: the type's own data) and path the place in
    /// its data. An object that does not exist is made only for writing.
    /// </summary>
    internal static bool DtaFilePointerOpen(CCplDtaFilePointer* p, int type, int flag, CCplDataKey* obj, CCplDataKey* path)
    {
        if (p == null)
            return false;
        List<object> id = NData.Parts(obj);
        NFile f = new NFile { Flag = flag };
        if (type == 1) {
            f.Root = NStore.Cfg;
            f.Base.AddRange(id);
        } else {
            // The drawing's lists of library objects (CPL_LOBJ REF, XREF) are in every drawing, empty at first.
            f.Root = NStore.Object(id.Count == 0 ? "#" + type : NStore.Id(id), (flag & 2) != 0 || "CPL_LOBJ".Equals(id.FirstOrDefault()));
        }
        f.Base.AddRange(NData.Parts(path));
        if (f.Node((flag & 2) != 0) == null)
            return false;
        Native.Put(p, f);
        return true;
    }

    /// <summary>Opens the data of an item itself: writes go into the item.</summary>
    internal static bool DtaFilePointerOpenItem(CCplDtaFilePointer* p, CCplDataItem* item, CCplDataKey* path, int flag)
    {
        if (p == null || item == null)
            return false;
        NFile f = new NFile { Root = Native.Obj<NItem>(item), Flag = flag };
        f.Base.AddRange(NData.Parts(path));
        if (f.Node((flag & 2) != 0) == null)
            return false;
        Native.Put(p, f);
        return true;
    }

    /// <summary>
    /// Opens the library object of an open file into target, at key inside it. The object a
    /// file is opened on is its own library object here.
    /// </summary>
    internal static bool DtaFilePointerLobj(CCplDtaFilePointer* p, CCplDtaFilePointer* target, CCplDataKey* key, int flag)
    {
        NFile f = Native.Peek(p) as NFile;
        if (f == null || f.Root == null || target == null)
            return false;
        NFile l = new NFile { Root = f.Root, Base = new List<object>(f.Base), Flag = flag };
        l.Base.AddRange(NData.Parts(key));
        if (l.Node((flag & 2) != 0) == null)
            return false;
        Native.Put(target, l);
        return true;
    }

    /// <summary>
    /// An item in mem that shares the data a file addresses, so reads and writes through it reach
    /// the file; null where the file has no data or is not open for writing when write is set.
    /// </summary>
    internal static CCplDataItem* DtaFilePointerItem(CCplDtaFilePointer* p, CCplDataItem* mem, bool write)
    {
        NFile f = Native.Peek(p) as NFile;
        if (f == null || mem == null || (write && !f.CanWrite))
            return null;
        NItem n = f.Node(write);
        if (n == null)
            return null;
        Native.Put(mem, n);
        return mem;
    }

    // ---- AttributeMgr, MatMgr, LayerProp, LayerMgr ----

    internal static void AttributeMgrDestruct(CCplAttributeMgr* p) => Native.Clear(p);

    /// <summary>Writes the store file, so that the attributes set are kept like any setting.</summary>
    internal static void AttributeMgrSave(CCplAttributeMgr* p) => NStore.Save();

    internal static CCplMatMgr* MatMgrConstruct(CCplMatMgr* p) => p;

    internal static void MatMgrDestruct(CCplMatMgr* p) => Native.Clear(p);

    /// <summary>The material texts: a list of the given texts, the body text first.</summary>
    internal static CCplDataItem* MatMgrMatTxt(CCplMatMgr* p, string[] res, char* lang, CCplDataItem* mem)
    {
        if (mem == null)
            return null;
        NItem n = new NItem { Type = NType.List };
        foreach (string s in res ?? new string[0])
            n.Entries.Add(new KeyValuePair<object, NItem>(null, new NItem { Type = NType.String, Value = s ?? "" }));
        Native.Put(mem, n);
        return mem;
    }

    internal static CCplLayerProp* LayerPropConstruct(CCplLayerProp* p)
    {
        if (p != null) {
            Native.Put(p, new NLayerProp());
            LayerPropReset(p);
        }
        return p;
    }

    /// <summary>The properties of a new layer: white, continuous, default weight, on, thawed, unlocked, plotted.</summary>
    internal static void LayerPropReset(CCplLayerProp* p)
    {
        NLayerProp l = Native.Obj<NLayerProp>(p);
        if (l == null)
            return;
        l.Color = new CCplColor { aci = 7 };
        l.IsFrozen = l.IsLocked = l.IsOff = false;
        l.IsPlottable = true;
        l.Label = "";
        l.LineType = "CONTINUOUS";
        l.LineWeight = -3;
        l.Name = "";
    }

    /// <summary>Writes the layer properties into an item, as a directory.</summary>
    internal static void LayerPropToDataItem(CCplLayerProp* p, CCplDataItem* item)
    {
        NLayerProp l = Native.Obj<NLayerProp>(p);
        NItem n = Native.Obj<NItem>(item);
        if (l == null || n == null)
            return;
        n.SetValue(NType.Dir, null);
        void Put(string k, NType t, object v) => n.Make(new object[] { k }).SetValue(t, v);
        Put("NAME", NType.String, l.Name);
        Put("LABEL", NType.String, l.Label);
        Put("LTYPE", NType.String, l.LineType);
        Put("LWEIGHT", NType.Long, (long)l.LineWeight);
        Put("COLOR", NType.Long, (long)(l.Color.isRgb != 0 ? l.Color.rgb : l.Color.aci));
        Put("RGB", NType.Bool, l.Color.isRgb != 0);
        Put("OFF", NType.Bool, l.IsOff);
        Put("FROZEN", NType.Bool, l.IsFrozen);
        Put("LOCKED", NType.Bool, l.IsLocked);
        Put("PLOT", NType.Bool, l.IsPlottable);
    }

    internal static void LayerPropDestruct(CCplLayerProp* p) => Native.Clear(p);

    internal static void LayerMgrDestruct(CCplLayerMgr* p) => Native.Clear(p);
}

internal static unsafe partial class Module1
{
    // ---- DtaFilePointer ----

    /// <summary>Constructs a file pointer that is not open.</summary>
    internal static CCplDtaFilePointer* anc(CCplDtaFilePointer* p)
    {
        Native.Put(p, new NFile());
        return p;
    }

    /// <summary>
    /// Destructs a file pointer; closing one open for writing on the settings or on an object's
    /// data writes the store file.
    /// </summary>
    internal static void anb(CCplDtaFilePointer* p)
    {
        NFile f = Native.Peek(p) as NFile;
        if (f != null && f.CanWrite && f.Root != null && (f.Root == NStore.Cfg || NStore.Objects.ContainsValue(f.Root)))
            NStore.Save();
        Native.Clear(p);
    }

    /// <summary>The library object loaded at index i: an open file is its own (index 0), else null.</summary>
    internal static CCplDtaFilePointer* amw(CCplDtaFilePointer* p, long i)
    {
        return i == 0 && Native.Peek(p) is NFile f && f.Root != null ? p : null;
    }

    /// <summary>Whether a library object is loaded.</summary>
    internal static bool amt(CCplDtaFilePointer* lobj) => Native.Peek(lobj) is NFile f && f.Root != null;

    // ---- AttributeMgr ----

    private static NAttMgr Att(CCplAttributeMgr* p) => Native.Obj<NAttMgr>(p);

    /// <summary>att_reset: every attribute keeps its name and loses its value.</summary>
    internal static void aqw(CCplAttributeMgr* p)
    {
        NAttMgr m = Att(p);
        if (m == null)
            return;
        foreach (var e in m.Atts.Entries)
            e.Value.SetValue(NType.None, null);
        NStore.Save();
    }

    /// <summary>att_clear: removes the attributes.</summary>
    internal static void aqv(CCplAttributeMgr* p, long flag)
    {
        NAttMgr m = Att(p);
        if (m == null)
            return;
        m.Atts.Entries.Clear();
        NStore.Save();
    }

    /// <summary>att_scale: converts the lengths (reals) of gen from one unit to another.</summary>
    internal static void aqu(CCplAttributeMgr* p, CCplDataItem* gen, Cpl.lUnit from, Cpl.lUnit to)
    {
        NData.Scale(NData.Item(gen), NData.UnitFactor((int)from, (int)to));
    }

    /// <summary>init: the manager works on its type's attributes where the settings keep them, so there is nothing to read in.</summary>
    internal static void aqt(CCplAttributeMgr* p)
    {
    }

    /// <summary>gen_from_cfg: a new item with the type's attributes that have a value (general and geometry alike).</summary>
    internal static CCplDataItem* aqq(CCplAttributeMgr* p, bool isGeom)
    {
        NItem n = NData.DirCopy(Att(p)?.Atts);
        n.Entries.RemoveAll(e => e.Value.Type == NType.None);
        return NData.NewItem(n);
    }

    /// <summary>gen_to_cfg: writes gen's attributes into the type's attributes in the settings.</summary>
    internal static void aqp(CCplAttributeMgr* p, CCplDataItem* gen, bool isGeom)
    {
        NItem g = NData.Item(gen);
        NAttMgr m = Att(p);
        if (m == null || g == null)
            return;
        m.Atts.Merge(g, true);
        NStore.Save();
    }

    /// <summary>gen_from_obj: takes the attributes from an object's data (its ATT directory).</summary>
    internal static void aqo(CCplAttributeMgr* p, CCplDtaFilePointer* obj)
    {
        NItem d = (Native.Peek(obj) as NFile)?.Node(false)?.Find(new object[] { "ATT" });
        NAttMgr m = Att(p);
        if (m == null || d == null)
            return;
        m.Atts.Merge(d, true);
        NStore.Save();
    }

    /// <summary>gen_to_obj: writes gen's attributes into an object's data (its ATT directory).</summary>
    internal static void aqn(CCplAttributeMgr* p, CCplDataItem* gen, CCplDtaFilePointer* obj)
    {
        NFile f = Native.Peek(obj) as NFile;
        NItem g = NData.Item(gen);
        if (f != null && f.CanWrite && g != null)
            f.Node(true)?.Make(new object[] { "ATT" }).Merge(g, true);
    }
}
