/*
 * Wraps a native CplDtaFilePointer handle held in m_pFilePtr, which this object deletes through
 * dtor from either Dispose or the finalizer. The static open and lobjOpen overloads fill in
 * default arguments, and lobjOpen returns null instead of a wrapper whose handle is null. The get
 * overloads read a keyed value and leave the caller's variable untouched when the read fails. The
 * lobjGet, lobjDir and lobjSet methods send each call one of two ways. If the current OPD reports
 * it is underway, the call goes straight to this pointer. Otherwise it goes to a second pointer,
 * fetched with lobjGet(null, false) and closed again before returning.
 */
using System;

namespace Cpl_Net
{
    public partial class DtaFilePointer : IDisposable
    {
        // State flags
        public static int kRead = 1;
        public static int kWrite = 2;
        /// <summary>
        /// kReadWrite is 1 | 2 = 3, and every lobjOpen overload that takes no flag passes it.
        /// </summary>
        public static int kReadWrite = (kRead | kWrite);


        /// <summary>
        /// Takes the given handle as is, so disposing this wrapper later deletes that same handle
        /// through dtor.
        /// </summary>
        public unsafe DtaFilePointer(CplDtaFilePointer pFilePtr)
        {
            setData(pFilePtr);
        }

        /// <summary>
        /// Allocates a fresh native file pointer, which this wrapper then deletes in dtor.
        /// </summary>
        public unsafe DtaFilePointer()
        {
            m_pFilePtr = CplCs.CplDtaFilePointer_new();
        }

        /// <summary>
        /// Replaces the held handle; the previously held one is not deleted by this call.
        /// </summary>
        public unsafe void setData(CplDtaFilePointer pFilePtr)
        {
            m_pFilePtr = pFilePtr;
        }

