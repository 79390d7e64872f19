// Stand-in for the product's native core (not part of this source): the natives that DalreLor's
// marshalling helpers (DalreLor/src/Module1.cs) call by their own short names. Each array
// struct keeps a handle to an NArray (see Native.cs); a key list (di) keeps a handle to its NKey;
// a resbuf keeps a handle to an NRb node.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A result-buffer node: its value and the next node of its chain. A list node holds a nested
/// chain instead of a value.
/// </summary>
internal sealed class NRb
{
    public object Value;
    public bool IsList;
    public IntPtr List;
    public IntPtr Next;
}

/// <summary>The values of a layer's properties, kept behind a CCplLayerProp.</summary>
internal sealed class NLayerProp : ICopy
{
    public CCplColor Color;
    public bool IsFrozen;
    public bool IsLocked;
    public bool IsOff;
    public bool IsPlottable;
    public string Label = "";
    public string LineType = "";
    public int LineWeight;
    public string Name = "";

    public object Copy() => MemberwiseClone();
}

/// <summary>
/// One part of a key list as DalreLor reads it: a handle to the part at offset 0, and the two
/// halves of an entity name at offsets 8 and 16.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24), NativeCppClass]
internal struct NKeyPartSlot { private long storage; }

/// <summary>The NArrays behind DalreLor's array structs, made where the memory is still zero.</summary>
internal static unsafe class Arrays002
{
    public static NArray Of(void* p, int elemSize, bool deep)
    {
        if (Native.Peek(p) is NArray a)
            return a;
        a = new NArray(elemSize, deep ? (Action<IntPtr, IntPtr>)CopySlot : null);
        Native.Put(p, a);
        return a;
    }

    /// <summary>A CCplVertexArrayEx slot: the vertices at offset 0, the texts at offset 8.</summary>
    public static NArray OfEx(void* p)
    {
        if (Native.Peek(p) is NArray a)
            return a;
        a = new NArray(88, CopyExSlot);
        Native.Put(p, a);
        return a;
    }

    public static void CopySlot(IntPtr dst, IntPtr src) => Native.Copy((void*)dst, (void*)src);

    public static void CopyExSlot(IntPtr dst, IntPtr src)
    {
        Native.Copy((void*)dst, (void*)src);
        Native.Put((byte*)dst + 8, Native.Peek((byte*)src + 8));
    }

    public static NArray Vertices(void* p) => Of(p, sizeof(CCplVertex), false);

    public static uint Count(void* p) => (uint)((Native.Peek(p) as NArray)?.Length ?? 0);
}

internal static unsafe partial class Module1
{
    // ---- strings ----

    /// <summary>The text of a string (empty where none was set).</summary>
    internal static char* atm(CCplString* s) => Native.Chars(Native.Peek(s) as string ?? "");

    /// <summary>Assigns a managed string to a native one.</summary>
    internal static void zc(CCplString* to, string from) => Native.Put(to, from ?? "");

    /// <summary>String constructor: an empty string.</summary>
    internal static void aqr(CCplString* s) => Native.Put(s, "");

    /// <summary>String destructor.</summary>
    internal static void ato(CCplString* s) => Native.Clear(s);

    /// <summary>Compares two C strings without regard to case, as the C runtime does (lower case).</summary>
    internal static int _wcsicmp(char* a, char* b)
    {
        for (int i = 0; ; i++) {
            int ca = char.ToLowerInvariant(a[i]);
            int cb = char.ToLowerInvariant(b[i]);
            if (ca != cb || ca == 0)
                return ca - cb;
        }
    }

    // ---- cy: doubles ----
    internal static uint aid(cy* a) => Arrays002.Count(a);
    internal static double* aic(cy* a, int i) => (double*)Arrays002.Of(a, 8, false).At(i);
    internal static double* bee(cy* a, int i) => (double*)Arrays002.Of(a, 8, false).At(i);
    internal static void aie(cy* a, uint n) => Arrays002.Of(a, 8, false).SetLength((int)n);

