using System;

namespace Cpl_Net
{
    public partial class Vertex2ArrayEx
    {
        /// <summary>
        /// Deletes the native array once and clears the handle, so a second call does nothing.
        /// </summary>
        private unsafe void dtor()
        {
            if (m_pVll != IntPtr.Zero)
                CplCs.Vertex2ArrayEx_delete(m_pVll);
            m_pVll = IntPtr.Zero;
        }
    }
}
