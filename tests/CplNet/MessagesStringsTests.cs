using System;
using System.Globalization;
using Cpl_Net;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>The message, label and string calls of the dialogs.</summary>
    public class MessagesStringsTests
    {
        private static string Increment(string s, int step)
        {
            Main.strIncrement(ref s, step);
            return s;
        }

        [Fact]
        public void StrIncrementStepsTheLabelsOfTheRenumberDialogs()
        {
            Assert.Equal("A2", Increment("A1", 1));
            Assert.Equal("A10", Increment("A9", 1));
            Assert.Equal("P010", Increment("P009", 1));
            Assert.Equal("B", Increment("A", 1));
            Assert.Equal("AA", Increment("Z", 1));
            // A step of 0 keeps the typed prefix; an empty entry stays empty.
            Assert.Equal("P", Increment("P", 0));
            Assert.Equal("", Increment("", 0));

            string st = "C";
            Main.strIncrement(ref st);
            Assert.Equal("D", st);
        }

        [Fact]
        public void StrIncrement0RefusesATagWithNothingToIncrement()
        {
            string tag = "T-";
            Assert.False(Main.strIncrement0(ref tag, 0));
            Assert.Equal("T-", tag);
            tag = "T1";
            Assert.True(Main.strIncrement0(ref tag, 0));
            Assert.Equal("T1", tag);
        }

        [Fact]
        public void GetMsgGivesTheTableTextWhereThereIsOneElseTheDefault()
        {
            DtaFilePointer msgs = DtaFilePointer.open(DtaType.kCfg, DtaFilePointer.kReadWrite, new object[] { "*LABEL*", "MSG" }, null);
            try
            {
                msgs.set("TEST_MSG_001", "Riegel (Tabelle)");
                Assert.Equal("Riegel (Tabelle)", Main.getMsg("TEST_MSG_001", "Riegel"));
                Assert.Equal("Pfosten", Main.getMsg("TEST_MSG_002", "Pfosten"));
                // A label that is no message id is shown as it is.
                Assert.Equal("Eigenes Label", Main.dLabel("Eigenes Label"));
            }
            finally
            {
                msgs.set("TEST_MSG_001", null);
                DtaFilePointer.close(ref msgs);
            }
        }

        [Fact]
        public void StrMatchMatchesAsTheHostsWildcards()
        {
            Assert.True(Main.strMatch("DIN974-1", "DIN974*"));
            Assert.False(Main.strMatch("ISO4762", "DIN974*"));
            Assert.True(Main.strMatch("M8", "@#"));
            Assert.True(Main.strMatch("B", "A*,B"));
            Assert.True(Main.strMatch("x", "~[A-Z]"));
            Assert.False(Main.strMatch("X", "~[A-Z]"));
            Assert.True(Main.strMatch("A*", "A`*"));
        }

        [Fact]
        public void StrDateAndStrTimeShowAJulianDay()
        {
            // Day 2451545 is 1 January 2000; the fraction .25 is 06:00.
            string date = "", time = "";
            Main.strDate(ref date, 2451545.25);
            Main.strTime(ref time, 2451545.25);
            DateTime expected = new DateTime(2000, 1, 1, 6, 0, 0);
            Assert.Equal(expected.ToString("d", CultureInfo.CurrentCulture), date);
            Assert.Equal(expected.ToString("T", CultureInfo.CurrentCulture), time);
        }

        [Fact]
        public void LibraryKeysAndFolderPathsAreSplitAndJoined()
        {
            Assert.Equal("FRONT", Main.strLibType("FRONT:Haupteingang"));
            Assert.Equal("Haupteingang", Main.strLibName("FRONT:Haupteingang"));
            Assert.Null(Main.strLibType("Ordner"));
            Assert.Equal("Ordner", Main.strLibName("Ordner"));
            Assert.Equal("LIB:Fenster\\Alu", Main.libFolderPath(new[] { "LIB", "Fenster", "Alu" }));
            Assert.Equal(":", Main.libFolderPath(new string[0]));
        }

        [Fact]
        public void DXlogandIsEmptyForAReleasedPipe()
        {
            Assert.Equal("", Main.dXlogand("F", ""));
            Assert.Equal("F", Main.dXlogand("F", "EF"));
        }
    }
}