    // ---- dg: ints ----
    internal static uint aiw(dg* a) => Arrays002.Count(a);
    internal static int* aiv(dg* a, int i) => (int*)Arrays002.Of(a, 4, false).At(i);
    internal static int* beh(dg* a, int i) => (int*)Arrays002.Of(a, 4, false).At(i);
    internal static void aix(dg* a, uint n) => Arrays002.Of(a, 4, false).SetLength((int)n);

    // ---- cz: strings ----
    internal static uint aii(cz* a) => Arrays002.Count(a);
    internal static CCplString* aih(cz* a, int i) => (CCplString*)Arrays002.Of(a, 12, false).At(i);
    internal static CCplString* bef(cz* a, int i) => (CCplString*)Arrays002.Of(a, 12, false).At(i);
    internal static void aij(cz* a, uint n) => Arrays002.Of(a, 12, false).SetLength((int)n);

    // ---- da: arrays of doubles ----
    internal static uint ain(da* a) => Arrays002.Count(a);
    internal static cy* aim(da* a, int i) => (cy*)Arrays002.Of(a, 16, true).At(i);
    internal static cy* beg(da* a, int i) => (cy*)Arrays002.Of(a, 16, true).At(i);
    internal static void aio(da* a, uint n) => Arrays002.Of(a, 16, true).SetLength((int)n);

    // ---- dj: arrays of strings ----
    internal static uint akf(dj* a) => Arrays002.Count(a);
    internal static cz* ake(dj* a, int i) => (cz*)Arrays002.Of(a, 16, true).At(i);

    // ---- dk: arrays of ints ----
    internal static uint akd(dk* a) => Arrays002.Count(a);
    internal static dg* akc(dk* a, int i) => (dg*)Arrays002.Of(a, 16, true).At(i);

    // ---- dl: point arrays ----
    internal static uint aka(dl* a) => Arrays002.Count(a);
    internal static CCplPoint3dArray* ajz(dl* a, int i) => (CCplPoint3dArray*)Arrays002.Of(a, 24, true).At(i);
    internal static CCplPoint3dArray* bek(dl* a, int i) => (CCplPoint3dArray*)Arrays002.Of(a, 24, true).At(i);
    internal static void akb(dl* a, uint n) => Arrays002.Of(a, 24, true).SetLength((int)n);

    // ---- dd: Vertex2Array (vertex arrays) ----
    internal static uint ajh(dd* a) => Arrays002.Count(a);
    internal static CCplVertexArray* bei(dd* a, int i) => (CCplVertexArray*)Arrays002.Of(a, 56, true).At(i);
    internal static CCplVertexArray* ajd(dd* a, int i) => (CCplVertexArray*)Arrays002.Of(a, 56, true).At(i);
    internal static void aji(dd* a, uint n) => Arrays002.Of(a, 56, true).SetLength((int)n);
    internal static void aja(dd* a, CCplVertexArray* vl) => Arrays002.Of(a, 56, true).Append(vl);

    // ---- dc: Vertex3Array (lists of vertex arrays) ----
    internal static uint ajq(dc* a) => Arrays002.Count(a);
    internal static dd* bej(dc* a, int i) => (dd*)Arrays002.Of(a, 24, true).At(i);
    internal static void ajr(dc* a, uint n) => Arrays002.Of(a, 24, true).SetLength((int)n);
    internal static void ajl(dc* a, dd* vll) => Arrays002.Of(a, 24, true).Append(vll);

    // ---- de: Vertex2ArrayEx ----
    internal static uint akr(de* a) => Arrays002.Count(a);
    internal static CCplVertexArrayEx* bem(de* a, int i) => (CCplVertexArrayEx*)Arrays002.OfEx(a).At(i);

    // ---- points, point arrays, vertex arrays ----

