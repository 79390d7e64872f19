using System;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// The point at distance dist from p in the direction ang (radians, in the XY plane).
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe Point3d polar(Point3d p, double ang, double dist)
        {
            CCplPoint3d c = Vertex.toNative(p), res;
            cpl_g_polar(&c, ang, dist, &res);
            return new Point3d(&res);
        }

        /// <summary>
        /// The vector of length dist in the direction ang (radians, in the XY plane).
        /// </summary>
        public static Vector3d polar(double ang, double dist)
        {
            return polar(Point3d.kOrigin, ang, dist).asVector();
        }

        /// <summary>
        /// A standard outline of the type with its sizes, about the origin.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe VertexArray gOutline(int type, double[] parm)
        {
            VertexArray res = new VertexArray();
            cpl_g_outline(type, parm, res.data());
            return res;
        }

        /// <summary>
        /// The vertex array split into its continuous pieces.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe Vertex2Array gVlToVll(VertexArray vl)
        {
            Vertex2Array res = new Vertex2Array();
            cpl_g_vl_to_vll(vl.data(), res.data());
            return res;
        }

        /// <summary>
        /// The contours made ready for gVllRegions: closed, flat, counter-clockwise.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe Vertex2Array gVllRegionsPrepare(ref Vertex2Array vll)
        {
            Vertex2Array res = new Vertex2Array();
            cpl_g_vll_regions_prepare(vll.data(), res.data());
            return res;
        }

        /// <summary>
        /// The regions of nested contours: per region its outer contour, then its holes.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe Vertex3Array gVllRegions(ref Vertex2Array vll)
        {
            Vertex3Array res = new Vertex3Array();
            cpl_g_vll_regions(vll.data(), (dc*)res.data());
            return res;
        }

        /// <summary>
        /// The intersection of the vertices a and b (extended) nearest to the point near.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe Point3d gVxIntNear(Vertex a, Vertex b, Point3d near)
        {
            CCplVertex va = a.toNative(), vb = b.toNative();
            CCplPoint3d n = Vertex.toNative(near), res;
            cpl_g_vx_int_near(&va, &vb, &n, &res);
            return new Point3d(&res);
        }
    }
}
