// Stand-in for the product's native core (not part of this source): the geometry functions behind
// Main.polar, gOutline, gVlToVll, gVllRegions(Prepare), gVxIntNear and the vertex members the
// dialogs call (offset, new start and end points, tangent, logical length). Plain plane geometry
// on the vertices of NGeom (bulge: tan of a quarter of the included angle, positive counter-clockwise).
using System;
using System.Collections.Generic;
using System.Linq;

internal static unsafe partial class NativeModule
{
    /// <summary>The vertex moved parallel by off to the right of its direction (arcs change their radius).</summary>
    internal static void VertexOffset(CCplVertex* v, double off)
    {
        var l = NGeom.Offset(new List<CCplVertex> { *v }, off, false);
        if (l.Count > 0)
            *v = l[0];
    }

    /// <summary>
    /// A new start (start true) or end point of the vertex; an arc keeps its centre and turns in
    /// the same sense, so its bulge follows the new included angle.
    /// </summary>
    internal static void VertexSetPoint(CCplVertex* v, CCplPoint3d* p, bool start)
    {
        if (v->bulg == 0.0) {
            if (start) v->p1 = *p; else v->p2 = *p;
            return;
        }
        CCplPoint3d c = NGeom.Center(*v);
        if (start) v->p1 = *p; else v->p2 = *p;
        double a1 = Math.Atan2(v->p1.y - c.y, v->p1.x - c.x), a2 = Math.Atan2(v->p2.y - c.y, v->p2.x - c.x);
        double sweep = v->bulg > 0 ? NGeom.Norm(a2 - a1) : -NGeom.Norm(a1 - a2);
        v->bulg = Math.Tan(sweep / 4.0);
    }

    /// <summary>Direction angle of the tangent of the vertex at the point p (on the vertex).</summary>
    internal static double VertexTangent(CCplVertex* v, CCplPoint3d* p)
    {
        if (v->bulg == 0.0)
            return NGeom.Norm(Math.Atan2(v->p2.y - v->p1.y, v->p2.x - v->p1.x));
        CCplPoint3d c = NGeom.Center(*v);
        double r = Math.Atan2(p->y - c.y, p->x - c.x);
        return NGeom.Norm(v->bulg > 0 ? r + Math.PI / 2.0 : r - Math.PI / 2.0);
    }

    /// <summary>Sets the number of vertices: cut off at the end, or zero vertices added.</summary>
    internal static void VertexArraySetLength(CCplVertexArray* vl, int n) => NGeom.Vl(vl).SetLength(Math.Max(0, n));

    /// <summary>
    /// Appends a point: a line from the last end point to p; an empty array gets a vertex of no
    /// length at p, and such a vertex at the end is stretched to p.
    /// </summary>
    internal static void VertexArrayAppendPoint(CCplVertexArray* vl, CCplPoint3d* p)
    {
        NArray a = NGeom.Vl(vl);
        if (a.Length == 0) {
            CCplVertex v0 = NGeom.V(*p, *p, 0.0);
            a.Append(&v0);
            return;
        }
        CCplVertex* last = (CCplVertex*)a.At(a.Length - 1);
        if (NGeom.Same(last->p1, last->p2)) {
            last->p2 = *p;
            last->bulg = 0.0;
            return;
        }
        CCplVertex v = NGeom.V(last->p2, *p, 0.0);
        a.Append(&v);
    }

    /// <summary>The array made of the lines between consecutive points (nothing for fewer than two).</summary>
    internal static void VertexArrayFromPoints(CCplVertexArray* vl, CCplPoint3dArray* pl)
    {
        NArray pts = Native.Peek(pl) as NArray;
        var l = new List<CCplVertex>();
        for (int i = 1; pts != null && i < pts.Length; i++)
            l.Add(NGeom.V(*(CCplPoint3d*)pts.At(i - 1), *(CCplPoint3d*)pts.At(i), 0.0));
        NGeom.Write(NGeom.Vl(vl), l);
    }

    /// <summary>
    /// Offset with a distance per vertex (off[i] for vertex i, the last distance for the rest):
    /// each vertex moves by its own distance, and neighbouring lines are joined at their
    /// intersection; where they cannot be, a line closes the gap.
    /// </summary>
    internal static void VertexArrayOffsetEach(CCplVertexArray* vl, double[] off)
    {
        NArray a = NGeom.Vl(vl);
        var src = NGeom.Read(a);
        if (src.Count == 0 || off == null || off.Length == 0)
            return;
        var seg = new List<CCplVertex>();
        for (int i = 0; i < src.Count; i++) {
            var o = NGeom.Offset(new List<CCplVertex> { src[i] }, off[Math.Min(i, off.Length - 1)], false);
            seg.Add(o.Count > 0 ? o[0] : src[i]);
        }
        bool closed = NGeom.IsClosed(src);
        int n = seg.Count, joins = closed ? n : n - 1;
        var gaps = new CCplVertex?[n];
        for (int i = 0; i < joins; i++) {
            int j = (i + 1) % n;
            CCplVertex s = seg[i], t = seg[j];
            if (NGeom.Same(s.p2, t.p1))
                continue;
            if (s.bulg == 0.0 && t.bulg == 0.0 && NGeom.LineLine(s.p1, s.p2, t.p1, t.p2, out CCplPoint3d x)) {
                s.p2 = x; t.p1 = x;
                seg[i] = s; seg[j] = t;
            } else
                gaps[i] = NGeom.V(s.p2, t.p1, 0.0);
        }
        var res = new List<CCplVertex>();
        for (int i = 0; i < n; i++) {
            res.Add(seg[i]);
            if (gaps[i].HasValue)
                res.Add(gaps[i].Value);
        }
        NGeom.Write(a, res);
    }
}

