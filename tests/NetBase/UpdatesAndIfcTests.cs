using System;
using System.IO;
using System.Linq;
using Cpl_Net;
using Xunit;

namespace Cysator.Tests
{
    /// <summary>
    /// NetBase as the plug-in calls it: the update check against the source the setting
    /// ONLINE_UPD_URL names, and the IFC export to the file the IFC-export dialog chose. Each test
    /// points CPL_CFG_FILE at a new file of its own and sets the variable back at the end.
    /// </summary>
    public class UpdatesAndIfcTests : IDisposable
    {
        private readonly string before = Environment.GetEnvironmentVariable("CPL_CFG_FILE");
        private readonly string file = Path.Combine(Path.GetTempPath(), "cpl_cfg_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly string output = Path.Combine(Path.GetTempPath(), "netbase_" + Guid.NewGuid().ToString("N"));

        public UpdatesAndIfcTests()
        {
            Environment.SetEnvironmentVariable("CPL_CFG_FILE", file);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("CPL_CFG_FILE", before);
            File.Delete(file);
            File.Delete(output);
        }

        [Theory]
        [InlineData("1.4", "1.10", true)]
        [InlineData("1.4", "1.4.0", false)]
        public void UpdateCheckFindsOnlyANewerPublishedVersion(string installed, string published, bool newer)
        {
            File.WriteAllText(output, "# update source\n" + published + "\n");
            Main.cfgSet("ONLINE_UPD_URL", new Uri(output).AbsoluteUri);
            Main.cfgSet("CURVER", installed);

            Assert.Equal(newer, NetBase.CysatorUpdatesNotifier.CheckForUpdates());
        }

        [Fact]
        public void IfcExportWritesOneEntryPerDrawingObjectWithItsLabel()
        {
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Ename bar = Main.dictObj(new[] { "CPL_OBJ", "BAR:B" + tag });
            Main.dictObj(new[] { "CPL_OBJ", "FOLDER:F" + tag });
            Ename panel = Main.dictObj(new[] { "CPL_OBJ", "FOLDER:F" + tag, "PANEL:P" + tag });
            using (DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, bar))
                Assert.True(fp.set(new object[] { "", "LABEL" }, "Stütze 'A'"));
            using (DtaFilePointer fp = DtaFilePointer.open(DtaType.OBJECT, DtaFilePointer.kReadWrite, panel))
                Assert.True(fp.set(new object[] { "", "LABEL" }, "Wand"));
            Main.cfgSet(new object[] { "*IFC_EXPORT*", "FILE" }, output);

            new NetBase.Ifc.Exporter().ExportIfc();

            string[] lines = File.ReadAllLines(output);
            Assert.Equal("ISO-10303-21;", lines[0]);
            Assert.Equal("END-ISO-10303-21;", lines.Last());
            string[] entries = lines.Where(l => l.Contains("=IFCBUILDINGELEMENTPROXY(") && l.Contains(tag)).ToArray();   // other tests leave objects in the drawing
            Assert.Equal(2, entries.Length);
            Assert.Contains(entries, l => l.Contains(",'St\\X2\\00FC\\X0\\tze ''A''',$,'BAR',$,$,'B" + tag + "',"));
            Assert.Contains(entries, l => l.Contains(",'Wand',$,'PANEL',$,$,'P" + tag + "',"));
        }
    }
}
