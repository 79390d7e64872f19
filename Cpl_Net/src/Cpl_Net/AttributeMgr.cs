/*
 * Wraps a native attribute manager held in _pData and forwards each att_, init and gen_ method to
 * a Module1 function, with that pointer as the first argument. Methods that take DataItem or
 * DtaFilePointer arguments do nothing when an argument is null. Otherwise they pass the native
 * pointer that each wrapper returns from data(). Disposal goes through the virtual Dispose(bool),
 * which calls bft.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class AttributeMgr : System.IDisposable
    {
        private unsafe CCplAttributeMgr* _pData;

        public unsafe void att_reset()
        {
            Module1.aqw(_pData);
        }

        public unsafe void att_clear()
        {
            Module1.aqv(_pData, 0L);
        }

        public unsafe void att_scale(ref DataItem pGen, lUnit from_unit, lUnit to_unit)
        {
            // pGen is passed by ref but never reassigned; only the local copy is null-checked and
            // its native pointer passed on, with both units cast to Cpl.lUnit for aqu.
            DataItem gen = pGen;

            if (gen != null) {
                Module1.aqu(_pData, gen.data(), (Cpl.lUnit)from_unit, (Cpl.lUnit)to_unit);
            }
        }

        public unsafe void init()
        {
            Module1.aqt(_pData);
        }

        public unsafe DataItem gen_from_cfg([MarshalAs(UnmanagedType.U1)] bool is_geom)
        {
            // The aqq result is wrapped in a new DataItem without any check, so this method itself
            // never returns null.
            return new DataItem(Module1.aqq(_pData, is_geom));
        }

        public unsafe void gen_to_cfg(DataItem gen, [MarshalAs(UnmanagedType.U1)] bool is_geom)
        {
            if (gen != null) {
                Module1.aqp(_pData, gen.data(), is_geom);
            }
        }

        public unsafe void gen_from_obj(DtaFilePointer obj)
        {
            if (obj != null) {
                Module1.aqo(_pData, obj.data());
            }
        }

        public unsafe void gen_to_obj(DataItem gen, DtaFilePointer obj)
        {
            if (gen != null && obj != null) {
                Module1.aqn(_pData, gen.data(), obj.data());
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            bft();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
