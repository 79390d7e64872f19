using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class Vertex
    {
        /// <summary>
        /// Native copy of this vertex, for the native geometry functions.
        /// </summary>
        internal CCplVertex toNative()
        {
            CCplVertex v;
            v.p1.x = StartPoint.x; v.p1.y = StartPoint.y; v.p1.z = StartPoint.z;
            v.p2.x = EndPoint.x; v.p2.y = EndPoint.y; v.p2.z = EndPoint.z;
            v.bulg = bulg;
            return v;
        }

        //! Non reference constructor.
        public unsafe Vertex(CCplVertex* other)
        {
            StartPoint = new Point3d(&other->p1);
            EndPoint = new Point3d(&other->p2);
            bulg = other->bulg;
        }

        //! Get the point halfway along this (on the arc for a circle section).
        public unsafe Point3d mid()
        {
            CCplVertex v = toNative();
            CCplPoint3d p;
            NativeModule.VertexMid(&v, &p);
            return new Point3d(&p);
        }

        //! Get the center of the circle section (the middle of the chord for a line segment).
        public unsafe Point3d center()
        {
            CCplVertex v = toNative();
            CCplPoint3d p;
            NativeModule.VertexCenter(&v, &p);
            return new Point3d(&p);
        }

        //! Revert direction: swap start and end point, negate the bulge. Return itself.
        public Vertex revert()
        {
            Point3d p = StartPoint;
            StartPoint = EndPoint;
            EndPoint = p;
            bulg = -bulg;
            return this;
        }
    }

    public partial class VertexArray
    {
        //! Append a copy of the Vertex \p vx to the end of this. Return itself.
        public unsafe VertexArray append(Vertex vx)
        {
            CCplVertex v = vx.toNative();
            NativeModule.VertexArrayAppendVertex(m_pVl, &v);
            return this;
        }

        //! Get a copy of the \p i -th Vertex.
        public unsafe Vertex getVertex(int i)
        {
            return new Vertex(NativeModule.VertexArrayGetAt(m_pVl, i));
        }

        /// <summary>
        /// Destructor, then delete; the field is nulled so a second release does nothing.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (m_pVl != null) {
                CCplVertexArray.Destroy(m_pVl);
                Module1.delete((void*)m_pVl);
            }
            m_pVl = null;
        }
    }

    public partial class VertexArrayEx
    {
        private unsafe void ReleaseNative()
        {
            if (m_pVl != null) {
                CCplVertexArray.Destroy((CCplVertexArray*)m_pVl);
                Module1.delete((void*)m_pVl);
            }
            m_pVl = null;
        }
    }
}