/// <summary>Intersections of the carriers of two vertices (lines extended, arcs as full circles).</summary>
internal static unsafe class NIntersect
{
    public static List<CCplPoint3d> Of(CCplVertex a, CCplVertex b)
    {
        var res = new List<CCplPoint3d>();
        if (a.bulg == 0.0 && b.bulg == 0.0) {
            if (NGeom.LineLine(a.p1, a.p2, b.p1, b.p2, out CCplPoint3d x))
                res.Add(x);
        } else if (a.bulg == 0.0)
            LineCircle(a, NGeom.Center(b), NGeom.Radius(b), res);
        else if (b.bulg == 0.0)
            LineCircle(b, NGeom.Center(a), NGeom.Radius(a), res);
        else
            CircleCircle(NGeom.Center(a), NGeom.Radius(a), NGeom.Center(b), NGeom.Radius(b), res);
        return res;
    }

    private static void LineCircle(CCplVertex l, CCplPoint3d c, double r, List<CCplPoint3d> res)
    {
        double dx = l.p2.x - l.p1.x, dy = l.p2.y - l.p1.y;
        double fx = l.p1.x - c.x, fy = l.p1.y - c.y;
        double A = dx * dx + dy * dy, B = 2 * (fx * dx + fy * dy), C = fx * fx + fy * fy - r * r;
        if (A <= NGeom.Tol)
            return;
        double disc = B * B - 4 * A * C;
        if (disc < 0) {
            if (disc > -1e-9 * A * r * r) disc = 0; else return;
        }
        double sq = Math.Sqrt(disc);
        foreach (double t in disc == 0 ? new[] { -B / (2 * A) } : new[] { (-B - sq) / (2 * A), (-B + sq) / (2 * A) })
            res.Add(NGeom.P(l.p1.x + t * dx, l.p1.y + t * dy, l.p1.z + t * (l.p2.z - l.p1.z)));
    }

    private static void CircleCircle(CCplPoint3d c0, double r0, CCplPoint3d c1, double r1, List<CCplPoint3d> res)
    {
        double d = Math.Sqrt((c1.x - c0.x) * (c1.x - c0.x) + (c1.y - c0.y) * (c1.y - c0.y));
        if (d <= NGeom.Tol || d > r0 + r1 + NGeom.Tol || d < Math.Abs(r0 - r1) - NGeom.Tol)
            return;
        double a = (r0 * r0 - r1 * r1 + d * d) / (2 * d);
        double h = Math.Sqrt(Math.Max(0.0, r0 * r0 - a * a));
        double mx = c0.x + a * (c1.x - c0.x) / d, my = c0.y + a * (c1.y - c0.y) / d;
        res.Add(NGeom.P(mx + h * (c1.y - c0.y) / d, my - h * (c1.x - c0.x) / d, c0.z));
        if (h > NGeom.Tol)
            res.Add(NGeom.P(mx - h * (c1.y - c0.y) / d, my + h * (c1.x - c0.x) / d, c0.z));
    }
}

namespace Cpl_Net
{
    public partial class Main
    {
        /// <summary>The point at distance dist from p in the direction ang (in the XY plane).</summary>
        private static unsafe void cpl_g_polar(CCplPoint3d* p, double ang, double dist, CCplPoint3d* res)
        {
            *res = NGeom.P(p->x + dist * Math.Cos(ang), p->y + dist * Math.Sin(ang), p->z);
        }

        /// <summary>
        /// A standard outline about the origin from its sizes: one size d gives a circle of
        /// diameter |d| (two half arcs, counter-clockwise), two sizes w, h a rectangle w by h
        /// centred on the origin; the stand-in builds every outline type from its sizes so.
        /// </summary>
        private static unsafe bool cpl_g_outline(int type, double[] parm, CCplVertexArray* res)
        {
            var l = new List<CCplVertex>();
            if (parm != null && parm.Length == 1 && parm[0] != 0.0) {
                double r = Math.Abs(parm[0]) / 2.0;
                l.Add(NGeom.V(NGeom.P(r, 0, 0), NGeom.P(-r, 0, 0), 1.0));
                l.Add(NGeom.V(NGeom.P(-r, 0, 0), NGeom.P(r, 0, 0), 1.0));
            } else if (parm != null && parm.Length >= 2) {
                double w = Math.Abs(parm[0]) / 2.0, h = Math.Abs(parm[1]) / 2.0;
                var c = new[] { NGeom.P(-w, -h, 0), NGeom.P(w, -h, 0), NGeom.P(w, h, 0), NGeom.P(-w, h, 0) };
                for (int i = 0; i < 4; i++)
                    l.Add(NGeom.V(c[i], c[(i + 1) % 4], 0.0));
            }
            NGeom.Write(NGeom.Vl(res), l);
            return l.Count > 0;
        }

