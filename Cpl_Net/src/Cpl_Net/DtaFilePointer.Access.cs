using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class DtaFilePointer
    {
        /// <summary>
        /// Opens the data of an item itself at path; writes go into the item. When the native open
        /// fails the memory is freed and m_pFilePtr stays null.
        /// </summary>
        public unsafe DtaFilePointer(DataItem d, object path, int flag)
        {
            CCplDtaFilePointer* memory = (CCplDtaFilePointer*)Module1.@new(16ul);

            using (DataKey k = DataKey.from(path))
            {
                if (NativeModule.DtaFilePointerOpenItem(memory, d.data(), k.data(), flag))
                    m_pFilePtr = memory;
                else
                    Module1.delete((void*)memory);
            }
        }

        /// <summary>
        /// Opens the library object named str at path.
        /// </summary>
        public unsafe DtaFilePointer(string str, object path, int flag)
        {
            m_pFilePtr = openNative(DtaType.kLib, flag, str, path);
        }

        /// <summary>
        /// Opens the data of the entity e at path.
        /// </summary>
        public unsafe DtaFilePointer(Ename e, object path, int flag)
        {
            m_pFilePtr = openNative(DtaType.kEntity, flag, e, path);
        }

        /// <summary>
        /// Allocates and opens a native file pointer; null (memory freed) when the open fails.
        /// </summary>
        private static unsafe CCplDtaFilePointer* openNative(DtaType type, int flag, object key, object path)
        {
            CCplDtaFilePointer* memory = (CCplDtaFilePointer*)Module1.@new(16ul);

            using (DataKey k = DataKey.from(key))
            using (DataKey p = DataKey.from(path))
            {
                if (NativeModule.DtaFilePointerOpen(memory, (int)type, flag, k.data(), p.data()))
                    return memory;
            }
            Module1.delete((void*)memory);
            return null;
        }

        /// <summary>
        /// Opens data of the given type. key names the object (an Ename, a name, a key path, or a
        /// DataItem whose own data is opened); for kCfg it is the path in the settings. path is the
        /// place inside the object's data. Returns null when nothing could be opened, e.g. a missing
        /// object opened for reading only, or an entity name whose Low part is zero.
        /// </summary>
        public static unsafe DtaFilePointer open(DtaType type, int flag, object key, object path)
        {
            DataItem d = key as DataItem;
            Ename e = key as Ename;

            if (d != null)
                return lobjOpen(d, path, flag);
            if (e != null && e.Low == 0)
                return null;

            CCplDtaFilePointer* p = openNative(type, flag, key, path);
            return p != null ? new DtaFilePointer(p) : null;
        }

        /// <summary>
        /// Disposes the pointer and sets the reference to null; a null reference is left as it is.
        /// </summary>
        public static void close(ref DtaFilePointer p)
        {
            if (p != null)
                p.Dispose();
            p = null;
        }

        /// <summary>
        /// Opens the library object of this pointer at key, for writing where write is set, else
        /// for reading. Returns null when there is none; the caller closes the result.
        /// </summary>
        public unsafe DtaFilePointer lobjGet(object key, [MarshalAs(UnmanagedType.U1)] bool write)
        {
            CCplDtaFilePointer* memory = (CCplDtaFilePointer*)Module1.@new(16ul);

            using (DataKey k = DataKey.from(key))
            {
                if (NativeModule.DtaFilePointerLobj(m_pFilePtr, memory, k.data(), write ? kReadWrite : kRead))
                    return new DtaFilePointer(memory);
            }
            Module1.delete((void*)memory);
            return null;
        }

        /// <summary>
        /// An item sharing the data this pointer addresses, or null; disposing it leaves the data.
        /// </summary>
        private unsafe DataItem item([MarshalAs(UnmanagedType.U1)] bool write)
        {
            CCplDataItem* memory = (CCplDataItem*)Module1.@new(64ul);
            CCplDataItem* p = NativeModule.DtaFilePointerItem(m_pFilePtr, memory, write);

            if (p == null)
            {
                Module1.delete((void*)memory);
                return null;
            }
            return new DataItem(p);
        }

        //! A copy of the data at key, or null where there is none.
        public DataItem get(object key)
        {
            using (DataItem d = item(false))
                return d != null ? d.get(key) : null;
        }

        /// <summary>
        /// Typed gets: true and val set where key holds a value of the type; otherwise false with
        /// val unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref int val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref double val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref string val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref bool val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref string[] val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref int[] val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool get(object key, ref double[] val)
        {
            using (DataItem d = item(false))
                return d != null && d.get(key, ref val);
        }

        /// <summary>
        /// The names of the directory at key; false, keyLst unchanged, where key holds no directory.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool dir(object key, ref object[] keyLst)
        {
            using (DataItem d = item(false))
                return d != null && d.dir(key, ref keyLst);
        }

        /// <summary>
        /// Sets the value at key (null removes it); false when the pointer is not open for writing.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool set(object key, object val)
        {
            using (DataItem d = item(true))
                return d != null && d.set(key, val);
        }
    }
}