        #region IDisposable Members
        /// <summary>
        /// Both branches do the same work, so dtor runs whether disposing is true or false.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                dtor();
            }
            else
            {
                dtor();
            }

        }
        /// <summary>
        /// Deletes the native handle now and suppresses the finalizer, which would otherwise call
        /// dtor again on a field that is already null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// Runs only if Dispose was never called, and then deletes the handle on the finalizer
        /// thread.
        /// </summary>
        ~DtaFilePointer()
        {
            dtor();
        }
        /// <summary>
        /// Setting the field to null after __delete__ turns any later call into a no-op, so Dispose
        /// followed by finalization cannot delete the same handle twice.
        /// </summary>
        private void dtor()
        {
            CplDtaFilePointer pOld = m_pFilePtr;
            if (pOld != null)
                pOld.__delete__(1);
            m_pFilePtr = null;
        }

        /// <summary>
        /// Forwards to the four-argument open with null as the last argument; the overload below
        /// also passes null for def.
        /// </summary>
        public static DtaFilePointer open(DtaType type, int flag, System.Object def)
        {
            return open(type, flag, def, null);
        }
        public static DtaFilePointer open(DtaType type, int flag)
        {
            return open(type, flag, null, null);
        }
        /// <summary>
        /// A null item yields null before anything is constructed. After construction, a wrapper
        /// whose data() is null is dropped and null is returned, so a non-null result holds a
        /// handle.
        /// </summary>
        public static DtaFilePointer lobjOpen(DataItem d, System.Object path, int flag)
        {
            if (d == null)
                return null;

            DtaFilePointer f = new DtaFilePointer(d, path, flag);
            if ( f.data() == null )
                return null;

            return f;
        }
        /// <summary>
        /// Null and empty strings are rejected before construction, in the same way as a null
        /// DataItem.
        /// </summary>
        public static DtaFilePointer lobjOpen(string str, System.Object path, int flag)
        {
            if (String.IsNullOrEmpty(str))
                return null;

            DtaFilePointer f = new DtaFilePointer(str, path, flag);
            if (f.data() == null)
                return null;

            return f;
        }
        /// <summary>
        /// An Ename that is null, or whose e0 equals 0, yields null before construction.
        /// </summary>
        public static DtaFilePointer lobjOpen(Ename e,System.Object path, int flag)
        {
            if ( e == null || e.e0 == 0 )
                return null;

            DtaFilePointer f = new DtaFilePointer( e, path, flag );
            if ( f.data() == null )
                return  null; 

            return f;
        }
        /// <summary>
        /// The shorter lobjOpen overloads default path to null and flag to kReadWrite, e.g.
        /// lobjOpen("x") is the same as lobjOpen("x", null, 3).
        /// </summary>
        public static DtaFilePointer lobjOpen(DataItem d, System.Object path)
        {
            return lobjOpen(d, path, kReadWrite);
        }

        public static DtaFilePointer lobjOpen(string str, System.Object path)
        {
            return lobjOpen(str, path, kReadWrite);
        }
        public static DtaFilePointer lobjOpen(Ename e, System.Object path)
        {
            return lobjOpen(e, path, kReadWrite);
        }
        public static DtaFilePointer lobjOpen(DataItem d)
        {
            return lobjOpen(d, null, kReadWrite);
        }
        public static DtaFilePointer lobjOpen(string str)
        {
            return lobjOpen(str, null, kReadWrite);
        }
        public static DtaFilePointer lobjOpen(Ename e)
        {
            return lobjOpen(e, null, kReadWrite);
        }

        /// <summary>
        /// Uses the single-argument get and treats a non-null DataItem as success; on a null
        /// result, val keeps whatever the caller passed in.
        /// </summary>
        public bool get(object key, ref DataItem val)
        {
            bool success = false;
            DataItem d = get(key);
            if (d != null)
                success = true;
            else
                success = false;

            if (success)
                val = d;

            return success;
        }

        // Parse-Triol
        public bool get(object key, ref System.Nullable<int> val)
        {
            bool success = false;
            int i = 0;
            success = get(key, ref i);  // C#-Automatismus valid conversion int -> System::Nullable<int> 

            if (success)
            {
                System.Nullable<int> x = i;
                val = x;
            }
            return success;
		}
        /// <summary>
        /// Same scheme through the double overload; a failed read leaves val unchanged rather than
        /// null.
        /// </summary>
        public bool get(object key, ref System.Nullable<double> val)
        {
            bool success = false;
            double d = 0;
            success = get(key, ref d); // C#-Automatismus valid conversion double -> System::Nullable<double> 

            if (success)
            {
                System.Nullable<double> x = d;
                val = x;
            }
            return success;
        }
        // ... end parse triol

        public bool lobjGet(object key, ref DataItem val)
        {
            // While the current OPD is underway, the read goes to this pointer directly. Otherwise
            // a separate pointer is opened with lobjGet(null, false), read and then closed. If it
            // cannot be opened, the result is false and val is untouched. data() is dereferenced
            // without a null check, so this needs a live handle.
            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            // success is captured before close, so closing the secondary pointer cannot change
            // what is returned.
            close(ref pLobj);
            return success;
        }
        /// <summary>
        /// This and the following overloads repeat the same direct-or-secondary routing and differ
        /// only in the type of val.
        /// </summary>
        public bool lobjGet(object key, ref string[] val)
        {
            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            close(ref pLobj);
            return success;
        }
        public bool lobjGet(object key, ref int[] val)
        {
            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            close(ref pLobj);
            return success;
        }
        public bool lobjGet(object key, ref double[] val)
        {
            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            close(ref pLobj);
            return success;
        }
        public bool lobjGet(object key, ref string val) // Parse-Triol
        {

            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false); 
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            close(ref pLobj);
            return success;
        }
        public bool lobjGet(object key, ref bool val)
        {

            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            close(ref pLobj);
            return success;
        }
        public bool lobjGet(object key, ref System.Nullable<int> val) // Parse-Triol
        {

            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            close(ref pLobj);
            return success;
        }
        public bool lobjGet(object key, ref int val) // Parse-Triol
        {

            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            close(ref pLobj);
            return success;
        }
        public bool lobjGet(object key, ref System.Nullable<double> val) // Parse-Triol
        {

            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            close(ref pLobj);
            return success;
        }
        public bool lobjGet(object key, ref double val) // Parse-Triol
        {

            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return get(key, ref val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.get(key, ref val);
            close(ref pLobj);
            return success;
        }
        /// <summary>
        /// Lists the keys under key using the same routing, so keyLst is filled either by this
        /// pointer or by a temporary secondary one.
        /// </summary>
        public bool lobjDir(object key, ref Object[] keyLst)
        {
            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return dir(key, ref keyLst);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;

            bool success = pLobj.dir(key, ref keyLst);
            close(ref pLobj);
            return success;
        }
        /// <summary>
        /// Writes using the same routing. Outside an underway OPD, the value goes to the secondary
        /// pointer, which is closed right after the set.
        /// </summary>
        public bool lobjSet(object key, Object val)
        {
            if (data().current_OPD() != null && data().current_OPD().__isUnderway__())
            {
                return set(key, val);
            }
            DtaFilePointer pLobj = lobjGet(null, false);
            if (pLobj == null)
                return false;


            bool success = pLobj.set(key, val);
            close(ref pLobj);
            return success;
        }

        /// <summary>
        /// Returns the raw handle, which is null once dtor has run; the lobj methods dereference it
        /// directly.
        /// </summary>
        public unsafe CplDtaFilePointer data()
        {
            return m_pFilePtr;
        }

        
         /// <summary>
         /// Prints a fixed message when no handle is held. Otherwise it prints the object returned
         /// by get(null), which must be non-null for this to succeed.
         /// </summary>
         public override string ToString()
        {
            String str;
            if (m_pFilePtr == null)
                str = "m_pFilePtr ist NULL";
            else
                str = get(null).ToString();

            return str;
        }

        /// <summary>
        /// The native handle shared by every method; dtor deletes it and clears it.
        /// </summary>
        private CplDtaFilePointer m_pFilePtr;
    }
}
