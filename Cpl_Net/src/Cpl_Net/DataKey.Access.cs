using System;
using System.Collections;

namespace Cpl_Net
{
    public partial class DataKey
    {
        /// <summary>
        /// Runs the native destructor, frees the memory and clears the field, so a second call does
        /// nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (m_pKey != null)
            {
                NativeModule.DataKeyDestruct(m_pKey);
                Module1.delete((void*)m_pKey);
            }
            m_pKey = null;
        }

        //! Set the key to one name.
        public unsafe void set(string s)
        {
            NativeModule.DataKeyClear(m_pKey);
            if (s != null)
                add(s);
        }

        //! Set the key to a path of names.
        public unsafe void set(string[] arr)
        {
            NativeModule.DataKeyClear(m_pKey);
            if (arr != null)
                foreach (string s in arr)
                    add(s);
        }

        //! Set the key to a path of two names.
        public unsafe void set(string s1, string s2)
        {
            NativeModule.DataKeyClear(m_pKey);
            add(s1);
            add(s2);
        }

        //! Set the key to one index.
        public unsafe void set(int i)
        {
            NativeModule.DataKeyClear(m_pKey);
            NativeModule.DataKeyAddLong(m_pKey, i);
        }

        //! Set the key to a path of three names.
        public unsafe void cpl_set(string s1, string s2, string s3)
        {
            NativeModule.DataKeyClear(m_pKey);
            add(s1);
            add(s2);
            add(s3);
        }

        /// <summary>
        /// Sets the key to a path of parts: names, whole numbers, reals and entity names. Nested
        /// arrays add their parts in order; null parts are skipped.
        /// </summary>
        public unsafe void set(object[] arr)
        {
            NativeModule.DataKeyClear(m_pKey);
            if (arr != null)
                foreach (object o in arr)
                    add(o);
        }

        /// <summary>
        /// A new key for a key argument of the wrappers: null is the empty key (the item itself), a
        /// DataKey is copied, a string, string[] or object[] is a path, any other value one part.
        /// The caller disposes the result.
        /// </summary>
        internal static unsafe DataKey from(object key)
        {
            DataKey k = new DataKey();
            DataKey other = key as DataKey;

            if (other != null)
                NativeModule.DataKeyAssign(k.m_pKey, other.m_pKey);
            else if (key is object[] arr)
                k.set(arr);
            else if (key != null)
                k.add(key);
            return k;
        }

        private unsafe void add(object o)
        {
            if (o == null)
                return;
            if (o is string s)
            {
                fixed (char* p = s)
                    NativeModule.DataKeyAddString(m_pKey, p);
            }
            else if (o is Ename e)
            {
                long* en = stackalloc long[2];
                en[0] = e.Low;
                en[1] = e.High;
                NativeModule.DataKeyAddEname(m_pKey, en);
            }
            else if (o is double || o is float || o is decimal)
                NativeModule.DataKeyAddReal(m_pKey, Convert.ToDouble(o));
            else if (o is int || o is long || o is short || o is uint || o is byte || o is Enum)
                NativeModule.DataKeyAddLong(m_pKey, Convert.ToInt64(o));
            else if (o is IEnumerable list)
            {
                foreach (object x in list)
                    add(x);
            }
            else
                add(Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
