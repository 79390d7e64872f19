using Cpl_Net;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>The drawing as the dialogs call it: its variables, a pick, the entities the code makes.</summary>
    public class DrawingTests
    {
        [Fact]
        public void DrawingVariableIsSetAndReadBack()
        {
            int before = (int)Main.acadGetVar("DIMZIN");
            try
            {
                Assert.True(Main.acadSetVar("DIMZIN", 0));
                Assert.Equal(0, (int)Main.acadGetVar("dimzin"));
            }
            finally
            {
                Main.acadSetVar("DIMZIN", before);
            }
        }

        [Fact]
        public void PickAnswersEscapeUntilOneIsQueued()
        {
            CplDrawing.Picks.Clear();
            Ename e = new Ename();

            Assert.False(Main.editObj(ref e, "PANEL"));
            Assert.Equal(0, e.Low);

            CplDrawing.Picks.Enqueue(new long[] { 0x5001, 0x5001 });
            Assert.True(Main.editObj(ref e, "PANEL"));
            Assert.Equal(0x5001, e.Low);
            Assert.Equal(0x5001, e.High);
        }

        [Fact]
        public void CreatedEntityReadsBackItsType()
        {
            Ename xrec = null;
            string type = "";

            Assert.True(Main.dictXRec(ref xrec, new[] { "TEST_SEAL", "*U" }, true));
            Assert.True(Main.objectType(xrec, ref type));
            Assert.Equal("XRECORD", type);
            Assert.True(Main.objectType(Main.dictObj(new[] { "TEST_SEAL_DICT" }), ref type));
            Assert.Equal("DICTIONARY", type);
        }
    }
}
