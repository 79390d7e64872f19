using System;

namespace Cpl_Net
{
    public partial class Vertex3ArrayEx
    {
        /// <summary>
        /// Deletes the native array once and clears the handle, so a second call does nothing.
        /// </summary>
        private unsafe void dtor()
        {
            if (m_pRegl != IntPtr.Zero)
                CplCs.Vertex3ArrayEx_delete(m_pRegl);
            m_pRegl = IntPtr.Zero;
        }
    }
}