    /// <summary>Point constructor: the origin.</summary>
    internal static void atp(CCplPoint3d* p)
    {
        p->x = 0;
        p->y = 0;
        p->z = 0;
    }

    internal static void apb(CCplPoint3d* p, double x, double y, double z)
    {
        p->x = x;
        p->y = y;
        p->z = z;
    }

    /// <summary>The coordinates of a point, x, y and z in a row.</summary>
    internal static double* ati(CCplPoint3d* p) => (double*)p;

    internal static CCplPoint3d* apa(CCplPoint3dArray* a, int i) => (CCplPoint3d*)Arrays002.Of(a, sizeof(CCplPoint3d), false).At(i);

    /// <summary>The length of any array.</summary>
    internal static int asa(CCplArray* a) => (int)Arrays002.Count(a);

    internal static CCplVertex* ary(CCplVertexArray* vl, int i) => (CCplVertex*)Arrays002.Vertices(vl).At(i);

    /// <summary>Assigns a managed point array (its native array) to a native one.</summary>
    internal static void zc(CCplPoint3dArray* to, Cpl_Net.Point3dArray from) => Native.Copy(to, (CCplPoint3dArray*)from.op_Implicit());

    /// <summary>Drops the z coordinates of a vertex.</summary>
    internal static void cpl_g_vx_xy(CCplVertex* v)
    {
        v->p1.z = 0;
        v->p2.z = 0;
    }

    internal static double fabs(double x) => Math.Abs(x);

    /// <summary>True where the array has vertices and its end point meets its start point.</summary>
    internal static bool aus(CCplVertexArray* vl)
    {
        NArray a = Arrays002.Vertices(vl);
        if (a.Length == 0)
            return false;
        CCplPoint3d s = ((CCplVertex*)a.At(0))->p1;
        CCplPoint3d e = ((CCplVertex*)a.At(a.Length - 1))->p2;
        double dx = s.x - e.x, dy = s.y - e.y, dz = s.z - e.z;
        return Math.Sqrt(dx * dx + dy * dy + dz * dz) <= 1e-9;
    }

    /// <summary>
    /// True where the contour runs counter-clockwise about the vector (right-hand rule: seen from
    /// its tip). The area is the chord polygon's area vector plus the arc segments, whose bulges
    /// count about the z axis.
    /// </summary>
    internal static bool aur(CCplVertexArray* vl, CCplVector3d* v)
    {
        NArray a = Arrays002.Vertices(vl);
        double ax = 0, ay = 0, az = 0, arcs = 0;
        for (int i = 0; i < a.Length; i++) {
            CCplVertex* vx = (CCplVertex*)a.At(i);
            CCplPoint3d p = vx->p1, q = vx->p2;
            ax += p.y * q.z - p.z * q.y;
            ay += p.z * q.x - p.x * q.z;
            az += p.x * q.y - p.y * q.x;
            if (vx->bulg != 0) {
                double dx = q.x - p.x, dy = q.y - p.y, dz = q.z - p.z;
                double c = Math.Sqrt(dx * dx + dy * dy + dz * dz);
                double ang = 4 * Math.Atan(Math.Abs(vx->bulg));
                double r = c / (2 * Math.Sin(ang / 2));
                arcs += Math.Sign(vx->bulg) * r * r / 2 * (ang - Math.Sin(ang));
            }
        }
        double* d = (double*)v;
        return (ax / 2) * d[0] + (ay / 2) * d[1] + (az / 2 + arcs) * d[2] > 0;
    }

    /// <summary>Reverts a vertex array: the order, each vertex's ends and the sign of its bulge.</summary>
    internal static void auq(CCplVertexArray* vl)
    {
        NArray a = Arrays002.Vertices(vl);
        a.Reverse();
        for (int i = 0; i < a.Length; i++) {
            CCplVertex* vx = (CCplVertex*)a.At(i);
            CCplPoint3d t = vx->p1;
            vx->p1 = vx->p2;
            vx->p2 = t;
            vx->bulg = -vx->bulg;
        }
    }

