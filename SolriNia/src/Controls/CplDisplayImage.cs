/*
 * Draws what a dialog puts in the Gdx returned by gdx(). zoomExtents scans the points of every
 * item to set a scale and an origin (m_scale, m_x0, m_y0), and OnPaint and GetPoint both use
 * these, so what is drawn and what is picked match. lines turns each item into polylines in
 * drawing coordinates: it applies the item's matrix and splits bulged segments into 16 chords.
 * screen then maps them to pixels, flipping y so that drawing y grows upward. Until zoomExtents
 * runs, the scale is 1 and the origin 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cpl_Net;
using Cpl_CSharp.Basics;

namespace SolriNia.Controls
{
    /// <summary>
    /// Shows a dialog's image: draws the display list of its Gdx (points, polylines, regions) in
    /// the colours of their draw flags, fitted to the control by zoomExtents.
    /// </summary>
    public class CplDisplayImage : PictureBox
    {
        private readonly Gdx m_gdx = new Gdx();
        /// <summary>
        /// Pixels per drawing unit, and the drawing point at the control's bottom-left corner.
        /// zoomExtents sets them; screen and GetPoint read them.
        /// </summary>
        private double m_scale = 1.0;
        private double m_x0, m_y0;

        public CplDisplayImage()
        {
            BackColor = System.Drawing.Color.Black;
            // A resize repaints the control, but the scale stays as the last zoomExtents left it.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// The display list the dialog fills.
        /// </summary>
        public Gdx gdx()
        {
            return m_gdx;
        }

        /// <summary>
        /// Fit the whole display list into the control and redraw it.
        /// </summary>
        public void zoomExtents()
        {
            double xmin = double.MaxValue, ymin = double.MaxValue, xmax = double.MinValue, ymax = double.MinValue;
            foreach (DisplayItemInterface item in m_gdx.getDisplayList())
                foreach (List<PointF> line in lines(item))
                    foreach (PointF p in line) {
                        xmin = Math.Min(xmin, p.X); xmax = Math.Max(xmax, p.X);
                        ymin = Math.Min(ymin, p.Y); ymax = Math.Max(ymax, p.Y);
                    }
            // With no points at all the minimum stays above the maximum, and the view falls back
            // to scale 1 at origin 0.
            if (xmin > xmax) {
                m_scale = 1.0; m_x0 = m_y0 = 0.0;
            } else {
                // The 1e-9 floor avoids a division by zero for a flat or one-point extent; the
                // other side then sets the scale.
                double w = Math.Max(xmax - xmin, 1e-9), h = Math.Max(ymax - ymin, 1e-9);
                // A margin of a tenth of the smaller side on each side.
                double margin = 0.1 * Math.Min(Width, Height);
                // Example: a 200x100 control has a margin of 10. Extents 40 wide and 10 high give
                // min(180/40, 80/10) = 4.5.
                m_scale = Math.Min((Width - 2 * margin) / w, (Height - 2 * margin) / h);
                // A control too small for its margins (e.g. Width 0) gives a scale of zero or
                // less, which falls back to 1.
                if (m_scale <= 0 || double.IsInfinity(m_scale))
                    m_scale = 1.0;
                // Puts the middle of the extents at the middle of the control. Example: xmin 0,
                // xmax 40, Width 200 and scale 4.5 give m_x0 = 20 - 100/4.5 ≈ -2.22.
                m_x0 = (xmin + xmax) / 2 - Width / 2.0 / m_scale;
                m_y0 = (ymin + ymax) / 2 - Height / 2.0 / m_scale;
            }
            Invalidate();
        }

        /// <summary>
        /// The drawing point under the control point \p p .
        /// </summary>
        public Point3d GetPoint(System.Drawing.Point p)
        {
            // The inverse of screen. Pixel y counts down from the top, so it is measured up from
            // the bottom edge before scaling.
            return new Point3d(m_x0 + p.X / m_scale, m_y0 + (Height - p.Y) / m_scale);
        }

        private PointF screen(PointF p)
        {
            return new PointF((float)((p.X - m_x0) * m_scale), (float)(Height - (p.Y - m_y0) * m_scale));
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            Cpl_Net.Color back = m_gdx.backColorGet();
            // A background colour from the Gdx takes precedence over the control's black.
            pe.Graphics.Clear(back != null ? back.asColor() : BackColor);
            foreach (DisplayItemInterface item in m_gdx.getDisplayList()) {
                using (Pen pen = new Pen(itemColor(item))) {
                    foreach (List<PointF> line in lines(item)) {
                        PointF[] pts = line.ConvertAll(screen).ToArray();
                        // A point item is one line of a single point, drawn as a 4-pixel circle.
                        // DrawLines needs at least two points, so shorter lines are skipped.
                        if (item.type == Gdx.kPoint)
                            pe.Graphics.DrawEllipse(pen, pts[0].X - 2, pts[0].Y - 2, 4, 4);
                        else if (pts.Length > 1)
                            pe.Graphics.DrawLines(pen, pts);
                    }
                }
            }
            base.OnPaint(pe);
        }

        /// <summary>The item's colour, else the colour of its draw flags (GdxBasics.flag_make).</summary>
        private static System.Drawing.Color itemColor(DisplayItemInterface item)
        {
            // Colour indices 0 and 256 count as no colour of the item's own, so the flag decides.
            if (item.color != null && item.color.colorIndex() != 0 && item.color.colorIndex() != 256)
                return item.color.asColor();
            // Bits 4 to 7 of the flag hold the colour: flag 0x25 gives (0x25 >> 4) & 0xF = 2.
            // Values other than the three listed draw white.
            switch ((Gdx.color)((item.flag >> 4) & 0xF)) {
                case Gdx.color.COLOR_AXIS: return System.Drawing.Color.Red;
                case Gdx.color.COLOR_HL: return System.Drawing.Color.Yellow;
                case Gdx.color.COLOR_AUX: return System.Drawing.Color.Gray;
                default: return System.Drawing.Color.White;
            }
        }

        /// <summary>The item as polylines in drawing coordinates (arcs in short chords).</summary>
        private static List<List<PointF>> lines(DisplayItemInterface item)
        {
            List<List<PointF>> res = new List<List<PointF>>();
            // An item whose geometry is null or does not match its type gives no lines, so it is
            // neither drawn nor counted in the extents.
            if (item.type == Gdx.kPoint && item.geomPt != null) {
                Point3d p = transformed(item, item.geomPt);
                res.Add(new List<PointF> { new PointF((float)p.x, (float)p.y) });
            } else if (item.type == Gdx.kVl && item.geomVl != null) {
                res.Add(polyline(item, item.geomVl));
            } else if (item.type == Gdx.kReg && item.geomReg != null) {
                for (int i = 0; i < item.geomReg.len(); i++)
                    res.Add(polyline(item, item.geomReg.getVertexArray(i)));
            }
            return res;
        }

        private static List<PointF> polyline(DisplayItemInterface item, VertexArray vl)
        {
            List<PointF> pts = new List<PointF>();
            for (int i = 0; i < vl.len(); i++) {
                Vertex v = vl.getVertex(i);
                Point3d a = transformed(item, v.StartPoint), b = transformed(item, v.EndPoint);
                // A straight segment adds only its start point, while a bulged one adds 16 points.
                // The included angle is 4·atan(bulge), so bulge 1 gives pi, a half circle.
                int n = v.bulg == 0.0 ? 1 : 16;
                double ang = 4 * Math.Atan(v.bulg);
                double dx = b.x - a.x, dy = b.y - a.y;
                for (int k = 0; k < n; k++) {
                    // A point of the arc with the chord a-b and the included angle ang.
                    double t = (double)k / n;
                    double x = a.x + dx * t, y = a.y + dy * t;
                    if (n > 1) {
                        // h is half the chord and r = h / sin(ang/2) is the radius, negative for a
                        // negative bulge. c is the distance from the chord's middle to the centre,
                        // along the chord's normal. Example: a=(0,0), b=(2,0), bulge 1 give h=1,
                        // r=1, c≈0, centre (1,0).
                        double s = Math.Sin(ang / 2), h = Math.Sqrt(dx * dx + dy * dy) / 2;
                        double r = h / s, c = Math.Cos(ang / 2) * r;
                        double mx = (a.x + b.x) / 2 - dy / (2 * h) * c, my = (a.y + b.y) / 2 + dx / (2 * h) * c;
                        // The angle starts at a's angle about the centre and advances by t of the
                        // included angle. In the example, t=0.5 gives pi + pi/2, the point (1,-1).
                        double a0 = Math.Atan2(a.y - my, a.x - mx) + ang * t;
                        x = mx + Math.Abs(r) * Math.Cos(a0);
                        y = my + Math.Abs(r) * Math.Sin(a0);
                    }
                    pts.Add(new PointF((float)x, (float)y));
                }
                // Each segment's end is the next one's start, so only the last segment adds its
                // end point.
                if (i == vl.len() - 1)
                    pts.Add(new PointF((float)b.x, (float)b.y));
            }
            return pts;
        }

        private static Point3d transformed(DisplayItemInterface item, Point3d p)
        {
            // transformBy is applied to a new Point3d built from p, not to p itself.
            Point3d q = new Point3d(p);
            return item.mtx != null ? q.transformBy(item.mtx) : q;
        }
    }
}
