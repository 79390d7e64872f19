/*
 * Holds a native hatch-property handle as a raw IntPtr, which the constructor allocates and reset
 * passes to CplHatchProp_reset.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cpl_Net
{
    public partial class HatchProp : IDisposable
    {
        public unsafe  HatchProp()
        {
            m_pHatch = CplCs.CplHatchProp_new();
        }

        public unsafe void reset()
        {
            CplCs.CplHatchProp_reset(m_pHatch);
        }

        #region IDisposable Members
        /// <summary>
        /// Only Dispose(true) reaches dtor; when disposing is false, nothing is released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                dtor();

        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        private IntPtr m_pHatch;
    }
}