    // ---- typed get from a data item ----

    /// <summary>The item under a key path (the item itself where the key is null), or null.</summary>
    private static NItem ItemAt002(CCplDataItem* item, CCplDataKey* key)
    {
        NItem root = Native.Peek(item) as NItem;
        if (root == null)
            return null;
        if (key == null)
            return root;
        NKey k = Native.Peek(key) as NKey;
        return k == null ? root : root.Find(k.Parts);
    }

    private static bool Number002(NItem n, out double d)
    {
        d = 0;
        if (n == null)
            return false;
        if (n.Type == NType.Long || n.Type == NType.Real) {
            d = Convert.ToDouble(n.Value);
            return true;
        }
        return false;
    }

    /// <summary>A numeric array value as doubles (double[], int[] or long[]), or null.</summary>
    private static double[] Numbers002(NItem n)
    {
        if (n == null || n.Type != NType.Array)
            return null;
        if (n.Value is double[] d)
            return d;
        if (n.Value is int[] i)
            return Array.ConvertAll(i, x => (double)x);
        if (n.Value is long[] l)
            return Array.ConvertAll(l, x => (double)x);
        return null;
    }

    internal static bool alu(CCplDataItem* item, double* val, CCplDataKey* key)
    {
        if (!Number002(ItemAt002(item, key), out double d))
            return false;
        *val = d;
        return true;
    }

    internal static bool alu(CCplDataItem* item, int* val, CCplDataKey* key)
    {
        if (!Number002(ItemAt002(item, key), out double d))
            return false;
        *val = (int)d;
        return true;
    }

    internal static bool alu(CCplDataItem* item, bool* val, CCplDataKey* key)
    {
        NItem n = ItemAt002(item, key);
        if (n == null || n.Type != NType.Bool)
            return false;
        *val = (bool)n.Value;
        return true;
    }

    internal static bool alu(CCplDataItem* item, CCplString* val, CCplDataKey* key)
    {
        NItem n = ItemAt002(item, key);
        if (n == null || n.Type != NType.String)
            return false;
        Native.Put(val, (string)n.Value ?? "");
        return true;
    }

    internal static bool alu(CCplDataItem* item, CCplVertexArray* val, CCplDataKey* key)
    {
        NItem n = ItemAt002(item, key);
        if (n == null || n.Type != NType.Array || !(n.Value is NArray a) || a.ElemSize != sizeof(CCplVertex))
            return false;
        Native.Put(val, a.Copy());
        return true;
    }

    internal static bool alu(CCplDataItem* item, cy* val, CCplDataKey* key)
    {
        double[] d = Numbers002(ItemAt002(item, key));
        if (d == null)
            return false;
        NArray a = new NArray(8);
        for (int i = 0; i < d.Length; i++)
            *(double*)a.At(i) = d[i];
        Native.Put(val, a);
        return true;
    }

    internal static bool alu(CCplDataItem* item, dg* val, CCplDataKey* key)
    {
        double[] d = Numbers002(ItemAt002(item, key));
        if (d == null)
            return false;
        NArray a = new NArray(4);
        for (int i = 0; i < d.Length; i++)
            *(int*)a.At(i) = (int)d[i];
        Native.Put(val, a);
        return true;
    }

    internal static bool alu(CCplDataItem* item, cz* val, CCplDataKey* key)
    {
        NItem n = ItemAt002(item, key);
        if (n == null || n.Type != NType.Array || !(n.Value is string[] s))
            return false;
        NArray a = new NArray(12);
        for (int i = 0; i < s.Length; i++)
            Native.Put(a.At(i), s[i] ?? "");
        Native.Put(val, a);
        return true;
    }

    internal static bool alu(CCplDataItem* item, CCplPoint3d* val, CCplDataKey* key)
    {
        NItem n = ItemAt002(item, key);
        if (n == null || n.Type != NType.Point || !(n.Value is double[] d))
            return false;
        apb(val, d[0], d[1], d[2]);
        return true;
    }

