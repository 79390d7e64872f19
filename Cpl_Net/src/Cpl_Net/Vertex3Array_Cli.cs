/*
 * Wraps a native list of Vertex2Array entries held as an IntPtr. The constructors create it empty,
 * holding one given list, or from another instance's native list. Mutators return this so calls
 * can be chained. transformBy applies a matrix to every vertex in place, and getTransformedCopy
 * does the same on a copy. Element reads go through toManaged. Both Dispose and the finalizer call
 * dtor.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cpl_Net
{
    public partial class Vertex3Array : IDisposable
    {
        /// <summary>
        /// Prints a length header and each nested list on its own indented line; len() is queried
        /// again on every pass of the loop.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            int numTotal = this.len();
            sb.Append("([len=" + numTotal + "]");
            for (int i = 0; i < len(); i++)
            {
                sb.Append("\n      " + this.getVertex2Array(i));
            }
            sb.Append("\n)");
            return sb.ToString();
        }

        /// <summary>
        /// Creates an empty native list and appends vll, so the result has length 1.
        /// </summary>
        public unsafe Vertex3Array(Vertex2Array vll)
        {
            m_pRegl = CplCs.Vertex3Array_new();
            CplCs.Vertex3Array_append(m_pRegl, vll.data());
        }

        /// <summary>
        /// other must be non-null, because its handle is read directly.
        /// </summary>
        public unsafe Vertex3Array(Vertex3Array other)
        {
            IntPtr pOther = other.m_pRegl;
            m_pRegl = CplCs.Vertex3Array_new(pOther);
        }

        public unsafe Vertex3Array()
        {
            m_pRegl = CplCs.Vertex3Array_new();
        }

        ~Vertex3Array()
        {
            dtor();
        }

        /// <summary>
        /// Returns the native result as Int32 rather than this. Negative i wraps when cast to uint,
        /// e.g. -1 becomes 4294967295. A plain int argument picks this overload over the uint one.
        /// </summary>
        public unsafe Int32 setLogicalLength(Int32 i)
        {
            return (Int32)CplCs.Vertex3Array_setLogicalLength(m_pRegl, (uint)i);
        }
		
        /// <summary>
        /// The uint overload discards the native result and returns this for chaining.
        /// </summary>
        public unsafe Vertex3Array setLogicalLength(uint n)
        {
            CplCs.Vertex3Array_setLogicalLength(m_pRegl, n);
            return this;
        }
		
        /// <summary>
        /// Calls the native revert on the whole list and returns this.
        /// </summary>
        public unsafe Vertex3Array revert()
        {
            CplCs.Vertex3Array_revert(m_pRegl);
            return this;
        }

        /// <summary>
        /// Walks every vertex of every inner list and transforms it in place with the native
        /// matrix. Both lengths are read again on each pass, and the original coordinates are
        /// overwritten.
        /// </summary>
        public unsafe  Vertex3Array transformBy(Matrix3d mtx)
        {
            UInt32 vlLen = 0;
            // Loop vertex array
            for (vlLen = 0; vlLen < CplCs.Vertex3Array_length(m_pRegl); vlLen++)
            {
                UInt32 vertexLen = 0;
                // Loop vertices
                for (vertexLen = 0; vertexLen < CplCs.Vertex2Array_length(CplCs.Vertex3Array_at(m_pRegl, (Int32)vlLen)); vertexLen++)
                {
                    // Each vertex pointer is taken from the native list itself, so the transform
                    // changes the stored vertex, not a managed copy.
                    CplCs.Vertex_transformBy(CplCs.Vertex2Array_at(CplCs.Vertex3Array_at(m_pRegl, (Int32)vlLen), (Int32)vertexLen), mtx.data());
                }
            }
            return this;
        }

        // Returns a new instance with transformed data
        public unsafe  Vertex3Array getTransformedCopy(Matrix3d mtx)
        {
            // The copy is made first, so the transform lands on the copy and this instance keeps
            // its coordinates.
            Vertex3Array a = new Vertex3Array(this);
            return a.transformBy(mtx);
        }

        /// <summary>
        /// Builds a managed Vertex2Array from the native entry at index n.
        /// </summary>
        public unsafe Vertex2Array getVertex2Array(int n)
        {
            Vertex2Array val = null;
            CplCs.toManaged(ref val, CplCs.Vertex3Array_at(m_pRegl, n));
            return val;
        }
		
        public unsafe Vertex3Array append(Vertex3Array regl)
        {
            CplCs.Vertex3Array_appendArray(m_pRegl, regl.m_pRegl);
            return this;
        }

        public unsafe Vertex3Array append(Vertex2Array vll)
        {
            CplCs.Vertex3Array_append(m_pRegl, vll.data());
            return this;
        }

        public unsafe int len()
        {
            return (int)CplCs.Vertex3Array_length(m_pRegl);
        }

        /// <summary>
        /// i is cast to uint before the native insert, so a negative index wraps to a very large
        /// value.
        /// </summary>
        public unsafe Vertex3Array insertAt(int i, Vertex2Array vll)
        {
            CplCs.Vertex3Array_insertAt(m_pRegl, (uint)i, vll.data());
            return this;
        }

        /// <summary>
        /// Overwrites the entry already at i through the native assignment; the length does not
        /// change.
        /// </summary>
        public unsafe Vertex3Array setVertex2ArrayAt(int i, Vertex2Array vll)
        {
            CplCs.Vertex2Array_operatorAssign(CplCs.Vertex3Array_at(m_pRegl, i), vll.data());
            return this;
        }

        /// <summary>
        /// Returns the same handle as data(), which stays owned by this object.
        /// </summary>
        public unsafe IntPtr op_Implicit()
        {
            return m_pRegl;
        }

        public unsafe  IntPtr data()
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
