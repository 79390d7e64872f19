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
            Assert.False(item.get("I", ref b)); Assert.True(b);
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
    }
}