    internal static bool alu(CCplDataItem* item, CCplVector3d* val, CCplDataKey* key)
    {
        NItem n = ItemAt002(item, key);
        if (n == null || n.Type != NType.Vector || !(n.Value is double[] d))
            return false;
        double* v = (double*)val;
        v[0] = d[0];
        v[1] = d[1];
        v[2] = d[2];
        return true;
    }

    /// <summary>A point list: an array of points (each x, y[, z]) or a native point array.</summary>
    internal static bool alu(CCplDataItem* item, CCplPoint3dArray* val, CCplDataKey* key)
    {
        NItem n = ItemAt002(item, key);
        if (n == null || n.Type != NType.Array)
            return false;
        if (n.Value is NArray na && na.ElemSize == sizeof(CCplPoint3d)) {
            Native.Put(val, na.Copy());
            return true;
        }
        if (!(n.Value is double[][] pts))
            return false;
        NArray a = new NArray(sizeof(CCplPoint3d));
        for (int i = 0; i < pts.Length; i++)
            apb((CCplPoint3d*)a.At(i), pts[i][0], pts[i][1], pts[i].Length > 2 ? pts[i][2] : 0);
        Native.Put(val, a);
        return true;
    }

    /// <summary>The idx-th value of a list item; an item that is no list is its own value 0.</summary>
    private static NItem Entry002(CCplDataItem* item, int idx)
    {
        NItem root = Native.Peek(item) as NItem;
        if (root == null)
            return null;
        if (root.Type == NType.List)
            return root.Child((long)idx);
        return idx == 0 ? root : null;
    }

    /// <summary>A list of vertex arrays.</summary>
    internal static bool amm(CCplDataItem* item, int idx, dd* val)
    {
        NItem n = Entry002(item, idx);
        if (n == null || n.Type != NType.Array || !(n.Value is NArray a) || a.ElemSize != sizeof(CCplVertexArray))
            return false;
        Native.Put(val, a.Copy());
        return true;
    }

    /// <summary>
    /// A list of vertex arrays with texts: kept as such, or made from a list of plain vertex
    /// arrays (no texts).
    /// </summary>
    internal static bool amm(CCplDataItem* item, int idx, de* val)
    {
        NItem n = Entry002(item, idx);
        if (n == null || n.Type != NType.Array || !(n.Value is NArray a))
            return false;
        if (a.ElemSize == sizeof(CCplVertexArrayEx)) {
            Native.Put(val, a.Copy());
            return true;
        }
        if (a.ElemSize != sizeof(CCplVertexArray))
            return false;
        NArray ex = new NArray(88, Arrays002.CopyExSlot);
        for (int i = 0; i < a.Length; i++)
            Native.Copy(ex.At(i), a.At(i));
        Native.Put(val, ex);
        return true;
    }

    /// <summary>An entity name as two ints; check: the stand-in has no entities to check it against.</summary>
    internal static bool amm(CCplDataItem* item, int idx, int* val, bool check)
    {
        NItem n = Entry002(item, idx);
        if (n == null || n.Type != NType.Ename || !(n.Value is long[] e))
            return false;
        val[0] = (int)e[0];
        val[1] = (int)e[1];
        return true;
    }

    // ---- settings lookup ----

    private static readonly Dictionary<NItem, IntPtr> cfgItems002 = new Dictionary<NItem, IntPtr>();

    /// <summary>The settings item under a key path, as an item of the store (not a copy), or null.</summary>
    private static CCplDataItem* CfgItem002(IEnumerable<object> path)
    {
        NItem n = NStore.Cfg.Find(path);
        if (n == null)
            return null;
        if (!cfgItems002.TryGetValue(n, out IntPtr p)) {
            p = (IntPtr)Native.Alloc((ulong)sizeof(CCplDataItem));
            Native.Put((void*)p, n);
            cfgItems002[n] = p;
        }
        return (CCplDataItem*)p;
    }

