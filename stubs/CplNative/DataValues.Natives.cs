// Stand-in for the product's native core (not part of this source): the typed values of a data
// item that hold geometry (points, vectors, matrices, vertex arrays and lists of them) and entity
// name lists, and the view of an attribute manager's attributes as a data item.
using System;
using System.Collections.Generic;
using System.Linq;

internal static unsafe partial class NativeModule
{
    private static NItem ValueAt(CCplDataItem* p, CCplDataKey* key)
    {
        NItem n = NData.At(p, key);
        return n != null && !n.IsDir ? n : null;
    }

    /// <summary>A point or vector at key (x, y, z); false where the key holds neither.</summary>
    internal static bool DataItemGetPoint(CCplDataItem* p, CCplDataKey* key, double* xyz)
    {
        NItem n = ValueAt(p, key);
        if (n == null || (n.Type != NType.Point && n.Type != NType.Vector) || !(n.Value is double[] v))
            return false;
        xyz[0] = v[0];
        xyz[1] = v[1];
        xyz[2] = v[2];
        return true;
    }

    internal static bool DataItemSetVector(CCplDataItem* p, CCplDataKey* key, double* xyz) => SetAt(p, key, NType.Vector, new double[] { xyz[0], xyz[1], xyz[2] });

    /// <summary>A matrix is kept as its four rows (double[4][4]).</summary>
    internal static bool DataItemSetMatrix(CCplDataItem* p, CCplDataKey* key, CCplMatrix3d* m)
    {
        double* e = (double*)m;
        double[][] rows = new double[4][];
        for (int r = 0; r < 4; r++)
            rows[r] = new double[] { e[4 * r], e[4 * r + 1], e[4 * r + 2], e[4 * r + 3] };
        return SetAt(p, key, NType.Array, rows);
    }

    internal static bool DataItemGetMatrix(CCplDataItem* p, CCplDataKey* key, CCplMatrix3d* m)
    {
        NItem n = ValueAt(p, key);
        if (n == null || !(n.Value is double[][] rows) || rows.Length != 4 || rows.Any(r => r.Length != 4))
            return false;
        double* e = (double*)m;
        for (int r = 0; r < 4; r++)
            for (int c = 0; c < 4; c++)
                e[4 * r + c] = rows[r][c];
        return true;
    }

    /// <summary>The vertices at key into vl (a copy); false where the key holds no vertex array.</summary>
    internal static bool DataItemGetVertexArray(CCplDataItem* p, CCplDataKey* key, CCplVertexArray* vl)
    {
        NItem n = ValueAt(p, key);
        if (n == null || !(n.Value is NArray a) || a.ElemSize != sizeof(CCplVertex))
            return false;
        Native.Put(vl, a.Copy());
        return true;
    }

    /// <summary>The list of vertex arrays at key into vll (a copy); false where the key holds none.</summary>
    internal static bool DataItemGetVertexArrayList(CCplDataItem* p, CCplDataKey* key, NativeRecord24Dc* vll)
    {
        NItem n = ValueAt(p, key);
        if (n == null || !(n.Value is NArray a) || a.ElemSize != sizeof(CCplVertexArray))
            return false;
        Native.Put(vll, a.Copy());
        return true;
    }

    internal static bool DataItemSetVertexArrayList(CCplDataItem* p, CCplDataKey* key, NativeRecord24Dc* vll)
    {
        NArray a = Native.Peek(vll) as NArray;
        return SetAt(p, key, NType.Array, a != null ? a.Copy() : NGeom.NewVll());
    }

    /// <summary>Entity names are kept as long[2] each (long[][]).</summary>
    internal static bool DataItemSetEnameArray(CCplDataItem* p, CCplDataKey* key, long[][] val) => SetAt(p, key, NType.Array, val.Select(e => (long[])e.Clone()).ToArray());

    /// <summary>The entity names at key (a single name reads as a list of one).</summary>
    internal static bool DataItemGetEnameArray(CCplDataItem* p, CCplDataKey* key, ref long[][] val)
    {
        NItem n = ValueAt(p, key);
        if (n == null)
            return false;
        if (n.Type == NType.Ename && n.Value is long[] one) {
            val = new long[][] { (long[])one.Clone() };
            return true;
        }
        if (!(n.Value is long[][] all))
            return false;
        val = all.Select(e => (long[])e.Clone()).ToArray();
        return true;
    }

    // ---- AttributeMgr ----

    /// <summary>A manager for the attributes of an object type, kept in the settings (see NAttMgr).</summary>
    internal static CCplAttributeMgr* AttributeMgrConstruct(CCplAttributeMgr* p, char* type)
    {
        if (p == null)
            return null;
        Native.Put(p, new NAttMgr { Type = Native.Str(type) ?? "" });
        return p;
    }

    /// <summary>An item in mem that shares the manager's attributes.</summary>
    internal static CCplDataItem* AttributeMgrAtts(CCplAttributeMgr* p, CCplDataItem* mem)
    {
        NAttMgr m = Native.Obj<NAttMgr>(p);
        if (m == null || mem == null)
            return null;
        Native.Put(mem, m.Atts);
        return mem;
    }
}
