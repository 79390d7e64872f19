using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class DataItem
    {
        /// <summary>
        /// Typed gets of geometry and entity name lists: true and val set (a new object) where key
        /// holds a value of the type; otherwise false with val as it was.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref Point3d val)
        {
            double* v = stackalloc double[3];
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetPoint(m_pItem, k.data(), v);
            if (ret)
                val = new Point3d(v[0], v[1], v[2]);
            return ret;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref Vector3d val)
        {
            double* v = stackalloc double[3];
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetPoint(m_pItem, k.data(), v);
            if (ret)
                val = new Vector3d(v[0], v[1], v[2]);
            return ret;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref Matrix3d val)
        {
            Matrix3d m = new Matrix3d();
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetMatrix(m_pItem, k.data(), m.data());
            if (ret)
                val = m;
            return ret;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref VertexArray val)
        {
            VertexArray vl = new VertexArray();
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetVertexArray(m_pItem, k.data(), vl.data());
            if (ret)
                val = vl;
            return ret;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref Vertex2Array val)
        {
            Vertex2Array vll = new Vertex2Array();
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetVertexArrayList(m_pItem, k.data(), vll.data());
            if (ret)
                val = vll;
            return ret;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool get(object key, ref Ename[] val)
        {
            long[][] e = null;
            bool ret;
            using (DataKey k = DataKey.from(key))
                ret = NativeModule.DataItemGetEnameArray(m_pItem, k.data(), ref e);
            if (ret)
            {
                Ename[] res = new Ename[e.Length];
                for (int i = 0; i < e.Length; i++)
                {
                    res[i] = new Ename();
                    res[i].Low = e[i][0];
                    res[i].High = e[i][1];
                }
                val = res;
            }
            return ret;
        }

        //! Get the value of the item itself.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(ref T val)
        {
            return getAs(null, ref val);
        }

        //! Multi-part keys: the parts before val make the key path, as new object[] { k1, k2, ... } would.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object k1, object k2, object k3, ref T val)
        {
            return getAs(new object[] { k1, k2, k3 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object k1, object k2, object k3, object k4, ref T val)
        {
            return getAs(new object[] { k1, k2, k3, k4 }, ref val);
        }

        //! A copy of the entry at a multi-part key, or null where there is none.
        public DataItem get(object k1, object k2, object k3)
        {
            return get(new object[] { k1, k2, k3 });
        }

        //! Set the value at a multi-part key (null removes the entry).
        [return: MarshalAs(UnmanagedType.U1)]
        public bool set(object k1, object k2, object val)
        {
            return set(new object[] { k1, k2 }, val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool set(object k1, object k2, object k3, object val)
        {
            return set(new object[] { k1, k2, k3 }, val);
        }

        /// <summary>
        /// The names of the entries of this item (a directory) into keyLst; false, keyLst unchanged,
        /// where the item is no directory.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool getKeyList(ref object[] keyLst)
        {
            return dir(null, ref keyLst);
        }

        /// <summary>
        /// The number at an entry (an index of a list, or a name) of this item; 0 and false where
        /// it holds none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool cpl_obj_get(object key, out double val)
        {
            double v = 0.0;
            bool ret = get(key, ref v);
            val = ret ? v : 0.0;
            return ret;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool cpl_obj_get(int key, out double val)
        {
            return cpl_obj_get((object)key, out val);
        }

        //! Set the number at an entry of this item.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool cpl_obj_set(int key, double val)
        {
            return set(key, val);
        }

        //! The names of the entries of this item; an empty array where it is no directory.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool cpl_obj_get_all(out object[] keyLst)
        {
            object[] keys = new object[0];
            bool ret = dir(null, ref keys);
            keyLst = keys;
            return ret;
        }

        /// <summary>
        /// The typed get that the type of val selects (as the typed overloads above and in
        /// DataItem.Access.cs); a type with none returns false. val changes only on success.
        /// </summary>
        internal bool getAs<T>(object key, ref T val)
        {
            object o = val;
            bool ret = false;
            Type t = typeof(T);

            if (t == typeof(string)) { string v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(int)) { int v = 0; ret = get(key, ref v); o = v; }
            else if (t == typeof(double)) { double v = 0.0; ret = get(key, ref v); o = v; }
            else if (t == typeof(bool)) { bool v = false; ret = get(key, ref v); o = v; }
            else if (t == typeof(int?)) { int v = 0; ret = get(key, ref v); o = (int?)v; }
            else if (t == typeof(double?)) { double v = 0.0; ret = get(key, ref v); o = (double?)v; }
            else if (t == typeof(Ename)) { Ename v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(string[])) { string[] v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(int[])) { int[] v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(double[])) { double[] v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(Ename[])) { Ename[] v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(Vertex)) { Vertex v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(Point3d)) { Point3d v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(Vector3d)) { Vector3d v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(Matrix3d)) { Matrix3d v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(VertexArray)) { VertexArray v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(Vertex2Array)) { Vertex2Array v = null; ret = get(key, ref v); o = v; }
            else if (t == typeof(DataItem)) { DataItem v = get(key); ret = v != null; o = v; }
            else if (t == typeof(object)) { ret = get(key, ref o); }
            else if (t.IsEnum) { int v = 0; ret = get(key, ref v); o = Enum.ToObject(t, v); }

            if (ret)
                val = (T)o;
            return ret;
        }
    }
}
