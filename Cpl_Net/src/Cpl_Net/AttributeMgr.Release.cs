namespace Cpl_Net
{
    public partial class AttributeMgr
    {
        /// <summary>
        /// Runs the native destructor, frees the memory and clears the handle, so a second Dispose
        /// does nothing.
        /// </summary>
        private unsafe void bft()
        {
            if (_pData != null)
            {
                NativeModule.AttributeMgrDestruct(_pData);
                Module1.delete((void*)_pData);
            }
            _pData = null;
        }
    }
}
