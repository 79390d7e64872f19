using System;
using Cpl_Net;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>Geometry on known figures, a generator's result, and the display list the dialogs fill.</summary>
    public class GeneratorGeometryTests
    {
        private static VertexArray Square(double x0, double y0, double size)
        {
            Point3dArray p = new Point3dArray();
            p.append(new Point3d(x0, y0));
            p.append(new Point3d(x0 + size, y0));
            p.append(new Point3d(x0 + size, y0 + size));
            p.append(new Point3d(x0, y0 + size));
            p.append(new Point3d(x0, y0));
            return new VertexArray().fromPoints(p);
        }

        [Fact]
        public void PolarGoesTheDistanceInTheDirection()
        {
            Point3d p = Main.polar(new Point3d(1, 1, 2), Math.PI / 2, 3);
            Assert.Equal(1, p.x, 9);
            Assert.Equal(4, p.y, 9);
            Assert.Equal(2, p.z, 9);

            Vector3d v = Main.polar(Math.PI, 2);
            Assert.Equal(-2, v.x, 9);
            Assert.Equal(0, v.y, 9);
        }

        [Fact]
        public void CornersOfOffsetSegmentsMeetAtTheirIntersection()
        {
            // The stair axis: two segments moved inwards, joined where they cross.
            Vertex a = new Vertex(new Point3d(0, 0), new Point3d(10, 0)).offset(-1);
            Vertex b = new Vertex(new Point3d(10, 0), new Point3d(10, 10)).offset(-1);
            Point3d c = Main.gVxIntNear(a, b, a.p2);
            Assert.Equal(9, c.x, 9);
            Assert.Equal(1, c.y, 9);
            a.setEndPoint(c);
            b.setStartPoint(c);
            Assert.Equal(1, Main.gVlToVll(new VertexArray(a).append(b)).len());
        }

        [Fact]
        public void AnOutlineOfOneSizeIsACircleOfThatDiameter()
        {
            VertexArray vl = Main.gOutline(22, new double[] { -4 });
            Assert.True(vl.isClosed());
            Assert.Equal(4 * Math.PI, vl.geomLength(), 9);
        }

        [Fact]
        public void NestedContoursGiveRegionsWithTheirHoles()
        {
            // An outer square with a hole, and an island inside the hole.
            Vertex2Array contur = new Vertex2Array();
            contur.append(Square(2, 2, 6));
            contur.append(Square(0, 0, 10).revert());
            contur.append(Square(4, 4, 2));

            Vertex2Array prepared = Main.gVllRegionsPrepare(ref contur);
            Assert.Equal(3, prepared.len());
            Vertex3Array regions = Main.gVllRegions(ref prepared);

            Assert.Equal(2, regions.len());
            Vertex2Array outer = regions.getVertex2Array(0);
            Assert.Equal(2, outer.len());
            Assert.Equal(40, outer.getVertexArray(0).geomLength(), 9);
            Assert.Equal(24, outer.getVertexArray(1).geomLength(), 9);
            Assert.Equal(1, regions.getVertex2Array(1).len());
            Assert.Equal(8, regions.getVertex2Array(1).getVertexArray(0).geomLength(), 9);
        }

        [Fact]
        public void APanelGeneratorCarriesItsMaterialAndThickness()
        {
            Main.cfgSet(new object[] { "*HZ_FOLIE*", "LAYER" }, "FOIL");
            DataItem gen = Main.panelFoGen("PE", 0.2, "Foil");

            string mat = "", label = "", layer = "";
            double d = 0;
            Assert.True(gen.get("MAT", ref mat));
            Assert.True(gen.get("LABEL", ref label));
            Assert.True(gen.get("LAYER", ref layer));
            Assert.Equal("PE", mat);
            Assert.Equal("Foil", label);
            Assert.Equal("FOIL", layer);
            Assert.True(Main.sheetCsD0(ref d, gen));
            Assert.Equal(0.2, d);
            Assert.Equal("PE", Main.sheetCsMat0(gen));
        }

        [Fact]
        public void ADisplayListHoldsPointsPolylinesAndRegions()
        {
            Gdx gdx = new Gdx();
            gdx.imagePt(null, 0x400, Point3d.kOrigin, new Color(), Matrix3d.kIdentity);
            gdx.imageVl(null, 1, Square(0, 0, 1));
            gdx.imageReg(null, 1, new Vertex2Array(Square(0, 0, 2)));
            Assert.Equal(3, gdx.lenGet());

            GdxInterface itcp = new GdxInterface();
            itcp.setDisplayList(gdx.getDisplayList());
            Gdx copy = new Gdx();
            copy.AddDisplayList(itcp);
            copy.AddDisplayList(Main.gdx_image_obj(new DataItem(), null));
            Assert.Equal(3, copy.lenGet());
            Assert.Equal(0x400u, copy.getDisplayList()[0].flag);
            Assert.Equal(4, copy.getDisplayList()[1].geomVl.geomLength(), 9);
            Assert.Equal(8, copy.getDisplayList()[2].geomReg.getVertexArray(0).geomLength(), 9);

            copy.clear();
            Assert.Equal(0, copy.lenGet());
        }
    }
}