    internal static CCplDataItem* ame(CCplDataKey* key) => CfgItem002((Native.Peek(key) as NKey)?.Parts ?? new List<object>());

    /// <summary>The settings item under a one-part key.</summary>
    internal static CCplDataItem* ame(char* key) => CfgItem002(new object[] { Native.Str(key) });

    // ---- key lists: a di keeps a handle to its NKey at offset 0, and at offset 8 a handle to
    // the NArray of part slots that bel hands out ----

    internal static uint akj(di* list) => (uint)((Native.Peek(list) as NKey)?.Parts.Count ?? 0);

    internal static NKeyPartSlot* bel(di* list, int i)
    {
        object part = Native.Obj<NKey>(list).Parts[i];
        byte* slot = Arrays002.Of((byte*)list + 8, sizeof(NKeyPartSlot), false).At(i);
        if (!ReferenceEquals(Native.Peek(slot), part))
            Native.Put(slot, part);
        if (part is long[] e) {
            ((long*)slot)[1] = e[0];
            ((long*)slot)[2] = e[1];
        }
        return (NKeyPartSlot*)slot;
    }

    internal static CCplDataKey.keyType apg(NKeyPartSlot* part)
    {
        object o = Native.Peek(part);
        if (o is string)
            return CCplDataKey.keyType.RTSTR;
        if (o is double)
            return CCplDataKey.keyType.RTREAL;
        if (o is long[])
            return CCplDataKey.keyType.RTENAME;
        if (NKey.IsNumber(o))
            return CCplDataKey.keyType.RTLONG;
        return CCplDataKey.keyType.RTNONE;
    }

    internal static long* apc(NKeyPartSlot* part) => (long*)part + 1;

    internal static double apd(NKeyPartSlot* part) => Convert.ToDouble(Native.Peek(part));

    internal static int ape(NKeyPartSlot* part) => (int)Convert.ToInt64(Native.Peek(part));

    internal static char* apf(NKeyPartSlot* part) => Native.Chars((string)Native.Peek(part));

    // ---- result buffers: a resbuf keeps a handle to its NRb node ----

    /// <summary>Live nodes by the low 32 bits of their address, the handle cplRelRb gets.</summary>
    private static readonly Dictionary<uint, IntPtr> resbufs002 = new Dictionary<uint, IntPtr>();

    private static resbuf* NewRb002(NRb node)
    {
        resbuf* rb = (resbuf*)Native.Alloc((ulong)sizeof(resbuf));
        Native.Put(rb, node);
        resbufs002[(uint)(ulong)rb] = (IntPtr)rb;
        return rb;
    }

    private static void FreeChain002(IntPtr rb)
    {
        while (rb != IntPtr.Zero) {
            NRb node = Native.Peek((void*)rb) as NRb;
            IntPtr next = node?.Next ?? IntPtr.Zero;
            if (node != null && node.IsList)
                FreeChain002(node.List);
            resbufs002.Remove((uint)(ulong)rb);
            Native.Clear((void*)rb);
            Native.Free((void*)rb);
            rb = next;
        }
    }

    /// <summary>Releases the chain whose head has this (32-bit) handle, nested lists included.</summary>
    internal static void cplRelRb(uint rb)
    {
        if (resbufs002.TryGetValue(rb, out IntPtr p))
            FreeChain002(p);
    }

    /// <summary>A list node holding a chain.</summary>
    internal static resbuf* als(resbuf* chain) => NewRb002(new NRb { IsList = true, List = (IntPtr)chain });

    /// <summary>Links a node before a chain; gives the node (the chain where there is no node).</summary>
    internal static resbuf* alt(resbuf* node, resbuf* chain)
    {
        if (node == null)
            return chain;
        Native.Obj<NRb>(node).Next = (IntPtr)chain;
        return node;
    }

