/*
 * Owns a native tolerance pointer. reset, Dispose and Dispose(bool) all call releaseNative, but
 * only Dispose also suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;

namespace Cpl_Net
{
    public partial class Point3dTol : IDisposable
    {
        private unsafe CCplPoint3dTol* _tol;

        public void reset()
        {
            releaseNative();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            releaseNative();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
