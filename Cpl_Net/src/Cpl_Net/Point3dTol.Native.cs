namespace Cpl_Net
{
    public partial class Point3dTol
    {
        /// <summary>
        /// Frees the native tolerance; the field is nulled so a second release does nothing.
        /// </summary>
        private unsafe void releaseNative()
        {
            if (_tol != null)
                Module1.delete((void*)_tol);
            _tol = null;
        }
    }
}
