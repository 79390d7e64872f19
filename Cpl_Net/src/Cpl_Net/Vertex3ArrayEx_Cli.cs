/*
 * Wraps a native list of Vertex2ArrayEx entries held as an IntPtr. The constructors create it
 * either empty or from another wrapper's native list. Mutating calls forward to CplCs and return
 * this, so calls can be chained. Reads turn a native entry into a managed Vertex2ArrayEx through
 * toManaged. Dispose and the finalizer both end in dtor.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cpl_Net
{
    public partial class Vertex3ArrayEx : IDisposable
    {
        /// <summary>
        /// Prints a length header and each nested list on its own indented line; len() is evaluated
        /// again on every pass of the loop.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            int numTotal = this.len();
            sb.Append("([len=" + numTotal + "]");
            for (int i = 0; i < len(); i++)
            {
                sb.Append("\n      " + this.getVertex2ArrayEx(i));
            }
            sb.Append("\n)");
            return sb.ToString();
        }

        /// <summary>
        /// other must be non-null, since its handle is read without a check.
        /// </summary>
        public unsafe Vertex3ArrayEx(Vertex3ArrayEx other)
        {
            m_pRegl = CplCs.Vertex3ArrayEx_new(other.m_pRegl);
        }

        public unsafe Vertex3ArrayEx()
        {
            m_pRegl = CplCs.Vertex3ArrayEx_new();
        }

        ~Vertex3ArrayEx()
        {
            dtor();
        }

        /// <summary>
        /// Sets the native logical length; the unsigned n rules out negative sizes.
        /// </summary>
        public unsafe Vertex3ArrayEx setLogicalLength(uint n)
        {
            CplCs.Vertex3ArrayEx_setLogicalLength(m_pRegl, n);
            return this;
        }

        /// <summary>
        /// Builds a managed Vertex2ArrayEx from the native entry at index n.
        /// </summary>
        public unsafe Vertex2ArrayEx getVertex2ArrayEx(int n)
        {
            Vertex2ArrayEx val = null;
            CplCs.toManaged(ref val, CplCs.Vertex3ArrayEx_at(m_pRegl, n));
            return val;
        }

        /// <summary>
        /// Appends every entry of regl through one native call rather than element by element.
        /// </summary>
        public unsafe Vertex3ArrayEx append(Vertex3ArrayEx regl)
        {
            CplCs.Vertex3ArrayEx_appendArray(m_pRegl, regl.m_pRegl);
            return this;
        }

        public unsafe Vertex3ArrayEx append(Vertex2ArrayEx vll)
        {
            CplCs.Vertex3ArrayEx_append(m_pRegl, vll.data());
            return this;
        }

        public unsafe int len()
        {
            return (int)CplCs.Vertex3ArrayEx_len(m_pRegl);
        }

        /// <summary>
        /// Assigns into the entry already at i instead of inserting, so the list length stays the
        /// same.
        /// </summary>
        public unsafe Vertex3ArrayEx setVertex2ArrayExAt(int i, Vertex2ArrayEx vll)
        {
            CplCs.Vertex2ArrayEx_operatorAssign(CplCs.Vertex3ArrayEx_at(m_pRegl, i), vll.data());
            return this;
        }

        /// <summary>
        /// Returns the raw handle, which stays owned by this wrapper.
        /// </summary>
        public unsafe IntPtr op_Implicit()
        {
            return m_pRegl;
        }
        #region IDisposable Members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                dtor();
            else
            {
                dtor();
            }

        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion

        private IntPtr m_pRegl;
    }
}
