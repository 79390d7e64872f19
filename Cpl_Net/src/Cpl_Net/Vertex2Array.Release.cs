namespace Cpl_Net
{
    public partial class Vertex2Array
    {
        /// <summary>
        /// Destructor, then delete; the field is nulled so a second release does nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (m_pVll != null) {
                NativeRecord24Dc.Destroy(m_pVll);
                Module1.delete((void*)m_pVll);
            }
            m_pVll = null;
        }
    }
}
