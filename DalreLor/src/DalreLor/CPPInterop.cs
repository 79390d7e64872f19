/*
 * Managed wrappers around native objects: a data file pointer, a solid and an attribute manager,
 * each holding one raw pointer. Parameterless constructors allocate native memory from CrtHeap and
 * construct in place, freeing it if construction throws. In DtaFilePointer and Solid, Dispose runs
 * the native destructor, frees the memory and nulls the pointer. DtaFilePointer adds open and
 * lobjOpen factories that return null when nothing was opened, typed get overloads, and lobj
 * readers and writers that either use lobj(0) directly or work through a temporary pointer from
 * lobjGet(null, false) that is closed afterwards.
 */
using System;


namespace DalreLor
{
    public unsafe partial class DtaFilePointer : IDisposable
    {
        /// <summary>
        /// Open-mode flags set in the static constructor: kReadWrite (3) is kRead (1) OR kWrite
        /// (2); the lobjOpen overloads without a flag pass 3 directly.
        /// </summary>
        public static int kRead;
        public static int kWrite;
        public static int kReadWrite;

        /// <summary>
        /// Native object that this wrapper destroys and frees on Dispose; it is null after Dispose
        /// or when allocation yielded null.
        /// </summary>
        private CBravatecDtaFilePointer* m_pFilePtr;

        //static constructor initializes class variables
        static DtaFilePointer()
        {
            kRead = 1;
            kWrite = 2;
            kReadWrite = 3;
        }

        /// <summary>
        /// Wraps an existing pointer without copying it; Dispose will destroy and free it, so the
        /// caller must not free it as well.
        /// </summary>
        public DtaFilePointer(CBravatecDtaFilePointer* pFilePtr)
        {
            m_pFilePtr = pFilePtr;
        }

        public DtaFilePointer()
        {
            // Allocates the 8-byte native object; if the constructor call throws, constructed
            // stays false and the finally returns the memory, and if allocation yields null the
            // wrapper just holds null.
            CBravatecDtaFilePointer* pMem = (CBravatecDtaFilePointer*)CrtHeap.New(8u);
            bool constructed = false;
            try
            {
                m_pFilePtr = pMem != null ? pMem->CBravatecDtaFilePointer_ctor() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    CrtHeap.Delete(pMem);
            }
        }
        /// <summary>
        /// Replaces the held pointer without destroying the previous one; the new pointer is the
        /// one freed on Dispose.
        /// </summary>
        public void setData(CBravatecDtaFilePointer* pFilePtr)
        {
            m_pFilePtr = pFilePtr;
        }

        private void ADestructor()
        {
            // The field is set to null at the end, so a second Dispose finds null and does
            // nothing.
            CBravatecDtaFilePointer* pFilePtr = m_pFilePtr;
            if (pFilePtr != null)
            {
                pFilePtr->CBravatecDtaFilePointer_dtor();
                CrtHeap.Delete(pFilePtr);
            }
            m_pFilePtr = null;
        }

        public static DtaFilePointer open(DtaType type, int flag, object def)
        {
            // Forwards to the four-argument open with null for the missing arguments.
            return open(type, flag, def, null);
        }

        public static DtaFilePointer open(DtaType type, int flag)
        {
            return open(type, flag, null, null);
        }

        /// <summary>
        /// A null item is rejected before anything is constructed; a wrapper whose native pointer
        /// came out null is dropped and null is returned, so callers test only for null.
        /// </summary>
        public static DtaFilePointer lobjOpen(DataItem d, object path, int flag)
        {
            if (d == null)
                return null;

            DtaFilePointer filePtr = new DtaFilePointer(d, path, flag);
            if (filePtr.m_pFilePtr == null)
                return null;
            return filePtr;
        }

        public static DtaFilePointer lobjOpen(string str, object path, int flag)
        {
            if (string.IsNullOrEmpty(str))
                return null;

            DtaFilePointer filePtr = new DtaFilePointer(str, path, flag);
            if (filePtr.m_pFilePtr == null)
                return null;
            return filePtr;
        }

        public static DtaFilePointer lobjOpen(Ename e, object path, int flag)
        {
            // An Ename whose e0 is 0 is treated as empty and opens nothing.
            if (e == null || e.e0 == 0)
                return null;

            DtaFilePointer filePtr = new DtaFilePointer(e, path, flag);
            if (filePtr.m_pFilePtr == null)
                return null;
            return filePtr;
        }

