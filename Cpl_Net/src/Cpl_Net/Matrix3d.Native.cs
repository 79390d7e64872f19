namespace Cpl_Net
{
    public partial class Matrix3d
    {
        //! Default constructor: the identity matrix.
        public unsafe Matrix3d()
        {
            m_pMtx = (CCplMatrix3d*)Module1.@new(136ul);
            cpl_matrix3d_setToIdentity(m_pMtx);
        }

        //! Copy constructor
        public unsafe Matrix3d(Matrix3d other)
        {
            m_pMtx = (CCplMatrix3d*)Module1.@new(136ul);
            CCplMatrix3d.Assign(m_pMtx, other.m_pMtx);
        }

        //! Set the translation part to \p v , keeping the rest. Return itself.
        public unsafe Matrix3d setTranslation(Vector3d v)
        {
            cpl_matrix3d_setTranslation(m_pMtx, v.x, v.y, v.z);
            return this;
        }

        //! Set to a scaling by the coordinates of \p scale followed by a rotation by \p rot about the z axis. Return itself.
        public unsafe Matrix3d setToSRM(Point3d scale, double rot)
        {
            cpl_matrix3d_setToSRM(m_pMtx, scale.x, scale.y, scale.z, rot);
            return this;
        }

        //! Set to the transformation from the coordinate system (\p origin , \p xAxis , \p yAxis , \p zAxis ) to world coordinates. Return itself.
        public unsafe Matrix3d setCoordSystem(Point3d origin, Vector3d xAxis, Vector3d yAxis, Vector3d zAxis)
        {
            double* o = stackalloc double[] { origin.x, origin.y, origin.z };
            double* x = stackalloc double[] { xAxis.x, xAxis.y, xAxis.z };
            double* y = stackalloc double[] { yAxis.x, yAxis.y, yAxis.z };
            double* z = stackalloc double[] { zAxis.x, zAxis.y, zAxis.z };
            cpl_matrix3d_setCoordSystem(m_pMtx, o, x, y, z);
            return this;
        }

        //! Get the internal pointer of the Cpl C++ library.
        public unsafe CCplMatrix3d* data()
        {
            return m_pMtx;
        }

        /// <summary>
        /// Destructor, then delete; the field is nulled so a second release does nothing.
        /// </summary>
        private unsafe void releaseNative()
        {
            if (m_pMtx != null) {
                CCplMatrix3d.Destroy(m_pMtx);
                Module1.delete((void*)m_pMtx);
            }
            m_pMtx = null;
        }
    }
}
