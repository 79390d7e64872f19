namespace Cpl_Net
{
    public partial class MatMgr
    {
        /// <summary>
        /// Runs the native destructor, frees the memory and clears the field.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (m_pMgr != null)
            {
                NativeModule.MatMgrDestruct(m_pMgr);
                Module1.delete((void*)m_pMgr);
            }
            m_pMgr = null;
        }

        //! Get matTxt from res strings array in a language (null or "-1": the current one).
        public unsafe DataItem matTxt(string[] res, string lang)
        {
            CCplDataItem* memory = (CCplDataItem*)NativeModule.Allocate(64);

            fixed (char* l = lang)
                return new DataItem(NativeModule.MatMgrMatTxt(m_pMgr, res, l, memory));
        }
    }
}
