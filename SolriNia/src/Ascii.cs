/*
 * Builds closed outline polygons for six ASCII characters and adds each to the shared asciiMap
 * under its character code. One reusable vertex array collects a glyph's edge segments. It is
 * wrapped into a Vertex3Array for the map, then emptied before the next glyph starts. Within each
 * glyph the segments chain end to start, and the last one returns to the first point, so every
 * outline is a closed loop in roughly unit-cell coordinates.
 */
using System.Text;

using Cpl;
using Cpl_Net;

namespace SolriNia
{
    public partial class Ascii
    {
        public static void gdx_init_ascii_list4()
        {
            VertexArray arr = new VertexArray();
            // The char is held as its int code, which becomes the map key; '[' is 91.
            int c = '[';
            //[
            arr.append(new Vertex(new Point3d(0.500339, -0.0101695), new Point3d(0.155932, -0.0101695)));
            // Each vertex is one edge from its first point to its second. The outer left edge of
            // '[' rises at x 0.155932 from just below 0 to just above 1. The inner edge at x
            // 0.178305 gives a stroke about 0.0224 wide.
            arr.append(new Vertex(new Point3d(0.155932, -0.0101695), new Point3d(0.155932, 1.01085)));
            arr.append(new Vertex(new Point3d(0.155932, 1.01085), new Point3d(0.500339, 1.01085)));
            arr.append(new Vertex(new Point3d(0.500339, 1.01085), new Point3d(0.500339, 0.989153)));
            arr.append(new Vertex(new Point3d(0.500339, 0.989153), new Point3d(0.178305, 0.989153)));
            arr.append(new Vertex(new Point3d(0.178305, 0.989153), new Point3d(0.178305, 0.0115254)));
            arr.append(new Vertex(new Point3d(0.178305, 0.0115254), new Point3d(0.500339, 0.0115254)));
            arr.append(new Vertex(new Point3d(0.500339, 0.0115254), new Point3d(0.500339, -0.0101695)));
            asciiMap.Add(c, new Vertex3Array(new Vertex2Array(arr)));
            // Empties the shared array so the next glyph's edges don't pile onto this one's before
            // it is added.
            arr.setLogicalLength(0);
            c = '\\';
            //\
            arr.append(new Vertex(new Point3d(0.84339, 0.00610169), new Point3d(0.823729, -0.00474576)));
            // The backslash is a thin slanted quadrilateral running from near (0.82, 0) at the
            // bottom right to near (0.16, 1) at the top left.
            arr.append(new Vertex(new Point3d(0.823729, -0.00474576), new Point3d(0.157288, 0.994576)));
            arr.append(new Vertex(new Point3d(0.157288, 0.994576), new Point3d(0.176271, 1.00542)));
            arr.append(new Vertex(new Point3d(0.176271, 1.00542), new Point3d(0.84339, 0.00610169)));
            asciiMap.Add(c, new Vertex3Array(new Vertex2Array(arr)));
            arr.setLogicalLength(0);
            c = ']';
            //]
            arr.append(new Vertex(new Point3d(0.511186, -0.0101695), new Point3d(0.16678, -0.0101695)));
            // This mirrors '[': the vertical bar sits on the right, with its outer edge at x
            // 0.511186 and its inner edge at 0.488814.
            arr.append(new Vertex(new Point3d(0.16678, -0.0101695), new Point3d(0.16678, 0.0115254)));
            arr.append(new Vertex(new Point3d(0.16678, 0.0115254), new Point3d(0.488814, 0.0115254)));
            arr.append(new Vertex(new Point3d(0.488814, 0.0115254), new Point3d(0.488814, 0.989153)));
            arr.append(new Vertex(new Point3d(0.488814, 0.989153), new Point3d(0.16678, 0.989153)));
            arr.append(new Vertex(new Point3d(0.16678, 0.989153), new Point3d(0.16678, 1.01085)));
            arr.append(new Vertex(new Point3d(0.16678, 1.01085), new Point3d(0.511186, 1.01085)));
            arr.append(new Vertex(new Point3d(0.511186, 1.01085), new Point3d(0.511186, -0.0101695)));
            asciiMap.Add(c, new Vertex3Array(new Vertex2Array(arr)));
            arr.setLogicalLength(0);
            c = '^';
            //^
            arr.append(new Vertex(new Point3d(0.841356, 0.675254), new Point3d(0.825085, 0.658305)));
            // The caret is a chevron whose outer apex is at y 1.01492 and inner apex at 0.984407,
            // both over x 0.500339. Its arms end near y 0.66.
            arr.append(new Vertex(new Point3d(0.825085, 0.658305), new Point3d(0.500339, 0.984407)));
            arr.append(new Vertex(new Point3d(0.500339, 0.984407), new Point3d(0.174915, 0.658305)));
            arr.append(new Vertex(new Point3d(0.174915, 0.658305), new Point3d(0.158644, 0.675254)));
            arr.append(new Vertex(new Point3d(0.158644, 0.675254), new Point3d(0.500339, 1.01492)));
            arr.append(new Vertex(new Point3d(0.500339, 1.01492), new Point3d(0.841356, 0.675254)));
            asciiMap.Add(c, new Vertex3Array(new Vertex2Array(arr)));
            arr.setLogicalLength(0);
            c = '_';
            //_
            arr.append(new Vertex(new Point3d(0.83322, -0.176949), new Point3d(0.16678, -0.176949)));
            // The underscore lies below the baseline as a band from y -0.176949 to -0.154576,
            // spanning x 0.16678 to 0.83322.
            arr.append(new Vertex(new Point3d(0.16678, -0.176949), new Point3d(0.16678, -0.154576)));
            arr.append(new Vertex(new Point3d(0.16678, -0.154576), new Point3d(0.83322, -0.154576)));
            arr.append(new Vertex(new Point3d(0.83322, -0.154576), new Point3d(0.83322, -0.176949)));
            asciiMap.Add(c, new Vertex3Array(new Vertex2Array(arr)));
            arr.setLogicalLength(0);
            c = '`';
            //`
            arr.append(new Vertex(new Point3d(0.343051, 0.994576), new Point3d(0.176271, 0.661017)));
            // The backtick is a short slanted stroke in the upper left, from about (0.33, 1) down
            // to about (0.17, 0.66).
            arr.append(new Vertex(new Point3d(0.176271, 0.661017), new Point3d(0.157288, 0.672542)));
            arr.append(new Vertex(new Point3d(0.157288, 0.672542), new Point3d(0.324068, 1.00542)));
            arr.append(new Vertex(new Point3d(0.324068, 1.00542), new Point3d(0.343051, 0.994576)));
            asciiMap.Add(c, new Vertex3Array(new Vertex2Array(arr)));
        }
    }
}
