using Cpl_Net;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>The data tree behind DataItem, used as the dialogs use it.</summary>
    public class DataItemTests
    {
        private static object[] Keys(DataItem item, object key)
        {
            object[] keys = null;
            using (DtaFilePointer fp = DtaFilePointer.lobjOpen(item))
                Assert.True(fp.dir(key, ref keys));
            return keys;
        }

        [Fact]
        public void EachValueTypeIsReadBackAsSet()
        {
            DataItem item = new DataItem();
            Ename en = new Ename { Low = 11, High = 12 };
            item.set("S", "text");
            item.set("I", 42);
            item.set("D", 2.5);
            item.set("B", true);
            item.set("E", en);
            item.set("SA", new[] { "a", "b" });
            item.set("IA", new[] { 1, 2, 3 });
            item.set("DA", new[] { 0.5, 1.5 });
            item.set("V", new Vertex(new Point3d(1, 2, 0), new Point3d(3, 4, 0), 0.25));

            string s = null; int i = 0; double d = 0; bool b = false; Ename e = null;
            string[] sa = null; int[] ia = null; double[] da = null; Vertex v = null;
            Assert.True(item.get("S", ref s)); Assert.Equal("text", s);
            Assert.True(item.get("I", ref i)); Assert.Equal(42, i);
            Assert.True(item.get("D", ref d)); Assert.Equal(2.5, d);
            Assert.True(item.get("B", ref b)); Assert.True(b);
            Assert.True(item.get("E", ref e)); Assert.Equal(en, e);
            Assert.True(item.get("SA", ref sa)); Assert.Equal(new[] { "a", "b" }, sa);
            Assert.True(item.get("IA", ref ia)); Assert.Equal(new[] { 1, 2, 3 }, ia);
            Assert.True(item.get("DA", ref da)); Assert.Equal(new[] { 0.5, 1.5 }, da);
            Assert.True(item.get("V", ref v));
            Assert.Equal(3.0, v.EndPoint.x); Assert.Equal(4.0, v.EndPoint.y); Assert.Equal(0.25, v.bulg);
        }

        [Fact]
        public void GenericGetTakesTheTypeOfTheSampleValue()
        {
            DataItem item = new DataItem();
            item.set("N", 7);
            item.set("T", "x");

            object asDouble = 0.0, asString = "", asInt = 0;
            Assert.True(item.get("N", ref asDouble)); Assert.Equal(7.0, asDouble);
            Assert.True(item.get("T", ref asString)); Assert.Equal("x", asString);
            Assert.False(item.get("T", ref asInt)); Assert.Equal(0, asInt);
        }

        [Fact]
        public void WholeNumbersAndRealsReadAsEachOther()
        {
            DataItem item = new DataItem();
            item.set("I", 3);
            item.set("D", 4.75);

            double d = 0; int i = 0;
            Assert.True(item.get("I", ref d)); Assert.Equal(3.0, d);
            Assert.True(item.get("D", ref i)); Assert.Equal(4, i);
        }

        [Fact]
        public void MissingKeyOrWrongTypeReturnsFalseAndKeepsTheValue()
        {
            DataItem item = new DataItem();
            item.set("S", "text");
            item.set("I", 1);

            int i = 5; string s = "old"; bool b = true; string[] sa = { "keep" }; int? ni = 9;
            Assert.False(item.get("MISSING", ref i)); Assert.Equal(5, i);
            Assert.False(item.get("S", ref i)); Assert.Equal(5, i);
            Assert.False(item.get("I", ref s)); Assert.Equal("old", s);
            Assert.False(item.get("S", ref b)); Assert.True(b);
            Assert.False(item.get("S", ref sa)); Assert.Equal(new[] { "keep" }, sa);
            Assert.False(item.get("MISSING", ref ni)); Assert.Equal(9, ni);
            Assert.Null(new DtaFilePointer().get("S"));
        }

        [Fact]
        public void KeyPathsMakeDirectoriesAndNullRemovesAnEntry()
        {
            DataItem item = new DataItem();
            item.set(new object[] { "A", "B" }, 1);
            item.set(new object[] { "A", "C" }, "c");

            int i = 0;
            Assert.True(item.isDir());
            Assert.True(item.get(new object[] { "a", "b" }, ref i)); Assert.Equal(1, i);
            Assert.True(item.get("A").isDir());
            Assert.Equal(new object[] { "B", "C" }, Keys(item, "A"));

            item.set(new object[] { "A", "B" }, null);
            Assert.False(item.get(new object[] { "A", "B" }, ref i));
            Assert.Equal(new object[] { "C" }, Keys(item, "A"));
        }

        [Fact]
        public void DirectoryGivesItsKeysInOrderAndSortOrdersThem()
        {
            DataItem item = new DataItem();
            item.set("B", 2);
            item.set("C", 3);
            item.set(new object[] { "A", "Z" }, 1);
            item.set(new object[] { "A", "Y" }, 1);
            Assert.Equal(new object[] { "B", "C", "A" }, Keys(item, null));

            item.sort();
            Assert.Equal(new object[] { "A", "B", "C" }, Keys(item, null));
            Assert.Equal(new object[] { "Z", "Y" }, Keys(item, "A"));

            item.sort(true);
            Assert.Equal(new object[] { "Y", "Z" }, Keys(item, "A"));
        }

        [Fact]
        public void MergeAddsMissingEntriesAndOverwritesOnlyWhenAsked()
        {
            DataItem mine = new DataItem();
            mine.set("A", 1);
            mine.set(new object[] { "D", "X" }, "mine");
            DataItem other = new DataItem();
            other.set("A", 2);
            other.set("B", "new");
            other.set(new object[] { "D", "X" }, "other");
            other.set(new object[] { "D", "Y" }, "y");

            int a = 0; string s = null;
            mine.mergeFrom(other);
            Assert.True(mine.get("A", ref a)); Assert.Equal(1, a);
            Assert.True(mine.get("B", ref s)); Assert.Equal("new", s);
            Assert.True(mine.get(new object[] { "D", "X" }, ref s)); Assert.Equal("mine", s);
            Assert.True(mine.get(new object[] { "D", "Y" }, ref s)); Assert.Equal("y", s);

            mine.mergeFrom(other, true);
            Assert.True(mine.get("A", ref a)); Assert.Equal(2, a);
            Assert.True(mine.get(new object[] { "D", "X" }, ref s)); Assert.Equal("other", s);
            Assert.True(other.get("A", ref a)); Assert.Equal(2, a);
        }

        [Fact]
        public void CopiesAndReadEntriesAreIndependentOfTheOriginal()
        {
            DataItem item = new DataItem();
            item.set(new object[] { "A", "X" }, 1);
            DataItem copy = new DataItem(item);
            DataItem sub = item.get("A");
            copy.set(new object[] { "A", "X" }, 2);
            sub.set("X", 3);

            int x = 0;
            Assert.True(item.get(new object[] { "A", "X" }, ref x)); Assert.Equal(1, x);
            Assert.True(copy.get(new object[] { "A", "X" }, ref x)); Assert.Equal(2, x);
        }

        [Fact]
        public void FilePointerOnAnItemWritesIntoItOnlyWhenOpenForWriting()
        {
            DataItem item = new DataItem();
            using (DtaFilePointer fp = DtaFilePointer.lobjOpen(item))
                Assert.True(fp.set("K", "v"));
            using (DtaFilePointer ro = DtaFilePointer.lobjOpen(item, null, DtaFilePointer.kRead))
            {
                string s = null;
                Assert.False(ro.set("K", "w"));
                Assert.True(ro.lobjGet("K", ref s)); Assert.Equal("v", s);
            }
            string t = null;
            Assert.True(item.get("K", ref t)); Assert.Equal("v", t);
        }

        [Fact]
        public void ObjectDataWrittenWithMultiPartLobjSetIsReadBack()
        {
            Ename stair = new Ename { Low = 0x7701, High = 0x7701 };
            DtaFilePointer fp = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kReadWrite, stair, null);
            Assert.True(fp.lobjSet("C", 1, "SPINDLE", "RADIUS", 12.5));
            Assert.True(fp.lobjSet("C", 1, "LANDING", 0, "ANGLE", 90.0));
            Assert.True(fp.set("C", 1, "TYPE", "SPIRAL"));
            DtaFilePointer.close(ref fp);

            fp = DtaFilePointer.open(DtaType.kEntity, DtaFilePointer.kRead, stair, null);
            double radius = 0, angle = 0;
            string type = "";
            object[] landings = null;
            Assert.True(fp.lobjGet("C", 1, "SPINDLE", "RADIUS", ref radius)); Assert.Equal(12.5, radius);
            Assert.True(fp.lobjGet("C", 1, "LANDING", 0, "ANGLE", ref angle)); Assert.Equal(90.0, angle);
            Assert.True(fp.get("C", 1, "TYPE", ref type)); Assert.Equal("SPIRAL", type);
            Assert.True(fp.dir("C", 1, "LANDING", ref landings)); Assert.Equal(new object[] { 0 }, landings);
            // An absent key returns false and leaves the value as it was.
            double height = -1;
            Assert.False(fp.lobjGet("C", 2, "HEIGHT", ref height)); Assert.Equal(-1, height);
            DtaFilePointer.close(ref fp);
        }

        [Fact]
        public void GeometryAndEntityListsAreReadBackAsSet()
        {
            DataItem item = new DataItem();
            VertexArray outl = new VertexArray();
            outl.append(new Vertex(new Point3d(0, 0, 0), new Point3d(10, 0, 0), 0));
            Matrix3d mtx = new Matrix3d().setTranslation(new Vector3d(1, 2, 3));
            item.set("END", "POINT", new Point3d(4, 5, 6));
            item.set("SCAL", new Vector3d(2, 2, 1));
            item.set("MTX", mtx);
            item.set("OUTL", outl);
            item.set("EL", new[] { new Ename { Low = 1, High = 1 }, new Ename { Low = 2, High = 2 } });

            Point3d pt = null; Vector3d sc = null; Matrix3d m = null; VertexArray vl = null; Ename[] el = null;
            Assert.True(item.get(new[] { "END", "POINT" }, ref pt)); Assert.Equal(new[] { 4.0, 5.0, 6.0 }, new[] { pt.x, pt.y, pt.z });
            Assert.True(item.get("SCAL", ref sc)); Assert.Equal(2.0, sc.x);
            Assert.True(item.get("MTX", ref m)); Point3d moved = new Point3d(0, 0, 0).transformBy(m); Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { moved.x, moved.y, moved.z });
            Assert.True(item.get("OUTL", ref vl)); Assert.Equal(1, vl.len());
            Assert.True(item.get("EL", ref el)); Assert.Equal(2L, el[1].Low);
        }

        [Fact]
        public void AttributeMgrKeepsTheAttributesItIsGiven()
        {
            using (AttributeMgr region = new AttributeMgr("REGION"))
            {
                region.att_set("VIEW", 33);
                region.att_set("MODE", "ADV");
                region.att_set("X", 1250.0);
                region.att_set("INSUNIT", lUnit.kUnitsMeters);
                int view = 0; string mode = ""; double x = 0; lUnit unit = lUnit.kUnitsInches;
                Assert.True(region.att_get("VIEW", ref view)); Assert.Equal(33, view);
                Assert.True(region.att_get("MODE", ref mode)); Assert.Equal("ADV", mode);
                Assert.True(region.att_get("X", ref x)); Assert.Equal(1250.0, x);
                Assert.True(region.att_get("INSUNIT", ref unit)); Assert.Equal(lUnit.kUnitsMeters, unit);

                region.att_remove("MODE");
                Assert.False(region.att_get("MODE", ref mode)); Assert.Equal("ADV", mode);
            }
        }
    }
}
