// Stand-in for the product's native core (not part of this source): the flat entry points that
// the _Cli wrappers call as CplCs.*, and the proxy objects CplGDX and CplDisplayItem. An IntPtr
// handle is a pointer to a native block that keeps a handle (Native.Put) to an NArray:
//   Vertex3Array     16 bytes, NArray(24, deep) of NativeRecord24Dc slots (DalreLor's dc);
//   Vertex2ArrayEx   16 bytes, NArray(88, deep) of CCplVertexArrayEx slots (DalreLor's de);
//   Vertex3ArrayEx   16 bytes, NArray(16, deep) of Vertex2ArrayEx blocks;
//   Point3dArray     a CCplPoint3dArray (24 bytes), NArray(32) of raw CCplPoint3d;
//   HatchProp        a CCplHatchProp (40 bytes): the pattern name as a CCplString at +4, angle at
//                    +16, spacing at +24, the double-hatch flag as a byte at +32 (DalreLor's
//                    offsets).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cpl_Net;

internal static unsafe class CplCs
{
    // ---- element copy functions and array access -------------------------------------------

    /// <summary>Copy construction of a slot whose first eight bytes hold the object's handle.</summary>
    private static readonly Action<IntPtr, IntPtr> deep = (d, s) => Native.Copy((void*)d, (void*)s);

    /// <summary>
    /// Copy construction of a CCplVertexArrayEx slot: the vertices (offset 0) are copied deeply, the
    /// texts (offset 8) are an immutable string[] and keep their handle.
    /// </summary>
    private static readonly Action<IntPtr, IntPtr> deepEx = (d, s) => {
        Buffer.MemoryCopy((void*)s, (void*)d, 88, 88);
        Native.Copy((void*)d, (void*)s);
    };

    /// <summary>The array behind a block; a zeroed block is an empty array of the given elements.</summary>
    private static NArray Arr(void* p, int elemSize, Action<IntPtr, IntPtr> copy)
    {
        if (Native.Peek(p) is NArray a)
            return a;
        a = new NArray(elemSize, copy);
        Native.Put(p, a);
        return a;
    }

    private static NArray V3(IntPtr p) => Arr((void*)p, sizeof(NativeRecord24Dc), deep);
    private static NArray V2(NativeRecord24Dc* p) => Arr(p, sizeof(CCplVertexArray), deep);
    private static NArray V2Ex(IntPtr p) => Arr((void*)p, sizeof(CCplVertexArrayEx), deepEx);
    private static NArray V3Ex(IntPtr p) => Arr((void*)p, 16, deep);
    private static NArray Pts(IntPtr p) => Arr((void*)p, sizeof(CCplPoint3d), null);

    private static IntPtr NewBlock(int size, NArray a)
    {
        void* p = Native.Alloc((ulong)size);
        Native.Put(p, a);
        return (IntPtr)p;
    }

    private static IntPtr CopyBlock(int size, IntPtr other)
    {
        void* p = Native.Alloc((ulong)size);
        Native.Copy(p, (void*)other);
        return (IntPtr)p;
    }

    /// <summary>Destructor and operator delete of a block.</summary>
    private static void DeleteBlock(IntPtr p)
    {
        Native.Clear((void*)p);
        Native.Free((void*)p);
    }

    /// <summary>Appends copies of every element of other; an array appended to itself doubles.</summary>
    private static void AppendAll(NArray a, NArray other)
    {
        if (other == a)
            other = (NArray)a.Copy();
        for (int i = 0; i < other.Length; i++)
            a.Append(other.At(i));
    }

    private static uint SetLength(NArray a, uint n)
    {
        a.SetLength(checked((int)n));
        return (uint)a.Length;
    }

    // ---- Vertex3Array -----------------------------------------------------------------------

    internal static IntPtr Vertex3Array_new() => NewBlock(16, new NArray(sizeof(NativeRecord24Dc), deep));

    internal static IntPtr Vertex3Array_new(IntPtr other) => CopyBlock(16, other);

    internal static void Vertex3Array_delete(IntPtr p) => DeleteBlock(p);

    internal static uint Vertex3Array_length(IntPtr p) => (uint)V3(p).Length;

