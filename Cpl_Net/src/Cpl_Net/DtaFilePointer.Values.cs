using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class DtaFilePointer
    {
        /// <summary>
        /// Typed gets of entity names, geometry and untyped values: true and val set where key
        /// holds a value of the type; otherwise false with val unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref Ename val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref Ename[] val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref Matrix3d val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref VertexArray val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        /// <summary>
        /// Multi-part keys: the parts before the value make the key path, as
        /// new object[] { k1, k2, ... } would. A typed get reads as the overload for its type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object k1, object k2, ref T val)
        {
            using (DataItem d = item(false))
                return d != null && d.getAs(new object[] { k1, k2 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object k1, object k2, object k3, object k4, object k5, ref T val)
        {
            using (DataItem d = item(false))
                return d != null && d.getAs(new object[] { k1, k2, k3, k4, k5 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get<T>(object k1, object k2, object k3, object k4, object k5, object k6, ref T val)
        {
            using (DataItem d = item(false))
                return d != null && d.getAs(new object[] { k1, k2, k3, k4, k5, k6 }, ref val);
        }

        public DataItem get(object k1, object k2, object k3)
        {
            return get(new object[] { k1, k2, k3 });
        }

        public DataItem get(object k1, object k2, object k3, object k4, object k5, object k6, object k7)
        {
            return get(new object[] { k1, k2, k3, k4, k5, k6, k7 });
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool set(object k1, object k2, object k3, object val)
        {
            return set(new object[] { k1, k2, k3 }, val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool set(object k1, object k2, object k3, object k4, object k5, object k6, object k7, object val)
        {
            return set(new object[] { k1, k2, k3, k4, k5, k6, k7 }, val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool dir(object k1, object k2, ref object[] keyLst)
        {
            return dir(new object[] { k1, k2 }, ref keyLst);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool dir(object k1, object k2, object k3, ref object[] keyLst)
        {
            return dir(new object[] { k1, k2, k3 }, ref keyLst);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool dir(object k1, object k2, object k3, object k4, ref object[] keyLst)
        {
            return dir(new object[] { k1, k2, k3, k4 }, ref keyLst);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool dir(object k1, object k2, object k3, object k4, object k5, object k6, ref object[] keyLst)
        {
            return dir(new object[] { k1, k2, k3, k4, k5, k6 }, ref keyLst);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjGet<T>(object k1, object k2, object k3, ref T val)
        {
            return lobjGetAs(new object[] { k1, k2, k3 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjGet<T>(object k1, object k2, object k3, object k4, ref T val)
        {
            return lobjGetAs(new object[] { k1, k2, k3, k4 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjGet<T>(object k1, object k2, object k3, object k4, object k5, ref T val)
        {
            return lobjGetAs(new object[] { k1, k2, k3, k4, k5 }, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjSet(object k1, object k2, object val)
        {
            return lobjSet(new object[] { k1, k2 }, val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjSet(object k1, object k2, object k3, object val)
        {
            return lobjSet(new object[] { k1, k2, k3 }, val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjSet(object k1, object k2, object k3, object k4, object val)
        {
            return lobjSet(new object[] { k1, k2, k3, k4 }, val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjSet(object k1, object k2, object k3, object k4, object k5, object val)
        {
            return lobjSet(new object[] { k1, k2, k3, k4, k5 }, val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjSet(object k1, object k2, object k3, object k4, object k5, object k6, object val)
        {
            return lobjSet(new object[] { k1, k2, k3, k4, k5, k6 }, val);
        }

        //! Remove the entry at key from the library object.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool lobjSet(object key)
        {
            return lobjSet(key, null);
        }

        /// <summary>
        /// A typed read of the library object: from this pointer where its object is loaded, else
        /// through a temporary pointer on it, as the lobjGet overloads do.
        /// </summary>
        private unsafe bool lobjGetAs<T>(object key, ref T val)
        {
            if ((Module1.amw(m_pFilePtr, 0L) != null) && Module1.amt(Module1.amw(m_pFilePtr, 0L)))
            {
                using (DataItem d = item(false))
                    return d != null && d.getAs(key, ref val);
            }
            DtaFilePointer pointer = lobjGet(null, false);
            bool result = false;
            if (pointer != null)
            {
                using (DataItem d = pointer.item(false))
                    result = d != null && d.getAs(key, ref val);
                close(ref pointer);
            }
            return result;
        }

        /// <summary>
        /// The numbers at key: a list of reals (a single number reads as a list of one); an empty
        /// array and false where key holds none.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool cpl_obj_get(object[] key, out double[] val)
        {
            double[] v = null;
            double one = 0.0;
            bool ret = get(key, ref v);
            if (!ret && get(key, ref one))
            {
                v = new double[] { one };
                ret = true;
            }
            val = ret ? v : new double[0];
            return ret;
        }

        //! The whole number at key; 0 and false where key holds none.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool cpl_obj_get(object[] key, out int val)
        {
            int v = 0;
            bool ret = get(key, ref v);
            val = ret ? v : 0;
            return ret;
        }

        //! Put a copy of an item at key (null removes the entry).
        [return: MarshalAs(UnmanagedType.U1)]
        public bool cpl_obj_set(DataKey key, DataItem val)
        {
            return set(key, val);
        }
    }
}