        /// <summary>The array split into its continuous pieces, in order.</summary>
        private static unsafe void cpl_g_vl_to_vll(CCplVertexArray* vl, NativeRecord24Dc* res)
        {
            var l = NGeom.Read(NGeom.Vl(vl));
            var parts = new List<List<CCplVertex>>();
            foreach (var v in l) {
                if (parts.Count == 0 || !NGeom.Same(parts[parts.Count - 1].Last().p2, v.p1))
                    parts.Add(new List<CCplVertex>());
                parts[parts.Count - 1].Add(v);
            }
            PutVll(res, parts);
        }

        /// <summary>
        /// The contours made ready for regions: each closed, flat and counter-clockwise; contours
        /// without area are dropped.
        /// </summary>
        private static unsafe void cpl_g_vll_regions_prepare(NativeRecord24Dc* vll, NativeRecord24Dc* res)
        {
            NArray a = NGeom.Vll(vll);
            var ls = new List<List<CCplVertex>>();
            for (int i = 0; i < a.Length; i++) {
                var l = NGeom.Read(NGeom.Vl(a.At(i))).Select(v => NGeom.V(NGeom.P(v.p1.x, v.p1.y, 0), NGeom.P(v.p2.x, v.p2.y, 0), v.bulg)).ToList();
                l = NClip.Ccw(l, true);
                if (Math.Abs(NGeom.Area(l)) > NGeom.Tol)
                    ls.Add(l);
            }
            PutVll(res, ls);
        }

        /// <summary>
        /// Regions of nested closed contours: a contour inside an even number of others is an
        /// outer contour (counter-clockwise), one inside an odd number is a hole (clockwise) of
        /// the smallest contour around it. Each region is its outer contour followed by its holes,
        /// in the order of the outer contours.
        /// </summary>
        private static unsafe void cpl_g_vll_regions(NativeRecord24Dc* vll, dc* res)
        {
            NArray a = NGeom.Vll(vll);
            var ls = new List<List<CCplVertex>>();
            for (int i = 0; i < a.Length; i++) {
                var l = NGeom.Read(NGeom.Vl(a.At(i)));
                if (l.Count > 0)
                    ls.Add(NClip.Ccw(l, true));
            }
            int n = ls.Count;
            var poly = ls.Select(l => NGeom.Flatten(l, 16)).ToList();
            var area = ls.Select(l => Math.Abs(NGeom.Area(l))).ToArray();
            var depth = new int[n];
            var parent = new int[n];
            for (int i = 0; i < n; i++) {
                parent[i] = -1;
                CCplPoint3d p = NGeom.Mid(ls[i][0]);
                for (int j = 0; j < n; j++) {
                    if (j == i || area[j] <= area[i] || !NClip.Inside(poly[j], p.x, p.y))
                        continue;
                    depth[i]++;
                    if (parent[i] < 0 || area[j] < area[parent[i]])
                        parent[i] = j;
                }
            }
            NArray regl = Native.Peek(res) as NArray;
            if (regl == null) {
                regl = new NArray(sizeof(NativeRecord24Dc), (d, s) => Native.Copy((void*)d, (void*)s));
                Native.Put(res, regl);
            }
            regl.SetLength(0);
            for (int i = 0; i < n; i++) {
                if (depth[i] % 2 != 0)
                    continue;
                var region = new List<List<CCplVertex>> { ls[i] };
                for (int j = 0; j < n; j++)
                    if (depth[j] % 2 != 0 && parent[j] == i)
                        region.Add(NClip.Ccw(ls[j], false));
                NativeRecord24Dc slot = default;
                PutVll(&slot, region);
                regl.Append(&slot);
            }
        }

        /// <summary>
        /// The intersection of the two vertices (lines extended, arcs as full circles) nearest to
        /// near; near itself where they do not meet.
        /// </summary>
        private static unsafe void cpl_g_vx_int_near(CCplVertex* a, CCplVertex* b, CCplPoint3d* near, CCplPoint3d* res)
        {
            *res = *near;
            double best = double.MaxValue;
            foreach (var x in NIntersect.Of(*a, *b)) {
                double d = NGeom.Dist(x, *near);
                if (d < best) {
                    best = d;
                    *res = x;
                }
            }
        }
    }
}