        /// <summary>
        /// Overloads without a flag open with 3, the read-write mode, and overloads without a path
        /// pass null.
        /// </summary>
        public static DtaFilePointer lobjOpen(DataItem d, object path)
        {
            return lobjOpen(d, path, 3);
        }

        public static DtaFilePointer lobjOpen(string str, object path)
        {
            return lobjOpen(str, path, 3);
        }

        public static DtaFilePointer lobjOpen(Ename e, object path)
        {
            return lobjOpen(e, path, 3);
        }

        public static DtaFilePointer lobjOpen(DataItem d)
        {
            return lobjOpen(d, null, 3);
        }

        public static DtaFilePointer lobjOpen(string str)
        {
            return lobjOpen(str, null, 3);
        }

        public static DtaFilePointer lobjOpen(Ename e)
        {
            return lobjOpen(e, null, 3);
        }

        public bool get(object key, ref DataItem val)
        {
            // Returns false and leaves val unchanged when the key yields null; only a found item
            // overwrites it.
            DataItem item = get(key);
            bool found = item != null;
            if (found)
                val = item;
            return found;
        }

        /// <summary>
        /// Reads through the non-nullable overload into a local, so a miss leaves val as it was.
        /// Example: val is null and the key is absent, so the method returns false and val stays
        /// null.
        /// </summary>
        public bool get(object key, ref int? val)
        {
            int value = 0;
            bool found = get(key, ref value);
            if (found)
                val = value;
            return found;
        }

        public bool get(object key, ref double? val)
        {
            double value = 0d;
            bool found = get(key, ref value);
            if (found)
                val = value;
            return found;
        }

        public bool lobjGet(object key, ref DataItem val)
        {
            // Precondition: m_pFilePtr is not null, because it is dereferenced here. When lobj(0)
            // exists and is loaded, the read goes to this pointer; otherwise a separate pointer
            // from lobjGet(null, false) serves one read and is closed, and if that pointer is null
            // the method returns false.
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            // Closed right after the read so the temporary pointer never outlives the call; the
            // result is already saved.
            close(ref lobjPtr);
            return result;
        }

        public bool lobjGet(object key, ref string[] val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            close(ref lobjPtr);
            return result;
        }

        public bool lobjGet(object key, ref int[] val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            close(ref lobjPtr);
            return result;
        }

        public bool lobjGet(object key, ref double[] val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            close(ref lobjPtr);
            return result;
        }

        public bool lobjGet(object key, ref string val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            close(ref lobjPtr);
            return result;
        }

        public bool lobjGet(object key, ref bool val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            close(ref lobjPtr);
            return result;
        }

        public bool lobjGet(object key, ref int? val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            close(ref lobjPtr);
            return result;
        }

        public bool lobjGet(object key, ref int val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            close(ref lobjPtr);
            return result;
        }

        public bool lobjGet(object key, ref double? val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            close(ref lobjPtr);
            return result;
        }

        public bool lobjGet(object key, ref double val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return get(key, ref val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.get(key, ref val);
            close(ref lobjPtr);
            return result;
        }

        /// <summary>
        /// Follows the same route as the lobjGet readers, listing the keys under key into keyLst.
        /// </summary>
        public bool lobjDir(object key, ref object[] keyLst)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return dir(key, ref keyLst);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.dir(key, ref keyLst);
            close(ref lobjPtr);
            return result;
        }

        /// <summary>
        /// Same route for writing: the value goes into this pointer when lobj(0) is loaded,
        /// otherwise into a temporary pointer that is closed right after.
        /// </summary>
        public bool lobjSet(object key, object val)
        {
            if (m_pFilePtr->lobj(0) != null && m_pFilePtr->lobj(0)->isLoaded())
                return set(key, val);

            DtaFilePointer lobjPtr = lobjGet(null, false);
            if (lobjPtr == null)
                return false;
            bool result = lobjPtr.set(key, val);
            close(ref lobjPtr);
            return result;
        }

        /// <summary>
        /// Exposes the raw pointer without giving up ownership; it becomes invalid after Dispose.
        /// </summary>
        public CBravatecDtaFilePointer* data()
        {
            return m_pFilePtr;
        }

