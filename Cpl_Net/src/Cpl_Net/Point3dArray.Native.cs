using System;

namespace Cpl_Net
{
    public partial class Point3dArray
    {
        //! Default constructor, creates an empty Point3dArray
        public unsafe Point3dArray()
        {
            m_pPrArr = CplCs.CcplPoint3dArray_new();
        }

        //! append a copy of the point \p pt, return itself!
        public unsafe Point3dArray append(Point3d pt)
        {
            CCplPoint3d p = new CCplPoint3d { x = pt.x, y = pt.y, z = pt.z };
            CplCs.CcplPoint3dArray_append(m_pPrArr, &p);
            return this;
        }

        /// <summary>
        /// Deletes the native array once and clears the handle, so a second call does nothing.
        /// </summary>
        private unsafe void dtor()
        {
            if (m_pPrArr != IntPtr.Zero)
                CplCs.CcplPoint3dArray_delete(m_pPrArr);
            m_pPrArr = IntPtr.Zero;
        }
    }
}
