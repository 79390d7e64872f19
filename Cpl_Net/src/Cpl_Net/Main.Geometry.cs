using System;
using System.Collections;

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>
        /// Number formatting: the text of val in the format fmt with prec decimals (the power of
        /// two of the smallest fraction for architectural and fractional); trim drops trailing
        /// zeros. res is left unchanged on failure.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool cplRtoS(ref string res, double val, lFormat fmt, int prec, bool trim)
        {
            char* p = null;
            if (!cplRtoS(&p, val, (Cpl.lFormat)fmt, prec, trim))
                return false;
            res = new string(p);
            return true;
        }

        /// <summary>
        /// Angle of the direction from p1 to p2 in the XY plane, 0 to 2 pi.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static double angle(Point3d p1, Point3d p2)
        {
            return cpl_g_ang(Math.Atan2(p2.y - p1.y, p2.x - p1.x));
        }

        /// <summary>
        /// Extents of vl turned by -rot: lower-left and upper-right corner as two Point3d, or an
        /// empty list for an empty array.
        /// </summary>
        public static ArrayList gVlExtmax(VertexArray vl, double rot)
        {
            return gVllExtmax(new Vertex2Array(vl), rot);
        }

        /// <summary>
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe ArrayList gVllExtmax(Vertex2Array vll, double rot)
        {
            ArrayList ret = new ArrayList();
            CCplPoint3d p0, p1;
            if (cpl_g_vll_extmax(vll.data(), rot, &p0, &p1)) {
                ret.Add(new Point3d(&p0));
                ret.Add(new Point3d(&p1));
            }
            return ret;
        }

        /// <summary>
        /// Extents of the points turned by -rot: lower-left and upper-right corner as two
        /// Point3d, or an empty list for no point.
        /// </summary>
        public static ArrayList gPlExtmax(Point3dArray pl, double rot)
        {
            ArrayList ret = new ArrayList();
            int n = pl.len();
            if (n == 0)
                return ret;
            double c = Math.Cos(-rot), s = Math.Sin(-rot);
            Point3d lo = new Point3d(double.MaxValue, double.MaxValue, double.MaxValue);
            Point3d hi = new Point3d(double.MinValue, double.MinValue, double.MinValue);
            for (int i = 0; i < n; i++) {
                Point3d p = pl.getPt(i);
                double x = c * p.x - s * p.y, y = s * p.x + c * p.y;
                lo.SetCoordinates(Math.Min(lo.x, x), Math.Min(lo.y, y), Math.Min(lo.z, p.z));
                hi.SetCoordinates(Math.Max(hi.x, x), Math.Max(hi.y, y), Math.Max(hi.z, p.z));
            }
            ret.Add(lo);
            ret.Add(hi);
            return ret;
        }

        /// <summary>
        /// Punch the outline vl out of vl1: the parts of vl1 outside vl, or with inside the parts
        /// within vl.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe Vertex2Array gVlPunch(VertexArray vl1, VertexArray vl, bool inside)
        {
            Vertex2Array ret = new Vertex2Array();
            cpl_g_vl_punch(vl1.data(), vl.data(), ret.data(), inside);
            return ret;
        }

        /// <summary>
        /// The outline normalised, closed and counter-clockwise (clockwise with cw), as a new object.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe VertexArray gVlNormal(VertexArray vl, bool cw)
        {
            VertexArray ret = new VertexArray(vl);
            cpl_g_vl_normal(ret.data(), cw);
            return ret;
        }

        /// <summary>
        /// Punch every outline of vll out of vl (or with inside keep the parts within them).
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe Vertex2Array gVlPunchReg(VertexArray vl, Vertex2Array vll, bool inside)
        {
            Vertex2Array ret = new Vertex2Array();
            cpl_g_vl_punch_reg(vl.data(), vll.data(), ret.data(), inside);
            return ret;
        }

        /// <summary>
        /// The outline of a band of width d along the axis vl, d/2 to each side (both) or d to the left.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe Vertex2Array gVlThick(VertexArray vl, double d, bool both)
        {
            Vertex2Array ret = new Vertex2Array();
            cpl_g_vl_thick(vl.data(), d, ret.data(), both);
            return ret;
        }

        /// <summary>
        /// Append the outlines of the text object obj (TXT, HTXT, STYLE) to regl as regions,
        /// curves divided into pieces of 1/n of the text height.
        /// C# Wrapper for calling Internal DLL function.
        /// </summary>
        public static unsafe bool text_to_regl(DataItem obj, ref Vertex3Array regl, int n)
        {
            if (obj == null)
                return false;
            if (regl == null)
                regl = new Vertex3Array();
            return text_to_regl(obj.data(), (dc*)regl.data(), n);
        }
    }
}
