/*
 * Wraps a native list of VertexArrayEx entries held as an IntPtr. The constructors allocate it
 * either empty or from another wrapper's native list. Mutators call a native routine and return
 * this, so calls can be chained. Element reads turn the native entry into a managed VertexArrayEx
 * through toManaged. Dispose and the finalizer both call dtor.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cpl_Net
{
    public partial class Vertex2ArrayEx : IDisposable
    {
        /// <summary>
        /// Prints a length header, then each entry indented on its own line; len() is queried again
        /// on every pass of the loop.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            int numTotal = this.len();
            sb.Append("([len=" + numTotal + "]");
            for (int i = 0; i < len(); i++)
            {
                sb.Append("\n    " + this.getVertexArrayEx(i));
            }
            sb.Append("\n)");
            return sb.ToString();
        }

        /// <summary>
        /// other must be non-null, because its handle is read directly and handed to the native
        /// constructor.
        /// </summary>
        public unsafe Vertex2ArrayEx(Vertex2ArrayEx other)
        {
            IntPtr pOther = other.m_pVll;
            m_pVll = CplCs.Vertex2ArrayEx_new(pOther);
        }

        public unsafe Vertex2ArrayEx()
        {
            m_pVll = CplCs.Vertex2ArrayEx_new();
        }

        ~Vertex2ArrayEx()
        {
            dtor();
        }

        /// <summary>
        /// Sets the native logical length to n; because n is unsigned, a negative size cannot be
        /// passed.
        /// </summary>
        public unsafe Vertex2ArrayEx setLogicalLength(uint n)
        {
           CplCs.Vertex2ArrayEx_setLogicalLength(m_pVll, n);
           return this;
        }

        /// <summary>
        /// Returns a managed object that toManaged builds from the native entry at index n.
        /// </summary>
        public unsafe VertexArrayEx getVertexArrayEx(int n)
        {
            VertexArrayEx val = null;
            CplCs.toManaged(ref val, CplCs.Vertex2ArrayEx_at(m_pVll, n));
            return val;
        }

        /// <summary>
        /// Appends all entries of vll to this list through one native call.
        /// </summary>
        public unsafe Vertex2ArrayEx append(Vertex2ArrayEx vll)
        {
            CplCs.Vertex2ArrayEx_appendArray(m_pVll, vll.m_pVll);
            return this;
        }

        public unsafe Vertex2ArrayEx append(VertexArrayEx vl)
        {
            CplCs.Vertex2ArrayEx_append(m_pVll, vl.data());
            return this;
        }

        /// <summary>
        /// The native length is cast to int.
        /// </summary>
        public unsafe int len()
        {
            return (int)CplCs.Vertex2ArrayEx_len(m_pVll);
        }

        /// <summary>
        /// Writes over the entry already at i through the native assignment rather than inserting,
        /// so the list does not grow.
        /// </summary>
        public unsafe Vertex2ArrayEx setVertexArrayExAt(int i, VertexArrayEx vl)
        {
            CplCs.VertexArrayEx_operatorAssign(CplCs.Vertex2ArrayEx_at(m_pVll, i), vl.data());
            return this;
        }

        public unsafe  IntPtr data()
        {
            return m_pVll;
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

        private IntPtr m_pVll;

    }
}
