using System;
using System.Runtime.InteropServices;

namespace Cpl_Net
{
    public partial class Vertex
    {
        //! Start point (the name the dialogs use for StartPoint).
        public Point3d p1
        {
            get { return StartPoint; }
            set { StartPoint = value; }
        }

        //! End point (the name the dialogs use for EndPoint).
        public Point3d p2
        {
            get { return EndPoint; }
            set { EndPoint = value; }
        }

        /// <summary>
        /// Native copy of a point, for the native geometry functions.
        /// </summary>
        internal static CCplPoint3d toNative(Point3d p)
        {
            CCplPoint3d c;
            c.x = p.x; c.y = p.y; c.z = p.z;
            return c;
        }

        //! Direction angle of the tangent at the point \p pt of this (the direction of a line segment).
        public unsafe double wTan(Point3d pt)
        {
            CCplVertex v = toNative();
            CCplPoint3d p = toNative(pt);
            return NativeModule.VertexTangent(&v, &p);
        }

        //! Parallel offset by \p off to the right of the direction (an arc changes its radius). Return itself.
        public unsafe Vertex offset(double off)
        {
            CCplVertex v = toNative();
            NativeModule.VertexOffset(&v, off);
            fromNative(&v);
            return this;
        }

        //! Set a new start point; an arc keeps its center. Return itself.
        public unsafe Vertex setStartPoint(Point3d p)
        {
            CCplVertex v = toNative();
            CCplPoint3d c = toNative(p);
            NativeModule.VertexSetPoint(&v, &c, true);
            fromNative(&v);
            return this;
        }

        //! Set a new end point; an arc keeps its center. Return itself.
        public unsafe Vertex setEndPoint(Point3d p)
        {
            CCplVertex v = toNative();
            CCplPoint3d c = toNative(p);
            NativeModule.VertexSetPoint(&v, &c, false);
            fromNative(&v);
            return this;
        }

        private unsafe void fromNative(CCplVertex* v)
        {
            StartPoint = new Point3d(&v->p1);
            EndPoint = new Point3d(&v->p2);
            bulg = v->bulg;
        }
    }

    public partial class VertexArray
    {
        //! Constructor: an array holding a copy of the Vertex \p vx .
        public unsafe VertexArray(Vertex vx) : this()
        {
            append(vx);
        }

        //! Append a line from the last end point to \p p (the first point starts the array). Return itself.
        public unsafe VertexArray append(Point3d p)
        {
            CCplPoint3d c = Vertex.toNative(p);
            NativeModule.VertexArrayAppendPoint(m_pVl, &c);
            return this;
        }

        //! Replace the contents by the lines between consecutive points of \p pl . Return itself.
        public unsafe VertexArray fromPoints(Point3dArray pl)
        {
            NativeModule.VertexArrayFromPoints(m_pVl, (CCplPoint3dArray*)pl.op_Implicit());
            return this;
        }

        //! Parallel offset with a distance per Vertex ( \p off [i] for the i-th). Return itself.
        public unsafe VertexArray offset(double[] off)
        {
            NativeModule.VertexArrayOffsetEach(m_pVl, off);
            return this;
        }

        //! Set the number of vertices to \p n (cut off at the end). Return itself.
        public unsafe VertexArray setLogicalLength(int n)
        {
            NativeModule.VertexArraySetLength(m_pVl, n);
            return this;
        }
    }

    public partial class VertexArrayEx
    {
        //! The text of this array: the first text one of its vertices carries, or null.
        public unsafe string getStr()
        {
            foreach (string s in NGeom.VlExStr(m_pVl))
                if (s != null)
                    return s;
            return null;
        }
    }
}
