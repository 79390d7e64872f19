/*
 * Wraps a native 3D matrix pointer. invert and setToIdentity change this matrix in place and
 * return it for chaining, while multiply copies this matrix first and multiplies the copy, so
 * neither operand changes. Both Dispose paths call releaseNative.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Cpl_Net
{
    public partial class Matrix3d : IDisposable
    {
        /// <summary>
        /// All callers share this one instance, so the in-place invert or setToIdentity would
        /// change it for everyone; multiply leaves it untouched.
        /// </summary>
        public static Matrix3d kIdentity = new Matrix3d();

        private unsafe CCplMatrix3d* m_pMtx;

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public unsafe Matrix3d invert()
        {
            cpl_matrix3d_invert(this.m_pMtx);
            return this;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public unsafe Matrix3d setToIdentity()
        {
            cpl_matrix3d_setToIdentity(this.m_pMtx);
            return this;
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public unsafe Matrix3d multiply(Matrix3d other)
        {
            // The copy is the one passed to the native multiply, so this matrix and other keep
            // their values.
            Matrix3d m = new Matrix3d(this);
            cpl_matrix3d_multiply(m.m_pMtx, other.m_pMtx);
            return m;
        }

        [SpecialName]
        public unsafe CCplMatrix3d* op_Implicit()
        {
            // Returns the same raw pointer as NativePointer, without copying the matrix.
            return this.m_pMtx;
        }

        public unsafe CCplMatrix3d* NativePointer()
        {
            return m_pMtx;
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