    internal static uint Vertex3Array_setLogicalLength(IntPtr p, uint n) => SetLength(V3(p), n);

    internal static NativeRecord24Dc* Vertex3Array_at(IntPtr p, int i) => (NativeRecord24Dc*)V3(p).At(i);

    internal static void Vertex3Array_append(IntPtr p, NativeRecord24Dc* vll) => V3(p).Append(vll);

    internal static void Vertex3Array_appendArray(IntPtr p, IntPtr other) => AppendAll(V3(p), V3(other));

    internal static void Vertex3Array_insertAt(IntPtr p, uint i, NativeRecord24Dc* vll) => V3(p).InsertAt(checked((int)i), vll);

    /// <summary>Reverts every vertex array of every contained list; the order of the lists stays.</summary>
    internal static void Vertex3Array_revert(IntPtr p)
    {
        NArray a = V3(p);
        for (int i = 0; i < a.Length; i++)
            NativeModule.VertexArrayListRevert((NativeRecord24Dc*)a.At(i));
    }

    // ---- Vertex2Array (NativeRecord24Dc) ----------------------------------------------------

    internal static uint Vertex2Array_length(NativeRecord24Dc* p) => (uint)V2(p).Length;

    internal static CCplVertexArray* Vertex2Array_at(NativeRecord24Dc* p, int i) => (CCplVertexArray*)V2(p).At(i);

    internal static void Vertex2Array_operatorAssign(NativeRecord24Dc* target, NativeRecord24Dc* source) => Native.Copy(target, source);

    /// <summary>Transforms every vertex of the array by the matrix (its elements sit at offset 0).</summary>
    internal static void Vertex_transformBy(CCplVertexArray* vl, CCplMatrix3d* mtx)
    {
        NativeModule.VertexArrayTransformBy(vl, (MatrixElements*)mtx);
    }

    // ---- Vertex2ArrayEx ---------------------------------------------------------------------

    internal static IntPtr Vertex2ArrayEx_new() => NewBlock(16, new NArray(sizeof(CCplVertexArrayEx), deepEx));

    internal static IntPtr Vertex2ArrayEx_new(IntPtr other) => CopyBlock(16, other);

    internal static void Vertex2ArrayEx_delete(IntPtr p) => DeleteBlock(p);

    internal static uint Vertex2ArrayEx_len(IntPtr p) => (uint)V2Ex(p).Length;

    internal static uint Vertex2ArrayEx_setLogicalLength(IntPtr p, uint n) => SetLength(V2Ex(p), n);

    internal static CCplVertexArrayEx* Vertex2ArrayEx_at(IntPtr p, int i) => (CCplVertexArrayEx*)V2Ex(p).At(i);

    internal static void Vertex2ArrayEx_append(IntPtr p, CCplVertexArrayEx* vl) => V2Ex(p).Append(vl);

    internal static void Vertex2ArrayEx_appendArray(IntPtr p, IntPtr other) => AppendAll(V2Ex(p), V2Ex(other));

    /// <summary>Assignment of one Vertex2ArrayEx block to another: target gets its own copy.</summary>
    internal static void Vertex2ArrayEx_operatorAssign(IntPtr target, IntPtr source) => Native.Copy((void*)target, (void*)source);

    internal static void VertexArrayEx_operatorAssign(CCplVertexArrayEx* target, CCplVertexArrayEx* source) => deepEx((IntPtr)target, (IntPtr)source);

    // ---- Vertex3ArrayEx ---------------------------------------------------------------------

    internal static IntPtr Vertex3ArrayEx_new() => NewBlock(16, new NArray(16, deep));

    internal static IntPtr Vertex3ArrayEx_new(IntPtr other) => CopyBlock(16, other);

    internal static void Vertex3ArrayEx_delete(IntPtr p) => DeleteBlock(p);

    internal static uint Vertex3ArrayEx_len(IntPtr p) => (uint)V3Ex(p).Length;

    internal static uint Vertex3ArrayEx_setLogicalLength(IntPtr p, uint n) => SetLength(V3Ex(p), n);

