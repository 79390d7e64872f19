using System;
using System.Collections;
using Cpl_Net;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>Matrices, vertex arrays, units and number formatting, used as the dialogs use them.</summary>
    public class GeometryTests
    {
        private const double Eps = 1e-9;

        private static VertexArray Polyline(bool close, params double[] xy)
        {
            VertexArray vl = new VertexArray();
            int n = xy.Length / 2;
            for (int i = 0; i + 1 < n; i++)
                vl.append(new Vertex(new Point3d(xy[2 * i], xy[2 * i + 1]), new Point3d(xy[2 * i + 2], xy[2 * i + 3])));
            if (close)
                vl.append(new Vertex(new Point3d(xy[2 * n - 2], xy[2 * n - 1]), new Point3d(xy[0], xy[1])));
            return vl;
        }

        private static VertexArray Square(double x0, double y0, double size)
        {
            return Polyline(true, x0, y0, x0 + size, y0, x0 + size, y0 + size, x0, y0 + size);
        }

        private static double Area(Vertex2Array reg)
        {
            double a = 0;
            Assert.True(Main.gRegStatik(reg).get("A", ref a));
            return a;
        }

        [Fact]
        public void PointsWithTheSameCoordinatesAreEqual()
        {
            Assert.Equal(new Point3d(1, 2, 3), new Point3d(1, 2, 3));
            Assert.NotEqual(new Point3d(1, 2, 3), new Point3d(1, 2, 4));
            Assert.False(new Point3d().Equals(new Vector3d()));
        }

        [Fact]
        public void MatrixTransformsInvertsAndMultiplies()
        {
            Matrix3d m = new Matrix3d().setToSRM(new Point3d(2, 2, 2), Math.PI / 2).setTranslation(new Vector3d(10, 5, 0));

            Point3d p = new Point3d(1, 0, 0).transformBy(m);
            Assert.Equal(10, p.x, 9);
            Assert.Equal(7, p.y, 9);
            Assert.Equal(0, p.z, 9);

            Matrix3d inv = new Matrix3d(m).invert();
            Point3d back = new Point3d(10, 7, 0).transformBy(inv);
            Assert.Equal(1, back.x, 9);
            Assert.Equal(0, back.y, 9);

            // m times its inverse leaves a point where it is; m itself is not changed by multiply
            Point3d q = new Point3d(3, -4, 5).transformBy(m.multiply(inv));
            Assert.Equal(3, q.x, 9);
            Assert.Equal(-4, q.y, 9);
            Assert.Equal(5, q.z, 9);
            Assert.Equal(10, new Point3d(1, 0, 0).transformBy(m).x, 9);

            // directions ignore the translation
            Vector3d v = new Vector3d(1, 0, 0).transformBy(m);
            Assert.Equal(0, v.x, 9);
            Assert.Equal(2, v.y, 9);
        }

        [Fact]
        public void VertexArrayLengthAndClosedness()
        {
            Assert.Equal(40, Square(0, 0, 10).geomLength(), 9);
            Assert.True(Square(0, 0, 10).isClosed());
            Assert.False(Polyline(false, 0, 0, 10, 0, 10, 10).isClosed());
            Assert.True(Polyline(false, 0, 0, 10, 0, 10, 10).close().isClosed());

            // a half circle: bulge tan(pi/4) = 1 over the chord (0,0)-(2,0), radius 1
            VertexArray arc = new VertexArray();
            arc.append(new Vertex(new Point3d(0, 0), new Point3d(2, 0), Main.gAngBulg(Math.PI)));
            Assert.Equal(Math.PI, arc.geomLength(), 9);
            // counter-clockwise from (0,0) to (2,0) passes below the chord
            Assert.Equal(1, Main.gVlExtmaxY(arc), 9);
            Assert.Equal(-1, arc.getVertex(0).mid().y, 9);
        }

        [Fact]
        public void VertexArrayOffsetMovesToTheRightOfItsDirection()
        {
            // counter-clockwise square: to the right is outwards
            VertexArray grown = Square(0, 0, 10).offset(1);
            Assert.True(grown.isClosed());
            Assert.Equal(48, grown.geomLength(), 9);
            Assert.Equal(12, Main.gVlExtmaxX(grown), 9);

            Assert.Equal(32, Square(0, 0, 10).offset(-1).geomLength(), 9);

            VertexArray line = Polyline(false, 0, 0, 10, 0).offset(2);
            Assert.Equal(-2, line.getVertex(0).StartPoint.y, 9);
        }

        [Fact]
        public void PunchAndThickBuildRegions()
        {
            Vertex2Array holed = Main.gVlPunch(Square(0, 0, 10), Square(4, 4, 2));
            Assert.Equal(2, holed.len());
            Assert.Equal(96, Area(holed), 6);

            Vertex2Array cut = Main.gVlPunch(Square(0, 0, 10), Square(5, 5, 10));
            Assert.Equal(1, cut.len());
            Assert.Equal(75, Area(cut), 6);

            Vertex2Array band = Main.gVlThick(Polyline(false, 0, 0, 10, 0), 2);
            Assert.Equal(1, band.len());
            Assert.Equal(20, Area(band), 6);
            Assert.Equal(2, Main.gVlExtmaxY(band.getVertexArray(0)), 9);
        }

        [Fact]
        public void UnitsFollowTheDrawingUnit()
        {
            // a new drawing is in millimetres
            Assert.Equal(lUnit.kUnitsMillimeters, Main.acad_insunit());
            Assert.Equal("mm", Main.acad_unit_sh(Main.acadUnitGet()));
            Assert.Equal("Millimeters", Main.acadUnits()[(int)lUnit.kUnitsMillimeters]);
            Assert.True(Main.acad_unit_imperial(lUnit.kUnitsFeet));
            Assert.False(Main.acad_unit_imperial(lUnit.kUnitsMeters));

            double x = 0;
            Assert.True(Main.acad_unit4_scale(499.6, 1, ref x));
            Assert.Equal(500, x, 9);

            // two decimals in millimetres are five in metres, 1/256 inch in architectural
            Assert.Equal(2, Main.precision(2, lUnit.kUnitsMillimeters, lFormat.kDecimal));
            Assert.Equal(5, Main.precision(2, lUnit.kUnitsMeters, lFormat.kDecimal));
            Assert.Equal(8, Main.precision(2, lUnit.kUnitsCurrent, lFormat.kArchitectural));
        }

        [Fact]
        public void NumbersAreFormattedInEachFormat()
        {
            string s = null;
            Assert.True(Main.cplRtoS(ref s, 10, lFormat.kDecimal, 4)); Assert.Equal("10.0000", s);
            Assert.True(Main.cplRtoS(ref s, 10.5, lFormat.kDecimal, 4, true)); Assert.Equal("10.5", s);
            Assert.True(Main.cplRtoS(ref s, -2.125, lFormat.kDecimal, 2)); Assert.Equal("-2.13", s);
            Assert.True(Main.cplRtoS(ref s, 10, lFormat.kScientific, 4)); Assert.Equal("1.0000E+01", s);
            Assert.True(Main.cplRtoS(ref s, 120, lFormat.kEngineering, 2)); Assert.Equal("10'-0.00\"", s);
            Assert.True(Main.cplRtoS(ref s, 121.5, lFormat.kArchitectural, 4)); Assert.Equal("10'-1 1/2\"", s);
            Assert.True(Main.cplRtoS(ref s, 15.5, lFormat.kFractional, 3)); Assert.Equal("15 1/2", s);

            s = "kept";
            Assert.False(Main.cplRtoS(ref s, double.NaN, lFormat.kDecimal, 2));
            Assert.Equal("kept", s);
        }

        [Fact]
        public void ColorConvertsBetweenIndexOleAndHostValues()
        {
            Color c = new Color();
            Assert.True(c.setOleColor(0x0000FF)); // OLE is 0x00BBGGRR: pure red
            Assert.Equal(1, c.colorIndex());
            Assert.Equal(unchecked((int)0xC2FF0000), c.color());
            c.invert();
            Assert.Equal(System.Drawing.Color.FromArgb(0, 255, 255), c.asColor());
            Assert.True(c.setColor(unchecked((int)0xC3000005)));
            Assert.Equal(5, c.colorIndex());
        }

        [Fact]
        public void DialogWindowStackPopsInReverseOrder()
        {
            DialogWindowStack.stackPush(new IntPtr(11));
            DialogWindowStack.stackPush(new IntPtr(22));
            Assert.Equal(new IntPtr(22), DialogWindowStack.stackPop());
            Assert.Equal(new IntPtr(11), DialogWindowStack.stackPop());
            Assert.Equal(IntPtr.Zero, DialogWindowStack.stackPop());
        }
    }
}
