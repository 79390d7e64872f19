namespace Cpl_Net
{
    public partial class LayerProp
    {
        /// <summary>
        /// Runs the native destructor, frees the memory and clears the field.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (m_pLprop != null)
            {
                NativeModule.LayerPropDestruct(m_pLprop);
                Module1.delete((void*)m_pLprop);
            }
            m_pLprop = null;
        }
    }

    public partial class LayerMgr
    {
        /// <summary>
        /// Runs the native destructor, frees the memory and clears the field.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (m_pMgr != null)
            {
                NativeModule.LayerMgrDestruct(m_pMgr);
                Module1.delete((void*)m_pMgr);
            }
            m_pMgr = null;
        }
    }
}