    /// <summary>The address of the i-th Vertex2ArrayEx block, usable as a Vertex2ArrayEx handle.</summary>
    internal static IntPtr Vertex3ArrayEx_at(IntPtr p, int i) => (IntPtr)V3Ex(p).At(i);

    internal static void Vertex3ArrayEx_append(IntPtr p, IntPtr vll) => V3Ex(p).Append((void*)vll);

    internal static void Vertex3ArrayEx_appendArray(IntPtr p, IntPtr other) => AppendAll(V3Ex(p), V3Ex(other));

    // ---- Point3dArray -----------------------------------------------------------------------

    internal static IntPtr CcplPoint3dArray_new() => NewBlock(sizeof(CCplPoint3dArray), new NArray(sizeof(CCplPoint3d)));

    internal static void CcplPoint3dArray_delete(IntPtr p) => DeleteBlock(p);

    internal static void CcplPoint3dArray_append(IntPtr p, CCplPoint3d* pt) => Pts(p).Append(pt);

    internal static CCplPoint3d* CcplPoint3dArray_at(IntPtr p, int i) => (CCplPoint3d*)Pts(p).At(i);

    /// <summary>Removes the i-th point and returns the new length.</summary>
    internal static int CcplPoint3dArray_RemoveAt(IntPtr p, int i)
    {
        NArray a = Pts(p);
        a.RemoveAt(i);
        return a.Length;
    }

    /// <summary>
    /// Sorts the points along the direction of angle w (radians, in the XY plane), nearest first;
    /// points at the same place along it keep their order.
    /// </summary>
    internal static void CcplPoint3dArray_sort(IntPtr p, double w)
    {
        NArray a = Pts(p);
        double c = Math.Cos(w), s = Math.Sin(w);
        CCplPoint3d[] pts = new CCplPoint3d[a.Length];
        for (int i = 0; i < pts.Length; i++)
            pts[i] = *(CCplPoint3d*)a.At(i);
        pts = pts.OrderBy(q => q.x * c + q.y * s).ToArray();
        for (int i = 0; i < pts.Length; i++)
            *(CCplPoint3d*)a.At(i) = pts[i];
    }

    /// <summary>The logical length of any array block.</summary>
    internal static int CplArray_length(IntPtr p) => (Native.Peek((void*)p) as NArray)?.Length ?? 0;

    // ---- HatchProp --------------------------------------------------------------------------

    internal static IntPtr CplHatchProp_new() => (IntPtr)Native.Alloc((ulong)sizeof(CCplHatchProp));

    internal static IntPtr CplHatchProp_new(string mode, double ang, double space, bool dbl)
    {
        IntPtr p = CplHatchProp_new();
        HatchSet(p, mode, ang, space, dbl);
        return p;
    }

    /// <summary>Back to the state of a new one: no pattern, angle and spacing 0, single hatch.</summary>
    internal static void CplHatchProp_reset(IntPtr p) => HatchSet(p, null, 0.0, 0.0, false);

    internal static void CplHatchProp_delete(IntPtr p)
    {
        Native.Clear((byte*)p + 4);
        Native.Free((void*)p);
    }

    private static void HatchSet(IntPtr p, string mode, double ang, double space, bool dbl)
    {
        byte* b = (byte*)p;
        Native.Put(b + 4, mode);
        *(double*)(b + 16) = ang;
        *(double*)(b + 24) = space;
        *(b + 32) = (byte)(dbl ? 1 : 0);
    }

    // ---- display list -----------------------------------------------------------------------

    internal static CplGDX CplGDX_new() => new CplGDX();

    /// <summary>A new display list holding copies of the items of gdx.</summary>
    internal static CplGDX CplGDX_new(CplGDX gdx)
    {
        CplGDX g = new CplGDX();
        foreach (CplDisplayItem item in gdx.Items)
            g.Items.Add(CplDisplayItem_new(item));
        return g;
    }

    internal static CplDisplayItem CplDisplayItem_new() => new CplDisplayItem();

    internal static CplDisplayItem CplDisplayItem_new(CplDisplayItem orig) => orig.Copy();

    internal static void CplDisplayItem_geomVl_set(CplDisplayItem item, CCplVertexArray* vl)
    {
        fixed (CCplVertexArray* p = &item.geomVl)
            Native.Copy(p, vl);
    }

