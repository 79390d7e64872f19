using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class AttributeMgr
    {
        /// <summary>
        /// A manager for the attributes of an object type (e.g. "REGION"), initialised from the
        /// settings.
        /// </summary>
        public unsafe AttributeMgr(string type)
        {
            CCplAttributeMgr* memory = (CCplAttributeMgr*)Module1.@new(16ul);

            fixed (char* t = type)
                _pData = NativeModule.AttributeMgrConstruct(memory, t);
        }

        /// <summary>
        /// The attributes as an item that shares them; disposing it leaves the attributes.
        /// </summary>
        private unsafe DataItem atts()
        {
            CCplDataItem* memory = (CCplDataItem*)Module1.@new(64ul);
            CCplDataItem* p = NativeModule.AttributeMgrAtts(_pData, memory);

            if (p == null)
            {
                Module1.delete((void*)memory);
                return null;
            }
            return new DataItem(p);
        }

        //! A copy of the attribute name, or null where there is none.
        public DataItem att_get(string name)
        {
            using (DataItem d = atts())
                return d != null ? d.get(name) : null;
        }

        /// <summary>
        /// Typed read of the attribute name (string, int, string[], Ename, lUnit, ...): true and
        /// val set where it holds a value of the type; otherwise false with val as it was.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_get<T>(string name, ref T val)
        {
            using (DataItem d = atts())
                return d != null && d.getAs(name, ref val);
        }

        /// <summary>
        /// Sets the attribute name to a text, number or item (a copy); null removes it. What is
        /// set is kept in the store like any setting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool att_set(string name, object val)
        {
            bool done;
            using (DataItem d = atts())
                done = d != null && d.set(name, val);
            if (done)
                NativeModule.AttributeMgrSave(_pData);
            return done;
        }

        //! Remove the attribute name; false where there is none.
        [return: MarshalAs(UnmanagedType.U1)]
        public bool att_remove(string name)
        {
            return att_set(name, null);
        }
    }
}
