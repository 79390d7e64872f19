/*
 * Exposes a native point array, held as an IntPtr, through length, indexed read, removal, in-place
 * sort, conversion to an ArrayList and a text dump. Each method passes m_pPrArr to a CplCs call,
 * and both the finalizer and Dispose end in dtor.
 */
using System;
using System.Collections;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Cpl_Net
{
    public partial class Point3dArray : IDisposable
    {
        /// <summary>
        /// Writes a length header, then one indented point per line; two points give "([len=2]", "
        /// (p0)", "  (p1)" and ")" on separate lines.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            int numTotal = this.len();
            sb.Append("([len=" + numTotal + "]");
            for (int i = 0; i < len(); i++)
            {
                sb.Append("\n  (" + this.getPt(i) + ")");
            }
            sb.Append("\n)");
            return sb.ToString();
        }

        ~Point3dArray()
        {
            dtor();
        }

        /// <summary>
        /// Sorts the native array in place and returns this for chaining; w is passed unchanged to
        /// the native sort.
        /// </summary>
        public unsafe Point3dArray sort(double w)
        {
            CplCs.CcplPoint3dArray_sort(m_pPrArr, w);
            return this;
        }

        public unsafe int len()
        {
            return CplCs.CplArray_length(m_pPrArr);
        }

        public unsafe Point3d getPt(int i)
        {
            return new Point3d(CplCs.CcplPoint3dArray_at(m_pPrArr, i));
        }

        public unsafe int removeAt(int idx)
        {
            return CplCs.CcplPoint3dArray_RemoveAt(m_pPrArr, idx);
        }

        /// <summary>
        /// Starts from null and lets toManaged fill in the list, so the result is whatever that
        /// conversion produces.
        /// </summary>
        public unsafe ArrayList toArrayList()
        {
            ArrayList val = null;
            CplCs.toManaged(ref val, m_pPrArr);
            return val;
        }

        /// <summary>
        /// Returns the raw handle, which stays owned by this object.
        /// </summary>
        public unsafe IntPtr op_Implicit()
        {
            return m_pPrArr;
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

        private IntPtr m_pPrArr;
    }
}
