using System;

namespace Cpl_Net
{
    public partial class HatchProp
    {
        //! Constructor: pattern name \p mode, angle \p ang, spacing \p space, crossed if \p dbl
        public unsafe HatchProp(string mode, double ang, double space, bool dbl)
        {
            m_pHatch = CplCs.CplHatchProp_new(mode, ang, space, dbl);
        }

        /// <summary>
        /// Deletes the native properties once and clears the handle, so a second call does nothing.
        /// </summary>
        private unsafe void dtor()
        {
            if (m_pHatch != IntPtr.Zero)
                CplCs.CplHatchProp_delete(m_pHatch);
            m_pHatch = IntPtr.Zero;
        }
    }
}