        public override string ToString()
        {
            if (m_pFilePtr == null)
                return "m_pFilePtr ist NULL";
            // Text of the item read with a null key.
            return get(null).ToString();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // disposing is ignored, and native memory is released the same way on both paths.
            ADestructor();
        }

        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to finalize this object, since its native memory is already
            // released.
            GC.SuppressFinalize(this);
        }
    }

    
    
    public class AppPtr
    {
        public AppPtr()
        {
        }
    }

    public unsafe partial class Solid : IDisposable
    {
        /// <summary>
        /// Native solid, owned by this wrapper and released by ADestructor.
        /// </summary>
        private CBravatec_Solid* m_pSolid;

        //*************************************************************************************
        //
        //
        //          CConstructors  & dtor's
        //
        //
        //*************************************************************************************

        public Solid()
        {
            // Same allocate-and-construct guard as DtaFilePointer, with 88 bytes.
            CBravatec_Solid* pMem = (CBravatec_Solid*)CrtHeap.New(88u);
            bool constructed = false;
            try
            {
                m_pSolid = pMem != null ? pMem->CBravatec_Solid_ctor() : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    CrtHeap.Delete(pMem);
            }
        }

        //*************************************************************************************
        //
        //
        //          C  Metoden
        //
        //
        //*************************************************************************************

        public bool extrude(Vertex2Array reg, double height)
        {
            // Forwards with 0 as the third argument.
            return extrude(reg, height, 0);
        }
        
        public CBravatec_Solid* data()
        {
            return m_pSolid;
        }
        //*************************************************************************************
        //
        //
        //              internals
        //
        //
        //*************************************************************************************
        private void ADestructor()
        {
            //pointer is only freed if called by the user
            if (m_pSolid != null)
            {
                m_pSolid->CBravatec_Solid_dtor();
                // The destructor runs before the memory goes back to CrtHeap; the reverse order
                // would run it on freed memory.
                CrtHeap.Delete(m_pSolid);
            }

            m_pSolid = null;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            ADestructor();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public partial class AttributeMgr : IDisposable
    {
        /// <summary>
        /// Starts null, and every forwarding method dereferences it, so it must be set before any
        /// of them is called.
        /// </summary>
        unsafe private CBravatecAttributeMgr* _pData = null;

        public unsafe void att_reset()
        {
            _pData->att_reset();
        }

        public unsafe void att_clear()
        {
            _pData->att_clear(false);
        }

        public unsafe void att_scale(ref DataItem pGen, lUnit from_unit, lUnit to_unit)
        {
            // pGen is only read here, never reassigned, despite the ref, and a null item is
            // skipped. The units cross over by their integer values, for example kUnitsMillimeters
            // as 4.
            DataItem item = pGen;

            if (item != null)
            {
                _pData->att_scale(item.data(),(Bravatec.lUnit)from_unit,(Bravatec.lUnit)to_unit);
            }
        }

        public unsafe void init()
        {
            _pData->init();
        }

        public unsafe DataItem gen_from_cfg(bool is_geom)
        {
            // Wraps the native pointer returned by genFromCfg in a new DataItem on each call.
            return new DataItem(_pData->genFromCfg(is_geom));
        }

        public unsafe void gen_to_cfg(DataItem gen, bool is_geom)
        {
            // A null argument makes these forwarding calls do nothing, with no error.
            if (gen != null)
            {
                _pData->gen_to_cfg(gen.data(),is_geom);
            }
        }

        public unsafe void gen_from_obj(DtaFilePointer obj)
        {
            if (obj != null)
            {
                _pData->gen_from_obj(obj.data());
            }
        }

        public unsafe void gen_to_obj(DataItem gen, DtaFilePointer obj)
        {
            if (gen != null && obj != null)
            {
                _pData->gen_to_obj(gen.data(),obj.data());
            }
        }


        public override unsafe string ToString()
        {
            // Builds a 24-byte native key from the manager's undefined key, using the same
            // allocate-and-construct guard as the constructors; the text comes from looking that
            // key up through Main.cfgGet, and if allocation yields null the key passed on is null.
            CBravatecDataKey* pMem = (CBravatecDataKey*)CrtHeap.New(24u);
            CBravatecDataKey* key;
            bool constructed = false;
            try
            {
                key = pMem != null ? pMem->CBravatecDataKey_ctor(_pData->get_undef_key()) : null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    CrtHeap.Delete(pMem);
            }
            return Main.cfgGet(new DataKey(key)).ToString();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Release goes through ADestructor whether or not disposing is true.
            ADestructor();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

}
