/*
 * Wraps a native data item, a tree of typed values addressed by key paths. Each typed get or set
 * builds a temporary DataKey from its key argument through DataKey.from. It then passes that key's
 * native pointer, together with m_pItem, to one NativeModule call, and disposes the key when the
 * using block ends. Getters read into a local and copy it to val only on success, so a failed read
 * leaves the caller's value alone. set chooses the native setter from the runtime type of val, and
 * ReleaseNative frees the native object behind m_pItem.
 */
using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class DataItem
    {
        /// <summary>
        /// Runs the native destructor, frees the memory and clears the field, so a second call does
        /// nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (m_pItem != null)
            {
                NativeModule.DataItemDestruct(m_pItem);
                Module1.delete((void*)m_pItem);
            }
            m_pItem = null;
        }

        /// <summary>
        /// Typed get: true and val set where the key holds a value of the type (whole numbers and
        /// reals read as each other); otherwise false with val as it was.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref string val)
        {
            // The using block disposes the temporary key on every exit, including the early return
            // false and the return inside it.
            using (DataKey k = DataKey.from(key))
            {
                char* p = NativeModule.DataItemGetString(m_pItem, k.data());
                // A null pointer means the key holds no string, so val stays as the caller passed
                // it.
                if (p == null)
                    return false;
                // new string(char*) copies the characters up to the first null character, so the
                // result no longer depends on native memory after this line.
                val = new string(p);
                return true;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref int val)
        {
            // The native call writes into this local rather than into val, so val changes only
            // when the read succeeds; the value comes back as 64 bits and is narrowed to int here.
            long v = 0;
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetLong(m_pItem, k.data(), &v);
            if (ret) val = (int)v;
            return ret;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref double val)
        {
            double v = 0.0;
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetReal(m_pItem, k.data(), &v);
            if (ret) val = v;
            return ret;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref bool val)
        {
            bool v = false;
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetBool(m_pItem, k.data(), &v);
            if (ret) val = v;
            return ret;
        }

        //! A new Ename is returned on success.
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref Ename val)
        {
            // Room for the two 64-bit halves of an entity name: the native call fills e[0] with
            // the low part and e[1] with the high part, which become Ename.Low and Ename.High.
            long* e = stackalloc long[2];
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetEname(m_pItem, k.data(), e);
            if (ret)
            {
                // A fresh Ename is built instead of filling the caller's object, so an Ename the
                // caller still holds elsewhere is not changed.
                Ename en = new Ename();
                en.Low = e[0];
                en.High = e[1];
                val = en;
            }
            return ret;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref string[] val)
        {
            using (DataKey k = DataKey.from(key))
                return NativeModule.DataItemGetStringArray(m_pItem, k.data(), ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref int[] val)
        {
            using (DataKey k = DataKey.from(key))
                return NativeModule.DataItemGetIntArray(m_pItem, k.data(), ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref double[] val)
        {
            using (DataKey k = DataKey.from(key))
                return NativeModule.DataItemGetRealArray(m_pItem, k.data(), ref val);
        }

        //! A new Vertex is returned on success.
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref Vertex val)
        {
            // CCplVertex carries the start point p1, the end point p2 and the bulge bulg; they map
            // to the same Vertex parts that set writes from StartPoint, EndPoint and bulg.
            CCplVertex v;
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetVertex(m_pItem, k.data(), &v);
            if (ret)
                val = new Vertex(new Point3d(v.p1.x, v.p1.y, v.p1.z), new Point3d(v.p2.x, v.p2.y, v.p2.z), v.bulg);
            return ret;
        }

        //! A copy of the entry at key, or null where there is none.
        public unsafe DataItem get(object key)
        {
            // The native call builds the copy in this 64-byte block and returns it, or returns
            // null where key holds nothing; in that case the block is freed below, because no
            // DataItem takes it over.
            CCplDataItem* mem = (CCplDataItem*)NativeModule.Allocate(64);
            CCplDataItem* p;
            using (DataKey k = DataKey.from(key))
                p = NativeModule.DataItemGetItem(m_pItem, k.data(), mem);
            if (p == null)
            {
                Module1.delete((void*)mem);
                return null;
            }
            return new DataItem(p);
        }

        /// <summary>
        /// Sets the value at key, making the directories on its path. null removes the entry. The
        /// value's type picks the native type; a type with none returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool set(object key, object val)
        {
            using (DataKey k = DataKey.from(key))
            {
                // pk points into k and is valid only inside this using block, so every native
                // setter below is called before the key is disposed.
                CCplDataKey* pk = k.data();

                // null is tested first because it matches none of the type tests below and means
                // removal, e.g. set("A", null) deletes entry A.
                if (val == null)
                    return NativeModule.DataItemRemove(m_pItem, pk);
                if (val is string s)
                {
                    fixed (char* p = s)
                        return NativeModule.DataItemSetString(m_pItem, pk, p);
                }
                // Boxed enums are stored as their whole number through Convert.ToInt64, e.g. a
                // member with value 3 is stored as 3; uint, byte and decimal match no test and end
                // at return false.
                if (val is int || val is long || val is short || val is Enum)
                    return NativeModule.DataItemSetLong(m_pItem, pk, Convert.ToInt64(val));
                // A float is widened to double, so 0.1f is stored as 0.100000001490116..., not as
                // 0.1.
                if (val is double || val is float)
                    return NativeModule.DataItemSetReal(m_pItem, pk, Convert.ToDouble(val));
                if (val is bool b)
                    return NativeModule.DataItemSetBool(m_pItem, pk, b);
                if (val is Ename e)
                {
                    // The halves are laid out as Low then High, the same order in which get(key,
                    // ref Ename) reads them back.
                    long* en = stackalloc long[2];
                    en[0] = e.Low;
                    en[1] = e.High;
                    return NativeModule.DataItemSetEname(m_pItem, pk, en);
                }
                if (val is string[] sa)
                    return NativeModule.DataItemSetStringArray(m_pItem, pk, sa);
                if (val is int[] ia)
                    return NativeModule.DataItemSetIntArray(m_pItem, pk, ia);
                if (val is double[] da)
                    return NativeModule.DataItemSetRealArray(m_pItem, pk, da);
                // The other item is passed only as its native pointer d.m_pItem; the managed
                // wrapper d stays with the caller.
                if (val is DataItem d)
                    return NativeModule.DataItemSetItem(m_pItem, pk, d.m_pItem);
                if (val is VertexArray vl)
                    return NativeModule.DataItemSetVertexArray(m_pItem, pk, vl.data());
                if (val is Point3d pt)
                {
                    // Point3d, Vertex and Vector3d are copied field by field into native structs
                    // or stack buffers that exist only until this method returns.
                    CCplPoint3d cp;
                    cp.x = pt.x;
                    cp.y = pt.y;
                    cp.z = pt.z;
                    return NativeModule.DataItemSetPoint(m_pItem, pk, &cp);
                }
                if (val is Vertex v)
                {
                    CCplVertex cv;
                    cv.p1.x = v.StartPoint.x;
                    cv.p1.y = v.StartPoint.y;
                    cv.p1.z = v.StartPoint.z;
                    cv.p2.x = v.EndPoint.x;
                    cv.p2.y = v.EndPoint.y;
                    cv.p2.z = v.EndPoint.z;
                    cv.bulg = v.bulg;
                    return NativeModule.DataItemSetVertex(m_pItem, pk, &cv);
                }
                if (val is Vector3d vec)
                {
                    double* xyz = stackalloc double[3];
                    xyz[0] = vec.x;
                    xyz[1] = vec.y;
                    xyz[2] = vec.z;
                    return NativeModule.DataItemSetVector(m_pItem, pk, xyz);
                }
                if (val is Matrix3d mtx)
                    return NativeModule.DataItemSetMatrix(m_pItem, pk, mtx.data());
                if (val is Vertex2Array vll)
                    return NativeModule.DataItemSetVertexArrayList(m_pItem, pk, vll.data());
                if (val is Ename[] ea)
                {
                    // Each entity name becomes a two-element array {Low, High}, e.g. three names
                    // give a 3×2 jagged array, and an empty Ename[] gives an empty one.
                    long[][] en = new long[ea.Length][];
                    for (int i = 0; i < ea.Length; i++)
                        en[i] = new long[] { ea[i].Low, ea[i].High };
                    return NativeModule.DataItemSetEnameArray(m_pItem, pk, en);
                }
                // Any other type, such as a List<string>, makes no native call, so the entry at
                // key is left as it was.
                return false;
            }
        }

        /// <summary>
        /// Merges from into this item: entries missing here are copied, directories on both sides
        /// merged; a value on both sides is taken from from only when overwrite is set. Returns
        /// itself.
        /// </summary>
        public unsafe DataItem mergeFrom(DataItem from, [MarshalAs(UnmanagedType.U1)] bool overwrite)
        {
            // A null from does nothing, and the item is still returned so that calls can be
            // chained.
            if (from != null)
                NativeModule.DataItemMerge(m_pItem, from.m_pItem, overwrite);
            return this;
        }

        /// <summary>
        /// The names of the directory at key into keyLst; false, keyLst unchanged, where key holds
        /// no directory.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool dir(object key, ref object[] keyLst)
        {
            // A null key becomes the empty key, which addresses this item itself; getKeyList
            // relies on that form.
            using (DataKey k = DataKey.from(key))
                return NativeModule.DataItemDir(m_pItem, k.data(), ref keyLst);
        }
    }
}