    /// <summary>A node holding a copy of a vertex array.</summary>
    internal static resbuf* alv(CCplVertexArray* vl) => NewRb002(new NRb { Value = Arrays002.Vertices(vl).Copy() });

    /// <summary>A node holding a copy of a point array.</summary>
    internal static resbuf* alv(CCplPoint3dArray* pts) => NewRb002(new NRb { Value = Arrays002.Of(pts, sizeof(CCplPoint3d), false).Copy() });

    /// <summary>A node holding a copy of a vertex array with texts: the vertices and the texts.</summary>
    internal static resbuf* alv(CCplVertexArrayEx* vl) =>
        NewRb002(new NRb { Value = new object[] { Arrays002.Vertices(vl).Copy(), Native.Peek((byte*)vl + 8) } });

    // ---- C runtime start-up (nothing calls it; the plain C runtime meaning) ----

    private static readonly List<IntPtr> atexit002 = new List<IntPtr>();

    /// <summary>Registers a function to run when the process exits.</summary>
    internal static int _atexit_m(delegate*<void> fn)
    {
        if (atexit002.Count == 0)
            AppDomain.CurrentDomain.ProcessExit += (s, e) => {
                for (int i = atexit002.Count - 1; i >= 0; i--)
                    ((delegate*<void>)atexit002[i])();
            };
        atexit002.Add((IntPtr)fn);
        return 0;
    }

    /// <summary>The exit-time destructor of the module's static objects; the stand-in keeps none.</summary>
    internal static void za()
    {
    }

    /// <summary>Whether the native image has a native entry point / is mixed: not in the stand-in.</summary>
    internal static bool aft() => false;

    internal static bool afu() => false;

    internal static bool wu;
    internal static bool ww;
    internal static uint __native_dllmain_reason = uint.MaxValue;
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    internal static __NativeStartupState __native_startup_state = __NativeStartupState.__uninitialized;

    /// <summary>Pointer map constructor: an empty map (zeroed memory).</summary>
    internal static void alr(CPL.CPtrMap* map) => Native.Zero((byte*)map, sizeof(CPL.CPtrMap));

    /// <summary>The value a pointer map keeps under a key, 0 where none (an empty map has none).</summary>
    internal static int alq(CPL.CPtrMap* map, int key)
    {
        return Native.Peek(map) is Dictionary<long, long> d && d.TryGetValue(key, out long v) ? (int)v : 0;
    }
}

/// <summary>The layer property setters DalreLor calls; the values live in the NLayerProp behind the struct.</summary>
internal static unsafe partial class NativeModule
{
    internal static void LayerPropColorSet(CCplLayerProp* p, CCplColor* c) => Native.Obj<NLayerProp>(p).Color = *c;

    internal static void LayerPropIsFrozenSet(CCplLayerProp* p, bool v) => Native.Obj<NLayerProp>(p).IsFrozen = v;

    internal static void LayerPropIsLockedSet(CCplLayerProp* p, bool v) => Native.Obj<NLayerProp>(p).IsLocked = v;

    internal static void LayerPropIsOffSet(CCplLayerProp* p, bool v) => Native.Obj<NLayerProp>(p).IsOff = v;

    internal static void LayerPropIsPlottableSet(CCplLayerProp* p, bool v) => Native.Obj<NLayerProp>(p).IsPlottable = v;

    internal static void LayerPropLabelSet(CCplLayerProp* p, string v) => Native.Obj<NLayerProp>(p).Label = v ?? "";

    internal static void LayerPropLineTypeSet(CCplLayerProp* p, string v) => Native.Obj<NLayerProp>(p).LineType = v ?? "";

    internal static void LayerPropLineWeightSet(CCplLayerProp* p, int v) => Native.Obj<NLayerProp>(p).LineWeight = v;

    internal static void LayerPropNameSet(CCplLayerProp* p, string v) => Native.Obj<NLayerProp>(p).Name = v ?? "";
}