    internal static void CplDisplayItem_geomReg_set(CplDisplayItem item, NativeRecord24Dc* reg)
    {
        fixed (NativeRecord24Dc* p = &item.geomReg)
            Native.Copy(p, reg);
    }

    internal static void CplDisplayItem_geomTxt_set(CplDisplayItem item, IntPtr regl)
    {
        fixed (dc* p = &item.geomTxt)
            Native.Copy(p, (void*)regl);
    }

    // ---- managed marshalling ----------------------------------------------------------------

    internal static void toManaged(ref ArrayList to, IntPtr from) => Module1.MarshalValue(ref to, (CCplPoint3dArray*)from);

    internal static void toManaged(ref VertexArrayEx to, CCplVertexArrayEx* from) => to = new VertexArrayEx(from);

    internal static void toManaged(ref Vertex2ArrayEx to, IntPtr from) => Module1.MarshalValue(ref to, (de*)from);

    internal static void toManaged(ref Vertex2Array to, NativeRecord24Dc* from) => Module1.MarshalValue(ref to, from);
}

/// <summary>
/// The _Cli wrappers' proxy for the core's display list: a CCplGDX block whose handle holds the
/// plain list of display items (the renderer that fills and draws it is not part of this stand-in).
/// </summary>
public unsafe partial class CplGDX
{
    private CCplGDX* cPtr;

    internal CplGDX()
    {
        cPtr = (CCplGDX*)Native.Alloc((ulong)sizeof(CCplGDX));
        Native.Put(cPtr, new List<CplDisplayItem>());
    }

    internal List<CplDisplayItem> Items => Native.Obj<List<CplDisplayItem>>(cPtr);

    /// <summary>Destructor; with bit 1 of flags set the block's memory is freed as well.</summary>
    public void __delete__(int flags)
    {
        if (cPtr == null)
            return;
        Native.Clear(cPtr);
        if ((flags & 1) != 0)
            Native.Free(cPtr);
        cPtr = null;
    }

    public static implicit operator CCplGDX*(CplGDX g) => g == null ? null : g.cPtr;
}

/// <summary>
/// The _Cli wrappers' proxy for one item of the display list, holding the item's data in the core's
/// forms (DisplayItemInterface.setData fills it).
/// </summary>
public unsafe partial class CplDisplayItem
{
    public int type;
    public int[] stack;
    public uint flag;
    public double[] line_type;
    public double lt_scale;
    public int pdMode;
    public double pdSize;
    public CCplMatrix3d mtx;
    public uint l_thickn;
    public double hpAng;
    public bool hpDouble;
    public double hpSpace;
    public string hpMode;
    public string directionView;
    public CCplVector3d directionHvc;
    public CCplMatrix3d directionMtx;
    public string txt;
    public string txtAlign;
    public CCplPoint3d geomPt;
    public CCplVertexArray geomVl;
    public NativeRecord24Dc geomReg;
    internal dc geomTxt;
    public CCplColor color;
    public CCplColor fcolor;

    internal CplDisplayItem() { }

    /// <summary>Copy construction: arrays and geometry are copied, nothing is shared with this.</summary>
    internal CplDisplayItem Copy()
    {
        CplDisplayItem c = (CplDisplayItem)MemberwiseClone();
        c.stack = (int[])stack?.Clone();
        c.line_type = (double[])line_type?.Clone();
        fixed (CCplVertexArray* d = &c.geomVl, s = &geomVl)
            Native.Copy(d, s);
        fixed (NativeRecord24Dc* d = &c.geomReg, s = &geomReg)
            Native.Copy(d, s);
        fixed (dc* d = &c.geomTxt, s = &geomTxt)
            Native.Copy(d, s);
        return c;
    }

    /// <summary>Destructor: drops the geometry and arrays; the proxy holds no memory of its own.</summary>
    public void __delete__(int flags)
    {
        fixed (CCplVertexArray* p = &geomVl)
            Native.Clear(p);
        fixed (NativeRecord24Dc* p = &geomReg)
            Native.Clear(p);
        fixed (dc* p = &geomTxt)
            Native.Clear(p);
        stack = null;
        line_type = null;
    }
}
